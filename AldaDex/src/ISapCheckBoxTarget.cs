using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex{
    /// <summary>Automation-Interface der Table "CHECKBOX"</summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("82C02371-6CD0-4D04-A903-178C98FFCD2A")]       
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    
    public interface ISapCheckBoxTarget {
        
        /// <summary>Setzt den Editorfokus auf das aktuelle Element.</summary>
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void  SetFocus();

        /// <summary>Wechselt die Anzeige des aufgerufenen Elements zwischen Einrahmung ein und aus.</summary>
        /// <param name="On">true um einzurahmen, false zum Entfernen des Rahmens</param>
        /// <param name="InnerObject">Parameter</param>
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        Boolean  Visualize(Boolean On, [Optional, MarshalAs(UnmanagedType.Struct)] Object InnerObject);

        /// <summary>Liefert ein GuiCollection, das die Properties des aufgerufenen
        /// Elements und, falls auf Collection aufgerufen, die der enthaltenen
        /// Elemente enthält.</summary>
        /// <returns>GuiCollection</returns>
        /// <param name="InnerObject">properties to show</param>
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiCollection  DumpState([MarshalAs(UnmanagedType.BStr)] String InnerObject);

        /// <summary>Öffnet das Kontextmenü.</summary>
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void  ShowContextMenu();

        /// <summary>Liefert eine Listeneigenschaft des Elements.</summary>
        /// <returns>String</returns>
        /// <param name="Property">Name der Eigenschaft</param>
        [DispId(32103)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        String  GetListProperty([MarshalAs(UnmanagedType.BStr)] String Property);

        /// <summary>Liefert eine Listeneigenschaft des Elements, nicht rekursiv.</summary>
        /// <returns>String</returns>
        /// <param name="Property">Name der Eigenschaft</param>
        [DispId(32104)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        String  GetListPropertyNonRec([MarshalAs(UnmanagedType.BStr)] String Property);
    }
}
