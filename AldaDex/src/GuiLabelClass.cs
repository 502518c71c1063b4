/*
 * Declares a COM-backed label class whose extern methods have no managed body; the runtime
 * forwards each call to the COM object reached through ISapLabelTarget and GuiLabel.
 */
namespace AldaDex {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	[Guid("c7dbbabb-a48d-4ebd-9bb4-05a3391a6c3b")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class GuiLabelClass : ISapLabelTarget, GuiLabel {
		
		/// <summary>
		/// The first four members repeat the dispatch ids and signatures of the HTML viewer class,
		/// so the same late-bound calls work on both.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32024)]
		public virtual extern void SetFocus();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32039)]
		public virtual extern bool Visualize(bool On, [Optional] [MarshalAs(UnmanagedType.Struct)] object InnerObject);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31194)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32068)]
		public virtual extern void ShowContextMenu();
		
		/// <summary>
		/// Takes a property name as a BSTR and returns a BSTR; GetListPropertyNonRec below has the
		/// same signature under dispatch id 32104.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32103)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetListProperty([MarshalAs(UnmanagedType.BStr)] string Property);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32104)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetListPropertyNonRec([MarshalAs(UnmanagedType.BStr)] string Property);
	}
}
