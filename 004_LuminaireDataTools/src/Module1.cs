/*
 * Connects native photometry code with managed luminaire objects. It first declares extern entry
 * points into the C runtime and into native calculation, file-reading and diagram routines.
 * Managed callbacks follow, which native adapters call to read and write properties of COM-visible
 * objects. Each adapter stores an IUnknown pointer 4 bytes in; the accessors turn it back into a
 * managed interface and pass scalars, strings and float arrays across through out-pointers and int
 * status codes. Start-up and tear-down run through Initialize, Cleanup, OnDomainUnload and
 * RunExitCallbacks, which share DomainCount, the progress and init flags, and a reference-counted
 * Monitor lock. Settings structs are copied into HGlobal blocks that must be released with the
 * matching FreeNativeCopy overload.
 */
using Dial.Ralneren.LuminaireData.LuminaireDataTools;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Graphs = Dial.Ralneren.LuminairePutInGraphs;

internal unsafe partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps this field at one address for the domain's lifetime, so native
    /// code can hold a pointer to it. OnDomainUnload sets it to 1 the first time it acts, which
    /// turns every later unload event into a no-op until ResetUninitialized clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static int domainUninitialized;

    /// <summary>
    /// Progress markers for each start-up phase; the Reset helpers below return them to NotStarted
    /// so a new initialization pass sees no phase as done.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State perAppDomainProgress;

    /// <summary>
    /// Cleared by ResetIsDefaultDomain; nothing else in the code shown here reads or writes it.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isDefaultDomain;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State nativeProgress;

    /// <summary>
    /// Must be nonzero before OnDomainUnload does any work, so an unload event for a domain that
    /// never finished start-up changes nothing; ResetInitialized sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int domainInitialized;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State vtablesProgress;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State perProcessProgress;

    /// <summary>
    /// Capacity of the per-domain exit list, counted in entries. _initatexit_app_domain sets it to
    /// 32, which matches its 128-byte block at 4 bytes per function pointer.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Start and current end of the per-domain exit list, both kept in the encoded form from
    /// _encode_pointer; the list is empty while the two are equal.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;

    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Address of the GCHandle for the object used as the Monitor lock. Null means no lock object
    /// exists, which is what IsLockInitialized and the Try lock helpers test for.
    /// </summary>
    [FixedAddressValueType]
    internal static void* lockHandle;

    /// <summary>
    /// Counts outstanding lock users. AddLockReference raises it, and ReleaseLock or
    /// ReleaseLockReference destroy the lock object when it falls back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// Marked MethodImplOptions.Unmanaged with no DllImport, so its body is native code inside this
    /// module. The photometric, file and diagram routines further down are declared the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void* _getFiberPtrId();

    /// <summary>
    /// Imports from MSVCR100.dll use the Cdecl convention unless marked ThisCall. Under ThisCall,
    /// the first pointer argument is the native object the routine works on.
    /// </summary>
    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    /// <summary>
    /// Sleep takes its delay as a 32-bit unsigned count and uses the StdCall convention of KERNEL32
    /// rather than Cdecl.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// Overloads that raise a module-load failure, with or without an inner exception. Initialize
    /// passes the current message text and the exception that stopped start-up.
    /// </summary>
    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string p0, Exception p1);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void ThrowNestedModuleLoadException();

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleUnloadException(Exception p0, Exception p1);

    /// <summary>
    /// Hooks an EventHandler to domain unload; RegisterUnloadEvents uses it to attach
    /// OnDomainUnload.
    /// </summary>
    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void RegisterDomainUnload(EventHandler p0);

    /// <summary>
    /// Called by RunExitCallbacks only when native start-up was begun from the class constructor.
    /// </summary>
    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    /// <summary>
    /// ThisCall imports for facets, narrow strings and exceptions; each takes the native object as
    /// p0, and the copy routines take the source object as p1.
    /// </summary>
    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern std.locale.facet* DestroyFacet(std.locale.facet* p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern std.NarrowString* CopyNarrowString(std.NarrowString* p0, std.NarrowString* p1);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyNarrowString(std.NarrowString* p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern sbyte* GetNarrowStringChars(std.NarrowString* p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void* @new(uint p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void delete(void* p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void FreeMemory(void* p0);

    /// <summary>
    /// Both take a lock number; _Fac_tidy_m brackets its walk of the facet list with lock 0.
    /// </summary>
    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void LockCrt(int p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void UnlockCrt(int p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern std.exception* CopyStdException(std.exception* p0, std.exception* p1);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyStdException(std.exception* p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void abort();

    /// <summary>
    /// Pointers stored in the exit lists go through _encode_pointer, so they have to pass through
    /// _decode_pointer before they are called or compared as raw addresses.
    /// </summary>
    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void* _encode_pointer(void* p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void* _decode_pointer(void* p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void* _encoded_null();

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Three wide-string constructors: one builds an empty string, one copies from a
    /// null-terminated char buffer, and one copies another WideString.
    /// </summary>
    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern std.WideString* ConstructWideString(std.WideString* p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern std.WideString* ConstructWideString(std.WideString* p0, char* p1);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern std.WideString* ConstructWideString(std.WideString* p0, std.WideString* p1);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyWideString(std.WideString* p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern std.WideString* AssignWideString(std.WideString* p0, std.WideString* p1);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern char* GetWideStringChars(std.WideString* p0);

    /// <summary>
    /// Marshalled as a one-byte bool. ToManagedString checks it first so it never reads the
    /// character buffer of an empty string.
    /// </summary>
    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool IsWideStringEmpty(std.WideString* p0);

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern std.df* AssignDf(std.df* p0, std.df* p1);

    /// <summary>
    /// Returns an int while taking no arguments, matching the shape of a native pure-call handler.
    /// </summary>
    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern int _purecall();

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern sbyte* GetStdExceptionWhat(std.exception* p0);

    /// <summary>
    /// Blocks from AllocateMemory are handed to native callers through the GetCPlanes, GetGAngles
    /// and GetIntensities overloads.
    /// </summary>
    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void* AllocateMemory(uint p0);

    /// <summary>
    /// Native photometric calculations take the data as a native IBasicPhotometricData pointer.
    /// This one returns its double result directly, while the routines below return an int status
    /// and write results through their trailing pointer arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern double CalculatePhotometricValue(Graphs.IBasicPhotometricData* p0, double p1, double p2, double p3, double p4);

    /// <summary>
    /// Fills four wide strings from the photometric data and returns an int status.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int GetPhotometricTexts(Graphs.IBasicPhotometricData* p0, std.WideString* p1, std.WideString* p2, std.WideString* p3, std.WideString* p4);

    /// <summary>
    /// Takes a double pointer and a UGRCalcData pointer next to the data; the values themselves are
    /// read or written in native code.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int CalculateUgr(Graphs.IBasicPhotometricData* p0, double* p1, Graphs.UGRCalcData* p2);

    /// <summary>
    /// Computes from three doubles and writes the result through p3; it takes no photometric data
    /// at all.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int CalculateValue(double p0, double p1, double p2, double* p3);

    /// <summary>
    /// GetIntensity takes two doubles and GetInterpolatedIntensity takes three, and both write
    /// their result through the final double pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int GetIntensity(Graphs.IBasicPhotometricData* p0, double p1, double p2, double* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int GetInterpolatedIntensity(Graphs.IBasicPhotometricData* p0, double p1, double p2, double p3, double* p4);

    /// <summary>
    /// Writes two grid counts through p1 and p2.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int GetGridSize(Graphs.IBasicPhotometricData* p0, int* p1, int* p2);

    /// <summary>
    /// Two ways to fill a native IEulumdat: from a byte buffer whose length is passed in p1, or
    /// from a wide string.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int ReadEulumdatFromBuffer(byte* p0, int p1, Graphs.IEulumdat* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int ReadEulumdatFromFile(std.WideString* p0, Graphs.IEulumdat* p1);

    /// <summary>
    /// Returns a one-byte bool for the given wide string instead of an int status.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool CheckFile(std.WideString* p0);

    /// <summary>
    /// Every diagram kind has a Write form and a Create form that take the same settings struct.
    /// Write ends with a wide string argument, while Create hands back an opaque pointer through
    /// void**.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WriteUgrDiagram(Graphs.IBasicPhotometricData* p0, Graphs.UGRDiagSettings* p1, std.WideString* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int CreateUgrDiagram(Graphs.IBasicPhotometricData* p0, Graphs.UGRDiagSettings* p1, void** p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WriteLuminanceDiagram(Graphs.IBasicPhotometricData* p0, Graphs.LuminanceDiagSettings* p1, std.WideString* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int CreateLuminanceDiagram(Graphs.IBasicPhotometricData* p0, Graphs.LuminanceDiagSettings* p1, void** p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WriteConeDiagram(Graphs.IBasicPhotometricData* p0, Graphs.ConeDiagSettings* p1, std.WideString* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int CreateConeDiagram(Graphs.IBasicPhotometricData* p0, Graphs.ConeDiagSettings* p1, void** p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WriteCartesianLdc(Graphs.IBasicPhotometricData* p0, Graphs.CartLVKSettings* p1, std.WideString* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int CreateCartesianLdc(Graphs.IBasicPhotometricData* p0, Graphs.CartLVKSettings* p1, void** p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WritePolarLdc(Graphs.IBasicPhotometricData* p0, Graphs.PolarLVKSettings* p1, std.WideString* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int CreatePolarLdc(Graphs.IBasicPhotometricData* p0, Graphs.PolarLVKSettings* p1, void** p2);

    /// <summary>
    /// Export also returns its result as an opaque pointer through void**, with the format chosen
    /// by FileFormatType and an extra int.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int ExportPhotometricData(Graphs.IBasicPhotometricData* p0, Graphs.FileFormatType p1, int p2, void** p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ReleaseData(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ReleaseBuffer(void* p0);

    /// <summary>
    /// For the opaque pointer p0, writes a data pointer into p1 and a 32-bit length into p2.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void GetBufferContents(void* p0, void** p1, uint* p2);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInDllMain()
    {
        // Any value other than uint.MaxValue counts as being inside DllMain. The two checks below
        // read 1 as process attach and 0 as process detach.
        return __native_dllmain_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInProcessAttach()
    {
        return __native_dllmain_reason == 1u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInProcessDetach()
    {
        return __native_dllmain_reason == 0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInVcclrit()
    {
        return __native_vcclrit_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        // Returns true outside DllMain, or whenever a vcclrit reason is set. Inside DllMain it
        // returns false only for reasons 1 and 0, the attach and detach values tested above. For
        // example, reason 2 with no vcclrit reason returns true.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    internal static int KeepModuleAlive(void* cookie)
    {
        // The cookie is ignored; the call only references a boxed int and then reports 0.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        // Initialization is needed if per-process setup exists but has not run. It is also needed
        // if native setup exists, has not run, and the native startup state is still
        // uninitialized.
        if ((HasPerProcess() && !InitializedPerProcess) || (HasNative() && !InitializedNative && __native_startup_state == __enative_startup_state.__uninitialized))
        {
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetDomainFlag()
    {
        return Entered;
    }

    /// <summary>
    /// These helpers return the domain flags and progress markers to their starting values, so a
    /// later pass starts from scratch.
    /// </summary>
    internal static void ResetInitialized()
    {
        domainInitialized = 0;
    }

    internal static void ResetUninitialized()
    {
        domainUninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
        isDefaultDomain = false;
    }

    internal static void ResetVtablesProgress()
    {
        vtablesProgress = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetNativeProgress()
    {
        nativeProgress = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetPerProcessProgress()
    {
        perProcessProgress = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetPerAppDomainProgress()
    {
        perAppDomainProgress = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* p0)
    {
        // The message is stored before the call, so after a failure here GetMessage on the same
        // handle returns text naming this step.
        SetMessage((MessageHandle*)p0, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        _InitializeDefaultAppDomain();
    }

    [DebuggerStepThrough]
    internal static void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* p0)
    {
        SetMessage((MessageHandle*)p0, "The C++ module failed to load during registration for the unload events.\n");
        // Attaches OnDomainUnload to domain unload. That handler guards itself, so it does its
        // work at most once per domain.
        RegisterDomainUnload(new EventHandler(OnDomainUnload));
    }

    internal static void RunAppExitCallbacks()
    {
        _app_exit_callback();
    }

    internal static int RunExitCallbacks(void* cookie)
    {
        // The exit callbacks run first, and the per-process flag is cleared after them. The cookie
        // is ignored, and the method always returns 0.
        _exit_callback();
        InitializedPerProcess = false;
        // _cexit and the reset of the native startup state happen only when the native start-up
        // was begun from the class constructor. InitializedNative is cleared either way.
        if (InitializedNativeFromCCTOR)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            InitializedNativeFromCCTOR = false;
        }
        InitializedNative = false;
        return 0;
    }

    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnDomainUnload(object source, EventArgs arguments)
    {
        // Both conditions must hold: the domain finished initialization, and Interlocked.Exchange
        // shows this call is the first to set domainUninitialized. Repeated or concurrent unload
        // events therefore fall through.
        if (domainInitialized != 0 && Interlocked.Exchange(ref domainUninitialized, 1) == 0)
        {
            // The decrement is captured before the callbacks run, and only the domain that takes
            // DomainCount from 1 to 0 uninitializes the process. With two domains loaded, the
            // first unload leaves 1 and skips it, and the second leaves 0 and calls it.
            bool flag = Interlocked.Decrement(ref DomainCount) == 0;
            _app_exit_callback();
            if (flag)
            {
                UninitializeProcess();
            }
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void Cleanup(CrtImplementationDetails.LanguageSupport* p0, Exception innerException)
    {
        try
        {
            // Undoes the DomainCount increment taken by Initialize and follows the same
            // last-domain rule as OnDomainUnload.
            bool flag = Interlocked.Decrement(ref DomainCount) == 0;
            RunAppExitCallbacks();
            if (flag)
            {
                UninitializeProcess();
            }
        }
        catch (Exception ex)
        {
            // A failure during cleanup is reported together with the exception that stopped the
            // load, with innerException passed first.
            ThrowModuleUnloadException(innerException, ex);
        }
        catch
        {
            // The untyped catch covers any throw the typed catch does not, and reports null as the
            // cleanup cause.
            ThrowModuleUnloadException(innerException, null);
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), DebuggerStepThrough]
    internal static void Initialize(CrtImplementationDetails.LanguageSupport* p0)
    {
        // flag records whether DomainCount was raised, so a failure before that point skips
        // Cleanup and never lowers a count it did not raise.
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetMessage((MessageHandle*)p0, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // An empty try with the work placed in finally forms a constrained region, so the
            // increment and the flag update complete together even if a thread abort arrives.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref DomainCount);
                flag = true;
            }
            // Any exception thrown from here on is converted into a module-load exception after
            // Cleanup runs.
            _Initialize(p0);
        }
        catch (Exception ex)
        {
            if (flag)
            {
                Cleanup(p0, ex);
            }
            // GetMessage returns whatever text was last stored on this handle: the generic text
            // set above, unless a later step replaced it.
            ThrowModuleLoadException(GetMessage((MessageHandle*)p0), ex);
        }
        catch
        {
            if (flag)
            {
                Cleanup(p0, null);
            }
            ThrowModuleLoadException(GetMessage((MessageHandle*)p0), null);
        }
    }

    internal static CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* p0)
    {
        // LanguageSupport is treated as beginning with a MessageHandle, so construction only
        // allocates the message GCHandle, and DestroyLanguageSupport must free it.
        AllocateMessageHandle((MessageHandle*)p0);
        return p0;
    }

    internal static void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* p0)
    {
        FreeMessageHandle((MessageHandle*)p0);
    }

    /// <summary>
    /// Stores a normal GCHandle with no target in the first pointer-sized slot. SetMessage and
    /// GetMessage reuse that handle, and FreeMessageHandle releases it.
    /// </summary>
    [DebuggerStepThrough]
    internal static MessageHandle* AllocateMessageHandle(MessageHandle* p0)
    {
        *(IntPtr*)p0 = (IntPtr)GCHandle.Alloc(null);
        return p0;
    }

    [DebuggerStepThrough]
    internal static void FreeMessageHandle(MessageHandle* p0)
    {
        // Casting the stored IntPtr back to a GCHandle recovers the handle; the slot is zeroed
        // right after Free so the freed value is not left behind.
        GCHandle gCHandle = (GCHandle)(*(IntPtr*)p0);
        gCHandle.Free();
        *(IntPtr*)p0 = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    internal static MessageHandle* SetMessage(MessageHandle* p0, string pString)
    {
        // Only the target changes, so every holder of p0 sees the new text without any new
        // allocation.
        GCHandle gCHandle = (GCHandle)(*(IntPtr*)p0);
        gCHandle.Target = pString;
        return p0;
    }

    internal static string GetMessage(MessageHandle* p0)
    {
        GCHandle gCHandle = (GCHandle)(*(IntPtr*)p0);
        // Returns null if no message has been set since the handle was allocated.
        return (string)gCHandle.Target;
    }

    [SpecialName]
    internal static std._Container_base_aux* AssignContainerBaseAux(std._Container_base_aux* p0, std._Container_base_aux* p1)
    {
        // Copies nothing and returns the destination unchanged; AssignListNode behaves the same
        // way.
        return p0;
    }

    internal static sbyte* GetLogicErrorWhat(std.logic_error* p0)
    {
        // The message string sits 12 bytes into the error object, and GetRuntimeErrorWhat reads
        // the same offset.
        return GetNarrowStringChars((std.NarrowString*)((byte*)p0 + 12));
    }

    internal static sbyte* GetRuntimeErrorWhat(std.runtime_error* p0)
    {
        return GetNarrowStringChars((std.NarrowString*)((byte*)p0 + 12));
    }

    internal static void _AtModuleExit_m(delegate*<void> pf)
    {
        // A nonzero return from _atexit_m_appdomain ends the process through abort.
        if (_atexit_m_appdomain(pf) != 0)
        {
            abort();
        }
    }

    /// <summary>
    /// Lays out an 8-byte node with the next pointer at offset 0 and the facet pointer at offset 4.
    /// RegisterFacet writes the same layout and _Fac_tidy_m follows it.
    /// </summary>
    internal static std._Fac_node* ConstructFacNode(std._Fac_node* p0, std._Fac_node* _Nextarg, std.locale.facet* _Facptrarg)
    {
        *(std._Fac_node**)p0 = _Nextarg;
        *(std.locale.facet**)((byte*)p0 + 4) = _Facptrarg;
        return p0;
    }

    internal static void _Fac_tidy_m()
    {
        std._Fac_node* ptr;
        // num is the CRT lock number passed to both LockCrt and UnlockCrt. flag lets the outer
        // finally release only a lock that was actually taken.
        int num = 0;
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                LockCrt(num);
                flag = true;
            }
            // Pops nodes off the head until the list is empty. Each node is deleted with flag 1,
            // so DeleteFacNode also frees the node memory. For a list A to B, A is deleted, then
            // B, and _Fac_head ends null.
            while (_Fac_head != null)
            {
                ptr = _Fac_head;
                _Fac_head = *(std._Fac_node**)_Fac_head;
                DeleteFacNode(ptr, 1u);
            }
        }
        finally
        {
            if (flag)
            {
                UnlockCrt(num);
            }
        }
    }

    internal static void* DeleteFacNode(std._Fac_node* p0, uint p1)
    {
        DestroyFacNode(p0);
        // Bit 0 of p1 decides whether the node memory is freed after it is destroyed; the other
        // bits are ignored.
        if ((p1 & 1) != 0)
        {
            delete(p0);
        }
        return p0;
    }

    internal static void RegisterFacet(std.locale.facet* p0)
    {
        // Registering into an empty list also schedules _Fac_tidy_m to run at module exit; later
        // registrations only push a node.
        if (_Fac_head == null)
        {
            _AtModuleExit_m(&_Fac_tidy_m);
        }
        // The new 8-byte node points at the previous head, so facets are torn down in the reverse
        // order of their registration.
        std._Fac_node* ptr = (std._Fac_node*)@new(8u);
        bool flag = false;
        std._Fac_node* _Nextarg;
        try
        {
            if (ptr != null)
            {
                *(std._Fac_node**)ptr = _Fac_head;
                *(std.locale.facet**)((byte*)ptr + 4) = p0;
                _Nextarg = ptr;
            }
            else
            {
                _Nextarg = null;
            }
            flag = true;
        }
        finally
        {
            // If building the node threw before flag was set, the freshly allocated node is
            // deleted instead of being leaked.
            if (!flag)
            {
                delete(ptr);
            }
        }
        // The head moves only after the node is fully built, so the list never points at a
        // half-written node.
        _Fac_head = _Nextarg;
    }

    [SpecialName]
    internal static std.ListNode* AssignListNode(std.ListNode* p0, std.ListNode* p1)
    {
        return p0;
    }

    [DebuggerStepThrough]
    internal static ValueType GetLockObject()
    {
        // Wraps lockHandle back into a GCHandle and returns it boxed, or returns null when no
        // handle is stored.
        if (lockHandle != null)
        {
            return (ValueType)GCHandle.FromIntPtr(new IntPtr(lockHandle));
        }
        return null;
    }

    [DebuggerStepThrough]
    internal static void SetLockObject(object value)
    {
        // Clears the old pointer before StoreLockObject records the new object.
        lockHandle = null;
        StoreLockObject(value);
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        return LoadLockObject() != null;
    }

    [DebuggerStepThrough]
    internal static void AddLockReference()
    {
        // The first reference creates a new lock object and resets lockRefCount to 0 before the
        // increment, so the count starts at 1; later references only increment it.
        if (!IsLockInitialized())
        {
            object value = new object();
            lockHandle = null;
            StoreLockObject(value);
            lockRefCount = 0;
        }
        lockRefCount++;
    }

    [DebuggerStepThrough]
    internal static void ReleaseLockReference()
    {
        // Destroys the lock object when the last reference goes away; ReleaseLock below does the
        // same.
        lockRefCount--;
        if (lockRefCount == 0)
        {
            DestroyLockObject();
        }
    }

    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        // EnterLock and ExitLock use the lock object without checking for it, while TryEnterLock
        // and TryExitLock check IsLockInitialized first and return false when there is no lock.
        Monitor.Enter(LoadLockObject());
    }

    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        Monitor.Exit(LoadLockObject());
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        // True means the Monitor was entered and must later be exited.
        bool result = false;
        if (IsLockInitialized())
        {
            Monitor.Enter(LoadLockObject());
            result = true;
        }
        return result;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool result = false;
        if (IsLockInitialized())
        {
            Monitor.Exit(LoadLockObject());
            result = true;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool InitializeLock()
    {
        // Adds a reference and reports whether a lock object now exists; each reference taken here
        // is matched by one ReleaseLock.
        AddLockReference();
        return IsLockInitialized();
    }

    [DebuggerStepThrough]
    internal static void ReleaseLock()
    {
        // Same decrement-and-destroy rule as ReleaseLockReference.
        lockRefCount--;
        if (lockRefCount == 0)
        {
            DestroyLockObject();
        }
    }

    [DebuggerStepThrough]
    internal static int _initatexit_m()
    {
        // Returns 1 only when the lock was set up and the list allocated; otherwise it returns 0
        // and leaves the list pointers unchanged.
        int num = 0;
        if (InitializeLock())
        {
            // The 128 bytes hold 32 function pointers at 4 bytes each. Begin and end start out
            // equal, which marks the list empty, and the begin pointer is stored encoded.
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_m = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32u;
            num = 1;
        }
        return num;
    }

    [DebuggerStepThrough]
    internal static int _initatexit_app_domain()
    {
        // Returns 1 whether or not InitializeLock succeeded; the list is allocated only when it
        // did.
        if (InitializeLock())
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // ThisModule only serves to reach the module that contains this code.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    internal static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        // The pointer value is read as a metadata token for a method in this module, resolved to a
        // runtime handle, and turned into that method's native entry point.
        ModuleHandle moduleHandle = GetThisModuleHandle();
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }

    internal static string ToManagedString(std.WideString* s)
    {
        string result;
        // An empty native string becomes string.Empty without its buffer being read; otherwise
        // characters are read up to the first null char.
        if (IsWideStringEmpty(s))
        {
            result = string.Empty;
        }
        else
        {
            result = Marshal.PtrToStringUni(new IntPtr(GetWideStringChars(s)));
        }
        return result;
    }

    internal static IEulumdat2 GetEulumdat2(Eulumdat2Adapter* p)
    {
        // Adapters keep a COM interface pointer 4 bytes in. Every call fetches the runtime
        // callable wrapper for it again, and GetEulumdat and GetPhotometricData do the same for
        // their adapter types.
        return (IEulumdat2)Marshal.GetObjectForIUnknown(*(IntPtr*)((byte*)p + 4));
    }

    internal static int GetHasEulumdat2Data(Eulumdat2Adapter* p, bool* pVal)
    {
        *pVal = GetEulumdat2(p).HasEulumdat2Data;
        return 0;
    }

    internal static int SetHasEulumdat2Data(Eulumdat2Adapter* p, [MarshalAs(UnmanagedType.U1)] bool newVal)
    {
        // Setters return 0 with no other status; string setters convert through ToManagedString,
        // so an empty native string is stored as string.Empty.
        GetEulumdat2(p).HasEulumdat2Data = newVal;
        return 0;
    }

    internal static int SetFamily(Eulumdat2Adapter* p, std.WideString* newVal)
    {
        GetEulumdat2(p).Family = ToManagedString(newVal);
        return 0;
    }

    internal static int SetDescriptionText(Eulumdat2Adapter* p, ushort langid, std.WideString* newVal)
    {
        // Texts are keyed by language id: the description goes through its indexed property, and
        // SetLocalizedText uses the object's default indexer.
        GetEulumdat2(p).set_DescriptionText(langid, ToManagedString(newVal));
        return 0;
    }

    internal static int SetLocalizedText(Eulumdat2Adapter* p, ushort langid, std.WideString* newVal)
    {
        GetEulumdat2(p)[langid] = ToManagedString(newVal);
        return 0;
    }

    internal static int SetDrawingFilename(Eulumdat2Adapter* p, std.WideString* newVal)
    {
        GetEulumdat2(p).DrawingFilename = ToManagedString(newVal);
        return 0;
    }

    internal static int SetImageFilename(Eulumdat2Adapter* p, std.WideString* newVal)
    {
        GetEulumdat2(p).ImageFilename = ToManagedString(newVal);
        return 0;
    }

    internal static int GetLampType(Eulumdat2Adapter* p, Graphs.LampType* pVal)
    {
        int result;
        // A null out-pointer returns a fixed negative status without touching the managed object.
        // Every getter in this file that tests its out-pointer for null follows this pattern and
        // returns 0 on success.
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetEulumdat2(p).LampType);
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Casts the value straight to ElxLampType, while the other enum setters go through
    /// Enum.ToObject; neither path checks the value against the enum's defined members.
    /// </summary>
    internal static int SetLampType(Eulumdat2Adapter* p, Graphs.LampType newVal)
    {
        GetEulumdat2(p).LampType = (ElxLampType)newVal;
        return 0;
    }

    internal static int SetLampTypeIlcos(Eulumdat2Adapter* p, std.WideString* newVal)
    {
        GetEulumdat2(p).LampTypeIlcos = ToManagedString(newVal);
        return 0;
    }

    internal static int GetControlGear(Eulumdat2Adapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat2(p).ControlGear;
            result = 0;
        }
        return result;
    }

    internal static int SetControlGear(Eulumdat2Adapter* p, int newVal)
    {
        GetEulumdat2(p).ControlGear = newVal;
        return 0;
    }

    internal static int GetNrLamps(Eulumdat2Adapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat2(p).ElxNrLamps;
            result = 0;
        }
        return result;
    }

    internal static int SetNrLamps(Eulumdat2Adapter* p, int newVal)
    {
        GetEulumdat2(p).ElxNrLamps = newVal;
        return 0;
    }

    internal static int GetMountingPosition(Eulumdat2Adapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = Convert.ToInt32(GetEulumdat2(p).MountingPosition);
            result = 0;
        }
        return result;
    }

    internal static int SetMountingPosition(Eulumdat2Adapter* p, int newVal)
    {
        // Enum.ToObject converts the raw int to ElxMountingPositions without validation, so an
        // undefined value is stored as given.
        GetEulumdat2(p).MountingPosition = (ElxMountingPositions)Enum.ToObject(typeof(ElxMountingPositions), newVal);
        return 0;
    }

    internal static int GetMountingMode(Eulumdat2Adapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = Convert.ToInt32(GetEulumdat2(p).MountingMode);
            result = 0;
        }
        return result;
    }

    internal static int SetMountingMode(Eulumdat2Adapter* p, int newVal)
    {
        GetEulumdat2(p).MountingMode = (ElxMountingModes)Enum.ToObject(typeof(ElxMountingModes), newVal);
        return 0;
    }

    internal static int GetReflectorType(Eulumdat2Adapter* p, Graphs.ReflectorType* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetEulumdat2(p).ReflectorType);
            result = 0;
        }
        return result;
    }

    internal static int SetReflectorType(Eulumdat2Adapter* p, Graphs.ReflectorType newVal)
    {
        // The native enum is first read as an int, then converted to the managed ElxReflectorType
        // with the same unvalidated mapping.
        GetEulumdat2(p).ReflectorType = (ElxReflectorType)Enum.ToObject(typeof(ElxReflectorType), (int)newVal);
        return 0;
    }

    internal static int GetLouvreType(Eulumdat2Adapter* p, Graphs.LouvreType* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetEulumdat2(p).LouvreType);
            result = 0;
        }
        return result;
    }

    internal static int SetLouvreType(Eulumdat2Adapter* p, Graphs.LouvreType newVal)
    {
        GetEulumdat2(p).LouvreType = (ElxLouvreType)Enum.ToObject(typeof(ElxLouvreType), (int)newVal);
        return 0;
    }

    internal static int GetDiffuserType(Eulumdat2Adapter* p, Graphs.DiffuserType* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetEulumdat2(p).DiffuserType);
            result = 0;
        }
        return result;
    }

    internal static int SetDiffuserType(Eulumdat2Adapter* p, Graphs.DiffuserType newVal)
    {
        GetEulumdat2(p).DiffuserType = (ElxDiffuserType)Enum.ToObject(typeof(ElxDiffuserType), (int)newVal);
        return 0;
    }

    internal static int GetMaintenanceFactorCategory(Eulumdat2Adapter* p, Graphs.MaintenanceFactorCategory* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetEulumdat2(p).MaintenanceFactorCategory);
            result = 0;
        }
        return result;
    }

    internal static int SetMaintenanceFactorCategory(Eulumdat2Adapter* p, Graphs.MaintenanceFactorCategory newVal)
    {
        GetEulumdat2(p).MaintenanceFactorCategory = (ElxMaintenanceFactorCategory)Enum.ToObject(typeof(ElxMaintenanceFactorCategory), (int)newVal);
        return 0;
    }

    internal static int GetElectricShockProtection(Eulumdat2Adapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat2(p).ElectricShockProtection;
            result = 0;
        }
        return result;
    }

    internal static int SetElectricShockProtection(Eulumdat2Adapter* p, int newVal)
    {
        GetEulumdat2(p).ElectricShockProtection = newVal;
        return 0;
    }

    internal static int GetIngressProtection(Eulumdat2Adapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat2(p).IngressProtection;
            result = 0;
        }
        return result;
    }

    internal static int SetIngressProtection(Eulumdat2Adapter* p, int newVal)
    {
        GetEulumdat2(p).IngressProtection = newVal;
        return 0;
    }

    internal static int GetTechnicalSafety(Eulumdat2Adapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = Convert.ToInt32(GetEulumdat2(p).TechnicalSafety);
            result = 0;
        }
        return result;
    }

    internal static int SetTechnicalSafety(Eulumdat2Adapter* p, int newVal)
    {
        GetEulumdat2(p).TechnicalSafety = (ElxTechnicalSafetyDefinitions)Enum.ToObject(typeof(ElxTechnicalSafetyDefinitions), newVal);
        return 0;
    }

    internal static int GetShockProtectionEnergy(Eulumdat2Adapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat2(p).ShockProtectionEnergy;
            result = 0;
        }
        return result;
    }

    internal static int SetShockProtectionEnergy(Eulumdat2Adapter* p, int newVal)
    {
        GetEulumdat2(p).ShockProtectionEnergy = newVal;
        return 0;
    }

    internal static int GetGlowWireTestTemperature(Eulumdat2Adapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat2(p).GlowWireTestTemperature;
            result = 0;
        }
        return result;
    }

    internal static int SetGlowWireTestTemperature(Eulumdat2Adapter* p, int newVal)
    {
        GetEulumdat2(p).GlowWireTestTemperature = newVal;
        return 0;
    }

    internal static int GetSymmetry(Eulumdat2Adapter* p, Graphs.Symmetry* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetEulumdat2(p).ELXSymmetry);
            result = 0;
        }
        return result;
    }

    internal static int SetSymmetry(Eulumdat2Adapter* p, Graphs.Symmetry newVal)
    {
        GetEulumdat2(p).ELXSymmetry = (ElxSymmetry)Enum.ToObject(typeof(ElxSymmetry), (int)newVal);
        return 0;
    }

    internal static int GetFluxDistribution(Eulumdat2Adapter* p, Graphs.FluxDistribution* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetEulumdat2(p).FluxDistribution);
            result = 0;
        }
        return result;
    }

    internal static int SetFluxDistribution(Eulumdat2Adapter* p, Graphs.FluxDistribution newVal)
    {
        GetEulumdat2(p).FluxDistribution = (ElxFluxDistribution)Enum.ToObject(typeof(ElxFluxDistribution), (int)newVal);
        return 0;
    }

    internal static int GetLuminanceDistribution(Eulumdat2Adapter* p, Graphs.LuminanceDistribution* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetEulumdat2(p).LuminanceDistribution);
            result = 0;
        }
        return result;
    }

    internal static int SetLuminanceDistribution(Eulumdat2Adapter* p, Graphs.LuminanceDistribution newVal)
    {
        GetEulumdat2(p).LuminanceDistribution = (ElxLuminanceDistribution)Enum.ToObject(typeof(ElxLuminanceDistribution), (int)newVal);
        return 0;
    }

    internal static int GetShape(Eulumdat2Adapter* p, Graphs.Shape* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetEulumdat2(p).Shape);
            result = 0;
        }
        return result;
    }

    internal static int SetShape(Eulumdat2Adapter* p, Graphs.Shape newVal)
    {
        GetEulumdat2(p).Shape = (ElxShape)Enum.ToObject(typeof(ElxShape), (int)newVal);
        return 0;
    }

    internal static int GetDimensionalSuitability(Eulumdat2Adapter* p, Graphs.DimensionalSuitability* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetEulumdat2(p).DimensionalSuitability);
            result = 0;
        }
        return result;
    }

    internal static int SetDimensionalSuitability(Eulumdat2Adapter* p, Graphs.DimensionalSuitability newVal)
    {
        GetEulumdat2(p).DimensionalSuitability = (ElxDimensionalSuitability)Enum.ToObject(typeof(ElxDimensionalSuitability), (int)newVal);
        return 0;
    }

    internal static int GetSpecificSuitability(Eulumdat2Adapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = Convert.ToInt32(GetEulumdat2(p).SpecificSuitability);
            result = 0;
        }
        return result;
    }

    internal static int SetSpecificSuitability(Eulumdat2Adapter* p, int newVal)
    {
        GetEulumdat2(p).SpecificSuitability = (ElxSpecificSuitabilities)Enum.ToObject(typeof(ElxSpecificSuitabilities), newVal);
        return 0;
    }

    /// <summary>
    /// Overload for the photometric adapter. The adapter type alone decides which managed interface
    /// is fetched: IEulumdat2, IEulumdat or IBasicPhotometricData.
    /// </summary>
    internal static int GetSymmetry(EulumdatPhotometricAdapter* p, Graphs.LDTSymmetry* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetPhotometricData(p).Symmetry);
            result = 0;
        }
        return result;
    }

    internal static int GetLumLength(EulumdatPhotometricAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetPhotometricData(p).LumLength;
            result = 0;
        }
        return result;
    }

    internal static int GetLumWidth(EulumdatPhotometricAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetPhotometricData(p).LumWidth;
            result = 0;
        }
        return result;
    }

    internal static int GetLumHeightC0(EulumdatPhotometricAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetPhotometricData(p).LumHeightC0;
            result = 0;
        }
        return result;
    }

    internal static int GetLumHeightC90(EulumdatPhotometricAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetPhotometricData(p).LumHeightC90;
            result = 0;
        }
        return result;
    }

    internal static int GetLumHeightC180(EulumdatPhotometricAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetPhotometricData(p).LumHeightC180;
            result = 0;
        }
        return result;
    }

    internal static int GetLumHeightC270(EulumdatPhotometricAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetPhotometricData(p).LumHeightC270;
            result = 0;
        }
        return result;
    }

    internal static int GetTotalFlux(EulumdatPhotometricAdapter* p, double* pVal)
    {
        *pVal = GetPhotometricData(p).TotalFlux;
        return 0;
    }

    internal static int GetCPlanes(EulumdatPhotometricAdapter* p, int* pnPlanes, float** ppPlanes)
    {
        int result;
        if (pnPlanes == null)
        {
            result = -2147467261;
        }
        else if (ppPlanes == null)
        {
            result = -2147467261;
        }
        else
        {
            float[] array = GetPhotometricData(p).CPlanes;
            // Four bytes per float. A count above 1073741823 would overflow when shifted, so it is
            // clamped to uint.MaxValue instead. For example, 37 C-planes need 148 bytes.
            uint num = (uint)array.Length;
            uint cb;
            if (num <= 1073741823)
            {
                cb = num << 2;
            }
            else
            {
                cb = uint.MaxValue;
            }
            // The buffer comes from the runtime's AllocateMemory and is passed out through
            // ppPlanes, and pnPlanes receives the managed array's length.
            float* ptr = (float*)AllocateMemory(cb);
            *ppPlanes = ptr;
            *pnPlanes = array.Length;
            CopyToNative(array, *ppPlanes);
            result = 0;
        }
        return result;
    }

    internal static int GetGAngles(EulumdatPhotometricAdapter* p, int* pnAngles, float** ppAngles)
    {
        int result;
        if (pnAngles == null)
        {
            result = -2147467261;
        }
        else if (ppAngles == null)
        {
            result = -2147467261;
        }
        else
        {
            float[] array = GetPhotometricData(p).GAngles;
            uint num = (uint)array.Length;
            uint cb;
            if (num <= 1073741823)
            {
                cb = num << 2;
            }
            else
            {
                cb = uint.MaxValue;
            }
            float* ptr = (float*)AllocateMemory(cb);
            *ppAngles = ptr;
            *pnAngles = array.Length;
            CopyToNative(array, *ppAngles);
            result = 0;
        }
        return result;
    }

    internal static int GetIntensities(EulumdatPhotometricAdapter* p, int* pnCPlanes, int* pnGAngles, float** ppValues)
    {
        int result;
        if (pnCPlanes == null)
        {
            result = -2147467261;
        }
        else if (pnGAngles == null)
        {
            result = -2147467261;
        }
        else if (ppValues == null)
        {
            result = -2147467261;
        }
        else
        {
            *pnCPlanes = GetPhotometricData(p).CPlanes.Length;
            *pnGAngles = GetPhotometricData(p).GAngles.Length;
            // Both counts are read again from CPlanes and GAngles, and the buffer size comes from
            // their product; 24 planes by 19 angles give 456 floats, or 1824 bytes. CopyToNative
            // then copies the whole IValues array.
            float[] array = GetPhotometricData(p).IValues;
            uint num = (uint)(*pnCPlanes * *pnGAngles);
            uint cb;
            if (num <= 1073741823)
            {
                cb = num << 2;
            }
            else
            {
                cb = uint.MaxValue;
            }
            float* ptr = (float*)AllocateMemory(cb);
            *ppValues = ptr;
            CopyToNative(array, *ppValues);
            result = 0;
        }
        return result;
    }

    internal static int SetManufacturer(EulumdatAdapter* p, std.WideString* newVal)
    {
        GetEulumdat(p).Manufacturer = ToManagedString(newVal);
        return 0;
    }

    /// <summary>
    /// The LdtType is written as an int through an int* view of pVal, so 4 bytes are always stored
    /// there.
    /// </summary>
    internal static int GetLdtType(EulumdatAdapter* p, Graphs.LDTType* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetEulumdat(p).Type);
            result = 0;
        }
        return result;
    }

    internal static int SetLdtType(EulumdatAdapter* p, Graphs.LDTType newVal)
    {
        GetEulumdat(p).Type = (LdtType)Enum.ToObject(typeof(LdtType), (int)newVal);
        return 0;
    }

    internal static int SetSymmetry(EulumdatAdapter* p, Graphs.LDTSymmetry newVal)
    {
        GetEulumdat(p).Symmetry = (LdtSymmetry)Enum.ToObject(typeof(LdtSymmetry), (int)newVal);
        return 0;
    }

    internal static int GetNrCPlanes(EulumdatAdapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat(p).NrCPlanes;
            result = 0;
        }
        return result;
    }

    internal static int GetDeltaC(EulumdatAdapter* p, float* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat(p).DeltaC;
            result = 0;
        }
        return result;
    }

    internal static int SetDeltaC(EulumdatAdapter* p, float newVal)
    {
        GetEulumdat(p).DeltaC = newVal;
        return 0;
    }

    internal static int GetNrGAngles(EulumdatAdapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat(p).NrGAngles;
            result = 0;
        }
        return result;
    }

    internal static int GetDeltaG(EulumdatAdapter* p, float* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat(p).DeltaG;
            result = 0;
        }
        return result;
    }

    internal static int SetDeltaG(EulumdatAdapter* p, float newVal)
    {
        GetEulumdat(p).DeltaG = newVal;
        return 0;
    }

    internal static int SetMeasureProtocol(EulumdatAdapter* p, std.WideString* pVal)
    {
        GetEulumdat(p).MeasureProtocol = ToManagedString(pVal);
        return 0;
    }

    internal static int SetLumName(EulumdatAdapter* p, std.WideString* pVal)
    {
        GetEulumdat(p).LumName = ToManagedString(pVal);
        return 0;
    }

    internal static int SetLumNr(EulumdatAdapter* p, std.WideString* pVal)
    {
        GetEulumdat(p).LumNr = ToManagedString(pVal);
        return 0;
    }

    internal static int SetFilename(EulumdatAdapter* p, std.WideString* pVal)
    {
        GetEulumdat(p).Filename = ToManagedString(pVal);
        return 0;
    }

    internal static int SetDateOperator(EulumdatAdapter* p, std.WideString* pVal)
    {
        GetEulumdat(p).DateOperator = ToManagedString(pVal);
        return 0;
    }

    internal static int GetLength(EulumdatAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat(p).Length;
            result = 0;
        }
        return result;
    }

    internal static int SetLength(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).Length = newVal;
        return 0;
    }

    internal static int GetWidth(EulumdatAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat(p).Width;
            result = 0;
        }
        return result;
    }

    internal static int SetWidth(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).Width = newVal;
        return 0;
    }

    internal static int GetHeight(EulumdatAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat(p).Height;
            result = 0;
        }
        return result;
    }

    internal static int SetHeight(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).Height = newVal;
        return 0;
    }

    internal static int SetLumLength(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).LumLength = newVal;
        return 0;
    }

    internal static int SetLumWidth(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).LumWidth = newVal;
        return 0;
    }

    internal static int SetLumHeightC0(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).LumHeightC0 = newVal;
        return 0;
    }

    internal static int SetLumHeightC90(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).LumHeightC90 = newVal;
        return 0;
    }

    internal static int SetLumHeightC180(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).LumHeightC180 = newVal;
        return 0;
    }

    internal static int SetLumHeightC270(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).LumHeightC270 = newVal;
        return 0;
    }

    internal static int GetEtaBelow(EulumdatAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat(p).EtaBelow;
            result = 0;
        }
        return result;
    }

    internal static int SetEtaBelow(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).EtaBelow = newVal;
        return 0;
    }

    internal static int GetEta(EulumdatAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat(p).Eta;
            result = 0;
        }
        return result;
    }

    internal static int SetEta(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).Eta = newVal;
        return 0;
    }

    internal static int GetOBFactor(EulumdatAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat(p).OBFactor;
            result = 0;
        }
        return result;
    }

    internal static int SetOBFactor(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).OBFactor = newVal;
        return 0;
    }

    internal static int GetMeasureTilt(EulumdatAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat(p).MeasureTilt;
            result = 0;
        }
        return result;
    }

    internal static int SetMeasureTilt(EulumdatAdapter* p, double newVal)
    {
        GetEulumdat(p).MeasureTilt = newVal;
        return 0;
    }

    internal static int GetNrStdEquipments(EulumdatAdapter* p, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEulumdat(p).NrStdEquipments;
            result = 0;
        }
        return result;
    }

    internal static int SetNrStdEquipments(EulumdatAdapter* p, int newVal)
    {
        GetEulumdat(p).NrStdEquipments = newVal;
        return 0;
    }

    /// <summary>
    /// Index is a zero-based position in StdEquipments, found by GetEquipment with a walk from the
    /// start.
    /// </summary>
    internal static int GetEquipmentNrLamps(EulumdatAdapter* p, int Index, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEquipment(p, Index).NrLamps;
            result = 0;
        }
        return result;
    }

    internal static int SetEquipmentNrLamps(EulumdatAdapter* p, int Index, int newVal)
    {
        GetEquipment(p, Index).NrLamps = newVal;
        return 0;
    }

    internal static int SetEquipmentLampType(EulumdatAdapter* p, int Index, std.WideString* pVal)
    {
        GetEquipment(p, Index).LampType = ToManagedString(pVal);
        return 0;
    }

    internal static int GetEquipmentTotalFlux(EulumdatAdapter* p, int Index, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEquipment(p, Index).TotalFlux;
            result = 0;
        }
        return result;
    }

    internal static int SetEquipmentTotalFlux(EulumdatAdapter* p, int Index, double newVal)
    {
        GetEquipment(p, Index).TotalFlux = newVal;
        return 0;
    }

    internal static int SetEquipmentLampColor(EulumdatAdapter* p, int Index, std.WideString* pVal)
    {
        GetEquipment(p, Index).LampColor = ToManagedString(pVal);
        return 0;
    }

    internal static int GetEquipmentColorRenderingIndex(EulumdatAdapter* p, int Index, int* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEquipment(p, Index).ColorRenderingIndex;
            result = 0;
        }
        return result;
    }

    internal static int SetEquipmentColorRenderingIndex(EulumdatAdapter* p, int Index, int newVal)
    {
        GetEquipment(p, Index).ColorRenderingIndex = newVal;
        return 0;
    }

    internal static int GetEquipmentTotalPower(EulumdatAdapter* p, int Index, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetEquipment(p, Index).TotalPower;
            result = 0;
        }
        return result;
    }

    internal static int SetEquipmentTotalPower(EulumdatAdapter* p, int Index, double newVal)
    {
        GetEquipment(p, Index).TotalPower = newVal;
        return 0;
    }

    internal static int GetDrr(EulumdatAdapter* p, float* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            // pVal must have room for every element of Drr, since CopyToNative writes the full
            // array.
            CopyToNative(GetEulumdat(p).Drr, pVal);
            result = 0;
        }
        return result;
    }

    internal static int SetDrr(EulumdatAdapter* p, float* newVal)
    {
        // Reads exactly 10 floats from newVal to build the new Drr array.
        GetEulumdat(p).Drr = CopyFromNative(newVal, 10u);
        return 0;
    }

    internal static int SetCPlanes(EulumdatAdapter* p, int nPlanes, float* pPlanes)
    {
        // nPlanes is an element count, not a byte count; GAngles and IValues are set the same way.
        GetEulumdat(p).CPlanes = CopyFromNative(pPlanes, (uint)nPlanes);
        return 0;
    }

    internal static int SetGAngles(EulumdatAdapter* p, int nAngles, float* pAngles)
    {
        GetEulumdat(p).GAngles = CopyFromNative(pAngles, (uint)nAngles);
        return 0;
    }

    internal static int SetIntensities(EulumdatAdapter* p, int nValues, float* pValues)
    {
        GetEulumdat(p).IValues = CopyFromNative(pValues, (uint)nValues);
        return 0;
    }

    internal static IEulumdat GetEulumdat(EulumdatAdapter* p)
    {
        return (IEulumdat)Marshal.GetObjectForIUnknown(*(IntPtr*)((byte*)p + 4));
    }

    internal static IEulumdatEquipment GetEquipment(EulumdatAdapter* p, int index)
    {
        int num = 0;
        IEulumdatEquipment result = null;
        // StdEquipments is walked from its start on every call, so each lookup takes time linear
        // in the index.
        IEnumerator<IEulumdatEquipment> enumerator = GetEulumdat(p).StdEquipments.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                // Returns the element at the zero-based index. A negative or too-large index
                // leaves the result null. Index 2 skips the first two items and returns the third.
                if (num == index)
                {
                    result = enumerator.Current;
                    break;
                }
                num++;
            }
        }
        finally
        {
            // The enumerator is disposed whether the loop stops early or runs to the end.
            IDisposable disposable = enumerator;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        return result;
    }

    internal static IBasicPhotometricData GetPhotometricData(EulumdatPhotometricAdapter* p)
    {
        return (IBasicPhotometricData)Marshal.GetObjectForIUnknown(*(IntPtr*)((byte*)p + 4));
    }

    internal static void CopyToNative(float[] input, float* output)
    {
        // Copies input.Length elements, so output must have that many slots.
        Marshal.Copy(input, 0, new IntPtr(output), input.Length);
    }

    internal static float[] CopyFromNative(float* input, uint cb)
    {
        // cb is used as an element count: the array gets cb floats, and that many are read from
        // input.
        float[] array = new float[(int)cb];
        Marshal.Copy(new IntPtr(input), array, 0, (int)cb);
        return array;
    }

    /// <summary>
    /// Allocates a fixed 52-byte HGlobal block, stores its address in the handle and marshals input
    /// into it. fDeleteOld is false because the block is new. The block stays with the handle until
    /// FreeNativeCopy releases it.
    /// </summary>
    internal static UgrCalcDataHandle* AllocNativeCopy(UgrCalcDataHandle* phO, UgrCalcData input)
    {
        *(IntPtr*)phO = Marshal.AllocHGlobal(52);
        Marshal.StructureToPtr(input, *(IntPtr*)phO, false);
        return phO;
    }

    internal static void FreeNativeCopy(UgrCalcDataHandle* ph)
    {
        Marshal.FreeHGlobal(*(IntPtr*)ph);
    }

    internal static UgrCalcData ReadUgrCalcData(UgrCalcDataHandle* ph)
    {
        // Marshals the block's current contents into a new managed UgrCalcData, so writes made to
        // the native memory after AllocNativeCopy show up in the result.
        return (UgrCalcData)Marshal.PtrToStructure(*(IntPtr*)ph, typeof(UgrCalcData));
    }

    /// <summary>
    /// These PhotometricDataAdapter accessors mirror the EulumdatPhotometricAdapter ones; only the
    /// adapter type that GetPhotometricData reads from differs.
    /// </summary>
    internal static int GetSymmetry(PhotometricDataAdapter* p, Graphs.LDTSymmetry* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *(int*)pVal = Convert.ToInt32(GetPhotometricData(p).Symmetry);
            result = 0;
        }
        return result;
    }

    internal static int GetLumLength(PhotometricDataAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetPhotometricData(p).LumLength;
            result = 0;
        }
        return result;
    }

    internal static int GetLumWidth(PhotometricDataAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetPhotometricData(p).LumWidth;
            result = 0;
        }
        return result;
    }

    internal static int GetLumHeightC0(PhotometricDataAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetPhotometricData(p).LumHeightC0;
            result = 0;
        }
        return result;
    }

    internal static int GetLumHeightC90(PhotometricDataAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetPhotometricData(p).LumHeightC90;
            result = 0;
        }
        return result;
    }

    internal static int GetLumHeightC180(PhotometricDataAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetPhotometricData(p).LumHeightC180;
            result = 0;
        }
        return result;
    }

    internal static int GetLumHeightC270(PhotometricDataAdapter* p, double* pVal)
    {
        int result;
        if (pVal == null)
        {
            result = -2147467261;
        }
        else
        {
            *pVal = GetPhotometricData(p).LumHeightC270;
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Writes TotalFlux straight through pVal and returns 0.
    /// </summary>
    internal static int GetTotalFlux(PhotometricDataAdapter* p, double* pVal)
    {
        *pVal = GetPhotometricData(p).TotalFlux;
        return 0;
    }

    internal static int GetCPlanes(PhotometricDataAdapter* p, int* pnPlanes, float** ppPlanes)
    {
        int result;
        if (pnPlanes == null)
        {
            result = -2147467261;
        }
        else if (ppPlanes == null)
        {
            result = -2147467261;
        }
        else
        {
            float[] array = GetPhotometricData(p).CPlanes;
            uint num = (uint)array.Length;
            uint cb;
            if (num <= 1073741823)
            {
                cb = num << 2;
            }
            else
            {
                cb = uint.MaxValue;
            }
            float* ptr = (float*)AllocateMemory(cb);
            *ppPlanes = ptr;
            *pnPlanes = array.Length;
            CopyToNative(array, *ppPlanes);
            result = 0;
        }
        return result;
    }

    internal static int GetGAngles(PhotometricDataAdapter* p, int* pnAngles, float** ppAngles)
    {
        int result;
        if (pnAngles == null)
        {
            result = -2147467261;
        }
        else if (ppAngles == null)
        {
            result = -2147467261;
        }
        else
        {
            float[] array = GetPhotometricData(p).GAngles;
            uint num = (uint)array.Length;
            uint cb;
            if (num <= 1073741823)
            {
                cb = num << 2;
            }
            else
            {
                cb = uint.MaxValue;
            }
            float* ptr = (float*)AllocateMemory(cb);
            *ppAngles = ptr;
            *pnAngles = array.Length;
            CopyToNative(array, *ppAngles);
            result = 0;
        }
        return result;
    }

    internal static int GetIntensities(PhotometricDataAdapter* p, int* pnCPlanes, int* pnGAngles, float** ppValues)
    {
        int result;
        if (pnCPlanes == null)
        {
            result = -2147467261;
        }
        else if (pnGAngles == null)
        {
            result = -2147467261;
        }
        else if (ppValues == null)
        {
            result = -2147467261;
        }
        else
        {
            *pnCPlanes = GetPhotometricData(p).CPlanes.Length;
            *pnGAngles = GetPhotometricData(p).GAngles.Length;
            float[] array = GetPhotometricData(p).IValues;
            // Same size rule as above: the buffer holds the plane count times the angle count as
            // floats, clamped to uint.MaxValue when the count exceeds 1073741823.
            uint num = (uint)(*pnCPlanes * *pnGAngles);
            uint cb;
            if (num <= 1073741823)
            {
                cb = num << 2;
            }
            else
            {
                cb = uint.MaxValue;
            }
            float* ptr = (float*)AllocateMemory(cb);
            *ppValues = ptr;
            CopyToNative(array, *ppValues);
            result = 0;
        }
        return result;
    }

    internal static IBasicPhotometricData GetPhotometricData(PhotometricDataAdapter* p)
    {
        return (IBasicPhotometricData)Marshal.GetObjectForIUnknown(*(IntPtr*)((byte*)p + 4));
    }

    internal static void CopyToNative(byte[] input, byte* output)
    {
        // Byte version of CopyToNative; it copies every element of input.
        Marshal.Copy(input, 0, new IntPtr(output), input.Length);
    }

    /// <summary>
    /// Each settings type has its own fixed block size: 180 bytes here, then 184, 96, 164 and 100
    /// for the others. Each block must be released with the FreeNativeCopy overload for the same
    /// handle type.
    /// </summary>
    internal static PolarLdcSettingsHandle* AllocNativeCopy(PolarLdcSettingsHandle* phO, PolarLdcSettings input)
    {
        *(IntPtr*)phO = Marshal.AllocHGlobal(180);
        Marshal.StructureToPtr(input, *(IntPtr*)phO, false);
        return phO;
    }

    internal static void FreeNativeCopy(PolarLdcSettingsHandle* ph)
    {
        Marshal.FreeHGlobal(*(IntPtr*)ph);
    }

    internal static CartLdcSettingsHandle* AllocNativeCopy(CartLdcSettingsHandle* phO, CartLdcSettings input)
    {
        *(IntPtr*)phO = Marshal.AllocHGlobal(184);
        Marshal.StructureToPtr(input, *(IntPtr*)phO, false);
        return phO;
    }

    internal static void FreeNativeCopy(CartLdcSettingsHandle* ph)
    {
        Marshal.FreeHGlobal(*(IntPtr*)ph);
    }

    internal static ConeDiagSettingsHandle* AllocNativeCopy(ConeDiagSettingsHandle* phO, ConeDiagSettings input)
    {
        *(IntPtr*)phO = Marshal.AllocHGlobal(96);
        Marshal.StructureToPtr(input, *(IntPtr*)phO, false);
        return phO;
    }

    internal static void FreeNativeCopy(ConeDiagSettingsHandle* ph)
    {
        Marshal.FreeHGlobal(*(IntPtr*)ph);
    }

    internal static LuminanceDiagSettingsHandle* AllocNativeCopy(LuminanceDiagSettingsHandle* phO, LuminanceDiagSettings input)
    {
        *(IntPtr*)phO = Marshal.AllocHGlobal(164);
        Marshal.StructureToPtr(input, *(IntPtr*)phO, false);
        return phO;
    }

    internal static void FreeNativeCopy(LuminanceDiagSettingsHandle* ph)
    {
        Marshal.FreeHGlobal(*(IntPtr*)ph);
    }

    internal static UgrDiagSettingsHandle* AllocNativeCopy(UgrDiagSettingsHandle* phO, UgrDiagSettings input)
    {
        *(IntPtr*)phO = Marshal.AllocHGlobal(100);
        Marshal.StructureToPtr(input, *(IntPtr*)phO, false);
        return phO;
    }

    internal static void FreeNativeCopy(UgrDiagSettingsHandle* ph)
    {
        Marshal.FreeHGlobal(*(IntPtr*)ph);
    }

    internal static byte[] CopyFromNative(byte* input, uint cb)
    {
        // cb is both the array length and the number of bytes read from input.
        byte[] array = new byte[(int)cb];
        Marshal.Copy(new IntPtr(input), array, 0, (int)cb);
        return array;
    }
}
