/*
 * Handles the Electron app's jobs on fonts and windows in Windows. It turns font files on and off
 * for the session through GDI, installs a font into the system Fonts folder with its registry
 * entry, deletes font files, broadcasts a font-change message, reads a font's names and applies a
 * font to the selection in the program behind a window. ReadFontNames parses the file's table
 * directory and hands the 'name' table to ReadNameTable; Name and FirstNotEmpty then pick the
 * English or Chinese string, and both FontParser and InstallFont build on them. ReplaceFont maps a
 * window handle to its process's executable, looks it up in FontInteraction's known programs and
 * passes the request to that program's interaction class. No mutable state is shared between the
 * jobs.
 */
using EvriVio.InteractionForElectron.Intraction;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace EvriVio.InteractionForElectron.Utils
{
    /// <summary>
    /// The Startup jobs on fonts and windows. Every job reports its outcome as a result; nothing is
    /// thrown back to the Electron app.
    /// </summary>
    public static class FontReplacer
    {
        /// <summary>
        /// InstallFont writes under this key in HKEY_LOCAL_MACHINE, as value name "full name
        /// (TrueType)" with the bare file name as data.
        /// </summary>
        private const string fontsRegistryPath = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts";
        /// <summary>
        /// Used only by RefurshFontListOfAllWindows; HWND_BROADCAST addresses every top-level
        /// window at once.
        /// </summary>
        private const uint WM_FONTCHANGE = 0x001D;
        private const uint SMTO_ABORTIFHUNG = 0x0002;
        private static readonly IntPtr HWND_BROADCAST = new IntPtr(0xffff);

        /// <summary>
        /// Returns the number of fonts added from the file, 0 when none; ActiveFont passes that
        /// count straight through.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        private static extern int AddFontResource(string lpFileName);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        private static extern bool RemoveFontResource(string lpFileName);

        /// <summary>
        /// RefurshFontListOfAllWindows checks only the return value, not the message result in the
        /// out parameter.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessageTimeout(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam, uint fuFlags, uint uTimeout, out IntPtr lpdwResult);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// Internal so FontInteraction.SearchSoftwarePath can reuse it; gives the id of the process
        /// that created the window.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        /// <summary>
        /// Activates the font file for this session; the number of fonts added, 0 when none.
        /// </summary>
        public static int ActiveFont(string fontPath)
        {
            Log.i("ActiveFont " + fontPath);
            try
            {
                // An exception from the call becomes 0, the same value the call gives when it adds
                // nothing.
                return AddFontResource(fontPath);
            }
            catch (Exception er)
            {
                Log.i("ActiveFont error:" + er);
                return 0;
            }
        }

        public static bool UnActiveFont(string fontPath)
        {
            Log.i("UnActiveFont " + fontPath);
            // false covers both a failed removal and a thrown exception.
            try
            {
                return RemoveFontResource(fontPath);
            }
            catch (Exception er)
            {
                Log.i("UnActiveFont error:" + er);
                return false;
            }
        }

        public static int[] ActiveFonts(object[] fontPaths)
        {
            // Results line up with fontPaths by index, and an empty array gives an empty result;
            // each element must be a string, since the cast runs outside ActiveFont's try.
            int[] results = new int[fontPaths.Length];
            for (int i = 0; i < fontPaths.Length; i++)
                results[i] = ActiveFont((string)fontPaths[i]);
            return results;
        }

        public static bool[] UnActiveFonts(object[] fontPaths)
        {
            // Same index-for-index shape as ActiveFonts, with each element cast to string before
            // the call.
            bool[] results = new bool[fontPaths.Length];
            for (int i = 0; i < fontPaths.Length; i++)
                results[i] = UnActiveFont((string)fontPaths[i]);
            return results;
        }

        /// <summary>
        /// Tells every top-level window that the font list changed, giving up on a hung window.
        /// </summary>
        public static bool RefurshFontListOfAllWindows(object input)
        {
            try
            {
                IntPtr result;
                // SMTO_ABORTIFHUNG skips a hung window instead of waiting, and 1000 is the timeout
                // in milliseconds; a zero return counts as failure.
                return SendMessageTimeout(HWND_BROADCAST, WM_FONTCHANGE, IntPtr.Zero, IntPtr.Zero, SMTO_ABORTIFHUNG, 1000, out result) != IntPtr.Zero;
            }
            catch (Exception er)
            {
                Log.i("RefurshFontListOfAllWindows error:" + er);
                return false;
            }
        }

        /// <summary>
        /// Copies the font into the system Fonts folder, records it in the registry as Windows
        /// does, and activates the copy.
        /// </summary>
        public static bool InstallFont(object input)
        {
            // A non-string input becomes null, and File.Exists(null) is false, so such input
            // returns false without touching the Fonts folder.
            string fontPath = input as string;
            Log.i("InstallFont " + fontPath);
            try
            {
                if (!File.Exists(fontPath))
                    return false;
                string fontsDir = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                Directory.CreateDirectory(fontsDir);
                string fileName = Path.GetFileName(fontPath);
                string target = Path.Combine(fontsDir, fileName);
                // Copying a file onto itself would fail, so a font already in the Fonts folder is
                // left in place; otherwise a file of the same name there is overwritten.
                if (!string.Equals(Path.GetFullPath(fontPath), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase))
                    File.Copy(fontPath, target, true);

                // Names are read from the copy in the Fonts folder, the file the registry value
                // will point at.
                Dictionary<int, string[]> names = ReadFontNames(target);
                // Full name is name id 4, English before Chinese; with neither, the file name
                // without extension is used, e.g. "Foo.ttf" gives value "Foo (TrueType)" =
                // "Foo.ttf".
                string fullName = FirstNotEmpty(Name(names, 4, 0), Name(names, 4, 1));
                if (string.IsNullOrEmpty(fullName))
                    fullName = Path.GetFileNameWithoutExtension(fileName);
                // CreateSubKey opens the key when it already exists; if the write throws, the
                // method returns false with the file already copied.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(fontsRegistryPath))
                {
                    key.SetValue(fullName + " (TrueType)", fileName);
                }
                // Success means the copy in the Fonts folder added at least one font to the
                // session.
                return ActiveFont(target) > 0;
            }
            catch (Exception er)
            {
                Log.i("InstallFont error:" + er);
                return false;
            }
        }

        /// <summary>
        /// Deactivates the font file, then deletes it; whether the file is gone.
        /// </summary>
        public static bool DeleteFontFile(object input)
        {
            string fontPath = input as string;
            Log.i("DeleteFontFile " + fontPath);
            try
            {
                // The file is removed from the session's fonts first and that result is not
                // checked, so an inactive file is still deleted.
                UnActiveFont(fontPath);
                File.Delete(fontPath);
                // File.Delete does not throw for a missing file, so a path that was already gone
                // returns true.
                return !File.Exists(fontPath);
            }
            catch (Exception er)
            {
                Log.i("DeleteFontFile error:" + er);
                return false;
            }
        }

        /// <summary>
        /// The foreground window's handle, 0 when there is none.
        /// </summary>
        public static long GetWindowHandle(object sender)
        {
            try
            {
                // Widened to long so the handle survives the trip through JSON; ReplaceFont turns
                // args.handle back into an IntPtr.
                return GetForegroundWindow().ToInt64();
            }
            catch (Exception er)
            {
                Log.i("GetWindowHandle error:" + er);
                return 0;
            }
        }

        /// <summary>
        /// The font's names from its own name table, as a JSON string: the family (Chinese where
        /// the font has one) and its English form, subfamily, full name, PostScript name, and the
        /// language type.
        /// </summary>
        public static string FontParser(object sender)
        {
            string fontPath = sender as string;
            Log.i("FontParser " + fontPath);
            // Null when the file can't be parsed; each Name call then yields an empty string and
            // the language type stays None.
            Dictionary<int, string[]> names = ReadFontNames(fontPath);
            FontLanguageType languageType = FontLanguageType.None;
            if (names != null)
                languageType = string.IsNullOrEmpty(Name(names, 1, 1)) ? FontLanguageType.Western : FontLanguageType.Chinese;
            // fontName prefers the Chinese family; fontNameId is the PostScript name (id 6) that
            // the Illustrator and Photoshop interactions take. StringEnumConverter writes
            // fontLanguageType by its member name, not its number.
            return JsonConvert.SerializeObject(new
            {
                fontName = FirstNotEmpty(Name(names, 1, 1), Name(names, 1, 0)),
                fontEnName = Name(names, 1, 0),
                fontSubFamily = Name(names, 2, 0),
                fontSubFamilyZh = Name(names, 2, 1),
                fontFullName = Name(names, 4, 0),
                fontFullNameZh = Name(names, 4, 1),
                fontNameId = Name(names, 6, 0),
                fontLanguageType = languageType
            }, new StringEnumConverter());
        }

        /// <summary>
        /// Applies the font to the selection in the program that owns the window, through that
        /// program's interaction; the interaction's status string.
        /// </summary>
        public static string ReplaceFont(object sender)
        {
            Log.i("ReplaceFont " + sender);
            try
            {
                StandardJsonAnalysis args = JsonConvert.DeserializeObject<StandardJsonAnalysis>((string)sender);
                // An empty font name stops the request before any window or process is looked at.
                if (string.IsNullOrEmpty(args.fontName))
                    return E_ReturnValue.RV_FontNameNull.ToString();

                IntPtr handle = new IntPtr(args.handle);
                StringBuilder className = new StringBuilder(256);
                StringBuilder windowText = new StringBuilder(512);
                // Class name and title are only logged and passed to the interactions; the
                // capacities bound how much text the calls copy.
                GetClassName(handle, className, className.Capacity);
                GetWindowText(handle, windowText, windowText.Capacity);
                uint processId;
                GetWindowThreadProcessId(handle, out processId);
                // GetProcessById throws when no process has that id; the catch below turns that
                // into an RV_Fail result.
                string exe = Process.GetProcessById((int)processId).ProcessName + ".exe";
                // ProcessName has no extension, so ".exe" is appended to match the known list,
                // which compares without regard to case.
                FontInteraction.KnownSoftware soft = FontInteraction.FindKnownSoftware(exe);
                Log.i("ReplaceFont class=" + className + " title=" + windowText + " exe=" + exe);
                // An unknown program maps to the empty string and falls through to the default
                // case.
                switch (soft == null ? "" : soft.Name)
                {
                    case "Word":
                    case "WPS Writer":
                        // Word and WPS share one interaction; the bool tells it which program owns
                        // the window.
                        return WordInteraction.FontInteractionWithWord(soft.Name == "WPS Writer", args.fontName, className.ToString(), windowText.ToString());
                    case "PowerPoint":
                    case "WPS Presentation":
                        return PowerPointInteraction.FontInteractionWithPowerPoint(soft.Name == "WPS Presentation", args.fontName, className.ToString(), windowText.ToString());
                    case "AutoCAD":
                        return CadInteraction.FontInteractionWithCad(args.fontName, args.fontEnName, className.ToString(), windowText.ToString());
                    case "InDesign":
                        // InDesign gets the English family first, then the Chinese one, plus
                        // subfamily, PostScript name and the window handle.
                        return IdInteraction.FontInteractionWithId(FirstNotEmpty(args.fontEnName, args.fontName), args.fontSubFamily, args.fontNameId, handle);
                    case "Illustrator":
                        return IllustratorInteraction.FontInteractionWithAi(args.fontNameId);
                    case "Photoshop":
                        return PhotoshopInteraction.FontInteractionWithPs(args.fontNameId);
                    case "CorelDRAW":
                        return CorelInteraction.FontInteractionWithCdr(args.fontName, args.fontLanguageType);
                    default:
                        return E_ReturnValue.RV_DonotInteract.ToString();
                }
            }
            catch (Exception er)
            {
                Log.i("ReplaceFont error:" + er);
                // Concatenating the enum writes the member's name, followed by the exception
                // message.
                return E_ReturnValue.RV_Fail + " " + er.Message;
            }
        }

        private static string FirstNotEmpty(string first, string second)
        {
            // Empty counts as missing here, so "" and "Arial" give "Arial".
            return string.IsNullOrEmpty(first) ? second : first;
        }

        /// <summary>
        /// A name from ReadFontNames: language 0 is English, 1 Chinese; empty when missing.
        /// </summary>
        private static string Name(Dictionary<int, string[]> names, int nameId, int language)
        {
            string[] pair;
            if (names == null || !names.TryGetValue(nameId, out pair))
                return "";
            // A name id can have only an English or only a Chinese string; the missing slot is
            // null and becomes empty.
            return pair[language] ?? "";
        }

        /// <summary>
        /// Reads the OpenType 'name' table of a .ttf, .otf or the first face of a .ttc: name id to
        /// its English and Chinese (zh-CN first, then any Chinese) strings. Null when the file can't
        /// be read as a font.
        /// </summary>
        private static Dictionary<int, string[]> ReadFontNames(string fontPath)
        {
            try
            {
                byte[] data = File.ReadAllBytes(fontPath);
                int font = 0;
                // A collection starts with "ttcf", and the offset at byte 12 is that of its first
                // font's table directory, so only the first face is read.
                if (Tag(data, 0) == "ttcf")
                    font = (int)UInt32(data, 12);
                uint version = UInt32(data, font);
                // Accepts the sfnt version 0x00010000 and the "OTTO" and "true" tags; anything
                // else is not treated as a font.
                if (version != 0x00010000 && Tag(data, font) != "OTTO" && Tag(data, font) != "true")
                    return null;
                // Table count is at +4 and 16-byte records start at +12, each with its tag at +0
                // and table offset at +8; e.g. the third record of a plain font sits at 12 + 2*16
                // = 44.
                int numTables = UInt16(data, font + 4);
                for (int i = 0; i < numTables; i++)
                {
                    int record = font + 12 + i * 16;
                    if (Tag(data, record) == "name")
                        return ReadNameTable(data, (int)UInt32(data, record + 8));
                }
                // A font without a 'name' table gives null, as does any read past the end of the
                // data, through the catch.
                return null;
            }
            catch (Exception er)
            {
                Log.i("ReadFontNames error:" + er);
                return null;
            }
        }

        /// <summary>
        /// Records are 12 bytes each from table+6; string storage starts at the table plus the
        /// offset stored at +4, and each record's string offset is relative to that start.
        /// </summary>
        private static Dictionary<int, string[]> ReadNameTable(byte[] data, int table)
        {
            var names = new Dictionary<int, string[]>();
            var chineseRank = new Dictionary<int, int>();
            int count = UInt16(data, table + 2);
            int strings = table + UInt16(data, table + 4);
            for (int i = 0; i < count; i++)
            {
                int record = table + 6 + i * 12;
                int platform = UInt16(data, record), encoding = UInt16(data, record + 2);
                int language = UInt16(data, record + 4), nameId = UInt16(data, record + 6);
                int length = UInt16(data, record + 8), offset = strings + UInt16(data, record + 10);
                string text;
                // Unicode-platform and Windows Unicode records are UTF-16 big-endian; Macintosh
                // Roman English records are read as ISO-8859-1; every other record is skipped.
                if (platform == 0 || (platform == 3 && (encoding == 0 || encoding == 1 || encoding == 10)))
                    text = Encoding.BigEndianUnicode.GetString(data, offset, length);
                else if (platform == 1 && encoding == 0 && language == 0)
                    text = Encoding.GetEncoding("ISO-8859-1").GetString(data, offset, length);
                else
                    continue;
                string[] pair;
                // The slot pair is created on an id's first decoded record, so an id with neither
                // English nor Chinese strings keeps two nulls.
                if (!names.TryGetValue(nameId, out pair))
                    names[nameId] = pair = new string[2];
                // Windows English is any language whose low 10 bits are 0x09, and Macintosh
                // language 0 is English. The first English string is kept unless an en-US (0x0409)
                // string turns up, which replaces it.
                bool english = (platform == 3 && (language & 0x3FF) == 0x09) || (platform == 1 && language == 0);
                if (english && (pair[0] == null || language == 0x0409))
                    pair[0] = text;
                // zh-CN (0x0804) ranks above the other Chinese locales.
                int rank = platform != 3 || (language & 0x3FF) != 0x04 ? 0 : (language == 0x0804 ? 2 : 1);
                int best;
                // Non-Chinese records have rank 0 and never land here; e.g. zh-TW (0x0404, rank 1)
                // and zh-CN (rank 2) in either order leave the zh-CN text in the Chinese slot.
                if (rank > 0 && (!chineseRank.TryGetValue(nameId, out best) || rank > best))
                {
                    pair[1] = text;
                    chineseRank[nameId] = rank;
                }
            }
            return names;
        }

        private static string Tag(byte[] data, int offset)
        {
            // Four bytes read as ASCII, used for table tags and file signatures.
            return Encoding.ASCII.GetString(data, offset, 4);
        }

        private static int UInt16(byte[] data, int offset)
        {
            // Big-endian, as font tables store numbers; bytes 0x01 0x02 give 258.
            return (data[offset] << 8) | data[offset + 1];
        }

        private static uint UInt32(byte[] data, int offset)
        {
            // Big-endian unsigned; callers cast offsets to int before indexing.
            return ((uint)data[offset] << 24) | ((uint)data[offset + 1] << 16) | ((uint)data[offset + 2] << 8) | data[offset + 3];
        }
    }
}
