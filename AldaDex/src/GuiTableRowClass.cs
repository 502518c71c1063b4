/*
 * Exposes a table row's components through two COM lookups: Item takes a VARIANT index, and
 * ElementAt takes an int.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
    [ComImport]
    [Guid("555E555A-CA38-4A5B-8F27-46DB3EFF3710")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    public class GuiTableRowClass : ISapTableRowTarget, GuiTableRow
    {
        /// <summary>
        /// DispId 0 is the IDispatch default member, which matches DefaultMember("Item"); Index
        /// travels as a VARIANT, so the COM object decides how to read it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0)]
        public virtual extern GuiComponent Item([MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(33102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent ElementAt(int Index);
    }
}
