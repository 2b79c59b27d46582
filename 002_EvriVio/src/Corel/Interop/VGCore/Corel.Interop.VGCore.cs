/*
 * Declares the late-bound COM surface used to find and rewrite text in an open drawing. From
 * IVGApplication, the active document or selection leads through IVGShapeRange and IVGShapes to
 * each IVGShape, then through IVGText to an IVGTextRange, whose text, font, character set and
 * language are read or replaced. Every interface dispatches by DispId through IDispatch. The
 * collection interfaces derive from IEnumerable, so foreach works on them, and the installed fonts
 * can be listed through IVGFontList.
 */
namespace Corel.Interop.VGCore {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Reflection;
    
    
    /// <summary>
    /// Application object -- Main object
    /// </summary>
    [CompilerGenerated()]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B058000B-9AA4-44FD-9547-4F91EB757AC4")]
    public interface IVGApplication {
        
        /// <summary>
        /// Returns the application object itself, typed IVGApplication.
        /// </summary>
        [DispId(1610743808)]
        IVGApplication Application {
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Entry point to the current document; its SelectionRange returns the same kind of range
        /// as ActiveSelectionRange.
        /// </summary>
        [DispId(1610743813)]
        IVGDocument ActiveDocument {
            [DispId(1610743813)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// ActiveSelection is typed as a single IVGShape under its own DispId, whereas
        /// ActiveSelectionRange returns the selection as an IVGShapeRange.
        /// </summary>
        [DispId(1610743846)]
        IVGShape ActiveSelection {
            [DispId(1610743846)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743849)]
        IVGShapeRange ActiveSelectionRange {
            [DispId(1610743849)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A single IVGShape under DispId 1610743852, a value IVGDocument reuses for
        /// SelectionRange. Ids are resolved per interface, so the two do not clash.
        /// </summary>
        [DispId(1610743852)]
        IVGShape ActiveShape {
            [DispId(1610743852)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Gives the installed font names through IVGFontList; a name taken from it can be assigned
        /// to IVGTextRange.Font.
        /// </summary>
        [DispId(1610743824)]
        IVGFontList FontList {
            [DispId(1610743824)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Sent and received as VARIANT_BOOL.
        /// </summary>
        [DispId(1610743810)]
        bool Visible {
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(1610743810)]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// Document object
    /// </summary>
    [CompilerGenerated()]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B0580024-9AA4-44FD-9547-4F91EB757AC4")]
    public interface IVGDocument {
        
        /// <summary>
        /// Same DispId number as IVGApplication.ActiveShape, which is harmless because each
        /// interface is its own id space.
        /// </summary>
        [DispId(1610743852)]
        IVGShapeRange SelectionRange {
            [DispId(1610743852)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// A read-only list of font names that supports foreach, Count and an int indexer.
    /// </summary>
    [CompilerGenerated()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B0580039-9AA4-44FD-9547-4F91EB757AC4")]
    public interface IVGFontList : IEnumerable {

        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The runtime wraps the enumerator the remote
        /// side returns as an IEnumerator. The new modifier hides IEnumerable.GetEnumerator, so
        /// foreach over an IVGFontList binds to this declaration.
        /// </summary>
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        [DispId(1610743812)]
        int Count {
            [DispId(1610743812)]
            get;
        }

        /// <summary>
        /// An int indexer returning each font name as a BSTR. DispId 0 makes it the default value
        /// member.
        /// </summary>
        [DispId(0)]
        string this[int Index] {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// a Shape object
    /// </summary>
    [CompilerGenerated()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B058005D-9AA4-44FD-9547-4F91EB757AC4")]
    public interface IVGShape {
        
        /// <summary>
        /// Gets/Sets whether the Shape is selected (Boolean)
        /// </summary>
        [DispId(1610743890)]
        bool Selected {
            [DispId(1610743890)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(1610743890)]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Gets the collection of shapes inside *this shape
        /// </summary>
        [DispId(1610743814)]
        IVGShapes Shapes {
            [DispId(1610743814)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Marshalled as I4, so the 32-bit value is cast to cdrShapeType. A number with no named
        /// member still arrives, as an unnamed value of that enum.
        /// </summary>
        [DispId(1610743828)]
        cdrShapeType Type {
            [DispId(1610743828)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
        }

        /// <summary>
        /// The text object of this shape, from which Story or Selection yields an IVGTextRange.
        /// </summary>
        [DispId(1610743831)]
        IVGText Text {
            [DispId(1610743831)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// a ShapeRange object
    /// </summary>
    [CompilerGenerated()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B058005E-9AA4-44FD-9547-4F91EB757AC4")]
    public interface IVGShapeRange : IEnumerable {
        /// <summary>
        /// Like the other interfaces here, this one binds through IDispatch by DispId, so only the
        /// members that are called need to be declared, in any order.
        /// </summary>
        [DispId(1610743812)]
        int Count {
            [DispId(1610743812)]
            get;
        }
        
        /// <summary>
        /// IndexOrName travels as a VARIANT, so a boxed int or a string is sent as given.
        /// </summary>
        [DispId(0)]
        IVGShape this[object IndexOrName] {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Gives the shapes of the range as an IVGShapes collection.
        /// </summary>
        [DispId(1610743929)]
        IVGShapes Shapes {
            [DispId(1610743929)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// a Shapes object - a collection of Shape objects
    /// </summary>
    [CompilerGenerated()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B058005F-9AA4-44FD-9547-4F91EB757AC4")]
    public interface IVGShapes : IEnumerable {
        /// <summary>
        /// This one too binds through IDispatch by DispId.
        /// </summary>
        [DispId(1610743812)]
        int Count {
            [DispId(1610743812)]
            get;
        }

        /// <summary>
        /// Same VARIANT index as IVGShapeRange's indexer, under DispId 0.
        /// </summary>
        [DispId(0)]
        IVGShape this[object IndexOrName] {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// a Text object--a Shape has one of these
    /// </summary>
    [CompilerGenerated()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B0580071-9AA4-44FD-9547-4F91EB757AC4")]
    public interface IVGText {
        
        /// <summary>
        /// Gets a TextRange object, which represents the user's selected text. 
        /// </summary>
        [DispId(1610743840)]
        IVGTextRange Selection {
            [DispId(1610743840)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Gets the text story object - the block of text associated with this shape
        /// </summary>
        [DispId(1610743839)]
        IVGTextRange Story {
            [DispId(1610743839)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// a TextRange object - a block of text
    /// </summary>
    [CompilerGenerated()]
    [DefaultMember("Text")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B0580078-9AA4-44FD-9547-4F91EB757AC4")]
    public interface IVGTextRange {
        
        /// <summary>
        /// DispId 0 together with DefaultMember("Text") makes this the value a late-bound caller
        /// gets from the range itself.
        /// </summary>
        [DispId(0)]
        string Text {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// A font name as a BSTR, for example one taken from IVGFontList.
        /// </summary>
        [DispId(1610743835)]
        string Font {
            [DispId(1610743835)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610743835)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }

        /// <summary>
        /// CharSet and LanguageID carry no DispId, unlike Text and Font. The dispatch identifier
        /// used for them is therefore not fixed by this declaration.
        /// </summary>
        int CharSet {
            get;
            [param: In()]
            set;
        }

        int LanguageID {
            get;
            [param: In()]
            set;
        }

        /// <summary>
        /// Sends new text together with LanguageID, CharSet and Font in one call, with no DispId
        /// attribute. The int order is LanguageID then CharSet, the reverse of the property order
        /// above, so positional arguments must follow this signature.
        /// </summary>
        void Replace([MarshalAs(UnmanagedType.BStr)] [In()] string Text, [In()] int LanguageID,
            [In()] int CharSet, [MarshalAs(UnmanagedType.BStr)] [In()] string Font);
    }
}
