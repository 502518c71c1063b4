#pragma warning disable 1591

namespace AldaDex {
    
    
    /// <summary>
    ///GuiDialogShellClass
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("41BEDBDB-4BB7-4349-A7D1-DE66DBC5F62E")]
    public class GuiDialogShellClass : ISapDialogShell, GuiDialogShell {
        
        /// <summary>
        /// No managed body exists here: an extern InternalCall member of a ComImport class is
        /// forwarded by the runtime to the native object. Dispatch id 32024 is the number a
        /// late-bound IDispatch caller uses to reach this member, and both viewer classes reuse the
        /// same id for their SetFocus.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32024)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFocus();
        
        /// <summary>
        /// Returns a bool from the native side. InnerObject is Optional and marshaled as a VARIANT
        /// (UnmanagedType.Struct), so a C# caller may leave it out. The compiler then passes
        /// Type.Missing, which crosses as a missing-argument VARIANT rather than as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32039)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Visualize(bool On, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InnerObject);
        
        /// <summary>
        /// InnerObject is sent as a BSTR. The GuiCollection result is marshaled as a COM interface
        /// pointer, so it arrives as a runtime-callable wrapper that keeps a reference on the
        /// native object until it is released or collected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31194)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string InnerObject);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so its whole effect lies on the native object.
        /// Id 32068 is the same on both viewer classes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32068)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowContextMenu();
        
        /// <summary>
        /// Id crosses as a BSTR, and the optional Raise crosses as a VARIANT; leaving Raise out
        /// sends a missing-argument VARIANT. A null interface pointer returned by the native side
        /// becomes a null GuiComponent reference in C#.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32029)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Raise);
        
        /// <summary>
        /// Differs from FindByNameEx only in the type of its second argument. Here Type is a string
        /// sent as a BSTR; there it is an int passed by value. Both return a single GuiComponent
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32026)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// The int Type is handed to the native side as is, with no range check in managed code, so
        /// any int value reaches the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32034)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// Takes the same BSTR pair as FindByName, but returns a GuiComponentCollection interface
        /// instead of a single GuiComponent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32035)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Relates to FindByNameEx as FindAllByName relates to FindByName: it takes an int Type and
        /// returns a collection. Ids 32034 to 32036 keep these three lookups consecutive.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32036)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// Id 32414 lies outside the 32024 to 32068 block used by the other members here. Like
        /// them, this member has no managed body, so its effect falls entirely on the native
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32414)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Close();
    }
    
    /// <summary>
    /// Creatable COM wrapper: TypeLibType value 2 is TypeLibTypeFlags.FCanCreate. With ComImport
    /// and the Guid acting as class id, new GuiEAIViewer2DClass() asks COM to create the object
    /// registered under that id. ClassInterfaceType.None means no class interface is generated, so
    /// members are reached through ISapEAIViewer2DTarget or GuiEAIViewer2D.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("A01D92AE-4970-45C3-8789-2258B7603ED8")]
    public class GuiEAIViewer2DClass : ISapEAIViewer2DTarget, GuiEAIViewer2D {
        
        /// <summary>
        /// Uses the same id 32024 as the dialog shell class's SetFocus, so late-bound code that
        /// calls by id reaches the matching member on either object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32024)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFocus();
        
        /// <summary>
        /// Has the same signature and id as the dialog shell version, including the Optional
        /// InnerObject VARIANT that becomes a missing-argument value when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32039)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Visualize(bool On, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InnerObject);
        
        /// <summary>
        /// Returns the collection as an interface wrapper, like the dialog shell version, under the
        /// shared id 31194.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31194)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string InnerObject);
        
        /// <summary>
        /// Shares id 32068 with the dialog shell class. This class also adds the three selection
        /// members below for acting on a context menu.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32068)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowContextMenu();
        
        /// <summary>
        /// A null native result arrives as a null GuiComponent reference; omitting Raise sends a
        /// missing-argument VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32029)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Raise);
        
        /// <summary>
        /// The string Type variant of the lookup; both arguments travel as BSTRs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32026)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// The int Type variant, passed by value with no managed-side check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32034)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// Returns a GuiComponentCollection interface rather than one component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32035)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// The collection counterpart that takes an int Type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32036)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// These selection members appear on both viewer classes but not on the dialog shell class.
        /// The three members at ids 34100 to 34102 share one shape, a single BSTR in and nothing
        /// returned, and differ only in which string they send. FunctionCode is passed through
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectContextMenuItem([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FunctionCode);
        
        /// <summary>
        /// Text is sent as a BSTR. An empty C# string crosses as an allocated empty BSTR and null
        /// crosses as a null BSTR, so the two reach the native side as different pointer values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectContextMenuItemByText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        /// <summary>
        /// PositionDesc is an opaque string passed straight through; no parsing or validation
        /// happens in managed code before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectContextMenuItemByPosition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PositionDesc);
        
        /// <summary>
        /// Only the 2D class has this member. Its id, 14, lies outside the 31194 to 34102 range
        /// used by every other member in these classes, and strText goes over as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void annotationTextRequest([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strText);
    }
    
    /// <summary>
    /// Has the same layout as the 2D class, including the creatable flag and the absence of a class
    /// interface. Its own Guid is the class id COM uses to create it, and it lists the 3D target
    /// interface instead of the 2D one.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("D4D37536-C1B7-41DB-A54D-C3FC53D8887E")]
    public class GuiEAIViewer3DClass : ISapEAIViewer3DTarget, GuiEAIViewer3D {
        
        /// <summary>
        /// Shares id 32024 with the other two classes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32024)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFocus();
        
        /// <summary>
        /// Has the same Optional VARIANT handling as the other Visualize members; omitting
        /// InnerObject sends Type.Missing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32039)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Visualize(bool On, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InnerObject);
        
        /// <summary>
        /// The returned GuiCollection is a runtime-callable wrapper over the native collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31194)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string InnerObject);
        
        [System.Runtime.InteropServices.DispIdAttribute(32068)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowContextMenu();
        
        /// <summary>
        /// A null native result becomes a null GuiComponent reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32029)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Raise);
        
        /// <summary>
        /// Both the name and the type string travel as BSTRs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32026)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Passes the int Type to the native side unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32034)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// Collection result in place of a single component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32035)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Takes an int Type and returns a collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32036)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);
        
        /// <summary>
        /// Uses the same ids 34100 to 34102 as the 2D class; this class ends without
        /// annotationTextRequest.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectContextMenuItem([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FunctionCode);
        
        /// <summary>
        /// Null and empty Text reach the native side as different BSTR values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectContextMenuItemByText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        /// <summary>
        /// PositionDesc passes through without any managed-side check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectContextMenuItemByPosition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PositionDesc);
    }
    
    /// <summary>
    ///GuiEnumClass
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("D8A7C2F8-F28B-4867-9AB5-BDC2E1893607")]
    public class GuiEnumClass : stdole.IEnumVARIANT, GuiEnum {
        
        /// <summary>
        /// Standard IEnumVARIANT fetch: it asks for celt items, writes them into rgvar, which is
        /// declared as one ref VARIANT, and reports in pceltFetched how many came back. A short
        /// fetch returns S_FALSE, which is a success code, so the end of the sequence shows only
        /// through pceltFetched being below celt; asking for 1 item at the end yields 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Next([System.Runtime.InteropServices.In()] uint celt, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);
        
        /// <summary>
        /// Moves past celt items without returning them. Because celt is a uint, a negative count
        /// cannot be expressed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Skip([System.Runtime.InteropServices.In()] uint celt);
        
        /// <summary>
        /// Returns the enumerator to its start, so the next call to Next begins again from the
        /// first item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// The custom marshaler turns the native IEnumVARIANT returned here into a managed
        /// System.Collections.IEnumerator. The copy is therefore driven with MoveNext and Current
        /// rather than with Next and Skip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clone([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Collections.IEnumerator ppenum);
    }
    
    /// <summary>
    /// Numeric codes kept as an enum with its own Guid. The values run one apart from 601 to 635
    /// and then jump to 1000 for the last member, so a test for the range 601 to 635 covers every
    /// member except that last one.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("64DDFEFE-0F7F-4D36-9B86-94BBD4826E35")]
    public enum GuiErrorType {
        
        /// <summary>
        /// Starts the consecutive block; each following member is one higher. A code's distance
        /// from 601 therefore gives its position: 613 is the thirteenth member.
        /// </summary>
        Gui_Err_Init = 601,
        
        Gui_Err_Front_Module = 602,
        
        Gui_Err_Invalid_Context = 603,
        
        Gui_Err_Logon_Module = 604,
        
        Gui_Err_Sapgui_Module = 605,
        
        Gui_Err_Session_Index = 606,
        
        Gui_Err_No_Memory = 607,
        
        Gui_Err_Control_Name = 608,
        
        Gui_Err_Property_Readonly = 609,
        
        Gui_Err_Not_Implemented = 610,
        
        Gui_Err_Invalid_Window = 611,
        
        Gui_Err_Enumerator_Reset = 612,
        
        Gui_Err_Invalid_Argument = 613,
        
        Gui_Err_Enumerator_Index = 614,
        
        Gui_Err_Control_Label = 615,
        
        Gui_Err_Control_Position = 616,
        
        Gui_Err_VKey_Disabled = 617,
        
        Gui_Err_Bad_Index_Type = 618,
        
        Gui_Err_FindById = 619,
        
        Gui_Err_FindByName = 620,
        
        Gui_Err_Disconnected = 621,
        
        Gui_Err_No_Wrapper = 622,
        
        Gui_Err_Menu_Disabled = 623,
        
        Gui_Err_Scripting_Disabled_Srv = 624,
        
        Gui_Err_Int_GetCtrl_Failed = 625,
        
        /// <summary>
        /// 625 to 630 share the Int_ part of their names and sit next to each other; 631 continues
        /// the same numbering without a gap.
        /// </summary>
        Gui_Err_Int_GetSesFromCtrl_Failed = 626,
        
        Gui_Err_Int_GetFocusManFromSes_Failed = 627,
        
        Gui_Err_Int_Invalid_TestToolMode = 628,
        
        Gui_Err_Int_Get_Session_Failed = 629,
        
        Gui_Err_Int_View_Not_Set = 630,
        
        Gui_Err_Resize_Failed = 631,
        
        Gui_Err_FindByPos = 632,
        
        Gui_Err_AccessDenied = 633,
        
        Gui_Err_Bad_Focus = 634,
        
        Gui_Err_Save_Image = 635,
        
        /// <summary>
        /// Stands alone at 1000, which is 365 above the previous member at 635. Casting any int
        /// from 636 to 999 to this enum gives a value with no named member, and Enum.IsDefined
        /// reports false for it.
        /// </summary>
        Gui_Err_SL_No_Entry = 1000,
    }
    
    /// <summary>
    /// Event codes fall into four separate groups: 0 alone, 514 to 516, 1280 to 1286 and 2002 to
    /// 2005. Because of the gaps, casting any other int yields an unnamed value. Among the named
    /// members, value &gt;= 2002 picks out exactly the four members of the last group.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1E4FAB7D-4553-4E6D-A700-DE83182D220E")]
    public enum GuiEventType {
        
        /// <summary>
        /// Zero is the default of any GuiEventType field or array element, so an uninitialized
        /// value reads as SapDefaultEvent.
        /// </summary>
        SapDefaultEvent = 0,
        
        /// <summary>
        /// Starts the smallest group, three members at 514 to 516.
        /// </summary>
        SapSessionStartRequestEvent = 514,
        
        SapSessionEndRequestEvent = 515,
        
        SapSessionErrorEvent = 516,
        
        /// <summary>
        /// Starts the largest group, seven consecutive members from 1280 to 1286.
        /// </summary>
        SapCustomDataChangedEvent = 1280,
        
        SapHitSelectEvent = 1281,
        
        SapContextMenuEvent = 1282,
        
        SapSessionDestroyEvent = 1283,
        
        SapSessionAutoFCodeEvent = 1284,
        
        SapSessionActivatedEvent = 1285,
        
        SapSessionFocusChangedEvent = 1286,
        
        /// <summary>
        /// The last group runs from 2002 to 2005, and no member sits at 2001 or below it down to
        /// 1287.
        /// </summary>
        SapApplicationCreateSessionEvent = 2002,
        
        SapApplicationDestroySessionEvent = 2003,
        
        SapApplicationErrorEvent = 2004,
        
        SapApplicationIgnoreSessionEvent = 2005,
    }
}
#pragma warning restore 1591
