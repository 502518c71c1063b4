/*
 * Declares a late-bound COM dispatch interface through which managed code drives a modal window
 * object owned by an external COM server. The runtime supplies every member: each call becomes an
 * IDispatch invocation keyed by the member's DispId, with strings sent as BSTRs and object
 * arguments as VARIANTs. Lookup methods return wrapped child components or collections. The other
 * members act on the window itself: focus, keys, sizing, screenshots, message boxes and tab moves.
 * No state is kept on the managed side.
 */
namespace AldaDex
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Because the interface is dispatch-only, each member's DispId, not its declaration order,
    /// selects what the server runs, so members may be reordered but their DispIds must stay as
    /// they are; the Guid is the interface id the runtime requests when a COM object is cast to
    /// this type.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("BA48D1B4-F6E6-4ED9-9CAA-3C46F18161A5")]
    [ComImport]
    public interface ISapModalWindowTarget
    {
        // Methods
        [DispId(32029)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);
        
        /// <summary>
        /// Looks up one component by a name and a type name, both passed as BSTRs; the returned
        /// interface pointer is wrapped as a GuiComponent.
        /// </summary>
        [DispId(32026)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Same lookup as FindByName, but the type is given as an int and the call goes out under
        /// its own DispId.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32034)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// Returns every match for the name and type pair as a collection rather than a single
        /// component.
        /// </summary>
        [DispId(32035)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32036)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFocus();
        
        /// <summary>
        /// InnerObject is optional; when it is omitted, the runtime sends a missing VARIANT in its
        /// place.
        /// </summary>
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);
        
        /// <summary>
        /// Takes the same int key code as SendVKey, so a key can be tested here before it is sent.
        /// </summary>
        [DispId(32412)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsVKeyAllowed(int VKey);
        
        [DispId(32411)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SendVKey(int VKey);
        
        /// <summary>
        /// The hidden flag only keeps this member out of type library browsers; it is still called
        /// by DispId like the others.
        /// </summary>
        [DispId(32407)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveWindow(int Left, int Top, int Width, int Height);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32408)]
        void Iconify();
        
        [DispId(32409)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Restore();
        
        [DispId(32410)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Maximize();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32415)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string HardCopy([MarshalAs(UnmanagedType.BStr)] string Filename, [Optional, MarshalAs(UnmanagedType.Struct)] object ImageType);
        
        /// <summary>
        /// Like HardCopy but without a file name; the result arrives as a VARIANT unpacked into
        /// object, so callers must check its runtime type.
        /// </summary>
        [DispId(32441)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object HardCopyToMemory([Optional, MarshalAs(UnmanagedType.Struct)] object ImageType);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32414)]
        void Close();
        
        /// <summary>
        /// Title and text go as BSTRs and the icon and type as ints; the int result is passed
        /// straight back from the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32419)]
        int ShowMessageBox([MarshalAs(UnmanagedType.BStr)] string Title, [MarshalAs(UnmanagedType.BStr)] string Text, int MsgIcon, int MsgType);
        
        /// <summary>
        /// Tab and jump moves come in forward and backward pairs with no arguments, each under its
        /// own DispId.
        /// </summary>
        [DispId(32429)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TabForward();
        
        [DispId(32430)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TabBackward();
        
        [DispId(32431)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void JumpForward();
        
        [DispId(32432)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void JumpBackward();
    }
}
