/*
 * Wraps a main window of an external COM server for .NET callers. Every member is an extern stub
 * that the runtime forwards to the COM object, so no logic runs in managed code. Callers typically
 * find child controls through the FindBy methods and then act on the window through focus, key,
 * layout, screenshot and dialog calls. Members shared with the sibling wrapper classes carry the
 * same dispatch ids, so a late-bound caller uses one id whatever the object's type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
	/// <summary>
	/// ComImport with this Guid makes constructing the class ask COM for an object with that class
	/// id. ClassInterface value 0 means no class interface is generated, so the object is reached
	/// only through the two interfaces listed.
	/// </summary>
	[ComImport, Guid("6A0DC9FE-5FF8-47E9-A547-3D0A9AD9BF17")]
	[ClassInterface((short) 0)]
	public class GuiMainWindowClass : ISapMainWindowTarget, GuiMainWindow
	{
		// Methods
		[DispId(32029)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);

		/// <summary>
		/// Differs from FindByNameEx only in taking the type as a BSTR string rather than an int.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(32026)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		[DispId(32034)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(32035)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		/// <summary>
		/// Collection-returning counterpart of FindByNameEx, with the same parameter types.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(32036)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		[DispId(32024)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void SetFocus();

		/// <summary>
		/// InnerObject is marshalled as a VARIANT. When it is left out, the interop layer passes a
		/// missing-value VARIANT.
		/// </summary>
		[DispId(32039)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32412)]
		public virtual extern bool IsVKeyAllowed(int VKey);

		/// <summary>
		/// Takes the same integer key code as IsVKeyAllowed, so a code can be checked before it is
		/// sent.
		/// </summary>
		[DispId(32411)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void SendVKey(int VKey);

		/// <summary>
		/// TypeLibFunc flag 0x40 marks this method hidden in the type library, so tools that read
		/// it may not list the method, but it stays callable.
		/// </summary>
		[DispId(32407)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[TypeLibFunc(0x40)]
		public virtual extern void MoveWindow(int Left, int Top, int Width, int Height);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32408)]
		public virtual extern void Iconify();

		[DispId(32409)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void Restore();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32410)]
		public virtual extern void Maximize();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32415)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string HardCopy([MarshalAs(UnmanagedType.BStr)] string Filename, [Optional, MarshalAs(UnmanagedType.Struct)] object ImageType);

		/// <summary>
		/// Unlike HardCopy, the result comes back as a VARIANT object, so callers must cast it
		/// themselves.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(32441)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern object HardCopyToMemory([Optional, MarshalAs(UnmanagedType.Struct)] object ImageType);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32414)]
		public virtual extern void Close();

		/// <summary>
		/// Icon, type and result are raw ints, and nothing here converts them to or from the
		/// GuiMessageBox enums.
		/// </summary>
		[DispId(32419)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int ShowMessageBox([MarshalAs(UnmanagedType.BStr)] string Title, [MarshalAs(UnmanagedType.BStr)] string Text, int MsgIcon, int MsgType);

		[DispId(32429)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void TabForward();

		[DispId(32430)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void TabBackward();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32431)]
		public virtual extern void JumpForward();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32432)]
		public virtual extern void JumpBackward();

		[DispId(32418)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void ResizeWorkingPane(int Width, int Height, bool ThrowOnFail);

		/// <summary>
		/// Has the same signature as ResizeWorkingPane and differs only in dispatch id, so the COM
		/// server alone decides how the two differ.
		/// </summary>
		[DispId(32442)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void ResizeWorkingPaneEx(int Width, int Height, bool ThrowOnFail);
	}
}
