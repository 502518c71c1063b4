/*
 * Wraps a menu entry of the external COM server. Each member is an extern stub that the runtime
 * forwards to the COM object. It offers the common focus, highlight, state-dump, context-menu and
 * child-lookup calls under the same dispatch ids as the sibling wrappers, plus Select.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
	/// <summary>
	/// Constructing the class asks COM for an object with this Guid as class id. ClassInterface
	/// value 0 means it is reached only through its two interfaces.
	/// </summary>
	[ClassInterface((short) 0), Guid("9A976E88-409E-4A9D-A97B-0BDB8561155E"), ComImport]
	public class GuiMenuClass : IGuiMenuTarget, GuiMenu
	{
		// Methods
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32024)]
		public virtual extern void SetFocus();

		[DispId(32039)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);

		/// <summary>
		/// The string parameter is marshalled as a BSTR, and the result comes back as a
		/// GuiCollection interface reference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31194)]
		public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32068)]
		public virtual extern void ShowContextMenu();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(32029)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);

		[DispId(32026)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		[DispId(32034)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32035)]
		public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32036)]
		public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		/// <summary>
		/// Select takes no arguments and returns nothing, so it acts only on the entry this wrapper
		/// is bound to.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(33300)]
		public virtual extern void Select();
	}
}
