using Corel.Interop.VGCore;
using EvriVio.InteractionForElectron.Utils;
using System;
using System.Runtime.InteropServices;

namespace EvriVio.InteractionForElectron.Intraction
{
    /// <summary>
    /// Drives a running CorelDRAW over COM. Every outcome is reported as a status string prefixed
    /// with "Cdr-" rather than thrown.
    /// </summary>
    public class CorelInteraction
    {
        /// <summary>
        /// Gives each text shape in the active selection the font on its whole text, with the
        /// Chinese character set for a Chinese font.
        /// </summary>
        public static string FontInteractionWithCdr(string fontname, FontLanguageType languageType)
        {
            IVGApplication app = null;
            try
            {
                try
                {
                    app = (IVGApplication)Marshal.GetActiveObject("CorelDRAW.Application");
                }
                catch (Exception e1)
                {
                    return "Cdr-GetActiveObject没找到 \r\n" + e1.ToString();
                }
                var range = app.ActiveSelectionRange;
                if (range == null)
                {
                    CadInteraction.Release(app);
                    return "Cdr-Selection空";
                }
                var isChange = false;
                for (int i = 1; i <= range.Count; i++)
                {
                    var shape = range[i];
                    if (shape.Type != cdrShapeType.cdrTextShape)
                        continue;
                    var story = shape.Text.Story;
                    if (languageType == FontLanguageType.Chinese)
                        story.CharSet = (int)cdrTextCharSet.cdrCharSetChinese;
                    story.Font = fontname;
                    isChange = true;
                }
                CadInteraction.Release(app);
                return isChange ? "Cdr-Success" : "Cdr-未选中文本";
            }
            catch (Exception e)
            {
                CadInteraction.Release(app);
                return "Cdr-换字错误，详细信息：" + e.ToString();
            }
        }
    }
}
