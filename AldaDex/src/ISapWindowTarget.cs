/*
 * Declares the late-bound COM contract through which managed code drives one server-side window:
 * finding child components by id or name, moving focus and highlighting, sending virtual keys,
 * changing position and state, capturing images, showing message boxes and stepping between
 * fields. The interface is ComImport and dispatch-only, so the runtime supplies the proxy and each
 * call becomes an IDispatch::Invoke keyed by the member's DispId, with no managed code behind the
 * members. Nothing is cached on this side, so every call reaches the server, and the interface
 * itself imposes no call order. Arguments and results are marshaled as BSTR, VARIANT, int or
 * interface pointers exactly as attributed.
 */
using System;

namespace AldaDex {
    /// <summary>
    /// Dispatch-only COM interface. FindById, FindByName, FindByNameEx, FindAllByName,
    /// FindAllByNameEx, SetFocus and Visualize reuse the DispIds of ISapVContainerTarget, so an id
    /// change has to be made on both interfaces. Declaration order is free because binding is by
    /// DispId.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("E09CEC66-A6BA-4A4B-A918-B921DBAC3D75")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ISapWindowTarget {
        
        /// <summary>
        /// Id is a required BSTR. Raise is an optional VARIANT that is sent as Type.Missing when
        /// omitted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32029)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindById([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.Optional] object Raise);
        
        /// <summary>
        /// FindByName narrows the lookup with a second BSTR, Type, passed as text, while
        /// FindByNameEx below takes the same narrowing as an int. The result comes back as an
        /// interface pointer wrapped for managed use. This declaration does not say what the server
        /// returns when nothing matches, so callers should be ready for a null before using the
        /// result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32026)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindByName([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Same lookup as FindByName except that Type is an int, sent by value with no mapping or
        /// validation here. Its id 32034 is not next to FindByName's 32026, so the ids of related
        /// members cannot be worked out by counting.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32034)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindByNameEx([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// FindAllByName returns a GuiComponentCollection instead of a single GuiComponent, and
        /// takes Name and Type as two BSTRs in the same way FindByName does.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32035)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// The Ex form of the collection lookup takes Type as an int, mirroring FindByNameEx. The
        /// ids 32034, 32035 and 32036 run consecutively across FindByNameEx, FindAllByName and
        /// FindAllByNameEx, even though they are declared apart.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32036)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponentCollection FindAllByNameEx([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// SetFocus takes no arguments and returns nothing, so a caller cannot learn from this call
        /// alone whether focus actually moved.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32024)]
        void SetFocus();
        
        /// <summary>
        /// Visualize returns a bool, which dispatch carries as a VARIANT_BOOL from the server.
        /// InnerObject is a VARIANT, so any object or value can be passed, and when it is left out
        /// the server receives Type.Missing rather than a null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32039)]
        bool Visualize(bool On, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.Optional] object InnerObject);
        
        /// <summary>
        /// IsVKeyAllowed and SendVKey take the same int VKey. Checking first with IsVKeyAllowed is
        /// up to the caller, since nothing here chains the two calls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32412)]
        bool IsVKeyAllowed(int VKey);
        
        /// <summary>
        /// SendVKey returns nothing, so unlike IsVKeyAllowed it gives the caller no value from
        /// which to tell whether the key was acted on. Its DispId 32411 sits directly below
        /// IsVKeyAllowed's 32412.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32411)]
        void SendVKey(int VKey);
        
        /// <summary>
        /// FHidden only hides MoveWindow from type-library browsers; it remains an ordinary
        /// dispatch member callable from C#. The four ints are passed through as given, with no
        /// range check on this side.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32407)]
        void MoveWindow(int Left, int Top, int Width, int Height);
        
        /// <summary>
        /// Iconify, Restore and Maximize take no arguments and return nothing. Their DispIds 32408,
        /// 32409 and 32410 follow MoveWindow's 32407 in sequence, so the four window-state members
        /// form one consecutive run.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32408)]
        void Iconify();
        
        /// <summary>
        /// Restore has no parameter for a size or position, so a caller that needs exact bounds has
        /// to use MoveWindow instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32409)]
        void Restore();
        
        /// <summary>
        /// Maximize, like Iconify and Restore, reports no result, so if the final window state
        /// matters it has to be checked through another call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32410)]
        void Maximize();
        
        /// <summary>
        /// HardCopy takes a target file name and returns a BSTR. HardCopyToMemory takes no name and
        /// returns a VARIANT, so its result has to be cast or inspected before use. ImageType is
        /// optional on both and is sent as Type.Missing when left out.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32415)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string HardCopy([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Filename, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.Optional] object ImageType);

        /// <summary>
        /// The VARIANT result of HardCopyToMemory becomes whatever managed object the runtime maps
        /// its variant type to, so code should test the runtime type rather than assume one. Its
        /// DispId 32441 lies well outside the run around HardCopy's 32415, so the two cannot be
        /// paired by id.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32441)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object HardCopyToMemory([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.Optional] object ImageType);
        
        /// <summary>
        /// Close takes no arguments and returns nothing. Nothing on this side marks the reference
        /// as closed, so later calls through the same interface are still dispatched and their
        /// outcome is decided by the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32414)]
        void Close();
        
        /// <summary>
        /// This has the same signature as ISapUtils.ShowMessageBox but uses DispId 32419 instead of
        /// 34200, so the two calls are not interchangeable between the interfaces.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32419)]
        int ShowMessageBox([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, int MsgIcon, int MsgType);
        
        /// <summary>
        /// TabForward, TabBackward, JumpForward and JumpBackward take no arguments and use the
        /// consecutive DispIds 32429 to 32432. Each id has to stay in step with the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32429)]
        void TabForward();
        
        /// <summary>
        /// TabBackward has no count parameter, so moving several steps has to be done with repeated
        /// calls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32430)]
        void TabBackward();
        
        /// <summary>
        /// JumpForward and JumpBackward differ from the Tab pair here only by DispId, 31 and 32 in
        /// the run. The declaration shows no other difference, so how a jump differs from a tab is
        /// defined by the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32431)]
        void JumpForward();
        
        /// <summary>
        /// JumpBackward is void, so if it fails, the caller learns of it only through an exception
        /// raised by the COM call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32432)]
        void JumpBackward();
    }
}
