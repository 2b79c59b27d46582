/*
 * Builds signed requests to the service and reports client errors back to it. The static
 * constructor runs GetValue once; it derives a hashed machine ID and reads the channel, version
 * and base URL from config. HttpArrangement adds a fresh guid to the URL and turns the JSON
 * parameters into a sorted, URL-encoded form string. That string is filled with system fields and
 * ends in an MD5-based signature. Visit posts it through HttpUtils with three attempts and returns
 * only the data when errcode is 0. Failures are sent through BugFeedback, which marks its own
 * requests with tag 120 so that their failures are not reported again.
 */
using EvriVio.FontInstaller.Utils;
using EvriVio.InteractionForElectron.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace EvriVio.FontInstaller.Service
{
    internal class Proxy
    {
        /// <summary>
        /// GetValue replaces this default. HttpURL's initializer reads this field, which triggers
        /// the static constructor first, so a new HttpURL already gets the configured URL.
        /// </summary>
        internal static string BaseUrl = "https://nzk.fonts.example";  //接口地址外部引用

        //Personal Data
        internal static string mac = "";//机器唯一编码
        internal static string ServerIP = "";
        internal static string sysVersion = "";
        static readonly string signingSecret = "<SIGNING_SECRET>";
        static string localVersion = "";
        static string sourceType = "zentelin";

        static Proxy()
        {
            GetValue();
        }

        /// <summary>
        /// The machine ID falls back from the hardware UUID to the Windows MachineGuid to a network
        /// MAC; only the MD5 hash of whichever is found is kept in mac.
        /// </summary>
        internal static void GetValue()
        {
            //获取系统唯一字段
            var uuid = HardwareVersion.GetUUID();
            if (string.IsNullOrEmpty(uuid))
            {
                uuid = Register.GetWindowsMachineGuid();
                if (string.IsNullOrEmpty(uuid))
                {
                    uuid = HardwareVersion.GetMacByNetworkInterface();
                }
            }
            mac = Encrypt.CreateMD5UniqueID(uuid);
            //配置文件定制的内容
            ServicePointManager.DefaultConnectionLimit = 50;
            sourceType = PackageConfig.GetValue("channel");
            localVersion = AppPackageConfig.GetAppVersion();
            BaseUrl = AppPackageConfig.GetAppInterfaceUrl();
        }

        /// <summary>
        /// Parameters must be a flat JSON object whose values read as strings. For {"b":"x
        /// y","a":"1"} the sorted result is "a=1&amp;b=x+y"; the signature is MD5(MD5("a=1&amp;b=x
        /// y") + signingSecret). So the server must check it against the decoded values.
        /// </summary>
        private static string AddSecret(string jsonString, string guid)
        {
            jsonString = AddOtherSystemInfo(jsonString, guid);
            var dictionaryPair = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonString);

            string unencoded = "";
            // Ordinal order puts uppercase keys before lowercase, so "SystemVersion" sorts ahead
            // of "alias_version"; both strings below use this same order.
            dictionaryPair = dictionaryPair.OrderBy(o => o.Key, StringComparer.Ordinal).ToDictionary(p => p.Key, q => q.Value);

            string result = "";//需要签名

            foreach (var temp in dictionaryPair)
            {
                result += "&" + temp.Key + "=" + HttpUtility.UrlEncode(temp.Value, Encoding.UTF8);
                unencoded += "&" + temp.Key + "=" + temp.Value;
            }

            string signature = Encrypt.CreateMD5UniqueID(Encrypt.CreateMD5UniqueID(unencoded.Trim('&')) + signingSecret);

            result = result + "&secret=" + signature;

            return result.Trim('&');
        }

        /// <summary>
        /// 增加版本号
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private static string AddOtherSystemInfo(string input, string guid)
        {
            var Json = JsonConvert.DeserializeObject<JObject>(input);
            // localVersion needs at least four parts: "1.2.3_4" gives alias_version "234", and
            // fewer parts throw IndexOutOfRangeException.
            var arr = localVersion.Split(new char[] { '.', '_' });
            string alias_version = arr[1] + arr[2] + arr[3];
            // Add keeps non-empty values the caller already set, so each field here is only a
            // default.
            Add(Json, "version", localVersion);
            Add(Json, "alias_version", alias_version);
            Add(Json, "system", "Windows");
            Add(Json, "SystemVersion", HardwareVersion.GetSystemVersion(null));
            Add(Json, "mac", mac);
            Add(Json, "platform", "zj_windows");
            Add(Json, "source_type", sourceType);
            // "1" marks a 32-bit operating system.
            Add(Json, "is_x86", Environment.Is64BitOperatingSystem ? "0" : "1");
            Add(Json, "guid", guid);

            string token = PackageConfig.GetValue("usrTokenElectron");
            // The stored token is AES-decrypted with a fixed key and IV before it is added.
            token = Encrypt.AESDecrypt(token, "<AES_KEY>", "<AES_IV>");
            Add(Json, "token", token);
            return Json.ToString();
        }

        private static void Add(JObject jObject, string key, string value)
        {
            // An empty value counts as missing, so the report's empty token takes the stored one.
            if (jObject.ContainsKey(key) && !string.IsNullOrEmpty(jObject[key].ToString()))
                return;
            // Adds a missing key, or overwrites one whose value is empty.
            jObject[key] = value;
        }

        /// <summary>
        /// 组装接口参数
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        private static void HttpArrangement(HttpURL http)
        {
            // The same guid goes into the query string and into the signed body, tying the two
            // together for this request.
            var guid = Guid.NewGuid().ToString();
            http.Parameters = AddSecret(http.Parameters, guid);
            http.Url = http.Url + "?guid=" + guid;
        }

        /// <summary>
        /// 接口访问总入口，返回接口所有参数
        /// </summary>
        /// <param name="http"></param>
        /// <returns></returns>
        private static JsonRoot VisitAndReturnAll(HttpURL http)
        {
            // Unlike Visit, this returns the whole JsonRoot and lets exceptions from the third
            // failed attempt reach the caller.
            HttpArrangement(http);
            var result = HttpUtils.httpPost(http, 3);
            return result;
        }

        /// <summary>
        /// 接口访问总入口，只返回Data
        /// </summary>
        /// <param name="http"></param>
        /// <returns></returns>
        private static object Visit(HttpURL http)
        {
            try
            {
                HttpArrangement(http);
                var result = HttpUtils.httpPost(http, 3);
                // errcode 0 means success and only Data (the founder_data field) is returned;
                // other codes queue a Warn report unless the response tag is "120".
                if (result.errcode == 0)
                {
                    return result.Data;
                }
                else
                {
                    if (result.tag != "120")
                    {
                        BugToWeb bugToWeb = new BugToWeb("", result.message, "接口返回错误", "http接口", ErrorLevel.Warn,
                        http.Parameters.Replace("&", "@@@"), JsonConvert.SerializeObject(new { data = result }), "", "");
                        System.Threading.WaitCallback o = w => BugFeedback(bugToWeb);
                        System.Threading.ThreadPool.QueueUserWorkItem(o);
                    }
                }
            }
            catch (Exception ee)
            {
                //防止接口调用统计错误的时候导致循环调用且不会上传统计
                if (!http.Url.Contains("clientError") || !ee.GetType().Equals(typeof(WebException)))
                    LoggerHelper.WriteError(ee.ToString(), "接口错误", "安装包程序", ErrorLevel.Error, "", "");
            }
            // Reached on a non-zero errcode or after a caught exception, which is logged instead
            // of thrown, so callers must handle null.
            return null;
        }

        /// <summary>
        /// 客户端bug传入web
        /// </summary>
        /// <param name="bugToWeb"></param>
        public static void BugFeedback(BugToWeb bugToWeb)
        {
            try
            {
                // After sorting, "tag" sits between other keys, so the signed string contains
                // "&tag=120&", which is what ErrorReportAndThrow looks for.
                var tag = 120;
                HttpURL url = new HttpURL();

                // A new HttpURL starts at BaseUrl, so this targets BaseUrl/clientError; Visit
                // later appends "?guid=".
                url.Url = url.Url + "/clientError";
                url.Parameters = JsonConvert.SerializeObject(new
                {
                    tag,
                    token = bugToWeb.Token,
                    version = AppPackageConfig.GetAppVersion(),
                    systemVersion = HardwareVersion.GetSystemVersion(null),
                    replaceSoftName = bugToWeb.ReplaceSoftName,
                    replaceSoftVersion = bugToWeb.ReplaceSoftVersion,
                    exceptionMessage = bugToWeb.ExceptionMessage,
                    errorLevel = bugToWeb.ErrorLevel.ToString().ToLower(),
                    errorTag = bugToWeb.ErrorTag,
                    requestContent = bugToWeb.RequestContent,
                    responseContent = bugToWeb.ResponseContent,
                    module = bugToWeb.Module,
                    otherInfo = bugToWeb.OtherInfo
                });
                // Any exception from building or sending the report is swallowed, so reporting
                // never breaks the caller.
                Proxy.Visit(url);
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// 与GUI通信HTTP协议
    /// </summary>
    public class HttpURL
    {
        /// <summary>
        /// Read from Proxy.BaseUrl at construction, so changing BaseUrl later does not affect
        /// existing instances.
        /// </summary>
        public string Url { get; set; } = Proxy.BaseUrl;
        public string Parameters { get; set; } = "";
    }

    /// <summary>
    /// 请求接口返回字段
    /// </summary>
    public class JsonRoot
    {
        public string tag { get; set; }
        public int errcode { get; set; }
        public string message { get; set; }

        [JsonProperty(PropertyName = "founder_data")]
        public object Data { get; set; }
    }
}
