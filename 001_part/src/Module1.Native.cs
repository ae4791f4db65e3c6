/*
 * Declares the static start-up bookkeeping of Module1 and the externally bodied routines that the
 * rest of the class calls. The fields are plain statics with no synchronization of their own, so
 * every method of Module1 in the application domain sees and changes the same copy. The extern
 * methods have no managed body. Each call passes its raw pointers and integers straight through,
 * so the caller alone must make sure every address is valid and every object is live.
 */
using System.Runtime.CompilerServices;
using System.Security;
using Calc = Dial.Ralneren.LuminairePutInGraphs.Calculations;

// The part of Module1 that Module1.cs refers to but does not hold: the state and the
// routines of the native C++/CLI start-up code and of the C++ library templates it instantiated.
// They live in the native image, like Module1's other extern functions, so they are declared
// here and not rebuilt.
internal partial class Module1
{
    /// <summary>
    /// The members follow the order in which start-up passes through them; __uninitialized is 0,
    /// the default of any field of this type.
    /// </summary>
    internal enum __enative_startup_state
    {
        __uninitialized,
        __initializing,
        __initialized
    }

    /// <summary>
    /// Both reasons start at uint.MaxValue rather than the default 0, so an unset field can be told
    /// apart from one that was set to 0.
    /// </summary>
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    /// <summary>
    /// Holds __uninitialized until code assigns it, because a static field starts at its default
    /// value.
    /// </summary>
    internal static __enative_startup_state __native_startup_state;
    /// <summary>
    /// These flags start false and DomainCount starts at 0; nothing in this file changes them.
    /// </summary>
    internal static bool InitializedPerProcess;
    internal static bool Entered;
    internal static bool InitializedNative;
    internal static bool InitializedNativeFromCCTOR;
    internal static int DomainCount;
    internal static uint __exit_list_size;
    /// <summary>
    /// Each of these is the address of a slot that holds a function pointer taking no arguments and
    /// returning nothing. Both stay null until assigned and can be read only in unsafe code.
    /// </summary>
    internal unsafe static delegate*<void>* __onexitbegin_m;
    internal unsafe static delegate*<void>* __onexitend_m;

    /// <summary>
    /// Every extern below carries the same attributes. Unmanaged marks the body as native code,
    /// PreserveSig keeps the signature exactly as declared, and SuppressUnmanagedCodeSecurity skips
    /// the runtime's permission check on each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.WideString* StringAssign(std.WideString* p0, std.WideString* p1, uint p2, uint p3);

    /// <summary>
    /// An overload of the one above, taking a char pointer and one count in place of a second
    /// string and two counts.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.WideString* StringAssign(std.WideString* p0, char* p1, uint p2);

    /// <summary>
    /// The returned pointer is a raw address that the garbage collector does not track.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* AllocateWideChars(uint p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void EquipmentVectorResize(std.EquipmentVector* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void EquipmentVectorReserve(std.EquipmentVector* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void StdEquipmentCopyConstruct(StdEquipment* p0, StdEquipment* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void StdEquipmentDestruct(StdEquipment* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern StdEquipment* AllocateEquipments(uint p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern float* AllocateFloats(uint p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void EquipmentUninitializedFill(StdEquipment* p0, uint p1, StdEquipment* p2, std.EquipmentAllocator* p3, int p4, std._Nonscalar_ptr_iterator_tag p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern StdEquipment* EquipmentUninitializedCopy(StdEquipment* p0, StdEquipment* p1, StdEquipment* p2, std.EquipmentAllocator* p3, int p4, std._Nonscalar_ptr_iterator_tag p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void PhotometryVectorResize(std.PhotometryVector* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Calc.PhotometryData* AllocatePhotometryData(uint p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void PhotometryUninitializedFill(Calc.PhotometryData* p0, uint p1, Calc.PhotometryData* p2, std.PhotometryAllocator* p3, int p4, std._Nonscalar_ptr_iterator_tag p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Calc.PhotometryData* PhotometryUninitializedCopy(Calc.PhotometryData* p0, Calc.PhotometryData* p1, Calc.PhotometryData* p2, std.PhotometryAllocator* p3, int p4, std._Nonscalar_ptr_iterator_tag p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern bool HasPerProcess();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern bool HasNative();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void _InitializeDefaultAppDomain();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _Initialize(CrtImplementationDetails.LanguageSupport* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void UninitializeProcess();

    /// <summary>
    /// Hands a managed object to native code. LoadLockObject returns it typed only as object, so
    /// callers must cast it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void StoreLockObject(object p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern object LoadLockObject();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void DestroyLockObject();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void _app_exit_callback();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void _exit_callback();
}
