/*
 * Wraps a message window of the external COM server. It offers only focus, highlight, state-dump
 * and context-menu calls, and no child lookups.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
	/// <summary>
	/// ComImport with this Guid ties construction to the COM class id. ClassInterface value 0
	/// leaves the two listed interfaces as the only way in.
	/// </summary>
	[Guid("AEDD7FA0-5E72-4EC9-A8EE-B23FA50D8903"), ComImport, ClassInterface((short) 0)]
	public class GuiMessageWindowClass : ISapMessageWindowTarget, GuiMessageWindow
	{
		// Methods
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32024)]
		public virtual extern void SetFocus();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32039)]
		public virtual extern bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(31194)]
		public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

		[DispId(32068)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void ShowContextMenu();
	}
}
