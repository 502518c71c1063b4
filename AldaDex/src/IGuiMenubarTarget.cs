/*
 * Describes a menu bar object that lives in a COM server and is reached only by late binding.
 * InterfaceType(2) makes the runtime send every call through IDispatch::Invoke using the DispId,
 * so those numbers, not the method names or their declaration order, must match the server.
 * Callers get an instance by casting a COM object obtained elsewhere, and the lookup methods
 * return further COM wrappers typed as GuiComponent, GuiComponentCollection or GuiCollection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
	/// <summary>
	/// The Guid is the identity checked when a native object is cast to this interface, so changing
	/// it makes that cast fail.
	/// </summary>
	[TypeLibType(4096)]
	[InterfaceType(2)]
	[Guid("3ED82B8C-EDC7-490A-84F7-D152463255B0")]
	[ComImport]
	public interface IGuiMenubarTarget
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32024)]
		void SetFocus();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32039)]
		bool Visualize(bool On, [Optional][MarshalAs(UnmanagedType.Struct)] object InnerObject);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31194)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32068)]
		void ShowContextMenu();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32029)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional][MarshalAs(UnmanagedType.Struct)] object Raise);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32026)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32034)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32035)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32036)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
	}
}
