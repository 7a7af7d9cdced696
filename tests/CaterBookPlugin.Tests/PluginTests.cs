/*
 * Drives the plugin's start, settings store, host authentication and debug logging, and reads the
 * results back through a RecordingLog that each test instance installs as PluginContext.Log. Save
 * and Load are checked against each other, and Save is checked to rewrite the provider and pass
 * according to the configured Url. Tests that change Settings.Default put the old value back in
 * finally, so later tests see it unchanged.
 */
using System;
using System.Collections.Generic;
using Resto.Front.Api;
using Resto.Front.Api.CaterBookPlugin.Helpers;
using Resto.Front.Api.CaterBookPlugin.Resources;
using Resto.Front.Api.Data.Security;
using Resto.Front.Api.Exceptions;
using Xunit;
using Settings = Resto.Front.Api.CaterBookPlugin.Properties.Settings;

namespace CaterBookPlugin.Tests
{
    public class PluginTests
    {
        private readonly RecordingLog log = new RecordingLog();

        public PluginTests()
        {
            PluginContext.Log = log;
        }

        [Fact]
        public void StartLoadsSavedSettings()
        {
            IsolatedSettingsFactory.Save(new PluginIsolatedSettings { PropertyID = "42" });
            // Clearing drops whatever was logged before the start, so the assertion concerns only
            // the constructor's message.
            log.Messages.Clear();
            new Resto.Front.Api.CaterBookPlugin.CaterBookPlugin();
            Assert.Contains("Info: " + Language.ConfigurationLoaded, log.Messages);
            Assert.Equal("42", PluginHelpers.IsolatedSettings.PropertyID);

            // Settings saved without a PropertyID make the next start report that the
            // configuration did not load.
            IsolatedSettingsFactory.Save(new PluginIsolatedSettings());
            new Resto.Front.Api.CaterBookPlugin.CaterBookPlugin();
            Assert.Contains("Warn: " + Language.ConfigurationNotLoaded, log.Messages);
        }

        [Fact]
        public void SettingsLoadAsSaved()
        {
            Assert.True(IsolatedSettingsFactory.Save(new PluginIsolatedSettings { PropertyID = "7", Provider = "own", Pass = "secret" }));
            // Clearing the in-memory copy proves that Load reads the stored settings rather than
            // the copy Save left behind.
            PluginHelpers.IsolatedSettings = null;

            Assert.True(IsolatedSettingsFactory.Load());
            Assert.Equal("7", PluginHelpers.IsolatedSettings.PropertyID);
            Assert.Equal("own", PluginHelpers.IsolatedSettings.Provider);
            Assert.Equal("secret", PluginHelpers.IsolatedSettings.Pass);
        }

        [Theory]
        [InlineData("https://dev.booking.example/api", "syrve", "<DEV_PASSWORD>")]
        [InlineData("https://ws.booking.example/api", "syrve", "<PROD_PASSWORD>")]
        [InlineData("https://booking.example/api", "own", "secret")]
        public void SavedSettingsFollowTheUrlRule(string url, string provider, string pass)
        {
            // The two syrve hosts make Save replace the saved provider and pass, while any other
            // Url keeps them as given; the values are read from PluginHelpers.IsolatedSettings.
            var defaultUrl = Settings.Default["Url"];
            Settings.Default["Url"] = url;
            try
            {
                IsolatedSettingsFactory.Save(new PluginIsolatedSettings { PropertyID = "7", Provider = "own", Pass = "secret" });
                Assert.Equal(provider, PluginHelpers.IsolatedSettings.Provider);
                Assert.Equal(pass, PluginHelpers.IsolatedSettings.Pass);
            }
            finally
            {
                Settings.Default["Url"] = defaultUrl;
            }
        }

        [Fact]
        public void GetCredentialsAuthenticatesThePluginUser()
        {
            var operations = new OperationService(new Dictionary<string, string> { { "<PLUGIN_USER_PIN>", "Plugin user" } });
            Assert.Equal("Plugin user", ((Credentials)operations.GetCredentials()).UserName);

            Assert.Throws<AuthenticationException>(() => new OperationService(new Dictionary<string, string>()).GetCredentials());
            // Only the failed attempt logs, with a single Warn; the successful call before it logs
            // nothing.
            Assert.Equal(new[] { "Warn: Cannot authenticate. Check pin for plugin user." }, log.Messages);

            Assert.Throws<ArgumentNullException>(() => ((IOperationService)null).GetCredentials());
        }

        [Fact]
        public void LogDebugNamesTheCallerUnlessDebugLevelIsLow()
        {
            PluginHelpers.LogDebug("message");
            // The message follows the caller's method name, file name and line, then a newline,
            // and is logged as Info.
            Assert.Matches(@"^Info: LogDebugNamesTheCallerUnlessDebugLevelIsLow \(file:PluginTests.cs , line \d+\) ::\nmessage$", Assert.Single(log.Messages));

            // At DebugLevel 3 the message is dropped, so the log still holds one entry.
            Settings.Default["DebugLevel"] = 3;
            try
            {
                PluginHelpers.LogDebug("message");
                Assert.Single(log.Messages);
            }
            finally
            {
                Settings.Default["DebugLevel"] = 8;
            }
        }

        [Fact]
        public void LanguageReadsItsStrings()
        {
            Assert.Equal("ID бронирования: {0}", Language.DetailedReportChequeBookingID);
        }
    }
}
