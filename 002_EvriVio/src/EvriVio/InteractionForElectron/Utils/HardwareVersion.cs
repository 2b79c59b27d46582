/*
 * Reads hardware and OS details through WMI queries and network adapter enumeration, and combines
 * them into one machine identifier. GetWindowsUniqueCode ties the rest together: it picks one of
 * two fallback chains, takes the first usable value in that chain and passes it to
 * Encrypt.CreateMD5UniqueID. Each reader catches its own failures and returns a fallback string
 * instead of throwing, so callers test for empty text or "unknow" rather than catching exceptions.
 * Every step is traced through Log.i, which writes only while Log.debug is on.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using EvriVio.FontInstaller.Utils;

namespace EvriVio.InteractionForElectron.Utils
{
    public class HardwareVersion
    {
        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        public static string GetDiskDrivePNPDeviceID()
        {
            Log.i("GetDiskDrivePNPDeviceID 1");
            string HDid = "";
            try
            {
                ManagementObjectSearcher s = new ManagementObjectSearcher("Select * from Win32_DiskDrive");
                ManagementObjectCollection collection = s.Get();
                // Only the first drive WMI returns is used; the break ends the loop, so the result
                // depends on WMI's enumeration order.
                foreach (ManagementObject wmi_HD in collection)
                {
                    HDid = wmi_HD.Properties["PNPDeviceID"].Value.ToString();
                    Log.i("GetDiskDrivePNPDeviceID item:" + HDid);
                    break;
                }
            }
            catch
            {
                // Any failure, including a first drive whose PNPDeviceID is null, yields "unknow";
                // a machine with no drives leaves the empty string.
                HDid = "unknow";
            }
            Log.i("GetDiskDrivePNPDeviceID end id=" + HDid);
            return HDid;
        }

        /// <summary>
        /// 获取主板序列号
        /// </summary>
        public static string GetMotherboardNumber()
        {
            Log.i("GetMotherboardNumber 1");
            string str = string.Empty;
            try
            {
                ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from Win32_baseboard");
                // There is no break here, so with several baseboards the last serial read wins.
                foreach (ManagementObject mo in mos.Get())
                {
                    str = mo["SerialNumber"].ToString();
                    Log.i("GetMotherboardNumber item:" + str);
                }
            }catch(Exception err)
            {
                // The error is only logged, and str keeps whatever was read before the failure,
                // which is empty if nothing was read.
                Log.i("GetMotherboardNumber error:"+ err.ToString());
            }
            return str;
        }



        public static string GetMacByNetworkInterface()
        {
            Log.i("GetMacByNetworkInterface 1");
            try
            {
                System.Collections.Generic.List<string> macs = new System.Collections.Generic.List<string>();
                System.Net.NetworkInformation.NetworkInterface[] adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
                foreach (System.Net.NetworkInformation.NetworkInterface f in adapters)
                {
                    // Adapters without a hardware address give empty text and are skipped, so the
                    // list holds only real addresses.
                    string id = f.GetPhysicalAddress().ToString();
                    if (!string.IsNullOrEmpty(id))
                    {
                        macs.Add(f.GetPhysicalAddress().ToString());
                    }
                    Log.i("GetMacByNetworkInterface item:" + id);
                }
                Log.i("GetMacByNetworkInterface macs count=" + macs.Count);
                if (macs == null || macs.Count < 1)
                    return "";
                // The list is not sorted, so the chosen address follows GetAllNetworkInterfaces
                // order.
                return macs[0];
            }
            catch (Exception er)
            {
                Log.i("GetMacByNetworkInterface error:" + er);
                return "";
            }
        }

        /// <summary>
        /// 获取系统版本
        /// </summary>
        public static string GetSystemVersion(object sender)
        {
            Log.i("GetSystemVersion 1");
            try
            {
                // FirstOrDefault gives null when the query returns no rows, which becomes an empty
                // string below; a thrown query error gives "unknow" instead.
                var name = (from x in new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem").Get().Cast<ManagementObject>() select x.GetPropertyValue("Caption")).FirstOrDefault();
                Log.i("GetSystemVersion 2" + name);
                return name != null ? name.ToString() : "";
            }
            catch (Exception er)
            {
                Log.i("GetSystemVersion err:" + er);
                return "unknow";
            }
        }
        /// <summary>
        /// 获取物理内存总量（字节）
        /// </summary>
        public static string GetTotalPhysicalMemory()
        {
            Log.i("GetTotalPhysicalMemory 1");
            try
            {
                // The value is a byte count returned as decimal text, for example 17179869184 for
                // 16 GiB.
                var total = (from x in new ManagementObjectSearcher("SELECT TotalPhysicalMemory FROM Win32_ComputerSystem").Get().Cast<ManagementObject>() select x.GetPropertyValue("TotalPhysicalMemory")).FirstOrDefault();
                Log.i("GetTotalPhysicalMemory 2" + total);
                return total != null ? total.ToString() : "";
            }
            catch (Exception er)
            {
                Log.i("GetTotalPhysicalMemory err:" + er);
                return "unknow";
            }
        }
        /// <summary>
        /// 获取系统UUID信息
        /// </summary>
        public static string GetUUID()
        {
            string uuid = "";
            try
            {
                ManagementObjectSearcher s = new ManagementObjectSearcher("select * from Win32_ComputerSystemProduct");
                ManagementObjectCollection collection = s.Get();
                foreach (ManagementObject product in collection)
                {
                    uuid = product.Properties["UUID"].Value.ToString();
                    break;
                }
                // A UUID in text form is 32 hex digits plus 4 hyphens, 36 characters; any other
                // length is rejected with an empty result.
                if (uuid.Length != 36)
                    return "";
                // The all-F and all-zero values are also rejected, so the caller moves on to its
                // next fallback.
                if (uuid.ToUpper() == "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF" || uuid == "00000000-0000-0000-0000-000000000000")
                    return "";
            }
            catch
            {
            }
            // When the query throws, uuid is still empty here, so failure and rejection look the
            // same to the caller.
            return uuid;
        }
        

        /// <summary>
        /// 获取唯一标记
        /// </summary>
        public static string GetWindowsUniqueCode(object sender)
        {
            Log.i("GetWindowsUniqueCode 1");
            try
            {
                bool isV1 = false;
                try
                {
                    // The presence of this config file selects the first chain; an error while
                    // checking counts as absent.
                    isV1 = File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvriVio.Client.exe.config"));
                }
                catch
                {
                }

                if (isV1)
                {
                    Log.i("GetWindowsUniqueCode 2");
                    string msg = GetDiskDrivePNPDeviceID();
                    // Order is disk ID, then motherboard serial, then first MAC; if all are empty,
                    // the empty string is still hashed.
                    if (msg == "unknow" || string.IsNullOrEmpty(msg))
                    {
                        msg = GetMotherboardNumber();
                        Log.i("GetWindowsUniqueCode PNPDeviceID 1=" + msg);
                        if (string.IsNullOrEmpty(msg))
                            msg = GetMacByNetworkInterface();
                    }
                    Log.i("GetWindowsUniqueCode PNPDeviceID 2=" + msg);
                    string uniqueIdResult = Encrypt.CreateMD5UniqueID(msg);
                    Log.i("GetWindowsUniqueCode result=" + uniqueIdResult);
                    return uniqueIdResult;
                }
                else
                {
                    Log.i("GetWindowsUniqueCode 3");
                    // Order here is WMI UUID, then Register.GetWindowsMachineGuid, then first MAC.
                    string msg = GetUUID();
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = Register.GetWindowsMachineGuid();
                        if (string.IsNullOrEmpty(msg))
                        {
                            msg = GetMacByNetworkInterface();
                        }
                    }
                    return Encrypt.CreateMD5UniqueID(msg);
                }
            }
            catch (Exception err)
            {
                // Any exception escaping the chains yields an empty string rather than a hashed
                // value.
                Log.i("GetWindowsUniqueCode error:" + err.ToString());
                return "";
            }
        }
    }
}
