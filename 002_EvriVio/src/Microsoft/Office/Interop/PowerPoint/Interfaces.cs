/*
 * Declares the rest of the presentation host's object model that callers walk. A Presentation's
 * Slides lead to each Slide's Shapes, a Shape's TextFrame leads to its TextRange, and a
 * TextRange's Font gives the face names for different scripts. Separately, ActiveWindow.Selection
 * yields the user's current selection, whose TextRange is the same type as the one reached from a
 * shape, so one code path can handle both. Collection provides the shared Count and enumeration
 * base for Presentations, Slides and TextRange. Each member is reached only through IDispatch by
 * its DispId.
 */
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Microsoft.Office.Interop.PowerPoint;

[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("91493484-5A91-11CF-8700-00AA0060263B")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface TextFrame
{
    [DispId(2004)]
    TextRange TextRange { [DispId(2004)][return: ComAliasName("PowerPoint.TextRange")] get; }
}

/// <summary>
/// Each of the five names is a separate property with its own DispId (2015 to 2020, skipping 2018).
/// Writing one from this side does not write the others, so code that replaces a face in every
/// script must set each name it cares about.
/// </summary>
[Guid("91493495-5A91-11CF-8700-00AA0060263B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface Font
{
    [DispId(2015)]
    string Name { [DispId(2015)] get; [DispId(2015)] set; }

    /// <summary>
    /// NameFarEast holds the face used for East Asian text, which is the one to read or set when
    /// the font in question is a Chinese face.
    /// </summary>
    [DispId(2016)]
    string NameFarEast { [DispId(2016)] get; [DispId(2016)] set; }

    [DispId(2017)]
    string NameAscii { [DispId(2017)] get; [DispId(2017)] set; }

    [DispId(2019)]
    string NameOther { [DispId(2019)] get; [DispId(2019)] set; }

    [DispId(2020)]
    string NameComplexScript { [DispId(2020)] get; [DispId(2020)] set; }
}

/// <summary>
/// Extends Collection, so Count and enumeration cover the pieces this range holds. Each split
/// method below returns another TextRange, so calls can chain, as in Paragraphs().Runs().
/// </summary>
[Guid("9149348F-5A91-11CF-8700-00AA0060263B")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[DefaultMember("Text")]
public interface TextRange : Collection, IEnumerable
{
    [DispId(2022)]
    Font Font { [DispId(2022)][return: ComAliasName("PowerPoint.Font")] get; }

    /// <summary>
    /// Shadows Collection.Count with the same DispId 11, so both names reach one host value.
    /// </summary>
    [DispId(11)]
    int Count { [DispId(11)] get; }

    /// <summary>
    /// Both arguments are optional with a default of -1. Omitting both sends -1 twice, and passing
    /// only Start still sends Length as -1.
    /// </summary>
    [DispId(2010)]
    TextRange Paragraphs([Optional][DefaultParameterValue(-1)][In] int Start, [Optional][In][DefaultParameterValue(-1)] int Length);

    [DispId(2011)]
    TextRange Sentences([Optional][In][DefaultParameterValue(-1)] int Start, [Optional][In][DefaultParameterValue(-1)] int Length);

    [DispId(2012)]
    TextRange Words([Optional][DefaultParameterValue(-1)][In] int Start, [Optional][DefaultParameterValue(-1)][In] int Length);

    [DispId(2013)]
    TextRange Characters([Optional][In][DefaultParameterValue(-1)] int Start, [Optional][In][DefaultParameterValue(-1)] int Length);

    [DispId(2014)]
    TextRange Lines([Optional][In][DefaultParameterValue(-1)] int Start, [Optional][In][DefaultParameterValue(-1)] int Length);

    /// <summary>
    /// In the host's model a run is a stretch of uniformly formatted characters, so walking Runs
    /// and reading each Font gives one face per stretch. This DispId 2015 matches Font.Name only by
    /// number, on a different interface.
    /// </summary>
    [DispId(2015)]
    TextRange Runs([Optional][DefaultParameterValue(-1)][In] int Start, [Optional][DefaultParameterValue(-1)][In] int Length);
}

/// <summary>
/// Type returns an MsoShapeType such as msoPlaceholder (14) or msoTextBox (17). That lets a caller
/// pick the text-bearing shapes before using TextFrame.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("91493479-5A91-11CF-8700-00AA0060263B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface Shape
{
    [DispId(124)]
    MsoShapeType Type { [DispId(124)] get; }

    [DispId(121)]
    TextFrame TextFrame { [DispId(121)][return: ComAliasName("PowerPoint.TextFrame")] get; }
}

/// <summary>
/// Shapes does not derive from Collection. Its Count uses DispId 2 rather than 11, so code shared
/// with Collection types cannot treat it the same way.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("91493475-5A91-11CF-8700-00AA0060263B")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface Shapes : IEnumerable
{
    [DispId(2)]
    int Count { [DispId(2)] get; }

    [DispId(0)]
    Shape this[object Index] { [DispId(0)][return: ComAliasName("PowerPoint.Shape")] get; }
}

/// <summary>
/// _Index is marked FRestricted, which hides it from scripting clients, so callers use the DispId 0
/// indexers of the derived interfaces instead.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("91493450-5A91-11CF-8700-00AA0060263B")]
public interface Collection : IEnumerable
{
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(10)]
    object _Index(int Index);

    [DispId(11)]
    int Count { [DispId(11)] get; }
}

[Guid("91493462-5A91-11CF-8700-00AA0060263B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface Presentations : Collection, IEnumerable
{
    /// <summary>
    /// The defaults send ReadOnly msoFalse, Untitled msoFalse and WithWindow msoTrue. So Open(path)
    /// opens the file writable, keeps its title and shows a window.
    /// </summary>
    [DispId(2005)]
    Presentation Open([In] string FileName, [Optional][DefaultParameterValue(MsoTriState.msoFalse)] [In] MsoTriState ReadOnly, [DefaultParameterValue(MsoTriState.msoFalse)] [In] [Optional] MsoTriState Untitled, [In] [Optional][DefaultParameterValue(MsoTriState.msoTrue)] MsoTriState WithWindow);

    [DispId(11)]
    int Count { [DispId(11)] get; }

    [DispId(0)]
    Presentation this[object Index] { [DispId(0)][return: ComAliasName("PowerPoint.Presentation")] get; }
}

/// <summary>
/// Type tells a text selection (ppSelectionText, 3) apart from shapes (2), slides (1) or nothing
/// (0), so a caller can check it before asking for TextRange.
/// </summary>
[Guid("91493454-5A91-11CF-8700-00AA0060263B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface Selection
{
    [DispId(2010)]
    TextRange TextRange { [DispId(2010)][return: ComAliasName("PowerPoint.TextRange")] get; }

    [DispId(2007)]
    PpSelectionType Type { [DispId(2007)] get; }
}

/// <summary>
/// Reached as Application.ActiveWindow. Only Selection is declared here, and it is the route to
/// what the user has selected in that window.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("91493457-5A91-11CF-8700-00AA0060263B")]
[DefaultMember("Caption")]
public interface DocumentWindow
{
    [DispId(2003)]
    Selection Selection { [DispId(2003)][return: ComAliasName("PowerPoint.Selection")] get; }
}

/// <summary>
/// Shares _Presentation's Guid, so both names request one IID. It adds Slides and Save on top of
/// Name and Path.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[CoClass(typeof(PresentationClass))]
[Guid("9149349D-5A91-11CF-8700-00AA0060263B")]
public interface Presentation : _Presentation
{
    [DispId(2011)]
    Slides Slides { [DispId(2011)][return: ComAliasName("PowerPoint.Slides")] get; }

    [DispId(2035)]
    void Save();
}

/// <summary>
/// The Slides indexer returns Slide, which adds nothing to this interface. Shapes is the only
/// member and the way into a slide's content.
/// </summary>
[Guid("9149346A-5A91-11CF-8700-00AA0060263B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface _Slide
{
    [DispId(2003)]
    Shapes Shapes { [DispId(2003)][return: ComAliasName("PowerPoint.Shapes")] get; }
}

/// <summary>
/// CoClass lets "new Application()" compile against ApplicationClass; the Guid matches
/// _Application.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[CoClass(typeof(ApplicationClass))]
[Guid("91493442-5A91-11CF-8700-00AA0060263B")]
public interface Application : _Application
{
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[CoClass(typeof(SlideClass))]
[Guid("9149346A-5A91-11CF-8700-00AA0060263B")]
public interface Slide : _Slide
{
}
