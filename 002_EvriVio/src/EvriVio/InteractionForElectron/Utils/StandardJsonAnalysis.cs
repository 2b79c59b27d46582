using System.Collections.Generic;

namespace EvriVio.InteractionForElectron.Utils
{
    /// <summary>
    /// The JSON input a Startup job receives as a string, parsed with Newtonsoft.Json. Each job
    /// reads only its own fields.
    /// </summary>
    public class StandardJsonAnalysis
    {
        /// <summary>
        /// ReplaceDocFonts: the document to rewrite.
        /// </summary>
        public string docPath { get; set; }

        /// <summary>
        /// ReplaceDocFonts: the mapping, applied first match first.
        /// </summary>
        public List<StandardJsonAnalysisReplaceFont> replaceFont { get; set; }

        public bool supportPPT { get; set; }

        public bool supportWPS { get; set; }

        /// <summary>
        /// ReplaceFont: the target window, as GetWindowHandle gave it.
        /// </summary>
        public long handle { get; set; }

        /// <summary>
        /// ReplaceFont: the family name, Chinese where the font has one (as FontParser gives it).
        /// </summary>
        public string fontName { get; set; }

        public string fontEnName { get; set; }

        public string fontSubFamily { get; set; }

        /// <summary>
        /// ReplaceFont: the PostScript name.
        /// </summary>
        public string fontNameId { get; set; }

        public FontLanguageType fontLanguageType { get; set; }
    }

    public class StandardJsonAnalysisReplaceFont
    {
        public string oldFont { get; set; }

        public string newFont { get; set; }
    }
}
