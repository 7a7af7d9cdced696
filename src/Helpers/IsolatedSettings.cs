/*
 * Holds the plugin's connection credentials (property ID, provider and password) and persists them
 * as encrypted XML in this assembly's machine-wide isolated store. Each new PluginIsolatedSettings
 * picks its provider and password from the configured service URL, so development and production
 * endpoints get fixed values. Load and Save both replace the shared
 * PluginHelpers.IsolatedSettings. Load starts from fresh defaults and overlays what the file
 * holds, while Save keeps a URL-adjusted copy in memory. The file text is the serialized XML,
 * encrypted by StringCipher under a fixed passphrase.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;

namespace Resto.Front.Api.CaterBookPlugin.Helpers
{
    /// <summary>
    /// XmlSerializer writes and reads these public fields, and deserialization needs the
    /// parameterless constructor.
    /// </summary>
    public class PluginIsolatedSettings
    {
        private const string _provider = "syrve";
        private const string _propertyID = "<PROPERTY_ID>";

        private const string _domainPartForDev1 = "dev.";
        private const string _domainPartForDev2 = "testing.";
        private const string _passForDev = "<DEV_PASSWORD>";

        private const string _domainPartForProd = "ws.";        
        private const string _passForProd = "<PROD_PASSWORD>";

        public string PropertyID;
        public string Provider;
        public string Pass;

        /// <summary>
        /// Starts with an empty PropertyID, so a default instance never passes Load's completeness
        /// check.
        /// </summary>
        public PluginIsolatedSettings()
        {
            InitSettings(string.Empty, _provider, _passForProd);
        }

        /// <summary>
        /// For URLs that match a dev or prod marker, only PropertyID is carried over. Provider and
        /// Pass from the source survive only when the URL matches neither.
        /// </summary>
        public PluginIsolatedSettings(PluginIsolatedSettings settings)
        {
            InitSettings(settings.PropertyID, settings.Provider, settings.Pass);
        }

        private void InitSettings(string propertyID, string provider, string pass)
        {
            // Lower-casing makes the marker checks case-insensitive.
            string url = Resto.Front.Api.CaterBookPlugin.Properties.Settings.Default.Url.ToLower();

            // Dev markers are tested first, so a URL containing both "dev." and "ws." takes the
            // development password. For example, a URL whose host starts with "testing." lands
            // here whatever provider and pass were passed in.
            if (url.Contains(_domainPartForDev1) || url.Contains(_domainPartForDev2))
            {
                PropertyID = propertyID;
                Provider = _provider;
                Pass = _passForDev;
                return;
            }
            else if (url.Contains(_domainPartForProd))
            {
                PropertyID = propertyID;
                Provider = _provider;
                Pass = _passForProd;
                return;
            }
            else
            {
                // Unrecognised URLs keep the caller's provider and password, such as those copied
                // by the copy constructor.
                PropertyID = propertyID;
                Provider = provider;
                Pass = pass;
                return;
            }
        }
    }

    internal static class IsolatedSettingsFactory
    {
        /// <summary>
        /// A relative name inside the assembly's machine store, which Load and Save must agree on.
        /// </summary>
        private static readonly string isolatedFileName = "CaterBook_ClientData.conf";

        /// <summary>
        /// Загрузка информации из Изолированного хранилища
        /// </summary>
        internal static bool Load()
        {
            bool result = false;
            // Resets first, so a missing file or a failed read leaves defaults rather than earlier
            // values.
            PluginHelpers.IsolatedSettings = new PluginIsolatedSettings();

            //Получаем хранилище с помощью экземпляр объекта IsolatedStorageFile (в данном случае для с помощью метода GetMachineStoreForAssembly(), мы получаем хранилище изолированное для  данного сборки (сборка алгоритма не важно, какие данные в атрибут Evidence класса IsolatedStorageFile свойства ApplicationIdentity и SiteIdentity, если последний нам не нужен)) 
            using (IsolatedStorageFile isolatedFile = IsolatedStorageFile.GetMachineStoreForAssembly())
            {
                //Проверить очищена ли директория
                if (isolatedFile.GetFileNames(isolatedFileName).Length > 0)
                {
                    PluginHelpers.LogDebug("Isolated file " + isolatedFileName + " found.");

                    //Считывание используя изолированное хранилище файловый поток типа IsolatedStorageFileStream. 
                    using (var isoStream = new IsolatedStorageFileStream(isolatedFileName, System.IO.FileMode.Open, isolatedFile))
                    {
                        PluginHelpers.LogDebug("Isolated file " + isolatedFileName + " opened.");

                        using (var reader = new StreamReader(isoStream))
                        {
                            try
                            {
                                PluginHelpers.LogDebug("Try to read data");

                                //Read datas
                                // Passphrase must match the one in Save. XmlSerializer sets fields
                                // after the parameterless constructor runs, so the stored Provider and
                                // Pass win over the URL defaults here.
                                PluginHelpers.IsolatedSettings = reader.ReadToEnd().Decrypt("CaterBook").XmlDeserializeFromString<PluginIsolatedSettings>();

                                PluginHelpers.LogDebug("Configuration read success.");

                                // All three fields must be non-empty for true. The
                                // null-conditionals also treat a null deserialization result as
                                // incomplete.
                                if (string.IsNullOrEmpty(PluginHelpers.IsolatedSettings?.PropertyID ?? string.Empty) || string.IsNullOrEmpty(PluginHelpers.IsolatedSettings?.Provider ?? string.Empty) || string.IsNullOrEmpty(PluginHelpers.IsolatedSettings?.Pass ?? string.Empty))
                                {
                                    result = false;
                                }
                                else
                                {
                                    result = true;
                                }
                                return result;
                            }
                            catch (Exception exc)
                            {
                                // Any decrypt or XML error ends here, leaving whatever
                                // IsolatedSettings holds at that point; the cause is logged.
                                PluginContext.Log.Error("Configuration not read.", exc);
                                result = false;
                                return result;
                            }
                        }
                    }
                }
            }
            // Reached only when no file matched the name, with defaults in place.
            return result;
        }

        /// <summary>
        /// Сохранение информации Пароля пользователя в Изолированное хранилище. 
        /// </summary>
        /// <param name="pluginIsolatedSettings"></param>
        internal static bool Save(PluginIsolatedSettings pluginIsolatedSettings)
        {
            bool result = false;
            if (pluginIsolatedSettings != null)
            {
                try
                {
                    // Memory receives a URL-adjusted copy, while the file below gets the caller's
                    // object as given, so the two can differ in Provider and Pass.
                    PluginHelpers.IsolatedSettings = new PluginIsolatedSettings(pluginIsolatedSettings);

                    using (IsolatedStorageFile isolatedFile = IsolatedStorageFile.GetMachineStoreForAssembly())
                    {
                        //Записываем в изолированном хранилище файловый поток типа IsolatedStorageFileStream. 
                        using (var isoStream = new IsolatedStorageFileStream(isolatedFileName, System.IO.FileMode.Create, isolatedFile))
                        {
                            PluginHelpers.LogDebug("Isolated file " + isolatedFileName + " created.");

                            using (var writer = new StreamWriter(isoStream))
                            {
                                // WriteLine adds a trailing newline, which Load's Base64 decoding
                                // skips as whitespace. FileMode.Create above truncates any earlier
                                // file.
                                writer.WriteLine(pluginIsolatedSettings.XmlSerializeToString().Encrypt("CaterBook"));
                            }
                        }

                        PluginContext.Log.Info("Configuration saved.");
                    }

                    result = true;
                }
                catch (Exception exc)
                {
                    // Storage, serialization and encryption errors are reported as false, but
                    // IsolatedSettings has already been replaced by then.
                    PluginContext.Log.Error("Configuration not saved.", exc);
                    result = false;
                }
            }
            else
            {
                // Null input writes nothing and leaves IsolatedSettings unchanged.
                PluginContext.Log.Error("Configuration not found.");
                result = false;
            }

            return result;
        }
    }
}
