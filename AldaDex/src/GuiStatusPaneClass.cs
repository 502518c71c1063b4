/*
 * Wraps a COM class by CLSID with only the four members common to every wrapper here: focus,
 * visualization, state dump and context menu, each forwarded by its DispId to the native object.
 * Unlike the stage and status bar wrappers, it has no lookup methods and no TypeLibType attribute.
 */
namespace AldaDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    
    [ComImport()]
    [Guid("94A8E2C4-C87E-4FD8-A031-DB9025374DBF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GuiStatusPaneClass : ISapStatusPaneTarget, GuiStatusPane {
        
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetFocus();
        
        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Visualize(bool On, [Optional] [MarshalAs(UnmanagedType.Struct)] object InnerObject);
        
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowContextMenu();
    }
}
