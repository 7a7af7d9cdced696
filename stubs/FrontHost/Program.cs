// Stand-in for the host program: it does the host's part of the start and no more.
using System;
using Resto.Front.Api;

namespace FrontHost
{
    internal static class Program
    {
        private static void Main()
        {
            PluginContext.Log = new ConsoleLog();
            new Resto.Front.Api.CaterBookPlugin.CaterBookPlugin();
        }
    }

    /// <summary>
    /// Writes each message with its level to the console.
    /// </summary>
    internal class ConsoleLog : ILog
    {
        public void Info(string message)
        {
            Console.WriteLine("INFO  " + message);
        }

        public void Warn(string message)
        {
            Console.WriteLine("WARN  " + message);
        }

        public void Error(string message)
        {
            Console.WriteLine("ERROR " + message);
        }

        public void Error(string message, Exception exception)
        {
            Console.WriteLine("ERROR " + message + Environment.NewLine + exception);
        }
    }
}
