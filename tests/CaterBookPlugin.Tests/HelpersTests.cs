/*
 * Checks the helper extensions by round trips: text encrypted with a pass must decrypt back with
 * that pass, and objects written to XML must read back with their field values. The description
 * lookup is checked on an enum member without an attribute, one with a Description attribute, an
 * enum value with no named member, and a value that is not an enum.
 */
using System.ComponentModel;
using System.Security.Cryptography;
using Resto.Front.Api.CaterBookPlugin;
using Resto.Front.Api.CaterBookPlugin.Helpers;
using Xunit;

namespace CaterBookPlugin.Tests
{
    public class HelpersTests
    {
        private enum Sample
        {
            [Description("Описание")]
            Described = 1
        }

        [Fact]
        public void StringCipherRoundTrips()
        {
            const string text = "Книга приготовления: заказ №5";
            var cipher = text.Encrypt("pass");

            Assert.Equal(text, cipher.Decrypt("pass"));
            // Two encryptions of the same text with the same pass must differ, so the output
            // varies from call to call.
            Assert.NotEqual(cipher, text.Encrypt("pass"));

            string wrong;
            // A wrong pass may throw CryptographicException or return other text; either passes,
            // as long as the original text does not come back.
            try
            {
                wrong = cipher.Decrypt("other");
            }
            catch (CryptographicException)
            {
                wrong = null;
            }
            Assert.NotEqual(text, wrong);
        }

        [Fact]
        public void ObjectToXmlRoundTripsInUtf8()
        {
            var xml = new PluginIsolatedSettings { PropertyID = "7", Pass = "secret" }.ObjectToXml();

            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", xml);
            Assert.Equal("secret", xml.XmlToObject<PluginIsolatedSettings>().Pass);
            Assert.Null(((PluginIsolatedSettings)null).ObjectToXml());
        }

        [Fact]
        public void XmlSerializeToStringRoundTrips()
        {
            var xml = new PluginIsolatedSettings { PropertyID = "7" }.XmlSerializeToString();

            Assert.Equal("7", xml.XmlDeserializeFromString<PluginIsolatedSettings>().PropertyID);
        }

        [Fact]
        public void GetDescriptionReadsTheAttribute()
        {
            Assert.Equal("SaleRefund", EnumOrderState.SaleRefund.GetDescription());
            Assert.Equal("Описание", Sample.Described.GetDescription());
            // A value with no named member falls back to its number as text, while a non-enum
            // value gives null.
            Assert.Equal("3", ((EnumOrderState)3).GetDescription());
            Assert.Null(5.GetDescription());
        }
    }
}
