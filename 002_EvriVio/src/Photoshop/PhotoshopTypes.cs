/*
 * Declares the image editor's IDispatch interfaces for reaching text layers. _Application opens a
 * file or returns the ActiveDocument, whose ArtLayers collection is walked to each ArtLayer. A
 * layer of kind psTextLayer exposes a TextItem whose Font, Contents and Width can be read or set.
 * The application also runs script through DoJavaScript and DoJavaScriptFile and controls prompts
 * through DisplayDialogs.
 */
using System.CodeDom.Compiler;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Photoshop;
[Guid("B1ADEFB6-C536-42D6-8A83-397354A769F8")]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface Document
{
    /// <summary>
    /// Typed object despite the ArtLayer alias, so the caller casts the value before using it as a
    /// layer.
    /// </summary>
    [DispId(1668435058)]
    object ActiveLayer { [DispId(1668435058)][return: ComAliasName("Photoshop.ArtLayer")] get; [DispId(1668435058)][param: ComAliasName("Photoshop.ArtLayer")] set; }

    [DispId(1665354866)]
    ArtLayers ArtLayers { [DispId(1665354866)][return: ComAliasName("Photoshop.ArtLayers")] get; }

    [DispId(1346589558)]
    void Save();

    /// <summary>
    /// Saving is object-typed with no default, so every call passes the save option value.
    /// </summary>
    [DispId(1668050803)]
    void Close(object Saving);
}

[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("5DE90358-4D0B-4FA1-BA3E-C91BBA863F32")]
public interface _Application
{
    [DispId(1883325539)]
    Document ActiveDocument { [DispId(1883325539)][return: ComAliasName("Photoshop.Document")] get; [DispId(1883325539)][param: ComAliasName("Photoshop.Document")] set; }

    /// <summary>
    /// StringIDToTypeID and CharIDToTypeID each turn a string id into the integer type id the host
    /// uses.
    /// </summary>
    [DispId(1098002481)]
    int StringIDToTypeID([In] string StringID);

    [DispId(1098002483)]
    int CharIDToTypeID([In] string CharID);

    [DispId(1147828311)]
    string DoJavaScript([In] string JavaScriptCode, object Arguments, object ExecutionMode);

    [DispId(1147823703)]
    string DoJavaScriptFile([In] string JavaScriptFile, object Arguments, object ExecutionMode);

    /// <summary>
    /// As and AsSmartObject are required object parameters, so a caller that means to leave them
    /// out passes a missing value such as Type.Missing.
    /// </summary>
    [DispId(1349731151)]
    Document Open([In] string Document, [In] object As, [In] object AsSmartObject);

    [DispId(1903520116)]
    void Quit();

    [DispId(1382445928)]
    void Refresh();

    [DispId(1884640883)]
    bool Visible { [DispId(1884640883)] get; [DispId(1884640883)] set; }

    /// <summary>
    /// Takes a PsDialogModes value. Setting psDisplayNoDialogs (3) is the member named for
    /// suppressing dialogs.
    /// </summary>
    [DispId(1096116556)]
    PsDialogModes DisplayDialogs { [DispId(1096116556)] get; [DispId(1096116556)] set; }
}

[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[Guid("EC6A366C-F901-488D-A2C3-9E2E78B72DC6")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ArtLayers : IEnumerable
{
    [DispId(1668183141)]
    int Count { [DispId(1668183141)] get; }

    /// <summary>
    /// DispId 0 indexer with an object key. Count gives the bound a loop over every layer needs.
    /// </summary>
    [DispId(0)]
    ArtLayer this[object ItemKey] { [DispId(0)][return: ComAliasName("Photoshop.ArtLayer")] get; }
}

[Guid("16BE80A3-57B1-4871-83AC-7F844EEEB1CA")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface ArtLayer
{
    /// <summary>
    /// Check Kind for psTextLayer (2) before reading TextItem on a layer.
    /// </summary>
    [DispId(1884058196)]
    TextItem TextItem { [DispId(1884058196)][return: ComAliasName("Photoshop.TextItem")] get; }

    [DispId(1265200740)]
    PsLayerKind Kind { [DispId(1265200740)] get; [DispId(1265200740)] set; }

    [DispId(1886282093)]
    string Name { [DispId(1886282093)] get; [DispId(1886282093)] set; }
}

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("E7A940CD-9AC7-4D76-975D-24D6BA0FDD16")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface TextItem
{
    /// <summary>
    /// Font is a plain string here, not a font object, so changing a layer's face means assigning a
    /// font name.
    /// </summary>
    [DispId(1665560180)]
    string Font { [DispId(1665560180)] get; [DispId(1665560180)] set; }

    [DispId(1885564532)]
    string Contents { [DispId(1885564532)] get; [DispId(1885564532)] set; }

    [DispId(1466201192)]
    double Width { [DispId(1466201192)] get; [DispId(1466201192)] set; }
}
