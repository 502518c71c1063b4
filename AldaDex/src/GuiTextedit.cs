/*
 * COM interface for a text edit control; CoClass maps new GuiTextedit() to GuiTexteditClass.
 */
using System;
using System.Runtime.InteropServices;

namespace AldaDex
{
    [ComImport]
    [CoClass(typeof(GuiTexteditClass))]
    [Guid("9DD047B1-0FD2-43A2-A1AC-BBC05AC19170")]
    [TypeLibType(2)]
    public interface GuiTextedit : ISapTexteditTarget
    {
    }
}
