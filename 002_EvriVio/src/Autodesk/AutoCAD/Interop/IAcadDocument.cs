/*
 * Describes a drawing document through the same IDispatch-only COM pattern, where each member is
 * reached by its DispId. Documents come from IAcadApplication.ActiveDocument or from Open and New
 * here. They lead on to model space, text styles, the database and IAcadSelectionSet instances.
 * Many parameters are object with UnmanagedType.Struct, so values are boxed into VARIANTs.
 * Returned objects are untyped and must be cast by the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop
{
    [Guid("C5F0E321-B751-49D5-BAAC-DDC2FA67C6D8")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAcadDocument
    {
        [DispId(1)]
        Autodesk.AutoCAD.Interop.Common.IAcadModelSpace ModelSpace
        {
            [DispId(1)]
            get;
        }

        /// <summary>
        /// Objects goes across as an interface pointer (UnmanagedType.Interface) rather than a
        /// VARIANT, while IdPairs comes back as an out VARIANT. The return value is also untyped
        /// and must be cast.
        /// </summary>
        [DispId(4)]
        object CopyObjects([In][MarshalAs(UnmanagedType.Interface)] object Objects, [In][Optional][MarshalAs(UnmanagedType.Interface)] object Owner, [Out][Optional][MarshalAs(UnmanagedType.Struct)] out object IdPairs);

        [DispId(11)]
        Autodesk.AutoCAD.Interop.Common.IAcadTextStyles TextStyles
        {
            [DispId(11)]
            get;
        }

        [DispId(15)]
        double ElevationModelSpace
        {
            [DispId(15)]
            get;
            [DispId(15)]
            set;
        }

        [DispId(16)]
        double ElevationPaperSpace
        {
            [DispId(16)]
            get;
            [DispId(16)]
            set;
        }

        /// <summary>
        /// Typed as object because the value travels as a VARIANT. The caller casts what the getter
        /// returns and passes a compatible boxed value to the setter.
        /// </summary>
        [DispId(17)]
        object Limits
        {
            [DispId(17)]
            get;
            [DispId(17)]
            set;
        }

        [DispId(18)]
        object HandleToObject([In] string Handle);

        /// <summary>
        /// ObjectID is a LONG_PTR held in a 64-bit long, the same alias HWND uses below. A handle
        /// string goes through HandleToObject instead.
        /// </summary>
        [DispId(19)]
        object ObjectIdToObject([In][ComAliasName("AXDBLib.LONG_PTR")] long ObjectID);

        [DispId(27)]
        Autodesk.AutoCAD.Interop.Common.IAcadTextStyle ActiveTextStyle
        {
            [DispId(27)]
            get;
            [DispId(27)]
            set;
        }

        [DispId(32)]
        IAcadSelectionSets SelectionSets
        {
            [DispId(32)]
            get;
        }

        [DispId(33)]
        IAcadSelectionSet ActiveSelectionSet
        {
            [DispId(33)]
            get;
        }

        [DispId(34)]
        string FullName
        {
            [DispId(34)]
            get;
        }

        [DispId(35)]
        string Name
        {
            [DispId(35)]
            get;
        }

        [DispId(36)]
        string Path
        {
            [DispId(36)]
            get;
        }

        [DispId(37)]
        bool ObjectSnapMode
        {
            [DispId(37)]
            get;
            [DispId(37)]
            set;
        }

        [DispId(38)]
        bool ReadOnly
        {
            [DispId(38)]
            get;
        }

        [DispId(39)]
        bool Saved
        {
            [DispId(39)]
            get;
        }

        [DispId(40)]
        bool MSpace
        {
            [DispId(40)]
            get;
            [DispId(40)]
            set;
        }

        /// <summary>
        /// Returns a further IAcadDocument wrapper. Password is marshalled as a VARIANT, so a boxed
        /// value of whatever variant type the server expects is passed.
        /// </summary>
        [DispId(42)]
        IAcadDocument Open([In] string FullName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password);

        [DispId(43)]
        void AuditInfo([In] bool FixErr);

        [DispId(44)]
        object Import([In] string FileName, [In][MarshalAs(UnmanagedType.Struct)] object InsertionPoint, [In] double ScaleFactor);

        [DispId(46)]
        IAcadDocument New([In] string TemplateFileName);

        [DispId(47)]
        void Save();

        [DispId(48)]
        void SaveAs([In] string FullFileName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveAsType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vSecurityParams);

        [DispId(49)]
        void Wblock([In] string FileName, [In] IAcadSelectionSet SelectionSet);

        [DispId(50)]
        void PurgeAll();

        /// <summary>
        /// GetVariable returns an untyped VARIANT that the caller must cast, and SetVariable takes
        /// a boxed value. Because both sides are object, a wrong value type compiles and only shows
        /// up at call time.
        /// </summary>
        [DispId(51)]
        object GetVariable([In] string Name);

        [DispId(52)]
        void SetVariable([In] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Value);

        [DispId(53)]
        void LoadShapeFile([In] string FullName);

        /// <summary>
        /// Takes the AcRegenType enum declared with IAcadApplication, sent as its integer value, 0
        /// or 1.
        /// </summary>
        [DispId(54)]
        void Regen([In] AcRegenType WhichViewports);

        [DispId(55)]
        IAcadSelectionSet PickfirstSelectionSet
        {
            [DispId(55)]
            get;
        }

        [DispId(56)]
        bool Active
        {
            [DispId(56)]
            get;
        }

        [DispId(57)]
        void Activate();

        /// <summary>
        /// Both arguments are optional VARIANTs, so SaveChanges and FileName are passed boxed
        /// rather than as bool and string.
        /// </summary>
        [DispId(58)]
        void Close([In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In][Optional][MarshalAs(UnmanagedType.Struct)] object FileName);

        [DispId(60)]
        int Width
        {
            [DispId(60)]
            get;
            [DispId(60)]
            set;
        }

        [DispId(61)]
        int Height
        {
            [DispId(61)]
            get;
            [DispId(61)]
            set;
        }

        [DispId(63)]
        void SendCommand([In] string Command);

        [DispId(64)]
        [ComAliasName("AXDBLib.LONG_PTR")]
        long HWND
        {
            [DispId(64)]
            get;
        }

        [DispId(65)]
        string WindowTitle
        {
            [DispId(65)]
            get;
        }

        [DispId(66)]
        IAcadApplication Application
        {
            [DispId(66)]
            get;
        }

        [DispId(67)]
        Autodesk.AutoCAD.Interop.Common.IAcadDatabase Database
        {
            [DispId(67)]
            get;
        }

        [DispId(68)]
        void StartUndoMark();

        [DispId(69)]
        void EndUndoMark();

        [DispId(75)]
        void PostCommand([In] string Command);
    }
}
