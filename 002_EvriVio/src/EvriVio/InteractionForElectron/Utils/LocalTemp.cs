/*
 * Resolves the application's working folders, each a fixed-name subfolder of the AppDomain base
 * directory, and holds two file helpers. Every path getter calls Directory.CreateDirectory before
 * returning, so the folder exists once the path is handed back, and repeated calls leave an
 * existing folder untouched; Log builds its file path from GetLogPath. GetLocalTempPath instead
 * roots its folder under the user's profile. IsFileInUse probes for an exclusive open, and
 * ClearFiles trims a folder by deleting its older files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace EvriVio.InteractionForElectron.Utils
{
    public class LocalTemp
    {
        public static string GetBasePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// 字体目录
        /// </summary>
        public static string GetFontPath()
        {
            DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(GetBasePath(), "Font"));
            return dir.FullName;
        }
        /// <summary>
        /// 日志目录
        /// </summary>
        public static string GetLogPath()
        {
            DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(GetBasePath(), "Log"));
            return dir.FullName;
        }
        /// <summary>
        /// 图片目录
        /// </summary>
        public static string GetImagePath()
        {
            DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(GetBasePath(), "Image"));
            return dir.FullName;
        }


        /// <summary>
        /// 用户目录
        /// </summary>
        public static string GetUserPath()
        {
            DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(GetBasePath(), "User"));
            return dir.FullName;
        }

        /// <summary>
        /// 备份目录
        /// </summary>
        public static string GetBackupPath()
        {
            DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(GetBasePath(), "Backup"));
            return dir.FullName;
        }

        /// <summary>
        /// 数据目录
        /// </summary>
        public static string GetDataPath()
        {
            // The folder created here is named Update.
            DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(GetBasePath(), "Update"));
            return dir.FullName;
        }




        /// <summary>
        /// 工具
        /// </summary>
        public static string GetToolPath()
        {
            DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(GetBasePath(), "Tools"));
            return dir.FullName;
        }



        /// <summary>
        /// 临时数据目录
        /// </summary>
        public static string GetTempPath()
        {
            DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(GetBasePath(), "Temp"));
            return dir.FullName;
        }


        /// <summary>
        /// 本地临时数据
        /// </summary>
        public static string GetLocalTempPath()
        {
            string local = "";
            // GetFolderPath returns an empty string when a special folder is unavailable, and
            // Directory.Exists is false for that, so the next candidate is tried: roaming AppData,
            // then local AppData, then the application's Temp folder.
            if (System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)))
                local = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            else if (System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)))
                local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            else
                local = GetTempPath();

            DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(local, "LanvaVex"));
            return dir.FullName;
        }



        public static bool IsFileInUse(string fileName)
        {
            bool inUse = true;
            FileStream fs = null;
            try
            {
                // FileShare.None fails while any other handle is open, but it also fails for a
                // missing file or denied access, and those cases report true as well.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read,
                    FileShare.None);
                inUse = false;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return inUse;//true表示正在使用,false没有使用  

        }


        public static void ClearFiles(DirectoryInfo directoryInfo, int maxcount)
        {
            // Sorted newest first, so the tail of the list holds the oldest files, which the loop
            // below deletes.
            List<FileInfo> files = directoryInfo.GetFiles().OrderByDescending(f => f.CreationTime).ToList();
            // Nothing is deleted when the count is at or below maxcount.
            if (files.Count > maxcount)
            {

                // With 9 files, mid is 4 and indexes 8 down to 5 are deleted, leaving 5 files; with
                // 10, mid is also 4 and indexes 9 down to 5 go. The survivors can still exceed
                // maxcount.
                int mid = (files.Count - 1) / 2;
                int start = files.Count - 1;
                while (start > mid)
                {
                    try
                    {
                        // A failed deletion is skipped silently, so the folder can keep more files
                        // than planned.
                        File.Delete(files[start].FullName);
                    }
                    catch { }
                    start--;
                }
            }
        }
    }
}
