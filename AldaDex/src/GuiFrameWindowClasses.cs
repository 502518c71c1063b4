/*
 * Declares three COM-imported classes, GuiFrameWindowClass, GuiGOSShellClass and
 * GuiGraphAdaptClass, that let managed code call members of unmanaged GUI scripting objects. No
 * method has a managed body: each is extern with MethodCodeType.Runtime, so the runtime forwards
 * every call to the COM object behind the wrapper, whose class is identified by the GUID on the
 * class. Members that appear in more than one class carry the same DispId in each, for example
 * 32024 for SetFocus and 32029 for FindById. Every string parameter or result is marshalled as a
 * BSTR and every object parameter or result as a VARIANT. With ClassInterfaceType.None no class
 * interface is generated, so the members are reached through the interfaces each class lists after
 * its name.
 */
namespace AldaDex {
    /// Class GuiFrameWindowClass
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2EAAF81E-D2BF-49B5-B74B-CE906BE59832")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GuiFrameWindowClass : ISapWindowTarget, GuiFrameWindow {
        
        /// <summary>
        /// Id goes out as a BSTR and the match comes back as a GuiComponent interface pointer.
        /// Raise is marked Optional, so a C# caller may leave it out; the compiler then passes
        /// Type.Missing, which marshals as the VARIANT that COM uses for an omitted argument. With
        /// PreserveSig the native signature is taken exactly as written, so the component is the
        /// direct return value rather than an out parameter behind an HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32029)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Raise);
        
        /// <summary>
        /// Looks up one component by Name together with a Type given as text, both sent as BSTRs.
        /// FindAllByName below takes the same pair of strings but returns a GuiComponentCollection
        /// instead of a single GuiComponent, so choose this one only when a single result is
        /// expected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32026)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Same lookup as FindByName, but Type is sent as a 32-bit int instead of a BSTR. The two
        /// forms have different DispIds (32034 against 32026), so passing a numeric code as a
        /// string to FindByName reaches a different member rather than this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32034)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int Type);
        
        /// <summary>
        /// Takes the same Name and text Type as FindByName and returns every match as a
        /// GuiComponentCollection interface. Callers that iterate the result work with the
        /// collection type, not with a single GuiComponent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32035)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Numeric-type counterpart of FindAllByName: Name goes out as a BSTR, Type as a 32-bit
        /// int, and the matches come back as a GuiComponentCollection. It pairs with FindByNameEx
        /// the way FindAllByName pairs with FindByName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32036)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int Type);
        
        /// <summary>
        /// Takes no arguments and returns nothing. DispId 32024 is the same in all three classes
        /// here, so late-bound code that dispatches by this id reaches the matching member on any
        /// of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32024)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void SetFocus();
        
        /// <summary>
        /// On is a bool with no MarshalAs, which COM interop marshals as VARIANT_BOOL. InnerObject
        /// is optional and sent as a VARIANT, and may be omitted exactly as Raise is in FindById.
        /// Because of PreserveSig the bool result is the direct native return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32039)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern bool Visualize([System.Runtime.InteropServices.InAttribute()] bool On, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object InnerObject);
        
        /// <summary>
        /// Takes an int key code, the same parameter type SendVKey uses, and returns a bool. A
        /// caller can use it to test a key code before passing that code to SendVKey.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32412)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern bool IsVKeyAllowed([System.Runtime.InteropServices.InAttribute()] int VKey);
        
        /// <summary>
        /// Sends one int key code and returns nothing. Since PreserveSig leaves no HRESULT in this
        /// signature, the declaration itself gives the caller no status for the send; IsVKeyAllowed
        /// is the member that returns a result for a key code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32411)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void SendVKey([System.Runtime.InteropServices.InAttribute()] int VKey);
        
        /// <summary>
        /// Takes Left, Top, Width and Height as four 32-bit ints in that order. All four share one
        /// type, so swapping Left with Top or Width with Height still compiles but passes the
        /// values to the wrong positions. The TypeLibFunc attribute is type-library metadata and
        /// does not change how the call is marshalled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32407)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
        public virtual extern void MoveWindow([System.Runtime.InteropServices.InAttribute()] int Left, [System.Runtime.InteropServices.InAttribute()] int Top, [System.Runtime.InteropServices.InAttribute()] int Width, [System.Runtime.InteropServices.InAttribute()] int Height);
        
        /// <summary>
        /// Iconify, Restore and Maximize hold consecutive DispIds 32408 to 32410. All three take no
        /// arguments and return nothing, so the only thing that tells them apart on the server is
        /// the member that is invoked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32408)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void Iconify();
        
        /// <summary>
        /// Restore takes no parameters, so the caller passes no target size or position; any state
        /// it returns to is held by the COM object, not by this wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32409)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void Restore();
        
        /// <summary>
        /// Like Iconify and Restore, it has no managed body and no return value, so whatever the
        /// server does on this call is not checked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32410)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void Maximize();
        
        /// <summary>
        /// Filename goes out as a BSTR and ImageType is an optional VARIANT that may be omitted as
        /// in FindById. The result comes back as a BSTR string. HardCopyToMemory below takes the
        /// same optional ImageType but has no Filename.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32415)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string HardCopy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filename, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ImageType);
        
        /// <summary>
        /// Takes only the optional ImageType VARIANT and returns a VARIANT that the interop layer
        /// unwraps into a managed object. The declared return type is plain object, so the caller
        /// has to check or cast the runtime type of the result before using it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32441)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object HardCopyToMemory([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ImageType);
        
        /// <summary>
        /// Takes no arguments and returns nothing. After this call the wrapper object still exists
        /// on the managed side; whether its other members remain usable is decided by the COM
        /// server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32414)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void Close();
        
