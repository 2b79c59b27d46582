#pragma warning disable 1591

namespace Autodesk.AutoCAD.Interop {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Reflection;
    
    
    /// <summary>
    /// Collection of named selection sets. FDual in TypeLibType only records how the type library
    /// describes the interface; InterfaceIsIDispatch makes the runtime call it through IDispatch
    /// alone. DefaultMember names Item, so late-bound callers that use default-member syntax reach
    /// DispId 0.
    /// </summary>
    [CompilerGenerated()]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("A0A53FF5-1CCE-4A79-A74A-7BCDEBA03F35")]
    public interface IAcadSelectionSets {
        
        /// <summary>
        /// Index is marshalled as a VARIANT (UnmanagedType.Struct), so a boxed int or a string goes
        /// across as given. Which kinds of index are accepted is decided by the remote side. A
        /// failing HRESULT from the call is thrown as an exception, a COMException for most codes.
        /// </summary>
        [DispId(0)]
        IAcadSelectionSet Item([MarshalAs(UnmanagedType.Struct)] [In()] object Index);
        
        /// <summary>
        /// Read-only count under DispId 1; together with Item it gives indexed access to every set.
        /// </summary>
        [DispId(1)]
        int Count {
            get;
        }

        /// <summary>
        /// The name travels as a BSTR and the new set comes back as a typed interface. Its COM
        /// reference is held by the runtime wrapper until it is released or finalized.
        /// </summary>
        [DispId(2)]
        IAcadSelectionSet Add([MarshalAs(UnmanagedType.BStr)] [In()] string Name);
        
        /// <summary>
        /// The ComAliasName only records the type-library alias of the return type; it does not
        /// change how the returned interface pointer is converted to IAcadApplication.
        /// </summary>
        [DispId(1610743811)]
        IAcadApplication Application {
            [DispId(1610743811)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.AcadApplication")]
            get;
        }
    }
}

namespace Autodesk.AutoCAD.Interop.Common {
    using System;
    using Autodesk.AutoCAD.Interop.Common;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Reflection;
    
    
    /// <summary>
    /// Root of a drawing's data as seen here. ModelSpace and TextStyles lead to the entity and
    /// style collections. HandleToObject and ObjectIdToObject turn a Handle string or ObjectID
    /// number, read from any object below, back into that object.
    /// </summary>
    [CompilerGenerated()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("3280D375-1DE4-4DA2-89EE-591E860056DC")]
    public interface IAcadDatabase {
        
