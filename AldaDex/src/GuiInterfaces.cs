/*
 * Declares the typed COM interfaces that callers hold for the library's Gui...Class types. Each
 * declaration pairs an interface IID, given by Guid, with a CoClass attribute. C# code can then
 * write new GuiConnection() and get a GuiConnectionClass instance. It can also cast a runtime
 * wrapper to the interface, which makes the runtime ask the object for that IID. The interfaces
 * add no members of their own, so every call lands on a member of a base interface, which is asked
 * for by its own IID. GuiApoGrid, GuiApplication and GuiSession also inherit an event interface,
 * and only the session's declares events.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace AldaDex
{
    /// <summary>
    /// Coclass interfaces, one per Gui...Class, in the pattern of GuiTableRow and GuiTextedit: the
    /// interface callers hold, carrying the class GUID and the class's own interfaces.
    /// </summary>
    [ComImport, CoClass(typeof(GuiApoGridClass)), Guid("FCC5F8AC-7267-465D-8730-E7F34307F78C"), TypeLibType(2)]
    public interface GuiApoGrid : ISapApoGridTarget, ISapApoGridEvents_Event { }
    /// <summary>
    /// Both bases of GuiApplication are declared empty, so a reference of this type offers no
    /// members or events by itself. The application's members are reached through
    /// GuiApplicationClass.
    /// </summary>
    [ComImport, CoClass(typeof(GuiApplicationClass)), Guid("B90F32AD-859E-4EDD-BFAE-C9216849520C"), TypeLibType(2)]
    public interface GuiApplication : _Dsellerex, _DsellerexEvents_Event { }
    [ComImport, CoClass(typeof(GuiBarChartClass)), Guid("613107BB-2CB4-4A26-BF35-5B7BC7D5A9CC"), TypeLibType(2)]
    public interface GuiBarChart : ISapBarChartTarget { }
    [ComImport, CoClass(typeof(GuiBoxClass)), Guid("ECBE9D8A-C3F4-4AD2-8580-D65B31A54951"), TypeLibType(2)]
    public interface GuiBox : ISapBoxTarget { }
    [ComImport, CoClass(typeof(GuiButtonClass)), Guid("96D1D4F2-79F9-4948-90F9-6A4342225669"), TypeLibType(2)]
    public interface GuiButton : ISapButtonTarget { }
    [ComImport, CoClass(typeof(GuiCTextFieldClass)), Guid("F2DB8D15-9601-49C5-A46F-B7F21F5DFAB5"), TypeLibType(2)]
    public interface GuiCTextField : ISapCTextField { }
    /// <summary>
    /// GuiCalendar inherits an interface declared empty, as do GuiGridView, GuiLabel, GuiShell,
    /// GuiTabStrip and GuiTree below. A variable of any of these types can be created and cast but
    /// offers no members, so their calls go through the matching class.
    /// </summary>
    [ComImport, CoClass(typeof(GuiCalendarClass)), Guid("E1B583DC-21B1-43D6-8BE4-5A490C53D177"), TypeLibType(2)]
    public interface GuiCalendar : ISapCalendar { }
    [ComImport, CoClass(typeof(GuiChartClass)), Guid("5FDFFBFF-C3AE-45F6-833A-319765D07368"), TypeLibType(2)]
    public interface GuiChart : IChartTarget { }
    [ComImport, CoClass(typeof(GuiCheckBoxClass)), Guid("90621CAA-906E-4798-8691-FA9C550A33C9"), TypeLibType(2)]
    public interface GuiCheckBox : ISapCheckBoxTarget { }
    /// <summary>
    /// DefaultMember names Item as the member that reflection-based and late-bound callers use when
    /// the collection is indexed without naming a member. GuiComponentCollection and GuiTableColumn
    /// below carry the same attribute.
    /// </summary>
    [ComImport, CoClass(typeof(GuiCollectionClass)), Guid("C08AB035-3820-4FA7-9420-B0259A4DA2B8"), TypeLibType(2), DefaultMember("Item")]
    public interface GuiCollection : ISapGenericCollection { }
    [ComImport, CoClass(typeof(GuiColorSelectorClass)), Guid("282A75CB-8FC5-4CB7-97C3-E031100D1B89"), TypeLibType(2)]
    public interface GuiColorSelector : ISapColorSelectorTarget { }
    [ComImport, CoClass(typeof(GuiComboBoxClass)), Guid("123876CA-E891-4848-B173-088CC20A94C0"), TypeLibType(2)]
    public interface GuiComboBox : ISapComboBoxTarget { }
    [ComImport, CoClass(typeof(GuiComponentCollectionClass)), Guid("A464F5B4-CC70-4062-A0A1-6DC9B461D776"), TypeLibType(2), DefaultMember("Item")]
    public interface GuiComponentCollection : ISapCollectionTarget { }
    /// <summary>
    /// A cast to GuiConnection succeeds only if the object answers a QueryInterface for this Guid;
    /// otherwise the runtime throws InvalidCastException. The same rule holds for every interface
    /// in this file.
    /// </summary>
    [ComImport, CoClass(typeof(GuiConnectionClass)), Guid("5DC38359-15FA-493E-87C1-39ACD9F6C43D"), TypeLibType(2)]
    public interface GuiConnection : ISapConnectionTarget { }
    [ComImport, CoClass(typeof(GuiContainerClass)), Guid("34E1335C-F172-4228-900D-2868A2BF13D9"), TypeLibType(2)]
    public interface GuiContainer : ISapContainerTarget { }
    [ComImport, CoClass(typeof(GuiContainerShellClass)), Guid("8526A4EB-5507-44DB-87B9-F25AFC540A99"), TypeLibType(2)]
    public interface GuiContainerShell : ISapCustomContainerTarget { }
    [ComImport, CoClass(typeof(GuiContextMenuClass)), Guid("CB27E626-4DB6-4B06-A91B-486DB1BC11B4"), TypeLibType(2)]
    public interface GuiContextMenu : ISapContextMenuTarget { }
    [ComImport, CoClass(typeof(GuiCustomControlClass)), Guid("4A1A384F-1FAB-40C4-BC48-149F0F541887"), TypeLibType(2)]
    public interface GuiCustomControl : ISapCustomControlTarget { }
    [ComImport, CoClass(typeof(GuiDialogShellClass)), Guid("41BEDBDB-4BB7-4349-A7D1-DE66DBC5F62E"), TypeLibType(2)]
    public interface GuiDialogShell : ISapDialogShell { }
    [ComImport, CoClass(typeof(GuiEAIViewer2DClass)), Guid("A01D92AE-4970-45C3-8789-2258B7603ED8"), TypeLibType(2)]
    public interface GuiEAIViewer2D : ISapEAIViewer2DTarget { }
    [ComImport, CoClass(typeof(GuiEAIViewer3DClass)), Guid("D4D37536-C1B7-41DB-A54D-C3FC53D8887E"), TypeLibType(2)]
    public interface GuiEAIViewer3D : ISapEAIViewer3DTarget { }
    /// <summary>
    /// GuiEnum takes its members from stdole.IEnumVARIANT, so it yields VARIANT values rather than
    /// typed Gui objects. Callers convert each item to the interface they expect.
    /// </summary>
    [ComImport, CoClass(typeof(GuiEnumClass)), Guid("D8A7C2F8-F28B-4867-9AB5-BDC2E1893607"), TypeLibType(2)]
    public interface GuiEnum : stdole.IEnumVARIANT { }
    /// <summary>
    /// GuiFrameWindow, GuiMainWindow and GuiModalWindow each have their own IID and base. A window
    /// reference typed as one of them casts to another only when the object also answers that other
    /// IID.
    /// </summary>
    [ComImport, CoClass(typeof(GuiFrameWindowClass)), Guid("2EAAF81E-D2BF-49B5-B74B-CE906BE59832"), TypeLibType(2)]
    public interface GuiFrameWindow : ISapWindowTarget { }
    [ComImport, CoClass(typeof(GuiGOSShellClass)), Guid("861B5CF3-5C1D-4937-8678-56F93C30E5F9"), TypeLibType(2)]
    public interface GuiGOSShell : ISapGosContainerTarget { }
    [ComImport, CoClass(typeof(GuiGraphAdaptClass)), Guid("346B1841-BCAF-4048-B9CC-63A8AB972989"), TypeLibType(2)]
    public interface GuiGraphAdapt : ISapGraphAdaptTarget { }
    [ComImport, CoClass(typeof(GuiGridViewClass)), Guid("FF43D589-C23F-4ED2-A4F7-A6442DB5985F"), TypeLibType(2)]
    public interface GuiGridView : ISapGridViewTarget { }
    [ComImport, CoClass(typeof(GuiHTMLViewerClass)), Guid("DEB53ADF-D4B4-49CF-ACED-3304012FF27F"), TypeLibType(2)]
    public interface GuiHTMLViewer : ISapHTMLViewer { }
    [ComImport, CoClass(typeof(GuiLabelClass)), Guid("C7DBBABB-A48D-4EBD-9BB4-05A3391A6C3B"), TypeLibType(2)]
    public interface GuiLabel : ISapLabelTarget { }
    [ComImport, CoClass(typeof(GuiMainWindowClass)), Guid("6A0DC9FE-5FF8-47E9-A547-3D0A9AD9BF17"), TypeLibType(2)]
    public interface GuiMainWindow : ISapMainWindowTarget { }
    [ComImport, CoClass(typeof(GuiMapClass)), Guid("46619EF7-69B9-4731-AA2E-3F3B0E8F8FCB"), TypeLibType(2)]
    public interface GuiMap : ISapMapTarget { }
    [ComImport, CoClass(typeof(GuiMenuClass)), Guid("9A976E88-409E-4A9D-A97B-0BDB8561155E"), TypeLibType(2)]
    public interface GuiMenu : IGuiMenuTarget { }
    [ComImport, CoClass(typeof(GuiMenubarClass)), Guid("8CC3ABD1-8306-4BEF-9395-F8D09FDB75F5"), TypeLibType(2)]
    public interface GuiMenubar : IGuiMenubarTarget { }
    [ComImport, CoClass(typeof(GuiMessageWindowClass)), Guid("AEDD7FA0-5E72-4EC9-A8EE-B23FA50D8903"), TypeLibType(2)]
    public interface GuiMessageWindow : ISapMessageWindowTarget { }
    [ComImport, CoClass(typeof(GuiModalWindowClass)), Guid("0630B56F-6B7B-4F8B-A0CD-D78F3D017D21"), TypeLibType(2)]
    public interface GuiModalWindow : ISapModalWindowTarget { }
    [ComImport, CoClass(typeof(GuiNetChartClass)), Guid("7E8A7B58-F052-4B37-8C01-BBE91F18CC1C"), TypeLibType(2)]
    public interface GuiNetChart : ISapNetChartTarget { }
    [ComImport, CoClass(typeof(GuiOfficeIntegrationClass)), Guid("DB7A5E1E-5EE8-4743-9EB9-FC01F7853C17"), TypeLibType(2)]
    public interface GuiOfficeIntegration : ISapOfficeIntegration { }
    [ComImport, CoClass(typeof(GuiOkCodeFieldClass)), Guid("5DDF545D-3942-42CC-92BC-CBFBD0D5DE41"), TypeLibType(2)]
    public interface GuiOkCodeField : ISapOkCodeFieldTarget { }
    [ComImport, CoClass(typeof(GuiPasswordFieldClass)), Guid("68474480-AC3D-47DC-BAD5-E0C8079E423E"), TypeLibType(2)]
    public interface GuiPasswordField : ISapPasswordField { }
    [ComImport, CoClass(typeof(GuiPictureClass)), Guid("5CCE6272-F9E6-40A4-94E7-6C7C6146CE66"), TypeLibType(2)]
    public interface GuiPicture : ISapPictureTarget { }
    [ComImport, CoClass(typeof(GuiRadioButtonClass)), Guid("2D816E1F-23AD-4A6D-B038-8B10E784C685"), TypeLibType(2)]
    public interface GuiRadioButton : ISapRadioButtonTarget { }
    [ComImport, CoClass(typeof(GuiSapChartClass)), Guid("A40A517F-1520-4106-9815-C8828905F6B3"), TypeLibType(2)]
    public interface GuiSapChart : ISapChartTarget { }
    [ComImport, CoClass(typeof(GuiScrollContainerClass)), Guid("52BDF81C-A7AD-4BE9-883A-3F985A23448E"), TypeLibType(2)]
    public interface GuiScrollContainer : ISapScrollContainerTarget { }
    /// <summary>
    /// GuiSession is the one interface here whose event base declares events. Subscribing to
    /// Change, Error or another session event through it makes the runtime create
    /// ISapSessionEvents_EventProvider for this session, as the ComEventInterface attribute on
    /// ISapSessionEvents_Event names. Its target base is declared empty, so its methods go through
    /// GuiSessionClass.
    /// </summary>
    [ComImport, CoClass(typeof(GuiSessionClass)), Guid("1E70A092-97C2-4E7F-95AD-163086338A5D"), TypeLibType(2)]
    public interface GuiSession : ISapSessionTarget, ISapSessionEvents_Event { }
    [ComImport, CoClass(typeof(GuiShellClass)), Guid("91F2A233-AF43-48EE-ACAD-CB89965C700D"), TypeLibType(2)]
    public interface GuiShell : ISapShell { }
    [ComImport, CoClass(typeof(GuiSimpleContainerClass)), Guid("4F2221C4-2E47-447B-8DBA-BD05FF3473DD"), TypeLibType(2)]
    public interface GuiSimpleContainer : ISapSimpleContainerTarget { }
    [ComImport, CoClass(typeof(GuiSplitClass)), Guid("ACE7F017-94B7-4AC4-8F28-91B6E8CC9DDA"), TypeLibType(2)]
    public interface GuiSplit : ISapSplitTarget { }
    [ComImport, CoClass(typeof(GuiStageClass)), Guid("C4A6BAED-0B69-4832-BC89-6811EE57CBF5"), TypeLibType(2)]
    public interface GuiStage : ISapStageTarget { }
    [ComImport, CoClass(typeof(GuiStatusPaneClass)), Guid("94A8E2C4-C87E-4FD8-A031-DB9025374DBF"), TypeLibType(2)]
    public interface GuiStatusPane : ISapStatusPaneTarget { }
    [ComImport, CoClass(typeof(GuiStatusbarClass)), Guid("AC9CB337-DA42-45C3-88DD-18F39E8BEC39"), TypeLibType(2)]
    public interface GuiStatusbar : ISapStatusbarTarget { }
    [ComImport, CoClass(typeof(GuiTabClass)), Guid("E083DBC8-83B5-44B0-B029-1B335ABABB96"), TypeLibType(2)]
    public interface GuiTab : ISapTabTarget { }
    [ComImport, CoClass(typeof(GuiTabStripClass)), Guid("EABF2BC9-A576-41F5-9EE6-F58ECF7A5F39"), TypeLibType(2)]
    public interface GuiTabStrip : ISapTabbedPane { }
    [ComImport, CoClass(typeof(GuiTableColumnClass)), Guid("B48AD9F4-A080-4BBD-9E85-FC824112E5A1"), TypeLibType(2), DefaultMember("Item")]
    public interface GuiTableColumn : ISapTableColumnTarget { }
    [ComImport, CoClass(typeof(GuiToolbarClass)), Guid("E8043599-7576-4601-BD99-42103361B134"), TypeLibType(2)]
    public interface GuiToolbar : ISapToolbarTarget { }
    [ComImport, CoClass(typeof(GuiToolbarControlClass)), Guid("024FA918-4D5E-4848-965D-BA72064CC872"), TypeLibType(2)]
    public interface GuiToolbarControl : ISapToolbarControlTarget { }
    [ComImport, CoClass(typeof(GuiTreeClass)), Guid("F772636D-4EDC-4B5D-A0A7-2FDF55803DE6"), TypeLibType(2)]
    public interface GuiTree : ISapTreeTarget { }
    /// <summary>
    /// Base names do not track the coclass names here: GuiUserArea sits on ISapScreenTarget,
    /// GuiVComponent on ISapControlTarget and GuiTabStrip on ISapTabbedPane. Look up the base
    /// interface, not the Gui name, to find the members a reference offers.
    /// </summary>
    [ComImport, CoClass(typeof(GuiUserAreaClass)), Guid("EBA99613-39DA-4F29-93E8-C75B20D0B0D1"), TypeLibType(2)]
    public interface GuiUserArea : ISapScreenTarget { }
    [ComImport, CoClass(typeof(GuiUtilsClass)), Guid("5C7C9C4D-3A89-4237-AE85-BDF459A70AEB"), TypeLibType(2)]
    public interface GuiUtils : ISapUtils { }
    [ComImport, CoClass(typeof(GuiVComponentClass)), Guid("7EE9D19F-1734-446C-86E6-63A8737A4B16"), TypeLibType(2)]
    public interface GuiVComponent : ISapControlTarget { }
    /// <summary>
    /// GuiComponent below has no ComImport, Guid or CoClass attribute, unlike GuiVContainer and the
    /// other interfaces above, so it cannot be created with new.
    /// </summary>
    [ComImport, CoClass(typeof(GuiVContainerClass)), Guid("C0F23914-C75E-4769-B2D3-63D8EDF4B4D3"), TypeLibType(2)]
    public interface GuiVContainer : ISapVContainerTarget { }

    /// <summary>
    /// What FindById and its kin return. No class of the library implements it and its IID and
    /// members are not in the type library dump, so it is declared empty.
    /// </summary>
    public interface GuiComponent { }
}
