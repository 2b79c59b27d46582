/*
 * Declares a COM contract for the running drawing application that .NET binds to late.
 * InterfaceIsIDispatch sends every call through IDispatch using the DispId on each member, so
 * those numbers must match the server, and declaration order and gaps in the numbering do not
 * matter. IAcadApplication exposes window geometry, identity strings, add-in and macro loading,
 * zoom calls, and ActiveDocument, which hands out IAcadDocument. AcRegenType is the argument type
 * of IAcadDocument.Regen.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop
{
	[Guid("9C325487-B7A7-4D74-B44D-98F38AA3DDBB")]
	public enum AcRegenType
	{
		/// <summary>
		/// Implicitly 0 and acAllViewports is 1; these integers are what Regen sends across COM.
		/// </summary>
		acActiveViewport,
		acAllViewports
	}
    [Guid("52EE1CD2-A793-4DEC-9DF9-71CE75881F05")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAcadApplication
    {
        [DispId(1)]
        bool Visible
        {
            // The getter and setter both carry id 1, so reading and writing Visible reach the same
            // dispatch member, once as a property get and once as a put.
            [DispId(1)]
            get;
            [DispId(1)]
            set;
        }

        [DispId(2)]
        string Name
        {
            [DispId(2)]
            get;
        }

        [DispId(3)]
        string Caption
        {
            [DispId(3)]
            get;
        }

        [DispId(4)]
        IAcadApplication Application
        {
            [DispId(4)]
            get;
        }

        [DispId(5)]
        IAcadDocument ActiveDocument
        {
            [DispId(5)]
            get;
            [DispId(5)]
            set;
        }

        [DispId(6)]
        string FullName
        {
            [DispId(6)]
            get;
        }

        [DispId(7)]
        int Height
        {
            [DispId(7)]
            get;
            [DispId(7)]
            set;
        }

        [DispId(8)]
        int WindowLeft
        {
            [DispId(8)]
            get;
            [DispId(8)]
            set;
        }

        [DispId(9)]
        string Path
        {
            [DispId(9)]
            get;
        }

        [DispId(10)]
        int LocaleId
        {
            [DispId(10)]
            get;
        }

        [DispId(11)]
        int WindowTop
        {
            [DispId(11)]
            get;
            [DispId(11)]
            set;
        }

        [DispId(12)]
        string Version
        {
            [DispId(12)]
            get;
        }

        [DispId(13)]
        int Width
        {
            [DispId(13)]
            get;
            [DispId(13)]
            set;
        }

        /// <summary>
        /// A parameterised getter written as a method, since VportObj must be supplied. It is an
        /// untyped object, so whatever viewport object the server accepts is passed as a VARIANT.
        /// </summary>
        [DispId(17)]
        bool get_StatusId([In] object VportObj);

        [DispId(18)]
        object ListArx();

        [DispId(19)]
        void LoadArx([In] string Name);

        [DispId(20)]
        object GetInterfaceObject([In] string ProgID);

        [DispId(23)]
        void UnloadArx([In] string Name);

        [DispId(24)]
        void Update();

        [DispId(25)]
        void Quit();

        /// <summary>
        /// Hidden in the type library. vParams is an out VARIANT (UnmanagedType.Struct), so the
        /// caller receives a boxed value whose actual type is decided by the server.
        /// </summary>
        [DispId(26)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Zoom([In] int Type, [Out][MarshalAs(UnmanagedType.Struct)] out object vParams);

        [DispId(27)]
        object VBE
        {
            [DispId(27)]
            get;
        }

        [DispId(30)]
        void LoadDVB([In] string Name);

        [DispId(31)]
        void UnloadDVB([In] string Name);

        [DispId(33)]
        void Eval([In] string Expression);

        [DispId(35)]
        void RunMacro([In] string MacroPath);

        [DispId(36)]
        void ZoomExtents();

        [DispId(37)]
        void ZoomAll();

        [DispId(38)]
        void ZoomCenter([In] object Center, [In] double Magnify);

        [DispId(40)]
        void ZoomWindow([In] object LowerLeft, [In] object UpperRight);

        [DispId(41)]
        void ZoomPickWindow();

        [DispId(43)]
        void ZoomPrevious();

        /// <summary>
        /// The LONG_PTR alias is mapped to a 64-bit long, so the handle fits in both 32- and 64-bit
        /// processes; wrap it with new IntPtr(HWND) where a handle type is needed.
        /// </summary>
        [DispId(44)]
        [ComAliasName("AXDBLib.LONG_PTR")]
        long HWND
        {
            [DispId(44)]
            get;
        }
    }
}