        /// <summary>
        /// Returns the entity collection typed as IAcadModelSpace, whose Item hands out IAcadEntity
        /// references.
        /// </summary>
        [DispId(1)]
        IAcadModelSpace ModelSpace {
            [DispId(1)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.AcadModelSpace")]
            get;
        }

        /// <summary>
        /// Objects and Owner go in as VARIANTs, while IdPairs is marshalled in both directions.
        /// Whatever the caller places in it is sent, and the variable is then overwritten with the
        /// value the call hands back. The result is itself a VARIANT for the caller to unpack.
        /// </summary>
        [DispId(4)]
        object CopyObjects([MarshalAs(UnmanagedType.Struct)] [In()] object Objects, [MarshalAs(UnmanagedType.Struct)] [In()] object Owner, [MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object IdPairs);
        
        /// <summary>
        /// Returns the text style table; IAcadTextStyles.Add and Item hand out IAcadTextStyle
        /// objects from it.
        /// </summary>
        [DispId(11)]
        IAcadTextStyles TextStyles {
            [DispId(11)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.AcadTextStyles")]
            get;
        }

        /// <summary>
        /// A plain double in both directions. ACAD_REAL is only a type-library alias recorded by
        /// ComAliasName, so no conversion or range check happens on the .NET side when it is set.
        /// </summary>
        [DispId(15)]
        double ElevationModelSpace {
            [DispId(15)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            get;
            [DispId(15)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            set;
        }

        /// <summary>
        /// Same shape as ElevationModelSpace, but bound to its own DispId 16, so reads and writes
        /// here address a separate remote property.
        /// </summary>
        [DispId(16)]
        double ElevationPaperSpace {
            [DispId(16)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            get;
            [DispId(16)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            set;
        }

        /// <summary>
        /// Read and written as a VARIANT typed object. The caller must know the array layout the
        /// remote side uses and cast the result. A value of the wrong shape is rejected only by the
        /// remote call, which then throws.
        /// </summary>
        [DispId(17)]
        object Limits {
            [DispId(17)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(17)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Takes the string read from any Handle property below and returns the matching object as
        /// a VARIANT. Cast it to IAcadEntity, IAcadText or IAcadMText; each cast is a
        /// QueryInterface that throws InvalidCastException if the object lacks that interface.
        /// </summary>
        [DispId(18)]
        object HandleToObject([MarshalAs(UnmanagedType.BStr)] [In()] string Handle);

        /// <summary>
        /// Counterpart of HandleToObject keyed by the numeric ObjectID. The LONG_PTR alias is
        /// recorded, but .NET carries the value as a 64-bit long, so pass the ObjectID exactly as
        /// it was read.
        /// </summary>
        [DispId(19)]
        object ObjectIdToObject([ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")] [In()] long ObjectID);
    }

    /// <summary>
    /// Members shared by drawable objects: identity (Handle, ObjectID, OwnerID), display
    /// properties, extended data and geometric edits. IAcadText and IAcadMText repeat many of these
    /// members under the same DispIds instead of deriving from this interface. A reference of
    /// either type therefore becomes IAcadEntity only through an explicit cast, which queries the
    /// COM object.
    /// </summary>
    [CompilerGenerated()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("AB9F53A4-BA00-499B-BE4C-D178EC67FFCC")]
    public interface IAcadEntity {
        /// <summary>
        /// A read-only BSTR that can be passed back to IAcadDatabase.HandleToObject to reach this
        /// object again.
        /// </summary>
        [DispId(1024)]
        string Handle {
            [DispId(1024)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// AppName goes in as a BSTR and selects whose extended data is read. The two results come
        /// back only through the out VARIANTs, so nothing the caller puts in them is sent.
        /// </summary>
        [DispId(1026)]
        void GetXData([MarshalAs(UnmanagedType.BStr)] [In()] string AppName, [MarshalAs(UnmanagedType.Struct)] [Out()] out object XDataType, [MarshalAs(UnmanagedType.Struct)] [Out()] out object XDataValue);
        
        /// <summary>
        /// Takes the same pair of VARIANTs, in the same order, that GetXData fills. Both are sent
        /// in-only, and no value comes back.
        /// </summary>
        [DispId(1027)]
        void SetXData([MarshalAs(UnmanagedType.Struct)] [In()] object XDataType, [MarshalAs(UnmanagedType.Struct)] [In()] object XDataValue);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so success is known only from the absence of an
        /// exception. The .NET wrapper itself stays alive until released.
        /// </summary>
        [DispId(1028)]
        void Delete();

        [DispId(1025)]
        string ObjectName {
            [DispId(1025)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// A 64-bit long carrying the LONG_PTR alias on both the property and its getter. The
        /// number pairs with IAcadDatabase.ObjectIdToObject.
        /// </summary>
        [DispId(1029)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
        long ObjectID {
            [DispId(1029)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
            get;
        }

        /// <summary>
        /// Returned as a raw IDispatch typed object rather than a typed interface. Its members are
        /// reached only after a cast or through dynamic late binding.
        /// </summary>
        [DispId(1030)]
        object Application {
            [DispId(1030)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Marshalled as an interface pointer and typed IAcadDatabase, giving a path from any
        /// entity back to its database and from there to ModelSpace or TextStyles.
        /// </summary>
        [DispId(1031)]
        IAcadDatabase Database {
            [DispId(1031)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// VariantBool marshalling maps the COM VARIANT_BOOL values -1 and 0 to true and false.
        /// </summary>
        [DispId(1032)]
        bool HasExtensionDictionary {
            [DispId(1032)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
        }

        /// <summary>
        /// Same 64-bit LONG_PTR form as ObjectID, so an OwnerID can be handed to ObjectIdToObject
        /// to reach the owning object.
        /// </summary>
        [DispId(1034)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
        long OwnerID {
            [DispId(1034)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
            get;
        }

        /// <summary>
        /// Returned as a VARIANT typed object, whereas Application asks for IDispatch. In both
        /// cases the caller casts before use.
        /// </summary>
        [DispId(1035)]
        object Document {
            [DispId(1035)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Layer and Linetype are exchanged as BSTR names. Any validation of the name happens only
        /// on the remote side, which reports a failure as an exception.
        /// </summary>
        [DispId(1281)]
        string Layer {
            [DispId(1281)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1281)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        [DispId(1282)]
        string Linetype {
            [DispId(1282)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1282)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Sent and received as VARIANT_BOOL, so true and false map to -1 and 0 on the COM side.
        /// </summary>
        [DispId(1284)]
        bool Visible {
            [DispId(1284)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(1284)]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            [param: In()]
            set;
        }

        /// <summary>
        /// NumberOfObjects and AngleToFill pass as a plain int and double, while CenterPoint is a
        /// VARIANT. All created objects come back inside a single VARIANT that the caller must
        /// unpack and cast element by element.
        /// </summary>
        [DispId(1285)]
        object ArrayPolar(int NumberOfObjects, double AngleToFill, [MarshalAs(UnmanagedType.Struct)] [In()] object CenterPoint);
        
        /// <summary>
        /// All six inputs are plain values: counts as int, distances as double. The created objects
        /// return as one VARIANT, the same as ArrayPolar.
        /// </summary>
        [DispId(1286)]
        object ArrayRectangular(int NumberOfRows, int NumberOfColumns, int NumberOfLevels, double DistBetweenRows, double DistBetweenCols, double DistBetweenLevels);
        
        /// <summary>
        /// The flag is sent as VARIANT_BOOL in-only, and nothing comes back.
        /// </summary>
        [DispId(1287)]
        void Highlight([MarshalAs(UnmanagedType.VariantBool)] [In()] bool HighlightFlag);
        
        /// <summary>
        /// The copy comes back typed object. Casting it to IAcadEntity or a more specific interface
        /// performs a QueryInterface on the new COM object.
        /// </summary>
        [DispId(1288)]
        object Copy();
        
        /// <summary>
        /// Both points are VARIANTs sent in-only. The entity is changed in place, so no new object
        /// is returned, unlike Copy and Mirror.
        /// </summary>
        [DispId(1289)]
        void Move([MarshalAs(UnmanagedType.Struct)] [In()] object FromPoint, [MarshalAs(UnmanagedType.Struct)] [In()] object ToPoint);
        
        /// <summary>
        /// BasePoint is a VARIANT and RotationAngle a plain double, so no angle conversion happens
        /// during marshalling.
        /// </summary>
        [DispId(1290)]
        void Rotate([MarshalAs(UnmanagedType.Struct)] [In()] object BasePoint, double RotationAngle);
        
        /// <summary>
        /// Takes two VARIANT points and a double angle, in that order. Like Rotate, it returns
        /// nothing.
        /// </summary>
        [DispId(1291)]
        void Rotate3D([MarshalAs(UnmanagedType.Struct)] [In()] object Point1, [MarshalAs(UnmanagedType.Struct)] [In()] object Point2, double RotationAngle);
        
        /// <summary>
        /// Unlike Move and Rotate this returns a value, an object that must be cast before use.
        /// </summary>
        [DispId(1292)]
        object Mirror([MarshalAs(UnmanagedType.Struct)] [In()] object Point1, [MarshalAs(UnmanagedType.Struct)] [In()] object Point2);
        
        /// <summary>
        /// Takes three VARIANT points in-only and, like Mirror, returns an object to cast.
        /// </summary>
        [DispId(1293)]
        object Mirror3D([MarshalAs(UnmanagedType.Struct)] [In()] object Point1, [MarshalAs(UnmanagedType.Struct)] [In()] object Point2, [MarshalAs(UnmanagedType.Struct)] [In()] object point3);
        
        /// <summary>
        /// ScaleFactor is a plain double sent as is. Any rejection of a zero or negative factor can
        /// only come from the remote call.
        /// </summary>
        [DispId(1294)]
        void ScaleEntity([MarshalAs(UnmanagedType.Struct)] [In()] object BasePoint, double ScaleFactor);
        
        /// <summary>
        /// The whole matrix goes across as one VARIANT, so a .NET array is boxed and passed in a
        /// single argument.
        /// </summary>
        [DispId(1295)]
        void TransformBy([MarshalAs(UnmanagedType.Struct)] [In()] object TransformationMatrix);
        
        /// <summary>
        /// Takes no arguments and returns nothing; an error surfaces only as an exception.
        /// </summary>
        [DispId(1296)]
        void Update();
        
        /// <summary>
        /// Both corners arrive only through the out VARIANTs, so the locals need no value
        /// beforehand. Each must be unpacked before use.
        /// </summary>
        [DispId(1297)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] [Out()] out object MinPoint, [MarshalAs(UnmanagedType.Struct)] [Out()] out object MaxPoint);

        /// <summary>
        /// A read-only BSTR, separate from ObjectName under DispId 1025.
        /// </summary>
        [DispId(1397)]
        string EntityName {
            [DispId(1397)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// An int with no MarshalAs, so it arrives as a 32-bit integer. Of the interfaces here,
        /// IAcadEntity and IAcadText declare it, while IAcadMText does not.
        /// </summary>
        [DispId(1398)]
        int EntityType {
            [DispId(1398)]
            get;
        }

        /// <summary>
        /// Material and EntityTransparency are both exchanged as BSTRs. Transparency is a string
        /// rather than a number here, so any parsing or formatting is up to the caller.
        /// </summary>
        [DispId(1399)]
        string Material {
            [DispId(1399)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1399)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        [DispId(1401)]
        string EntityTransparency {
            [DispId(1401)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1401)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// FHidden in TypeLibFunc only affects how type browsers list the member. The call still
        /// binds through DispId 1141 like any other.
        /// </summary>
        [DispId(1141)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Erase();

        /// <summary>
        /// A plain BSTR in both directions, under DispId 1299.
        /// </summary>
        [DispId(1299)]
        string PlotStyleName {
            [DispId(1299)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1299)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// Multiline text view. Its own members (text, style, size, spacing, fill) use low DispIds,
    /// followed by the entity members under the same DispIds as in IAcadEntity. Reaching it from
    /// ModelSpace.Item needs a cast from IAcadEntity, which queries the COM object for this Guid
    /// and throws InvalidCastException when it is not supported.
    /// </summary>
    [CompilerGenerated()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("234A241F-CF00-4CAB-8072-809A1367FEB6")]
    public interface IAcadMText {

        /// <summary>
        /// FieldCode is DispId 14 here but DispId 17 in IAcadText. DispIds are resolved per
        /// interface, so a member copied between interfaces must keep the id of its own interface.
        /// The result is marshalled as a BSTR.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FieldCode();

        /// <summary>
        /// The text content, read and written as a BSTR under DispId 1.
        /// </summary>
        [DispId(1)]
        string TextString {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// A BSTR style name. It can name an entry that IAcadTextStyles.Item or Add returns, whose
        /// Name property gives the same string.
        /// </summary>
        [DispId(2)]
        string StyleName {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(2)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Width and Height are plain doubles; the ACAD_REAL alias is informational only.
        /// </summary>
        [DispId(5)]
        double Width {
            [DispId(5)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            get;
            [DispId(5)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            set;
        }

        /// <summary>
        /// Height shares DispId 6 with IAcadText.Height, but IAcadTextStyle uses DispId 3, another
        /// case where ids are per interface.
        /// </summary>
        [DispId(6)]
        double Height {
            [DispId(6)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            get;
            [DispId(6)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            set;
        }

        /// <summary>
        /// A VARIANT point under DispId 8, while IAcadText puts InsertionPoint at DispId 11.
        /// </summary>
        [DispId(8)]
        object InsertionPoint {
            [DispId(8)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(8)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            set;
        }

        /// <summary>
        /// A VARIANT vector in both directions; its layout is decided by the remote side.
        /// </summary>
        [DispId(9)]
        object Normal {
            [DispId(9)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(9)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            set;
        }

        /// <summary>
        /// LineSpacingFactor and LineSpacingDistance are separate doubles under DispIds 10 and 12.
        /// Each write sends only its own value.
        /// </summary>
        [DispId(10)]
        double LineSpacingFactor {
            [DispId(10)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            get;
            [DispId(10)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            set;
        }

        [DispId(12)]
        double LineSpacingDistance {
            [DispId(12)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            get;
            [DispId(12)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            set;
        }

        /// <summary>
        /// Exchanged as VARIANT_BOOL under DispId 13.
        /// </summary>
        [DispId(13)]
        bool BackgroundFill {
            [DispId(13)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(13)]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            [param: In()]
            set;
        }

        /// <summary>
        /// From here the entity members repeat those of IAcadEntity under the same DispIds, so a
        /// Handle read here works with IAcadDatabase.HandleToObject in the same way.
        /// </summary>
        [DispId(1024)]
        string Handle {
            [DispId(1024)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1026)]
        void GetXData([MarshalAs(UnmanagedType.BStr)] [In()] string AppName, [MarshalAs(UnmanagedType.Struct)] [Out()] out object XDataType, [MarshalAs(UnmanagedType.Struct)] [Out()] out object XDataValue);

        [DispId(1027)]
        void SetXData([MarshalAs(UnmanagedType.Struct)] [In()] object XDataType, [MarshalAs(UnmanagedType.Struct)] [In()] object XDataValue);

        [DispId(1028)]
        void Delete();

        [DispId(1025)]
        string ObjectName {
            [DispId(1025)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1029)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
        long ObjectID {
            [DispId(1029)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
            get;
        }

        [DispId(1030)]
        object Application {
            [DispId(1030)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Gives the owning database directly, without first casting to IAcadEntity.
        /// </summary>
        [DispId(1031)]
        IAcadDatabase Database {
            [DispId(1031)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1032)]
        bool HasExtensionDictionary {
            [DispId(1032)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
        }

        [DispId(1034)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
        long OwnerID {
            [DispId(1034)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
            get;
        }

        [DispId(1035)]
        object Document {
            [DispId(1035)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        [DispId(1281)]
        string Layer {
            [DispId(1281)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1281)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        [DispId(1282)]
        string Linetype {
            [DispId(1282)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1282)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The ACAD_NOUNITS alias marks a unitless double. IAcadEntity as declared here has no
        /// LinetypeScale, so it is reachable only through IAcadMText or IAcadText.
        /// </summary>
        [DispId(1283)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_NOUNITS")]
        double LinetypeScale {
            [DispId(1283)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_NOUNITS")]
            get;
            [DispId(1283)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_NOUNITS")]
            set;
        }

        [DispId(1284)]
        bool Visible {
            [DispId(1284)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(1284)]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Same argument layout and DispId as IAcadEntity.ArrayPolar; the result is a VARIANT to
        /// unpack.
        /// </summary>
        [DispId(1285)]
        object ArrayPolar(int NumberOfObjects, double AngleToFill, [MarshalAs(UnmanagedType.Struct)] [In()] object CenterPoint);

        [DispId(1286)]
        object ArrayRectangular(int NumberOfRows, int NumberOfColumns, int NumberOfLevels, double DistBetweenRows, double DistBetweenCols, double DistBetweenLevels);

        [DispId(1287)]
        void Highlight([MarshalAs(UnmanagedType.VariantBool)] [In()] bool HighlightFlag);

        [DispId(1288)]
        object Copy();

        [DispId(1289)]
        void Move([MarshalAs(UnmanagedType.Struct)] [In()] object FromPoint, [MarshalAs(UnmanagedType.Struct)] [In()] object ToPoint);

        [DispId(1290)]
        void Rotate([MarshalAs(UnmanagedType.Struct)] [In()] object BasePoint, double RotationAngle);

        [DispId(1291)]
        void Rotate3D([MarshalAs(UnmanagedType.Struct)] [In()] object Point1, [MarshalAs(UnmanagedType.Struct)] [In()] object Point2, double RotationAngle);

        [DispId(1292)]
        object Mirror([MarshalAs(UnmanagedType.Struct)] [In()] object Point1, [MarshalAs(UnmanagedType.Struct)] [In()] object Point2);

        [DispId(1293)]
        object Mirror3D([MarshalAs(UnmanagedType.Struct)] [In()] object Point1, [MarshalAs(UnmanagedType.Struct)] [In()] object Point2, [MarshalAs(UnmanagedType.Struct)] [In()] object point3);

        [DispId(1294)]
        void ScaleEntity([MarshalAs(UnmanagedType.Struct)] [In()] object BasePoint, double ScaleFactor);

        [DispId(1295)]
        void TransformBy([MarshalAs(UnmanagedType.Struct)] [In()] object TransformationMatrix);

        [DispId(1296)]
        void Update();

        /// <summary>
        /// Both corners come back only through the out VARIANTs, the same as in IAcadEntity.
        /// </summary>
        [DispId(1297)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] [Out()] out object MinPoint, [MarshalAs(UnmanagedType.Struct)] [Out()] out object MaxPoint);

        [DispId(1397)]
        string EntityName {
            [DispId(1397)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1399)]
        string Material {
            [DispId(1399)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1399)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        [DispId(1401)]
        string EntityTransparency {
            [DispId(1401)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1401)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Hidden from type browsers only; it is still callable by DispId 1141.
        /// </summary>
        [DispId(1141)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Erase();

        [DispId(1299)]
        string PlotStyleName {
            [DispId(1299)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1299)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// Entities held in model space, plus block-level members such as Name, Origin and xref and
    /// dynamic-block flags. DefaultMember makes Item the default member for late-bound callers.
    /// Count and Item together give indexed access to each IAcadEntity.
    /// </summary>
    [CompilerGenerated()]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("34BD05D6-AC90-4409-8D22-D7B3C820E32B")]
    public interface IAcadModelSpace {
        /// <summary>
        /// Read-only count under DispId 1536. Together with Item it bounds an indexed walk over the
        /// entities.
        /// </summary>
        [DispId(1536)]
        int Count {
            get;
        }

        /// <summary>
        /// Returns IAcadEntity directly. The VARIANT index is sent as given, and an index the
        /// remote side rejects comes back as an exception.
        /// </summary>
        [DispId(0)]
        IAcadEntity Item([MarshalAs(UnmanagedType.Struct)] [In()] object Index);

        /// <summary>
        /// Name is read and written as a BSTR under DispId 1537.
        /// </summary>
        [DispId(1537)]
        string Name {
            [DispId(1537)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1537)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// A VARIANT point in both directions, with the same handling as the entity point
        /// properties.
        /// </summary>
        [DispId(1538)]
        object Origin {
            [DispId(1538)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1538)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            set;
        }

        /// <summary>
        /// ClassName passes as a BSTR, and the new object returns typed object for the caller to
        /// cast.
        /// </summary>
        [DispId(1539)]
        object AddCustomObject([MarshalAs(UnmanagedType.BStr)] [In()] string ClassName);

        /// <summary>
        /// ObjectList goes in as one VARIANT, so a .NET array is boxed whole. The created objects
        /// return as a VARIANT to unpack.
        /// </summary>
        [DispId(1566)]
        object AddRegion([MarshalAs(UnmanagedType.Struct)] [In()] object ObjectList);

        [DispId(1024)]
        string Handle {
            [DispId(1024)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1026)]
        void GetXData([MarshalAs(UnmanagedType.BStr)] [In()] string AppName, [MarshalAs(UnmanagedType.Struct)] [Out()] out object XDataType, [MarshalAs(UnmanagedType.Struct)] [Out()] out object XDataValue);

        [DispId(1027)]
        void SetXData([MarshalAs(UnmanagedType.Struct)] [In()] object XDataType, [MarshalAs(UnmanagedType.Struct)] [In()] object XDataValue);

        [DispId(1028)]
        void Delete();

        [DispId(1025)]
        string ObjectName {
            [DispId(1025)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// IsLayout, IsXRef and IsDynamicBlock are read-only VARIANT_BOOL flags.
        /// </summary>
        [DispId(1582)]
        bool IsLayout {
            [DispId(1582)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
        }

        [DispId(1584)]
        bool IsXRef {
            [DispId(1584)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
        }

        /// <summary>
        /// Typed IAcadDatabase, so ModelSpace, TextStyles and the handle and ID lookups work on it
        /// the same way as on the main database.
        /// </summary>
        [DispId(1589)]
        IAcadDatabase XRefDatabase {
            [DispId(1589)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Unload, Reload and Detach take no input and return nothing, so failure is seen only as
        /// an exception.
        /// </summary>
        [DispId(1591)]
        void Unload();

        [DispId(1592)]
        void Reload();

        /// <summary>
        /// The only input, bPrefixName, is sent as VARIANT_BOOL.
        /// </summary>
        [DispId(1593)]
        void Bind([MarshalAs(UnmanagedType.VariantBool)] [In()] bool bPrefixName);

        [DispId(1594)]
        void Detach();

        /// <summary>
        /// Path and Comments are read-write BSTRs under DispIds 1596 and 1597.
        /// </summary>
        [DispId(1596)]
        string Path {
            [DispId(1596)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1596)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        [DispId(1597)]
        string Comments {
            [DispId(1597)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1597)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// A read-write VARIANT_BOOL under DispId 1599.
        /// </summary>
        [DispId(1599)]
        bool Explodable {
            [DispId(1599)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(1599)]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            [param: In()]
            set;
        }

        [DispId(1141)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Erase();

        [DispId(1601)]
        bool IsDynamicBlock {
            [DispId(1601)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
        }

        /// <summary>
        /// The identity members here use the same DispIds as in IAcadEntity, so ObjectID feeds
        /// ObjectIdToObject here too.
        /// </summary>
        [DispId(1029)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
        long ObjectID {
            [DispId(1029)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
            get;
        }

        [DispId(1030)]
        object Application {
            [DispId(1030)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1031)]
        IAcadDatabase Database {
            [DispId(1031)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1032)]
        bool HasExtensionDictionary {
            [DispId(1032)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
        }

        [DispId(1034)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
        long OwnerID {
            [DispId(1034)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
            get;
        }

        [DispId(1035)]
        object Document {
            [DispId(1035)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
    }

    /// <summary>
    /// Single-line text view. Its own members (text, style, height, rotation, oblique angle,
    /// alignment, generation flags, mirroring flags) come first, followed by entity members under
    /// the same DispIds as in IAcadEntity. It does not derive from IAcadEntity, so moving between
    /// the two needs a cast, which queries the COM object.
    /// </summary>
    [CompilerGenerated()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("C55A31FC-EF95-428D-B7BB-083A692DFC8C")]
    public interface IAcadText {

        /// <summary>
        /// DispId 17 here against 14 in IAcadMText; the result is a BSTR.
        /// </summary>
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FieldCode();

        /// <summary>
        /// The text content as a BSTR under DispId 1, the same id IAcadMText uses for its
        /// TextString.
        /// </summary>
        [DispId(1)]
        string TextString {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        [DispId(2)]
        string StyleName {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(2)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// A plain double under DispId 6; ACAD_REAL adds no conversion.
        /// </summary>
        [DispId(6)]
        double Height {
            [DispId(6)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            get;
            [DispId(6)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            set;
        }

        /// <summary>
        /// A double carrying the ACAD_ANGLE alias, which records intent only. No unit conversion
        /// happens during marshalling, so the value is sent exactly as given.
        /// </summary>
        [DispId(7)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_ANGLE")]
        double Rotation {
            [DispId(7)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_ANGLE")]
            get;
            [DispId(7)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_ANGLE")]
            set;
        }

        /// <summary>
        /// A unitless double under DispId 8, which in IAcadMText is InsertionPoint. Each id counts
        /// only within its own interface.
        /// </summary>
        [DispId(8)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_NOUNITS")]
        double ScaleFactor {
            [DispId(8)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_NOUNITS")]
            get;
            [DispId(8)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_NOUNITS")]
            set;
        }

        /// <summary>
        /// Another ACAD_ANGLE double, passed through unchanged, the same as Rotation.
        /// </summary>
        [DispId(9)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_ANGLE")]
        double ObliqueAngle {
            [DispId(9)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_ANGLE")]
            get;
            [DispId(9)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_ANGLE")]
            set;
        }

        /// <summary>
        /// TextAlignmentPoint and InsertionPoint are separate VARIANT points under DispIds 10 and
        /// 11.
        /// </summary>
        [DispId(10)]
        object TextAlignmentPoint {
            [DispId(10)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(10)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            set;
        }

        [DispId(11)]
        object InsertionPoint {
            [DispId(11)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(11)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            set;
        }

        [DispId(12)]
        object Normal {
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(12)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            set;
        }

        /// <summary>
        /// A plain int in both directions under DispId 13. IAcadTextStyle exposes a property of the
        /// same name under DispId 7.
        /// </summary>
        [DispId(13)]
        int TextGenerationFlag {
            [DispId(13)]
            get;
            [DispId(13)]
            [param: In()]
            set;
        }

        /// <summary>
        /// A plain double under DispId 14.
        /// </summary>
        [DispId(14)]
        double Thickness {
            [DispId(14)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            get;
            [DispId(14)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            set;
        }

        /// <summary>
        /// UpsideDown and Backward are independent VARIANT_BOOL flags, so setting one sends only
        /// that flag.
        /// </summary>
        [DispId(15)]
        bool UpsideDown {
            [DispId(15)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(15)]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            [param: In()]
            set;
        }

        [DispId(16)]
        bool Backward {
            [DispId(16)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(16)]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The identity and entity members below mirror IAcadEntity by DispId. Handle, ObjectID and
        /// OwnerID work with the database lookups in the same way.
        /// </summary>
        [DispId(1024)]
        string Handle {
            [DispId(1024)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1026)]
        void GetXData([MarshalAs(UnmanagedType.BStr)] [In()] string AppName, [MarshalAs(UnmanagedType.Struct)] [Out()] out object XDataType, [MarshalAs(UnmanagedType.Struct)] [Out()] out object XDataValue);

        [DispId(1027)]
        void SetXData([MarshalAs(UnmanagedType.Struct)] [In()] object XDataType, [MarshalAs(UnmanagedType.Struct)] [In()] object XDataValue);

        [DispId(1028)]
        void Delete();

        [DispId(1025)]
        string ObjectName {
            [DispId(1025)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1029)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
        long ObjectID {
            [DispId(1029)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
            get;
        }

        [DispId(1030)]
        object Application {
            [DispId(1030)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1031)]
        IAcadDatabase Database {
            [DispId(1031)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1032)]
        bool HasExtensionDictionary {
            [DispId(1032)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
        }

        [DispId(1034)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
        long OwnerID {
            [DispId(1034)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
            get;
        }

        [DispId(1035)]
        object Document {
            [DispId(1035)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        [DispId(1281)]
        string Layer {
            [DispId(1281)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1281)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        [DispId(1282)]
        string Linetype {
            [DispId(1282)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1282)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The same unitless LinetypeScale as in IAcadMText, under DispId 1283.
        /// </summary>
        [DispId(1283)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_NOUNITS")]
        double LinetypeScale {
            [DispId(1283)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_NOUNITS")]
            get;
            [DispId(1283)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_NOUNITS")]
            set;
        }

        [DispId(1284)]
        bool Visible {
            [DispId(1284)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(1284)]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            [param: In()]
            set;
        }

        [DispId(1285)]
        object ArrayPolar(int NumberOfObjects, double AngleToFill, [MarshalAs(UnmanagedType.Struct)] [In()] object CenterPoint);

        [DispId(1286)]
        object ArrayRectangular(int NumberOfRows, int NumberOfColumns, int NumberOfLevels, double DistBetweenRows, double DistBetweenCols, double DistBetweenLevels);

        [DispId(1287)]
        void Highlight([MarshalAs(UnmanagedType.VariantBool)] [In()] bool HighlightFlag);

        [DispId(1288)]
        object Copy();

        [DispId(1289)]
        void Move([MarshalAs(UnmanagedType.Struct)] [In()] object FromPoint, [MarshalAs(UnmanagedType.Struct)] [In()] object ToPoint);

        [DispId(1290)]
        void Rotate([MarshalAs(UnmanagedType.Struct)] [In()] object BasePoint, double RotationAngle);

        [DispId(1291)]
        void Rotate3D([MarshalAs(UnmanagedType.Struct)] [In()] object Point1, [MarshalAs(UnmanagedType.Struct)] [In()] object Point2, double RotationAngle);

        [DispId(1292)]
        object Mirror([MarshalAs(UnmanagedType.Struct)] [In()] object Point1, [MarshalAs(UnmanagedType.Struct)] [In()] object Point2);

        [DispId(1293)]
        object Mirror3D([MarshalAs(UnmanagedType.Struct)] [In()] object Point1, [MarshalAs(UnmanagedType.Struct)] [In()] object Point2, [MarshalAs(UnmanagedType.Struct)] [In()] object point3);

        [DispId(1294)]
        void ScaleEntity([MarshalAs(UnmanagedType.Struct)] [In()] object BasePoint, double ScaleFactor);

        [DispId(1295)]
        void TransformBy([MarshalAs(UnmanagedType.Struct)] [In()] object TransformationMatrix);

        [DispId(1296)]
        void Update();

        [DispId(1297)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] [Out()] out object MinPoint, [MarshalAs(UnmanagedType.Struct)] [Out()] out object MaxPoint);

        [DispId(1397)]
        string EntityName {
            [DispId(1397)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Present here as in IAcadEntity, as a 32-bit int under DispId 1398.
        /// </summary>
        [DispId(1398)]
        int EntityType {
            [DispId(1398)]
            get;
        }

        [DispId(1399)]
        string Material {
            [DispId(1399)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1399)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        [DispId(1401)]
        string EntityTransparency {
            [DispId(1401)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1401)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Hidden from type browsers only; it is still invoked through DispId 1141.
        /// </summary>
        [DispId(1141)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Erase();

        [DispId(1299)]
        string PlotStyleName {
            [DispId(1299)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1299)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// One entry of the text style table, with file names, default sizes, angle, flags and a font
    /// description read through GetFont and written through SetFont. Name is read-only here, so a
    /// style gets its name when IAcadTextStyles.Add creates it.
    /// </summary>
    [CompilerGenerated()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("739F20C7-25D3-431E-88B7-B7824CA4D7BC")]
    public interface IAcadTextStyle {

        /// <summary>
        /// A BSTR file name, read and written as is.
        /// </summary>
        [DispId(1)]
        string BigFontFile {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The member name is lower-case as declared. Binding goes by DispId 2, not by name, so the
        /// casing does not affect the call.
        /// </summary>
        [DispId(2)]
        string fontFile {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(2)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Height is DispId 3 here, unlike the text interfaces where it is DispId 6. LastHeight is
        /// a separate double under DispId 4.
        /// </summary>
        [DispId(3)]
        double Height {
            [DispId(3)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            get;
            [DispId(3)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            set;
        }

        [DispId(4)]
        double LastHeight {
            [DispId(4)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            get;
            [DispId(4)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            set;
        }

        /// <summary>
        /// Read-only through this interface. A name is given only through IAcadTextStyles.Add.
        /// </summary>
        [DispId(5)]
        string Name {
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// An ACAD_ANGLE double passed through without conversion.
        /// </summary>
        [DispId(6)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_ANGLE")]
        double ObliqueAngle {
            [DispId(6)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_ANGLE")]
            get;
            [DispId(6)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_ANGLE")]
            set;
        }

        /// <summary>
        /// A plain int under DispId 7, against DispId 13 for the same-named property on IAcadText.
        /// </summary>
        [DispId(7)]
        int TextGenerationFlag {
            [DispId(7)]
            get;
            [DispId(7)]
            [param: In()]
            set;
        }

        [DispId(8)]
        double Width {
            [DispId(8)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            get;
            [DispId(8)]
            [param: ComAliasName("Autodesk.AutoCAD.Interop.Common.ACAD_REAL")]
            set;
        }

        /// <summary>
        /// All five results come back through out parameters: the typeface as a BSTR, Bold and
        /// Italic as VARIANT_BOOL, and Charset and PitchAndFamily as plain ints. Nothing is sent in
        /// them.
        /// </summary>
        [DispId(9)]
        void GetFont([MarshalAs(UnmanagedType.BStr)] [Out()] out string TypeFace, [MarshalAs(UnmanagedType.VariantBool)] [Out()] out bool Bold, [MarshalAs(UnmanagedType.VariantBool)] [Out()] out bool Italic, out int Charset, out int PitchAndFamily);

        /// <summary>
        /// The identity members that follow use the same DispIds as on the entity interfaces.
        /// </summary>
        [DispId(1024)]
        string Handle {
            [DispId(1024)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1026)]
        void GetXData([MarshalAs(UnmanagedType.BStr)] [In()] string AppName, [MarshalAs(UnmanagedType.Struct)] [Out()] out object XDataType, [MarshalAs(UnmanagedType.Struct)] [Out()] out object XDataValue);

        [DispId(1027)]
        void SetXData([MarshalAs(UnmanagedType.Struct)] [In()] object XDataType, [MarshalAs(UnmanagedType.Struct)] [In()] object XDataValue);

        [DispId(1028)]
        void Delete();

        [DispId(1141)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Erase();

        [DispId(1025)]
        string ObjectName {
            [DispId(1025)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1029)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
        long ObjectID {
            [DispId(1029)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
            get;
        }

        [DispId(1030)]
        object Application {
            [DispId(1030)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1031)]
        IAcadDatabase Database {
            [DispId(1031)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1032)]
        bool HasExtensionDictionary {
            [DispId(1032)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
        }

        [DispId(1034)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
        long OwnerID {
            [DispId(1034)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
            get;
        }

        [DispId(1035)]
        object Document {
            [DispId(1035)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// The five parameters match GetFont in order and type, all in-only. Values read by GetFont
        /// can be passed back here in the same positions with one of them changed.
        /// </summary>
        [DispId(10)]
        void SetFont([MarshalAs(UnmanagedType.BStr)] [In()] string TypeFace, [MarshalAs(UnmanagedType.VariantBool)] [In()] bool Bold, [MarshalAs(UnmanagedType.VariantBool)] [In()] bool Italic, [In()] int Charset, [In()] int PitchAndFamily);
    }

    /// <summary>
    /// The text style table. Add creates a style by name, and Count with Item gives indexed access.
    /// DefaultMember makes Item the default member for late-bound callers.
    /// </summary>
    [CompilerGenerated()]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("6464273B-23A6-40D9-B408-6B7A3429892D")]
    public interface IAcadTextStyles {
        /// <summary>
        /// Sends the new name as a BSTR and returns the style typed IAcadTextStyle. That name is
        /// the one its read-only Name property reports.
        /// </summary>
        [DispId(2)]
        IAcadTextStyle Add([MarshalAs(UnmanagedType.BStr)] [In()] string Name);

        /// <summary>
        /// Read-only count under DispId 1. It pairs with Item for indexed access.
        /// </summary>
        [DispId(1)]
        int Count {
            get;
        }

        /// <summary>
        /// The index is a VARIANT, so a boxed int or a name string can be given. A rejected index
        /// comes back as an exception.
        /// </summary>
        [DispId(0)]
        IAcadTextStyle Item([MarshalAs(UnmanagedType.Struct)] [In()] object Index);

        [DispId(1024)]
        string Handle {
            [DispId(1024)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1026)]
        void GetXData([MarshalAs(UnmanagedType.BStr)] [In()] string AppName, [MarshalAs(UnmanagedType.Struct)] [Out()] out object XDataType, [MarshalAs(UnmanagedType.Struct)] [Out()] out object XDataValue);

        [DispId(1027)]
        void SetXData([MarshalAs(UnmanagedType.Struct)] [In()] object XDataType, [MarshalAs(UnmanagedType.Struct)] [In()] object XDataValue);

        [DispId(1028)]
        void Delete();

        [DispId(1141)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Erase();

        [DispId(1025)]
        string ObjectName {
            [DispId(1025)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1029)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
        long ObjectID {
            [DispId(1029)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
            get;
        }

        [DispId(1030)]
        object Application {
            [DispId(1030)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1031)]
        IAcadDatabase Database {
            [DispId(1031)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1032)]
        bool HasExtensionDictionary {
            [DispId(1032)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
        }

        [DispId(1034)]
        [ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
        long OwnerID {
            [DispId(1034)]
            [return: ComAliasName("Autodesk.AutoCAD.Interop.Common.LONG_PTR")]
            get;
        }

        [DispId(1035)]
        object Document {
            [DispId(1035)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
    }
}
#pragma warning restore 1591
