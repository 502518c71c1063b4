/*
 * Maps a text edit control's COM methods to managed extern calls. The members it shares with the
 * table control and title bar, from SetFocus to FindAllByNameEx, use the same dispatch ids there.
 * The context-menu selectors use ids 34100 to 34102, and the editor-specific calls use small ids
 * from 4 to 14. COM interop supplies every body, so argument checks and failures belong to the COM
 * object. The class also carries TypeLibType(2), the FCanCreate flag, which the other classes here
 * do not declare.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
    [ComImport]
    [Guid("9DD047B1-0FD2-43A2-A1AC-BBC05AC19170")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    public class GuiTexteditClass : ISapTexteditTarget, GuiTextedit
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32024)]
        public virtual extern void SetFocus();

        [DispId(32039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Visualize(bool On, [Optional][MarshalAs(UnmanagedType.Struct)] object InnerObject);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(31194)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowContextMenu();

        /// <summary>
        /// Raise is optional and sent as a VARIANT; if a C# caller omits it, Missing.Value is
        /// passed in its place.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32029)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional] [MarshalAs(UnmanagedType.Struct)] object Raise);

        [DispId(32026)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32034)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32035)]
        public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32036)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

        /// <summary>
        /// The three selectors name a menu item by function code, by text or by a position
        /// description, and each passes that value as one BSTR.
        /// </summary>
        [DispId(34100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);

        [DispId(34101)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);

        [DispId(34102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);

        /// <summary>
        /// Start and End are sent as plain ints, with no ordering or range check on the managed
        /// side.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetSelectionIndexes(int Start, int End);

        /// <summary>
        /// Pairs with GetUnprotectedTextPart, which takes the same int Part; the bool result comes
        /// back from the COM object unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool SetUnprotectedTextPart(int Part, [MarshalAs(UnmanagedType.BStr)] string Text);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void DoubleClick();

        /// <summary>
        /// SingleFileDropped takes one file name as a BSTR, while MultipleFilesDropped takes no
        /// arguments.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SingleFileDropped([MarshalAs(UnmanagedType.BStr)] string Filename);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void MultipleFilesDropped();

        /// <summary>
        /// PressF1, PressF4, ContextMenu and DoubleClick take no arguments; each is a single
        /// dispatch call, with ids 9, 10, 11 and 6.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void PressF1();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void PressF4();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ContextMenu();

        /// <summary>
        /// Status is a single bool passed straight through to the COM object.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ModifiedStatusChanged(bool Status);

        /// <summary>
        /// The text part comes back as a BSTR and is marshaled into a managed string.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern string GetUnprotectedTextPart(int Part);
    }
}
