/*
 * Declares a COM dispatch interface of four callbacks: a session being created, a session being
 * destroyed, a session's main window handle being ignored, and an error carrying an id and four
 * description strings. Alongside it are delegate types that let managed code hold handlers for
 * those callbacks. The session callbacks hand over the session itself as a GuiSession interface,
 * while IgnoreSession receives only a window handle, so handlers for it get no session object.
 */
namespace AldaDex {
    /// <summary>
    /// DispIds, not declaration order, select the member. Error is declared last yet carries 2004,
    /// between DestroySession's 2003 and IgnoreSession's 2005, so reordering these declarations
    /// changes nothing but editing an id does.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("53404125-E1FF-45CD-B335-3001C7628E72")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DsellerexEvents {
        
        /// <summary>
        /// CreateSession and DestroySession receive the session as a COM interface pointer, which
        /// the runtime wraps as GuiSession before the managed code sees it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2002)]
        void CreateSession([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] GuiSession Session);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2003)]
        void DestroySession([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] GuiSession Session);
        
        /// <summary>
        /// SessionMainWindowHandle is a 32-bit int tagged with the stdole.OLE_HANDLE alias. The
        /// alias records the type-library type, but the value itself crosses as a plain integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2005)]
        void IgnoreSession([global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")] int SessionMainWindowHandle);
        
        /// <summary>
        /// Error delivers a numeric id followed by four separate BSTR descriptions in a fixed
        /// order, so a handler must read them by position.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2004)]
        void Error(int ErrorId, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Desc1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Desc2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Desc3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Desc4);
    }
    
    /// <summary>
    /// The handler delegates mirror the event members one for one and must keep the same parameter
    /// types and marshaling. ComVisible(false) keeps them out of COM export.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DsellerexEvents_ErrorEventHandler(int ErrorId, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Desc1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Desc2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Desc3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Desc4);
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DsellerexEvents_CreateSessionEventHandler([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] GuiSession Session);
    
    /// <summary>
    /// The delegate keeps the OLE_HANDLE alias on its int so its signature stays identical to
    /// IgnoreSession's.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DsellerexEvents_IgnoreSessionEventHandler([global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")] int SessionMainWindowHandle);
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DsellerexEvents_DestroySessionEventHandler([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] GuiSession Session);
}
