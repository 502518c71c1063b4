/*
 * Declares a COM dispatch interface for a chart element. It adds lookup of child components by id
 * or by name, and selection of context menu entries, to the four members shared with the other
 * targets. Strings cross as BSTRs, optional arguments as VARIANTs, and found children come back as
 * GuiComponent or GuiComponentCollection interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex{
    /// <summary>Automation-Interface der Table "Chart".</summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("C3C49D05-524D-41FC-A2AC-14D5F389F074")]  
    public interface ISapChartTarget {

        /// <summary>Setzt den Editorfokus auf das aktuelle Element.</summary>
        [DispId(32024), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetFocus();

        /// <summary>Wechselt die Anzeige des aufgerufenen Elements zwischen Einrahmung ein und aus.</summary>
        /// <param name="On">true um einzurahmen, false zum Entfernen des Rahmens</param>
        /// <param name="InnerObject">Parameter</param>
        [DispId(32039), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);

        /// <summary>Liefert ein GuiCollection, das die Properties des aufgerufenen
        /// Elements und, falls auf Collection aufgerufen, die der enthaltenen
        /// Elemente enthält.</summary>
        /// <returns>GuiCollection</returns>
        /// <param name="InnerObject">properties to show</param>
        [DispId(31194), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

        /// <summary>Öffnet das Kontextmenü.</summary>
        [DispId(32068), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowContextMenu();

        /// <summary>
        /// Raise is a VARIANT that callers may leave out. Id is passed to the element unchanged as
        /// a BSTR.
        /// </summary>
        [DispId(32029), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);

        /// <summary>
        /// Type is a string here, while FindByNameEx takes an int for the type. Both are declared
        /// to return a single GuiComponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(32026)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

        /// <summary>
        /// Same lookup as FindByName, but the type is given as an integer, under its own DispId
        /// 32034.
        /// </summary>
        [DispId(32034), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

        /// <summary>
        /// Returns a GuiComponentCollection rather than one component, so callers can handle
        /// several children that share a name.
        /// </summary>
        [DispId(32035), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

        /// <summary>
        /// Integer-typed counterpart of FindAllByName, with the same pairing as FindByName and
        /// FindByNameEx.
        /// </summary>
        [DispId(32036), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

        /// <summary>
        /// Picks a context menu entry by function code. The three selection methods differ only in
        /// how the entry is described, and they use the adjacent DispIds 34100 to 34102.
        /// </summary>
        [DispId(34100), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);

        /// <summary>
        /// Picks the context menu entry by its visible text.
        /// </summary>
        [DispId(34101), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);

        /// <summary>
        /// Picks the entry from a position description string, passed to the element as given.
        /// </summary>
        [DispId(34102), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);
    }
}
