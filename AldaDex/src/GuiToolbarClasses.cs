/*
 * Declares two COM-imported classes whose methods have no managed bodies. The runtime forwards
 * each call to the COM object registered under the class GUID. Strings cross the boundary as
 * BSTRs, optional object arguments as VARIANTs, and results as interface pointers wrapped in the
 * named interfaces. The first class exposes focus, highlighting, state-dump, context-menu and
 * child-lookup members. The second repeats that set with the same dispatch IDs and adds
 * context-menu selection plus button and menu queries, each addressed by id, text or integer
 * position.
 */
namespace AldaDex {
    using System;
    
    
    /// <summary>
    /// ComImport together with a Guid means that constructing this class with new asks COM to
    /// create the object registered under this CLSID, rather than running any managed constructor.
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so callers
    /// reach the object only through the interfaces listed on the declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E8043599-7576-4601-BD99-42103361B134")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GuiToolbarClass : ISapToolbarTarget, GuiToolbar {
        
        /// <summary>
        /// The DispId is the number that IDispatch callers use to invoke this member, and the same
        /// number is repeated on the matching member of the second class. MethodImpl with
        /// InternalCall and MethodCodeType.Runtime marks the extern method as supplied by the
        /// runtime, so it has no IL body. SetFocus takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32024)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SetFocus();
        
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT. Because the
        /// Optional attribute is present, callers may leave InnerObject out, and the runtime passes
        /// the missing-value marker in its place. The bool result is converted from the COM return
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32039)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern bool Visualize(bool On, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Optional()] object InnerObject);
        
        /// <summary>
        /// InnerObject is marshalled here as a BSTR, while Visualize receives a parameter of the
        /// same name as a VARIANT, so the two calls do not accept the same argument shape. The
        /// returned interface pointer is exposed as GuiCollection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31194)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string InnerObject);
        
        /// <summary>
        /// ShowContextMenu takes no input and returns nothing, so its effect can only be observed
        /// through later calls on the same object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32068)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ShowContextMenu();
        
        /// <summary>
        /// Id is required and passed as a BSTR. Raise is an optional VARIANT that callers may omit.
        /// The single match comes back as a GuiComponent interface, and what the COM side returns
        /// when Id matches nothing is not decided here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32029)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Optional()] object Raise);
        
        /// <summary>
        /// This lookup takes both Name and Type as strings. The Ex variant that follows takes the
        /// same Name but an int Type, so callers choose the overload family by how they describe
        /// the type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32026)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// The int Type is passed by value as a 32-bit integer, with no conversion to text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32034)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// This member is the collection-returning counterpart of FindByName and takes the same two
        /// BSTR arguments. The matches come back as a GuiComponentCollection rather than a single
        /// GuiComponent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32035)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// This member is the collection-returning counterpart of FindByNameEx and keeps its int
        /// Type parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32036)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);
    }
    
    /// <summary>
    /// This class carries its own CLSID, so new creates a different COM class from the first
    /// declaration. It also carries a TypeLibType attribute that the first class lacks, with the
    /// flag value cast from a short. It implements its two listed interfaces through the extern
    /// members below.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("024FA918-4D5E-4848-965D-BA72064CC872")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GuiToolbarControlClass : ISapToolbarControlTarget, GuiToolbarControl {
        
        /// <summary>
        /// The nine members starting here repeat the first class's members one for one: same names,
        /// parameters, marshalling and DispIds. A change to one class's copy leaves the other class
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32024)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SetFocus();
        
        /// <summary>
        /// Same VARIANT-based optional InnerObject as the first class's Visualize, so omitting it
        /// is allowed here as well.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32039)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern bool Visualize(bool On, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Optional()] object InnerObject);
        
        /// <summary>
        /// DumpState again takes InnerObject as a BSTR rather than a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31194)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string InnerObject);
        
        [System.Runtime.InteropServices.DispIdAttribute(32068)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ShowContextMenu();
        
        /// <summary>
        /// Raise remains an optional VARIANT, and Id a required BSTR, exactly as in the first
        /// class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32029)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Optional()] object Raise);
        
        [System.Runtime.InteropServices.DispIdAttribute(32026)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// The int-typed lookup keeps DispId 32034, matching the first class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32034)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);
        
        [System.Runtime.InteropServices.DispIdAttribute(32035)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// This is the last of the repeated lookup members. The DispIds that follow belong only to
        /// this class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32036)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// This member and the next two select a context-menu entry in three ways: by a
        /// function-code string, by visible text, or by a position description string. They use the
        /// consecutive DispIds 34100 to 34102, and each passes a single BSTR and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItem([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FunctionCode);
        
        /// <summary>
        /// Text is sent unchanged as a BSTR, and no matching rule is applied on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItemByText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        /// <summary>
        /// PositionDesc is a string, not an int. This differs from the button and menu getters
        /// below, which take integer positions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SelectContextMenuItemByPosition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PositionDesc);
        
        /// <summary>
        /// This member starts a block whose DispIds are small integers, starting at 1, with gaps in
        /// the sequence. PressButton addresses its button by a string Id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void PressButton([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id);
        
        /// <summary>
        /// PressContextButton takes the same single BSTR Id shape as PressButton, with its own
        /// DispId 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void PressContextButton([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id);
        
        /// <summary>
        /// SelectMenuItem addresses its entry by string Id. The position-based lookup below returns
        /// a string of the same type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SelectMenuItem([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id);
        
        /// <summary>
        /// The int Pos is passed by value. The BSTR returned by COM is converted to a managed
        /// string by the return marshalling attribute.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetMenuItemIdFromPosition(int Pos);
        
        /// <summary>
        /// This member selects by displayed text through the strText BSTR, alongside the id-based
        /// SelectMenuItem.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SelectMenuItemByText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strText);
        
        /// <summary>
        /// Every getter from here to the end takes the same int ButtonPos and asks COM for one
        /// property of the button at that position. Each string result comes back through BSTR
        /// return marshalling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetButtonId(int ButtonPos);
        
        /// <summary>
        /// GetButtonIcon returns the icon value as a managed string converted from a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetButtonIcon(int ButtonPos);
        
        /// <summary>
        /// GetButtonType reports the type as a string, not as an int like the Ex lookups take.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetButtonType(int ButtonPos);
        
        /// <summary>
        /// GetButtonEnabled has no return marshalling attribute, so the bool uses the default
        /// conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern bool GetButtonEnabled(int ButtonPos);
        
        /// <summary>
        /// GetButtonText returns the button's text through the same BSTR-to-string return path as
        /// the other string getters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetButtonText(int ButtonPos);
        
        /// <summary>
        /// GetButtonChecked, like GetButtonEnabled, returns a bool without an explicit marshalling
        /// attribute.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern bool GetButtonChecked(int ButtonPos);
        
        /// <summary>
        /// GetButtonTooltip is the last per-position getter and returns the tooltip through BSTR
        /// marshalling like the other string getters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetButtonTooltip(int ButtonPos);
    }
}
