/*
 * COM interface for a table control; CoClass makes new GuiTableControl() create a
 * GuiTableControlClass.
 */
using System;
using System.Runtime.InteropServices;

namespace AldaDex
{
    [ComImport]
    [CoClass(typeof(GuiTableControlClass))]
    [Guid("B13999B3-F653-40A4-AD7B-40839DEB8FC4")]
    [TypeLibType(2)]
    public interface GuiTableControl : ISapTableControlTarget
    {
    }
}
