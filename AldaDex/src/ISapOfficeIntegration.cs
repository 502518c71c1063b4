/*
 * Declares a dispatch-only COM interface for a document integration control owned by an external
 * server. Its shared members (focus, visualize, state dump, context menu and component lookup) use
 * the same DispIds as the sibling target interfaces. The document members use low DispIds of their
 * own. Three of them take an int Cookie, and the others address content by index or by name. The
 * runtime sends every call through IDispatch, with strings marshaled as BSTRs.
 */
namespace AldaDex
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The Guid is the interface id requested on a cast; only the DispIds, not declaration order,
    /// tie members to server calls.
    /// </summary>
    [Guid("12410AAB-9FA1-4DDA-88DF-5143AA7419ED")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ISapOfficeIntegration
    {
        // Methods
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFocus();
        
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct), Optional] object InnerObject);
        
        /// <summary>
        /// Returns the state of the named inner object as a wrapped GuiCollection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32068)]
        void ShowContextMenu();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32029)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct), Optional] object Raise);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32026)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32034)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32035)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32036)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// These select a context menu entry by function code, by visible text or by position
        /// string, under the same DispIds as the chart interface's members.
        /// </summary>
        [DispId(34100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);
        
        [DispId(34101)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(34102)]
        void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);
        
        /// <summary>
        /// The signature allows at most twelve extra VARIANT arguments. ParamCount travels beside
        /// them as a separate int, and any Par slot the caller leaves out is sent as a missing
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        void CustomEvent(int Cookie, [MarshalAs(UnmanagedType.BStr)] string EventName, int ParamCount, [MarshalAs(UnmanagedType.Struct), Optional] object Par1, [MarshalAs(UnmanagedType.Struct), Optional] object Par2, [MarshalAs(UnmanagedType.Struct), Optional] object Par3, [MarshalAs(UnmanagedType.Struct), Optional] object Par4, [MarshalAs(UnmanagedType.Struct), Optional] object Par5, [MarshalAs(UnmanagedType.Struct), Optional] object Par6, [MarshalAs(UnmanagedType.Struct), Optional] object Par7, [MarshalAs(UnmanagedType.Struct), Optional] object Par8, [MarshalAs(UnmanagedType.Struct), Optional] object Par9, [MarshalAs(UnmanagedType.Struct), Optional] object Par10, [Optional, MarshalAs(UnmanagedType.Struct)] object Par11, [MarshalAs(UnmanagedType.Struct), Optional] object Par12);
        
        /// <summary>
        /// Takes the same kind of int Cookie as CustomEvent and SaveDocument, with the two change
        /// flags sent as separate bools.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CloseDocument(int Cookie, bool EverChanged, bool ChangedAfterSave);

        /// <summary>
        /// Same Cookie parameter as CloseDocument, but with a single change flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void SaveDocument(int Cookie, bool Changed);
        
        /// <summary>
        /// Index is an int and Document is a BSTR, so the document content crosses as text.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetDocument(int Index, [MarshalAs(UnmanagedType.BStr)] string Document);
        
        /// <summary>
        /// Name selects the target and Row is appended as a single BSTR.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AppendRow([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Row);
        
        /// <summary>
        /// Uses the same Name key as AppendRow.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveContent([MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
