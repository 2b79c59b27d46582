using EvriVio.InteractionForElectron.Utils;
using System;
using System.Runtime.InteropServices;

namespace EvriVio.InteractionForElectron.Intraction
{
    /// <summary>
    /// Drives a running Illustrator over COM. Every outcome is reported as a status string
    /// prefixed with "Ai-", "OK" or "Error-" rather than thrown.
    /// </summary>
    public class IllustratorInteraction
    {
        /// <summary>
        /// Gives the selected text frames of the active document the font named by its PostScript
        /// name.
        /// </summary>
        public static string FontInteractionWithAi(string fontNameId)
        {
            Illustrator.Application app = null;
            try
            {
                try
                {
                    app = (Illustrator.Application)Marshal.GetActiveObject("Illustrator.Application");
                }
                catch (Exception e1)
                {
                    return "Ai-GetActiveObject没找到 \r\n" + e1.ToString();
                }
                var document = app.ActiveDocument;
                if (document == null)
                {
                    CadInteraction.Release(app);
                    return "Ai-ActiveDocument空";
                }
                Illustrator.TextFont textFont;
                try
                {
                    textFont = app.TextFonts[fontNameId];
                }
                catch (Exception e2)
                {
                    CadInteraction.Release(app);
                    return "Ai-没找到字体" + fontNameId + " \r\n" + e2.ToString();
                }
                var frames = document.TextFrames;
                var isChange = false;
                for (int i = 1; i <= frames.Count; i++)
                {
                    var frame = frames[i];
                    if (frame.Selected)
                    {
                        frame.TextRange.CharacterAttributes.TextFont = textFont;
                        isChange = true;
                    }
                }
                CadInteraction.Release(app);
                return isChange ? "Ai-Success" : "Ai-未选中文本框";
            }
            catch (Exception e)
            {
                CadInteraction.Release(app);
                return "Ai-换字错误，详细信息：" + e.ToString();
            }
        }

        /// <summary>
        /// Opens args.docPath with alerts off, gives every text frame whose font matches an oldFont
        /// (PostScript or family name) the newFont, saves and closes it. Quits Illustrator only if
        /// this call started it. "OK" or an "Error-" message.
        /// </summary>
        public static string replaceDocFonts(StandardJsonAnalysis args)
        {
            Log.i("Ai replaceDocFonts start");
            Illustrator.Application app = null;
            Illustrator.Document document = null;
            string result = "OK";
            try
            {
                bool quitApp;
                app = CadInteraction.AttachOrStart<Illustrator.Application>("Illustrator.Application", out quitApp);
                app.UserInteractionLevel = Illustrator.AiUserInteractionLevel.aiDontDisplayAlerts;
                document = app.Open(args.docPath, Type.Missing, Type.Missing);
                var frames = document.TextFrames;
                for (int i = 1; i <= frames.Count; i++)
                {
                    // A frame that throws is logged and skipped, so the others are still replaced.
                    try
                    {
                        var attributes = frames[i].TextRange.CharacterAttributes;
                        var font = attributes.TextFont;
                        foreach (StandardJsonAnalysisReplaceFont item in args.replaceFont)
                        {
                            if (item.oldFont.Equals(font.Name) || item.oldFont.Equals(font.Family))
                            {
                                attributes.TextFont = app.TextFonts[item.newFont];
                                Log.i("替换字体   " + item.oldFont + "  ->  " + item.newFont);
                                break;
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        Log.i("替换字体 error=" + e1.ToString());
                    }
                }
                document.Save();
                document.Close(Type.Missing);
                if (quitApp) app.Quit();
            }
            catch (Exception e)
            {
                result = "Error-字体替换失败，er=" + e.ToString();
                Log.i("Ai replaceDocFonts er=" + e.ToString());
            }
            CadInteraction.Release(document);
            CadInteraction.Release(app);
            return result;
        }
    }
}
