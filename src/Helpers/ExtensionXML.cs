/*
 * Serializes any object to an XML string and reads it back, with a generic wrapper over the
 * Type-based reader. The settings storage uses this pair for its file contents.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Resto.Front.Api.CaterBookPlugin.Helpers
{
    internal static class ExtensionXML
    {
        /// <summary>
        /// Сериализация объекта в XML 
        /// </summary>
        public static string XmlSerializeToString(this object objectInstance)
        {
            // Uses the runtime type. A null argument fails here with a NullReferenceException.
            XmlSerializer serializer = new XmlSerializer(objectInstance.GetType());
            var sb = new StringBuilder();

            // StringWriter reports UTF-16, so the XML declaration names utf-16. The builder keeps
            // its text after the writer is disposed.
            using (TextWriter writer = new StringWriter(sb))
            {
                serializer.Serialize(writer, objectInstance);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Десериализация объекта из XML строки
        /// </summary>
        /// <typeparam name="T">Тип</typeparam>
        /// <param name="objectData">Строка</param>
        public static T XmlDeserializeFromString<T>(this string objectData)
        {
            // The cast only narrows the serializer's result. A root element that does not match T
            // makes Deserialize throw an InvalidOperationException.
            return (T)XmlDeserializeFromString(objectData, typeof(T));
        }

        /// <summary>
        /// Десериализация объекта из XML строки
        /// </summary>
        /// <param name="objectData">Строка</param>
        public static object XmlDeserializeFromString(this string objectData, Type type)
        {
            var serializer = new XmlSerializer(type);

            using (TextReader reader = new StringReader(objectData))
            {
                return serializer.Deserialize(reader);
            }
        }
    }
}
