/*
 * Declares the fields and native entry points that Module1's C++/CLI start-up and shutdown code
 * shares. The fields hold the start-up state for the process and the domain, and both the native
 * routines and Module1's managed code read and write it. The extern methods have no managed body,
 * so every call runs the native implementation directly.
 */
using System.Runtime.CompilerServices;
using System.Security;

// The part of Module1 that Module1.cs refers to but does not hold: the state and the
// routines of the native C++/CLI start-up code. They live in the native image, like Module1's
// other extern functions, so they are declared here and not rebuilt.
internal unsafe partial class Module1
{
    /// <summary>
    /// __uninitialized is the zero value, so __native_startup_state has no initializer and starts
    /// in that state.
    /// </summary>
    internal enum __enative_startup_state
    {
        __uninitialized,
        __initializing,
        __initialized
    }

    /// <summary>
    /// Both reason fields start at uint.MaxValue rather than zero. The other fields keep their
    /// default of false, zero or null.
    /// </summary>
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static bool InitializedPerProcess;
    internal static bool Entered;
    internal static bool InitializedNative;
    internal static bool InitializedNativeFromCCTOR;
    internal static int DomainCount;
    internal static uint __exit_list_size;
    /// <summary>
    /// Each of these points at a slot that holds a parameterless function pointer, which is the
    /// kind of pointer _atexit_m_appdomain accepts.
    /// </summary>
    internal static delegate*<void>* __onexitbegin_m;
    internal static delegate*<void>* __onexitend_m;
    internal static std._Fac_node* _Fac_head;

    /// <summary>
    /// Unmanaged marks the body as native code, and PreserveSig keeps the signature exactly as
    /// declared. SuppressUnmanagedCodeSecurity skips the code-access security stack walk on each
    /// call. Every extern below carries the same attributes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern bool HasPerProcess();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern bool HasNative();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void _InitializeDefaultAppDomain();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void _Initialize(CrtImplementationDetails.LanguageSupport* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void UninitializeProcess();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern void DestroyFacNode(std._Fac_node* p0);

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

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern int _atexit_m_appdomain(delegate*<void> p0);
}
