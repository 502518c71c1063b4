/*
 * Declares a COM import class whose members have no managed bodies: the runtime routes each extern
 * call to the underlying COM object, passing strings as BSTRs and object arguments as VARIANTs.
 * Callers use it to find child components by id or by name and type, and to send keys, move or
 * resize the window, capture it, show message boxes and step through fields. No state is held on
 * the managed side because the class has no fields. The COM object keeps all window state, so each
 * call acts on whatever that state is when the call is made.
 */
namespace AldaDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Runtime-callable wrapper for the modal window coclass; ClassInterfaceType.None means callers
    /// reach members only through the listed interfaces, and the Guid must match the registered
    /// coclass or activation fails.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("0630B56F-6B7B-4F8B-A0CD-D78F3D017D21")]
    [ComImport]
    public class GuiModalWindowClass : GuiModalWindow, AldaDex.ISapModalWindowTarget {
        /// <summary>
        /// Every extern here is bound by the runtime to the COM vtable, so the DispId must stay
        /// equal to the interface's or late-bound calls reach the wrong member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32029)]
        public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct), Optional] object Raise);
        /// <summary>
        /// Looks up one component by name plus a type given as a string, where FindById above takes
        /// a single id; FindByNameEx below takes the type as an int instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32026)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [DispId(32034)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        /// <summary>
        /// Returns a collection rather than one component, so several matches for the same name and
        /// type can come back from a single call; FindAllByNameEx below is the int-typed
        /// counterpart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32035)]
        public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32036)]
        public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32024)]
        public virtual extern void SetFocus();
        /// <summary>
        /// The return is marshaled as a 4-byte native BOOL, so any nonzero value reads as true.
        /// InnerObject is optional; when a C# caller omits it, Type.Missing is passed and reaches
        /// the COM side as a missing VARIANT.
        /// </summary>
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public virtual extern bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);
        /// <summary>
        /// Takes the same int key code that SendVKey below accepts, so a caller can test a code
        /// before sending it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Bool)]
        [DispId(32412)]
        public virtual extern bool IsVKeyAllowed(int VKey);
        [DispId(32411)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SendVKey(int VKey);
        /// <summary>
        /// FHidden keeps the member out of type-library browsers, but it can still be called.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(32407)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MoveWindow(int Left, int Top, int Width, int Height);
        /// <summary>
        /// Iconify, Restore and Maximize take no arguments and return nothing; any result shows
        /// only in the window's state on the COM side.
        /// </summary>
        [DispId(32408)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Iconify();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32409)]
        public virtual extern void Restore();
        [DispId(32410)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Maximize();
        /// <summary>
        /// Filename goes across as a BSTR and the string result comes back as one. ImageType may be
        /// omitted like the other optional VARIANT parameters.
        /// </summary>
        [DispId(32415)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string HardCopy([MarshalAs(UnmanagedType.BStr)] string Filename, [Optional, MarshalAs(UnmanagedType.Struct)] object ImageType);
        /// <summary>
        /// Unlike HardCopy, this takes no file name and hands its result back as a VARIANT
        /// unwrapped into object, so the caller must inspect the returned object's type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32441)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object HardCopyToMemory([Optional, MarshalAs(UnmanagedType.Struct)] object ImageType);
        [DispId(32414)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Close();
        /// <summary>
        /// MsgIcon and MsgType travel as plain ints, and the int result is returned unchanged; the
        /// shown code does not define the meaning of those values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32419)]
        public virtual extern int ShowMessageBox([MarshalAs(UnmanagedType.BStr)] string Title, [MarshalAs(UnmanagedType.BStr)] string Text, int MsgIcon, int MsgType);
        /// <summary>
        /// TabForward and TabBackward form a pair, as do JumpForward and JumpBackward further down;
        /// all four take no arguments and return nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32429)]
        public virtual extern void TabForward();
        [DispId(32430)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TabBackward();
        [DispId(32431)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void JumpForward();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32432)]
        public virtual extern void JumpBackward();
    }
}
