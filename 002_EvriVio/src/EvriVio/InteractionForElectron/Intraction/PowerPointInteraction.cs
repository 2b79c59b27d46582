/*
 * Changes fonts in PowerPoint or WPS Presentation through COM automation and reports the outcome
 * as a status string. FontInteractionWithPowerPoint attaches to a program that is already running,
 * trying one ProgID and then the other, and sets the font of the current selection.
 * replaceDocFonts picks a ProgID through getAppName and reuses an instance that already has the
 * target file open, or else starts a new one. It then walks each text run of each shape on each
 * slide, swapping fonts by a list of old/new pairs, saves, and quits only an instance it started
 * itself.
 */
using Microsoft.Office.Interop.PowerPoint;
using EvriVio.InteractionForElectron.Utils;
using System;
using System.Runtime.InteropServices;

namespace EvriVio.InteractionForElectron.Intraction
{
    public class PowerPointInteraction
    {

        /// <summary>
        /// The result is "Ppt-Success" only when the East Asian font name read back equals
        /// fontname. Otherwise a message naming the step that failed is returned. classname and
        /// windowText appear only in error messages.
        /// </summary>
        public static string FontInteractionWithPowerPoint(bool wpsFirst, string fontname, string classname, string windowText)
        {
            // Declared outside the try so the outer catch can still release the COM reference if
            // anything later throws.
            object pptObj = null;
            try
            {
                //获取PPT ActiveObject
                try
                {
                    // GetActiveObject only attaches to an instance already registered as running
                    // and throws if there is none. wpsFirst decides whether the WPS or the
                    // PowerPoint ProgID is tried first.
                    pptObj = Marshal.GetActiveObject(wpsFirst ? "KWPP.Application" : "Powerpoint.Application");
                    Log.i("use  Powerpoint.Application");
                }
                catch (Exception e1)
                {
                    try
                    {
                        // The second ProgID is the fallback. If both attaches fail, both
                        // exceptions are put into the returned text so either cause can be seen.
                        pptObj = Marshal.GetActiveObject(wpsFirst ? "Powerpoint.Application" : "KWPP.Application");
                        Log.i("use  KWPP.Application");
                    }
                    catch (Exception e2)
                    {
                        return "Ppt-GetActiveObject没找到 className:" + classname + " \r\n" + e1.ToString() + " \r\n" + e2.ToString();
                    }
                }

                Microsoft.Office.Interop.PowerPoint.Application pptApp;
                // The cast to the typed Application interface can throw for an object that does
                // not expose it. The catch then handles the same object through dynamic, which
                // calls members by name at run time.
                try
                {
                    pptApp = (Microsoft.Office.Interop.PowerPoint.Application)pptObj;
                }
                catch (Exception)
                {
                    dynamic lateBoundApp = pptObj;
                    // Each early return releases the COM reference first, so a failed check does
                    // not keep the program's object alive.
                    if (lateBoundApp.ActiveWindow == null) { Marshal.ReleaseComObject(pptObj); return "Ppt-ActiveWindow空"; }
                    if (lateBoundApp.ActiveWindow.Selection == null)
                    {
                        Marshal.ReleaseComObject(pptObj);
                        return "Ppt-Selection空";
                    }
                    if (lateBoundApp.ActiveWindow.Selection.TextRange == null) { Marshal.ReleaseComObject(pptObj); return "Ppt-TextRange空"; }
                    // The font stays dynamic, so the following property sets are late-bound too;
                    // the typed Font interface would fail the same way as the Application cast.
                    dynamic textRangeFont = lateBoundApp.ActiveWindow.Selection.TextRange.Font;
                    // All three names are set so that both Latin and East Asian characters in the
                    // selection take the new font.
                    textRangeFont.Name = fontname;
                    textRangeFont.NameAscii = fontname;
                    textRangeFont.NameFarEast = fontname;
                    // Only NameFarEast is read back as the success check. If fontname "X" reads
                    // back as "Y", the program did not apply it, and "Y" is appended to the
                    // failure message.
                    String lateBoundName = textRangeFont.NameFarEast;
                    // lateBoundApp is the same object as pptObj, so this single release frees the
                    // reference taken by GetActiveObject.
                    Marshal.ReleaseComObject(lateBoundApp);
                    if (lateBoundName != fontname) return "Ppt-换字不成功" + lateBoundName;

                    return "Ppt-Success";
                }
                // The typed path applies the same null checks and font steps as the late-bound
                // branch above.
                if (pptApp.ActiveWindow == null) { Marshal.ReleaseComObject(pptObj); return "Ppt-ActiveWindow空"; }
                if (pptApp.ActiveWindow.Selection == null)
                {
                    Marshal.ReleaseComObject(pptObj);
                    return "Ppt-Selection空";
                }
                if (pptApp.ActiveWindow.Selection.TextRange == null) { Marshal.ReleaseComObject(pptObj); return "Ppt-TextRange空"; }
                var textRangeFont2 = pptApp.ActiveWindow.Selection.TextRange.Font;
                textRangeFont2.Name = fontname;
                textRangeFont2.NameAscii = fontname;
                textRangeFont2.NameFarEast = fontname;
                String typedName = textRangeFont2.NameFarEast;
                // The reference is released before the comparison, so both the success and
                // mismatch returns leave nothing held.
                Marshal.ReleaseComObject(pptObj);
                if (typedName != fontname) return "Ppt-换字不成功" + typedName;

                return "Ppt-Success";
            }
            catch (Exception e)
            {
                try
                {
                    // The release has its own try so that a failure here cannot hide the original
                    // exception, which is reported below.
                    if (pptObj != null) Marshal.ReleaseComObject(pptObj);
                }
                catch
                {

                }
                return "Ppt-换字错误 ClassName=" + classname + ",WindowText=" + windowText + "，详细信息：" + e.ToString();
            }
        }

