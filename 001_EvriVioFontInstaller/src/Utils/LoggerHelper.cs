/*
 * Two logging routes: i appends a timestamped line to SetupLog.txt only while debug is true, and
 * WriteError packages an error as a BugToWeb report and hands it to Proxy.BugFeedback on a
 * thread-pool thread, so the caller does not wait. Add appends one serialized object to an
 * existing XML log file on a background task.
 */
using EvriVio.FontInstaller.Service;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace EvriVio.FontInstaller.Utils
{
    public class LoggerHelper
    {
        private static bool debug = false;

        public static void i(string logFileDir, string msg)
        {
            if(debug){
                try
            {
                if (String.IsNullOrEmpty(logFileDir))
                    logFileDir = @"D:\";
                string filePath = Path.Combine(logFileDir, @"SetupLog.txt");
                // Opens in append mode, creating the file if it is absent; any I/O error is
                // swallowed by the empty catch.
                using (StreamWriter write = new StreamWriter(filePath, true))
                {
                    write.WriteLine(DateTime.Now.ToString() + ":" + msg);
                }
            }
            catch (Exception)
            {
            } 
            }
            }

        public static void WriteError(string errorMsg, string error_tag, string module, ErrorLevel errorLevel = ErrorLevel.Warn, string userToken = "", string request_content = "")
        {
            try
            {
                // An empty userToken is filled from the stored user token when the report is sent.
                var task = new BugToWeb(userToken, errorMsg, error_tag, module, errorLevel, request_content, "", "","");
                WaitCallback asynLogUpload = (w) =>
                {
                    Proxy.BugFeedback(task);
                };
                // Only construction and queueing are inside the try; an exception from BugFeedback
                // is raised later, on the pool thread.
                ThreadPool.QueueUserWorkItem(asynLogUpload);
            }
            catch
            { 
            }
        }

        /// <summary>
        /// 异步添加单条记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="filePath"></param>
        private static void Add<T>(T t, string filePath)
        {
            Task.Factory.StartNew(() =>
               {
                   // Serializes t, imports its root into the loaded document and appends it under
                   // the existing root element, which GetLogFilePath creates for new files.
                   string xmlString = XmlUtil.Serializer(typeof(T), t);
                   XmlDocument doc = new XmlDocument();
                   doc.XmlResolver = null;
                   doc.Load(filePath);
                   XmlDocument docLogBody = new XmlDocument();
                   docLogBody.LoadXml(xmlString);
                   XmlNode newNode = doc.ImportNode(docLogBody.DocumentElement, true);
                   doc.DocumentElement.AppendChild(newNode);

                   // Polls once a second until the file is no longer reported in use, then
                   // rewrites the whole document.
                   while (EvriVio.InteractionForElectron.Utils.LocalTemp.IsFileInUse(filePath))
                   {
                       Thread.Sleep(1000);
                   }

                   doc.Save(filePath);


               }
               );
        }
    }
}
