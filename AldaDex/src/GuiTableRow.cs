/*
 * COM interface for a table row; DefaultMember names Item so late-bound callers can index the row
 * directly.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AldaDex
{
    [ComImport]
    [CoClass(typeof(GuiTableRowClass))]
    [Guid("555E555A-CA38-4A5B-8F27-46DB3EFF3710")]
    [TypeLibType(2)]
    [DefaultMember("Item")]
    public interface GuiTableRow : ISapTableRowTarget
    {
    }
}
