using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Dial.Ralneren.LuminaireData.LuminaireDataTools;
using Graphs = Dial.Ralneren.LuminairePutInGraphs;
using Calc = Dial.Ralneren.LuminairePutInGraphs.Calculations;

internal partial class Module1
{
	/// <summary>
	/// Guards the unload path: DomainUnload flips it from 0 to 1 with Interlocked.Exchange, so a
	/// second unload event for the same domain finds 1 and does nothing.
	/// InitializeModuleUninitialized puts it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int moduleUninitialized;

	/// <summary>
	/// Progress state of native initialization. InitializeNativeState resets it to 0, the first
	/// state value.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State nativeInitState;

	/// <summary>
	/// Reset to false by InitializeInitializedFlag.
	/// </summary>
	[FixedAddressValueType]
	internal static bool initializedFlag;

	/// <summary>
	/// Progress state of per-process initialization, reset to 0 by InitializePerProcessState.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State perProcessInitState;

	/// <summary>
	/// DomainUnload does nothing while this is 0. InitializeModuleInitialized resets it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int moduleInitialized;

	/// <summary>
	/// Progress state of per-app-domain initialization, reset to 0 by InitializePerAppDomainState.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State perAppDomainInitState;

	/// <summary>
	/// Progress state of vtable initialization, reset to 0 by InitializeVtablesState.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State vtablesInitState;

	/// <summary>
	/// Capacity, in entries, of the per-app-domain exit list. _initatexit_app_domain sets it to 32
	/// and _atexit_helper raises it whenever the list is full.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-app-domain exit list. It is held in EncodePointer form and must go through
	/// DecodePointer before it is dereferenced.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Next free slot of the per-app-domain exit list, also kept encoded. It equals the begin
	/// pointer while the list is empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Native form of the GCHandle of the lock object, or null when no handle is stored.
	/// SetLockObject and AddLockReference clear it before storing a new lock object.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* lockHandle;

	/// <summary>
	/// Number of outstanding lock references. When ReleaseLockReference or DecrementLockReference
	/// brings it to 0, the lock object is destroyed.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockCount;

