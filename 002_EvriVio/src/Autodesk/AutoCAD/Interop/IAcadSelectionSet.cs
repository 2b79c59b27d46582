/*
 * Wraps a named set of entities over IDispatch. Item is the DefaultMember with DispId 0 and
 * returns an IAcadEntity for an untyped Index, and Count gives the size. The remaining calls add,
 * remove, clear or otherwise act on the set's contents. Instances come from the selection-set
 * properties of IAcadDocument.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop
{
	[DefaultMember("Item")]
	[Guid("43820684-2C5B-4682-B644-AD703C70A611")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAcadSelectionSet
	{
		[DispId(0)]
		Autodesk.AutoCAD.Interop.Common.IAcadEntity Item([In] object Index);

		[DispId(1)]
		int Count
		{
			[DispId(1)]
			get;
		}

		[DispId(2)]
		string Name
		{
			[DispId(2)]
			get;
		}

		[DispId(6)]
		IAcadApplication Application
		{
			[DispId(6)]
			get;
		}

		[DispId(3)]
		void Highlight([In] bool bFlag);

		[DispId(4)]
		void Erase();

		[DispId(5)]
		void Update();

		/// <summary>
		/// AddItems and RemoveItems take their array of entities marshalled as a VARIANT.
		/// </summary>
		[DispId(7)]
		void AddItems([In][MarshalAs(UnmanagedType.Struct)] object pSelSet);

		[DispId(8)]
		void RemoveItems([In][MarshalAs(UnmanagedType.Struct)] object Objects);

		[DispId(9)]
		void Clear();

		[DispId(14)]
		void Delete();
	}
}
