/*
 * Wraps a native table column as a COM collection of components that callers index into. Item
 * carries DispId 0, the dispatch default value, and DefaultMember names it, so an indexed access
 * on the object resolves to Item. ElementAt takes a plain int index instead of a VARIANT.
 */
namespace AldaDex {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    
    [ComImport()]
    [Guid("B48AD9F4-A080-4BBD-9E85-FC824112E5A1")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    public class GuiTableColumnClass : ISapTableColumnTarget, GuiTableColumn {
        
        [DispId(0)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent Item([MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(33102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent ElementAt(int Index);
    }
}
