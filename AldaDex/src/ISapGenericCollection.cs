/*
 * Declares a dispatch-only COM collection that managed code can index by VARIANT or by int, append
 * to, and enumerate with foreach through its IEnumerable base.
 */
#pragma warning disable 1591

namespace AldaDex {
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("51A23A63-C5B7-41BD-971D-191D29051B55")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface ISapGenericCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId 0 is the COM default member and DefaultMember names Item, so both COM and
        /// reflection-based callers treat Item as the indexer. The index crosses as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// ElementAt takes a plain int marked In, unlike Item's VARIANT index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33102)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ElementAt([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Add passes the item in as a VARIANT and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33103)]
        void Add([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Item);
    }
}
#pragma warning restore 1591
