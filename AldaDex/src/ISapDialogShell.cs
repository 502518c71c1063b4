/*
 * Declares the dispatch-only COM interface through which managed code drives a dialog shell
 * object. The runtime calls each member through IDispatch using the DispId on it, so neither its
 * position nor its C# name matters. String arguments cross as BSTRs, and object arguments and
 * results cross as VARIANTs. Found elements come back as interface pointers wrapped in
 * GuiComponent or GuiComponentCollection. The missing-XML-documentation warning is switched off
 * for these public members and restored after the namespace, so it still applies to later code.
 */
#pragma warning disable 1591

namespace AldaDex
{
    /// <summary>
    /// ComImport with a fixed GUID binds this type to an existing COM interface rather than
    /// defining a new one, and 4096 is TypeLibTypeFlags.FDispatchable. A cast to this type queries
    /// the COM object for this GUID, so changing the GUID makes such casts fail.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2431C959-F442-4389-B2FE-A17429328ACC")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapDialogShell
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(32024)]
        void SetFocus();

        /// <summary>
        /// InnerObject is optional and marshalled as a VARIANT, so callers may leave it out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32039)]
        bool Visualize(bool On, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object InnerObject);

        [System.Runtime.InteropServices.DispIdAttribute(31194)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiCollection DumpState([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InnerObject);

        [System.Runtime.InteropServices.DispIdAttribute(32068)]
        void ShowContextMenu();

        /// <summary>
        /// FindById through FindAllByNameEx, along with SetFocus, Visualize, DumpState and
        /// ShowContextMenu, carry the same DispIds in ISapEAIViewer2DTarget, ISapEAIViewer3DTarget
        /// and ISapGosContainerTarget.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32029)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindById([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object Raise);

        [System.Runtime.InteropServices.DispIdAttribute(32026)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);

        /// <summary>
        /// The Ex lookups take the type as an int rather than a BSTR. They are separate dispatch
        /// members, not overloads resolved in managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32034)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindByNameEx([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);

        [System.Runtime.InteropServices.DispIdAttribute(32035)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);

        [System.Runtime.InteropServices.DispIdAttribute(32036)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponentCollection FindAllByNameEx([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);

        /// <summary>
        /// Close has a DispId that none of the other shell interfaces here declares.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32414)]
        void Close();
    }
}
#pragma warning restore 1591
