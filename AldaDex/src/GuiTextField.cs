/*
 * COM interface for a text field; CoClass maps new GuiTextField() to GuiTextFieldClass.
 */
using System;
using System.Runtime.InteropServices;

namespace AldaDex
{
    [ComImport]
    [CoClass(typeof(GuiTextFieldClass))]
    [Guid("9FC55094-AF60-40AB-9A6C-38AC98DC2DC7")]
    [TypeLibType(2)]
    public interface GuiTextField : ISapTextFieldTarget
    {
    }
}
