/*
 * Sends form-encoded POST requests and turns the JSON reply into a JsonRoot, retrying some
 * failures. httpPost hands Post to Retry, which calls it up to retryTimes times. Post first runs
 * WebEnvirmentInit, which sets process-wide TLS settings for every later request. When a failure
 * is final, ErrorReportAndThrow queues a background error report and throws a WebException;
 * requests whose parameters carry tag 120, which are themselves error reports, are not reported
 * again.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Net.Security;
using EvriVio.FontInstaller.Utils;

namespace EvriVio.FontInstaller.Service
{
    public class HttpUtils
    {
        /// <summary>
        /// HTTP POST
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static JsonRoot httpPost(HttpURL url, int retryTimes = 1)
        {
            // retryTimes defaults to 1, so a plain call makes a single attempt; Proxy passes 3.
            return Retry(Post, url, retryTimes);
        }

        /// <summary>
        /// 现在调用重试的方式为三次，后续有需要可自行修改
        /// </summary>
        /// <param name="fun"></param>
        /// <param name="url"></param>
        /// <param name="retryTimes"></param>
        /// <returns></returns>
        static JsonRoot Retry(Func<HttpURL, JsonRoot> fun, HttpURL url, int retryTimes)
        {
            JsonRoot result = new JsonRoot();
            bool succeeded = false;
            // The loop ends at the first success or after retryTimes attempts; with retryTimes of
            // 0 or less no attempt runs and the empty JsonRoot is returned.
            for (int retryCount = 0; retryCount < retryTimes && !succeeded; retryCount++)
            {
                try
                {
                    result = fun(url);
                    succeeded = true;
                }
                catch (Exception ex)
                {
                    //如果是三次重试还是失败那么则向上抛出
                    if (retryCount >= retryTimes - 1 || (!ex.Message.Contains("超时") && !ex.Message.Contains("timed out") && !ex.Message.Contains("fonts.example")))
                    {
                        // Reached on the last attempt, or when the message mentions neither a
                        // timeout (Chinese or English wording) nor the service host. Such errors
                        // are thrown at once. With retryTimes 3, timeouts on attempts 0 and 1 are
                        // swallowed and retried, and a timeout on attempt 2 throws.
                        ErrorReportAndThrow(url, ex);
                    }
                }
            }
            return result;
        }

        static void ErrorReportAndThrow(HttpURL url, Exception ex)
        {
            //当不是错误上报的异常返回的时候进行上传
            if (!url.Parameters.Contains("&tag=120&"))
            {
                BugToWeb bugToWeb = new BugToWeb("", ex.ToString(), "接口连接错误", "http接口", ErrorLevel.Error,
                        url.Parameters.Replace("&", "@@@"), "", "", "");
                // The report runs on a thread-pool thread, so the throw below does not wait for
                // it.
                System.Threading.WaitCallback o = w => Proxy.BugFeedback(bugToWeb);
                System.Threading.ThreadPool.QueueUserWorkItem(o);
            }
            // IndexOf gives -1 when there is no '?', so Substring(0) keeps the whole URL;
            // otherwise only the query part goes into the message.
            var length = url.Url.IndexOf('?');
            string urlParameters = url.Url.Substring(length + 1);
            throw new WebException("接口连接错误 " + urlParameters + " " + ex.ToString());
        }

        static JsonRoot Post(HttpURL url)
        {
            var parameter = url.Parameters;
            var targetUrl = url.Url;
            WebEnvirmentInit();

            var request = WebRequest.Create(targetUrl) as HttpWebRequest;
            request.ContentType = "application/x-www-form-urlencoded";
            // 10 seconds to get the response and 30 seconds per read of the body; a null Proxy
            // skips the system proxy settings.
            request.Timeout = 10000;
            request.Method = "POST";
            request.Proxy = null;

            byte[] bytes = Encoding.UTF8.GetBytes(parameter);

            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(bytes, 0, bytes.Length);
                using (var response = request.GetResponse() as HttpWebResponse)
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        responseStream.ReadTimeout = 30000;
                        using (var reader = new StreamReader(responseStream, Encoding.UTF8))
                        {
                            var result = reader.ReadToEnd();
                            response.Close();
                            request.Abort();
                            // A body that is not valid JSON throws here, and Retry treats it like
                            // any other failure.
                            return JsonConvert.DeserializeObject<JsonRoot>(result);
                        }
                    }
                }
            }
        }

        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// 3072 and 768 are the Tls12 and Tls11 values, so TLS 1.2, 1.1 and 1.0 are enabled. The
        /// callback accepts a certificate only when there are no SSL policy errors.
        /// </summary>
        public static void WebEnvirmentInit()
        {
            //加载资源问题
            GC.Collect();

            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);
            ServicePointManager.SecurityProtocol = (SecurityProtocolType)3072 | (SecurityProtocolType)768 | SecurityProtocolType.Tls;
        }
    }
}