        /// <summary>
        /// args.docPath is the full path of the file and args.replaceFont is the list of old/new
        /// font pairs. The method returns "OK", or an error string with the exception. Errors
        /// inside a single shape or run are only logged, and the file is still saved.
        /// </summary>
        public static String replaceDocFonts(StandardJsonAnalysis args)
        {
            Log.i("replaceDocFonts start    ");
            // Declared outside the try so the cleanup after the catch can quit and release them
            // whether or not the work succeeded.
            Microsoft.Office.Interop.PowerPoint.Application app = null;
            Microsoft.Office.Interop.PowerPoint.Presentation curPresentation = null;
            string result = "OK";
            // Set only when this method creates the instance. It decides below whether Quit is
            // called.
            var quitApp = false;
            try
            {
                var filePath = args.docPath;
                var replaceFont = args.replaceFont;
                object pptObj = null;
                String appName = getAppName(args);
                Log.i("replaceDocFonts start  appName=" + appName);
                try
                {
                    Log.i("replaceDocFonts   1");
                    // A failed attach or cast is logged and ignored. app then stays null, and a
                    // fresh instance is created below.
                    pptObj = Marshal.GetActiveObject(appName);
                    Log.i("replaceDocFonts   2");
                    app = (Microsoft.Office.Interop.PowerPoint.Application)pptObj;
                    Log.i("replaceDocFonts   3");
                    if (app != null)
                    {
                        var presentations = app.Presentations;
                        if (presentations != null && presentations.Count > 0)
                        {
                            Log.i("replaceDocFonts   4");
                            foreach (Microsoft.Office.Interop.PowerPoint.Presentation p in presentations)
                            {
                                // The full path is built from Path and Name, adding a backslash
                                // only when Path lacks one. For example, "C:\Docs" plus "a.pptx"
                                // gives "C:\Docs\a.pptx". The match ignores case, so docPath must
                                // be a full path written the same way.
                                var openedFilePath = p.Path + (p.Path.EndsWith("\\") ? "" : "\\") + p.Name;
                                Log.i("get ppt opened filePath=" + openedFilePath);
                                if (openedFilePath.ToLower().Equals(filePath.ToLower()))
                                {
                                    Log.i("找到文档已经打开");
                                    curPresentation = p;
                                    break;
                                }
                            }
                        }
                    }
                    Log.i("replaceDocFonts   5");
                }
                catch (Exception e1)
                {
                    Log.i("忽略error1=" + e1.ToString());
                }
                if (app == null)
                {
                    Log.i("replaceDocFonts   6");
                    quitApp = true;
                    // A new instance is started from the ProgID. The `as` cast gives null if the
                    // object is not the typed interface, and the Open call below then throws into
                    // the outer catch.
                    Type type = Type.GetTypeFromProgID(appName);
                    app = Activator.CreateInstance(type) as Microsoft.Office.Interop.PowerPoint.Application;
                }
                Log.i("replaceDocFonts   7");
                if (curPresentation == null)
                {
                    // The arguments are ReadOnly = false, Untitled = false and WithWindow = true.
                    // The file is opened for writing so that Save below can write back to the same
                    // path.
                    curPresentation = app.Presentations.Open(filePath,
                    Microsoft.Office.Interop.PowerPoint.MsoTriState.msoFalse,
                    Microsoft.Office.Interop.PowerPoint.MsoTriState.msoFalse,
                    Microsoft.Office.Interop.PowerPoint.MsoTriState.msoTrue);
                }
                Log.i("replaceDocFonts   8");
                var slides = curPresentation.Slides;
                Log.i("Slides Count=" + slides.Count);
                if (slides.Count > 0)
                {
                    Log.i("replaceDocFonts   9");
                    foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in slides)
                    {
                        Log.i("replaceDocFonts   10");
                        var shapes = slide.Shapes;
                        if (shapes.Count > 0)
                        {
                            Log.i("replaceDocFonts   11");
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in shapes)
                            {
                                Log.i("shape     Type=" + shape.Type);
                                // Each shape has its own try. A shape whose text access throws is
                                // logged and skipped, and the remaining shapes are still
                                // processed.
                                try
                                {
                                    var textFrame = shape.TextFrame;
                                    if (textFrame != null)
                                    {
                                        Log.i("replaceDocFonts   12");
                                        var textRange = textFrame.TextRange;
                                        if (textRange != null)
                                        {
                                            Log.i("replaceDocFonts   13");
                                            // Runs(-1, -1) returns every run and is used here only
                                            // for the count. Runs are then fetched one at a time
                                            // with 1-based indexes, because each run can carry a
                                            // different font. They are walked from the last, so a
                                            // replaced run that merges with its neighbours shifts
                                            // no run still to be visited.
                                            var textRangeRuns = textRange.Runs(-1, -1);
                                            if (textRangeRuns != null && textRangeRuns.Count > 0)
                                            {
                                                Log.i("replaceDocFonts   14");
                                                for (int i = textRangeRuns.Count; i >= 1; i--)
                                                {
                                                    try
                                                    {
                                                        // Runs(i, 1) returns just the i-th run, so its Font
                                                        // reflects that run alone rather than a mix.
                                                        var runItemTextRange = textRange.Runs(i, 1);
                                                        var font = runItemTextRange.Font;
                                                        Log.i("textRange font  Name=" + font.Name + "   NameAscii=" + font.NameAscii + "   NameFarEast=" + font.NameFarEast + "   NameComplexScript=" + font.NameComplexScript + "   NameOther=" + font.NameOther);
                                                        // The first pair whose oldFont equals Name,
                                                        // NameAscii or NameFarEast wins, and break stops
                                                        // further pairs. For example, with Name "A",
                                                        // NameFarEast "B" and the pair B→C, the match is on
                                                        // NameFarEast and all three names become "C".
                                                        // NameComplexScript and NameOther are only logged.
                                                        // Equals is case-sensitive.
                                                        foreach (StandardJsonAnalysisReplaceFont item in replaceFont)
                                                        {
                                                            if (item.oldFont.Equals(font.Name) || item.oldFont.Equals(font.NameAscii) || item.oldFont.Equals(font.NameFarEast))
                                                            {
                                                                font.Name = item.newFont;
                                                                font.NameAscii = item.newFont;
                                                                font.NameFarEast = item.newFont;
                                                                Log.i("替换字体1   " + item.oldFont + "  ->  " + item.newFont);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    catch (Exception e1)
                                                    {
                                                        Log.i("替换字体1 error=" + e1.ToString());
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // When the run list is null or empty, the same
                                                // matching is applied once to the font of the whole
                                                // text range.
                                                var font = textRange.Font;
                                                Log.i("tr font  Name=" + font.Name + "   NameAscii=" + font.NameAscii + "   NameFarEast=" + font.NameFarEast + "   NameComplexScript=" + font.NameComplexScript + "   NameOther=" + font.NameOther);
                                                try
                                                {
                                                    foreach (StandardJsonAnalysisReplaceFont item in replaceFont)
                                                    {
                                                        if (item.oldFont.Equals(font.Name) || item.oldFont.Equals(font.NameAscii) || item.oldFont.Equals(font.NameFarEast))
                                                        {
                                                            font.Name = item.newFont;
                                                            font.NameAscii = item.newFont;
                                                            font.NameFarEast = item.newFont;
                                                            Log.i("替换字体2   " + item.oldFont + "  ->  " + item.newFont);
                                                            break;
                                                        }
                                                    }
                                                }
                                                catch (Exception e1)
                                                {
                                                    Log.i("替换字体2 error=" + e1.ToString());
                                                }
                                            }


                                        }
                                    }
                                }
                                catch (Exception e1)
                                {
                                    Log.i("  shape change font error=" + e1.ToString());
                                }
                            }
                        }
                    }
                }
                // Save writes back in place, for a presentation the user already had open as well
                // as one opened here. It is skipped only when an exception reached the outer catch
                // first.
                curPresentation.Save();

            }
            catch (Exception e)
            {
                // Any failure from opening to saving ends here. The failed attach earlier was
                // already swallowed and does not reach this point.
                result = "Error-字体替换失败，er=" + e.ToString();
                Log.i("replaceDocFonts er=" + e.ToString());
            }
            //先保存再退出，否则本身打开的wps会退出，等待提示保存，导致本方法一直等待
            Log.i("quitApp=" + quitApp);
            try
            {
                // Only an instance this method started is quit, on success and on failure. An app
                // the user already had open is left running.
                if (quitApp) app.Quit(); // 退出WPS程序的所有已打开文档
            }
            catch (Exception e1)
            {
                Log.i("忽略error2=" + e1.ToString());
            }
            try
            {
                // The presentation is released before the application. Releasing app drops only
                // this method's reference. It does not close a program the user already had
                // running.
                if (curPresentation != null) Marshal.ReleaseComObject(curPresentation);
                if (app != null) Marshal.ReleaseComObject(app);
            }
            catch (Exception e1)
            {
                Log.i("忽略error3=" + e1.ToString());
            }
            return result;
        }

        /// <summary>
        /// When both supportPPT and supportWPS are set, the choice is made in this order:
        /// PowerPoint if it has docPath open, then WPS if it has docPath open, then WPS if only WPS
        /// is running, and otherwise PowerPoint. With only one flag set, that program is chosen
        /// without probing.
        /// </summary>
        private static String getAppName(StandardJsonAnalysis args)
        {
            String appName = "Powerpoint.Application";
            if (args.supportPPT && args.supportWPS)
            {
                Microsoft.Office.Interop.PowerPoint.Application pptApp = null;
                Microsoft.Office.Interop.PowerPoint.Application wpsApp = null;
                var filePath = args.docPath;
                try
                {
                    Log.i("getAppName   1");
                    // An attach or cast failure is logged and leaves pptApp null. That null then
                    // counts as "PowerPoint not running" in the choice below.
                    var pptObj = Marshal.GetActiveObject("Powerpoint.Application");
                    Log.i("getAppName   2");
                    pptApp = (Microsoft.Office.Interop.PowerPoint.Application)pptObj;
                    Log.i("getAppName   3");
                    if (pptApp != null)
                    {
                        var presentations = pptApp.Presentations;
                        if (presentations != null && presentations.Count > 0)
                        {
                            Log.i("getAppName   4");
                            foreach (Microsoft.Office.Interop.PowerPoint.Presentation p in presentations)
                            {
                                var openedFilePath = p.Path + (p.Path.EndsWith("\\") ? "" : "\\") + p.Name;
                                Log.i("getAppName get ppt opened filePath=" + openedFilePath);
                                if (openedFilePath.ToLower().Equals(filePath.ToLower()))
                                {
                                    Log.i("找到文档已经打开，使用PPT进行替换");
                                    Marshal.ReleaseComObject(pptApp);
                                    // The reference is released before returning because
                                    // replaceDocFonts attaches again by ProgID rather than
                                    // receiving this object.
                                    return "Powerpoint.Application";
                                }
                            }
                        }
                    }
                    Log.i("getAppName   5");
                }
                catch (Exception e1)
                {
                    Log.i("getAppName 忽略error1=" + e1.ToString());
                }
                try
                {
                    Log.i("getAppName   b-1");
                    // WPS is probed even when PowerPoint is running but lacks the file, because
                    // WPS may hold the file instead.
                    var wpsObj = Marshal.GetActiveObject("KWPP.Application");
                    Log.i("getAppName   b-2");
                    wpsApp = (Microsoft.Office.Interop.PowerPoint.Application)wpsObj;
                    Log.i("getAppName   b-3");
                    if (wpsApp != null)
                    {
                        var presentations = wpsApp.Presentations;
                        if (presentations != null && presentations.Count > 0)
                        {
                            Log.i("getAppName   b-4");
                            foreach (Microsoft.Office.Interop.PowerPoint.Presentation p in presentations)
                            {
                                var openedFilePath = p.Path + (p.Path.EndsWith("\\") ? "" : "\\") + p.Name;
                                Log.i("getAppName b get ppt opened filePath=" + openedFilePath);
                                if (openedFilePath.ToLower().Equals(filePath.ToLower()))
                                {
                                    Log.i("找到文档已经打开，使用WPS进行替换");
                                    Marshal.ReleaseComObject(wpsApp);
                                    return "KWPP.Application";
                                }

                            }
                        }
                    }
                    Log.i("getAppName   b-5");
                }
                catch (Exception e1)
                {
                    Log.i("getAppName b 忽略error1=" + e1.ToString());
                }
                // For example, if only WPS is running and holds other files, WPS is used. If both
                // are running and neither holds the file, the code falls through to PowerPoint.
                if (wpsApp != null && pptApp == null)
                {
                    Marshal.ReleaseComObject(wpsApp);
                    Log.i("getAppName 文档没被打开，仅WPS软件已被打开，使用WPS进行替换");
                    return "KWPP.Application";
                }
                // Any references still held are released before the default is returned, so no
                // probe object outlives this method.
                if (pptApp != null) Marshal.ReleaseComObject(pptApp);
                if (wpsApp != null) Marshal.ReleaseComObject(wpsApp);
                Log.i("getAppName 文档没被打开，默认使用PPT进行替换");
                return "Powerpoint.Application";

            }
            else
            {
                // When neither flag is set, this else also chooses WPS, because only supportPPT is
                // checked here.
                if (args.supportPPT)
                {
                    Log.i("getAppName 使用PPT进行替换");
                    appName = "Powerpoint.Application";
                }
                else
                {
                    Log.i("getAppName 使用WPS进行替换");
                    appName = "KWPP.Application";
                }
                return appName;
            }
        }
    }
}
