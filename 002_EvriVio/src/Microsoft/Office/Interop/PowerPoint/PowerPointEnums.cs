/*
 * Declares the selection-type, tri-state and shape-type enumerations exchanged with the
 * presentation host. Implicit numbering gives each member the value after the last explicit one.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint;
[Guid("68CF3B66-38FC-4CC7-88CA-07C394CC6A4A")]
public enum PpSelectionType
{
    ppSelectionNone,
    ppSelectionSlides,
    ppSelectionShapes,
    ppSelectionText
}

public enum MsoTriState
{
    msoTriStateToggle = -3,
    /// <summary>
    /// Counting up from -3 gives msoTriStateMixed -2, msoTrue -1, msoFalse 0 and msoCTrue 1.
    /// </summary>
    msoTriStateMixed,
    msoTrue,
    msoFalse,
    msoCTrue
}

public enum MsoShapeType
{
    msoShapeTypeMixed = -2,
    msoAutoShape = 1,
    msoCallout,
    msoChart,
    msoComment,
    msoFreeform,
    msoGroup,
    msoEmbeddedOLEObject,
    msoFormControl,
    msoLine,
    msoLinkedOLEObject,
    msoLinkedPicture,
    msoOLEControlObject,
    msoPicture,
    msoPlaceholder,
    msoTextEffect,
    msoMedia,
    msoTextBox,
    msoScriptAnchor,
    msoTable,
    msoCanvas,
    msoDiagram,
    msoInk,
    msoInkComment,
    msoSmartArt,
    msoSlicer,
    msoWebVideo,
    msoContentApp
}
