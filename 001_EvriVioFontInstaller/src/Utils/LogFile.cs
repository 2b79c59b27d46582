/*
 * Resolves log locations under the application's base directory. GetLogPath creates the Log folder
 * if needed, and GetLogFilePath makes sure a per-type XML file exists before it returns that
 * file's path.
 */
using System;
using System.IO;
using System.Xml;

namespace EvriVio.FontInstaller.Utils
{
    public class LogFile
    {
        /// <summary>
        /// 获取目录
        /// </summary>
        /// <returns></returns>
        public static string GetBasePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// 获取日志文件
        /// </summary>
        /// <returns></returns>
        public static string GetLogPath()
        {
            // Directory.CreateDirectory does nothing when the folder already exists, so repeated
            // calls return the same full path without failing.
            DirectoryInfo dirs = Directory.CreateDirectory(Path.Combine(GetBasePath(), "Log"));
            return dirs.FullName;
        }

        public static string GetLogFilePath(LogType logType)
        {
            // The file name is the enum member name, e.g. LogType.Error gives Log\Error.xml.
            string path = Path.Combine(GetLogPath(), logType.ToString() + ".xml");
            if (!File.Exists(path))
            {
                // A new file gets an empty LogRoot element preceded by a UTF-8 declaration, so a
                // later load-and-append finds a document element to append to.
                XmlDocument xl = new XmlDocument();
                XmlElement el = xl.CreateElement("LogRoot");
                xl.AppendChild(el);
                XmlDeclaration xmldecl = xl.CreateXmlDeclaration("1.0", "UTF-8", "");
                xl.InsertBefore(xmldecl, el);
                xl.Save(path);
            }
            return path;
        }
    }
}
