/*
 * Declares the dispatch-only COM interface for a GOS container target. It carries exactly the nine
 * members shared with ISapDialogShell and the two viewer targets, and nothing else. Each call is
 * routed through IDispatch by its DispId, and strings cross as BSTRs. Lookups return interface
 * pointers wrapped as GuiComponent or GuiComponentCollection.
 */
#pragma warning disable 1591

namespace AldaDex
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("EA5AC51C-9D20-4B8B-9839-F1BF8BDE9793")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapGosContainerTarget
    {
        
        /// <summary>
        /// SetFocus and ShowContextMenu take no arguments and return nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32024)]
        void SetFocus();

        [System.Runtime.InteropServices.DispIdAttribute(32039)]
        bool Visualize(bool On, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object InnerObject);

        [System.Runtime.InteropServices.DispIdAttribute(31194)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiCollection DumpState([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InnerObject);

        [System.Runtime.InteropServices.DispIdAttribute(32068)]
        void ShowContextMenu();

        /// <summary>
        /// Id is a BSTR, while Raise is optional and may be omitted, in which case the runtime
        /// passes a missing-argument VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32029)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindById([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object Raise);

        [System.Runtime.InteropServices.DispIdAttribute(32026)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);

        /// <summary>
        /// This is the name-plus-int lookup for one component. Its all-matches counterpart at
        /// DispId 32036 returns a GuiComponentCollection.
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
    }
}
#pragma warning restore 1591
