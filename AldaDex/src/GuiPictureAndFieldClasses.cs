/*
 * Declares managed wrappers for several COM coclasses and one enum, so .NET code can drive these
 * GUI objects through their COM interfaces. The coclasses are a radio button, a picture, a chart,
 * a scroll container and a password field. None of the methods has a managed body. Each is an
 * extern stub, and the CLR routes the call to the COM object through the interfaces the class
 * lists. The classes keep no state of their own. Members shared by all five (SetFocus, Visualize,
 * DumpState, ShowContextMenu) carry the same DispId in every class, so one dispatch number reaches
 * the same member whichever wrapper holds the object.
 */
namespace AldaDex
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the CLSID the runtime uses to find the COM class, and ComImport marks the type
    /// as defined in COM rather than in .NET. ClassInterfaceType.None means no class interface is
    /// generated, so callers reach members only through ISapRadioButtonTarget and GuiRadioButton.
    /// Unlike the picture and chart wrappers, this class carries no TypeLibType attribute.
    /// </summary>
    [Guid("2D816E1F-23AD-4A6D-B038-8B10E784C685"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class GuiRadioButtonClass : ISapRadioButtonTarget, GuiRadioButton
    {
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime tells the CLR to supply the implementation. The
        /// DispId is the number used when the member is invoked through IDispatch, so changing it
        /// would reach a different member on the COM side or none at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d18)]
        public virtual extern void SetFocus();
        /// <summary>
        /// InnerObject is marshaled as a VARIANT. Because it is Optional, a caller may leave it
        /// out, and the call then passes a missing-value marker instead of an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d27)]
        public virtual extern bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct), Optional] object InnerObject);
        /// <summary>
        /// The string is marshaled as a BSTR, and the returned interface pointer is wrapped as a
        /// GuiCollection. What the collection contains is determined by the COM object, not by this
        /// declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x79da)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d44)]
        public virtual extern void ShowContextMenu();
        /// <summary>
        /// Select's DispId 0x7ef5 appears only in this wrapper among the classes here. The other
        /// radio-button members reuse the shared numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7ef5)]
        public virtual extern void Select();
    }

    /// <summary>
    /// FCanCreate marks the coclass as creatable in the type library. Besides the four shared
    /// members, this wrapper adds child lookup, context-menu selection and click actions.
    /// </summary>
    [Guid("5CCE6272-F9E6-40A4-94E7-6C7C6146CE66"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class GuiPictureClass : ISapPictureTarget, GuiPicture
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d18)]
        public virtual extern void SetFocus();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d27)]
        public virtual extern bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct), Optional] object InnerObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x79da)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d44)]
        public virtual extern void ShowContextMenu();
        /// <summary>
        /// Id is sent as a BSTR and Raise as an optional VARIANT, both passed unchanged. How a
        /// missing or unmatched Id is reported is up to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d1d)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct), Optional] object Raise);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d1a)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        /// <summary>
        /// The Ex form differs from FindByName only in taking Type as an int instead of a BSTR
        /// string. Both return a single GuiComponent, while the FindAll pair below returns a
        /// GuiComponentCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d22)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d23)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        /// <summary>
        /// The attribute order differs from the neighbouring members but has no effect. Only the
        /// DispId value and marshaling settings decide how the call is dispatched.
        /// </summary>
        [DispId(0x7d24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        /// <summary>
        /// The three context-menu selectors each take one BSTR. They use DispIds 0x8534 to 0x8536,
        /// the same numbers as in the chart wrapper, so they dispatch identically on both.
        /// </summary>
        [DispId(0x8534), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8535)]
        public virtual extern void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);
        [DispId(0x8536), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);
        /// <summary>
        /// Click through ContextMenu use small DispIds 1 to 7, which appear only in this wrapper.
        /// Each number must stay paired with its method, since two methods sharing a signature
        /// would silently swap behaviour if their numbers were exchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Click();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DoubleClick();
        /// <summary>
        /// x and y cross to COM as 32-bit ints without conversion. The picture-area pair (DispIds 3
        /// and 4) and the control-area pair (5 and 6) have identical signatures, so only the DispId
        /// tells them apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ClickPictureArea(int x, int y);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DoubleClickPictureArea(int x, int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void ClickControlArea(int x, int y);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DoubleClickControlArea(int x, int y);
        /// <summary>
        /// ContextMenu takes a coordinate pair and uses DispId 7. It is a separate member from
        /// ShowContextMenu, which takes no arguments and uses 0x7d44.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ContextMenu(int x, int y);
    }

    /// <summary>
    /// The chart wrapper carries the picture wrapper's lookup and context-menu members, with the
    /// same DispId for every member the two share, but has no click methods. Like the picture, it
    /// is marked creatable with FCanCreate.
    /// </summary>
    [Guid("A40A517F-1520-4106-9815-C8828905F6B3"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class GuiSapChartClass : ISapChartTarget, GuiSapChart
    {
        [DispId(0x7d18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFocus();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d27)]
        public virtual extern bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct), Optional] object InnerObject);
        [DispId(0x79da), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [DispId(0x7d44), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowContextMenu();
        [DispId(0x7d1d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d1a)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [DispId(0x7d22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d23)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d24)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [DispId(0x8534), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8535)]
        public virtual extern void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8536)]
        public virtual extern void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);
    }

    /// <summary>
    /// The scroll container exposes the four shared members plus FindById and the four name
    /// lookups, with the same DispIds as the picture and chart. It has no context-menu selectors
    /// and no TypeLibType attribute.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("52BDF81C-A7AD-4BE9-883A-3F985A23448E")]
    public class GuiScrollContainerClass : ISapScrollContainerTarget, GuiScrollContainer
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d18)]
        public virtual extern void SetFocus();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d27)]
        public virtual extern bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct), Optional] object InnerObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x79da)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [DispId(0x7d44), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowContextMenu();
        [DispId(0x7d1d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d1a)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [DispId(0x7d22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [DispId(0x7d23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d24)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
    }

    /// <summary>
    /// The password field wrapper exposes only the four members shared by every class here, reached
    /// through ISapPasswordField and GuiPasswordField. Any other field behaviour would have to come
    /// through those interfaces, not through this class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("68474480-AC3D-47DC-BAD5-E0C8079E423E"), ComImport]
    public class GuiPasswordFieldClass : ISapPasswordField, GuiPasswordField
    {
        [DispId(0x7d18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFocus();
        [DispId(0x7d27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct), Optional] object InnerObject);
        [DispId(0x79da), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [DispId(0x7d44), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowContextMenu();
    }

    /// <summary>
    /// The Guid identifies the enum in the type library. Its underlying type is the default int,
    /// which is what crosses the COM boundary.
    /// </summary>
    [Guid("03E10CB7-E03F-4E79-8E40-E25643F4B726")]
    public enum GuiScrollbarType
    {
        /// <summary>
        /// The values are implicit: Unknown is 0, Vertical 1 and Horizontal 2. So
        /// default(GuiScrollbarType) is Unknown, and reordering or inserting members would change
        /// the numbers exchanged with COM.
        /// </summary>
        GuiScrollbarTypeUnknown,
        GuiScrollbarTypeVertical,
        GuiScrollbarTypeHorizontal
    }
}
