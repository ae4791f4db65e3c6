using System.Runtime.CompilerServices;
using System.Security;
using Calc = Dial.Ralneren.LuminairePutInGraphs.Calculations;

// The part of Module1 that Module1.cs refers to but does not hold: the state and the
// routines of the native C++/CLI start-up code and of the C++ library templates it instantiated.
// They live in the native image, like Module1's other extern functions, so they are declared
// here and not rebuilt.
internal partial class Module1
{
    internal enum __enative_startup_state
    {
        __uninitialized,
        __initializing,
        __initialized
    }

    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static bool op;
    internal static bool oq;
    internal static bool os;
    internal static bool pb;
    internal static int ot;
    internal static uint pf;
    internal unsafe static delegate*<void>* pg;
    internal unsafe static delegate*<void>* ph;

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.av* sh(std.av* p0, std.av* p1, uint p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.av* sh(std.av* p0, char* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* wh(uint p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void wp(std.ce* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void xe(std.ce* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void pt(StdEquipment* p0, StdEquipment* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void wl(StdEquipment* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern StdEquipment* zq(uint p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern float* zr(uint p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void zw(StdEquipment* p0, uint p1, StdEquipment* p2, std.cg* p3, int p4, std._Nonscalar_ptr_iterator_tag p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern StdEquipment* aap(StdEquipment* p0, StdEquipment* p1, StdEquipment* p2, std.cg* p3, int p4, std._Nonscalar_ptr_iterator_tag p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void adq(std.go* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Calc.PhotometryData* aey(uint p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aff(Calc.PhotometryData* p0, uint p1, Calc.PhotometryData* p2, std.gq* p3, int p4, std._Nonscalar_ptr_iterator_tag p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Calc.PhotometryData* afk(Calc.PhotometryData* p0, Calc.PhotometryData* p1, Calc.PhotometryData* p2, std.gq* p3, int p4, std._Nonscalar_ptr_iterator_tag p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern bool agb();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern bool agc();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void agf();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void agt(CrtImplementationDetails.LanguageSupport* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void agw();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void ahj(object p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern object ahk();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void ahl();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void _app_exit_callback();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void _exit_callback();
}
