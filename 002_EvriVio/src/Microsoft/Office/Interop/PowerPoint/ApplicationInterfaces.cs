/*
 * Declares the top of the presentation host's IDispatch object model. _Application leads to the
 * active window and to the Presentations collection, _Presentation exposes a file's Name and Path,
 * and Slides gives counted, indexed access to a presentation's slides. Because members are bound
 * by DispId, these ids must match the host's.
 */
using System.CodeDom.Compiler;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Microsoft.Office.Interop.PowerPoint;
[DefaultMember("Name")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("91493442-5A91-11CF-8700-00AA0060263B")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface _Application
{
    [DispId(2004)]
    DocumentWindow ActiveWindow { [DispId(2004)][return: ComAliasName("PowerPoint.DocumentWindow")] get; }

    [DispId(2001)]
    Presentations Presentations { [DispId(2001)][return: ComAliasName("PowerPoint.Presentations")] get; }

    [DispId(2021)]
    void Quit();
}

[Guid("9149349D-5A91-11CF-8700-00AA0060263B")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface _Presentation
{
    [DispId(2025)]
    string Name { [DispId(2025)] get; }

    [DispId(2026)]
    string Path { [DispId(2026)] get; }
}

[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("91493469-5A91-11CF-8700-00AA0060263B")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface Slides : Collection, IEnumerable
{
    /// <summary>
    /// This redeclares Collection.Count with the same DispId 11, so either name reaches the same
    /// host value.
    /// </summary>
    [DispId(11)]
    int Count { [DispId(11)] get; }

    /// <summary>
    /// DispId 0 marks the default member. The index is typed object, so the host decides whether it
    /// takes a number or another key.
    /// </summary>
    [DispId(0)]
    Slide this[object Index] { [DispId(0)][return: ComAliasName("PowerPoint.Slide")] get; }
}
