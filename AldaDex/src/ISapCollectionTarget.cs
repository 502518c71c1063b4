/*
 * Declares a COM dispatch collection of child components that can be walked through its
 * IEnumerable base or read by index. Item is the default member, so indexer-style access binds to
 * it.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex{
    ///<summary>Enthaelt Sammlungen von Unterelementen, z.B. die Kinder einer MainWindow.</summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("736C7684-ECDA-4984-87A9-AE358AE8823F"), TypeLibType(TypeLibTypeFlags.FDispatchable), DefaultMember("Item")]
    public interface ISapCollectionTarget : IEnumerable {
        /// <summary>
        /// DispId 0 is the COM default-value slot, which matches DefaultMember("Item"). Index is a
        /// VARIANT, so it is not limited to integers.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent Item([MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Takes a plain int, unlike Item, so callers can pass a number directly without wrapping
        /// it in a VARIANT.
        /// </summary>
        [DispId(33102), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent ElementAt(int Index);
    }
}
