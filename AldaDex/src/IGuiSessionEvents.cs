/*
 * Declares the dispatch-only COM event interface that a session object raises, plus one delegate
 * type for each of its events. A sink implementing ISapSessionEvents is called through IDispatch
 * by DispId, so each method's id and parameter marshaling must match the COM type library. The
 * delegates repeat the same parameter lists so managed handlers can be typed per event. Session
 * and component arguments arrive as COM interface pointers, text as BSTRs and loosely typed data
 * as VARIANTs.
 */
namespace AldaDex
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface id the COM side asks for when a sink connects. InterfaceType 2
    /// makes the interface IDispatch-only, so calls are routed by DispId and not by method order:
    /// reordering members is harmless, but changing an id is not.
    /// </summary>
    [ComImport, Guid("67A71FA4-9381-4061-B3BB-74A545C75874"), TypeLibType((short)4096), InterfaceType((short)2)]
    public interface ISapSessionEvents
    {
        /// <summary>
        /// CommandArray arrives as a VARIANT boxed into object, so the marshaler sets its concrete
        /// .NET type from whatever the COM source sends.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x500)]
        void Change([MarshalAs(UnmanagedType.Interface)] GuiSession Session, [MarshalAs(UnmanagedType.Interface)] GuiComponent Component, [MarshalAs(UnmanagedType.Struct)] object CommandArray);
        /// <summary>
        /// StartRequest and EndRequest take only the session. Their ids 0x202 and 0x203 sit apart
        /// from the 0x50x range used by most other events, and each must equal the type library's
        /// value for a call to reach this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x202)]
        void StartRequest([MarshalAs(UnmanagedType.Interface)] GuiSession Session);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x203)]
        void EndRequest([MarshalAs(UnmanagedType.Interface)] GuiSession Session);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x503)]
        void Destroy([MarshalAs(UnmanagedType.Interface)] GuiSession Session);
        /// <summary>
        /// The numeric id and the four description slots are plain values set by the COM source.
        /// Nothing here names, checks or combines them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x204)]
        void Error([MarshalAs(UnmanagedType.Interface)] GuiSession Session, int ErrorId, [MarshalAs(UnmanagedType.BStr)] string Desc1, [MarshalAs(UnmanagedType.BStr)] string Desc2, [MarshalAs(UnmanagedType.BStr)] string Desc3, [MarshalAs(UnmanagedType.BStr)] string Desc4);
        /// <summary>
        /// Hit carries a component typed as GuiComponent plus an InnerObject string, while
        /// ContextMenu and FocusChanged below narrow the component to GuiVComponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x501)]
        void Hit([MarshalAs(UnmanagedType.Interface)] GuiSession Session, [MarshalAs(UnmanagedType.Interface)] GuiComponent Component, [MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x502)]
        void ContextMenu([MarshalAs(UnmanagedType.Interface)] GuiSession Session, [MarshalAs(UnmanagedType.Interface)] GuiVComponent Component);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x504)]
        void AutomationFCode([MarshalAs(UnmanagedType.Interface)] GuiSession Session, [MarshalAs(UnmanagedType.BStr)] string FunctionCode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x505)]
        void Activated([MarshalAs(UnmanagedType.Interface)] GuiSession Session);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x506)]
        void FocusChanged([MarshalAs(UnmanagedType.Interface)] GuiSession Session, [MarshalAs(UnmanagedType.Interface)] GuiVComponent NewFocusedControl);
    }

    /// <summary>
    /// Each delegate copies the parameter list and marshaling of the interface method with the same
    /// name, and ComVisible(false) keeps these managed-only types out of what COM sees. Changing a
    /// method signature above needs the matching delegate changed too, or handlers and sink will
    /// disagree.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISapSessionEvents_ActivatedEventHandler([MarshalAs(UnmanagedType.Interface)] GuiSession Session);

    [ComVisible(false)]
    public delegate void ISapSessionEvents_AutomationFCodeEventHandler([MarshalAs(UnmanagedType.Interface)] GuiSession Session, [MarshalAs(UnmanagedType.BStr)] string FunctionCode);

    [ComVisible(false)]
    public delegate void ISapSessionEvents_ChangeEventHandler([MarshalAs(UnmanagedType.Interface)] GuiSession Session, [MarshalAs(UnmanagedType.Interface)] GuiComponent Component, [MarshalAs(UnmanagedType.Struct)] object CommandArray);

    [ComVisible(false)]
    public delegate void ISapSessionEvents_ContextMenuEventHandler([MarshalAs(UnmanagedType.Interface)] GuiSession Session, [MarshalAs(UnmanagedType.Interface)] GuiVComponent Component);

    [ComVisible(false)]
    public delegate void ISapSessionEvents_DestroyEventHandler([MarshalAs(UnmanagedType.Interface)] GuiSession Session);

    [ComVisible(false)]
    public delegate void ISapSessionEvents_EndRequestEventHandler([MarshalAs(UnmanagedType.Interface)] GuiSession Session);

    /// <summary>
    /// Takes six parameters in the same order as Error, so a sink can forward its arguments
    /// unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISapSessionEvents_ErrorEventHandler([MarshalAs(UnmanagedType.Interface)] GuiSession Session, int ErrorId, [MarshalAs(UnmanagedType.BStr)] string Desc1, [MarshalAs(UnmanagedType.BStr)] string Desc2, [MarshalAs(UnmanagedType.BStr)] string Desc3, [MarshalAs(UnmanagedType.BStr)] string Desc4);

    [ComVisible(false)]
    public delegate void ISapSessionEvents_FocusChangedEventHandler([MarshalAs(UnmanagedType.Interface)] GuiSession Session, [MarshalAs(UnmanagedType.Interface)] GuiVComponent NewFocusedControl);

    [ComVisible(false)]
    public delegate void ISapSessionEvents_HitEventHandler([MarshalAs(UnmanagedType.Interface)] GuiSession Session, [MarshalAs(UnmanagedType.Interface)] GuiComponent Component, [MarshalAs(UnmanagedType.BStr)] string InnerObject);

    [ComVisible(false)]
    public delegate void ISapSessionEvents_StartRequestEventHandler([MarshalAs(UnmanagedType.Interface)] GuiSession Session);
}
