using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex{
    /// <summary>Automation-Interface der Table "SAPBox"</summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("082F3354-80CE-4214-9785-F490869B5556")]  

    public interface ISapBoxTarget {  

        /// <summary>Setzt den Editorfokus auf das aktuelle Element.</summary>
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void  SetFocus();

        /// <summary>Wechselt die Anzeige des aufgerufenen Elements zwischen Einrahmung ein und aus.</summary>
        /// <param name="On"/>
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
    }
}
