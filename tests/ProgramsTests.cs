/*
 * Checks how Startup finds programs and hands documents to them: GetApp reads App Paths registry
 * entries, GetAppRunning matches running process names against known executables, and
 * ReplaceDocFonts checks a document before dispatching it by extension. Each test plants its own
 * registry key, process or temp file, and removes the key or kills the process afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using EvriVio.InteractionForElectron;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

public class ProgramsTests
{
    readonly Startup startup = new Startup();

    /// <summary>
    /// Writes a small non-empty file; only its existence and its extension matter to the tests.
    /// </summary>
    static string TempFile(string extension)
    {
        string path = Path.Combine(Path.GetTempPath(), "evrivio-" + Guid.NewGuid() + extension);
        File.WriteAllText(path, "document");
        return path;
    }

    /// <summary>
    /// Builds the JSON that StandardJsonAnalysis parses, with one old-to-new font pair, supportPPT
    /// on and supportWPS off.
    /// </summary>
    static string DocFontsInput(string docPath)
    {
        return JsonConvert.SerializeObject(new
        {
            docPath,
            replaceFont = new[] { new { oldFont = "SimSun", newFont = "DejaVu Sans" } },
            supportPPT = true,
            supportWPS = false
        });
    }

    [Fact]
    public void GetAppFindsAKnownProgramByItsAppPathsEntry()
    {
        const string appPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\InDesign.exe";
        // The empty value name sets the key's default value, which GetApp must report as the
        // program path.
        using (var key = Registry.LocalMachine.CreateSubKey(appPath))
            key.SetValue("", @"C:\Program Files\InDesign\InDesign.exe");
        try
        {
            var found = JArray.Parse((string)startup.GetApp(null).Result);
            // Single fails if the planted entry is missing or reported more than once.
            var inDesign = found.Single(s => (string)s["exe"] == "InDesign.exe");
            Assert.Equal("InDesign", (string)inDesign["name"]);
            Assert.Equal(@"C:\Program Files\InDesign\InDesign.exe", (string)inDesign["path"]);
        }
        finally
        {
            Registry.LocalMachine.DeleteSubKey(appPath, false);
        }
    }

    [Fact]
    public void GetAppRunningFindsAProcessNamedLikeAKnownExecutable()
    {
        string dir = Path.Combine(Path.GetTempPath(), "evrivio-" + Guid.NewGuid());
        Directory.CreateDirectory(dir);
        string acad = Path.Combine(dir, "acad");
        // A copy of sleep named acad runs for 30 seconds, long enough to be listed; the process is
        // matched by name, and the reported exe carries the .exe suffix.
        File.Copy("/bin/sleep", acad);
        using (var chmod = Process.Start("chmod", "+x " + acad))
            chmod.WaitForExit();
        using (var process = Process.Start(acad, "30"))
        {
            try
            {
                var running = JArray.Parse((string)startup.GetAppRunning(null).Result);
                var cad = running.Single(s => (int)s["pid"] == process.Id);
                Assert.Equal("AutoCAD", (string)cad["name"]);
                Assert.Equal("acad.exe", (string)cad["exe"]);
            }
            finally
            {
                // Ends the process even if an assertion failed, so it does not outlive the test.
                process.Kill();
            }
        }
    }

    [Fact]
    public void ReplaceDocFontsRefusesAMissingFileAndAnUnsupportedType()
    {
        // A missing .pptx gives the file-does-not-exist message although .pptx is a supported
        // type, and an existing .txt gives the unsupported-type message.
        Assert.StartsWith("Error-文件不存在", (string)startup.ReplaceDocFonts(DocFontsInput("/no/such/file.pptx")).Result);
        Assert.StartsWith("Error-不支持的文件类型", (string)startup.ReplaceDocFonts(DocFontsInput(TempFile(".txt"))).Result);
    }

    [Theory]
    [InlineData(".ai", "IllustratorInteraction.replaceDocFonts")]
    [InlineData(".psd", "PhotoshopInteraction.replaceDocFonts")]
    [InlineData(".pptx", "PowerPointInteraction.replaceDocFonts")]
    public void ReplaceDocFontsReachesTheProgramsInteraction(string extension, string interaction)
    {
        // The temp file holds no real document, so replacement fails; the failure status must name
        // the interaction method for that extension, which shows dispatch reached it.
        string status = (string)startup.ReplaceDocFonts(DocFontsInput(TempFile(extension))).Result;
        Assert.StartsWith("Error-字体替换失败", status);
        Assert.Contains(interaction, status);
    }
}
