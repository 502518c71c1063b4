/*
 * Declares managed wrappers for six COM objects: five screen elements and one generic collection.
 * Each class is a ComImport declaration whose Guid is the class ID, so `new` on one creates the
 * registered COM object. Objects the server hands back are wrapped through the same interfaces.
 * Every method is extern with a runtime-supplied body, so each call is forwarded to the COM object
 * and the classes hold no state of their own. The element classes share the same core members
 * under identical DispIds. DumpState on any of them returns a GuiCollection, the interface
 * GuiCollectionClass implements, which callers read through Item, ElementAt or foreach.
 */
namespace AldaDex
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Microsoft.Win32;
    using System.Collections;
    using System.Reflection;
    
    
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated for this type, so callers
    /// reach it only through the two interfaces it lists; the Guid must equal the server's class ID
    /// or creation fails.
    /// </summary>
    [ComImport()]
    [Guid("96D1D4F2-79F9-4948-90F9-6A4342225669")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GuiButtonClass : ISapButtonTarget, GuiButton
    {
        
        /// <summary>
        /// DispId 32024 is repeated on every element class in this file. Late-bound callers look
        /// members up by this number, so it has to match what the server publishes; renumbering it
        /// would route calls to a different member.
        /// </summary>
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFocus();
        
        /// <summary>
        /// With no MarshalAs, the bool On parameter and the bool result cross COM as VARIANT_BOOL.
        /// InnerObject is marshaled as a VARIANT (UnmanagedType.Struct) and marked Optional, so
        /// callers can leave it out.
        /// </summary>
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Visualize(bool On, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object InnerObject);
        
        /// <summary>
        /// The string goes in as a BSTR, and a null managed string arrives as a null BSTR. The
        /// returned interface pointer is wrapped as a GuiCollection, whose entries come back as
        /// plain objects that the caller has to cast.
        /// </summary>
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] [In()] string InnerObject);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any outcome is visible only through later
        /// calls on the object.
        /// </summary>
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowContextMenu();
        
        /// <summary>
        /// Press is the one member here that only the button class declares; its DispId 32200 is
        /// used nowhere else in this file.
        /// </summary>
        [DispId(32200)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Press();
    }

    
    /// <summary>
    /// Exposes the same four members as the button class with the same DispIds, but without Press.
    /// Code written against the shared members works on either wrapper.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F2DB8D15-9601-49C5-A46F-B7F21F5DFAB5")]
    public class GuiCTextFieldClass : ISapCTextField, GuiCTextField
    {
        
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFocus();
        
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Visualize(bool On, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object InnerObject);
        
        /// <summary>
        /// Same DispId 31194 and BSTR-in, interface-out marshaling as the other classes, so a state
        /// dump is read back the same way for every element type.
        /// </summary>
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] [In()] string InnerObject);
        
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowContextMenu();
    }
    
    /// <summary>
    /// FCanCreate marks this class as creatable. Besides the shared members, it adds child lookup,
    /// context-menu selection and a set of date helpers. Every date crosses the boundary as a BSTR
    /// string, so the text form the server uses is the only date format these members exchange.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E1B583DC-21B1-43D6-8BE4-5A490C53D177")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class GuiCalendarClass : ISapCalendar, GuiCalendar
    {
        
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFocus();
        
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Visualize(bool On, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object InnerObject);
        
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] [In()] string InnerObject);
        
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowContextMenu();
        
        /// <summary>
        /// Looks up a child by Id, passed as a BSTR. Raise is an optional VARIANT that may be left
        /// out. The result is wrapped as a GuiComponent interface.
        /// </summary>
        [DispId(32029)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] [In()] string Id, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Raise);
        
        /// <summary>
        /// Here Type is passed as a string. FindByNameEx takes the same Name but an int Type, so
        /// the two differ only in how the type is given.
        /// </summary>
        [DispId(32026)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] [In()] string Name, [MarshalAs(UnmanagedType.BStr)] [In()] string Type);
        
        /// <summary>
        /// The int Type crosses as a 4-byte integer; which values the server accepts is defined on
        /// the server side.
        /// </summary>
        [DispId(32034)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] [In()] string Name, int Type);
        
        /// <summary>
        /// Returns a GuiComponentCollection instead of a single GuiComponent, for callers that need
        /// every match rather than one.
        /// </summary>
        [DispId(32035)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] [In()] string Name, [MarshalAs(UnmanagedType.BStr)] [In()] string Type);
        
        [DispId(32036)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] [In()] string Name, int Type);
        
        /// <summary>
        /// DispIds 34100 to 34102 give three ways to pick a context-menu entry: by function code,
        /// by text or by a position description. All take one BSTR, and the chart class reuses the
        /// same numbers.
        /// </summary>
        [DispId(34100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] [In()] string FunctionCode);
        
        [DispId(34101)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] [In()] string Text);
        
        [DispId(34102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] [In()] string PositionDesc);
        
        /// <summary>
        /// The five arguments are positional under DispId 5, so their order (menu id, row, column,
        /// begin date, end date) must match the server's or the values land in the wrong slots.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ContextMenu(int CtxMenuId, int CtxMenuCellRow, int CtxMenuCellCol, [MarshalAs(UnmanagedType.BStr)] [In()] string DateBegin, [MarshalAs(UnmanagedType.BStr)] [In()] string DateEnd);
        
        /// <summary>
        /// GetWeekNumber, GetDay, GetMonth and GetYear all take a date as a BSTR and return an int.
        /// Their results fit the int parameters of SelectWeek, SelectMonth and CreateDate.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetWeekNumber([MarshalAs(UnmanagedType.BStr)] [In()] string date);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetDay([MarshalAs(UnmanagedType.BStr)] [In()] string date);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetMonth([MarshalAs(UnmanagedType.BStr)] [In()] string date);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetYear([MarshalAs(UnmanagedType.BStr)] [In()] string date);
        
        /// <summary>
        /// Unlike GetDay, the weekday comes back as a BSTR string rather than a number.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWeekday([MarshalAs(UnmanagedType.BStr)] [In()] string date);
        
        /// <summary>
        /// Arguments go in day, month, year order, the reverse of the usual year-first order. The
        /// result is a date string of the same type the other date members accept, so it can be
        /// passed straight to SelectRange or GetWeekday.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CreateDate(int day, int month, int year);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectMonth(int month, int year);
        
        /// <summary>
        /// Takes a week number plus a year, matching the output of GetWeekNumber and GetYear for
        /// the same date.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectWeek(int week, int year);
        
        /// <summary>
        /// Both ends of the range are date strings, for example two results of CreateDate.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectRange([MarshalAs(UnmanagedType.BStr)] [In()] string from, [MarshalAs(UnmanagedType.BStr)] [In()] string to);
        
        /// <summary>
        /// Returns a colour as an int. GetColorInfo takes an int Color, so the value can be passed
        /// on to get its description as a string.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetColor([MarshalAs(UnmanagedType.BStr)] [In()] string from);
        
        /// <summary>
        /// Returns an int, not a bool, so callers must compare the value rather than treat it as a
        /// C# bool.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IsWeekend([MarshalAs(UnmanagedType.BStr)] [In()] string date);
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetColorInfo(int Color);
        
        /// <summary>
        /// Takes a date string and returns the tooltip text as a BSTR.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDateTooltip([MarshalAs(UnmanagedType.BStr)] [In()] string date);
    }
    
    /// <summary>
    /// Also creatable. It carries the same lookup and context-menu members as the calendar under
    /// the same DispIds, plus ValueChange for reporting changed chart values.
    /// </summary>
    [ComImport()]
    [Guid("5FDFFBFF-C3AE-45F6-833A-319765D07368")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class GuiChartClass : IChartTarget, GuiChart
    {
        
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFocus();
        
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Visualize(bool On, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object InnerObject);
        
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] [In()] string InnerObject);
        
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowContextMenu();
        
        [DispId(32029)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] [In()] string Id, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Raise);
        
        [DispId(32026)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] [In()] string Name, [MarshalAs(UnmanagedType.BStr)] [In()] string Type);
        
        [DispId(32034)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] [In()] string Name, int Type);
        
        [DispId(32035)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] [In()] string Name, [MarshalAs(UnmanagedType.BStr)] [In()] string Type);
        
        [DispId(32036)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] [In()] string Name, int Type);
        
        [DispId(34100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] [In()] string FunctionCode);
        
        [DispId(34101)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] [In()] string Text);
        
        [DispId(34102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] [In()] string PositionDesc);
        
        /// <summary>
        /// Eight positional arguments under DispId 1: series and point indexes as ints, the X, Y
        /// and Z values and the Id as BSTRs, DataChange as a bool and ChangeFlag as an int. ZValue
        /// and ChangeFlag come after Id, so a call built from the X/Y/Z order must still follow
        /// this sequence.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ValueChange(int Series, int Point, [MarshalAs(UnmanagedType.BStr)] [In()] string XValue, [MarshalAs(UnmanagedType.BStr)] [In()] string YValue, bool DataChange, [MarshalAs(UnmanagedType.BStr)] [In()] string Id, [MarshalAs(UnmanagedType.BStr)] [In()] string ZValue, int ChangeFlag);
    }
    
    /// <summary>
    /// Has the four shared element members plus two list-property lookups, and none of the search
    /// or context-menu selection members.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("90621CAA-906E-4798-8691-FA9C550A33C9")]
    public class GuiCheckBoxClass : ISapCheckBoxTarget, GuiCheckBox
    {
        
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFocus();
        
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Visualize(bool On, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object InnerObject);
        
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] [In()] string InnerObject);
        
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowContextMenu();
        
        /// <summary>
        /// Takes a property name as a BSTR and returns the value as a BSTR string.
        /// </summary>
        [DispId(32103)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetListProperty([MarshalAs(UnmanagedType.BStr)] [In()] string Property);
        
        /// <summary>
        /// Same signature as GetListProperty but a separate DispId 32104, so the server treats the
        /// two as different calls.
        /// </summary>
        [DispId(32104)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetListPropertyNonRec([MarshalAs(UnmanagedType.BStr)] [In()] string Property);
    }
    
    /// <summary>
    /// DefaultMember("Item") together with DispId 0 on Item makes Item the default member, which
    /// lets late-bound callers write collection(index). IEnumerable lets C# walk the collection
    /// with foreach through GetEnumerator.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C08AB035-3820-4FA7-9420-B0259A4DA2B8")]
    [DefaultMember("Item")]
    public class GuiCollectionClass : ISapGenericCollection, GuiCollection, 
        System.Collections.IEnumerable
    {
        
        /// <summary>
        /// The index is marshaled as a VARIANT, so any type the server accepts can be passed. For
        /// example, an int 2 arrives as a VT_I4 and a string as a VT_BSTR. The VARIANT result comes
        /// back unwrapped into a plain object.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([MarshalAs(UnmanagedType.Struct)] [In()] object Index);
        
        /// <summary>
        /// Unlike Item, the index here is a plain int, and the element still comes back as an
        /// untyped object.
        /// </summary>
        [DispId(33102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ElementAt(int Index);
        
        /// <summary>
        /// The item is converted to a VARIANT on the way in, so the managed value must be of a type
        /// that maps to one. A string becomes a VT_BSTR and an int a VT_I4.
        /// </summary>
        [DispId(33103)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Struct)] [In()] object Item);
        
        /// <summary>
        /// DispId -4 (NEWENUM): the marshaler wraps the collection's IEnumVARIANT for foreach.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
