/*
 * Wraps a native tab strip as a COM object whose members are the shared focus, visualization,
 * state-dump and context-menu calls plus the five lookups, with no method of its own beyond those.
 * Every member is an extern stub forwarded by DispId. Tabs inside the strip are reached through
 * FindById, FindByName or the FindAll variants and come back as GuiComponent wrappers.
 */
namespace AldaDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    
    [ComImport()]
    [Guid("EABF2BC9-A576-41F5-9EE6-F58ECF7A5F39")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GuiTabStripClass : ISapTabbedPane, GuiTabStrip {
        
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetFocus();
        
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Visualize(bool On, [Optional] [MarshalAs(UnmanagedType.Struct)] object InnerObject);
        
        /// <summary>
        /// InnerObject is sent as a BSTR and the result comes back as a GuiCollection interface;
        /// the native object builds whatever the collection holds.
        /// </summary>
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowContextMenu();
        
        [DispId(32029)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional] [MarshalAs(UnmanagedType.Struct)] object Raise);
        
        [DispId(32026)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// The Ex lookups take the component type as an int, while FindByName and FindAllByName
        /// take it as a string. The single-result forms return one GuiComponent, and the FindAll
        /// forms return a GuiComponentCollection.
        /// </summary>
        [DispId(32034)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        
        [DispId(32035)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        
        [DispId(32036)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
    }
}
