/*
 * Exercises the font jobs of Startup against real font files: name parsing through FontParser,
 * activating and deactivating single files and lists, installing into the fonts folder with its
 * registry record, deleting, broadcasting a font list change, and the early refusal of
 * ReplaceFont. Each job returns a task whose Result is read synchronously and cast to the JSON
 * string, int array or bool array that job gives. Tests that change the machine work on temporary
 * copies, and the install test removes its registry value afterwards.
 */
using System;
using System.IO;
using EvriVio.InteractionForElectron;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;

public class FontJobsTests
{
    /// <summary>
    /// A single-face TrueType file, so its family, English and full names are all expected to
    /// agree.
    /// </summary>
    const string DejaVu = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";
    /// <summary>
    /// A .ttc collection holding more than one face; FontParser reads only the first face, so the
    /// expected names are that face's.
    /// </summary>
    const string MicroHei = "/usr/share/fonts/truetype/wqy/wqy-microhei.ttc";
    readonly Startup startup = new Startup();

    /// <summary>
    /// Copies a shared font to a unique temp name so activating, installing or deleting never
    /// touches the original; the source extension is kept, so a .ttc copy stays a .ttc.
    /// </summary>
    string TempCopy(string source)
    {
        string path = Path.Combine(Path.GetTempPath(), "evrivio-" + Guid.NewGuid() + Path.GetExtension(source));
        File.Copy(source, path);
        return path;
    }

    [Fact]
    public void FontParserReadsWesternNames()
    {
        var names = JObject.Parse((string)startup.FontParser(DejaVu).Result);
        Assert.Equal("DejaVu Sans", (string)names["fontName"]);
        Assert.Equal("DejaVu Sans", (string)names["fontEnName"]);
        Assert.Equal("Book", (string)names["fontSubFamily"]);
        Assert.Equal("DejaVu Sans", (string)names["fontFullName"]);
        Assert.Equal("DejaVuSans", (string)names["fontNameId"]);
        // A font with no Chinese full name still gives this property, as an empty string.
        Assert.Equal("", (string)names["fontFullNameZh"]);
        Assert.Equal("Western", (string)names["fontLanguageType"]);
    }

    [Fact]
    public void FontParserReadsTheFirstFaceOfACollectionInSimplifiedChinese()
    {
        var names = JObject.Parse((string)startup.FontParser(MicroHei).Result);
        // For a Chinese face, fontName takes the Chinese family name while fontEnName keeps the
        // English one.
        Assert.Equal("文泉驿微米黑", (string)names["fontName"]);
        Assert.Equal("WenQuanYi Micro Hei", (string)names["fontEnName"]);
        Assert.Equal("WenQuanYiMicroHei", (string)names["fontNameId"]);
        Assert.Equal("Chinese", (string)names["fontLanguageType"]);
    }

    [Fact]
    public void FontParserGivesNoneForAFileThatIsNotAFont()
    {
        // Both a file that is not a font and a path that does not exist must give language type
        // None rather than an exception.
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "not a font at all");
        var names = JObject.Parse((string)startup.FontParser(path).Result);
        Assert.Equal("None", (string)names["fontLanguageType"]);
        Assert.Equal("", (string)names["fontName"]);
        Assert.Equal("None", (string)JObject.Parse((string)startup.FontParser("/no/such/font.ttf").Result)["fontLanguageType"]);
    }

    [Fact]
    public void ActivatedFontIsRemovedOnce()
    {
        string path = TempCopy(DejaVu);
        // ActiveFont gives the number of faces added, 1 for this single-face file; the second
        // UnActiveFont gives false because the font is no longer active.
        Assert.Equal(1, startup.ActiveFont(path).Result);
        Assert.Equal(true, startup.UnActiveFont(path).Result);
        Assert.Equal(false, startup.UnActiveFont(path).Result);
    }

    [Fact]
    public void ActiveFontsReportsEachFileInOrder()
    {
        string collection = TempCopy(MicroHei);
        string missing = "/no/such/font.ttf";
        // Results keep the input order: the collection adds 2 faces and the missing path 0, and
        // only the activated file can then be removed.
        Assert.Equal(new[] { 2, 0 }, (int[])startup.ActiveFonts(new object[] { collection, missing }).Result);
        Assert.Equal(new[] { true, false }, (bool[])startup.UnActiveFonts(new object[] { collection, missing }).Result);
    }

    [Fact]
    public void InstalledFontIsCopiedRecordedAndThenDeleted()
    {
        string source = TempCopy(DejaVu);
        string fileName = Path.GetFileName(source);
        // The installed copy is expected in the Fonts folder under the temp file name, recorded
        // under the family name with a (TrueType) suffix.
        string installed = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), fileName);
        const string fontsKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts";
        try
        {
            Assert.Equal(true, startup.InstallFont(source).Result);
            Assert.True(File.Exists(installed));
            using (var key = Registry.LocalMachine.OpenSubKey(fontsKey))
                Assert.Equal(fileName, key.GetValue("DejaVu Sans (TrueType)"));

            Assert.Equal(true, startup.DeleteFontFile(installed).Result);
            Assert.False(File.Exists(installed));
            Assert.Equal(false, startup.InstallFont("/no/such/font.ttf").Result);
        }
        finally
        {
            // Runs even if an assertion failed; false stops an error when the value was never
            // written, and ?. covers a key that cannot be opened.
            using (var key = Registry.LocalMachine.OpenSubKey(fontsKey, true))
                key?.DeleteValue("DejaVu Sans (TrueType)", false);
        }
    }

    [Fact]
    public void FontListChangeIsBroadcast()
    {
        // Null input is accepted, and true is the expected result.
        Assert.Equal(true, startup.RefurshFontListOfAllWindows(null).Result);
    }

    [Fact]
    public void ReplaceFontWithoutAFontNameTouchesNoProgram()
    {
        // The JSON carries a handle but an empty fontName, which must give the RV_FontNameNull
        // code.
        Assert.Equal("RV_FontNameNull", startup.ReplaceFont("{\"handle\":1,\"fontName\":\"\"}").Result);
    }
}
