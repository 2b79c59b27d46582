/*
 * Declares integer-valued enumerations for shape kinds, text character sets and text language.
 * Every member has an explicit value, so a raw integer maps to a member by that number, and an
 * integer with no matching member still casts without error but has no name.
 */
namespace Corel.Interop.VGCore
{
    public enum cdrShapeType
    {
        /// <summary>
        /// Zero is the default of any unset cdrShapeType, so a new field or variable reads as
        /// cdrNoShape.
        /// </summary>
        cdrNoShape = 0,
        cdrRectangleShape = 1,
        cdrEllipseShape = 2,
        cdrCurveShape = 3,
        cdrPolygonShape = 4,
        cdrBitmapShape = 5,
        cdrTextShape = 6,
        cdrGroupShape = 7,
        cdrSelectionShape = 8,
        cdrGuidelineShape = 9,
        cdrBlendGroupShape = 10,
        cdrExtrudeGroupShape = 11,
        cdrOLEObjectShape = 12,
        cdrContourGroupShape = 13,
        cdrLinearDimensionShape = 14,
        cdrBevelGroupShape = 15,
        cdrDropShadowGroupShape = 16,
        cdr3DObjectShape = 17,
        cdrArtisticMediaGroupShape = 18,
        cdrConnectorShape = 19,
        cdrMeshFillShape = 20,
        cdrCustomShape = 21,
        cdrCustomEffectGroupShape = 22,
        cdrSymbolShape = 23,
        cdrHTMLFormObjectShape = 24,
        cdrHTMLActiveObjectShape = 25,
        cdrPerfectShape = 26,
        cdrEPSShape = 27
    }

    public enum cdrTextCharSet
    {
        /// <summary>
        /// Both this enum and cdrTextLanguage use -1 for the mixed case; the other two values here
        /// are not contiguous.
        /// </summary>
        cdrCharSetMixed = -1,
        cdrCharSetChineseBig5 = 136,
        cdrCharSetChinese = 134
    }

    public enum cdrTextLanguage
    {
        cdrLanguageMixed = -1
    }
}
