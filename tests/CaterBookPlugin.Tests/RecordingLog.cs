using System;
using System.Collections.Generic;
using Resto.Front.Api;
using Xunit;

// The tests share PluginContext.Log, PluginHelpers.IsolatedSettings and Settings.Default.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CaterBookPlugin.Tests
{
    /// <summary>
    /// Keeps each message that the plugin logs, behind its level.
    /// </summary>
    internal class RecordingLog : ILog
    {
        public readonly List<string> Messages = new List<string>();

        public void Info(string message)
        {
            Messages.Add("Info: " + message);
        }

        public void Warn(string message)
        {
            Messages.Add("Warn: " + message);
        }

        public void Error(string message)
        {
            Messages.Add("Error: " + message);
        }

        public void Error(string message, Exception exception)
        {
            Messages.Add("Error: " + message);
        }
    }
}
