/*
 * Declares a minimal IDispatch surface of the word processor. From the application's Selection a
 * caller gets or replaces the Font and reads or sets that font's Name. Application and Font each
 * share the Guid of the interface they extend, so casting to either name requests the same IID.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Office.Interop.Word;
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[DefaultMember("Name")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020970-0000-0000-C000-000000000046")]
public interface _Application
{
    /// <summary>
    /// Selection and Selection.Font both use DispId 5. That is not a clash, because ids are scoped
    /// to each interface.
    /// </summary>
    [DispId(5)]
    Selection Selection { [DispId(5)][return: ComAliasName("Word.Selection")] get; }
}

[Guid("00020975-0000-0000-C000-000000000046")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[DefaultMember("Text")]
public interface Selection
{
    /// <summary>
    /// Font also has a setter, so a whole Font object can be assigned to the selection, not only a
    /// Name changed on the object returned.
    /// </summary>
    [DispId(5)]
    Font Font { [DispId(5)][return: ComAliasName("Word.Font")] get; [DispId(5)][param: ComAliasName("Word.Font")] set; }
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("00020952-0000-0000-C000-000000000046")]
public interface _Font
{
    /// <summary>
    /// Reading Name gives the selection's current face, and setting it applies a new face to the
    /// selected text.
    /// </summary>
    [DispId(142)]
    string Name { [DispId(142)] get; [DispId(142)] set; }
}

/// <summary>
/// The interface a running instance is cast to; it adds nothing to _Application.
/// </summary>
[Guid("00020970-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface Application : _Application
{
}

[Guid("00020952-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface Font : _Font
{
}
