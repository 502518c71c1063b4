/*
 * Wraps a map control of the external COM server. Every member is an extern stub forwarded by the
 * runtime, with dispatch ids matching the sibling wrappers for shared members. Beyond the common
 * focus, highlight, state-dump and child-lookup calls, it adds three context-menu selection entry
 * points.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
	/// <summary>
	/// TypeLibType flag 2 marks the class as creatable in the type library. ClassInterface value 0
	/// suppresses a generated class interface.
	/// </summary>
	[ComImport, TypeLibType((short) 2), Guid("46619EF7-69B9-4731-AA2E-3F3B0E8F8FCB")]
	[ClassInterface((short) 0)]
	public class GuiMapClass : ISapMapTarget, GuiMap
	{
		// Methods
		[DispId(32024)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void SetFocus();

		[DispId(32039)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);

		/// <summary>
		/// Takes an inner-object string and returns a GuiCollection. This is a different wrapper
		/// type from the GuiComponentCollection returned by the FindAll methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31194)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

		[DispId(32068)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void ShowContextMenu();

		/// <summary>
		/// Raise is an optional VARIANT. When it is omitted, a missing-value VARIANT is passed.
		/// </summary>
		[DispId(32029)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(32026)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		[DispId(32034)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		[DispId(32035)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(32036)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		/// <summary>
		/// Picks a context menu entry by function code. The next two methods pick one by visible
		/// text or by a position description, and all three take a single BSTR.
		/// </summary>
		[DispId(34100)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);

		[DispId(34101)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);

		[DispId(34102)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);
	}
}
