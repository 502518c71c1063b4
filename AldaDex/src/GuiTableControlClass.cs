/*
 * Binds a table control's COM methods to managed calls, with each extern body supplied by COM
 * interop rather than managed code. DispId records the id that late-bound IDispatch callers use.
 * The generic members, from SetFocus through FindAllByNameEx, use the same ids as the matching
 * members of the other control classes here, while the table-specific calls use ids from 33405
 * upward. Strings cross as BSTRs, and optional object arguments cross as VARIANTs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so callers use the implemented
    /// interfaces; the GUID is the same one declared on GuiTableControl.
    /// </summary>
    [ComImport]
    [Guid("B13999B3-F653-40A4-AD7B-40839DEB8FC4")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GuiTableControlClass : ISapTableControlTarget, GuiTableControl
    {
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetFocus();

        /// <summary>
        /// InnerObject is optional; if a C# caller omits it, Missing.Value is passed, and interop
        /// sends that as a VARIANT that marks the parameter absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32039)]
        public virtual extern bool Visualize(bool On, [Optional][MarshalAs(UnmanagedType.Struct)] object InnerObject);

        /// <summary>
        /// Unlike Visualize's VARIANT, InnerObject here is a BSTR, and the result comes back as a
        /// GuiCollection interface pointer.
        /// </summary>
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowContextMenu();

        /// <summary>
        /// Id is a required BSTR, and Raise is optional in the same way as Visualize's InnerObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32029)]
        public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional] [MarshalAs(UnmanagedType.Struct)] object Raise);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32026)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

        /// <summary>
        /// The Ex variants take the type as an int where FindByName and FindAllByName take a BSTR,
        /// and the FindAll forms return a GuiComponentCollection instead of a single component.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32034)]
        public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32035)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

        [DispId(32036)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

        /// <summary>
        /// Permutation is sent to the COM object as one BSTR, and the managed side does no parsing
        /// or checking of it.
        /// </summary>
        [DispId(33405)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ReorderTable([MarshalAs(UnmanagedType.BStr)] string Permutation);

        [DispId(33406)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ConfigureLayout();

        /// <summary>
        /// Returns the row as a GuiTableRow, whose Item and ElementAt members reach the row's
        /// components.
        /// </summary>
        [DispId(33407)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiTableRow GetAbsoluteRow(int Index);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33408)]
        public virtual extern void SelectAllColumns();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33414)]
        public virtual extern void DeselectAllColumns();

        /// <summary>
        /// Row and Column are sent as plain ints with no range check here, and the result is typed
        /// GuiVComponent, not the GuiComponent that the Find methods return.
        /// </summary>
        [DispId(33415)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiVComponent GetCell(int Row, int Column);
    }
}