	/// <summary>
	/// DecodePointer and EncodePointer are a pair: the exit-list pointers are stored encoded and
	/// decoded only for the moment they are used.
	/// </summary>
	[DllImport("KERNEL32.dll")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* DecodePointer(void* Ptr);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	[DllImport("KERNEL32.dll")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// Adds a reference to a locale facet. LocaleAssign calls it so that two locales can share one
	/// facet.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FacetIncref(std.locale.facet* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void OrphanAllIterators(std._Container_base0* p0);

	/// <summary>
	/// ThrowLengthError and ThrowOutOfRange take a narrow, zero-terminated message.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ThrowLengthError(sbyte* p0);

	/// <summary>
	/// The byte-count move behind every string and float copy here. It tolerates overlapping
	/// ranges, which the in-place copies need.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ThrowOutOfRange(sbyte* p0);

	/// <summary>
	/// Allocates the buffers that GetCPlanes, GetGAngles and GetIntensityValues hand to their
	/// callers through out-parameters. Those methods never free them.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* NativeAlloc(uint p0);

	/// <summary>
	/// C++ exception runtime hooks that register, filter and unregister native exception objects as
	/// they cross managed frames.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Native operator new; delete below releases heap string buffers and vector storage.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(uint p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, std.exception* p1);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, sbyte** p1);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void NativeFree(void* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ExceptionDestruct(std.exception* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0);

	/// <summary>
	/// Raises a native C++ exception with the given object and throw information.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// GetDistributionAngles reports three doubles through out-pointers. The intensity functions
	/// take angles and return a value or an int status.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetDistributionAngles(Graphs.IBasicLightDistribution* p0, double* p1, double* p2, double* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double GetIntensityAtAngle(Graphs.IBasicLightDistribution* p0, double p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double GetIntensity(Graphs.IBasicLightDistribution* p0, double p1, double p2, double p3, double p4);

	/// <summary>
	/// Writes four wide strings through the pointers, so each one must already be a constructed
	/// string, for example from StringConstruct.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetDistributionTexts(Graphs.IBasicLightDistribution* p0, std.WideString* p1, std.WideString* p2, std.WideString* p3, std.WideString* p4);

	/// <summary>
	/// The UGR and luminance routines return an int status and put their numeric results through
	/// the trailing pointer arguments.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CalculateUgr(Graphs.IBasicPhotometricData* p0, double* p1, Graphs.UGRCalcData* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CalculateUgrCorrection(double p0, double p1, double p2, double* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetLuminousIntensity(Graphs.IBasicLightDistribution* p0, double p1, double p2, double* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetLuminance(Graphs.IBasicPhotometricData* p0, double p1, double p2, double p3, double* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetGridSize(Graphs.IBasicLightDistribution* p0, int* p1, int* p2);

	/// <summary>
	/// Reads EULUMDAT content from a byte buffer of the given length into the native object.
	/// ReadEulumdatFile takes a path string instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ReadEulumdatBytes(byte* p0, int p1, Graphs.IEulumdat* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ReadEulumdatFile(std.WideString* p0, Graphs.IEulumdat* p1);

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool IsEulumdatFile(std.WideString* p0);

	/// <summary>
	/// Each diagram comes in two forms: the ToFile variant writes to the given path, and the other
	/// returns a buffer handle through its void** argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawUgrDiagramToFile(Graphs.IBasicPhotometricData* p0, Graphs.UGRDiagSettings* p1, std.WideString* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawUgrDiagram(Graphs.IBasicPhotometricData* p0, Graphs.UGRDiagSettings* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawLuminanceDiagramToFile(Graphs.IBasicPhotometricData* p0, Graphs.LuminanceDiagSettings* p1, std.WideString* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawLuminanceDiagram(Graphs.IBasicPhotometricData* p0, Graphs.LuminanceDiagSettings* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawConeDiagramToFile(Graphs.IBasicLightDistribution* p0, Graphs.ConeDiagSettings* p1, std.WideString* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawConeDiagram(Graphs.IBasicLightDistribution* p0, Graphs.ConeDiagSettings* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawCartesianLdcToFile(Graphs.IBasicLightDistribution* p0, Graphs.CartLVKSettings* p1, std.WideString* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawCartesianLdc(Graphs.IBasicLightDistribution* p0, Graphs.CartLVKSettings* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawPolarLdcToFile(Graphs.IBasicLightDistribution* p0, Graphs.PolarLVKSettings* p1, std.WideString* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawPolarLdc(Graphs.IBasicLightDistribution* p0, Graphs.PolarLVKSettings* p1, void** p2);

	/// <summary>
	/// Exports a distribution in the chosen file format into a buffer handle returned through the
	/// last argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ExportLightDistribution(Graphs.IBasicLightDistribution* p0, Graphs.FileFormatType p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3, void** p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeBuffer(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ReleaseBuffer(void* p0);

	/// <summary>
	/// Reports a buffer handle's data address and byte length. CopyFromNative(byte*, uint) can then
	/// turn these into a managed array.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetBufferData(void* p0, void** p1, uint* p2);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	/// <summary>
	/// UtilizationCalc objects are built in place by UtilizationConstruct and torn down by
	/// UtilizationDestruct or UtilizationDeletingDestruct. The bool-returning calls in between
	/// report success.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationInitialize(Calc.UtilizationCalc* p0, Graphs.IBasicLightDistribution* p1, Calc.ZonalFlux* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int UtilizationGetRowCount(Calc.UtilizationCalc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int UtilizationGetColumnCount(Calc.UtilizationCalc* p0);

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationSetFieldParams(Calc.UtilizationCalc* p0, Calc.FieldParams* p1);

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationSetIllumPair(Calc.UtilizationCalc* p0, Calc.IllumPair* p1);

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationSetValue(Calc.UtilizationCalc* p0, double p1);

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationSetFirstIndex(Calc.UtilizationCalc* p0, int p1);

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationSetSecondIndex(Calc.UtilizationCalc* p0, int p1);

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationSetIndexPair(Calc.UtilizationCalc* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void UtilizationSetValuePair(Calc.UtilizationCalc* p0, double p1, double p2);

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationSetFourValues(Calc.UtilizationCalc* p0, double p1, double p2, double p3, double p4);

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationSetSixValuesA(Calc.UtilizationCalc* p0, double p1, double p2, double p3, double p4, double p5, double p6);

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationSetSixValuesB(Calc.UtilizationCalc* p0, double p1, double p2, double p3, double p4, double p5, double p6);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void UtilizationSetSecondValuePair(Calc.UtilizationCalc* p0, double p1, double p2);

	/// <summary>
	/// Fills a PhotometryVector whose elements are 48-byte records, as the photometry vector
	/// helpers below assume.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationGetPhotometryData(Calc.UtilizationCalc* p0, std.PhotometryVector* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void UtilizationSetThreeValues(Calc.UtilizationCalc* p0, double p1, double p2, double p3);

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationSetSixValuesC(Calc.UtilizationCalc* p0, double p1, double p2, double p3, double p4, double p5, double p6);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void UtilizationDestruct(Calc.UtilizationCalc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Calc.UtilizationCalc* UtilizationConstruct(Calc.UtilizationCalc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// Runs C runtime exit processing. UninitializeDefaultDomain calls it only when the native
	/// runtime was started from the type initializer.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// The facet pointer sits in the first word of a locale. It is copied over and its reference
	/// count raised, so both locales hold a reference.
	/// </summary>
	[SpecialName]
	internal unsafe static std.locale* LocaleAssign(std.locale* p, std.locale* _Right)
	{
		std.locale.facet* facet = *(std.locale.facet**)_Right;
		*(std.locale.facet**)p = facet;
		FacetIncref(facet);
		return p;
	}

	/// <summary>
	/// Only the std::exception base part is torn down, so this and the other error destructors
	/// below all delegate to ExceptionDestruct.
	/// </summary>
	internal unsafe static void SystemErrorDestruct(std.system_error* p)
	{
		ExceptionDestruct((std.exception*)p);
	}

	internal unsafe static void IosFailureDestruct(std.ios_base.failure* p)
	{
		ExceptionDestruct((std.exception*)p);
	}

	/// <summary>
	/// The string keeps its length at byte offset 16 and its capacity at offset 20. A length of 0
	/// returns string.Empty without touching the characters.
	/// </summary>
	internal unsafe static string ToManagedString(std.WideString* s)
	{
		if (*(int*)((IntPtr)s + 16) == 0)
		{
			return string.Empty;
		}
		char* ptr;
		// A capacity of 8 or more means the characters live on the heap and offset 0 holds their
		// address; below 8 they are stored inline starting at offset 0.
		if ((uint)(*(int*)((IntPtr)s + 20)) >= 8u)
		{
			ptr = *(char**)s;
		}
		else
		{
			ptr = (char*)s;
		}
		IntPtr ptr2 = new IntPtr(ptr);
		// PtrToStringUni reads up to the first zero character, so a string with an embedded zero
		// comes back cut short.
		return Marshal.PtrToStringUni(ptr2);
	}

	/// <summary>
	/// The adapter keeps a 32-bit IUnknown pointer at offset 4. Each call resolves the managed
	/// object behind it again through GetObjectForIUnknown.
	/// </summary>
	internal unsafe static IEulumdat2 GetEulumdat2(Eulumdat2Adapter* p)
	{
		IntPtr ptr = new IntPtr(*(int*)((IntPtr)p + 4));
		return (IEulumdat2)Marshal.GetObjectForIUnknown(ptr);
	}

	/// <summary>
	/// Writes the managed flag straight into the caller's bool and always returns 0.
	/// </summary>
	internal unsafe static int GetHasEulumdat2Data(Eulumdat2Adapter* p, bool* pVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*pVal = eulumdat.HasEulumdat2Data;
		return 0;
	}

	internal unsafe static int SetHasEulumdat2Data(Eulumdat2Adapter* p, [MarshalAs(UnmanagedType.U1)] bool newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.HasEulumdat2Data = newVal;
		return 0;
	}

	/// <summary>
	/// The native string is converted first. The adapter lookup is then done inline, the same way
	/// GetEulumdat2 does it.
	/// </summary>
	internal unsafe static int SetFamily(Eulumdat2Adapter* p, std.WideString* newVal)
	{
		string value = ToManagedString(newVal);
		IntPtr ptr3 = new IntPtr(*(int*)((IntPtr)p + 4));
		((IEulumdat2)Marshal.GetObjectForIUnknown(ptr3)).Family = value;
		return 0;
	}

	/// <summary>
	/// Sets the description for one language id through the interface's indexed DescriptionText
	/// property.
	/// </summary>
	internal unsafe static int SetDescriptionText(Eulumdat2Adapter* p, ushort langid, std.WideString* newVal)
	{
		string text = ToManagedString(newVal);
		IntPtr ptr = new IntPtr(*(int*)((IntPtr)p + 4));
		IEulumdat2 eulumdat = (IEulumdat2)Marshal.GetObjectForIUnknown(ptr);
		eulumdat.set_DescriptionText(langid, text);
		return 0;
	}

	/// <summary>
	/// Stores the text under langid through the interface's indexer.
	/// </summary>
	internal unsafe static int SetLocalizedText(Eulumdat2Adapter* p, ushort langid, std.WideString* newVal)
	{
		string text = ToManagedString(newVal);
		IntPtr ptr = new IntPtr(*(int*)((IntPtr)p + 4));
		IEulumdat2 eulumdat = (IEulumdat2)Marshal.GetObjectForIUnknown(ptr);
		eulumdat[langid] = text;
		return 0;
	}

	internal unsafe static int SetDrawingFilename(Eulumdat2Adapter* p, std.WideString* newVal)
	{
		string value = ToManagedString(newVal);
		IntPtr ptr3 = new IntPtr(*(int*)((IntPtr)p + 4));
		((IEulumdat2)Marshal.GetObjectForIUnknown(ptr3)).DrawingFilename = value;
		return 0;
	}

	internal unsafe static int SetImageFilename(Eulumdat2Adapter* p, std.WideString* newVal)
	{
		string value = ToManagedString(newVal);
		IntPtr ptr3 = new IntPtr(*(int*)((IntPtr)p + 4));
		((IEulumdat2)Marshal.GetObjectForIUnknown(ptr3)).ImageFilename = value;
		return 0;
	}

	/// <summary>
	/// Returns E_POINTER for a null out-pointer. Otherwise the managed enum goes through
	/// Convert.ToInt32 and is written as a 32-bit integer over the native enum slot.
	/// </summary>
	internal unsafe static int GetLampType(Eulumdat2Adapter* p, Graphs.ElxLampType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*(int*)pVal = Convert.ToInt32(eulumdat.LampType);
		return 0;
	}

	/// <summary>
	/// A direct cast with no Enum.ToObject step, so the numeric value passes through unchanged.
	/// </summary>
	internal unsafe static int SetLampType(Eulumdat2Adapter* p, Graphs.ElxLampType newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.LampType = (ElxLampType)newVal;
		return 0;
	}

	internal unsafe static int SetLampTypeIlcos(Eulumdat2Adapter* p, std.WideString* newVal)
	{
		string value = ToManagedString(newVal);
		IntPtr ptr3 = new IntPtr(*(int*)((IntPtr)p + 4));
		((IEulumdat2)Marshal.GetObjectForIUnknown(ptr3)).LampTypeIlcos = value;
		return 0;
	}

	/// <summary>
	/// ControlGear is a plain int on both sides, so no conversion is needed.
	/// </summary>
	internal unsafe static int GetControlGear(Eulumdat2Adapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*pVal = eulumdat.ControlGear;
		return 0;
	}

	internal unsafe static int SetControlGear(Eulumdat2Adapter* p, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.ControlGear = newVal;
		return 0;
	}

	/// <summary>
	/// Reads ElxNrLamps, the managed property that backs the native lamp count.
	/// </summary>
	internal unsafe static int GetNrLamps(Eulumdat2Adapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*pVal = eulumdat.ElxNrLamps;
		return 0;
	}

	internal unsafe static int SetNrLamps(Eulumdat2Adapter* p, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.ElxNrLamps = newVal;
		return 0;
	}

	internal unsafe static int GetMountingPosition(Eulumdat2Adapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*pVal = Convert.ToInt32(eulumdat.MountingPosition);
		return 0;
	}

	/// <summary>
	/// Enum.ToObject accepts any int, including one with no named member, so undefined values reach
	/// the managed object as they are.
	/// </summary>
	internal unsafe static int SetMountingPosition(Eulumdat2Adapter* p, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.MountingPosition = (ElxMountingPositions)Enum.ToObject(typeof(ElxMountingPositions), newVal);
		return 0;
	}

	internal unsafe static int GetMountingMode(Eulumdat2Adapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*pVal = Convert.ToInt32(eulumdat.MountingMode);
		return 0;
	}

	internal unsafe static int SetMountingMode(Eulumdat2Adapter* p, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.MountingMode = (ElxMountingModes)Enum.ToObject(typeof(ElxMountingModes), newVal);
		return 0;
	}

	internal unsafe static int GetReflectorType(Eulumdat2Adapter* p, Graphs.ElxReflectorType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*(int*)pVal = Convert.ToInt32(eulumdat.ReflectorType);
		return 0;
	}

	/// <summary>
	/// The native enum is cast to int and rebuilt as the managed enum with Enum.ToObject. The
	/// remaining enum setters follow the same pattern.
	/// </summary>
	internal unsafe static int SetReflectorType(Eulumdat2Adapter* p, Graphs.ElxReflectorType newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.ReflectorType = (ElxReflectorType)Enum.ToObject(typeof(ElxReflectorType), (int)newVal);
		return 0;
	}

	internal unsafe static int GetLouvreType(Eulumdat2Adapter* p, Graphs.ElxLouvreType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*(int*)pVal = Convert.ToInt32(eulumdat.LouvreType);
		return 0;
	}

	internal unsafe static int SetLouvreType(Eulumdat2Adapter* p, Graphs.ElxLouvreType newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.LouvreType = (ElxLouvreType)Enum.ToObject(typeof(ElxLouvreType), (int)newVal);
		return 0;
	}

	internal unsafe static int GetDiffuserType(Eulumdat2Adapter* p, Graphs.ElxDiffuserType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*(int*)pVal = Convert.ToInt32(eulumdat.DiffuserType);
		return 0;
	}

	internal unsafe static int SetDiffuserType(Eulumdat2Adapter* p, Graphs.ElxDiffuserType newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.DiffuserType = (ElxDiffuserType)Enum.ToObject(typeof(ElxDiffuserType), (int)newVal);
		return 0;
	}

	/// <summary>
	/// Same null check and Convert.ToInt32 pattern as the other enum getters.
	/// </summary>
	internal unsafe static int GetMaintenanceFactorCategory(Eulumdat2Adapter* p, Graphs.ElxMaintenanceFactorCategory* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*(int*)pVal = Convert.ToInt32(eulumdat.MaintenanceFactorCategory);
		return 0;
	}

	internal unsafe static int SetMaintenanceFactorCategory(Eulumdat2Adapter* p, Graphs.ElxMaintenanceFactorCategory newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.MaintenanceFactorCategory = (ElxMaintenanceFactorCategory)Enum.ToObject(typeof(ElxMaintenanceFactorCategory), (int)newVal);
		return 0;
	}

	/// <summary>
	/// ElectricShockProtection is a raw int, as are IngressProtection, ShockProtectionEnergy and
	/// GlowWireTestTemperature below.
	/// </summary>
	internal unsafe static int GetElectricShockProtection(Eulumdat2Adapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*pVal = eulumdat.ElectricShockProtection;
		return 0;
	}

	internal unsafe static int SetElectricShockProtection(Eulumdat2Adapter* p, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.ElectricShockProtection = newVal;
		return 0;
	}

	internal unsafe static int GetIngressProtection(Eulumdat2Adapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*pVal = eulumdat.IngressProtection;
		return 0;
	}

	internal unsafe static int SetIngressProtection(Eulumdat2Adapter* p, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.IngressProtection = newVal;
		return 0;
	}

	/// <summary>
	/// TechnicalSafety is an enum on the managed side but is written out as a plain int.
	/// </summary>
	internal unsafe static int GetTechnicalSafety(Eulumdat2Adapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*pVal = Convert.ToInt32(eulumdat.TechnicalSafety);
		return 0;
	}

	internal unsafe static int SetTechnicalSafety(Eulumdat2Adapter* p, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.TechnicalSafety = (ElxTechnicalSafetyDefinitions)Enum.ToObject(typeof(ElxTechnicalSafetyDefinitions), newVal);
		return 0;
	}

	internal unsafe static int GetShockProtectionEnergy(Eulumdat2Adapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*pVal = eulumdat.ShockProtectionEnergy;
		return 0;
	}

	internal unsafe static int SetShockProtectionEnergy(Eulumdat2Adapter* p, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.ShockProtectionEnergy = newVal;
		return 0;
	}

	internal unsafe static int GetGlowWireTestTemperature(Eulumdat2Adapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*pVal = eulumdat.GlowWireTestTemperature;
		return 0;
	}

	internal unsafe static int SetGlowWireTestTemperature(Eulumdat2Adapter* p, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.GlowWireTestTemperature = newVal;
		return 0;
	}

	/// <summary>
	/// The managed property is named ELXSymmetry. Its value is written as a 32-bit integer.
	/// </summary>
	internal unsafe static int GetElxSymmetry(Eulumdat2Adapter* p, Graphs.ElxSymmetry* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*(int*)pVal = Convert.ToInt32(eulumdat.ELXSymmetry);
		return 0;
	}

	internal unsafe static int SetElxSymmetry(Eulumdat2Adapter* p, Graphs.ElxSymmetry newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.ELXSymmetry = (ElxSymmetry)Enum.ToObject(typeof(ElxSymmetry), (int)newVal);
		return 0;
	}

	internal unsafe static int GetFluxDistribution(Eulumdat2Adapter* p, Graphs.ElxFluxDistribution* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*(int*)pVal = Convert.ToInt32(eulumdat.FluxDistribution);
		return 0;
	}

	internal unsafe static int SetFluxDistribution(Eulumdat2Adapter* p, Graphs.ElxFluxDistribution newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.FluxDistribution = (ElxFluxDistribution)Enum.ToObject(typeof(ElxFluxDistribution), (int)newVal);
		return 0;
	}

	internal unsafe static int GetLuminanceDistribution(Eulumdat2Adapter* p, Graphs.ElxLuminanceDistribution* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*(int*)pVal = Convert.ToInt32(eulumdat.LuminanceDistribution);
		return 0;
	}

	internal unsafe static int SetLuminanceDistribution(Eulumdat2Adapter* p, Graphs.ElxLuminanceDistribution newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.LuminanceDistribution = (ElxLuminanceDistribution)Enum.ToObject(typeof(ElxLuminanceDistribution), (int)newVal);
		return 0;
	}

	/// <summary>
	/// Same conversion pattern; the value written is the managed Shape enum's numeric value.
	/// </summary>
	internal unsafe static int GetShape(Eulumdat2Adapter* p, Graphs.ElxShape* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*(int*)pVal = Convert.ToInt32(eulumdat.Shape);
		return 0;
	}

	internal unsafe static int SetShape(Eulumdat2Adapter* p, Graphs.ElxShape newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.Shape = (ElxShape)Enum.ToObject(typeof(ElxShape), (int)newVal);
		return 0;
	}

	internal unsafe static int GetDimensionalSuitability(Eulumdat2Adapter* p, Graphs.ElxDimensionalSuitability* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*(int*)pVal = Convert.ToInt32(eulumdat.DimensionalSuitability);
		return 0;
	}

	internal unsafe static int SetDimensionalSuitability(Eulumdat2Adapter* p, Graphs.ElxDimensionalSuitability newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.DimensionalSuitability = (ElxDimensionalSuitability)Enum.ToObject(typeof(ElxDimensionalSuitability), (int)newVal);
		return 0;
	}

	/// <summary>
	/// SpecificSuitability is converted to a plain int. Its setter below rebuilds the managed enum
	/// with Enum.ToObject.
	/// </summary>
	internal unsafe static int GetSpecificSuitability(Eulumdat2Adapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(p);
		*pVal = Convert.ToInt32(eulumdat.SpecificSuitability);
		return 0;
	}

	internal unsafe static int SetSpecificSuitability(Eulumdat2Adapter* p, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(p);
		eulumdat.SpecificSuitability = (ElxSpecificSuitabilities)Enum.ToObject(typeof(ElxSpecificSuitabilities), newVal);
		return 0;
	}

	/// <summary>
	/// The target is first put into the empty inline state (capacity 7, length 0, a zero first
	/// character) so that StringAssign starts from a valid empty string.
	/// </summary>
	[SpecialName]
	internal unsafe static std.WideString* StringConstruct(std.WideString* p, std.WideString* _Right)
	{
		*(int*)((IntPtr)p + 20) = 7;
		*(int*)((IntPtr)p + 16) = 0;
		*(ushort*)p = 0;
		// Offset 0 with a count of uint.MaxValue copies _Right from its start to its end.
		StringAssign(p, _Right, 0u, uint.MaxValue);
		return p;
	}

	/// <summary>
	/// Capacity 7 is the largest value that still selects the inline buffer, so a new string needs
	/// no heap memory.
	/// </summary>
	internal unsafe static std.WideString* StringConstruct(std.WideString* p)
	{
		*(int*)((IntPtr)p + 20) = 7;
		*(int*)((IntPtr)p + 16) = 0;
		*(ushort*)p = 0;
		return p;
	}

	/// <summary>
	/// CharLength counts the characters up to the terminator, and exactly that many are assigned.
	/// For L"abc" that is 3.
	/// </summary>
	internal unsafe static std.WideString* StringConstruct(std.WideString* p, char* _Ptr)
	{
		*(int*)((IntPtr)p + 20) = 7;
		*(int*)((IntPtr)p + 16) = 0;
		*(ushort*)p = 0;
		uint num = CharLength(_Ptr);
		StringAssign(p, _Ptr, num);
		return p;
	}

	/// <summary>
	/// Starts from the empty inline state so that StringAssignMove has no old buffer to free.
	/// </summary>
	internal unsafe static std.WideString* StringMoveConstruct(std.WideString* p, std.WideString* _Right)
	{
		*(int*)((IntPtr)p + 20) = 7;
		*(int*)((IntPtr)p + 16) = 0;
		*(ushort*)p = 0;
		StringAssignMove(p, _Right);
		return p;
	}

	internal unsafe static std.WideString* StringMoveAssign(std.WideString* p, std.WideString* _Right)
	{
		return StringAssignMove(p, _Right);
	}

	/// <summary>
	/// Frees the heap buffer only when capacity is 8 or more, then returns the string to the empty
	/// inline state. Inline strings own no memory.
	/// </summary>
	internal unsafe static void StringTidy(std.WideString* p)
	{
		if ((uint)(*(int*)((IntPtr)p + 20)) >= 8u)
		{
			delete(*(void**)p);
		}
		*(int*)((IntPtr)p + 20) = 7;
		*(int*)((IntPtr)p + 16) = 0;
		*(ushort*)p = 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringIsEmpty(std.WideString* p)
	{
		return *(int*)((IntPtr)p + 16) == 0;
	}

	/// <summary>
	/// No state to copy, so assignment just returns the target.
	/// </summary>
	[SpecialName]
	internal unsafe static std.bq* StringValAssign(std.bq* p, std.bq* _Right)
	{
		return p;
	}

	/// <summary>
	/// Self-move is skipped. Otherwise the target's old heap buffer is freed and the target emptied
	/// before it takes over _Right's contents.
	/// </summary>
	internal unsafe static std.WideString* StringAssignMove(std.WideString* p, std.WideString* _Right)
	{
		if (p != _Right)
		{
			if ((uint)(*(int*)((IntPtr)p + 20)) >= 8u)
			{
				delete(*(void**)p);
			}
			*(int*)((IntPtr)p + 20) = 7;
			*(int*)((IntPtr)p + 16) = 0;
			*(ushort*)p = 0;
			// An inline source is copied by value: length times 2 bytes plus 2 for the terminator,
			// so length 3 copies 8 bytes. A heap source hands over its buffer pointer, and
			// _Right's pointer word is cleared.
			if ((uint)(*(int*)((IntPtr)_Right + 20)) < 8u)
			{
				memmove(p, _Right, (uint)(*(int*)((IntPtr)_Right + 16) * 2 + 2));
			}
			else
			{
				*(int*)p = *(int*)_Right;
				*(int*)_Right = 0;
			}
			*(int*)((IntPtr)p + 16) = *(int*)((IntPtr)_Right + 16);
			*(int*)((IntPtr)p + 20) = *(int*)((IntPtr)_Right + 20);
			*(int*)((IntPtr)_Right + 16) = 0;
			*(int*)((IntPtr)_Right + 20) = 0;
		}
		return p;
	}

	internal unsafe static std.WideString* StringAssignCString(std.WideString* p, char* _Ptr)
	{
		uint num = CharLength(_Ptr);
		return StringAssign(p, _Ptr, num);
	}

	/// <summary>
	/// The allocator holds no state, so this and the allocator helpers below only return their
	/// argument.
	/// </summary>
	internal unsafe static std.StringVal* StringValConstruct(std.StringVal* p, std.WideAllocator* _Al)
	{
		return p;
	}

	internal unsafe static void StringValDestruct(std.StringVal* p)
	{
	}

	internal unsafe static std.WideAllocator* WideAllocatorConstruct(std.WideAllocator* p)
	{
		return p;
	}

	[SpecialName]
	internal unsafe static std.WideAllocator* WideAllocatorAssign(std.WideAllocator* p, std.WideAllocator* _Right)
	{
		return p;
	}

	/// <summary>
	/// Copies the whole of _Right, offset 0 through the end.
	/// </summary>
	internal unsafe static std.WideString* StringCopyAssign(std.WideString* p, std.WideString* _Right)
	{
		return StringAssign(p, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static std.WideAllocator* GetStringAllocator(std.WideString* p, std.WideAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// Sets the length, then writes a zero terminator at index _Newsize of the active buffer.
	/// Example: _Newsize 5 writes at byte offset 10. The buffer must already hold at least _Newsize
	/// + 1 characters.
	/// </summary>
	internal unsafe static void StringSetSize(std.WideString* p, uint _Newsize)
	{
		*(int*)((IntPtr)p + 16) = (int)_Newsize;
		char* ptr;
		if ((uint)(*(int*)((IntPtr)p + 20)) >= 8u)
		{
			ptr = *(char**)p;
		}
		else
		{
			ptr = (char*)p;
		}
		*(ushort*)((byte*)ptr + _Newsize * 2u) = 0;
	}

	/// <summary>
	/// The count argument is ignored; delete needs only the address.
	/// </summary>
	internal unsafe static void WideAllocatorDeallocate(std.WideAllocator* p, char* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static std.WideString* StringCopyFrom(std.WideString* p, std.WideString* _Right)
	{
		return StringAssign(p, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static uint StringMaxSize(std.WideString* p)
	{
		return 2147483646u;
	}

	/// <summary>
	/// Tells whether _Ptr points into the string's own characters. A null _Ptr gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringContains(std.WideString* p, char* _Ptr)
	{
		if (_Ptr != null)
		{
			uint num = (uint)(*(int*)((IntPtr)p + 20));
			char* ptr;
			if (num >= 8u)
			{
				ptr = *(char**)p;
			}
			else
			{
				ptr = (char*)p;
			}
			// True only for start <= _Ptr < start + length. For a 4-character string at address A,
			// A + 3 is inside and A + 4 is not.
			if (_Ptr >= ptr)
			{
				char* ptr2;
				if (num >= 8u)
				{
					ptr2 = *(char**)p;
				}
				else
				{
					ptr2 = (char*)p;
				}
				if (ptr2 + *(int*)((IntPtr)p + 16) > _Ptr)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Delegates to AllocateWideChars; the trailing 0 is passed through unchanged.
	/// </summary>
	internal unsafe static char* WideAllocatorAllocate(std.WideAllocator* p, uint _Count)
	{
		return AllocateWideChars(_Count, 0);
	}

	/// <summary>
	/// 2147483647 is uint.MaxValue / 2, the largest character count whose byte size fits in 32
	/// bits.
	/// </summary>
	internal unsafe static uint WideAllocatorMaxSize(std.WideAllocator* p)
	{
		return 2147483647u;
	}

	/// <summary>
	/// Returns E_POINTER for a null pVal. Otherwise the managed symmetry enum is written as a
	/// 32-bit integer.
	/// </summary>
	internal unsafe static int GetSymmetry(EulumdatLightDistributionAdapter* p, Graphs.LDTSymmetry* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*(int*)pVal = Convert.ToInt32(basicLightDistribution.Symmetry);
		return 0;
	}

	/// <summary>
	/// The out-pointers of GetIsAbsolutePhotometry and GetTotalFlux are written without a null
	/// check; both methods always return 0.
	/// </summary>
	internal unsafe static int GetIsAbsolutePhotometry(EulumdatLightDistributionAdapter* p, bool* bVal)
	{
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*bVal = basicLightDistribution.IsAbsolutePhotometry;
		return 0;
	}

	internal unsafe static int GetTotalFlux(EulumdatLightDistributionAdapter* p, double* pVal)
	{
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicLightDistribution.TotalFlux;
		return 0;
	}

	/// <summary>
	/// Both out-pointers are checked before anything is allocated, so a rejected call allocates
	/// nothing.
	/// </summary>
	internal unsafe static int GetCPlanes(EulumdatLightDistributionAdapter* p, int* pnPlanes, float** ppPlanes)
	{
		if (pnPlanes == null)
		{
			return -2147467261;
		}
		if (ppPlanes == null)
		{
			return -2147467261;
		}
		float[] cPlanes = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)))).CPlanes;
		uint count = (uint)cPlanes.Length;
		uint cb;
		// Counts up to 1073741823 (uint.MaxValue / 4) are shifted into a byte size; 37 planes give
		// 148 bytes. Anything larger becomes uint.MaxValue rather than wrapping to a small size.
		if (count <= 1073741823u)
		{
			cb = count << 2;
		}
		else
		{
			cb = uint.MaxValue;
		}
		*ppPlanes = (float*)NativeAlloc(cb);
		*pnPlanes = cPlanes.Length;
		Marshal.Copy(cPlanes, 0, new IntPtr(*ppPlanes), cPlanes.Length);
		return 0;
	}

	/// <summary>
	/// Same pattern as GetCPlanes, applied to the G angles.
	/// </summary>
	internal unsafe static int GetGAngles(EulumdatLightDistributionAdapter* p, int* pnAngles, float** ppAngles)
	{
		if (pnAngles == null)
		{
			return -2147467261;
		}
		if (ppAngles == null)
		{
			return -2147467261;
		}
		float[] gAngles = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)))).GAngles;
		uint count = (uint)gAngles.Length;
		uint cb;
		if (count <= 1073741823u)
		{
			cb = count << 2;
		}
		else
		{
			cb = uint.MaxValue;
		}
		*ppAngles = (float*)NativeAlloc(cb);
		*pnAngles = gAngles.Length;
		Marshal.Copy(gAngles, 0, new IntPtr(*ppAngles), gAngles.Length);
		return 0;
	}

	/// <summary>
	/// All three out-pointers are checked first. The managed object is then resolved again for each
	/// of the three arrays.
	/// </summary>
	internal unsafe static int GetIntensityValues(EulumdatLightDistributionAdapter* p, int* pnCPlanes, int* pnGAngles, float** ppValues)
	{
		if (pnCPlanes == null)
		{
			return -2147467261;
		}
		if (pnGAngles == null)
		{
			return -2147467261;
		}
		if (ppValues == null)
		{
			return -2147467261;
		}
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pnCPlanes = basicLightDistribution.CPlanes.Length;
		*pnGAngles = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)))).GAngles.Length;
		float[] iValues = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)))).IValues;
		// The buffer is sized as C planes × G angles. Example: 24 × 19 = 456 floats, giving 1824
		// bytes.
		uint count = (uint)(*pnCPlanes * *pnGAngles);
		uint cb;
		if (count <= 1073741823u)
		{
			cb = count << 2;
		}
		else
		{
			cb = uint.MaxValue;
		}
		void* value = NativeAlloc(cb);
		*ppValues = (float*)value;
		// The copy length comes from IValues.Length, so this relies on IValues holding exactly
		// planes × angles entries.
		Marshal.Copy(iValues, 0, new IntPtr(value), iValues.Length);
		return 0;
	}

	/// <summary>
	/// The luminous-dimension getters resolve IBasicPhotometricData the same way, through the
	/// IUnknown pointer at offset 4.
	/// </summary>
	internal unsafe static int GetLumLength(EulumdatPhotometricAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicPhotometricData.LumLength;
		return 0;
	}

	internal unsafe static int GetLumWidth(EulumdatPhotometricAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicPhotometricData.LumWidth;
		return 0;
	}

	internal unsafe static int GetLumHeightC0(EulumdatPhotometricAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicPhotometricData.LumHeightC0;
		return 0;
	}

	internal unsafe static int GetLumHeightC90(EulumdatPhotometricAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicPhotometricData.LumHeightC90;
		return 0;
	}

	internal unsafe static int GetLumHeightC180(EulumdatPhotometricAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicPhotometricData.LumHeightC180;
		return 0;
	}

	internal unsafe static int GetLumHeightC270(EulumdatPhotometricAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicPhotometricData.LumHeightC270;
		return 0;
	}

	/// <summary>
	/// Copies the string stored inside the adapter at offset 12 into pVal. pVal must be a
	/// constructed string.
	/// </summary>
	internal unsafe static int GetIdentification(EulumdatAdapter* p, std.WideString* pVal)
	{
		StringAssign(pVal, (std.WideString*)((IntPtr)p + 12), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetIdentification(EulumdatAdapter* p, std.WideString* newVal)
	{
		StringAssign((std.WideString*)((IntPtr)p + 12), newVal, 0u, uint.MaxValue);
		return 0;
	}

	/// <summary>
	/// The LDT type is stored as a 32-bit value at offset 40.
	/// </summary>
	internal unsafe static int GetLdtType(EulumdatAdapter* p, Graphs.LDTType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*(int*)pVal = *(int*)((IntPtr)p + 40);
		return 0;
	}

	internal unsafe static int SetLdtType(EulumdatAdapter* p, Graphs.LDTType pVal)
	{
		*(int*)((IntPtr)p + 40) = (int)pVal;
		return 0;
	}

	/// <summary>
	/// Symmetry is stored at offset 44.
	/// </summary>
	internal unsafe static int SetSymmetry(EulumdatAdapter* p, Graphs.LDTSymmetry pVal)
	{
		*(int*)((IntPtr)p + 44) = (int)pVal;
		return 0;
	}

	/// <summary>
	/// The C-plane vector's first and last pointers sit at offsets 372 and 376. Their byte
	/// difference shifted right by 2 is the float count: 96 bytes give 24 planes.
	/// </summary>
	internal unsafe static int GetCPlaneCount(EulumdatAdapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = (*(int*)((IntPtr)p + 376) - *(int*)((IntPtr)p + 372)) >> 2;
		return 0;
	}

	/// <summary>
	/// The C-plane spacing is a float at offset 52.
	/// </summary>
	internal unsafe static int GetCPlaneDistance(EulumdatAdapter* p, float* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(float*)((IntPtr)p + 52);
		return 0;
	}

	internal unsafe static int SetCPlaneDistance(EulumdatAdapter* p, float pVal)
	{
		*(float*)((IntPtr)p + 52) = pVal;
		return 0;
	}

	/// <summary>
	/// The G-angle vector's first and last pointers sit at offsets 388 and 392, counted the same
	/// way.
	/// </summary>
	internal unsafe static int GetGAngleCount(EulumdatAdapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = (*(int*)((IntPtr)p + 392) - *(int*)((IntPtr)p + 388)) >> 2;
		return 0;
	}

	/// <summary>
	/// The G-angle spacing is a float at offset 60.
	/// </summary>
	internal unsafe static int GetGAngleDistance(EulumdatAdapter* p, float* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(float*)((IntPtr)p + 60);
		return 0;
	}

	internal unsafe static int SetGAngleDistance(EulumdatAdapter* p, float pVal)
	{
		*(float*)((IntPtr)p + 60) = pVal;
		return 0;
	}

	/// <summary>
	/// The adapter's text fields are strings 28 bytes apart, at offsets 64, 92, 120, 148 and 176.
	/// Each getter and setter copies the whole string with StringAssign.
	/// </summary>
	internal unsafe static int GetReportNumber(EulumdatAdapter* p, std.WideString* pVal)
	{
		StringAssign(pVal, (std.WideString*)((IntPtr)p + 64), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetReportNumber(EulumdatAdapter* p, std.WideString* pVal)
	{
		StringAssign((std.WideString*)((IntPtr)p + 64), pVal, 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int GetLuminaireName(EulumdatAdapter* p, std.WideString* pVal)
	{
		StringAssign(pVal, (std.WideString*)((IntPtr)p + 92), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetLuminaireName(EulumdatAdapter* p, std.WideString* pVal)
	{
		StringAssign((std.WideString*)((IntPtr)p + 92), pVal, 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int GetLuminaireNumber(EulumdatAdapter* p, std.WideString* pVal)
	{
		StringAssign(pVal, (std.WideString*)((IntPtr)p + 120), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetLuminaireNumber(EulumdatAdapter* p, std.WideString* pVal)
	{
		StringAssign((std.WideString*)((IntPtr)p + 120), pVal, 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int GetFileName(EulumdatAdapter* p, std.WideString* pVal)
	{
		StringAssign(pVal, (std.WideString*)((IntPtr)p + 148), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetFileName(EulumdatAdapter* p, std.WideString* pVal)
	{
		StringAssign((std.WideString*)((IntPtr)p + 148), pVal, 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int GetDateUser(EulumdatAdapter* p, std.WideString* pVal)
	{
		StringAssign(pVal, (std.WideString*)((IntPtr)p + 176), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetDateUser(EulumdatAdapter* p, std.WideString* pVal)
	{
		StringAssign((std.WideString*)((IntPtr)p + 176), pVal, 0u, uint.MaxValue);
		return 0;
	}

	/// <summary>
	/// The numeric fields are doubles 8 bytes apart, from offset 208 (length) to 304 (tilt angle).
	/// </summary>
	internal unsafe static int GetLength(EulumdatAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)p + 208);
		return 0;
	}

	internal unsafe static int SetLength(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 208) = pVal;
		return 0;
	}

	internal unsafe static int GetWidth(EulumdatAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)p + 216);
		return 0;
	}

	internal unsafe static int SetWidth(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 216) = pVal;
		return 0;
	}

	internal unsafe static int GetHeight(EulumdatAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)p + 224);
		return 0;
	}

	internal unsafe static int SetHeight(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 224) = pVal;
		return 0;
	}

	/// <summary>
	/// The luminous-area setters write offsets 232 through 272.
	/// </summary>
	internal unsafe static int SetLuminousAreaLength(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 232) = pVal;
		return 0;
	}

	internal unsafe static int SetLuminousAreaWidth(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 240) = pVal;
		return 0;
	}

	internal unsafe static int SetLuminousAreaHeightC0(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 248) = pVal;
		return 0;
	}

	internal unsafe static int SetLuminousAreaHeightC90(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 256) = pVal;
		return 0;
	}

	internal unsafe static int SetLuminousAreaHeightC180(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 264) = pVal;
		return 0;
	}

	internal unsafe static int SetLuminousAreaHeightC270(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 272) = pVal;
		return 0;
	}

	internal unsafe static int GetDownwardFluxFraction(EulumdatAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)p + 280);
		return 0;
	}

	internal unsafe static int SetDownwardFluxFraction(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 280) = pVal;
		return 0;
	}

	internal unsafe static int GetLightOutputRatio(EulumdatAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)p + 288);
		return 0;
	}

	internal unsafe static int SetLightOutputRatio(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 288) = pVal;
		return 0;
	}

	internal unsafe static int GetConversionFactor(EulumdatAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)p + 296);
		return 0;
	}

	internal unsafe static int SetConversionFactor(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 296) = pVal;
		return 0;
	}

	internal unsafe static int GetTiltAngle(EulumdatAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)p + 304);
		return 0;
	}

	internal unsafe static int SetTiltAngle(EulumdatAdapter* p, double pVal)
	{
		*(double*)((IntPtr)p + 304) = pVal;
		return 0;
	}

	/// <summary>
	/// The equipment vector's first and last pointers sit at offsets 316 and 320, and each entry is
	/// 80 bytes, so 240 bytes give 3 entries.
	/// </summary>
	internal unsafe static int GetEquipmentCount(EulumdatAdapter* p, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = (*(int*)((IntPtr)p + 320) - *(int*)((IntPtr)p + 316)) / 80;
		return 0;
	}

	/// <summary>
	/// The count is passed as unsigned, so pVal must not be negative: -1 would become 4294967295.
	/// </summary>
	internal unsafe static int SetEquipmentCount(EulumdatAdapter* p, int pVal)
	{
		EquipmentVectorResize((std.EquipmentVector*)((IntPtr)p + 316), (uint)pVal);
		return 0;
	}

	/// <summary>
	/// The entry address is first + Index × 80, and the lamp-type string sits 4 bytes into it;
	/// Index 2 reads at first + 164. Index is not range-checked and must be below the equipment
	/// count.
	/// </summary>
	internal unsafe static int GetEquipmentLampType(EulumdatAdapter* p, int Index, std.WideString* pVal)
	{
		StringAssign(pVal, (std.WideString*)(Index * 80 + *(int*)((IntPtr)p + 316) + 4), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetEquipmentLampType(EulumdatAdapter* p, int Index, std.WideString* pVal)
	{
		StringAssign((std.WideString*)(Index * 80 + *(int*)((IntPtr)p + 316) + 4), pVal, 0u, uint.MaxValue);
		return 0;
	}

	/// <summary>
	/// The colour string sits at byte 40 of the 80-byte entry.
	/// </summary>
	internal unsafe static int GetEquipmentColour(EulumdatAdapter* p, int Index, std.WideString* pVal)
	{
		StringAssign(pVal, (std.WideString*)(Index * 80 + *(int*)((IntPtr)p + 316) + 40), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetEquipmentColour(EulumdatAdapter* p, int Index, std.WideString* pVal)
	{
		StringAssign((std.WideString*)(Index * 80 + *(int*)((IntPtr)p + 316) + 40), pVal, 0u, uint.MaxValue);
		return 0;
	}

	/// <summary>
	/// The primary flag is one byte at offset 404. The getter copies that single byte.
	/// </summary>
	internal unsafe static int SetPrimaryFlag(EulumdatAdapter* p, [MarshalAs(UnmanagedType.U1)] bool pVal)
	{
		*(bool*)((IntPtr)p + 404) = pVal;
		return 0;
	}

	internal unsafe static int GetPrimaryFlag(EulumdatAdapter* p, bool* bVal)
	{
		if (bVal == null)
		{
			return -2147467261;
		}
		*(byte*)bVal = *(byte*)((IntPtr)p + 404);
		return 0;
	}

	/// <summary>
	/// The secondary flag is one byte at offset 424.
	/// </summary>
	internal unsafe static int SetSecondaryFlag(EulumdatAdapter* p, [MarshalAs(UnmanagedType.U1)] bool pVal)
	{
		*(bool*)((IntPtr)p + 424) = pVal;
		return 0;
	}

	internal unsafe static int GetSecondaryFlag(EulumdatAdapter* p, bool* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*(byte*)pVal = *(byte*)((IntPtr)p + 424);
		return 0;
	}

	internal unsafe static std.WideAllocator* ForwardAllocator(std.WideAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.WideString* ForwardString(std.WideString* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// These allocators hold no state, so any two compare equal and this inequality test is always
	/// false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideAllocatorNotEqual(std.WideAllocator* _Left, std.WideAllocator* _Right)
	{
		return false;
	}

	/// <summary>
	/// The first, last and end pointers at offsets 0, 4 and 8 all start null, which is the empty
	/// vector.
	/// </summary>
	internal unsafe static std.EquipmentVector* EquipmentVectorConstruct(std.EquipmentVector* p)
	{
		*(int*)p = 0;
		*(int*)((IntPtr)p + 4) = 0;
		*(int*)((IntPtr)p + 8) = 0;
		return p;
	}

	internal unsafe static void EquipmentVectorDestruct(std.EquipmentVector* p)
	{
		EquipmentVectorTidy(p);
	}

	/// <summary>
	/// The size is the byte span between first and last divided by the 80-byte entry size.
	/// </summary>
	internal unsafe static uint EquipmentVectorSize(std.EquipmentVector* p)
	{
		return (uint)((*(int*)((IntPtr)p + 4) - *(int*)p) / 80);
	}

	/// <summary>
	/// Plain address arithmetic with no bounds check: position 3 is first + 240.
	/// </summary>
	internal unsafe static StdEquipment* EquipmentVectorAt(std.EquipmentVector* p, uint _Pos)
	{
		return (StdEquipment*)(*(byte**)p + _Pos * 80u);
	}

	/// <summary>
	/// _Val may point into this same vector. That case is handled separately because reserving can
	/// move the storage.
	/// </summary>
	internal unsafe static void EquipmentVectorPushBack(std.EquipmentVector* p, StdEquipment* _Val)
	{
		StdEquipment* last = *(StdEquipment**)((IntPtr)p + 4);
		if (_Val < last && *(StdEquipment**)p <= _Val)
		{
			// The index is saved before the reserve so that the source entry can be found again in
			// the new storage.
			int index = (int)(((byte*)_Val - *(byte**)p) / 80);
			// The vector is full when last equals end; growing it may reallocate and leave _Val
			// pointing at freed memory.
			if ((int)last == *(int*)((IntPtr)p + 8))
			{
				EquipmentVectorReserve(p, 1u);
			}
			// Recomputed from the saved index, because the storage may have moved.
			StdEquipment* source = (StdEquipment*)(*(byte**)p + index * 80);
			StdEquipment* ptr = *(StdEquipment**)((IntPtr)p + 4);
			bool flag = false;
			try
			{
				// Copy-constructs into the raw slot at last. A null slot is skipped, matching
				// placement-new behaviour.
				if (ptr != null)
				{
					StdEquipmentCopyConstruct(ptr, source);
				}
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					// Only the no-op placement delete is called if the copy throws, because the
					// slot was never owned memory of its own.
					delete(ptr, ptr);
				}
			}
			*(int*)((IntPtr)p + 4) = *(int*)((IntPtr)p + 4) + 80;
			return;
		}
		// A source outside the vector stays valid across a reallocation, so it can be copied
		// directly.
		if ((int)last == *(int*)((IntPtr)p + 8))
		{
			EquipmentVectorReserve(p, 1u);
		}
		StdEquipment* ptr3 = *(StdEquipment**)((IntPtr)p + 4);
		bool flag2 = false;
		try
		{
			if (ptr3 != null)
			{
				StdEquipmentCopyConstruct(ptr3, _Val);
			}
			flag2 = true;
		}
		finally
		{
			if (!flag2)
			{
				delete(ptr3, ptr3);
			}
		}
		*(int*)((IntPtr)p + 4) = *(int*)((IntPtr)p + 4) + 80;
	}

	internal unsafe static std.FloatVector* FloatVectorConstruct(std.FloatVector* p)
	{
		*(int*)p = 0;
		*(int*)((IntPtr)p + 4) = 0;
		*(int*)((IntPtr)p + 8) = 0;
		return p;
	}

	/// <summary>
	/// Floats need no per-element teardown, so only the storage is released before the three
	/// pointers are cleared.
	/// </summary>
	internal unsafe static void FloatVectorDestruct(std.FloatVector* p)
	{
		if (*(int*)p != 0)
		{
			OrphanAllIterators((std._Container_base0*)p);
			delete(*(void**)p);
		}
		*(int*)p = 0;
		*(int*)((IntPtr)p + 4) = 0;
		*(int*)((IntPtr)p + 8) = 0;
	}

	/// <summary>
	/// The byte span shifted right by 2 gives the float count.
	/// </summary>
	internal unsafe static uint FloatVectorSize(std.FloatVector* p)
	{
		return (uint)((*(int*)((IntPtr)p + 4) - *(int*)p) >> 2);
	}

	internal unsafe static float* FloatVectorAt(std.FloatVector* p, uint _Pos)
	{
		return (float*)(*(byte**)p + _Pos * 4u);
	}

	internal unsafe static IEulumdat GetEulumdat(EulumdatAdapter* p)
	{
		IntPtr ptr = new IntPtr(*(int*)((IntPtr)p + 4));
		return (IEulumdat)Marshal.GetObjectForIUnknown(ptr);
	}

	/// <summary>
	/// Walks StdEquipments and returns the entry at position index. An index past the end, or a
	/// negative one, gives null.
	/// </summary>
	internal unsafe static IEulumdatEquipment GetEquipment(EulumdatAdapter* p, int index)
	{
		int num = 0;
		IEnumerator<IEulumdatEquipment> enumerator = GetEulumdat(p).StdEquipments.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				IEulumdatEquipment current = enumerator.Current;
				if (num == index)
				{
					return current;
				}
				num++;
			}
		}
		finally
		{
			// The enumerator is disposed in finally, so an early return at a match still releases
			// it.
			if (enumerator != null)
			{
				enumerator.Dispose();
			}
		}
		return null;
	}

	/// <summary>
	/// The iterators here are just raw element pointers; begin takes first and end takes last.
	/// </summary>
	internal unsafe static std.EquipmentIterator* EquipmentVectorBegin(std.EquipmentVector* p, std.EquipmentIterator* result)
	{
		*(int*)result = *(int*)p;
		return result;
	}

	internal unsafe static std.EquipmentIterator* EquipmentVectorEnd(std.EquipmentVector* p, std.EquipmentIterator* result)
	{
		*(int*)result = *(int*)((IntPtr)p + 4);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EquipmentVectorContains(std.EquipmentVector* p, StdEquipment* _Ptr)
	{
		return _Ptr < *(StdEquipment**)((IntPtr)p + 4) && *(StdEquipment**)p <= _Ptr;
	}

	/// <summary>
	/// Each 80-byte entry is destroyed from first to last before the block is freed. The pointers
	/// are then cleared so the vector reads as empty.
	/// </summary>
	internal unsafe static void EquipmentVectorTidy(std.EquipmentVector* p)
	{
		if (*(int*)p != 0)
		{
			OrphanAllIterators((std._Container_base0*)p);
			StdEquipment* ptr = *(StdEquipment**)((IntPtr)p + 4);
			StdEquipment* ptr2 = *(StdEquipment**)p;
			if (ptr2 != ptr)
			{
				do
				{
					StdEquipmentDestruct(ptr2);
					ptr2 = (StdEquipment*)((byte*)ptr2 + 80);
				}
				while (ptr2 != ptr);
			}
			delete(*(void**)p);
		}
		*(int*)p = 0;
		*(int*)((IntPtr)p + 4) = 0;
		*(int*)((IntPtr)p + 8) = 0;
	}

	/// <summary>
	/// No iterator tracking exists, so there is nothing to orphan.
	/// </summary>
	internal unsafe static void EquipmentVectorOrphanRange(std.EquipmentVector* p, StdEquipment* _First, StdEquipment* _Last)
	{
	}

	/// <summary>
	/// A new value part starts with null first, last and end pointers.
	/// </summary>
	internal unsafe static std.EquipmentVal* EquipmentValConstruct(std.EquipmentVal* p, std.EquipmentAllocator* _Al)
	{
		*(int*)p = 0;
		*(int*)((IntPtr)p + 4) = 0;
		*(int*)((IntPtr)p + 8) = 0;
		return p;
	}

	internal unsafe static void EquipmentValDestruct(std.EquipmentVal* p)
	{
	}

	internal unsafe static std.EquipmentAllocator* EquipmentAllocatorConstruct(std.EquipmentAllocator* p)
	{
		return p;
	}

	[SpecialName]
	internal unsafe static std.EquipmentAllocator* EquipmentAllocatorAssign(std.EquipmentAllocator* p, std.EquipmentAllocator* _Right)
	{
		return p;
	}

	internal unsafe static std.FloatIterator* FloatVectorBegin(std.FloatVector* p, std.FloatIterator* result)
	{
		*(int*)result = *(int*)p;
		return result;
	}

	internal unsafe static std.FloatIterator* FloatVectorEnd(std.FloatVector* p, std.FloatIterator* result)
	{
		*(int*)result = *(int*)((IntPtr)p + 4);
		return result;
	}

	internal unsafe static void FloatVectorTidy(std.FloatVector* p)
	{
		if (*(int*)p != 0)
		{
			OrphanAllIterators((std._Container_base0*)p);
			delete(*(void**)p);
		}
		*(int*)p = 0;
		*(int*)((IntPtr)p + 4) = 0;
		*(int*)((IntPtr)p + 8) = 0;
	}

	internal unsafe static std.FloatVal* FloatValConstruct(std.FloatVal* p, std.FloatAllocator* _Al)
	{
		*(int*)p = 0;
		*(int*)((IntPtr)p + 4) = 0;
		*(int*)((IntPtr)p + 8) = 0;
		return p;
	}

	internal unsafe static void FloatValDestruct(std.FloatVal* p)
	{
	}

	internal unsafe static std.FloatAllocator* FloatAllocatorConstruct(std.FloatAllocator* p)
	{
		return p;
	}

	[SpecialName]
	internal unsafe static std.FloatAllocator* FloatAllocatorAssign(std.FloatAllocator* p, std.FloatAllocator* _Right)
	{
		return p;
	}

	/// <summary>
	/// Capacity is the end-minus-first span divided by 80.
	/// </summary>
	internal unsafe static uint EquipmentVectorCapacity(std.EquipmentVector* p)
	{
		return (uint)((*(int*)((IntPtr)p + 8) - *(int*)p) / 80);
	}

	/// <summary>
	/// 53687091 is uint.MaxValue / 80 rounded down, the most 80-byte entries a 32-bit byte count
	/// can hold.
	/// </summary>
	internal unsafe static uint EquipmentVectorMaxSize(std.EquipmentVector* p)
	{
		return 53687091u;
	}

	/// <summary>
	/// Destroys each entry in the half-open range [_First, _Last) in 80-byte steps. An empty range
	/// does nothing.
	/// </summary>
	internal unsafe static void EquipmentVectorDestroyRange(std.EquipmentVector* p, StdEquipment* _First, StdEquipment* _Last)
	{
		StdEquipment* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				StdEquipmentDestruct(ptr);
			}
			while ((ptr = (StdEquipment*)((byte*)ptr + 80)) != _Last);
		}
	}

	/// <summary>
	/// The new capacity is the current one plus half of it: 10 becomes 15. A request for more, such
	/// as 20, wins.
	/// </summary>
	internal unsafe static uint EquipmentVectorGrowTo(std.EquipmentVector* p, uint _Count)
	{
		uint capacity = (uint)((*(int*)((IntPtr)p + 8) - *(int*)p) / 80);
		uint growth = capacity >> 1;
		uint result;
		// If adding half would pass the maximum, the growth result is 0. The returned value then
		// falls back to _Count.
		if (53687091u - growth < capacity)
		{
			result = 0u;
		}
		else
		{
			result = growth + capacity;
		}
		uint newCapacity = result;
		if (result < _Count)
		{
			newCapacity = _Count;
		}
		return newCapacity;
	}

	internal unsafe static void EquipmentAllocatorDeallocate(std.EquipmentAllocator* p, StdEquipment* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// The float capacity is the end-minus-first span shifted right by 2.
	/// </summary>
	internal unsafe static uint FloatVectorCapacity(std.FloatVector* p)
	{
		return (uint)((*(int*)((IntPtr)p + 8) - *(int*)p) >> 2);
	}

	internal unsafe static uint FloatVectorMaxSize(std.FloatVector* p)
	{
		return 1073741823u;
	}

	internal unsafe static void FloatVectorDestroyRange(std.FloatVector* p, float* _First, float* _Last)
	{
	}

	/// <summary>
	/// Same 1.5× growth rule as for equipment, capped at 1073741823 floats: capacity 8 grows to 12.
	/// </summary>
	internal unsafe static uint FloatVectorGrowTo(std.FloatVector* p, uint _Count)
	{
		uint capacity = (uint)((*(int*)((IntPtr)p + 8) - *(int*)p) >> 2);
		uint growth = capacity >> 1;
		uint result;
		if (1073741823u - growth < capacity)
		{
			result = 0u;
		}
		else
		{
			result = growth + capacity;
		}
		uint newCapacity = result;
		if (result < _Count)
		{
			newCapacity = _Count;
		}
		return newCapacity;
	}

	internal unsafe static void FloatAllocatorDeallocate(std.FloatAllocator* p, float* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// The container argument is ignored; an iterator is only a pointer.
	/// </summary>
	internal unsafe static std.EquipmentIterator* EquipmentIteratorConstruct(std.EquipmentIterator* p, StdEquipment* _Parg, std._Container_base0* _Pvector)
	{
		*(StdEquipment**)p = _Parg;
		return p;
	}

	/// <summary>
	/// Moves the pointer by _Off entries of 80 bytes, so _Off = -1 steps back one entry.
	/// </summary>
	internal unsafe static std.EquipmentIterator* EquipmentIteratorAdvance(std.EquipmentIterator* p, int _Off)
	{
		*(int*)p = *(int*)p + _Off * 80;
		return p;
	}

	/// <summary>
	/// Iterators compare by address only.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EquipmentIteratorNotEqual(std.EquipmentConstIterator* p, std.EquipmentConstIterator* _Right)
	{
		return *(int*)p != *(int*)_Right;
	}

	internal unsafe static std.FloatIterator* FloatIteratorConstruct(std.FloatIterator* p, float* _Parg, std._Container_base0* _Pvector)
	{
		*(float**)p = _Parg;
		return p;
	}

	/// <summary>
	/// Moves the pointer by _Off floats, 4 bytes each.
	/// </summary>
	internal unsafe static std.FloatIterator* FloatIteratorAdvance(std.FloatIterator* p, int _Off)
	{
		*(int*)p = *(int*)p + (_Off << 2);
		return p;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FloatIteratorNotEqual(std.FloatConstIterator* p, std.FloatConstIterator* _Right)
	{
		return *(int*)p != *(int*)_Right;
	}

	/// <summary>
	/// Delegates to AllocateEquipments; the trailing 0 is passed through unchanged.
	/// </summary>
	internal unsafe static StdEquipment* EquipmentAllocatorAllocate(std.EquipmentAllocator* p, uint _Count)
	{
		return AllocateEquipments(_Count, 0);
	}

	internal unsafe static uint EquipmentAllocatorMaxSize(std.EquipmentAllocator* p)
	{
		return 53687091u;
	}

	internal unsafe static float* FloatAllocatorAllocate(std.FloatAllocator* p, uint _Count)
	{
		return AllocateFloats(_Count, 0);
	}

	internal unsafe static uint FloatAllocatorMaxSize(std.FloatAllocator* p)
	{
		return 1073741823u;
	}

	internal unsafe static std.EquipmentConstIterator* EquipmentConstIteratorConstruct(std.EquipmentConstIterator* p, StdEquipment* _Parg, std._Container_base0* _Pvector)
	{
		*(StdEquipment**)p = _Parg;
		return p;
	}

	internal unsafe static std.EquipmentConstIterator* EquipmentConstIteratorAdvance(std.EquipmentConstIterator* p, int _Off)
	{
		*(int*)p = *(int*)p + _Off * 80;
		return p;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EquipmentIteratorEqual(std.EquipmentConstIterator* p, std.EquipmentConstIterator* _Right)
	{
		return *(int*)p == *(int*)_Right;
	}

	internal unsafe static std.FloatConstIterator* FloatConstIteratorConstruct(std.FloatConstIterator* p, float* _Parg, std._Container_base0* _Pvector)
	{
		*(float**)p = _Parg;
		return p;
	}

	internal unsafe static std.FloatConstIterator* FloatConstIteratorAdvance(std.FloatConstIterator* p, int _Off)
	{
		*(int*)p = *(int*)p + (_Off << 2);
		return p;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FloatIteratorEqual(std.FloatConstIterator* p, std.FloatConstIterator* _Right)
	{
		return *(int*)p == *(int*)_Right;
	}

	internal unsafe static void EquipmentIteratorCompat(std.EquipmentConstIterator* p, std.EquipmentConstIterator* _Right)
	{
	}

	internal unsafe static void FloatIteratorCompat(std.FloatConstIterator* p, std.FloatConstIterator* _Right)
	{
	}

	/// <summary>
	/// Copies input.Length floats, so output must have room for all of them.
	/// </summary>
	internal unsafe static void CopyToNative(float[] input, float* output)
	{
		Marshal.Copy(input, 0, new IntPtr(output), input.Length);
	}

	/// <summary>
	/// cb is used as the element count, so cb = 10 reads 40 bytes into a 10-element array.
	/// </summary>
	internal unsafe static float[] CopyFromNative(float* input, uint cb)
	{
		IntPtr source = new IntPtr(input);
		float[] array = new float[cb];
		Marshal.Copy(source, array, 0, (int)cb);
		return array;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideAllocatorEqual(std.WideAllocator* p, std.WideAllocator* _Right)
	{
		return true;
	}

	/// <summary>
	/// An empty tag value selects the overload for non-scalar elements.
	/// </summary>
	internal unsafe static void EquipmentUninitializedFill(StdEquipment* _First, uint _Count, StdEquipment* _Pval, std.EquipmentAllocator* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Iter = default(std._Nonscalar_ptr_iterator_tag);
		EquipmentUninitializedFill(_First, _Count, _Pval, _Al, 0, _Iter);
	}

	internal unsafe static StdEquipment* EquipmentMove(StdEquipment* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copy-constructs one entry into raw memory. A null destination is skipped, and the flag
	/// records whether the copy completed.
	/// </summary>
	internal unsafe static void EquipmentConstruct(std.EquipmentAllocator* _Alval, StdEquipment* _Pdest, StdEquipment* _Src)
	{
		StdEquipment* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest != null)
			{
				StdEquipmentCopyConstruct(_Pdest, _Src);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Pdest);
			}
		}
	}

	/// <summary>
	/// This moved variant still copy-constructs, so the source keeps its own strings.
	/// </summary>
	internal unsafe static void EquipmentConstructMoved(std.EquipmentAllocator* _Alval, StdEquipment* _Pdest, StdEquipment* _Src)
	{
		StdEquipment* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest != null)
			{
				StdEquipmentCopyConstruct(_Pdest, _Src);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Pdest);
			}
		}
	}

	/// <summary>
	/// Writes 0f into _Count consecutive floats starting at _First; _Pval is not read. A count of 0
	/// writes nothing.
	/// </summary>
	internal unsafe static void FloatUninitializedFillZero(float* _First, uint _Count, float* _Pval, std.FloatAllocator* _Al)
	{
		float* ptr = _First;
		for (uint num = _Count; 0u < _Count; _Count = num)
		{
			*ptr = 0f;
			num--;
			ptr++;
		}
	}

	internal unsafe static StdEquipment* EquipmentCopy(StdEquipment* _First, StdEquipment* _Last, StdEquipment* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag _Iter_Cat = default(std._Nonscalar_ptr_iterator_tag);
		return EquipmentCopy(_First, _Last, _Dest, _Iter_Cat);
	}

	/// <summary>
	/// The byte count is rounded down to whole floats. memmove allows overlapping ranges, and the
	/// return value points just past the last float written.
	/// </summary>
	internal unsafe static float* FloatCopy(float* _First, float* _Last, float* _Dest)
	{
		uint num = (uint)(int)(((byte*)_Last - (byte*)_First >> 2) * 4);
		memmove(_Dest, _First, num);
		return (float*)((byte*)_Dest + num);
	}

	/// <summary>
	/// Copies the range into raw memory at _Ptr using the allocator stored at offset 12 of the
	/// vector.
	/// </summary>
	internal unsafe static StdEquipment* EquipmentUninitializedMove(std.EquipmentVector* p, StdEquipment* _First, StdEquipment* _Last, StdEquipment* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Iter = default(std._Nonscalar_ptr_iterator_tag);
		return EquipmentUninitializedCopy(_First, _Last, _Ptr, (std.EquipmentAllocator*)((IntPtr)p + 12), 0, _Iter);
	}

	internal unsafe static void EquipmentDestroyRange(StdEquipment* _First, StdEquipment* _Last, std.EquipmentAllocator* _Al)
	{
		StdEquipment* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				StdEquipmentDestruct(ptr);
			}
			while ((ptr = (StdEquipment*)((byte*)ptr + 80)) != _Last);
		}
	}

	/// <summary>
	/// Same rounding and overlap handling as FloatCopy. It returns the end of the written range.
	/// </summary>
	internal unsafe static float* FloatUninitializedMove(std.FloatVector* p, float* _First, float* _Last, float* _Ptr)
	{
		uint num = (uint)(int)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (float*)((byte*)memmove(_Ptr, _First, num) + num);
	}

	/// <summary>
	/// Floats need no teardown, so destroying a range does nothing.
	/// </summary>
	internal unsafe static void FloatDestroyRange(float* _First, float* _Last, std.FloatAllocator* _Al)
	{
	}

	internal unsafe static void EquipmentAllocatorConstructAt(std.EquipmentAllocator* p, StdEquipment* _Ptr, StdEquipment* _Val)
	{
		StdEquipment* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				StdEquipmentCopyConstruct(_Ptr, _Val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Returns null; only its pointer type matters to the caller, for choosing an overload.
	/// </summary>
	internal unsafe static StdEquipment* EquipmentPointerCategory(StdEquipment* p)
	{
		return null;
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag EquipmentIteratorCategory(StdEquipment* p, StdEquipment* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static StdEquipment* EquipmentForward(StdEquipment* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void EquipmentAllocatorConstructMoved(std.EquipmentAllocator* p, StdEquipment* _Ptr, StdEquipment* _Val)
	{
		StdEquipment* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				StdEquipmentCopyConstruct(_Ptr, _Val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static StdEquipment* EquipmentForwardMoved(StdEquipment* _Arg)
	{
		return _Arg;
	}

	internal unsafe static float* FloatPointerCategory(float* p)
	{
		return null;
	}

	internal unsafe static std._Scalar_ptr_iterator_tag FloatIteratorCategory(float* p, float* _Dest)
	{
		std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Ignores the value pointer and the tag and writes 0f into each of the _Count floats.
	/// </summary>
	internal unsafe static void FloatUninitializedFillZero(float* _First, uint _Count, float* __unnamed002, std.FloatAllocator* __unnamed003, float* __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
	{
		float* ptr = _First;
		for (uint num = _Count; 0u < _Count; _Count = num)
		{
			*ptr = 0f;
			num--;
			ptr++;
		}
	}

	/// <summary>
	/// Assigns into destinations that are already constructed. Each 80-byte entry holds an int at
	/// 0, a string at 4, a double at 32, a string at 40, an int at 68 and a double at 72.
	/// </summary>
	internal unsafe static StdEquipment* EquipmentCopy(StdEquipment* _First, StdEquipment* _Last, StdEquipment* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			// The source cursor runs 32 bytes ahead of the entry start, so the loop ends when
			// cursor − 32 reaches _Last.
			byte* ptr = (byte*)_First + 32;
			do
			{
				*(int*)_Dest = *(int*)(ptr - 32);
				// The strings are deep-copied with StringAssign, not bit-copied. A raw copy would
				// leave two entries sharing, and later double-freeing, one heap buffer.
				StringAssign((std.WideString*)((IntPtr)_Dest + 4), (std.WideString*)(ptr - 28), 0u, uint.MaxValue);
				*(double*)((IntPtr)_Dest + 32) = *(double*)ptr;
				StringAssign((std.WideString*)((IntPtr)_Dest + 40), (std.WideString*)(ptr + 8), 0u, uint.MaxValue);
				*(int*)((IntPtr)_Dest + 68) = *(int*)(ptr + 36);
				*(double*)((IntPtr)_Dest + 72) = *(double*)(ptr + 40);
				// Both cursors advance one 80-byte entry. The final _Dest is returned as one past
				// the last entry written.
				_Dest = (StdEquipment*)((byte*)_Dest + 80);
				ptr += 80;
			}
			while (ptr - 32 != (byte*)_Last);
		}
		return _Dest;
	}

	/// <summary>
	/// A tag overload with the same byte arithmetic and overlap handling as FloatCopy.
	/// </summary>
	internal unsafe static float* FloatCopy(float* _First, float* _Last, float* _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
	{
		uint num = (uint)(int)(((byte*)_Last - (byte*)_First >> 2) * 4);
		memmove(_Dest, _First, num);
		return (float*)((byte*)_Dest + num);
	}

	internal unsafe static StdEquipment* EquipmentUninitializedCopy(StdEquipment* _First, StdEquipment* _Last, StdEquipment* _Dest, std.EquipmentAllocator* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Iter = default(std._Nonscalar_ptr_iterator_tag);
		return EquipmentUninitializedCopy(_First, _Last, _Dest, _Al, 0, _Iter);
	}

	/// <summary>
	/// Destroys entries one at a time until _First reaches _Last.
	/// </summary>
	internal unsafe static void EquipmentDestroyRange(StdEquipment* _First, StdEquipment* _Last, std.EquipmentAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				StdEquipmentDestruct(_First);
			}
			while ((_First = (StdEquipment*)((byte*)_First + 80)) != _Last);
		}
	}

	/// <summary>
	/// Floats are copied as raw bytes; the return value points just past the copied range.
	/// </summary>
	internal unsafe static float* FloatUninitializedCopy(float* _First, float* _Last, float* _Dest, std.FloatAllocator* _Al)
	{
		uint num = (uint)(int)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (float*)((byte*)memmove(_Dest, _First, num) + num);
	}

	internal unsafe static void FloatDestroyRange(float* _First, float* _Last, std.FloatAllocator* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static void EquipmentConstructAt(StdEquipment* _Ptr, StdEquipment* _Val)
	{
		StdEquipment* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				StdEquipmentCopyConstruct(_Ptr, _Val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Copies an entry field by field, with the two strings going through StringAssign. Offsets
	/// match EquipmentCopy.
	/// </summary>
	internal unsafe static StdEquipment* EquipmentAssign(StdEquipment* p, StdEquipment* _Right)
	{
		*(int*)p = *(int*)_Right;
		StringAssign((std.WideString*)((IntPtr)p + 4), (std.WideString*)((IntPtr)_Right + 4), 0u, uint.MaxValue);
		*(double*)((IntPtr)p + 32) = *(double*)((IntPtr)_Right + 32);
		StringAssign((std.WideString*)((IntPtr)p + 40), (std.WideString*)((IntPtr)_Right + 40), 0u, uint.MaxValue);
		*(int*)((IntPtr)p + 68) = *(int*)((IntPtr)_Right + 68);
		*(double*)((IntPtr)p + 72) = *(double*)((IntPtr)_Right + 72);
		return p;
	}

	internal unsafe static void EquipmentConstructCopy(std.EquipmentAllocator* _Alval, StdEquipment* _Pdest, StdEquipment* _Src)
	{
		StdEquipment* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest != null)
			{
				StdEquipmentCopyConstruct(_Pdest, _Src);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Pdest);
			}
		}
	}

	internal unsafe static void EquipmentDestroy(std.EquipmentAllocator* _Alval, StdEquipment* _Pdest)
	{
		StdEquipmentDestruct(_Pdest);
	}

	/// <summary>
	/// Copies *_Val into each of the _Count slots. A zero count writes nothing.
	/// </summary>
	internal unsafe static void FloatFill(float* _Dest, uint _Count, float* _Val)
	{
		if (0u < _Count)
		{
			do
			{
				*_Dest = *_Val;
				_Count--;
				_Dest++;
			}
			while (_Count > 0u);
		}
	}

	internal unsafe static StdEquipment* EquipmentForwardCopy(StdEquipment* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The scalar-tag form of FloatUninitializedCopy, using the same memmove.
	/// </summary>
	internal unsafe static float* FloatUninitializedCopy(float* _First, float* _Last, float* _Dest, std.FloatAllocator* __unnamed003, float* __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
	{
		uint num = (uint)(int)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (float*)((byte*)memmove(_Dest, _First, num) + num);
	}

	internal unsafe static void EquipmentAllocatorConstructCopy(std.EquipmentAllocator* p, StdEquipment* _Ptr, StdEquipment* _Val)
	{
		StdEquipment* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				StdEquipmentCopyConstruct(_Ptr, _Val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static void EquipmentAllocatorDestroy(std.EquipmentAllocator* p, StdEquipment* _Ptr)
	{
		StdEquipmentDestruct(_Ptr);
	}

	internal unsafe static StdEquipment* EquipmentForwardConst(StdEquipment* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void EquipmentDestroy(StdEquipment* _Ptr)
	{
		StdEquipmentDestruct(_Ptr);
	}

	/// <summary>
	/// The return value equals p even after p has been freed, so the caller must not dereference it
	/// when bit 0 was set.
	/// </summary>
	internal unsafe static void* EquipmentDeletingDestruct(StdEquipment* p, uint flags)
	{
		StdEquipmentDestruct(p);
		// Bit 0 of flags chooses between destroying in place and destroying then freeing the
		// memory, so only heap-allocated objects should pass 1.
		if ((flags & 1) != 0)
		{
			delete(p);
		}
		return p;
	}

	/// <summary>
	/// Placement forms: delete does nothing and new returns _Where, so the constructs above never
	/// free a slot they do not own.
	/// </summary>
	internal unsafe static void delete(void* p, void* _Where)
	{
	}

	internal unsafe static void* @new(uint __unnamed000, void* _Where)
	{
		return _Where;
	}

	internal unsafe static void IteratorAdopt(std._Iterator_base0* p, void* _Parent)
	{
	}

	/// <summary>
	/// Copies one UTF-16 code unit.
	/// </summary>
	internal unsafe static void CharAssign(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	/// <summary>
	/// Scans to the first zero code unit: L"ab" gives 2, and an empty string gives 0 without
	/// moving.
	/// </summary>
	internal unsafe static uint CharLength(char* _First)
	{
		char* ptr = _First;
		if (*(ushort*)_First != 0)
		{
			do
			{
				ptr++;
			}
			while (*(ushort*)ptr != 0);
		}
		return (uint)(ptr - _First);
	}

	/// <summary>
	/// The count is in characters and is doubled to bytes: 5 characters move 10 bytes.
	/// </summary>
	internal unsafe static char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		return (char*)memmove(_S1, _S2, _N << 1);
	}

	internal unsafe static char* CharMove(char* _First1, char* _First2, uint _Count)
	{
		return (char*)memmove(_First1, _First2, _Count << 1);
	}

	/// <summary>
	/// Reads the length word at offset 16.
	/// </summary>
	internal unsafe static uint StringSize(std.WideString* p)
	{
		return (uint)(*(int*)((IntPtr)p + 16));
	}

	internal unsafe static void RuntimeErrorDestruct(std.runtime_error* p)
	{
		ExceptionDestruct((std.exception*)p);
	}

	/// <summary>
	/// Allocates a fixed 52-byte unmanaged block and marshals input into it. UgrDataDestruct must
	/// free it.
	/// </summary>
	internal unsafe static UgrCalcDataHandle* UgrDataConstruct(UgrCalcDataHandle* p, UgrCalcData input)
	{
		*(IntPtr*)p = Marshal.AllocHGlobal(52);
		// fDeleteOld is false because the freshly allocated block holds no earlier structure to
		// release.
		Marshal.StructureToPtr(input, *(IntPtr*)p, false);
		return p;
	}

	internal unsafe static void UgrDataDestruct(UgrCalcDataHandle* p)
	{
		Marshal.FreeHGlobal(*(IntPtr*)p);
	}

	/// <summary>
	/// Marshals the block back into a new UgrCalcData value, so changes to the result do not reach
	/// the block.
	/// </summary>
	internal unsafe static UgrCalcData UgrDataGet(UgrCalcDataHandle* p)
	{
		return (UgrCalcData)Marshal.PtrToStructure(*(IntPtr*)p, typeof(UgrCalcData));
	}

	/// <summary>
	/// This adapter also keeps its IUnknown pointer at offset 4. Its getters match the
	/// EulumdatLightDistributionAdapter ones.
	/// </summary>
	internal unsafe static int GetSymmetry(LightDistributionAdapter* p, Graphs.LDTSymmetry* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*(int*)pVal = Convert.ToInt32(basicLightDistribution.Symmetry);
		return 0;
	}

	internal unsafe static int GetIsAbsolutePhotometry(LightDistributionAdapter* p, bool* bVal)
	{
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*bVal = basicLightDistribution.IsAbsolutePhotometry;
		return 0;
	}

	internal unsafe static int GetTotalFlux(LightDistributionAdapter* p, double* pVal)
	{
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicLightDistribution.TotalFlux;
		return 0;
	}

	/// <summary>
	/// Both out-pointers are checked before anything is allocated. The byte size saturates above
	/// 1073741823 entries.
	/// </summary>
	internal unsafe static int GetCPlanes(LightDistributionAdapter* p, int* pnPlanes, float** ppPlanes)
	{
		if (pnPlanes == null)
		{
			return -2147467261;
		}
		if (ppPlanes == null)
		{
			return -2147467261;
		}
		float[] cPlanes = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)))).CPlanes;
		uint count = (uint)cPlanes.Length;
		uint cb;
		if (count <= 1073741823u)
		{
			cb = count << 2;
		}
		else
		{
			cb = uint.MaxValue;
		}
		*ppPlanes = (float*)NativeAlloc(cb);
		*pnPlanes = cPlanes.Length;
		Marshal.Copy(cPlanes, 0, new IntPtr(*ppPlanes), cPlanes.Length);
		return 0;
	}

	internal unsafe static int GetGAngles(LightDistributionAdapter* p, int* pnAngles, float** ppAngles)
	{
		if (pnAngles == null)
		{
			return -2147467261;
		}
		if (ppAngles == null)
		{
			return -2147467261;
		}
		float[] gAngles = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)))).GAngles;
		uint count = (uint)gAngles.Length;
		uint cb;
		if (count <= 1073741823u)
		{
			cb = count << 2;
		}
		else
		{
			cb = uint.MaxValue;
		}
		*ppAngles = (float*)NativeAlloc(cb);
		*pnAngles = gAngles.Length;
		Marshal.Copy(gAngles, 0, new IntPtr(*ppAngles), gAngles.Length);
		return 0;
	}

	/// <summary>
	/// The caller receives a NativeAlloc buffer of C planes × G angles floats, filled from IValues.
	/// </summary>
	internal unsafe static int GetIntensityValues(LightDistributionAdapter* p, int* pnCPlanes, int* pnGAngles, float** ppValues)
	{
		if (pnCPlanes == null)
		{
			return -2147467261;
		}
		if (pnGAngles == null)
		{
			return -2147467261;
		}
		if (ppValues == null)
		{
			return -2147467261;
		}
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pnCPlanes = basicLightDistribution.CPlanes.Length;
		*pnGAngles = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)))).GAngles.Length;
		float[] iValues = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)))).IValues;
		uint count = (uint)(*pnCPlanes * *pnGAngles);
		uint cb;
		if (count <= 1073741823u)
		{
			cb = count << 2;
		}
		else
		{
			cb = uint.MaxValue;
		}
		void* value = NativeAlloc(cb);
		*ppValues = (float*)value;
		Marshal.Copy(iValues, 0, new IntPtr(value), iValues.Length);
		return 0;
	}

	/// <summary>
	/// The PhotometricLightDistributionAdapter getters repeat the light-distribution pattern over
	/// the same offset-4 IUnknown pointer.
	/// </summary>
	internal unsafe static int GetSymmetry(PhotometricLightDistributionAdapter* p, Graphs.LDTSymmetry* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*(int*)pVal = Convert.ToInt32(basicLightDistribution.Symmetry);
		return 0;
	}

	internal unsafe static int GetIsAbsolutePhotometry(PhotometricLightDistributionAdapter* p, bool* bVal)
	{
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*bVal = basicLightDistribution.IsAbsolutePhotometry;
		return 0;
	}

	internal unsafe static int GetTotalFlux(PhotometricLightDistributionAdapter* p, double* pVal)
	{
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicLightDistribution.TotalFlux;
		return 0;
	}

	/// <summary>
	/// Same allocation and copy as the other GetCPlanes overloads.
	/// </summary>
	internal unsafe static int GetCPlanes(PhotometricLightDistributionAdapter* p, int* pnPlanes, float** ppPlanes)
	{
		if (pnPlanes == null)
		{
			return -2147467261;
		}
		if (ppPlanes == null)
		{
			return -2147467261;
		}
		float[] cPlanes = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)))).CPlanes;
		uint count = (uint)cPlanes.Length;
		uint cb;
		if (count <= 1073741823u)
		{
			cb = count << 2;
		}
		else
		{
			cb = uint.MaxValue;
		}
		*ppPlanes = (float*)NativeAlloc(cb);
		*pnPlanes = cPlanes.Length;
		Marshal.Copy(cPlanes, 0, new IntPtr(*ppPlanes), cPlanes.Length);
		return 0;
	}

	internal unsafe static int GetGAngles(PhotometricLightDistributionAdapter* p, int* pnAngles, float** ppAngles)
	{
		if (pnAngles == null)
		{
			return -2147467261;
		}
		if (ppAngles == null)
		{
			return -2147467261;
		}
		float[] gAngles = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)))).GAngles;
		uint count = (uint)gAngles.Length;
		uint cb;
		if (count <= 1073741823u)
		{
			cb = count << 2;
		}
		else
		{
			cb = uint.MaxValue;
		}
		*ppAngles = (float*)NativeAlloc(cb);
		*pnAngles = gAngles.Length;
		Marshal.Copy(gAngles, 0, new IntPtr(*ppAngles), gAngles.Length);
		return 0;
	}

	/// <summary>
	/// All three out-pointers are checked. The product 24 × 19 gives a 1824-byte buffer.
	/// </summary>
	internal unsafe static int GetIntensityValues(PhotometricLightDistributionAdapter* p, int* pnCPlanes, int* pnGAngles, float** ppValues)
	{
		if (pnCPlanes == null)
		{
			return -2147467261;
		}
		if (pnGAngles == null)
		{
			return -2147467261;
		}
		if (ppValues == null)
		{
			return -2147467261;
		}
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pnCPlanes = basicLightDistribution.CPlanes.Length;
		*pnGAngles = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)))).GAngles.Length;
		float[] iValues = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)))).IValues;
		uint count = (uint)(*pnCPlanes * *pnGAngles);
		uint cb;
		if (count <= 1073741823u)
		{
			cb = count << 2;
		}
		else
		{
			cb = uint.MaxValue;
		}
		void* value = NativeAlloc(cb);
		*ppValues = (float*)value;
		Marshal.Copy(iValues, 0, new IntPtr(value), iValues.Length);
		return 0;
	}

	/// <summary>
	/// PhotometricDataAdapter getters read IBasicPhotometricData through the IUnknown pointer at
	/// offset 4 and reject a null pVal.
	/// </summary>
	internal unsafe static int GetLumLength(PhotometricDataAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicPhotometricData.LumLength;
		return 0;
	}

	internal unsafe static int GetLumWidth(PhotometricDataAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicPhotometricData.LumWidth;
		return 0;
	}

	internal unsafe static int GetLumHeightC0(PhotometricDataAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicPhotometricData.LumHeightC0;
		return 0;
	}

	internal unsafe static int GetLumHeightC90(PhotometricDataAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicPhotometricData.LumHeightC90;
		return 0;
	}

	internal unsafe static int GetLumHeightC180(PhotometricDataAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicPhotometricData.LumHeightC180;
		return 0;
	}

	internal unsafe static int GetLumHeightC270(PhotometricDataAdapter* p, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)p + 4)));
		*pVal = basicPhotometricData.LumHeightC270;
		return 0;
	}

	/// <summary>
	/// Copies input.Length bytes, so output must be at least that large.
	/// </summary>
	internal unsafe static void CopyToNative(byte[] input, byte* output)
	{
		Marshal.Copy(input, 0, new IntPtr(output), input.Length);
	}

	/// <summary>
	/// Each settings handle owns one AllocHGlobal block of fixed size: 224 for polar, 200 for
	/// cartesian, 100 for cone, 168 for luminance and 104 for UGR. The matching Destruct frees it.
	/// </summary>
	internal unsafe static PolarLdcSettingsHandle* PolarSettingsConstruct(PolarLdcSettingsHandle* p, PolarLdcSettings input)
	{
		*(IntPtr*)p = Marshal.AllocHGlobal(224);
		Marshal.StructureToPtr(input, *(IntPtr*)p, false);
		return p;
	}

	internal unsafe static void PolarSettingsDestruct(PolarLdcSettingsHandle* p)
	{
		Marshal.FreeHGlobal(*(IntPtr*)p);
	}

	/// <summary>
	/// Same construct and free pairing as the polar settings, with a 200-byte block.
	/// </summary>
	internal unsafe static CartLdcSettingsHandle* CartesianSettingsConstruct(CartLdcSettingsHandle* p, CartLdcSettings input)
	{
		*(IntPtr*)p = Marshal.AllocHGlobal(200);
		Marshal.StructureToPtr(input, *(IntPtr*)p, false);
		return p;
	}

	internal unsafe static void CartesianSettingsDestruct(CartLdcSettingsHandle* p)
	{
		Marshal.FreeHGlobal(*(IntPtr*)p);
	}

	/// <summary>
	/// Same pairing, with a 100-byte block.
	/// </summary>
	internal unsafe static ConeDiagSettingsHandle* ConeSettingsConstruct(ConeDiagSettingsHandle* p, ConeDiagSettings input)
	{
		*(IntPtr*)p = Marshal.AllocHGlobal(100);
		Marshal.StructureToPtr(input, *(IntPtr*)p, false);
		return p;
	}

	internal unsafe static void ConeSettingsDestruct(ConeDiagSettingsHandle* p)
	{
		Marshal.FreeHGlobal(*(IntPtr*)p);
	}

	/// <summary>
	/// Same pairing, with a 168-byte block.
	/// </summary>
	internal unsafe static LuminanceDiagSettingsHandle* LuminanceSettingsConstruct(LuminanceDiagSettingsHandle* p, LuminanceDiagSettings input)
	{
		*(IntPtr*)p = Marshal.AllocHGlobal(168);
		Marshal.StructureToPtr(input, *(IntPtr*)p, false);
		return p;
	}

	internal unsafe static void LuminanceSettingsDestruct(LuminanceDiagSettingsHandle* p)
	{
		Marshal.FreeHGlobal(*(IntPtr*)p);
	}

	/// <summary>
	/// Same pairing, with a 104-byte block.
	/// </summary>
	internal unsafe static UgrDiagSettingsHandle* UgrSettingsConstruct(UgrDiagSettingsHandle* p, UgrDiagSettings input)
	{
		*(IntPtr*)p = Marshal.AllocHGlobal(104);
		Marshal.StructureToPtr(input, *(IntPtr*)p, false);
		return p;
	}

	internal unsafe static void UgrSettingsDestruct(UgrDiagSettingsHandle* p)
	{
		Marshal.FreeHGlobal(*(IntPtr*)p);
	}

	/// <summary>
	/// cb is used as the byte count of the new array.
	/// </summary>
	internal unsafe static byte[] CopyFromNative(byte* input, uint cb)
	{
		IntPtr source = new IntPtr(input);
		byte[] array = new byte[cb];
		Marshal.Copy(source, array, 0, (int)cb);
		return array;
	}

	/// <summary>
	/// Copies the exception pointer through the runtime's copy routine.
	/// </summary>
	[SpecialName]
	internal unsafe static std._Exception_ptr* ExceptionPtrAssign(std._Exception_ptr* p, std._Exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy(p, _Rhs);
		return p;
	}

	/// <summary>
	/// When a parent is given, its first word is copied into the iterator; a null parent leaves the
	/// iterator unchanged.
	/// </summary>
	internal unsafe static void IteratorAdopt(std._Iterator_base12* p, std._Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*(int*)p = *(int*)_Parent;
		}
	}

	[SpecialName]
	internal unsafe static std.ga* PhotometryValueAssign(std.ga* p, std.ga* _Right)
	{
		return p;
	}

	internal unsafe static void* UtilizationDeletingDestruct(Calc.UtilizationCalc* p, uint flags)
	{
		UtilizationDestruct(p);
		// The same deleting-destructor rule: the calculation is always destroyed, and it is freed
		// only when bit 0 of flags is set.
		if ((flags & 1) != 0)
		{
			delete(p);
		}
		return p;
	}

	/// <summary>
	/// Builds a vector holding _Count photometry records.
	/// </summary>
	internal unsafe static std.PhotometryVector* PhotometryVectorConstruct(std.PhotometryVector* p, uint _Count)
	{
		*(int*)p = 0;
		*(int*)((IntPtr)p + 4) = 0;
		*(int*)((IntPtr)p + 8) = 0;
		// The vector starts with all three pointers null before PhotometryVectorResize fills in
		// _Count entries. If that throws, the destructor still sees a consistent empty vector.
		PhotometryVectorResize(p, _Count);
		return p;
	}

	/// <summary>
	/// Photometry records need no teardown, so only the storage is freed before the pointers are
	/// cleared.
	/// </summary>
	internal unsafe static void PhotometryVectorDestruct(std.PhotometryVector* p)
	{
		if (*(int*)p != 0)
		{
			OrphanAllIterators((std._Container_base0*)p);
			delete(*(void**)p);
		}
		*(int*)p = 0;
		*(int*)((IntPtr)p + 4) = 0;
		*(int*)((IntPtr)p + 8) = 0;
	}

	internal unsafe static std.PhotometryMutableIterator* PhotometryVectorBegin(std.PhotometryVector* p, std.PhotometryMutableIterator* result)
	{
		*(int*)result = *(int*)p;
		return result;
	}

	internal unsafe static std.PhotometryMutableIterator* PhotometryVectorEnd(std.PhotometryVector* p, std.PhotometryMutableIterator* result)
	{
		*(int*)result = *(int*)((IntPtr)p + 4);
		return result;
	}

	/// <summary>
	/// Returns the record pointer the iterator holds.
	/// </summary>
	internal unsafe static Calc.PhotometryData* PhotometryIteratorDereference(std.PhotometryIterator* p)
	{
		return *(Calc.PhotometryData**)p;
	}

	/// <summary>
	/// One step is one 48-byte record.
	/// </summary>
	internal unsafe static std.PhotometryIterator* PhotometryIteratorIncrement(std.PhotometryIterator* p)
	{
		*(int*)p = *(int*)p + 48;
		return p;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PhotometryIteratorNotEqual(std.PhotometryIterator* p, std.PhotometryIterator* _Right)
	{
		return *(int*)p != *(int*)_Right;
	}

	/// <summary>
	/// True only for pointers in [first, last), the current elements.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PhotometryVectorContains(std.PhotometryVector* p, Calc.PhotometryData* _Ptr)
	{
		return _Ptr < *(Calc.PhotometryData**)((IntPtr)p + 4) && *(Calc.PhotometryData**)p <= _Ptr;
	}

	internal unsafe static void PhotometryVectorTidy(std.PhotometryVector* p)
	{
		if (*(int*)p != 0)
		{
			OrphanAllIterators((std._Container_base0*)p);
			delete(*(void**)p);
		}
		*(int*)p = 0;
		*(int*)((IntPtr)p + 4) = 0;
		*(int*)((IntPtr)p + 8) = 0;
	}

	internal unsafe static void PhotometryVectorOrphanRange(std.PhotometryVector* p, Calc.PhotometryData* _First, Calc.PhotometryData* _Last)
	{
	}

	internal unsafe static std.PhotometryVal* PhotometryValConstruct(std.PhotometryVal* p, std.PhotometryAllocator* _Al)
	{
		*(int*)p = 0;
		*(int*)((IntPtr)p + 4) = 0;
		*(int*)((IntPtr)p + 8) = 0;
		return p;
	}

	internal unsafe static void PhotometryValDestruct(std.PhotometryVal* p)
	{
	}

	internal unsafe static std.PhotometryAllocator* PhotometryAllocatorConstruct(std.PhotometryAllocator* p)
	{
		return p;
	}

	[SpecialName]
	internal unsafe static std.PhotometryAllocator* PhotometryAllocatorAssign(std.PhotometryAllocator* p, std.PhotometryAllocator* _Right)
	{
		return p;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PhotometryIteratorEqual(std.PhotometryIterator* p, std.PhotometryIterator* _Right)
	{
		return *(int*)p == *(int*)_Right;
	}

	internal unsafe static std.PhotometryMutableIterator* PhotometryMutableIteratorConstruct(std.PhotometryMutableIterator* p, Calc.PhotometryData* _Parg, std._Container_base0* _Pvector)
	{
		*(Calc.PhotometryData**)p = _Parg;
		return p;
	}

	/// <summary>
	/// The capacity is the end-minus-first span divided by the 48-byte record size.
	/// </summary>
	internal unsafe static uint PhotometryVectorCapacity(std.PhotometryVector* p)
	{
		return (uint)((*(int*)((IntPtr)p + 8) - *(int*)p) / 48);
	}

	internal unsafe static uint PhotometryVectorSize(std.PhotometryVector* p)
	{
		return (uint)((*(int*)((IntPtr)p + 4) - *(int*)p) / 48);
	}

	/// <summary>
	/// 89478485 is uint.MaxValue / 48 rounded down.
	/// </summary>
	internal unsafe static uint PhotometryVectorMaxSize(std.PhotometryVector* p)
	{
		return 89478485u;
	}

	internal unsafe static void PhotometryVectorDestroyRange(std.PhotometryVector* p, Calc.PhotometryData* _First, Calc.PhotometryData* _Last)
	{
	}

	/// <summary>
	/// The same 1.5× growth as the other vectors: capacity 4 grows to 6, unless more is requested.
	/// </summary>
	internal unsafe static uint PhotometryVectorGrowTo(std.PhotometryVector* p, uint _Count)
	{
		uint capacity = (uint)((*(int*)((IntPtr)p + 8) - *(int*)p) / 48);
		uint growth = capacity >> 1;
		uint result;
		if (89478485u - growth < capacity)
		{
			result = 0u;
		}
		else
		{
			result = growth + capacity;
		}
		uint newCapacity = result;
		if (result < _Count)
		{
			newCapacity = _Count;
		}
		return newCapacity;
	}

	internal unsafe static void PhotometryAllocatorDeallocate(std.PhotometryAllocator* p, Calc.PhotometryData* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static std.PhotometryIterator* PhotometryIteratorConstruct(std.PhotometryIterator* p, Calc.PhotometryData* _Parg, std._Container_base0* _Pvector)
	{
		*(Calc.PhotometryData**)p = _Parg;
		return p;
	}

	internal unsafe static void PhotometryIteratorCompat(std.PhotometryIterator* p, std.PhotometryIterator* _Right)
	{
	}

	/// <summary>
	/// Delegates to AllocatePhotometryData; the trailing 0 is passed through unchanged.
	/// </summary>
	internal unsafe static Calc.PhotometryData* PhotometryAllocatorAllocate(std.PhotometryAllocator* p, uint _Count)
	{
		return AllocatePhotometryData(_Count, 0);
	}

	internal unsafe static uint PhotometryAllocatorMaxSize(std.PhotometryAllocator* p)
	{
		return 89478485u;
	}

	/// <summary>
	/// Moves the pointer by _Off records of 48 bytes.
	/// </summary>
	internal unsafe static std.PhotometryMutableIterator* PhotometryMutableIteratorAdvance(std.PhotometryMutableIterator* p, int _Off)
	{
		*(int*)p = *(int*)p + _Off * 48;
		return p;
	}

	internal unsafe static std.PhotometryIterator* PhotometryIteratorAdvance(std.PhotometryIterator* p, int _Off)
	{
		*(int*)p = *(int*)p + _Off * 48;
		return p;
	}

	internal unsafe static Calc.PhotometryData* PhotometryMove(Calc.PhotometryData* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// An empty tag value selects the non-scalar fill overload.
	/// </summary>
	internal unsafe static void PhotometryUninitializedFill(Calc.PhotometryData* _First, uint _Count, Calc.PhotometryData* _Pval, std.PhotometryAllocator* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Iter = default(std._Nonscalar_ptr_iterator_tag);
		PhotometryUninitializedFill(_First, _Count, _Pval, _Al, 0, _Iter);
	}

	/// <summary>
	/// Copies into raw memory using the allocator at offset 12 of the vector.
	/// </summary>
	internal unsafe static Calc.PhotometryData* PhotometryUninitializedMove(std.PhotometryVector* p, Calc.PhotometryData* _First, Calc.PhotometryData* _Last, Calc.PhotometryData* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Iter = default(std._Nonscalar_ptr_iterator_tag);
		return PhotometryUninitializedCopy(_First, _Last, _Ptr, (std.PhotometryAllocator*)((IntPtr)p + 12), 0, _Iter);
	}

	/// <summary>
	/// Photometry records have no teardown, so the destroy helpers here do nothing.
	/// </summary>
	internal unsafe static void PhotometryDestroyRange(Calc.PhotometryData* _First, Calc.PhotometryData* _Last, std.PhotometryAllocator* _Al)
	{
	}

	internal unsafe static Calc.PhotometryData* PhotometryForward(Calc.PhotometryData* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Calc.PhotometryData* PhotometryForwardMoved(Calc.PhotometryData* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns null; only the pointer type matters.
	/// </summary>
	internal unsafe static Calc.PhotometryData* PhotometryPointerCategory(Calc.PhotometryData* p)
	{
		return null;
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag PhotometryIteratorCategory(Calc.PhotometryData* p, Calc.PhotometryData* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Forwards to the tag overload with a default tag.
	/// </summary>
	internal unsafe static Calc.PhotometryData* PhotometryUninitializedCopy(Calc.PhotometryData* _First, Calc.PhotometryData* _Last, Calc.PhotometryData* _Dest, std.PhotometryAllocator* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Iter = default(std._Nonscalar_ptr_iterator_tag);
		return PhotometryUninitializedCopy(_First, _Last, _Dest, _Al, 0, _Iter);
	}

	internal unsafe static void PhotometryDestroyRange(Calc.PhotometryData* _First, Calc.PhotometryData* _Last, std.PhotometryAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static void PhotometryDestroy(std.PhotometryAllocator* _Alval, Calc.PhotometryData* _Pdest)
	{
	}

	internal unsafe static Calc.PhotometryData* PhotometryForwardCopy(Calc.PhotometryData* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void PhotometryAllocatorDestroy(std.PhotometryAllocator* p, Calc.PhotometryData* _Ptr)
	{
	}

	internal unsafe static Calc.PhotometryData* PhotometryForwardConst(Calc.PhotometryData* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void PhotometryDestroy(Calc.PhotometryData* _Ptr)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInDllMain()
	{
		// A DllMain reason of uint.MaxValue means the module is not inside DllMain. 1 is process
		// attach and 0 is process detach.
		return __native_dllmain_reason != uint.MaxValue;
	}

	/// <summary>
	/// Reason code 1 is process attach.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessAttach()
	{
		return __native_dllmain_reason == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessDetach()
	{
		return __native_dllmain_reason == 0;
	}

	/// <summary>
	/// Any reason other than uint.MaxValue means a vcclrit call is in progress.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInVcclrit()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Managed code may run outside DllMain, inside a vcclrit call, or in DllMain for a reason
	/// other than process attach or detach.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsManagedCodeAllowed()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
	}

	/// <summary>
	/// Keeps both the original load failure and the one raised while cleaning up after it.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to the shared module uninitializer list.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Reads the 16 bytes as a uint, two ushorts and eight single bytes, in that order, matching
	/// the GUID field layout.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Guid ToGuid(_GUID* guid)
	{
		Guid result = new Guid((uint)(*(int*)guid), *(ushort*)((IntPtr)guid + 4), *(ushort*)((IntPtr)guid + 6), *(byte*)((IntPtr)guid + 8), *(byte*)((IntPtr)guid + 9), *(byte*)((IntPtr)guid + 10), *(byte*)((IntPtr)guid + 11), *(byte*)((IntPtr)guid + 12), *(byte*)((IntPtr)guid + 13), *(byte*)((IntPtr)guid + 14), *(byte*)((IntPtr)guid + 15));
		return result;
	}

	/// <summary>
	/// Returns 0 regardless of cookie.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int DefaultDomainCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Initialization is needed when per-process work is still pending, or when native work is
	/// pending and native startup has not begun.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitializationNeeded()
	{
		if (HasPerProcess() && !InitializedPerProcess)
		{
			return true;
		}
		if (HasNative() && !InitializedNative && __native_startup_state == __enative_startup_state.__uninitialized)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns the Entered flag.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsModuleLoaded()
	{
		return Entered;
	}

	/// <summary>
	/// These reset helpers return one field each to its starting value, 0 or false.
	/// </summary>
	internal static void InitializeModuleInitialized()
	{
		moduleInitialized = 0;
	}

	internal static void InitializeModuleUninitialized()
	{
		moduleUninitialized = 0;
	}

	internal static void InitializeInitializedFlag()
	{
		initializedFlag = false;
	}

	internal static void InitializePerAppDomainState()
	{
		perAppDomainInitState = (CrtImplementationDetails.Progress.State)0;
	}

	internal static void InitializePerProcessState()
	{
		perProcessInitState = (CrtImplementationDetails.Progress.State)0;
	}

	internal static void InitializeVtablesState()
	{
		vtablesInitState = (CrtImplementationDetails.Progress.State)0;
	}

	internal static void InitializeNativeState()
	{
		nativeInitState = (CrtImplementationDetails.Progress.State)0;
	}

	/// <summary>
	/// The failure message is set before the work, so a failure in _InitializeDefaultAppDomain is
	/// reported as this stage.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* p)
	{
		HandleSetString((MessageHandle*)p, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		_InitializeDefaultAppDomain();
	}

	/// <summary>
	/// Sets the stage message, then subscribes DomainUnload to the module's unload events.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* p)
	{
		HandleSetString((MessageHandle*)p, "The C++ module failed to load during registration for the unload events.\n");
		EventHandler handler = new EventHandler(DomainUnload);
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Runs the app domain's exit callbacks.
	/// </summary>
	[SecurityCritical]
	internal static void UninitializeAppDomain()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal unsafe static int UninitializeDefaultDomain(void* cookie)
	{
		// The process-wide exit list runs first. The startup state is reset to uninitialized only
		// when InitializedNativeFromCCTOR shows the native runtime was started, so a later load
		// starts it again.
		_exit_callback();
		InitializedPerProcess = false;
		if (InitializedNativeFromCCTOR)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			InitializedNativeFromCCTOR = false;
		}
		InitializedNative = false;
		return 0;
	}

	/// <summary>
	/// Runs only for a module that was initialized and not already uninitialized.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[PrePrepareMethod]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (moduleInitialized != 0 && Interlocked.Exchange(ref moduleUninitialized, 1) == 0)
		{
			// The counter is decremented before the exit callbacks run. The domain that brings it
			// to zero runs UninitializeProcess after its own callbacks.
			bool lastDomain = Interlocked.Decrement(ref DomainCount) == 0;
			_app_exit_callback();
			if (lastDomain)
			{
				UninitializeProcess();
			}
		}
	}

	/// <summary>
	/// Undoes the domain count increment taken during load and runs the same exit steps as a normal
	/// unload.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void CleanupAfterLoadFailure(CrtImplementationDetails.LanguageSupport* p, Exception innerException)
	{
		try
		{
			bool lastDomain = Interlocked.Decrement(ref DomainCount) == 0;
			UninitializeAppDomain();
			if (lastDomain)
			{
				UninitializeProcess();
			}
		}
		catch (Exception nestedException)
		{
			// A failure during cleanup is wrapped together with the original load exception.
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// The LanguageSupport object's first word is a message handle.
	/// </summary>
	[SecurityCritical]
	internal unsafe static CrtImplementationDetails.LanguageSupport* LanguageSupportConstruct(CrtImplementationDetails.LanguageSupport* p)
	{
		HandleConstruct((MessageHandle*)p);
		return p;
	}

	[SecurityCritical]
	internal unsafe static void LanguageSupportDestruct(CrtImplementationDetails.LanguageSupport* p)
	{
		HandleDestruct((MessageHandle*)p);
	}

	/// <summary>
	/// Each initialization stage stores its own message in the handle. On failure that message
	/// becomes the text of the ModuleLoadException.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void LanguageSupportInitialize(CrtImplementationDetails.LanguageSupport* p)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			HandleSetString((MessageHandle*)p, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment sits in the finally of an empty try so that it and the flag are set
			// together, without being split by a thread abort.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref DomainCount);
				flag = true;
			}
			// Runs the initialization stages.
			_Initialize(p);
		}
		catch (Exception innerException)
		{
			// Cleanup happens only if the domain count was raised, so a failure before the
			// increment leaves the count alone.
			if (flag)
			{
				CleanupAfterLoadFailure(p, innerException);
			}
			// HandleGetString returns whichever stage message was set last.
			throw new CrtImplementationDetails.ModuleLoadException(HandleGetString((MessageHandle*)p), innerException);
		}
		catch
		{
			if (flag)
			{
				CleanupAfterLoadFailure(p, null);
			}
			throw new CrtImplementationDetails.ModuleLoadException(HandleGetString((MessageHandle*)p), null);
		}
	}

	/// <summary>
	/// Allocates a normal GCHandle with a null target and stores its native form in the handle's
	/// first word.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static MessageHandle* HandleConstruct(MessageHandle* p)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)p = intPtr.ToPointer();
		return p;
	}

	/// <summary>
	/// Frees the GCHandle and zeroes the stored word, so the handle must not be used afterwards.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void HandleDestruct(MessageHandle* p)
	{
		IntPtr intPtr = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)p = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static MessageHandle* HandleSetString(MessageHandle* p, string t)
	{
		IntPtr intPtr = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return p;
	}

	/// <summary>
	/// Returns the current target cast to string.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string HandleGetString(MessageHandle* p)
	{
		IntPtr intPtr = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Returns the stored handle boxed as a GCHandle, or null if none is stored.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetLockHandle()
	{
		if (lockHandle != null)
		{
			IntPtr ptr = new IntPtr(lockHandle);
			return (ValueType)GCHandle.FromIntPtr(ptr);
		}
		return null;
	}

	/// <summary>
	/// Clears the stored handle before storing the new lock object.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetLockObject(object value)
	{
		lockHandle = null;
		StoreLockObject(value);
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return LoadLockObject() != null;
	}

	/// <summary>
	/// The first reference creates a fresh lock object and starts the count at 0; every call then
	/// adds one.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void AddLockReference()
	{
		if (!IsLockInitialized())
		{
			lockHandle = null;
			StoreLockObject(new object());
			lockCount = 0;
		}
		lockCount++;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseLockReference()
	{
		lockCount--;
		// When the last reference is released, DestroyLockObject runs; AddLockReference and
		// ReleaseLockReference must be called in matching pairs.
		if (lockCount == 0)
		{
			DestroyLockObject();
		}
	}

	/// <summary>
	/// The lock object must exist; this does not check.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterLock()
	{
		Monitor.Enter(LoadLockObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(LoadLockObject());
	}

	/// <summary>
	/// Returns false without blocking when no lock object exists. TryExitLock mirrors this.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			Monitor.Enter(LoadLockObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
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

	/// <summary>
	/// Takes a reference and reports whether the lock object now exists.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return IsLockInitialized();
	}

	/// <summary>
	/// Behaves like ReleaseLockReference: the object is destroyed when the count reaches 0.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void DecrementLockReference()
	{
		lockCount--;
		if (lockCount == 0)
		{
			DestroyLockObject();
		}
	}

	/// <summary>
	/// Appends func to an exit list whose begin and end pointers are kept encoded. It returns 0 on
	/// success and -1 for a null func, an uninitialized lock or running out of memory.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		if (func == null)
		{
			return -1;
		}
		int result = -1;
		if (TryEnterLock())
		{
			try
			{
				try
				{
					// Both list pointers are decoded for use and re-encoded before they are stored
					// back.
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					int usedBytes = (int)((byte*)end - (byte*)begin);
					// The list is full when capacity − 1 is less than the used count: with
					// capacity 32 and 32 used, 31 < 32, so it grows.
					if (*__pexit_list_size - 1 < (uint)usedBytes >> 2)
					{
						try
						{
							uint sizeBytes = *__pexit_list_size * 4;
							// Grows by the current byte size, capped at 2048 bytes, and the entry
							// count by at most 512. With 32 entries: 128 bytes become 256, and the
							// capacity becomes 64.
							uint increment = (sizeBytes < 2048u) ? sizeBytes : 2048u;
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(sizeBytes + increment)));
							end = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
							begin = (delegate*<void>*)grown.ToPointer();
							uint count = *__pexit_list_size;
							uint countIncrement = (512u < count) ? 512u : count;
							*__pexit_list_size = count + countIncrement;
						}
						catch (OutOfMemoryException)
						{
							// If the larger reallocation fails, a smaller one adds 16 bytes, room
							// for 4 entries.
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4 + 16)));
							end = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
							begin = (delegate*<void>*)grown.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 4;
						}
					}
					*end = func;
					// The new function takes the slot at end; both pointers are then re-encoded
					// and stored.
					end++;
					*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
					*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
					result = 0;
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				// The lock is released whether or not the append succeeded.
				TryExitLock();
			}
		}
		return result;
	}

	/// <summary>
	/// Creates the exit list with 128 bytes, room for 32 four-byte entries. Begin equals end, so
	/// the list starts empty.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		int num = 0;
		if (InitializeLock())
		{
			IntPtr buffer = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)EncodePointer(buffer.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			num = 1;
		}
		return num;
	}

	/// <summary>
	/// Same setup for the per-app-domain list. It returns 1 even when the lock could not be
	/// initialized.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		if (InitializeLock())
		{
			IntPtr buffer = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(buffer.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// Any type in this assembly would identify the module. CrtImplementationDetails.ThisModule
		// is the one used.
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The value is taken as a metadata token of this module. It is resolved to a method handle and
	/// then to its native function pointer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
	}
}
