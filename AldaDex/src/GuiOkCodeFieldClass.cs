/*
 * Wraps a COM class that implements GuiOkCodeField and ISapOkCodeFieldTarget; the runtime forwards
 * each extern call to the COM object by its DispId. SetFocus, Visualize, DumpState and
 * ShowContextMenu keep the same DispIds as in the other wrappers here, so scripts can call them
 * the same way on any of these objects.
 */
namespace AldaDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("5DDF545D-3942-42CC-92BC-CBFBD0D5DE41"), ComImport]
    public class GuiOkCodeFieldClass : GuiOkCodeField, AldaDex.ISapOkCodeFieldTarget {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32024)]
        public virtual extern void SetFocus();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32039)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public virtual extern bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(31194)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowContextMenu();
        /// <summary>
        /// PressF1 takes no arguments, and its DispId 32351 appears nowhere else in this document.
        /// </summary>
        [DispId(32351)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PressF1();
    }
}
