using Register = EvriVio.FontInstaller.Utils.Register;
using EvriVio.InteractionForElectron.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace EvriVio.InteractionForElectron.Intraction
{
    /// <summary>
    /// The known programs (the ones this bridge drives or names), where they are installed and
    /// which are running, and batch font replacement in a document by its type.
    /// </summary>
    public static class FontInteraction
    {
        internal class KnownSoftware
        {
            public string Name;
            public string Exe;
            public E_SoftType SoftType;

            public KnownSoftware(string name, string exe, E_SoftType softType)
            {
                Name = name;
                Exe = exe;
                SoftType = softType;
            }
        }

        /// <summary>
        /// One list, by executable file name, for every look-up.
        /// </summary>
        private static readonly KnownSoftware[] knownSoftwares = new[]
        {
            new KnownSoftware("Word", "WINWORD.EXE", E_SoftType.SI_Word),
            new KnownSoftware("PowerPoint", "POWERPNT.EXE", E_SoftType.SI_PowerPoint),
            new KnownSoftware("WPS Writer", "wps.exe", E_SoftType.SI_Null),
            new KnownSoftware("WPS Presentation", "wpp.exe", E_SoftType.SI_Null),
            new KnownSoftware("Illustrator", "Illustrator.exe", E_SoftType.SI_Illustrator),
            new KnownSoftware("Photoshop", "Photoshop.exe", E_SoftType.SI_PhotoShop),
            new KnownSoftware("CorelDRAW", "CorelDRW.exe", E_SoftType.SI_CorelDraw),
            new KnownSoftware("After Effects", "AfterFX.exe", E_SoftType.SI_AfterEffect),
            new KnownSoftware("AutoCAD", "acad.exe", E_SoftType.SI_Null),
            new KnownSoftware("InDesign", "InDesign.exe", E_SoftType.SI_Null),
        };

        internal static KnownSoftware FindKnownSoftware(string exe)
        {
            return knownSoftwares.FirstOrDefault(s => string.Equals(s.Exe, exe, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The known programs with an App Paths entry, as a JSON string: name, executable, full
        /// path and E_SoftType.
        /// </summary>
        public static string GetSystemSoftwares()
        {
            Log.i("GetSystemSoftwares");
            var found = new List<object>();
            foreach (var soft in knownSoftwares)
            {
                string path = Register.GetDesignSoftwarePath(soft.Exe);
                if (!string.IsNullOrEmpty(path))
                    found.Add(new { name = soft.Name, exe = soft.Exe, path, softType = (int)soft.SoftType });
            }
            return JsonConvert.SerializeObject(found);
        }

        /// <summary>
        /// The known programs among the running processes, as a JSON string: name, executable,
        /// process id and E_SoftType.
        /// </summary>
        public static string GetSystemSoftwareRunning()
        {
            Log.i("GetSystemSoftwareRunning");
            var running = new List<object>();
            foreach (var process in Process.GetProcesses())
            {
                try
                {
                    var soft = FindKnownSoftware(process.ProcessName + ".exe");
                    if (soft != null)
                        running.Add(new { name = soft.Name, exe = soft.Exe, pid = process.Id, softType = (int)soft.SoftType });
                }
                catch (Exception er)
                {
                    Log.i("GetSystemSoftwareRunning error:" + er);
                }
            }
            return JsonConvert.SerializeObject(running);
        }

        /// <summary>
        /// The install path of the program softName: the executable of the process that owns the
        /// window when it is that program, else its App Paths entry; empty when not found.
        /// appinfo tells what was looked at.
        /// </summary>
        public static string SearchSoftwarePath(string softName, IntPtr handle, ref string appinfo)
        {
            var soft = knownSoftwares.FirstOrDefault(s => s.Name == softName);
            if (soft == null)
            {
                appinfo = "unknown program " + softName;
                return "";
            }
            try
            {
                uint processId;
                FontReplacer.GetWindowThreadProcessId(handle, out processId);
                string windowExe = Process.GetProcessById((int)processId).MainModule.FileName;
                appinfo = "window process " + windowExe + "; ";
                if (string.Equals(Path.GetFileName(windowExe), soft.Exe, StringComparison.OrdinalIgnoreCase))
                    return windowExe;
            }
            catch (Exception er)
            {
                appinfo = "window process unknown (" + er.Message + "); ";
            }
            string path = Register.GetDesignSoftwarePath(soft.Exe);
            appinfo += "App Paths " + soft.Exe + "=" + path;
            return path;
        }

        /// <summary>
        /// Replaces fonts throughout a document, by its type: presentations through PowerPoint or
        /// WPS, .ai through Illustrator, .psd through Photoshop. "OK" or an "Error-" status.
        /// </summary>
        public static string ReplaceDocFonts(object input)
        {
            Log.i("ReplaceDocFonts " + input);
            try
            {
                StandardJsonAnalysis args = JsonConvert.DeserializeObject<StandardJsonAnalysis>((string)input);
                if (!File.Exists(args.docPath))
                    return "Error-文件不存在：" + args.docPath;
                switch (Path.GetExtension(args.docPath).ToLower())
                {
                    case ".ppt":
                    case ".pptx":
                    case ".pps":
                    case ".ppsx":
                    case ".dps":
                        return PowerPointInteraction.replaceDocFonts(args);
                    case ".ai":
                        return IllustratorInteraction.replaceDocFonts(args);
                    case ".psd":
                        return PhotoshopInteraction.replaceDocFonts(args);
                    default:
                        return "Error-不支持的文件类型：" + args.docPath;
                }
            }
            catch (Exception er)
            {
                Log.i("ReplaceDocFonts error:" + er);
                return "Error-字体替换失败，er=" + er.ToString();
            }
        }
    }
}
