/*
 * Declares eight COM dispatch interfaces through which managed code drives external automation
 * objects: a connection, containers, plain and custom controls, a color selector, a context menu
 * and a combo box. Each interface is ComImport and dispatch-only, so the runtime implements none
 * of it. Casting a runtime-callable wrapper to one of these types first queries the object for the
 * interface's Guid, and each call then becomes an IDispatch invocation that carries the member's
 * DispId. Many members recur with the same DispId across interfaces, so the control group (focus,
 * highlight, state dump, context menu) and the lookup group (by id, by name, all by name) reach
 * the same object member wherever they are declared. Lookups return further wrappers typed as
 * GuiComponent or GuiComponentCollection, which is how callers step from a connection or container
 * down to the objects the other interfaces describe.
 */
namespace AldaDex
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Connection-level interface with only an id lookup and session closing, and no focus or
    /// visualization members. Both members send their id string to the object as a BSTR.
    /// </summary>
    [ComImport()]
    [Guid("353E0825-73D6-4E24-9722-F0DA9AC6CCC0")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapConnectionTarget
    {
        /// <summary>
        /// Resolves Id to a wrapper typed as GuiComponent. Raise is an optional VARIANT that C#
        /// callers may leave out. DispId 32029 is used by every FindById in this file, so the same
        /// object member runs whichever interface the call goes through.
        /// </summary>
        [DispId(32029)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct), Optional] object Raise);

        /// <summary>
        /// The only member here that is not a lookup. DispId 32811 appears nowhere else in this
        /// file, so this member is reachable only through a wrapper cast to this interface. It
        /// returns nothing to the caller.
        /// </summary>
        [DispId(32811)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CloseSession([MarshalAs(UnmanagedType.BStr)] string Id);
    }

    /// <summary>
    /// The widest interface in the file. It has the nine control and lookup members of
    /// ISapCustomControlTarget with the same DispIds, plus three context-menu selectors and
    /// ChangeSelection. Because calls dispatch by DispId rather than by slot, the order of members
    /// here does not decide which object member runs.
    /// </summary>
    [ComImport()]
    [Guid("040BE9E2-2698-4B84-823B-E67A674E0DDE")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapColorSelectorTarget
    {
        /// <summary>
        /// DispId 32024, the same number used by each SetFocus in this file.
        /// </summary>
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFocus();
        
        /// <summary>
        /// Returns the object's bool result. Here InnerObject is an optional VARIANT, but DumpState
        /// takes its InnerObject as a BSTR, so the two parameters are marshaled differently even
        /// though they share a name.
        /// </summary>
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct), Optional] object InnerObject);
        
        /// <summary>
        /// Returns a GuiCollection wrapper, not the GuiComponentCollection that the FindAll lookups
        /// return, so the two results are different types.
        /// </summary>
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        
        /// <summary>
        /// Takes no arguments and returns nothing. DispId 32068 is repeated in every interface that
        /// declares ShowContextMenu.
        /// </summary>
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowContextMenu();
        
        /// <summary>
        /// The same DispId 32029 lookup as on ISapConnectionTarget. Raise may be omitted here as
        /// well.
        /// </summary>
        [DispId(32029)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct), Optional] object Raise);
        
        /// <summary>
        /// Looks up by name, with the type given as a string. FindByNameEx below does the same
        /// lookup with an int type, under its own DispId.
        /// </summary>
        [DispId(32026)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Type is passed by value as a 32-bit int. Nothing here converts the string form that
        /// FindByName takes, so the caller must supply the numeric value the object expects.
        /// </summary>
        [DispId(32034)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// The plural form, returning a GuiComponentCollection wrapper instead of a single
        /// GuiComponent. DispIds 32035 and 32036 pair with 32026 and 32034 of the single-result
        /// lookups.
        /// </summary>
        [DispId(32035)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Int-typed counterpart of FindAllByName, matching how FindByNameEx relates to FindByName.
        /// </summary>
        [DispId(32036)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

        /// <summary>
        /// The first of three ways to pick a context-menu entry: by function code, by display text
        /// or by a position description. Each has its own DispId in the 34100 range, and each
        /// passes its key as a BSTR.
        /// </summary>
        [DispId(34100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);

        /// <summary>
        /// Selects by the entry's text rather than by its function code, using DispId 34101.
        /// </summary>
        [DispId(34101)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);

        /// <summary>
        /// Selects by a position description string, which is sent unparsed as a BSTR under DispId
        /// 34102.
        /// </summary>
        [DispId(34102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);
        
        /// <summary>
        /// DispId 1 sits outside the 3xxxx range used by every other member in this file. The
        /// argument i is passed by value as a 32-bit int.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ChangeSelection(int i);
    }

    /// <summary>
    /// Holds only the four control members, with no lookups. The color selector, custom control,
    /// custom container, context menu and combo box interfaces declare the same four members with
    /// identical DispIds.
    /// </summary>
    [ComImport()]
    [Guid("64738F6D-ABCA-458B-BC82-E37408AD9CEE")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapControlTarget
    {
        /// <summary>
        /// Same DispId 32024 as every other SetFocus.
        /// </summary>
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFocus();
        
        /// <summary>
        /// Same signature and DispId 32039 as Visualize on the other interfaces, including the
        /// optional VARIANT InnerObject.
        /// </summary>
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct), Optional] object InnerObject);
        
        /// <summary>
        /// Same DispId 31194 as every other DumpState. InnerObject is again a BSTR here.
        /// </summary>
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        
        /// <summary>
        /// Same DispId 32068 as every other ShowContextMenu.
        /// </summary>
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowContextMenu();
    }

    /// <summary>
    /// The narrowest interface: a single FindById with the same DispId and signature as the one on
    /// ISapConnectionTarget, for objects that are reached only to look up children by id.
    /// </summary>
    [ComImport()]
    [Guid("5F0AFDC9-3E07-43E3-8F51-BA6CFE9FA189")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapContainerTarget
    {
        /// <summary>
        /// Resolves Id to a GuiComponent wrapper. Raise may be omitted.
        /// </summary>
        [DispId(32029)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct), Optional] object Raise);
    }

    /// <summary>
    /// The four control members plus the five lookups, all with the DispIds shared across this
    /// file.
    /// </summary>
    [ComImport()]
    [Guid("E4871E5C-4AF2-4FE9-9AB8-F0C967FBD35A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapCustomControlTarget
    {
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFocus();
        
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct), Optional] object InnerObject);
        
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowContextMenu();
        
        /// <summary>
        /// The shared lookup members begin here. Their signatures and DispIds match those on
        /// ISapColorSelectorTarget one for one.
        /// </summary>
        [DispId(32029)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct), Optional] object Raise);
        
        [DispId(32026)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        [DispId(32034)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        
        [DispId(32035)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        [DispId(32036)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
    }

    /// <summary>
    /// Declares exactly the same nine members as ISapCustomControlTarget, and only the Guid
    /// differs. Which of the two a wrapper can be cast to therefore depends on which interface id
    /// the object accepts.
    /// </summary>
    [ComImport()]
    [Guid("BAC87EF3-8352-4F69-814E-7084C1101224")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapCustomContainerTarget
    {
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFocus();
        
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct), Optional] object InnerObject);
        
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowContextMenu();
        
        /// <summary>
        /// The lookup members from here down repeat ISapCustomControlTarget unchanged, DispIds
        /// included.
        /// </summary>
        [DispId(32029)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct), Optional] object Raise);
        
        [DispId(32026)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        [DispId(32034)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        
        [DispId(32035)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        [DispId(32036)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
    }

    /// <summary>
    /// The nine control and lookup members plus Select. The lookups return GuiComponent wrappers,
    /// which can then be cast to whichever interface the found object supports.
    /// </summary>
    [ComImport()]
    [Guid("6A16F08E-1100-41E8-BCB2-C399A02B5DB2")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapContextMenuTarget
    {
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFocus();
        
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct), Optional] object InnerObject);
        
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowContextMenu();
        
        /// <summary>
        /// Id lookup with the shared DispId 32029. Raise may be omitted.
        /// </summary>
        [DispId(32029)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct), Optional] object Raise);
        
        [DispId(32026)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        [DispId(32034)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        
        [DispId(32035)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        [DispId(32036)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

        /// <summary>
        /// DispId 33300, declared only on this interface. It takes no arguments, so the item it
        /// acts on is the object behind this wrapper.
        /// </summary>
        [DispId(33300)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Select();
    }

    /// <summary>
    /// The four control members plus SetKeySpace, with no lookup members.
    /// </summary>
    [ComImport()]
    [Guid("B7502C30-6998-426D-B41C-D37B3D42C740")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapComboBoxTarget
    {
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFocus();
        
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct), Optional] object InnerObject);
        
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowContextMenu();

        /// <summary>
        /// DispId 32303 is declared only here. The member takes no arguments and returns nothing.
        /// </summary>
        [DispId(32303)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetKeySpace();
    }
}
