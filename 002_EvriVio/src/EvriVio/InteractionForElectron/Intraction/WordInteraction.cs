/*
 * Sets the font of the current selection in a word processor that is already running, reached
 * through COM, and reports every outcome as a string instead of throwing. FontInteractionWithWord
 * attaches to a running instance and tries the typed Word interop first, falling back to dynamic
 * late binding when the cast fails. It then writes the font name and reads it back to confirm.
 * classname and windowText only feed the messages.
 */
using EvriVio.InteractionForElectron.Utils;
using System;
using System.Runtime.InteropServices;

namespace EvriVio.InteractionForElectron.Intraction
{
    public class WordInteraction
    {
        public static string FontInteractionWithWord(bool wpsFirst, string fontname, string classname, string windowText)
        {
            object wordApp = null;
            Log.i("wpsFirst=" + wpsFirst.ToString());
            try
            {
                Office.Interop.Word.Application realWordApp = null;
                try
                {
                    // wpsFirst picks the order: true tries Kwps.Application and then
                    // Word.Application, false the reverse. The method returns here only if both
                    // GetActiveObject calls throw, with both exceptions in the message.
                    wordApp = System.Runtime.InteropServices.Marshal.GetActiveObject(wpsFirst ? "Kwps.Application" : "Word.Application");
                }
                catch (Exception ex2)
                {
                    try
                    {
                        wordApp = System.Runtime.InteropServices.Marshal.GetActiveObject(wpsFirst ? "Word.Application" : "Kwps.Application");
                    }
                    catch (Exception x)
                    {
                        return "Word-GetActiveObject没找到 className:" + classname + " \r\n" + ex2.ToString() + " \r\n" + x.ToString();
                    }
                }
                try
                {
                    realWordApp = (Office.Interop.Word.Application)wordApp;
                }
                catch (Exception)
                {
                    // The object answered GetActiveObject but is not the typed Word interface, so
                    // the same members are resolved by name at run time through dynamic.
                    dynamic lateBoundApp = wordApp;
                    if (lateBoundApp.Selection == null) { System.Runtime.InteropServices.Marshal.ReleaseComObject(wordApp); return "Word-Selection空"; }
                    if (lateBoundApp.Selection.Font == null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(wordApp);
                        return "Word-SelectionFont空";
                    }
                    lateBoundApp.Selection.Font.Name = fontname;
                    string tmpFontName = lateBoundApp.Selection.Font.Name;
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(lateBoundApp);
                    // Reading the name back checks the write. If the selection reports a different
                    // name, that name is appended to the failure prefix instead of returning
                    // success.
                    if (tmpFontName != fontname) return "Word-换字不成功" + tmpFontName;
                    return "Word-Success";
                }
                if (realWordApp.Selection == null) { System.Runtime.InteropServices.Marshal.ReleaseComObject(wordApp); return "Word-Selection空"; }
                if (realWordApp.Selection.Font == null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(wordApp);
                    return "Word-SelectionFont空";
                }
                realWordApp.Selection.Font.Name = fontname;
                string typedFontName = realWordApp.Selection.Font.Name;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(realWordApp);
                if (typedFontName != fontname) return "Word-换字不成功" + typedFontName;
                return "Word-Success";
            }
            catch (Exception exp)
            {
                // The release sits in its own try, so a failure there cannot replace the original
                // exception in the returned message.
                try
                {
                    if (wordApp != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(wordApp);
                }
                catch { };
                return "Word-换字错误 ClassName=" + classname + ",WindowText=" + windowText + "，详细信息：" + exp.ToString();
            }
        }
    }
}
