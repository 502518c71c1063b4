/*
 * Wraps a COM class whose members the runtime supplies: each extern method is forwarded to the COM
 * object by its DispId, with strings sent as BSTRs and object parameters as VARIANTs. Its common
 * members use the same DispIds as the other wrappers in this document, from SetFocus at 32024 to
 * the context-menu calls at 34100 to 34102. The members with DispIds 1 to 6 handle documents and
 * content, keyed by an int Cookie, an int Index or a string Name. No state is kept on the managed
 * side; every value passes straight through to the COM object.
 */
namespace AldaDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FCanCreate lets the class be created from this CLSID; with ClassInterfaceType.None, callers
    /// go through GuiOfficeIntegration or ISapOfficeIntegration.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("DB7A5E1E-5EE8-4743-9EB9-FC01F7853C17")]
    public class GuiOfficeIntegrationClass : GuiOfficeIntegration, AldaDex.ISapOfficeIntegration {
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFocus();
        /// <summary>
        /// On goes out with default bool marshalling, while the result is read back as a 4-byte
        /// BOOL.
        /// </summary>
        [DispId(32039)]
        [return: MarshalAs(UnmanagedType.Bool)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31194)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowContextMenu();
        /// <summary>
        /// An omitted Raise is sent as Type.Missing, so the COM object receives a missing VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32029)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32026)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32034)]
        public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        /// <summary>
        /// Returns a GuiComponentCollection rather than a single component; the Ex form below takes
        /// an int Type instead of a BSTR.
        /// </summary>
        [DispId(32035)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32036)]
        public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [DispId(34100)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(34101)]
        public virtual extern void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);
        /// <summary>
        /// The method and dispatch attributes are merged onto one line here, with the same effect
        /// as writing them separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(34102)]
        public virtual extern void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);
        /// <summary>
        /// EventName is a BSTR and ParamCount a plain int, followed by twelve optional VARIANT
        /// slots. Nothing in the signature ties ParamCount to how many slots are filled, so a
        /// caller passing three values and ParamCount 3 still sends Par4 to Par12 as Type.Missing.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CustomEvent(int Cookie, [MarshalAs(UnmanagedType.BStr)] string EventName, int ParamCount, [Optional, MarshalAs(UnmanagedType.Struct)] object Par1, [Optional, MarshalAs(UnmanagedType.Struct)] object Par2, [MarshalAs(UnmanagedType.Struct), Optional] object Par3, [Optional, MarshalAs(UnmanagedType.Struct)] object Par4, [Optional, MarshalAs(UnmanagedType.Struct)] object Par5, [Optional, MarshalAs(UnmanagedType.Struct)] object Par6, [Optional, MarshalAs(UnmanagedType.Struct)] object Par7, [Optional, MarshalAs(UnmanagedType.Struct)] object Par8, [Optional, MarshalAs(UnmanagedType.Struct)] object Par9, [MarshalAs(UnmanagedType.Struct), Optional] object Par10, [MarshalAs(UnmanagedType.Struct), Optional] object Par11, [Optional, MarshalAs(UnmanagedType.Struct)] object Par12);
        /// <summary>
        /// Both flags are marshalled as 4-byte BOOLs; the Cookie is passed by value as the same int
        /// type used by CustomEvent and SaveDocument.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CloseDocument(int Cookie, [MarshalAs(UnmanagedType.Bool)] bool EverChanged, [MarshalAs(UnmanagedType.Bool)] bool ChangedAfterSave);
        /// <summary>
        /// Takes a single Changed flag, where CloseDocument takes two.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveDocument(int Cookie, [MarshalAs(UnmanagedType.Bool)] bool Changed);
        /// <summary>
        /// Index is an int and Document a BSTR; neither is checked in managed code before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        public virtual extern void SetDocument(int Index, [MarshalAs(UnmanagedType.BStr)] string Document);
        /// <summary>
        /// Name selects the target and Row is sent whole as one BSTR, so any splitting into fields
        /// happens on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern void AppendRow([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Row);
        /// <summary>
        /// Takes only the Name used by AppendRow, with no row or index argument.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveContent([MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
