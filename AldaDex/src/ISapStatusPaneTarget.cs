/*
 * Declares a small COM dual interface that covers only focus, highlighting, state dumping and
 * showing the context menu, with each call forwarded by the runtime to the external object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual)]
    [Guid("CB077A56-8DD1-414D-A948-72E5BB5BCEDB")]
	[ComImport]
    public interface ISapStatusPaneTarget
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32024)]
        void SetFocus();
            
		/// <summary>
		/// These DispIds equal the ones given to the same four members in the other target
		/// interfaces shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32039)]
        bool Visualize(
			[In] bool On,
			[MarshalAs(UnmanagedType.Struct), In, Optional] object InnerObject);
            
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(31194)]
        GuiCollection DumpState(
			[In] string InnerObject);
            
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32068)]
        void ShowContextMenu();
    }
}
