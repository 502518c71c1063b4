/*
 * Declares a late-bound view of a message window on the automation server that exposes only
 * SetFocus, Visualize, DumpState and ShowContextMenu, with the same DispIds those members have on
 * the other views.
 */
namespace AldaDex
{
    using System.Runtime.InteropServices;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("D5967614-276A-4087-8B80-C911183E6470")]
    public interface ISapMessageWindowTarget
    {
        [DispId(32024)]
        void SetFocus();
        [DispId(32039)]
        bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct)][Optional] object InnerObject);
        [DispId(31194)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [DispId(32068)]
        void ShowContextMenu();
    }
}
