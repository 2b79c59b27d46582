/*
 * Holds one error report for upload. The constructor copies the caller's message, tag, module,
 * level, optional request and response text, and replacement software name and version into
 * settable properties, and adds a machine summary in OtherInfo. LoggerHelper.WriteError builds one
 * and passes it to Proxy.BugFeedback on a thread-pool thread.
 */
using EvriVio.InteractionForElectron.Utils;
using Microsoft.Win32;
using System;

namespace EvriVio.FontInstaller.Utils
{
    public class BugToWeb
    {
        public BugToWeb(string token,  string error_info, string error_tag, string module, ErrorLevel errorLevel, string request_content = "", string response_content = "", string replaceSoftName = "",string replaceSoftVersion="")
        {
            this.Token = token;

            this.ExceptionMessage = error_info;
            this.ErrorTag = error_tag;
            this.Module = module;
            this.ErrorLevel = errorLevel;
            this.RequestContent = request_content;
            this.ResponseContent = response_content;
            this.ReplaceSoftName = replaceSoftName;
            this.ReplaceSoftVersion = replaceSoftVersion;
            // OtherInfo is computed once, at construction, by joining "Memory:" plus the
            // HardwareVersion result and "DonetVersion:" plus the Register result, with two spaces
            // between them. The property's = "" initializer runs before this body, so this value
            // replaces it.
            this.OtherInfo = "Memory:"+HardwareVersion.GetTotalPhysicalMemory()+"  DonetVersion:" + Register.Get45PlusFromRegistry();
        }

        public string OtherInfo { get; set; } = "";
        public string Token { get; set; }
        public string ExceptionMessage { get; set; }

        public string ErrorTag { get; set; }

        public string Module { get; set; }

        public ErrorLevel ErrorLevel { get; set; }

        /// <summary>
        /// 请求报文(可选)
        /// </summary>
        public string RequestContent { get; set; }

        /// <summary>
        /// 请求响应报文
        /// </summary>
        public string ResponseContent { get; set; }

        /// <summary>
        /// 发生错误时替换的本地软件名称
        /// </summary>
        public string ReplaceSoftName { get; set; }

        /// <summary>
        /// 发生错误时替换的本地软件的版本号
        /// </summary>
        public string ReplaceSoftVersion { get; set; }
    }
}
