/*
 * Reads and removes the registry entries the installer works with: the uninstall entry, the
 * URL-protocol key, startup values, App Paths lookups, the machine GUID and the .NET 4.5+ release
 * number. Each method catches its own exceptions and either returns an empty string or does
 * nothing. Some of them log the exception through LoggerHelper first. On 64-bit Windows the
 * uninstall entry is looked up under the WOW6432Node path.
 */
using Microsoft.Win32;
using System;
using System.Runtime.CompilerServices;
using System.IO;

namespace EvriVio.FontInstaller.Utils
{
    public class Register
    {
        private const string uacpath = @"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers";
        private const string iePath = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
        private const string designSoftwarePath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths";
        private const string donetsubkey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";
        private const string webpath = @"EvriVio\\shell\\open\\command";
        private const string webbasekey = "EvriVio";
        private const string installPath = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\字加";
        /// <summary>
        /// Used instead of installPath on 64-bit systems, where 32-bit uninstall entries live under
        /// WOW6432Node.
        /// </summary>
        private const string installPathFor32 = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\字加";
        private const string bootupPath = @"Software\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// DeleteBootupFromRegister clears the webbasekey value here as well as under the plain Run
        /// key.
        /// </summary>
        private const string bootupPathForWin10 = @"Software\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved\Run";
        private const string uniqueCodePath = @"SOFTWARE\Microsoft\Cryptography";

        /// <summary>
        /// Reads the 32-bit view of HKLM. A Release value that is not a DWORD makes the int cast
        /// throw, and the catch then returns an empty string.
        /// </summary>
        internal static string Get45PlusFromRegistry()
        {
            try
            {
                using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(donetsubkey))
                {
                    if (key != null && key.GetValue("Release") != null)
                    {
                        return ".NET Framework Version: " + CheckFor45PlusVersion((int)key.GetValue("Release"));
                    }
                    return ".NET Framework Version 4.5 or later is not detected.";
                }
            }
            catch
            {
                return "";
            }
        }

        internal static void DeleteWebKeyFromRegister()
        {
            try
            {
                // Removes the webbasekey tree under HKCR with all its subkeys; a missing key
                // throws and is ignored.
                Registry.ClassesRoot.DeleteSubKeyTree(webbasekey);
            }
            catch (System.Exception)
            {
            }
        }

        internal static void DeleteInstallFromRegister()
        {
            bool is64BitSys = Environment.Is64BitOperatingSystem;
            string thePath = installPath;
            if (is64BitSys)
            {
                thePath = installPathFor32;
            }
            try
            {
                // Checking first makes a missing entry return quietly instead of DeleteSubKeyTree
                // throwing and being logged.
                var key = Registry.LocalMachine.OpenSubKey(thePath);
                if (key == null)
                    return;
                Registry.LocalMachine.DeleteSubKeyTree(thePath);
            }
            catch (System.Exception ex)
            {
                LoggerHelper.WriteError(ex.ToString(), "安装注册删除错误", "卸载程序", ErrorLevel.Error, "", "");
            }
        }

        internal static string IsSoftwareInstalled()
        {
            bool is64BitSys = Environment.Is64BitOperatingSystem;
            string thePath = installPath;
            if (is64BitSys)
            {
                thePath = installPathFor32;
            }
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(thePath))
                {
                    if (key == null)
                        return "";
                    object path = key.GetValue("UninstallString");
                    if (path == null)
                        return "";
                    return Path.GetDirectoryName(path.ToString());
                }
            }
            catch (System.Exception ex)
            {
                LoggerHelper.WriteError(ex.ToString(), "安装注册查询错误", "卸载程序", ErrorLevel.Error, "", "");
                return "";
            }
        }

        internal static void DeleteBootupFromRegister()
        {
            try
            {
                // CreateSubKey opens the key or creates it, so the value is deleted only when it
                // exists and a missing value raises no error.
                using (RegistryKey rk2 = Registry.CurrentUser.CreateSubKey(bootupPath))
                {
                    if (rk2.GetValue(webbasekey) != null)
                        rk2.DeleteValue(webbasekey);
                }

                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(bootupPathForWin10))
                {
                    if (rk != null)
                    {
                        if (rk.GetValue(webbasekey) != null)
                            rk.DeleteValue(webbasekey);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LoggerHelper.WriteError(ex.ToString(), "开机自启删除错误", "卸载程序", ErrorLevel.Warn, "", "");
            }
        }

        /// <summary>
        /// The program's full path from its App Paths entry (the key's default value), or an
        /// empty string when it has none.
        /// </summary>
        internal static string GetDesignSoftwarePath(string exeName)
        {
            try
            {
                // The subkey is named after the executable, e.g. "App Paths\foo.exe".
                using (var key = Registry.LocalMachine.OpenSubKey(designSoftwarePath + "\\" + exeName))
                {
                    object path = key == null ? null : key.GetValue("");
                    return path == null ? "" : path.ToString();
                }
            }
            catch
            {
                return "";
            }
        }

        internal static string GetWindowsMachineGuid()
        {
            try
            {
                // The 64-bit view on a 64-bit system reads the native Cryptography key whatever
                // the process bitness is. If the key is missing, rk is null and the catch returns
                // an empty string.
                bool is64BitSys = Environment.Is64BitOperatingSystem;
                RegistryKey keyMachine;
                if (is64BitSys)
                    keyMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else
                    keyMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                using (keyMachine)
                using (var rk = keyMachine.OpenSubKey(uniqueCodePath))
                {
                    var guidValue = rk.GetValue("MachineGuid");
                    if (guidValue != null)
                        return guidValue.ToString();
                    else
                        return "";
                }
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Thresholds are checked from highest down and the first match wins: 461814 passes 461808
        /// and returns "4.7.2". Values below 378389 fall through to the last line.
        /// </summary>
        internal static string CheckFor45PlusVersion(int releaseKey)
        {
            if (releaseKey >= 528040)
                return "4.8 or later";
            if (releaseKey >= 461808)
                return "4.7.2";
            if (releaseKey >= 461308)
                return "4.7.1";
            if (releaseKey >= 460798)
                return "4.7";
            if (releaseKey >= 394802)
                return "4.6.2";
            if (releaseKey >= 394254)
                return "4.6.1";
            if (releaseKey >= 393295)
                return "4.6";
            if (releaseKey >= 379893)
                return "4.5.2";
            if (releaseKey >= 378675)
                return "4.5.1";
            if (releaseKey >= 378389)
                return "4.5";
            // This code should never execute. A non-null release key should mean
            // that 4.5 or later is installed.
            return "No 4.5 or later version detected";
        }
    }
}
