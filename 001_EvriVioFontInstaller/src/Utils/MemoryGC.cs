/*
 * Forces a full garbage collection and waits for finalizers. Then, on Windows NT, it asks the OS
 * to trim the process working set.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace EvriVio.FontInstaller.Utils
{
    class MemoryGC
    {
        /// <summary>
        /// 释放工作集的
        /// </summary>
        /// <param name="process"></param>
        /// <param name="minSize"></param>
        /// <param name="maxSize"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, IntPtr minSize, IntPtr maxSize);

        public static void ClearMemory()
        {

            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both the minimum and maximum size tells Windows to remove as many
                // pages as possible from the working set; they are paged back in on next use.
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, new IntPtr(-1), new IntPtr(-1));
            }
        }
    }
}
