/*
 * Declares a late-bound COM dispatch interface for a password field. Each call goes through
 * IDispatch by its DispId, so the ids, not the declaration order, must match the server.
 */
namespace AldaDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("A58C6193-8299-4B83-B9E8-0B301E3EAF43"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport]
    public interface ISapPasswordField
    {
        /// <summary>
        /// 32068 is 0x7D44, the same id the other interfaces here give ShowContextMenu. Likewise,
        /// 32039 below is 0x7D27, their id for Visualize.
        /// </summary>
        [DispId(32068)]
        void ShowContextMenu();
        [DispId(32039)]
        bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x79da)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [DispId(0x7d18)]
        void SetFocus();
    }
}
