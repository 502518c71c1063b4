/*
 * Declares managed wrappers for four COM classes of a GUI scripting server: a session, a shell, a
 * simple container and a split. None of the members has a managed body. Each one is an extern
 * InternalCall whose call the runtime forwards to the underlying COM object, which is matched on
 * the listed interfaces and dispatch ids. Members that share a dispatch id across classes (32024
 * for SetFocus, 32029 for FindById, 32026 for FindByName and others) carry identical signatures,
 * so code written against one container class reads the same on the others. Only the session class
 * declares an event source, so it is the only one whose events can be subscribed to.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
  /// <summary>
  /// ClassInterfaceType.None means no class interface is generated, so callers reach the object
  /// through the interfaces it lists. The string passed to ComSourceInterfaces is a null-separated
  /// list ending in a double null. Here it names the single outgoing interface, which is what the
  /// events at the end of the class bind to.
  /// </summary>
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [ComSourceInterfaces("AldaDex.ISapSessionEvents\0\0")]
  [Guid("1E70A092-97C2-4E7F-95AD-163086338A5D")]
  public class GuiSessionClass : ISapSessionTarget, GuiSession, ISapSessionEvents_Event
  {
    /// <summary>
    /// Raise is an optional object marshaled as a VARIANT. When the caller omits it, the interop
    /// layer passes a missing-argument VARIANT rather than null. The returned interface pointer
    /// comes back wrapped as a GuiComponent.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32029)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);

    /// <summary>
    /// The int key code goes over unchanged, and the description comes back as a BSTR converted to
    /// a managed string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32817)]
    public virtual extern string GetVKeyDescription(int VKey);

    /// <summary>
    /// The command string is marshaled in one direction only as a BSTR, and nothing is returned to
    /// the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32805)]
    public virtual extern void SendCommand([MarshalAs(UnmanagedType.BStr), In] string Command);

    /// <summary>
    /// FHidden only hides this member from type library browsers; it stays callable like
    /// SendCommand, which takes the same argument shape.
    /// </summary>
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(32806)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void SendCommandAsync([In, MarshalAs(UnmanagedType.BStr)] string Command);

    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(32807)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void SendMenu([MarshalAs(UnmanagedType.BStr), In] string Item);

    /// <summary>
    /// nLanguage is passed through as a plain int, and its meaning is decided by the server.
    /// </summary>
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(32816)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void RunScriptControl([In, MarshalAs(UnmanagedType.BStr)] string Text, int nLanguage);

    /// <summary>
    /// Takes no arguments and returns nothing, so any new session has to be found through other
    /// objects afterwards.
    /// </summary>
    [DispId(32812)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void CreateSession();

    [DispId(32809)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void StartTransaction([MarshalAs(UnmanagedType.BStr), In] string Transaction);

    /// <summary>
    /// The x and y coordinates are plain ints, and Raise follows the same optional VARIANT rule as
    /// in FindById. The result is a GuiCollection rather than a single component.
    /// </summary>
    [DispId(32818)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern GuiCollection FindByPosition(int x, int y, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);

    /// <summary>
    /// Both the input text and the returned name cross the boundary as BSTRs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(33525)]
    public virtual extern string GetIconResourceName([In, MarshalAs(UnmanagedType.BStr)] string Text);

    [DispId(32810)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void EndTransaction();

    [DispId(32825)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void ClearErrorList();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32826)]
    public virtual extern void LockSessionUI();

    [DispId(32827)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void UnlockSessionUI();

    /// <summary>
    /// The number is handed over as text and the reformatted result comes back as text. No numeric
    /// parsing happens on the managed side.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(33526)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string AsStdNumberFormat([In, MarshalAs(UnmanagedType.BStr)] string Number);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32828)]
    public virtual extern void EnableJawsEvents();

    /// <summary>
    /// These are extern events bound through the event source named on the class. Adding a handler
    /// hooks a managed sink to the COM object's outgoing interface, and each delegate type fixes
    /// the arguments the server delivers.
    /// </summary>
    public virtual extern event ISapSessionEvents_ChangeEventHandler Change;
    public virtual extern event ISapSessionEvents_StartRequestEventHandler StartRequest;
    public virtual extern event ISapSessionEvents_EndRequestEventHandler EndRequest;
    public virtual extern event ISapSessionEvents_DestroyEventHandler Destroy;
    public virtual extern event ISapSessionEvents_ErrorEventHandler Error;
    public virtual extern event ISapSessionEvents_HitEventHandler Hit;
    public virtual extern event ISapSessionEvents_ContextMenuEventHandler ContextMenu;
    public virtual extern event ISapSessionEvents_AutomationFCodeEventHandler AutomationFCode;
    public virtual extern event ISapSessionEvents_ActivatedEventHandler Activated;
    public virtual extern event ISapSessionEvents_FocusChangedEventHandler FocusChanged;
  }

  /// <summary>
  /// Unlike the session class there is no ComSourceInterfaces attribute here, so shell objects
  /// expose no events to managed code.
  /// </summary>
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("91F2A233-AF43-48EE-ACAD-CB89965C700D")]
  public class GuiShellClass : ISapShell, GuiShell
  {
    [DispId(32024)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void SetFocus();

    /// <summary>
    /// On is sent as a COM boolean and the result comes back as one. InnerObject is an optional
    /// VARIANT, marshaled like Raise in FindById.
    /// </summary>
    [DispId(32039)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);

    /// <summary>
    /// InnerObject here is a required BSTR, not an optional VARIANT as in Visualize. The state
    /// comes back as a GuiCollection.
    /// </summary>
    [DispId(31194)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32068)]
    public virtual extern void ShowContextMenu();

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32029)]
    public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct), Optional] object Raise);

    /// <summary>
    /// The component type is given as a string here, while FindByNameEx takes the same lookup with
    /// a numeric type code instead.
    /// </summary>
    [DispId(32026)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern GuiComponent FindByName([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Type);

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32034)]
    public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr), In] string Name, int Type);

    /// <summary>
    /// Takes the same arguments as FindByName but returns a GuiComponentCollection, so every match
    /// is returned rather than one.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32035)]
    public virtual extern GuiComponentCollection FindAllByName([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Type);

    [DispId(32036)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern GuiComponentCollection FindAllByNameEx([In, MarshalAs(UnmanagedType.BStr)] string Name, int Type);

    /// <summary>
    /// The three SelectContextMenuItem variants share dispatch ids 34100 to 34102 with the split
    /// class. They differ only in whether the entry is named by function code, by visible text or
    /// by a position description.
    /// </summary>
    [DispId(34100)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void SelectContextMenuItem([In, MarshalAs(UnmanagedType.BStr)] string FunctionCode);

    [DispId(34101)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr), In] string Text);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(34102)]
    public virtual extern void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr), In] string PositionDesc);
  }

  /// <summary>
  /// Carries the same focus, visualize, dump and find members as the shell under the same dispatch
  /// ids. It adds the two list-property readers and has no context menu selection methods.
  /// </summary>
  [ComImport]
  [Guid("4F2221C4-2E47-447B-8DBA-BD05FF3473DD")]
  [ClassInterface(ClassInterfaceType.None)]
  public class GuiSimpleContainerClass : ISapSimpleContainerTarget, GuiSimpleContainer
  {
    [DispId(32024)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void SetFocus();

    [DispId(32039)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);

    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(31194)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

    [DispId(32068)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void ShowContextMenu();

    /// <summary>
    /// Unlike the shell version, Id is also marked [In], but the dispatch id and types are
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32029)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern GuiComponent FindById([In, MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);

    [DispId(32026)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr), In] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Type);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32034)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr), In] string Name, int Type);

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32035)]
    public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr), In] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Type);

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32036)]
    public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr), In] string Name, int Type);

    /// <summary>
    /// The property name goes in as a BSTR and the value comes back as a string under dispatch id
    /// 32103.
    /// </summary>
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(32103)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern string GetListProperty([MarshalAs(UnmanagedType.BStr), In] string Property);

    /// <summary>
    /// Has the same marshaling as GetListProperty but sits on its own dispatch id, 32104, so the
    /// two calls reach separate server members.
    /// </summary>
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32104)]
    public virtual extern string GetListPropertyNonRec([In, MarshalAs(UnmanagedType.BStr)] string Property);
  }

  /// <summary>
  /// FCanCreate marks the class as creatable in the type library. It also carries every shell
  /// member under the same dispatch ids, plus the row and column sizing calls.
  /// </summary>
  [ComImport]
  [Guid("ACE7F017-94B7-4AC4-8F28-91B6E8CC9DDA")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class GuiSplitClass : ISapSplitTarget, GuiSplit
  {
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32024)]
    public virtual extern void SetFocus();

    [DispId(32039)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);

    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(31194)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

    [DispId(32068)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void ShowContextMenu();

    /// <summary>
    /// Matches the shell's FindById on dispatch id 32029, including the optional VARIANT Raise
    /// argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32029)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr), In] string Id, [MarshalAs(UnmanagedType.Struct), Optional] object Raise);

    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(32026)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr), In] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Type);

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32034)]
    public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr), In] string Name, int Type);

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32035)]
    public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr), In] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Type);

    [DispId(32036)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern GuiComponentCollection FindAllByNameEx([In, MarshalAs(UnmanagedType.BStr)] string Name, int Type);

    /// <summary>
    /// The context menu selectors repeat the shell's ids 34100 to 34102, so the same menu code
    /// works on both classes.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(34100)]
    public virtual extern void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr), In] string FunctionCode);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(34101)]
    public virtual extern void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr), In] string Text);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(34102)]
    public virtual extern void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr), In] string PositionDesc);

    /// <summary>
    /// The sizing members use dispatch ids 1 to 4, apart from the 31000 to 34000 range of the
    /// shared members. Both arguments are plain [In] ints: Id picks the row and Size is the new
    /// value.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern void SetRowSize([In] int Id, [In] int Size);

    /// <summary>
    /// Reads back the size for the row named by Id, returned as an int with no managed range check.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern int GetRowSize(int Id);

    /// <summary>
    /// Mirrors SetRowSize for columns under dispatch id 3, with the same two-int argument shape.
    /// </summary>
    [DispId(3)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void SetColSize([In] int Id, [In] int Size);

    /// <summary>
    /// Column counterpart of GetRowSize. It takes the column Id and returns its size as an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern int GetColSize(int Id);
  }
}
