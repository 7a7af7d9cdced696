using System.IO;
using System.Text;

namespace Resto.Front.Api.CaterBookPlugin.Helpers
{
    /// <summary>
    /// StringWriter that reports UTF-8, so the XML declaration written through it says utf-8.
    /// </summary>
    internal class ExtentedStringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get
            {
                return Encoding.UTF8;
            }
        }
    }
}
