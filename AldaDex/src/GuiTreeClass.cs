/*
 * Declares a managed wrapper for a COM tree control class so .NET code can drive the native
 * control and read from it. Creating an instance activates the registered COM class by its GUID,
 * and every extern member forwards its call to that native object. Strings cross as BSTRs, flags
 * as VARIANT_BOOLs and open-ended arguments as VARIANTs. The members fall into three groups:
 * finders that return components or collections; actions on nodes, items, columns, headers and
 * context menus; and readers for text, state, style, color and screen geometry. Most members name
 * a node by a key string, and some take a path string instead.
 */
namespace AldaDex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// These attributes import an existing COM class rather than define a managed one. ComImport
    /// with the Guid makes new GuiTreeClass() ask COM to create the object registered under that
    /// class id, and the constructor throws a COMException when no such class is registered.
    /// ClassInterface None stops the runtime from generating a class interface, so callers reach
    /// the members through ISapTreeTarget and GuiTree. FCanCreate records that the type library
    /// lists the class as creatable.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("F772636D-4EDC-4B5D-A0A7-2FDF55803DE6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class GuiTreeClass : ISapTreeTarget, GuiTree {
                /// <summary>
                /// Each member here is extern with InternalCall and has no managed body, so the
                /// runtime forwards the call to the native object. Its DispId must equal the
                /// dispatch id the server uses for that member, or late-bound callers will reach a
                /// different member or none at all.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(32024)]
                virtual public extern void SetFocus();
                /// <summary>
                /// On crosses as a VARIANT_BOOL, so true is sent as -1 and false as 0. InnerObject
                /// is an optional VARIANT: a C# caller that leaves it out passes Type.Missing,
                /// which COM treats as a missing argument rather than as null.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(32039)]
                virtual public extern bool Visualize(
                    [MarshalAs(UnmanagedType.VariantBool)] bool On, 
                    [Optional()] [MarshalAs(UnmanagedType.Struct)] object InnerObject);
                /// <summary>
                /// InnerObject is marshaled as a BSTR, and a null string crosses as a null BSTR.
                /// The result comes back as an interface pointer wrapped as a GuiCollection.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(31194)]
                [return: MarshalAs(UnmanagedType.Interface)]
                virtual public extern GuiCollection DumpState(
                    [MarshalAs(UnmanagedType.BStr)] string InnerObject);
                /// <summary>
                /// Takes no arguments and returns nothing, so a caller learns of success or failure
                /// only from how the call itself ends.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(32068)]
                virtual public extern void ShowContextMenu();
                /// <summary>
                /// Id crosses as a BSTR and Raise as an optional VARIANT. The returned object is
                /// typed only as GuiComponent, so a caller that needs a narrower type must cast it,
                /// and that cast performs a QueryInterface on the native object.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(32029)]
                [return: MarshalAs(UnmanagedType.Interface)]
                virtual public extern GuiComponent FindById(
                    [MarshalAs(UnmanagedType.BStr)] string Id, 
                    [Optional()] [MarshalAs(UnmanagedType.Struct)] object Raise);
                /// <summary>
                /// FindByName and FindByNameEx differ only in how Type is given: here it is a BSTR,
                /// and in the Ex form it is a plain int. Both return a single GuiComponent.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(32026)]
                [return: MarshalAs(UnmanagedType.Interface)]
                virtual public extern GuiComponent FindByName(
                    [MarshalAs(UnmanagedType.BStr)] string Name, 
                    [MarshalAs(UnmanagedType.BStr)] string Type);
                /// <summary>
                /// Type is sent by value as a 32-bit int. The managed side does not check its
                /// value, so the server alone decides what a given number selects.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(32034)]
                [return: MarshalAs(UnmanagedType.Interface)]
                virtual public extern GuiComponent FindByNameEx(
                    [MarshalAs(UnmanagedType.BStr)] string Name, 
                    int Type);
                /// <summary>
                /// The collection counterpart of FindByName: the arguments are the same, but the
                /// result is a GuiComponentCollection rather than a single component.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(32035)]
                [return: MarshalAs(UnmanagedType.Interface)]
                virtual public extern GuiComponentCollection FindAllByName(
                    [MarshalAs(UnmanagedType.BStr)] string Name, 
                    [MarshalAs(UnmanagedType.BStr)] string Type);
                /// <summary>
                /// The collection counterpart of FindByNameEx, taking the type as an int and
                /// returning a GuiComponentCollection.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(32036)]
                [return: MarshalAs(UnmanagedType.Interface)]
                virtual public extern GuiComponentCollection FindAllByNameEx(
                    [MarshalAs(UnmanagedType.BStr)] string Name, 
                    int Type);
                /// <summary>
                /// One of three ways to choose a context menu entry; this form identifies the entry
                /// by FunctionCode, passed as a BSTR.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(34100)]
                virtual public extern void SelectContextMenuItem(
                    [MarshalAs(UnmanagedType.BStr)] string FunctionCode);
                /// <summary>
                /// Identifies the context menu entry by its text instead of by a function code.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(34101)]
                virtual public extern void SelectContextMenuItemByText(
                    [MarshalAs(UnmanagedType.BStr)] string Text);
                /// <summary>
                /// Identifies the context menu entry by a position description string. Parsing that
                /// string happens entirely on the server side.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(34102)]
                virtual public extern void SelectContextMenuItemByPosition(
                    [MarshalAs(UnmanagedType.BStr)] string PositionDesc);
                /// <summary>
                /// DoubleClickNode and the members down to ClickLink use dispatch ids 1 to 10.
                /// Keeping each DispId unchanged is what keeps a call bound to the same member on
                /// the server.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(1)]
                virtual public extern void DoubleClickNode(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                /// <summary>
                /// Takes no node or item argument, unlike the context menu calls next to it.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(2)]
                virtual public extern void DefaultContextMenu();
                /// <summary>
                /// Names its target node by NodeKey, sent as a BSTR.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(3)]
                virtual public extern void NodeContextMenu(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                /// <summary>
                /// Addresses an item by two BSTRs, the node key and the item name within that node.
                /// ChangeCheckbox, ItemContextMenu, DoubleClickItem, ClickLink, SelectItem and many
                /// readers below use the same key-and-name pair.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(4)]
                virtual public extern void PressButton(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
                /// <summary>
                /// Checked crosses as a VARIANT_BOOL. SetCheckBoxState, further down, sets a
                /// checkbox by taking its state as an int instead.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(5)]
                virtual public extern void ChangeCheckbox(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName, 
                    [MarshalAs(UnmanagedType.VariantBool)] bool Checked);
                /// <summary>
                /// Names its target by header name rather than by node key.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(6)]
                virtual public extern void PressHeader(
                    [MarshalAs(UnmanagedType.BStr)] string HeaderName);
                /// <summary>
                /// Like PressHeader, this identifies the header by its name.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(7)]
                virtual public extern void HeaderContextMenu(
                    [MarshalAs(UnmanagedType.BStr)] string HeaderName);
                /// <summary>
                /// Takes the same NodeKey and ItemName pair as PressButton.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(8)]
                virtual public extern void ItemContextMenu(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
                /// <summary>
                /// Takes the same NodeKey and ItemName pair as PressButton.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(9)]
                virtual public extern void DoubleClickItem(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
                /// <summary>
                /// Takes the same NodeKey and ItemName pair as PressButton.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(10)]
                virtual public extern void ClickLink(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
                /// <summary>
                /// Selection members SelectItem through UnselectAll use dispatch ids 200 to 203.
                /// SelectItem is the only one of them that takes both a key and an item name.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(200)]
                virtual public extern void SelectItem(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
                /// <summary>
                /// Names its node by key; UnselectNode is its counterpart.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(201)]
                virtual public extern void SelectNode(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(202)]
                virtual public extern void UnselectNode(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                /// <summary>
                /// Takes no arguments and returns nothing.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(203)]
                virtual public extern void UnselectAll();
                /// <summary>
                /// CollapseNode and ExpandNode each take a single node key as a BSTR.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(204)]
                virtual public extern void CollapseNode(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(205)]
                virtual public extern void ExpandNode(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                /// <summary>
                /// Width is passed by value as a 32-bit int. Nothing on the managed side checks its
                /// range, so any limit is applied by the native control.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(206)]
                virtual public extern void SetColumnWidth(
                    [MarshalAs(UnmanagedType.BStr)] string ColumnName, 
                    int Width);
                /// <summary>
                /// SelectColumn and UnselectColumn name the column by ColumnName, not by an index.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(207)]
                virtual public extern void SelectColumn(
                    [MarshalAs(UnmanagedType.BStr)] string ColumnName);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(208)]
                virtual public extern void UnselectColumn(
                    [MarshalAs(UnmanagedType.BStr)] string ColumnName);
                /// <summary>
                /// Key is sent as a BSTR. How the string is read as a key happens in the native
                /// control.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(209)]
                virtual public extern void PressKey(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                /// <summary>
                /// Takes the node key and item name pair used by the other item members.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(210)]
                virtual public extern void EnsureVisibleHorizontalItem(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
                /// <summary>
                /// FindNodeKeyByPath, GetNodeTextByPath and GetNodeChildrenCountByPath take a path
                /// string rather than a node key. The first two return BSTRs, which arrive as
                /// managed strings, and the third returns an int.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(211)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string FindNodeKeyByPath(
                    [MarshalAs(UnmanagedType.BStr)] string Path);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(212)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetNodeTextByPath(
                    [MarshalAs(UnmanagedType.BStr)] string Path);
                /// <summary>
                /// Returns the count as a plain int for the node at Path.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(213)]
                virtual public extern int GetNodeChildrenCountByPath(
                    [MarshalAs(UnmanagedType.BStr)] string Path);
                /// <summary>
                /// Returns an int; no meaning is declared for its values on the managed side.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(214)]
                virtual public extern int GetTreeType();
                /// <summary>
                /// The return is marshaled as IDispatch and typed only as object. Callers reach its
                /// members through dynamic or reflection, and each such access is a separate
                /// late-bound call into the native object.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(215)]
                [return: MarshalAs(UnmanagedType.IDispatch)]
                virtual public extern object GetColumnHeaders();
                /// <summary>
                /// Has the same signature as FindNodeKeyByPath, a path BSTR in and a BSTR out, but
                /// a different DispId, so the two calls go to different server members.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(216)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetNodeKeyByPath(
                    [MarshalAs(UnmanagedType.BStr)] string Path);
                /// <summary>
                /// Returns an IDispatch object typed as object, so callers work with its members
                /// late-bound.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(217)]
                [return: MarshalAs(UnmanagedType.IDispatch)]
                virtual public extern object GetNodesCol();
                /// <summary>
                /// Like GetNodesCol, but it takes a Path BSTR.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(218)]
                [return: MarshalAs(UnmanagedType.IDispatch)]
                virtual public extern object GetSubNodesCol(
                    [MarshalAs(UnmanagedType.BStr)] string Path);
                /// <summary>
                /// Its parameter is named Path, and it is passed as a BSTR like every other key or
                /// path argument.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(219)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetNodeTextByKey(
                    [MarshalAs(UnmanagedType.BStr)] string Path);
                /// <summary>
                /// Reads an item's text using the node key and item name pair, here named Key and
                /// Name.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(220)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetItemText(
                    [MarshalAs(UnmanagedType.BStr)] string Key, 
                    [MarshalAs(UnmanagedType.BStr)] string Name);
                /// <summary>
                /// Takes a key as CKey and returns a key-sized BSTR.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(221)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetParent(
                    [MarshalAs(UnmanagedType.BStr)] string CKey);
                /// <summary>
                /// Returns an int with no meaning for its values declared here.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(222)]
                virtual public extern int GetSelectionMode();
                /// <summary>
                /// Takes a column name and returns an IDispatch object typed as object.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(223)]
                [return: MarshalAs(UnmanagedType.IDispatch)]
                virtual public extern object GetColumnCol(
                    [MarshalAs(UnmanagedType.BStr)] string colName);
                /// <summary>
                /// Uses the key and name pair and returns the item type as an int.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(224)]
                virtual public extern int GetItemType(
                    [MarshalAs(UnmanagedType.BStr)] string Key, 
                    [MarshalAs(UnmanagedType.BStr)] string Name);
                /// <summary>
                /// GetColumnNames and GetColumnTitles both return IDispatch objects typed as
                /// object, so callers enumerate or index them late-bound.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(225)]
                [return: MarshalAs(UnmanagedType.IDispatch)]
                virtual public extern object GetColumnNames();
                /// <summary>
                /// The bool return has no MarshalAs, so the COM interop default for bool,
                /// VARIANT_BOOL, applies: any nonzero value reads as true.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(226)]
                virtual public extern bool GetCheckBoxState(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
                /// <summary>
                /// Takes a key and returns a string, the reverse direction of the path-taking
                /// lookups above.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(227)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetNodePathByKey(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                /// <summary>
                /// SelectedItemColumn and SelectedItemNode take no arguments and each return a
                /// BSTR.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(228)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string SelectedItemColumn();
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(229)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string SelectedItemNode();
                /// <summary>
                /// Unlike ChangeCheckbox, the state is sent as an int rather than a VARIANT_BOOL.
                /// Any int goes through unchecked to the server.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(302)]
                virtual public extern void SetCheckBoxState(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName, 
                    int state);
                /// <summary>
                /// Returns an IDispatch object typed as object, like GetColumnNames.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(303)]
                [return: MarshalAs(UnmanagedType.IDispatch)]
                virtual public extern object GetColumnTitles();
                /// <summary>
                /// Takes the node key and item name pair and returns a bool with VARIANT_BOOL
                /// marshaling.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(304)]
                virtual public extern bool GetIsHighLighted(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
                /// <summary>
                /// Returns the selected nodes as an IDispatch object typed as object.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(305)]
                [return: MarshalAs(UnmanagedType.IDispatch)]
                virtual public extern object GetSelectedNodes();
                /// <summary>
                /// GetNextNodeKey and GetPreviousNodeKey each take one node key and return one key
                /// as a BSTR, so a caller steps through nodes by feeding each result back in.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(306)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetNextNodeKey(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(307)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetPreviousNodeKey(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                /// <summary>
                /// IsFolder, IsFolderExpanded and IsFolderExpandable each take a single node key
                /// and return a bool.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(308)]
                virtual public extern bool IsFolder(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(309)]
                virtual public extern bool IsFolderExpanded(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(310)]
                virtual public extern bool IsFolderExpandable(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                /// <summary>
                /// GetNodeToolTip reads by node key alone, while GetItemToolTip below also takes an
                /// item name.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(311)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetNodeToolTip(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(312)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetItemToolTip(
                    [MarshalAs(UnmanagedType.BStr)] string Key, 
                    [MarshalAs(UnmanagedType.BStr)] string Name);
                /// <summary>
                /// GetHierarchyLevel, GetListTreeNodeItemCount, GetNodeChildrenCount and
                /// GetNodeIndex each take one key BSTR and return an int.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(313)]
                virtual public extern int GetHierarchyLevel(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(314)]
                virtual public extern int GetListTreeNodeItemCount(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(315)]
                virtual public extern int GetNodeChildrenCount(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(316)]
                virtual public extern int GetNodeIndex(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                /// <summary>
                /// Maps a column name to its title as a BSTR; GetColumnIndexFromName maps the same
                /// kind of name to an int index.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(317)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetColumnTitleFromName(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(318)]
                virtual public extern int GetColumnIndexFromName(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                /// <summary>
                /// Takes no arguments and returns the focused node's key as a BSTR.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(319)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetFocusedNodeKey();
                /// <summary>
                /// GetAbapImage reads by key and item name, and GetNodeAbapImage by key alone; both
                /// return a BSTR.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(320)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetAbapImage(
                    [MarshalAs(UnmanagedType.BStr)] string Key, 
                    [MarshalAs(UnmanagedType.BStr)] string Name);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(321)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetNodeAbapImage(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                /// <summary>
                /// The uint is an OLE_COLOR. For an RGB value the low byte holds red, the next byte
                /// green and the third byte blue. For example, 0x0000FF00 is pure green: red is 0,
                /// green is 0xFF and blue is 0.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(322)]
                [return: ComAliasName("stdole.OLE_COLOR")]
                virtual public extern uint GetItemTextColor(
                    [MarshalAs(UnmanagedType.BStr)] string Key, 
                    [MarshalAs(UnmanagedType.BStr)] string Name);
                /// <summary>
                /// Returns an OLE_COLOR encoded the same way as in GetItemTextColor, but for a node
                /// key alone.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(323)]
                [return: ComAliasName("stdole.OLE_COLOR")]
                virtual public extern uint GetNodeTextColor(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                /// <summary>
                /// Takes a node key and returns an IDispatch object typed as object.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(324)]
                [return: MarshalAs(UnmanagedType.IDispatch)]
                virtual public extern object GetNodeItemHeaders(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                /// <summary>
                /// GetItemStyle and GetNodeStyle return styles as ints; GetStyleDescription takes
                /// an int of that same type.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(325)]
                virtual public extern int GetItemStyle(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(326)]
                virtual public extern int GetNodeStyle(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey);
                /// <summary>
                /// nStyle is passed by value as a 32-bit int, and the description comes back as a
                /// BSTR.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(327)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetStyleDescription(
                    int nStyle);
                /// <summary>
                /// Takes no arguments and returns a BSTR.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(328)]
                [return: MarshalAs(UnmanagedType.BStr)]
                virtual public extern string GetHierarchyTitle();
                /// <summary>
                /// GetNodeLeft, GetNodeTop, GetNodeWidth and GetNodeHeight each return one int for
                /// the node with the given key. No unit for these numbers is declared here.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(329)]
                virtual public extern int GetNodeLeft(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(330)]
                virtual public extern int GetNodeTop(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(331)]
                virtual public extern int GetNodeWidth(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(332)]
                virtual public extern int GetNodeHeight(
                    [MarshalAs(UnmanagedType.BStr)] string Key);
                /// <summary>
                /// GetItemLeft, GetItemTop, GetItemWidth and GetItemHeight are the item-level
                /// versions of the node geometry calls. They address an item by node key and item
                /// name and return one int each.
                /// </summary>
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(333)]
                virtual public extern int GetItemLeft(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(334)]
                virtual public extern int GetItemTop(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(335)]
                virtual public extern int GetItemWidth(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
                [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
                [DispId(336)]
                virtual public extern int GetItemHeight(
                    [MarshalAs(UnmanagedType.BStr)] string NodeKey, 
                    [MarshalAs(UnmanagedType.BStr)] string ItemName);
    }
}
