/*
 * Declares a COM dispatch interface for a few utility calls: showing a message box, and opening,
 * writing to and closing a file identified by an int. Each call is late-bound through IDispatch
 * using the DispId on its member, so declaration order has no effect on which member runs.
 * OpenFile returns an int, and CloseFile, Write and WriteLine each take an int File, so a caller
 * can carry that value from the open through the writes to the close.
 */
namespace AldaDex {
    /// <summary>
    /// The Guid must match the interface id the COM server exposes. ComImport marks the type as
    /// defined by COM, and InterfaceIsIDispatch routes every call through IDispatch::Invoke rather
    /// than a vtable.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("CA4EBB1B-DDE1-443D-A3EB-A8ACEC1C688F")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ISapUtils {
        
        /// <summary>
        /// Title and Text are marshaled as BSTRs, the icon and type codes pass through as plain
        /// ints, and the int result is whatever the COM side returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(34200)]
        int ShowMessageBox([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, int MsgIcon, int MsgType);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(34201)]
        int OpenFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(34202)]
        void CloseFile(int File);
        
        /// <summary>
        /// Write and WriteLine have identical signatures, so only their DispIds, 34203 and 34204,
        /// tell the COM side which one was called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(34203)]
        void Write(int File, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(34204)]
        void WriteLine(int File, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
    }
}
