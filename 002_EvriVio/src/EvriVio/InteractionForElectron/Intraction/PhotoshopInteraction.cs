using EvriVio.InteractionForElectron.Utils;
using System;
using System.Runtime.InteropServices;

namespace EvriVio.InteractionForElectron.Intraction
{
    /// <summary>
    /// Drives a running Photoshop over COM. Every outcome is reported as a status string prefixed
    /// with "Ps-", "OK" or "Error-" rather than thrown.
    /// </summary>
    public class PhotoshopInteraction
    {
        /// <summary>
        /// Gives the active layer, if it is a text layer, the font named by its PostScript name.
        /// </summary>
        public static string FontInteractionWithPs(string fontNameId)
        {
            Photoshop._Application app = null;
            try
            {
                try
                {
                    app = (Photoshop._Application)Marshal.GetActiveObject("Photoshop.Application");
                }
                catch (Exception e1)
                {
                    return "Ps-GetActiveObject没找到 \r\n" + e1.ToString();
                }
                var document = app.ActiveDocument;
                if (document == null)
                {
                    CadInteraction.Release(app);
                    return "Ps-ActiveDocument空";
                }
                var layer = document.ActiveLayer as Photoshop.ArtLayer;
                if (layer == null || layer.Kind != Photoshop.PsLayerKind.psTextLayer)
                {
                    CadInteraction.Release(app);
                    return "Ps-当前图层不是文本图层";
                }
                layer.TextItem.Font = fontNameId;
                string tmpFontName = layer.TextItem.Font;
                CadInteraction.Release(app);
                if (tmpFontName != fontNameId) return "Ps-换字不成功" + tmpFontName;
                return "Ps-Success";
            }
            catch (Exception e)
            {
                CadInteraction.Release(app);
                return "Ps-换字错误，详细信息：" + e.ToString();
            }
        }

        /// <summary>
        /// Opens args.docPath with dialogs off, gives each text layer whose font matches an oldFont
        /// the newFont, saves and closes it. Quits Photoshop only if this call started it. "OK" or
        /// an "Error-" message.
        /// </summary>
        public static string replaceDocFonts(StandardJsonAnalysis args)
        {
            Log.i("Ps replaceDocFonts start");
            Photoshop._Application app = null;
            Photoshop.Document document = null;
            string result = "OK";
            try
            {
                bool quitApp;
                app = CadInteraction.AttachOrStart<Photoshop._Application>("Photoshop.Application", out quitApp);
                app.DisplayDialogs = Photoshop.PsDialogModes.psDisplayNoDialogs;
                document = app.Open(args.docPath, Type.Missing, Type.Missing);
                var layers = document.ArtLayers;
                for (int i = 1; i <= layers.Count; i++)
                {
                    // A layer that throws is logged and skipped, so the others are still replaced.
                    try
                    {
                        var layer = layers[i];
                        if (layer.Kind != Photoshop.PsLayerKind.psTextLayer)
                            continue;
                        var textItem = layer.TextItem;
                        foreach (StandardJsonAnalysisReplaceFont item in args.replaceFont)
                        {
                            if (item.oldFont.Equals(textItem.Font))
                            {
                                textItem.Font = item.newFont;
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
                Log.i("Ps replaceDocFonts er=" + e.ToString());
            }
            CadInteraction.Release(document);
            CadInteraction.Release(app);
            return result;
        }
    }
}
