/*
 * Declares COM interop types for a remote GUI scripting server: an enum of numeric component type
 * codes, and several ComImport classes whose extern methods the runtime forwards to the underlying
 * COM object. Each class pairs a target interface with the interface it exposes. Every call is
 * dispatched by the DispId on the member, so the same DispId shared across classes (32024, 32029,
 * 32039 and others) must keep matching the server. Lookup methods such as FindById and
 * FindAllByName return further interface pointers, and collections can be walked with foreach or
 * by index.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace AldaDex
{
	/// <summary>
	/// The Guid makes the enum identifiable to COM. Because COM consumers see only the integers,
	/// the explicit values must not be renumbered or compacted.
	/// </summary>
	[Guid("B44CA342-48A1-4B46-AC04-6D2F1C5B0AF6")]
	public enum GuiComponentType
	{
		/// <summary>
		/// Negative sentinel placed outside the non-negative ranges used by every other member.
		/// </summary>
		GuiUnknown = -1,
		GuiComponent = 0,
		GuiVComponent = 1,
		GuiVContainer = 2,
		/// <summary>
		/// Values jump here and at most later groups (10, 20, 30, 40 and so on), so related members
		/// share a band of ten; new members should be given explicit numbers rather than relying on
		/// auto-increment.
		/// </summary>
		GuiApplication = 10,
		GuiConnection = 11,
		GuiSession = 12,
		GuiFrameWindow = 20,
		GuiMainWindow = 21,
		GuiModalWindow = 22,
		GuiMessageWindow = 23,
		GuiLabel = 30,
		GuiTextField = 31,
		GuiCTextField = 32,
		GuiPasswordField = 33,
		GuiComboBox = 34,
		GuiOkCodeField = 35,
		GuiButton = 40,
		GuiRadioButton = 41,
		GuiCheckBox = 42,
		GuiStatusPane = 43,
		GuiCustomControl = 50,
		GuiContainerShell = 51,
		GuiBox = 62,
		GuiContainer = 70,
		GuiSimpleContainer = 71,
		GuiScrollContainer = 72,
		GuiListContainer = 73,
		GuiUserArea = 74,
		GuiTableControl = 80,
		GuiTableColumn = 81,
		GuiTableRow = 82,
		GuiTabStrip = 90,
		GuiTab = 91,
		GuiScrollbar = 100,
		GuiToolbar = 101,
		GuiTitlebar = 102,
		GuiStatusbar = 103,
		GuiMenu = 110,
		GuiMenubar = 111,
		GuiCollection = 120,
		GuiSessionInfo = 121,
		GuiShell = 122,
		GuiGOSShell = 123,
		GuiSplitterShell = 124,
		GuiDialogShell = 125,
		GuiDockShell = 126,
		GuiContextMenu = 127,
		GuiComponentCollection = 128
	}
	/// <summary>
	/// The class is a managed proxy for a COM collection. ClassInterfaceType.None means no class
	/// interface is generated, so callers reach the methods through the implemented interfaces. The
	/// Guid is the CLSID the runtime uses when the class is instantiated, and FCanCreate marks it
	/// as creatable. DefaultMember("Item") names Item as the default member for late-bound callers;
	/// C# code must still call Item explicitly.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("A464F5B4-CC70-4062-A0A1-6DC9B461D776")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[System.Reflection.DefaultMember("Item")]
	[ComImport]
	public class GuiComponentCollectionClass : ISapCollectionTarget, GuiComponentCollection, IEnumerable
	{
		/// <summary>
		/// DispId 0 is the default-value member, so late-bound callers can index the collection
		/// without naming Item. The index is marshaled as a VARIANT, so the object passed may be of
		/// any type the server accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Unlike Item, the index is a plain int passed by value with no VARIANT wrapping.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(33102)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent ElementAt(int Index);

		/// <summary>
		/// DispId -4 (NEWENUM): the marshaler wraps the component's IEnumVARIANT for foreach.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public extern virtual IEnumerator GetEnumerator();
	}
	/// <summary>
	/// Container proxy with only lookup by id; it exposes none of the focus or name-search members
	/// the shell classes declare.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("34E1335C-F172-4228-900D-2868A2BF13D9")]
	[ComImport]
	public class GuiContainerClass : ISapContainerTarget, GuiContainer
	{
		/// <summary>
		/// The id travels as a BSTR. Raise is an optional VARIANT, so C# callers may omit it and
		/// the interop layer then passes a missing-argument value in its place.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32029)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindById([In][MarshalAs(UnmanagedType.BStr)] string Id, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Raise);
	}
	/// <summary>
	/// Proxy for a container shell. It combines the focus, highlight and state-dump members with
	/// the same five lookup members found on the other container proxies, all with the same
	/// DispIds.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("8526A4EB-5507-44DB-87B9-F25AFC540A99")]
	[ComImport]
	public class GuiContainerShellClass : ISapCustomContainerTarget, GuiContainerShell
	{
		/// <summary>
		/// Takes no arguments and returns nothing, so only a COM failure HRESULT, surfaced as an
		/// exception, signals a problem.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32024)]
		public extern virtual void SetFocus();

		/// <summary>
		/// With no MarshalAs on the bools, the COM interop default applies and they travel as
		/// VARIANT_BOOL. InnerObject is optional and may be omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32039)]
		public extern virtual bool Visualize(bool On, [Optional][In][MarshalAs(UnmanagedType.Struct)] object InnerObject);

		/// <summary>
		/// Returns the GuiCollection interface, not GuiComponentCollection, so the result cannot be
		/// treated as a component collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(31194)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiCollection DumpState([In][MarshalAs(UnmanagedType.BStr)] string InnerObject);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32068)]
		public extern virtual void ShowContextMenu();

		/// <summary>
		/// Shares DispId 32029 with GuiContainerClass.FindById, so the same late-bound call works
		/// on either object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32029)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindById([In][MarshalAs(UnmanagedType.BStr)] string Id, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Raise);

		/// <summary>
		/// Both the name and the type are passed as BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32026)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindByName([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Type);

		/// <summary>
		/// Same lookup as FindByName except that the type is an int passed by value instead of a
		/// BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32034)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindByNameEx([In][MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		/// <summary>
		/// Returns the GuiComponentCollection interface, which GuiComponentCollectionClass also
		/// implements, so the result can be indexed or enumerated in the same ways.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32035)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponentCollection FindAllByName([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Type);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32036)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponentCollection FindAllByNameEx([In][MarshalAs(UnmanagedType.BStr)] string Name, int Type);
	}
	/// <summary>
	/// Carries the full set of container members plus Select, which appears only on this proxy.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CB27E626-4DB6-4B06-A91B-486DB1BC11B4")]
	[ComImport]
	public class GuiContextMenuClass : ISapContextMenuTarget, GuiContextMenu
	{
		/// <summary>
		/// The DispIds from here through FindAllByNameEx repeat those on GuiContainerShellClass, so
		/// these members dispatch the same way on both proxies.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32024)]
		public extern virtual void SetFocus();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32039)]
		public extern virtual bool Visualize(bool On, [Optional][In][MarshalAs(UnmanagedType.Struct)] object InnerObject);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(31194)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiCollection DumpState([In][MarshalAs(UnmanagedType.BStr)] string InnerObject);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32068)]
		public extern virtual void ShowContextMenu();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32029)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindById([In][MarshalAs(UnmanagedType.BStr)] string Id, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Raise);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32026)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindByName([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Type);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32034)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindByNameEx([In][MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32035)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponentCollection FindAllByName([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Type);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32036)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponentCollection FindAllByNameEx([In][MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		/// <summary>
		/// Parameterless call under DispId 33300; it is the only member in this group with that id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(33300)]
		public extern virtual void Select();
	}
	/// <summary>
	/// Combo box proxy. It has the focus, highlight, state-dump and context-menu members but none
	/// of the Find members, so child lookups must go through a container proxy.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("123876CA-E891-4848-B173-088CC20A94C0")]
	[ComImport]
	public class GuiComboBoxClass : ISapComboBoxTarget, GuiComboBox
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32024)]
		public extern virtual void SetFocus();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32039)]
		public extern virtual bool Visualize(bool On, [Optional][In][MarshalAs(UnmanagedType.Struct)] object InnerObject);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(31194)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiCollection DumpState([In][MarshalAs(UnmanagedType.BStr)] string InnerObject);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32068)]
		public extern virtual void ShowContextMenu();

		/// <summary>
		/// Takes no arguments; any failure surfaces only as a COM exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32303)]
		public extern virtual void SetKeySpace();
	}
	/// <summary>
	/// Like GuiComponentCollectionClass, this proxy is marked FCanCreate, so the runtime can create
	/// it from its Guid. It adds context-menu selection and ChangeSelection to the usual container
	/// members.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("282A75CB-8FC5-4CB7-97C3-E031100D1B89")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class GuiColorSelectorClass : ISapColorSelectorTarget, GuiColorSelector
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32024)]
		public extern virtual void SetFocus();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32039)]
		public extern virtual bool Visualize(bool On, [Optional][In][MarshalAs(UnmanagedType.Struct)] object InnerObject);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(31194)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiCollection DumpState([In][MarshalAs(UnmanagedType.BStr)] string InnerObject);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32068)]
		public extern virtual void ShowContextMenu();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32029)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindById([In][MarshalAs(UnmanagedType.BStr)] string Id, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Raise);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32026)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindByName([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Type);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32034)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindByNameEx([In][MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32035)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponentCollection FindAllByName([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Type);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32036)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponentCollection FindAllByNameEx([In][MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		/// <summary>
		/// The DispIds 34100, 34101 and 34102 are consecutive, and each selection method takes a
		/// single BSTR: a function code, display text or position description respectively.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(34100)]
		public extern virtual void SelectContextMenuItem([In][MarshalAs(UnmanagedType.BStr)] string FunctionCode);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(34101)]
		public extern virtual void SelectContextMenuItemByText([In][MarshalAs(UnmanagedType.BStr)] string Text);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(34102)]
		public extern virtual void SelectContextMenuItemByPosition([In][MarshalAs(UnmanagedType.BStr)] string PositionDesc);

		/// <summary>
		/// DispId 1 is a low, ordinary id, unlike the large ids used by the other members. The int
		/// is passed by value with no VARIANT wrapping.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		public extern virtual void ChangeSelection(int i);
	}
	/// <summary>
	/// Custom control proxy with the same eleven member signatures and DispIds as
	/// GuiContainerShellClass. It differs only in its Guid and the interfaces it implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("4A1A384F-1FAB-40C4-BC48-149F0F541887")]
	[ComImport]
	public class GuiCustomControlClass : ISapCustomControlTarget, GuiCustomControl
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32024)]
		public extern virtual void SetFocus();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32039)]
		public extern virtual bool Visualize(bool On, [Optional][In][MarshalAs(UnmanagedType.Struct)] object InnerObject);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(31194)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiCollection DumpState([In][MarshalAs(UnmanagedType.BStr)] string InnerObject);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32068)]
		public extern virtual void ShowContextMenu();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32029)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindById([In][MarshalAs(UnmanagedType.BStr)] string Id, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Raise);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32026)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindByName([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Type);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32034)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindByNameEx([In][MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32035)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponentCollection FindAllByName([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Type);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32036)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponentCollection FindAllByNameEx([In][MarshalAs(UnmanagedType.BStr)] string Name, int Type);
	}
	/// <summary>
	/// Connection proxy that exposes only lookup by id and closing a session by id.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5DC38359-15FA-493E-87C1-39ACD9F6C43D")]
	[ComImport]
	public class GuiConnectionClass : ISapConnectionTarget, GuiConnection
	{
		/// <summary>
		/// Same signature and DispId 32029 as the other FindById members, so a single late-bound
		/// lookup path works on connections too.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32029)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GuiComponent FindById([In][MarshalAs(UnmanagedType.BStr)] string Id, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Raise);

		/// <summary>
		/// The session is named by a BSTR id rather than by a proxy object. Nothing is returned, so
		/// failure shows only as a COM exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32811)]
		public extern virtual void CloseSession([In][MarshalAs(UnmanagedType.BStr)] string Id);
	}
}
