using System.IO;
using System.Runtime.CompilerServices;
using Properties = Resto.Front.Api.CaterBookPlugin.Properties;

namespace Resto.Front.Api.CaterBookPlugin.Helpers
{
    internal static class PluginHelpers
    {
        /// <summary>
        /// Объект Настроек подключения для опроса данных в локальной изолированной настройке 
        /// </summary>
        public static PluginIsolatedSettings IsolatedSettings;

        /// <summary>
        /// Writes only when DebugLevel is above 3. The caller attributes are filled in by the
        /// compiler.
        /// </summary>
        public static void LogDebug(string logText, bool lines = true, [CallerMemberName] string MemberName = "", [CallerLineNumber] long LineNumber = 0, [CallerFilePath] string filename = "")
        {
            if (Properties.Settings.Default.DebugLevel > 3)
            {
                if (lines)
                {
                    string fileNameOnly = Path.GetFileName(filename);
                    // Only the file name is kept; the directory part of the caller path is
                    // dropped.
                    PluginContext.Log.Info($"{MemberName} (file:{fileNameOnly} , line {LineNumber}) ::\n" + logText);

                }
                else
                {
                    PluginContext.Log.Info(logText);
                }
            }
        }
    }
}
