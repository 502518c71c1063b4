/*
 * Table selection modes, numbered 0, 1 and 2 by their order of declaration.
 */
using System;
using System.Runtime.InteropServices;

namespace AldaDex
{
    [Guid("F1183CEF-FB85-4C36-B88A-A09C744E255E")]
    public enum GuiTableSelectionType
    {
        NO_SELECTION,

        SINGLE_SELECTION,

        MULTIPLE_INTERVAL_SELECTION
    }
}
