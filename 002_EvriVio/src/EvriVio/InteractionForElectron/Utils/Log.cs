/*
 * Appends timestamped trace lines to dllLog.txt in the log folder, but only while the public debug
 * flag is true; otherwise every call does nothing.
 */
using System;
using System.IO;

namespace EvriVio.InteractionForElectron.Utils
{
    static class Log
    {
        public static bool debug = false;
        public static void i(string msg)
        {
            if (debug)
            {
                string filename = Path.Combine(LocalTemp.GetLogPath(), "dllLog.txt");
                // Append mode creates the file if absent; each call opens and closes it.
                using (StreamWriter sw = new StreamWriter(filename, true))
                {
                    sw.WriteLine(System.DateTime.Now.ToString() + ":" + msg);
                }
            }
        }
    }
}
