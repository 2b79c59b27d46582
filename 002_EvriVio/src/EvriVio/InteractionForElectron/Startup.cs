/*
 * Exposes a COM-visible class whose public methods are the entry points a host calls, each taking
 * one object and returning Task<object>. Almost every method casts or forwards its argument to a
 * static helper in the Utils or Intraction namespaces and returns that helper's result. One method
 * computes a two-round MD5 hash inline instead. None of the methods awaits anything, so each body
 * runs to completion on the caller's thread and the returned task is already finished, holding
 * either the result or the exception. The class keeps no state, so the calls may come in any
 * order.
 */
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Marshal = System.Runtime.InteropServices.Marshal;
using System.Runtime.CompilerServices;
using EvriVio.InteractionForElectron.Utils;

namespace EvriVio.InteractionForElectron
{
    /// <summary>
    /// ComVisible(true) here overrides the assembly-wide ComVisible(false), so COM clients can see
    /// this type even though the assembly default hides its types.
    /// </summary>
    [ComVisible(true)]
    public class Startup
    {

        #region 供web端调用的函数（大写开头）

        /// <summary>
        /// 激活当前文件所有字体
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public async Task<object> ActiveFonts(object input)
        {
            // A non-null argument that is not an object array makes the cast throw
            // InvalidCastException, which the async method turns into a faulted task rather than a
            // thrown call.
            return EvriVio.InteractionForElectron.Utils.FontReplacer.ActiveFonts((object[])input);
        }

        /// <summary>
        /// 取消激活当前文件所有字体
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public async Task<object> UnActiveFonts(object input)
        {
            return EvriVio.InteractionForElectron.Utils.FontReplacer.UnActiveFonts((object[])input);
        }

        /// <summary>
        /// 激活某字体
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public async Task<object> ActiveFont(object input)
        {
            // Unlike ActiveFonts, the argument is cast to a single string rather than an array; a
            // non-string argument faults the returned task.
            return EvriVio.InteractionForElectron.Utils.FontReplacer.ActiveFont((string)input);
        }

        /// <summary>
        /// 取消激活某字体
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public async Task<object> UnActiveFont(object input)
        {
            return EvriVio.InteractionForElectron.Utils.FontReplacer.UnActiveFont((string)input);
        }

        /// <summary>
        /// 刷新其它窗口中的字体列表
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public async Task<object> RefurshFontListOfAllWindows(object input)
        {
            // The argument is passed through uncast, so checking its shape is left to the helper.
            return EvriVio.InteractionForElectron.Utils.FontReplacer.RefurshFontListOfAllWindows(input);
        }

        /// <summary>
        /// 安装字体文件
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public async Task<object> InstallFont(object input)
        {
            return EvriVio.InteractionForElectron.Utils.FontReplacer.InstallFont(input);
        }

        /// <summary>
        /// 删除字体文件
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public async Task<object> DeleteFontFile(object input)
        {

            return EvriVio.InteractionForElectron.Utils.FontReplacer.DeleteFontFile(input);
        }

        /// <summary>
        /// 替换文档原字体
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public async Task<object> ReplaceFont(object sender)
        {
            return EvriVio.InteractionForElectron.Utils.FontReplacer.ReplaceFont(sender);
        }

        /// <summary>
        /// 获取机器码
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public async Task<object> GetWindowsUniqueCode(object sender)
        {

            return EvriVio.InteractionForElectron.Utils.HardwareVersion.GetWindowsUniqueCode(sender);
        }

        /// <summary>
        /// 获取机器系统信息
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public async Task<object> GetWindowsSystemVersion(object sender)
        {
            return EvriVio.InteractionForElectron.Utils.HardwareVersion.GetSystemVersion(sender);
        }


        /// <summary>
        /// 获取当前操作系统窗体句柄
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public async Task<object> GetWindowHandle(object sender)
        {
            return EvriVio.InteractionForElectron.Utils.FontReplacer.GetWindowHandle(sender);
        }


        /// <summary>
        ///  分析字体文件
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public async Task<object> FontParser(object sender)
        {
            return EvriVio.InteractionForElectron.Utils.FontReplacer.FontParser(sender);
        }

        /// <summary>
        /// 用于加密需要保存到服务端用户密码
        /// </summary>
        /// <param name="input">需要加密的用户密码字符串</param>
        /// <returns>加密后字符串</returns>
        public async Task<object> Md5stringbychar(object input)
        {

            // The password is hashed twice: MD5 over its UTF-8 bytes, then MD5 again over the hex
            // text of that hash with a fixed suffix appended, and the hex text of the second hash
            // is returned.
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // A null input makes GetBytes throw ArgumentNullException, and a non-string input
            // fails the cast; either way the exception ends up in the returned task.
            byte[] passwordHash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes((string)input));
            string saltedHex = EvriVio.InteractionForElectron.Utils.Encrypt.ToHexString(passwordHash) + "SALT_PLACEHOLDER";
            // The second round hashes the UTF-8 bytes of the hex string itself, not the raw
            // first-round bytes, so the exact text ToHexString produces, including its letter
            // case, decides the output.
            byte[] saltedHash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(saltedHex));
            return EvriVio.InteractionForElectron.Utils.Encrypt.ToHexString(saltedHash);
        }

        /// <summary>
        /// 检测已知软件的路径以及可执行文件名称
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public async Task<object> GetApp(object sender)
        {
            // The sender argument is ignored; the result depends only on
            // FontInteraction.GetSystemSoftwares.
            return EvriVio.InteractionForElectron.Intraction.FontInteraction.GetSystemSoftwares();
        }

        /// <summary>
        /// 获取运行中程序
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public async Task<object> GetAppRunning(object sender)
        {
            return EvriVio.InteractionForElectron.Intraction.FontInteraction.GetSystemSoftwareRunning();
        }

        /// <summary>
        /// 文档字体批量替换
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public async Task<object> ReplaceDocFonts(object input)
        {
            // Unlike ReplaceFont, which goes through FontReplacer, this batch replacement forwards
            // the raw input to FontInteraction.
            return EvriVio.InteractionForElectron.Intraction.FontInteraction.ReplaceDocFonts(input);
            


        }

        #endregion
    }
}
