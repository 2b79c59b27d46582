/*
 * Frees memory in two steps: a full garbage collection that waits for finalizers, then, on Windows
 * NT, a request to the OS to trim the process working set. Any failure is swallowed, so
 * ClearMemory never throws.
 */
using System;
using System.Runtime.InteropServices;

namespace EvriVio.InteractionForElectron.Utils
{
    public class MemoryGC
    {
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, IntPtr minSize, IntPtr maxSize);

        public static void ClearMemory()
        {
            try
            {
                GC.Collect();
                // Waiting lets finalizers run now, so objects they release can be reclaimed by
                // later collections.
                GC.WaitForPendingFinalizers();

                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    // Passing -1 for both sizes asks Windows to remove as many pages as possible
                    // from the working set; it lowers resident memory without freeing managed
                    // objects.
                    SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, new IntPtr(-1), new IntPtr(-1));
                }
            }
            catch
            {

            }
        }
    }
}
