/*
 * Wraps XmlSerializer. Serializer turns an object into a UTF-8 XML string without the default xsi
 * and xsd namespace declarations, and two Deserialize overloads read an object of a given type
 * back from a string or a stream.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace EvriVio.FontInstaller.Utils
{
    public class XmlUtil
    {
        /// <summary>
        /// 序列化数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string Serializer(Type type, Object obj)
        {
            MemoryStream Stream = new MemoryStream();
            // The UTF-8 encoding from GetEncoding writes a byte order mark first; the StreamReader
            // below detects that mark and leaves it out of the returned string.
            StreamWriter sw = new StreamWriter(Stream, Encoding.GetEncoding("UTF-8"));

            XmlSerializer xmlserializer = new XmlSerializer(type);
            try
            {

                //序列化对象
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                xmlserializer.Serialize(sw, obj, ns); //去掉默认命名空间xmlns:xsi和xmlns:xsd
            }
            catch (InvalidOperationException)
            {
                throw;
            }

            // Rewinds the memory stream so the reader starts at the first byte the serializer
            // wrote.
            Stream.Position = 0;
            StreamReader sr = new StreamReader(Stream);
            string str = sr.ReadToEnd();

            sr.Dispose();
            Stream.Dispose();

            return str;
        }

        /// <summary>
        /// 反序列化对象
        /// </summary>
        /// <param name="type"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static object Deserialize(Type type, string xml)
        {
            try
            {
                // Any failure, such as malformed XML or XML that does not match the type, yields
                // null instead of an exception, so callers must check for null.
                using (StringReader sr = new StringReader(xml))
                {

                    XmlSerializer xmldes = new XmlSerializer(type);
                    return xmldes.Deserialize(sr);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 反序列化对象
        /// </summary>
        /// <param name="type"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static object Deserialize(Type type, Stream stream)
        {
            // Unlike the string overload, errors here propagate to the caller instead of becoming
            // null.
            XmlSerializer xmldes = new XmlSerializer(type);
            return xmldes.Deserialize(stream);
        }
    }
}
