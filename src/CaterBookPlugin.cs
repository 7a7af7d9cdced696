using Resto.Front.Api.CaterBookPlugin.Helpers;
using Resto.Front.Api.CaterBookPlugin.Resources;

namespace Resto.Front.Api.CaterBookPlugin
{
    /// <summary>
    /// Created by the host with its parameterless constructor; loads the saved settings.
    /// </summary>
    public class CaterBookPlugin
    {
        public CaterBookPlugin()
        {
            if (IsolatedSettingsFactory.Load())
            {
                PluginContext.Log.Info(Language.ConfigurationLoaded);
            }
            else
            {
                PluginContext.Log.Warn(Language.ConfigurationNotLoaded);
            }
        }
    }
}
