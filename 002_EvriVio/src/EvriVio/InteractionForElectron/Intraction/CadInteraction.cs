/*
 * Changes the font of text the user has preselected in a running AutoCAD instance and reports the
 * outcome as a status string. FontInteractionWithCad attaches over COM and collects the
 * single-line and multiline text entities from the pickfirst selection. It then creates a text
 * style for the requested typeface, falling back to the English name, and assigns that style to
 * each entity while GetNewTextString rewrites any inline font code. Release frees the COM
 * reference on each return path that holds one. AttachOrStart offers attach-or-launch for callers
 * that need to know whether they own the instance.
 */
using System;
using System.Collections;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using EvriVio.InteractionForElectron.Utils;

namespace EvriVio.InteractionForElectron.Intraction
{
    public class CadInteraction
    {
        /// <summary>
        /// Returns "Cad-Success" only when at least one text entity was restyled. Every other
        /// outcome returns a "Cad-" message with title appended, and failure messages also carry
        /// the exception text. When no AutoCAD instance is running, GetActiveObject throws and the
        /// outer catch turns that into the error message.
        /// </summary>
        public static string FontInteractionWithCad(string fontname, string fontEnName, string className, string title)
        {
            Log.i("auto cad FontInteractionWithCad start...");
            IAcadApplication _application = null;
            try
            {
                Log.i("auto cad FontInteractionWithCad 1");
                _application = (IAcadApplication)Marshal.GetActiveObject("AutoCAD.Application");
                Log.i("auto cad FontInteractionWithCad 2");
                if (_application == null)
                {
                    Log.i("auto cad FontInteractionWithCad 3");
                    return "Cad-未获得实体 版本号:" + title;
                }

                Log.i("auto cad FontInteractionWithCad 4");
                Log.i("auto cad FontInteractionWithCad 4-1");
                // Becomes true only once a text style exists and entities are about to be
                // restyled; while it stays false, the "no text selected" message is chosen at the
                // end.
                var isChange = false;
                var selectionSet = _application.ActiveDocument.PickfirstSelectionSet;
                if (selectionSet != null)
                {
                    var num = selectionSet.Count;
                    Log.i("_application.ActiveDocument.PickfirstSelectionSet.Count=" + num);
                    if (num > 0)
                    {
                        var mtextNodeArray = new ArrayList();
                        var textNodeArray = new ArrayList();
                        for (var i = 0; i < num; i++)
                        {
                            // A failing item is logged and skipped so one unreadable entity
                            // doesn't abort the rest of the selection; entities that are neither
                            // text kind are ignored.
                            try
                            {
                                var entity = _application.ActiveDocument.PickfirstSelectionSet.Item(i);
                                if (entity.EntityName.Equals("AcDbMText")) // 多行文本
                                {
                                    mtextNodeArray.Add(entity as IAcadMText);
                                }
                                else if (entity.EntityName.Equals("AcDbText")) // 文本
                                {
                                    textNodeArray.Add(entity as IAcadText);
                                }
                            }
                            catch (Exception exception)
                            {
                                Log.i("error" + exception);
                            }
                        }
                        if (mtextNodeArray.Count > 0 || textNodeArray.Count > 0)
                        {
                            // Holds the name that actually succeeded, so the entities get the
                            // style that was created: fontname first, or fontEnName if adding or
                            // configuring fontname threw.
                            var tmpFontName = fontname;
                            try
                            {
                                var set = _application.ActiveDocument.Database.TextStyles.Add(fontname);
                                // Sets the typeface by name with bold on and italic off, charset 0
                                // and pitch-and-family 1.
                                set.SetFont(fontname, true, false, 0, 1);
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    var set = _application.ActiveDocument.Database.TextStyles.Add(fontEnName);
                                    set.SetFont(fontEnName, true, false, 0, 1);
                                    tmpFontName = fontEnName;
                                }
                                catch (Exception exception)
                                {
                                    Release(_application);
                                    // Both names failed, so no entity has been touched yet when
                                    // this message returns.
                                    return "Cad-字体创建失败 版本号:" + title + "，详细：" + exception.ToString();
                                }
                            }
                            isChange = true;
                            // The style and the inline font code are both set because a font code
                            // inside the string overrides the style; Update makes each change show
                            // in the drawing.
                            foreach (IAcadMText mtext in mtextNodeArray)
                            {
                                mtext.StyleName = tmpFontName;
                                mtext.TextString = GetNewTextString(mtext.TextString, tmpFontName);
                                mtext.Update();
                            }
                            foreach (IAcadText text in textNodeArray)
                            {
                                text.StyleName = tmpFontName;
                                text.TextString = GetNewTextString(text.TextString, tmpFontName);
                                text.Update();
                            }
                        }
                    }
                }
                if (!isChange)
                {
                    Release(_application);
                    return "Cad-未选中文本元素 版本号:" + title;
                }
                Release(_application);
                return "Cad-Success";
            }
            catch (Exception exception)
            {
                Release(_application);
                return "Cad-换字错误  版本号:" + title + "， 详细：" + exception.ToString();
            }
        }
        /// <summary>
        /// 释放对象
        /// </summary>
        /// <param name="_application"></param>
        internal static void Release(object _application)
        {
            // ReleaseComObject lowers the runtime callable wrapper's reference count; any
            // exception, such as one for a non-COM object, is swallowed so cleanup never replaces
            // the caller's return value.
            try
            {
                if (_application != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(_application);
            }
            catch { }
        }
        /// <summary>
        /// The running instance of progId, else a new one; started tells whether this call
        /// started it, so that the caller quits only an instance it owns.
        /// </summary>
        internal static T AttachOrStart<T>(string progId, out bool started) where T : class
        {
            T app = null;
            try
            {
                // Any failure here, whether no running instance or an object that doesn't cast to
                // T, is logged and leads to a new instance.
                app = (T)Marshal.GetActiveObject(progId);
            }
            catch (Exception e1)
            {
                Log.i("忽略error1=" + e1.ToString());
            }
            started = app == null;
            if (started)
                app = (T)Activator.CreateInstance(Type.GetTypeFromProgID(progId));
            return app;
        }
        //替换方圆字体字符串
        static string GetNewTextString(String textString, string fontName)
        {
            // Only the first inline font code is rewritten, and a lowercase code is looked for
            // before an uppercase one; null and text without a code come back unchanged.
            if (textString != null)
            {
                Log.i("textString=" + textString);
                if (textString.Contains("{\\f"))
                {
                    int index = textString.IndexOf("{\\f");
                    Log.i("index=" + index);
                    // For {\fArial|b1|i0;Hi}: index is 0, first is "{\f", second is
                    // "Arial|b1|i0;Hi}", index2 is 5, third is "|b1|i0;Hi}", and the result is {\f
                    // + fontName + |b1|i0;Hi}.
                    string first = textString.Substring(0, index + 3);
                    Log.i("first=" + first);
                    string second = textString.Substring(index + 3);
                    Log.i("second=" + second);
                    // If neither '|' nor ';' follows, index2 is -1 and Substring throws, which
                    // FontInteractionWithCad reports through its outer catch.
                    int index2 = second.IndexOfAny(new[] { '|', ';' });
                    // Splicing from the first "|" (or the ";" that ends a code without flags)
                    // keeps the code's bold, italic and other flags and swaps only the name.
                    string third = second.Substring(index2);
                    Log.i("third=" + third);
                    textString = first + fontName + third;
                }
                else if (textString.Contains("{\\F"))
                {
                    int index = textString.IndexOf("{\\F");
                    Log.i("index=" + index);
                    // first stops before the "F" while second starts after it, so the code is
                    // rebuilt with a lowercase "f". For {\Fromans.shx;Hi}, first is "{\", second
                    // is "romans.shx;Hi}", third is ";Hi}", and the result is the typeface code
                    // {\f + fontName + ;Hi}.
                    string first = textString.Substring(0, index + 2);
                    Log.i("first=" + first);
                    string second = textString.Substring(index + 3);
                    Log.i("second=" + second);
                    // A font-file code has no flags, so its name ends at the ";".
                    int index2 = second.IndexOfAny(new[] { '|', ';' });
                    string third = second.Substring(index2);
                    Log.i("third=" + third);
                    textString = first + "f" + fontName + third;
                }
                Log.i("new textString=" + textString);
            }
            return textString;
        }
    }
}
