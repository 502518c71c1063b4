/*
 * Maps a text field's COM methods to managed extern calls. Four of them, SetFocus, Visualize,
 * DumpState and ShowContextMenu, use the same dispatch ids as in the other control classes, and
 * two list-property readers are added.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
    [ComImport]
    [Guid("9FC55094-AF60-40AB-9A6C-38AC98DC2DC7")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GuiTextFieldClass : ISapTextFieldTarget, GuiTextField
    {
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetFocus();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32039)]
        public virtual extern bool Visualize(bool On, [Optional][MarshalAs(UnmanagedType.Struct)] object InnerObject);

        /// <summary>
        /// The argument crosses as a BSTR, and the result comes back as a GuiCollection interface
        /// pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31194)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowContextMenu();

        /// <summary>
        /// GetListProperty and GetListPropertyNonRec both send the property name as a BSTR and
        /// receive a BSTR, so whatever string comes back, empty or not, comes straight from the COM
        /// object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(32103)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern string GetListProperty([MarshalAs(UnmanagedType.BStr)] string Property);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(32104)]
        public virtual extern string GetListPropertyNonRec([MarshalAs(UnmanagedType.BStr)] string Property);
    }
}
