/*
 * Provides extension helpers that read an enum member's Description attribute and convert objects
 * to and from XML text with XmlSerializer. The two XML methods are independent, and each builds a
 * new serializer per call.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Resto.Front.Api.CaterBookPlugin.Helpers
{
    internal static class CaterBookExtensions
    {
        /// <summary>
        /// Get desctiption from Enum
        /// </summary>
        public static string GetDescription<T>(this T enumValue) where T : struct, IConvertible
        {
            // Non-enum structs such as int satisfy the generic constraint but get null here.
            if (!typeof(T).IsEnum)
            {
                return null;
            }

            string description = enumValue.ToString();
            // The lookup is by member name. A value with no member, such as (EnumOrderState)3,
            // gives "3" from ToString, finds no field and is returned as "3".
            var fieldInfo = enumValue.GetType().GetField(enumValue.ToString());
            if (fieldInfo != null)
            {
                var attrs = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), true);
                if ((attrs != null) && (attrs.Length > 0))
                {
                    description = ((DescriptionAttribute)attrs[0]).Description;
                }
            }

            return description;
        }

        /// <summary>
        /// Сериализация объекта в XML 
        /// </summary>
        public static string ObjectToXml<T>(this T obj)
        {
            if (obj == null)
                return null;

            // Uses the runtime type rather than T, so an object typed as a base class is
            // serialized as its actual class.
            XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());

            using (var sw = new ExtentedStringWriter())
            {
                xmlSerializer.Serialize(sw, obj);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Десериализация объекта из XML строки
        /// </summary>
        /// <typeparam name="T">Тип</typeparam>
        /// <param name="str">Строка</param>
        public static T XmlToObject<T>(this string str) where T : new()
        {
            // Uses typeof(T) here, so the XML root element must match T itself.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));    
            using (TextReader reader = new StringReader(str))
            {
                return (T)xmlSerializer.Deserialize(reader);
            }
        }
    }
}
