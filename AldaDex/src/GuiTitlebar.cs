/*
 * COM interface for a title bar; CoClass maps new GuiTitlebar() to GuiTitlebarClass.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
    [ComImport]
    [CoClass(typeof(GuiTitlebarClass))]
    [Guid("8C40E983-2D67-4CF1-84A0-8A0DB40898E0")]
    [TypeLibType(2)]
    public interface GuiTitlebar : ISapTitleBarTarget
    {
    }
}