        /// <summary>
        /// Title and Text go out as BSTRs, MsgIcon and MsgType as 32-bit ints, and an int comes
        /// back. The meaning of the numeric icon, type and result codes is defined by the server
        /// and is not fixed anywhere in this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32419)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern int ShowMessageBox([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, [System.Runtime.InteropServices.InAttribute()] int MsgIcon, [System.Runtime.InteropServices.InAttribute()] int MsgType);
        
        /// <summary>
        /// TabForward and TabBackward hold DispIds 32429 and 32430. Neither takes arguments, so
        /// each moves relative to whatever the server holds as the current position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32429)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void TabForward();
        
        /// <summary>
        /// Opposite direction to TabForward, with the same empty signature and no return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32430)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void TabBackward();
        
        /// <summary>
        /// JumpForward and JumpBackward hold DispIds 32431 and 32432, right after the two Tab
        /// members. They are separate members, not aliases of TabForward and TabBackward.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32431)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void JumpForward();
        
        /// <summary>
        /// Opposite direction to JumpForward, with the same empty signature and no return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32432)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void JumpBackward();
    }
    /// Class GuiGOSShellClass
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("861B5CF3-5C1D-4937-8678-56F93C30E5F9")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GuiGOSShellClass : ISapGosContainerTarget, GuiGOSShell {
        
        /// <summary>
        /// Same DispId 32024 and empty signature as SetFocus on GuiFrameWindowClass, so the two can
        /// be called the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32024)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void SetFocus();
        
        /// <summary>
        /// Identical to Visualize on GuiFrameWindowClass: a bool sent as VARIANT_BOOL, an optional
        /// VARIANT, and a bool result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32039)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern bool Visualize([System.Runtime.InteropServices.InAttribute()] bool On, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object InnerObject);
        
        /// <summary>
        /// Here InnerObject is a required BSTR, unlike Visualize, where a parameter with the same
        /// name is an optional VARIANT; a string must always be passed. The result is a
        /// GuiCollection, not the GuiComponentCollection the FindAll members return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(31194)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InnerObject);
        
        /// <summary>
        /// Takes no arguments and returns nothing. DispId 32068 is shared with GuiGraphAdaptClass,
        /// and GuiFrameWindowClass has no member with this id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32068)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void ShowContextMenu();
        
        /// <summary>
        /// Same DispId 32029 and parameters as FindById on GuiFrameWindowClass: a BSTR Id, an
        /// optional VARIANT Raise, and a GuiComponent result. The call is made on this shell's own
        /// COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32029)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Raise);
        
        /// <summary>
        /// Same two-BSTR lookup and DispId 32026 as on the frame window, returning a single
        /// GuiComponent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32026)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Numeric-type form of FindByName, with the int Type and DispId 32034 matching the frame
        /// window's member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32034)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int Type);
        
        /// <summary>
        /// Returns all matches for the text Name and Type as a GuiComponentCollection, with DispId
        /// 32035 as on the frame window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32035)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Int-typed form of FindAllByName with DispId 32036, matching the other two classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32036)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int Type);
    }
    /// Class GuiGraphAdaptClass
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("346B1841-BCAF-4048-B9CC-63A8AB972989")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class GuiGraphAdaptClass : ISapGraphAdaptTarget, GuiGraphAdapt {
        
        /// <summary>
        /// Same parameterless member with DispId 32024 as in the other two classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32024)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void SetFocus();
        
        /// <summary>
        /// Same marshalling as the other two Visualize members: a VARIANT_BOOL On, an optional
        /// VARIANT InnerObject, and a bool result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32039)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern bool Visualize([System.Runtime.InteropServices.InAttribute()] bool On, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object InnerObject);
        
        /// <summary>
        /// Same signature and DispId 31194 as DumpState on GuiGOSShellClass: a required BSTR in and
        /// a GuiCollection out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(31194)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InnerObject);
        
        /// <summary>
        /// Shares DispId 32068 with GuiGOSShellClass. The SelectContextMenuItem members below exist
        /// only on this class among the three.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32068)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void ShowContextMenu();
        
        /// <summary>
        /// Same Id lookup with an optional Raise VARIANT and DispId 32029 as in the other two
        /// classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32029)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindById([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Raise);
        
        /// <summary>
        /// Text Name and Type lookup returning one GuiComponent, DispId 32026.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32026)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Int Type lookup returning one GuiComponent, DispId 32034.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32034)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int Type);
        
        /// <summary>
        /// Text Name and Type lookup returning a GuiComponentCollection, DispId 32035.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32035)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
        
        /// <summary>
        /// Int Type lookup returning a GuiComponentCollection, DispId 32036, the same as the other
        /// two classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32036)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GuiComponentCollection FindAllByNameEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int Type);
        
        /// <summary>
        /// First of three ways to pick a context menu entry, DispIds 34100 to 34102: by
        /// FunctionCode here, by Text next, and by PositionDesc last. Each sends one BSTR and
        /// returns nothing, so the caller learns nothing about the outcome from the return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(34100)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void SelectContextMenuItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FunctionCode);
        
        /// <summary>
        /// Picks the entry by the text passed as a BSTR rather than by function code. Any rule for
        /// matching the text is applied by the COM server, not by managed code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(34101)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void SelectContextMenuItemByText([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        /// <summary>
        /// Picks the entry by a position description sent as a BSTR. The format of that string is
        /// interpreted by the server and is not checked in managed code before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(34102)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void SelectContextMenuItemByPosition([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PositionDesc);
    }
}
