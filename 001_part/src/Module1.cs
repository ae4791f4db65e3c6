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
	[FixedAddressValueType]
	internal static int moduleUninitialized;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State nativeInitState;

	[FixedAddressValueType]
	internal static bool initializedFlag;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State perProcessInitState;

	[FixedAddressValueType]
	internal static int moduleInitialized;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State perAppDomainInitState;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State vtablesInitState;

	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	[FixedAddressValueType]
	internal unsafe static void* lockHandle;

	[FixedAddressValueType]
	internal static int lockCount;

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

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FacetIncref(std.locale.facet* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void OrphanAllIterators(std._Container_base0* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ThrowLengthError(sbyte* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ThrowOutOfRange(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* NativeAlloc(uint p0);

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

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetDistributionAngles(Graphs.IBasicLightDistribution* p0, double* p1, double* p2, double* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double GetIntensityAtAngle(Graphs.IBasicLightDistribution* p0, double p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double GetIntensity(Graphs.IBasicLightDistribution* p0, double p1, double p2, double p3, double p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetDistributionTexts(Graphs.IBasicLightDistribution* p0, std.av* p1, std.av* p2, std.av* p3, std.av* p4);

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

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ReadEulumdatBytes(byte* p0, int p1, Graphs.IEulumdat* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ReadEulumdatFile(std.av* p0, Graphs.IEulumdat* p1);

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool IsEulumdatFile(std.av* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawUgrDiagramToFile(Graphs.IBasicPhotometricData* p0, Graphs.UGRDiagSettings* p1, std.av* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawUgrDiagram(Graphs.IBasicPhotometricData* p0, Graphs.UGRDiagSettings* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawLuminanceDiagramToFile(Graphs.IBasicPhotometricData* p0, Graphs.LuminanceDiagSettings* p1, std.av* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawLuminanceDiagram(Graphs.IBasicPhotometricData* p0, Graphs.LuminanceDiagSettings* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawConeDiagramToFile(Graphs.IBasicLightDistribution* p0, Graphs.ConeDiagSettings* p1, std.av* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawConeDiagram(Graphs.IBasicLightDistribution* p0, Graphs.ConeDiagSettings* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawCartesianLdcToFile(Graphs.IBasicLightDistribution* p0, Graphs.CartLVKSettings* p1, std.av* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawCartesianLdc(Graphs.IBasicLightDistribution* p0, Graphs.CartLVKSettings* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawPolarLdcToFile(Graphs.IBasicLightDistribution* p0, Graphs.PolarLVKSettings* p1, std.av* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawPolarLdc(Graphs.IBasicLightDistribution* p0, Graphs.PolarLVKSettings* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ExportLightDistribution(Graphs.IBasicLightDistribution* p0, Graphs.FileFormatType p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3, void** p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeBuffer(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ReleaseBuffer(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetBufferData(void* p0, void** p1, uint* p2);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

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

	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool UtilizationGetPhotometryData(Calc.UtilizationCalc* p0, std.go* p1);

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

	[SpecialName]
	internal unsafe static std.locale* LocaleAssign(std.locale* f, std.locale* _Right)
	{
		// The facet pointer is copied and then its reference count is raised, so both locales hold
		// a counted reference.
		std.locale.facet* facet = *(std.locale.facet**)_Right;
		*(std.locale.facet**)f = facet;
		FacetIncref(facet);
		return f;
	}

	internal unsafe static void SystemErrorDestruct(std.system_error* f)
	{
		ExceptionDestruct((std.exception*)f);
	}

	internal unsafe static void IosFailureDestruct(std.ios_base.failure* f)
	{
		ExceptionDestruct((std.exception*)f);
	}

	internal unsafe static string ToManagedString(std.av* s)
	{
		// A length of zero returns the shared empty string without touching the buffer, so an
		// empty native string never becomes null on the managed side.
		if (*(int*)((IntPtr)s + 16) == 0)
		{
			return string.Empty;
		}
		char* ptr;
		// Wide strings use a small-buffer layout: the length sits at byte 16 and the capacity at
		// byte 20. A capacity of 8 or more means byte 0 holds a heap pointer; below that, the
		// characters are stored inline from byte 0. Every routine below that reads the characters
		// makes this same capacity test.
		if ((uint)(*(int*)((IntPtr)s + 20)) >= 8u)
		{
			ptr = *(char**)s;
		}
		else
		{
			ptr = (char*)s;
		}
		IntPtr ptr2 = new IntPtr(ptr);
		// This reads up to the first NUL character, not up to the stored length. It relies on the
		// buffer always being terminated, which StringSetSize and the constructors maintain.
		return Marshal.PtrToStringUni(ptr2);
	}

	internal unsafe static IEulumdat2 GetEulumdat2(Eulumdat2Adapter* f)
	{
		// Byte 4 of the adapter holds the IUnknown pointer of the managed extended-data object.
		// Every getter and setter below goes through it.
		IntPtr ptr = new IntPtr(*(int*)((IntPtr)f + 4));
		return (IEulumdat2)Marshal.GetObjectForIUnknown(ptr);
	}

	internal unsafe static int GetHasEulumdat2Data(Eulumdat2Adapter* f, bool* pVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*pVal = eulumdat.HasEulumdat2Data;
		return 0;
	}

	internal unsafe static int SetHasEulumdat2Data(Eulumdat2Adapter* f, [MarshalAs(UnmanagedType.U1)] bool newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.HasEulumdat2Data = newVal;
		return 0;
	}

	internal unsafe static int SetFamily(Eulumdat2Adapter* f, std.av* newVal)
	{
		string value = ToManagedString(newVal);
		IntPtr ptr3 = new IntPtr(*(int*)((IntPtr)f + 4));
		((IEulumdat2)Marshal.GetObjectForIUnknown(ptr3)).Family = value;
		return 0;
	}

	internal unsafe static int SetDescriptionText(Eulumdat2Adapter* f, ushort langid, std.av* newVal)
	{
		string text = ToManagedString(newVal);
		IntPtr ptr = new IntPtr(*(int*)((IntPtr)f + 4));
		IEulumdat2 eulumdat = (IEulumdat2)Marshal.GetObjectForIUnknown(ptr);
		eulumdat.set_DescriptionText(langid, text);
		return 0;
	}

	internal unsafe static int SetLocalizedText(Eulumdat2Adapter* f, ushort langid, std.av* newVal)
	{
		string text = ToManagedString(newVal);
		IntPtr ptr = new IntPtr(*(int*)((IntPtr)f + 4));
		IEulumdat2 eulumdat = (IEulumdat2)Marshal.GetObjectForIUnknown(ptr);
		eulumdat[langid] = text;
		return 0;
	}

	internal unsafe static int SetDrawingFilename(Eulumdat2Adapter* f, std.av* newVal)
	{
		string value = ToManagedString(newVal);
		IntPtr ptr3 = new IntPtr(*(int*)((IntPtr)f + 4));
		((IEulumdat2)Marshal.GetObjectForIUnknown(ptr3)).DrawingFilename = value;
		return 0;
	}

	internal unsafe static int SetImageFilename(Eulumdat2Adapter* f, std.av* newVal)
	{
		string value = ToManagedString(newVal);
		IntPtr ptr3 = new IntPtr(*(int*)((IntPtr)f + 4));
		((IEulumdat2)Marshal.GetObjectForIUnknown(ptr3)).ImageFilename = value;
		return 0;
	}

	internal unsafe static int GetLampType(Eulumdat2Adapter* f, Graphs.ElxLampType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*(int*)pVal = Convert.ToInt32(eulumdat.LampType);
		return 0;
	}

	internal unsafe static int SetLampType(Eulumdat2Adapter* f, Graphs.ElxLampType newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		// A direct cast between the two enum types, so their numeric values have to match member
		// for member.
		eulumdat.LampType = (ElxLampType)newVal;
		return 0;
	}

	internal unsafe static int SetLampTypeIlcos(Eulumdat2Adapter* f, std.av* newVal)
	{
		string value = ToManagedString(newVal);
		IntPtr ptr3 = new IntPtr(*(int*)((IntPtr)f + 4));
		((IEulumdat2)Marshal.GetObjectForIUnknown(ptr3)).LampTypeIlcos = value;
		return 0;
	}

	internal unsafe static int GetControlGear(Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*pVal = eulumdat.ControlGear;
		return 0;
	}

	internal unsafe static int SetControlGear(Eulumdat2Adapter* f, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.ControlGear = newVal;
		return 0;
	}

	internal unsafe static int GetNrLamps(Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*pVal = eulumdat.ElxNrLamps;
		return 0;
	}

	internal unsafe static int SetNrLamps(Eulumdat2Adapter* f, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.ElxNrLamps = newVal;
		return 0;
	}

	internal unsafe static int GetMountingPosition(Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*pVal = Convert.ToInt32(eulumdat.MountingPosition);
		return 0;
	}

	internal unsafe static int SetMountingPosition(Eulumdat2Adapter* f, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		// Enum.ToObject accepts any integer, including values that no named member has, so the
		// number from native code is stored exactly as given.
		eulumdat.MountingPosition = (ElxMountingPositions)Enum.ToObject(typeof(ElxMountingPositions), newVal);
		return 0;
	}

	internal unsafe static int GetMountingMode(Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*pVal = Convert.ToInt32(eulumdat.MountingMode);
		return 0;
	}

	internal unsafe static int SetMountingMode(Eulumdat2Adapter* f, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.MountingMode = (ElxMountingModes)Enum.ToObject(typeof(ElxMountingModes), newVal);
		return 0;
	}

	internal unsafe static int GetReflectorType(Eulumdat2Adapter* f, Graphs.ElxReflectorType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*(int*)pVal = Convert.ToInt32(eulumdat.ReflectorType);
		return 0;
	}

	internal unsafe static int SetReflectorType(Eulumdat2Adapter* f, Graphs.ElxReflectorType newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.ReflectorType = (ElxReflectorType)Enum.ToObject(typeof(ElxReflectorType), (int)newVal);
		return 0;
	}

	internal unsafe static int GetLouvreType(Eulumdat2Adapter* f, Graphs.ElxLouvreType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*(int*)pVal = Convert.ToInt32(eulumdat.LouvreType);
		return 0;
	}

	internal unsafe static int SetLouvreType(Eulumdat2Adapter* f, Graphs.ElxLouvreType newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.LouvreType = (ElxLouvreType)Enum.ToObject(typeof(ElxLouvreType), (int)newVal);
		return 0;
	}

	internal unsafe static int GetDiffuserType(Eulumdat2Adapter* f, Graphs.ElxDiffuserType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*(int*)pVal = Convert.ToInt32(eulumdat.DiffuserType);
		return 0;
	}

	internal unsafe static int SetDiffuserType(Eulumdat2Adapter* f, Graphs.ElxDiffuserType newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.DiffuserType = (ElxDiffuserType)Enum.ToObject(typeof(ElxDiffuserType), (int)newVal);
		return 0;
	}

	internal unsafe static int GetMaintenanceFactorCategory(Eulumdat2Adapter* f, Graphs.ElxMaintenanceFactorCategory* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*(int*)pVal = Convert.ToInt32(eulumdat.MaintenanceFactorCategory);
		return 0;
	}

	internal unsafe static int SetMaintenanceFactorCategory(Eulumdat2Adapter* f, Graphs.ElxMaintenanceFactorCategory newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.MaintenanceFactorCategory = (ElxMaintenanceFactorCategory)Enum.ToObject(typeof(ElxMaintenanceFactorCategory), (int)newVal);
		return 0;
	}

	internal unsafe static int GetElectricShockProtection(Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*pVal = eulumdat.ElectricShockProtection;
		return 0;
	}

	internal unsafe static int SetElectricShockProtection(Eulumdat2Adapter* f, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.ElectricShockProtection = newVal;
		return 0;
	}

	internal unsafe static int GetIngressProtection(Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*pVal = eulumdat.IngressProtection;
		return 0;
	}

	internal unsafe static int SetIngressProtection(Eulumdat2Adapter* f, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.IngressProtection = newVal;
		return 0;
	}

	internal unsafe static int GetTechnicalSafety(Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*pVal = Convert.ToInt32(eulumdat.TechnicalSafety);
		return 0;
	}

	internal unsafe static int SetTechnicalSafety(Eulumdat2Adapter* f, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.TechnicalSafety = (ElxTechnicalSafetyDefinitions)Enum.ToObject(typeof(ElxTechnicalSafetyDefinitions), newVal);
		return 0;
	}

	internal unsafe static int GetShockProtectionEnergy(Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*pVal = eulumdat.ShockProtectionEnergy;
		return 0;
	}

	internal unsafe static int SetShockProtectionEnergy(Eulumdat2Adapter* f, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.ShockProtectionEnergy = newVal;
		return 0;
	}

	internal unsafe static int GetGlowWireTestTemperature(Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*pVal = eulumdat.GlowWireTestTemperature;
		return 0;
	}

	internal unsafe static int SetGlowWireTestTemperature(Eulumdat2Adapter* f, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.GlowWireTestTemperature = newVal;
		return 0;
	}

	internal unsafe static int GetElxSymmetry(Eulumdat2Adapter* f, Graphs.ElxSymmetry* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*(int*)pVal = Convert.ToInt32(eulumdat.ELXSymmetry);
		return 0;
	}

	internal unsafe static int SetElxSymmetry(Eulumdat2Adapter* f, Graphs.ElxSymmetry newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.ELXSymmetry = (ElxSymmetry)Enum.ToObject(typeof(ElxSymmetry), (int)newVal);
		return 0;
	}

	internal unsafe static int GetFluxDistribution(Eulumdat2Adapter* f, Graphs.ElxFluxDistribution* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*(int*)pVal = Convert.ToInt32(eulumdat.FluxDistribution);
		return 0;
	}

	internal unsafe static int SetFluxDistribution(Eulumdat2Adapter* f, Graphs.ElxFluxDistribution newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.FluxDistribution = (ElxFluxDistribution)Enum.ToObject(typeof(ElxFluxDistribution), (int)newVal);
		return 0;
	}

	internal unsafe static int GetLuminanceDistribution(Eulumdat2Adapter* f, Graphs.ElxLuminanceDistribution* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*(int*)pVal = Convert.ToInt32(eulumdat.LuminanceDistribution);
		return 0;
	}

	internal unsafe static int SetLuminanceDistribution(Eulumdat2Adapter* f, Graphs.ElxLuminanceDistribution newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.LuminanceDistribution = (ElxLuminanceDistribution)Enum.ToObject(typeof(ElxLuminanceDistribution), (int)newVal);
		return 0;
	}

	internal unsafe static int GetShape(Eulumdat2Adapter* f, Graphs.ElxShape* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*(int*)pVal = Convert.ToInt32(eulumdat.Shape);
		return 0;
	}

	internal unsafe static int SetShape(Eulumdat2Adapter* f, Graphs.ElxShape newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.Shape = (ElxShape)Enum.ToObject(typeof(ElxShape), (int)newVal);
		return 0;
	}

	internal unsafe static int GetDimensionalSuitability(Eulumdat2Adapter* f, Graphs.ElxDimensionalSuitability* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*(int*)pVal = Convert.ToInt32(eulumdat.DimensionalSuitability);
		return 0;
	}

	internal unsafe static int SetDimensionalSuitability(Eulumdat2Adapter* f, Graphs.ElxDimensionalSuitability newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.DimensionalSuitability = (ElxDimensionalSuitability)Enum.ToObject(typeof(ElxDimensionalSuitability), (int)newVal);
		return 0;
	}

	internal unsafe static int GetSpecificSuitability(Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IEulumdat2 eulumdat = GetEulumdat2(f);
		*pVal = Convert.ToInt32(eulumdat.SpecificSuitability);
		return 0;
	}

	internal unsafe static int SetSpecificSuitability(Eulumdat2Adapter* f, int newVal)
	{
		IEulumdat2 eulumdat = GetEulumdat2(f);
		eulumdat.SpecificSuitability = (ElxSpecificSuitabilities)Enum.ToObject(typeof(ElxSpecificSuitabilities), newVal);
		return 0;
	}

	[SpecialName]
	internal unsafe static std.av* StringConstruct(std.av* f, std.av* _Right)
	{
		*(int*)((IntPtr)f + 20) = 7;
		*(int*)((IntPtr)f + 16) = 0;
		*(ushort*)f = 0;
		sh(f, _Right, 0u, uint.MaxValue);
		return f;
	}

	internal unsafe static std.av* StringConstruct(std.av* f)
	{
		*(int*)((IntPtr)f + 20) = 7;
		*(int*)((IntPtr)f + 16) = 0;
		*(ushort*)f = 0;
		return f;
	}

	internal unsafe static std.av* StringConstruct(std.av* f, char* _Ptr)
	{
		*(int*)((IntPtr)f + 20) = 7;
		*(int*)((IntPtr)f + 16) = 0;
		*(ushort*)f = 0;
		uint num = CharLength(_Ptr);
		sh(f, _Ptr, num);
		return f;
	}

	internal unsafe static std.av* StringMoveConstruct(std.av* f, std.av* _Right)
	{
		*(int*)((IntPtr)f + 20) = 7;
		*(int*)((IntPtr)f + 16) = 0;
		*(ushort*)f = 0;
		StringAssignMove(f, _Right);
		return f;
	}

	internal unsafe static std.av* StringMoveAssign(std.av* f, std.av* _Right)
	{
		return StringAssignMove(f, _Right);
	}

	internal unsafe static void StringTidy(std.av* f)
	{
		// Only a capacity of 8 or more owns heap memory. Calling delete on an inline string would
		// free part of the object itself.
		if ((uint)(*(int*)((IntPtr)f + 20)) >= 8u)
		{
			delete(*(void**)f);
		}
		*(int*)((IntPtr)f + 20) = 7;
		*(int*)((IntPtr)f + 16) = 0;
		*(ushort*)f = 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringIsEmpty(std.av* f)
	{
		return *(int*)((IntPtr)f + 16) == 0;
	}

	[SpecialName]
	internal unsafe static std.bq* StringValAssign(std.bq* f, std.bq* h)
	{
		return f;
	}

	internal unsafe static std.av* StringAssignMove(std.av* f, std.av* _Right)
	{
		// Self-assignment is skipped. Otherwise the tidy step just below would free the very
		// buffer that is about to be read.
		if (f != _Right)
		{
			if ((uint)(*(int*)((IntPtr)f + 20)) >= 8u)
			{
				delete(*(void**)f);
			}
			*(int*)((IntPtr)f + 20) = 7;
			*(int*)((IntPtr)f + 16) = 0;
			*(ushort*)f = 0;
			// With a capacity below 8, the characters live inside the source object itself, so
			// they have to be copied. The byte count is length * 2 + 2 so the terminator comes
			// along; for example, a length of 5 copies 12 bytes.
			if ((uint)(*(int*)((IntPtr)_Right + 20)) < 8u)
			{
				memmove(f, _Right, (uint)(*(int*)((IntPtr)_Right + 16) * 2 + 2));
			}
			else
			{
				*(int*)f = *(int*)_Right;
				*(int*)_Right = 0;
			}
			*(int*)((IntPtr)f + 16) = *(int*)((IntPtr)_Right + 16);
			*(int*)((IntPtr)f + 20) = *(int*)((IntPtr)_Right + 20);
			*(int*)((IntPtr)_Right + 16) = 0;
			*(int*)((IntPtr)_Right + 20) = 0;
		}
		return f;
	}

	internal unsafe static std.av* StringAssignCString(std.av* f, char* _Ptr)
	{
		uint num = CharLength(_Ptr);
		return sh(f, _Ptr, num);
	}

	internal unsafe static std.bw* StringValConstruct(std.bw* f, std.bs* _Al)
	{
		return f;
	}

	internal unsafe static void StringValDestruct(std.bw* f)
	{
	}

	internal unsafe static std.bs* WideAllocatorConstruct(std.bs* f)
	{
		return f;
	}

	[SpecialName]
	internal unsafe static std.bs* WideAllocatorAssign(std.bs* f, std.bs* h)
	{
		return f;
	}

	internal unsafe static std.av* StringCopyAssign(std.av* f, std.av* _Right)
	{
		return sh(f, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static std.bs* GetStringAllocator(std.av* f, std.bs* h)
	{
		return h;
	}

	internal unsafe static void StringSetSize(std.av* f, uint _Newsize)
	{
		*(int*)((IntPtr)f + 16) = (int)_Newsize;
		char* ptr;
		if ((uint)(*(int*)((IntPtr)f + 20)) >= 8u)
		{
			ptr = *(char**)f;
		}
		else
		{
			ptr = (char*)f;
		}
		*(ushort*)((byte*)ptr + _Newsize * 2u) = 0;
	}

	internal unsafe static void WideAllocatorDeallocate(std.bs* f, char* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static std.av* StringCopyFrom(std.av* f, std.av* _Right)
	{
		return sh(f, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static uint StringMaxSize(std.av* f)
	{
		return 2147483646u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringContains(std.av* f, char* _Ptr)
	{
		if (_Ptr != null)
		{
			uint num = (uint)(*(int*)((IntPtr)f + 20));
			char* ptr;
			if (num >= 8u)
			{
				ptr = *(char**)f;
			}
			else
			{
				ptr = (char*)f;
			}
			if (_Ptr >= ptr)
			{
				char* ptr2;
				if (num >= 8u)
				{
					ptr2 = *(char**)f;
				}
				else
				{
					ptr2 = (char*)f;
				}
				// True only when _Ptr falls in [data, data + length), i.e. it points into this
				// string's own characters. A null pointer, or one just past the end, gives false.
				// Callers use this to detect copying from a string into itself.
				if (ptr2 + *(int*)((IntPtr)f + 16) > _Ptr)
				{
					return true;
				}
			}
		}
		return false;
	}

	internal unsafe static char* WideAllocatorAllocate(std.bs* f, uint _Count)
	{
		return wh(_Count, 0);
	}

	internal unsafe static uint WideAllocatorMaxSize(std.bs* f)
	{
		return 2147483647u;
	}

	internal unsafe static int GetSymmetry(ca* f, Graphs.LDTSymmetry* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		// Byte 4 of every wrapper holds the raw IUnknown pointer of the managed object.
		// Marshal.GetObjectForIUnknown turns it back into the runtime object that the property
		// read is forwarded to.
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*(int*)pVal = Convert.ToInt32(basicLightDistribution.Symmetry);
		return 0;
	}

	internal unsafe static int GetIsAbsolutePhotometry(ca* f, bool* bVal)
	{
		// This getter has no null check on the out pointer, unlike GetSymmetry above.
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*bVal = basicLightDistribution.IsAbsolutePhotometry;
		return 0;
	}

	internal unsafe static int GetTotalFlux(ca* f, double* pVal)
	{
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicLightDistribution.TotalFlux;
		return 0;
	}

	internal unsafe static int GetCPlanes(ca* f, int* pnPlanes, float** ppPlanes)
	{
		if (pnPlanes == null)
		{
			// -2147467261 is the HRESULT E_POINTER. Each out-pointer is checked before any managed
			// call, so a null argument fails without side effects.
			return -2147467261;
		}
		if (ppPlanes == null)
		{
			return -2147467261;
		}
		float[] cPlanes = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)))).CPlanes;
		uint num = (uint)cPlanes.Length;
		uint num2;
		// For 0x3FFFFFFF elements or fewer, count * 4 still fits in 32 bits. For a larger count,
		// uint.MaxValue is requested instead, so the allocation fails rather than wrapping round
		// to a small block. For example, 36 C planes need 144 bytes.
		if (num <= 1073741823u)
		{
			num2 = num << 2;
		}
		else
		{
			num2 = uint.MaxValue;
		}
		*ppPlanes = (float*)NativeAlloc(num2);
		*pnPlanes = cPlanes.Length;
		IntPtr destination = new IntPtr(*ppPlanes);
		Marshal.Copy(cPlanes, 0, destination, cPlanes.Length);
		return 0;
	}

	internal unsafe static int GetGAngles(ca* f, int* pnAngles, float** ppAngles)
	{
		if (pnAngles == null)
		{
			return -2147467261;
		}
		if (ppAngles == null)
		{
			return -2147467261;
		}
		float[] gAngles = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)))).GAngles;
		uint num = (uint)gAngles.Length;
		uint num2;
		if (num <= 1073741823u)
		{
			num2 = num << 2;
		}
		else
		{
			num2 = uint.MaxValue;
		}
		*ppAngles = (float*)NativeAlloc(num2);
		*pnAngles = gAngles.Length;
		IntPtr destination = new IntPtr(*ppAngles);
		Marshal.Copy(gAngles, 0, destination, gAngles.Length);
		return 0;
	}

	internal unsafe static int GetIntensityValues(ca* f, int* pnCPlanes, int* pnGAngles, float** ppValues)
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
		// The COM object is fetched again for each property. Each call goes through the same
		// pointer stored at byte 4 of the wrapper.
		IBasicLightDistribution obj = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pnCPlanes = obj.CPlanes.Length;
		IBasicLightDistribution obj2 = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pnGAngles = obj2.GAngles.Length;
		float[] iValues = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)))).IValues;
		// The buffer is sized as planes x angles, so the values are treated as one block of
		// planes, each holding every angle. For example, 24 planes x 19 angles = 456 floats = 1824
		// bytes.
		uint num = (uint)(*pnCPlanes * *pnGAngles);
		uint num2;
		if (num <= 1073741823u)
		{
			num2 = num << 2;
		}
		else
		{
			num2 = uint.MaxValue;
		}
		void* value = NativeAlloc(num2);
		*ppValues = (float*)value;
		IntPtr destination = new IntPtr(value);
		Marshal.Copy(iValues, 0, destination, iValues.Length);
		return 0;
	}

	internal unsafe static int GetLumLength(cc* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicPhotometricData.LumLength;
		return 0;
	}

	internal unsafe static int GetLumWidth(cc* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicPhotometricData.LumWidth;
		return 0;
	}

	internal unsafe static int GetLumHeightC0(cc* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicPhotometricData.LumHeightC0;
		return 0;
	}

	internal unsafe static int GetLumHeightC90(cc* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicPhotometricData.LumHeightC90;
		return 0;
	}

	internal unsafe static int GetLumHeightC180(cc* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicPhotometricData.LumHeightC180;
		return 0;
	}

	internal unsafe static int GetLumHeightC270(cc* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicPhotometricData.LumHeightC270;
		return 0;
	}

	internal unsafe static int GetIdentification(cd* f, std.av* pVal)
	{
		// Copies the whole of the identification string at byte 12. The arguments 0 and
		// uint.MaxValue select the full source range.
		sh(pVal, (std.av*)((IntPtr)f + 12), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetIdentification(cd* f, std.av* newVal)
	{
		sh((std.av*)((IntPtr)f + 12), newVal, 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int GetLdtType(cd* f, Graphs.LDTType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*(int*)pVal = *(int*)((IntPtr)f + 40);
		return 0;
	}

	internal unsafe static int SetLdtType(cd* f, Graphs.LDTType pVal)
	{
		*(int*)((IntPtr)f + 40) = (int)pVal;
		return 0;
	}

	internal unsafe static int SetSymmetry(cd* f, Graphs.LDTSymmetry pVal)
	{
		*(int*)((IntPtr)f + 44) = (int)pVal;
		return 0;
	}

	internal unsafe static int GetCPlaneCount(cd* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = (*(int*)((IntPtr)f + 376) - *(int*)((IntPtr)f + 372)) >> 2;
		return 0;
	}

	internal unsafe static int GetCPlaneDistance(cd* f, float* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(float*)((IntPtr)f + 52);
		return 0;
	}

	internal unsafe static int SetCPlaneDistance(cd* f, float pVal)
	{
		*(float*)((IntPtr)f + 52) = pVal;
		return 0;
	}

	internal unsafe static int GetGAngleCount(cd* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = (*(int*)((IntPtr)f + 392) - *(int*)((IntPtr)f + 388)) >> 2;
		return 0;
	}

	internal unsafe static int GetGAngleDistance(cd* f, float* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(float*)((IntPtr)f + 60);
		return 0;
	}

	internal unsafe static int SetGAngleDistance(cd* f, float pVal)
	{
		*(float*)((IntPtr)f + 60) = pVal;
		return 0;
	}

	internal unsafe static int GetReportNumber(cd* f, std.av* pVal)
	{
		sh(pVal, (std.av*)((IntPtr)f + 64), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetReportNumber(cd* f, std.av* pVal)
	{
		sh((std.av*)((IntPtr)f + 64), pVal, 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int GetLuminaireName(cd* f, std.av* pVal)
	{
		sh(pVal, (std.av*)((IntPtr)f + 92), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetLuminaireName(cd* f, std.av* pVal)
	{
		sh((std.av*)((IntPtr)f + 92), pVal, 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int GetLuminaireNumber(cd* f, std.av* pVal)
	{
		sh(pVal, (std.av*)((IntPtr)f + 120), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetLuminaireNumber(cd* f, std.av* pVal)
	{
		sh((std.av*)((IntPtr)f + 120), pVal, 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int GetFileName(cd* f, std.av* pVal)
	{
		sh(pVal, (std.av*)((IntPtr)f + 148), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetFileName(cd* f, std.av* pVal)
	{
		sh((std.av*)((IntPtr)f + 148), pVal, 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int GetDateUser(cd* f, std.av* pVal)
	{
		sh(pVal, (std.av*)((IntPtr)f + 176), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetDateUser(cd* f, std.av* pVal)
	{
		sh((std.av*)((IntPtr)f + 176), pVal, 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int GetLength(cd* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)f + 208);
		return 0;
	}

	internal unsafe static int SetLength(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 208) = pVal;
		return 0;
	}

	internal unsafe static int GetWidth(cd* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)f + 216);
		return 0;
	}

	internal unsafe static int SetWidth(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 216) = pVal;
		return 0;
	}

	internal unsafe static int GetHeight(cd* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)f + 224);
		return 0;
	}

	internal unsafe static int SetHeight(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 224) = pVal;
		return 0;
	}

	internal unsafe static int SetLuminousAreaLength(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 232) = pVal;
		return 0;
	}

	internal unsafe static int SetLuminousAreaWidth(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 240) = pVal;
		return 0;
	}

	internal unsafe static int SetLuminousAreaHeightC0(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 248) = pVal;
		return 0;
	}

	internal unsafe static int SetLuminousAreaHeightC90(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 256) = pVal;
		return 0;
	}

	internal unsafe static int SetLuminousAreaHeightC180(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 264) = pVal;
		return 0;
	}

	internal unsafe static int SetLuminousAreaHeightC270(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 272) = pVal;
		return 0;
	}

	internal unsafe static int GetDownwardFluxFraction(cd* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)f + 280);
		return 0;
	}

	internal unsafe static int SetDownwardFluxFraction(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 280) = pVal;
		return 0;
	}

	internal unsafe static int GetLightOutputRatio(cd* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)f + 288);
		return 0;
	}

	internal unsafe static int SetLightOutputRatio(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 288) = pVal;
		return 0;
	}

	internal unsafe static int GetConversionFactor(cd* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)f + 296);
		return 0;
	}

	internal unsafe static int SetConversionFactor(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 296) = pVal;
		return 0;
	}

	internal unsafe static int GetTiltAngle(cd* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(double*)((IntPtr)f + 304);
		return 0;
	}

	internal unsafe static int SetTiltAngle(cd* f, double pVal)
	{
		*(double*)((IntPtr)f + 304) = pVal;
		return 0;
	}

	internal unsafe static int GetEquipmentCount(cd* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = (*(int*)((IntPtr)f + 320) - *(int*)((IntPtr)f + 316)) / 80;
		return 0;
	}

	internal unsafe static int SetEquipmentCount(cd* f, int pVal)
	{
		// Resizes the equipment vector to pVal entries. The value is passed unsigned, so a
		// negative count becomes a very large one.
		wp((std.ce*)((IntPtr)f + 316), (uint)pVal);
		return 0;
	}

	internal unsafe static int GetEquipmentLampType(cd* f, int Index, std.av* pVal)
	{
		// Entry Index starts at begin + Index * 80. Its lamp-type string sits at byte 4 of the
		// entry and its colour string at byte 40. The index is not range-checked here.
		sh(pVal, (std.av*)(Index * 80 + *(int*)((IntPtr)f + 316) + 4), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetEquipmentLampType(cd* f, int Index, std.av* pVal)
	{
		sh((std.av*)(Index * 80 + *(int*)((IntPtr)f + 316) + 4), pVal, 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int GetEquipmentColour(cd* f, int Index, std.av* pVal)
	{
		sh(pVal, (std.av*)(Index * 80 + *(int*)((IntPtr)f + 316) + 40), 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetEquipmentColour(cd* f, int Index, std.av* pVal)
	{
		sh((std.av*)(Index * 80 + *(int*)((IntPtr)f + 316) + 40), pVal, 0u, uint.MaxValue);
		return 0;
	}

	internal unsafe static int SetPrimaryFlag(cd* f, [MarshalAs(UnmanagedType.U1)] bool pVal)
	{
		*(bool*)((IntPtr)f + 404) = pVal;
		return 0;
	}

	internal unsafe static int GetPrimaryFlag(cd* f, bool* bVal)
	{
		if (bVal == null)
		{
			return -2147467261;
		}
		*(byte*)bVal = *(byte*)((IntPtr)f + 404);
		return 0;
	}

	internal unsafe static int SetSecondaryFlag(cd* f, [MarshalAs(UnmanagedType.U1)] bool pVal)
	{
		*(bool*)((IntPtr)f + 424) = pVal;
		return 0;
	}

	internal unsafe static int GetSecondaryFlag(cd* f, bool* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*(byte*)pVal = *(byte*)((IntPtr)f + 424);
		return 0;
	}

	internal unsafe static std.bs* ForwardAllocator(std.bs* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.av* ForwardString(std.av* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideAllocatorNotEqual(std.bs* _Left, std.bs* _Right)
	{
		return false;
	}

	internal unsafe static std.ce* EquipmentVectorConstruct(std.ce* f)
	{
		*(int*)f = 0;
		*(int*)((IntPtr)f + 4) = 0;
		*(int*)((IntPtr)f + 8) = 0;
		return f;
	}

	internal unsafe static void EquipmentVectorDestruct(std.ce* f)
	{
		EquipmentVectorTidy(f);
	}

	internal unsafe static uint EquipmentVectorSize(std.ce* f)
	{
		// Entries in use: (end - begin) / 80.
		return (uint)((*(int*)((IntPtr)f + 4) - *(int*)f) / 80);
	}

	internal unsafe static StdEquipment* EquipmentVectorAt(std.ce* f, uint _Pos)
	{
		// No bounds check; _Pos must be below the size.
		return (StdEquipment*)(*(byte**)f + _Pos * 80u);
	}

	internal unsafe static void EquipmentVectorPushBack(std.ce* f, StdEquipment* _Val)
	{
		StdEquipment* last = *(StdEquipment**)((IntPtr)f + 4);
		// When _Val points inside this vector, its index is saved first. Growing may move the
		// storage, and the element pointer is rebuilt from the new base afterwards.
		if (_Val < last && *(StdEquipment**)f <= _Val)
		{
			int index = (int)(((byte*)_Val - *(byte**)f) / 80);
			// The vector is full when end equals the capacity pointer at byte 8. Only then is it
			// grown by at least one element.
			if ((int)last == *(int*)((IntPtr)f + 8))
			{
				xe(f, 1u);
			}
			StdEquipment* source = (StdEquipment*)(*(byte**)f + index * 80);
			StdEquipment* ptr = *(StdEquipment**)((IntPtr)f + 4);
			bool flag = false;
			try
			{
				if (ptr != null)
				{
					// Copy-constructs in place at the current end. The end pointer advances by 80
					// bytes only after construction succeeds.
					pt(ptr, source);
				}
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					// This is the no-op placement delete. It runs only if the copy constructor
					// threw, and it frees nothing.
					delete(ptr, ptr);
				}
			}
			*(int*)((IntPtr)f + 4) = *(int*)((IntPtr)f + 4) + 80;
			return;
		}
		if ((int)last == *(int*)((IntPtr)f + 8))
		{
			xe(f, 1u);
		}
		StdEquipment* ptr3 = *(StdEquipment**)((IntPtr)f + 4);
		bool flag2 = false;
		try
		{
			if (ptr3 != null)
			{
				pt(ptr3, _Val);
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
		*(int*)((IntPtr)f + 4) = *(int*)((IntPtr)f + 4) + 80;
	}

	internal unsafe static std.cf* FloatVectorConstruct(std.cf* f)
	{
		*(int*)f = 0;
		*(int*)((IntPtr)f + 4) = 0;
		*(int*)((IntPtr)f + 8) = 0;
		return f;
	}

	internal unsafe static void FloatVectorDestruct(std.cf* f)
	{
		// Floats need no per-element destruction, so only the block is freed.
		if (*(int*)f != 0)
		{
			OrphanAllIterators((std._Container_base0*)f);
			delete(*(void**)f);
		}
		*(int*)f = 0;
		*(int*)((IntPtr)f + 4) = 0;
		*(int*)((IntPtr)f + 8) = 0;
	}

	internal unsafe static uint FloatVectorSize(std.cf* f)
	{
		return (uint)((*(int*)((IntPtr)f + 4) - *(int*)f) >> 2);
	}

	internal unsafe static float* FloatVectorAt(std.cf* f, uint _Pos)
	{
		return (float*)(*(byte**)f + _Pos * 4u);
	}

	internal unsafe static IEulumdat GetEulumdat(cd* f)
	{
		IntPtr ptr = new IntPtr(*(int*)((IntPtr)f + 4));
		return (IEulumdat)Marshal.GetObjectForIUnknown(ptr);
	}

	internal unsafe static IEulumdatEquipment GetEquipment(cd* f, int index)
	{
		int num = 0;
		// A linear walk that returns the entry at position index. A negative or too-large index
		// runs off the end and returns null. The enumerator is disposed on every path, including
		// the early return.
		IEnumerator<IEulumdatEquipment> enumerator = GetEulumdat(f).StdEquipments.GetEnumerator();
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
			if (enumerator != null)
			{
				enumerator.Dispose();
			}
		}
		return null;
	}

	internal unsafe static std.ck* EquipmentVectorBegin(std.ce* f, std.ck* h)
	{
		*(int*)h = *(int*)f;
		return h;
	}

	internal unsafe static std.ck* EquipmentVectorEnd(std.ce* f, std.ck* h)
	{
		*(int*)h = *(int*)((IntPtr)f + 4);
		return h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EquipmentVectorContains(std.ce* f, StdEquipment* _Ptr)
	{
		return _Ptr < *(StdEquipment**)((IntPtr)f + 4) && *(StdEquipment**)f <= _Ptr;
	}

	internal unsafe static void EquipmentVectorTidy(std.ce* f)
	{
		if (*(int*)f != 0)
		{
			OrphanAllIterators((std._Container_base0*)f);
			StdEquipment* ptr = *(StdEquipment**)((IntPtr)f + 4);
			StdEquipment* ptr2 = *(StdEquipment**)f;
			if (ptr2 != ptr)
			{
				do
				{
					// Each of the 80-byte entries is destroyed before the block is freed, because
					// the entries own heap strings.
					wl(ptr2);
					ptr2 = (StdEquipment*)((byte*)ptr2 + 80);
				}
				while (ptr2 != ptr);
			}
			// After freeing, all three pointers are zeroed, so a second tidy or destruct finds
			// begin == 0 and does nothing.
			delete(*(void**)f);
		}
		*(int*)f = 0;
		*(int*)((IntPtr)f + 4) = 0;
		*(int*)((IntPtr)f + 8) = 0;
	}

	internal unsafe static void EquipmentVectorOrphanRange(std.ce* f, StdEquipment* h, StdEquipment* r)
	{
	}

	internal unsafe static std.cl* EquipmentValConstruct(std.cl* f, std.cg* _Al)
	{
		*(int*)f = 0;
		*(int*)((IntPtr)f + 4) = 0;
		*(int*)((IntPtr)f + 8) = 0;
		return f;
	}

	internal unsafe static void EquipmentValDestruct(std.cl* f)
	{
	}

	internal unsafe static std.cg* EquipmentAllocatorConstruct(std.cg* f)
	{
		return f;
	}

	[SpecialName]
	internal unsafe static std.cg* EquipmentAllocatorAssign(std.cg* f, std.cg* h)
	{
		return f;
	}

	internal unsafe static std.cm* FloatVectorBegin(std.cf* f, std.cm* h)
	{
		*(int*)h = *(int*)f;
		return h;
	}

	internal unsafe static std.cm* FloatVectorEnd(std.cf* f, std.cm* h)
	{
		*(int*)h = *(int*)((IntPtr)f + 4);
		return h;
	}

	internal unsafe static void FloatVectorTidy(std.cf* f)
	{
		if (*(int*)f != 0)
		{
			OrphanAllIterators((std._Container_base0*)f);
			delete(*(void**)f);
		}
		*(int*)f = 0;
		*(int*)((IntPtr)f + 4) = 0;
		*(int*)((IntPtr)f + 8) = 0;
	}

	internal unsafe static std.FloatVal* FloatValConstruct(std.FloatVal* f, std.ci* _Al)
	{
		*(int*)f = 0;
		*(int*)((IntPtr)f + 4) = 0;
		*(int*)((IntPtr)f + 8) = 0;
		return f;
	}

	internal unsafe static void FloatValDestruct(std.FloatVal* f)
	{
	}

	internal unsafe static std.ci* FloatAllocatorConstruct(std.ci* f)
	{
		return f;
	}

	[SpecialName]
	internal unsafe static std.ci* FloatAllocatorAssign(std.ci* f, std.ci* h)
	{
		return f;
	}

	internal unsafe static uint EquipmentVectorCapacity(std.ce* f)
	{
		return (uint)((*(int*)((IntPtr)f + 8) - *(int*)f) / 80);
	}

	internal unsafe static uint EquipmentVectorMaxSize(std.ce* f)
	{
		// 53687091 is 0xFFFFFFFF / 80, the largest number of 80-byte entries whose byte size still
		// fits in 32 bits.
		return 53687091u;
	}

	internal unsafe static void EquipmentVectorDestroyRange(std.ce* f, StdEquipment* _First, StdEquipment* _Last)
	{
		StdEquipment* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				wl(ptr);
			}
			while ((ptr = (StdEquipment*)((byte*)ptr + 80)) != _Last);
		}
	}

	internal unsafe static uint EquipmentVectorGrowTo(std.ce* f, uint _Count)
	{
		// Growth adds half the current capacity; for example, 10 becomes 15. If that would pass
		// the maximum, the result is 0 and the requested count is used instead. A request larger
		// than the grown value always wins.
		uint num = (uint)((*(int*)((IntPtr)f + 8) - *(int*)f) / 80);
		uint num2 = num >> 1;
		uint result;
		if (53687091u - num2 < num)
		{
			result = 0u;
		}
		else
		{
			result = num2 + num;
		}
		uint num3 = result;
		if (result < _Count)
		{
			num3 = _Count;
		}
		return num3;
	}

	internal unsafe static void EquipmentAllocatorDeallocate(std.cg* f, StdEquipment* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static uint FloatVectorCapacity(std.cf* f)
	{
		return (uint)((*(int*)((IntPtr)f + 8) - *(int*)f) >> 2);
	}

	internal unsafe static uint FloatVectorMaxSize(std.cf* f)
	{
		// 1073741823 is 0xFFFFFFFF / 4, the limit for 4-byte floats.
		return 1073741823u;
	}

	internal unsafe static void FloatVectorDestroyRange(std.cf* f, float* _First, float* _Last)
	{
	}

	internal unsafe static uint FloatVectorGrowTo(std.cf* f, uint _Count)
	{
		uint num = (uint)((*(int*)((IntPtr)f + 8) - *(int*)f) >> 2);
		uint num2 = num >> 1;
		uint result;
		if (1073741823u - num2 < num)
		{
			result = 0u;
		}
		else
		{
			result = num2 + num;
		}
		uint num3 = result;
		if (result < _Count)
		{
			num3 = _Count;
		}
		return num3;
	}

	internal unsafe static void FloatAllocatorDeallocate(std.ci* f, float* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static std.ck* EquipmentIteratorConstruct(std.ck* f, StdEquipment* _Parg, std._Container_base0* _Pvector)
	{
		*(StdEquipment**)f = _Parg;
		return f;
	}

	internal unsafe static std.ck* EquipmentIteratorAdvance(std.ck* f, int _Off)
	{
		*(int*)f = *(int*)f + _Off * 80;
		return f;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EquipmentIteratorNotEqual(std.ag* f, std.ag* _Right)
	{
		return *(int*)f != *(int*)_Right;
	}

	internal unsafe static std.cm* FloatIteratorConstruct(std.cm* f, float* _Parg, std._Container_base0* _Pvector)
	{
		*(float**)f = _Parg;
		return f;
	}

	internal unsafe static std.cm* FloatIteratorAdvance(std.cm* f, int _Off)
	{
		*(int*)f = *(int*)f + (_Off << 2);
		return f;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FloatIteratorNotEqual(std.ah* f, std.ah* _Right)
	{
		return *(int*)f != *(int*)_Right;
	}

	internal unsafe static StdEquipment* EquipmentAllocatorAllocate(std.cg* f, uint _Count)
	{
		return zq(_Count, 0);
	}

	internal unsafe static uint EquipmentAllocatorMaxSize(std.cg* f)
	{
		return 53687091u;
	}

	internal unsafe static float* FloatAllocatorAllocate(std.ci* f, uint _Count)
	{
		return zr(_Count, 0);
	}

	internal unsafe static uint FloatAllocatorMaxSize(std.ci* f)
	{
		return 1073741823u;
	}

	internal unsafe static std.ag* EquipmentConstIteratorConstruct(std.ag* f, StdEquipment* _Parg, std._Container_base0* _Pvector)
	{
		*(StdEquipment**)f = _Parg;
		return f;
	}

	internal unsafe static std.ag* EquipmentConstIteratorAdvance(std.ag* f, int _Off)
	{
		*(int*)f = *(int*)f + _Off * 80;
		return f;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EquipmentIteratorEqual(std.ag* f, std.ag* _Right)
	{
		return *(int*)f == *(int*)_Right;
	}

	internal unsafe static std.ah* FloatConstIteratorConstruct(std.ah* f, float* _Parg, std._Container_base0* _Pvector)
	{
		*(float**)f = _Parg;
		return f;
	}

	internal unsafe static std.ah* FloatConstIteratorAdvance(std.ah* f, int _Off)
	{
		*(int*)f = *(int*)f + (_Off << 2);
		return f;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FloatIteratorEqual(std.ah* f, std.ah* _Right)
	{
		return *(int*)f == *(int*)_Right;
	}

	internal unsafe static void EquipmentIteratorCompat(std.ag* f, std.ag* h)
	{
	}

	internal unsafe static void FloatIteratorCompat(std.ah* f, std.ah* h)
	{
	}

	internal unsafe static void CopyToNative(float[] input, float* output)
	{
		IntPtr destination = new IntPtr(output);
		// Copies exactly input.Length floats. output must already hold at least that many.
		Marshal.Copy(input, 0, destination, input.Length);
	}

	internal unsafe static float[] CopyFromNative(float* input, uint cb)
	{
		IntPtr source = new IntPtr(input);
		// cb counts elements, not bytes: a cb of 10 reads 40 bytes into a 10-float array.
		float[] array = new float[cb];
		Marshal.Copy(source, array, 0, (int)cb);
		return array;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideAllocatorEqual(std.bs* f, std.bs* h)
	{
		return true;
	}

	internal unsafe static void EquipmentUninitializedFill(StdEquipment* _First, uint _Count, StdEquipment* _Pval, std.cg* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Iter = default(std._Nonscalar_ptr_iterator_tag);
		zw(_First, _Count, _Pval, _Al, 0, _Iter);
	}

	internal unsafe static StdEquipment* EquipmentMove(StdEquipment* _Val)
	{
		return _Val;
	}

	internal unsafe static void EquipmentConstruct(std.cg* _Alval, StdEquipment* _Pdest, StdEquipment* _Src)
	{
		StdEquipment* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest != null)
			{
				pt(_Pdest, _Src);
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

	internal unsafe static void EquipmentConstructMoved(std.cg* _Alval, StdEquipment* _Pdest, StdEquipment* _Src)
	{
		StdEquipment* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest != null)
			{
				pt(_Pdest, _Src);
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

	internal unsafe static void FloatUninitializedFillZero(float* _First, uint _Count, float* _Pval, std.ci* _Al)
	{
		float* ptr = _First;
		// Writes 0 into _Count slots regardless of _Pval; a count of 0 writes nothing.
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

	internal unsafe static float* FloatCopy(float* _First, float* _Last, float* _Dest)
	{
		// The byte count is rounded down to whole floats, then moved with memmove, so overlapping
		// source and destination ranges are handled. The return value points one past the last
		// float written.
		uint num = (uint)(int)(((byte*)_Last - (byte*)_First >> 2) * 4);
		memmove(_Dest, _First, num);
		return (float*)((byte*)_Dest + num);
	}

	internal unsafe static StdEquipment* EquipmentUninitializedMove(std.ce* f, StdEquipment* _First, StdEquipment* _Last, StdEquipment* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Iter = default(std._Nonscalar_ptr_iterator_tag);
		return aap(_First, _Last, _Ptr, (std.cg*)((IntPtr)f + 12), 0, _Iter);
	}

	internal unsafe static void EquipmentDestroyRange(StdEquipment* _First, StdEquipment* _Last, std.cg* _Al)
	{
		StdEquipment* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				wl(ptr);
			}
			while ((ptr = (StdEquipment*)((byte*)ptr + 80)) != _Last);
		}
	}

	internal unsafe static float* FloatUninitializedMove(std.cf* f, float* _First, float* _Last, float* _Ptr)
	{
		uint num = (uint)(int)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (float*)((byte*)memmove(_Ptr, _First, num) + num);
	}

	internal unsafe static void FloatDestroyRange(float* _First, float* _Last, std.ci* _Al)
	{
	}

	internal unsafe static void EquipmentAllocatorConstructAt(std.cg* f, StdEquipment* _Ptr, StdEquipment* _Val)
	{
		StdEquipment* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				pt(_Ptr, _Val);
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

	internal unsafe static StdEquipment* EquipmentPointerCategory(StdEquipment* f)
	{
		return null;
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag EquipmentIteratorCategory(StdEquipment* f, StdEquipment* h)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static StdEquipment* EquipmentForward(StdEquipment* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void EquipmentAllocatorConstructMoved(std.cg* f, StdEquipment* _Ptr, StdEquipment* _Val)
	{
		StdEquipment* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				pt(_Ptr, _Val);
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

	internal unsafe static float* FloatPointerCategory(float* f)
	{
		return null;
	}

	internal unsafe static std._Scalar_ptr_iterator_tag FloatIteratorCategory(float* f, float* h)
	{
		std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static void FloatUninitializedFillZero(float* _First, uint _Count, float* __unnamed002, std.ci* __unnamed003, float* __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
	{
		float* ptr = _First;
		for (uint num = _Count; 0u < _Count; _Count = num)
		{
			*ptr = 0f;
			num--;
			ptr++;
		}
	}

	internal unsafe static StdEquipment* EquipmentCopy(StdEquipment* _First, StdEquipment* _Last, StdEquipment* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			// The source cursor is kept 32 bytes into each entry. Fields are then read relative to
			// the double at byte 32: the int at 0, the string at 4, the string at 40, the int at
			// 68 and the double at 72. The loop stops when cursor - 32 reaches _Last.
			byte* ptr = (byte*)_First + 32;
			do
			{
				*(int*)_Dest = *(int*)(ptr - 32);
				// The strings are deep-copied with sh, not bit-copied. A raw copy would leave two
				// entries sharing, and later double-freeing, one heap buffer.
				sh((std.av*)((IntPtr)_Dest + 4), (std.av*)(ptr - 28), 0u, uint.MaxValue);
				*(double*)((IntPtr)_Dest + 32) = *(double*)ptr;
				sh((std.av*)((IntPtr)_Dest + 40), (std.av*)(ptr + 8), 0u, uint.MaxValue);
				*(int*)((IntPtr)_Dest + 68) = *(int*)(ptr + 36);
				*(double*)((IntPtr)_Dest + 72) = *(double*)(ptr + 40);
				_Dest = (StdEquipment*)((byte*)_Dest + 80);
				ptr += 80;
			}
			while (ptr - 32 != (byte*)_Last);
		}
		return _Dest;
	}

	internal unsafe static float* FloatCopy(float* _First, float* _Last, float* _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
	{
		uint num = (uint)(int)(((byte*)_Last - (byte*)_First >> 2) * 4);
		memmove(_Dest, _First, num);
		return (float*)((byte*)_Dest + num);
	}

	internal unsafe static StdEquipment* EquipmentUninitializedCopy(StdEquipment* _First, StdEquipment* _Last, StdEquipment* _Dest, std.cg* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Iter = default(std._Nonscalar_ptr_iterator_tag);
		return aap(_First, _Last, _Dest, _Al, 0, _Iter);
	}

	internal unsafe static void EquipmentDestroyRange(StdEquipment* _First, StdEquipment* _Last, std.cg* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				wl(_First);
			}
			while ((_First = (StdEquipment*)((byte*)_First + 80)) != _Last);
		}
	}

	internal unsafe static float* FloatUninitializedCopy(float* _First, float* _Last, float* _Dest, std.ci* _Al)
	{
		uint num = (uint)(int)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (float*)((byte*)memmove(_Dest, _First, num) + num);
	}

	internal unsafe static void FloatDestroyRange(float* _First, float* _Last, std.ci* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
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
				pt(_Ptr, _Val);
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

	internal unsafe static StdEquipment* EquipmentAssign(StdEquipment* f, StdEquipment* h)
	{
		*(int*)f = *(int*)h;
		// Member-wise assignment follows the same 80-byte layout as EquipmentCopy: the int, the
		// two strings with deep copies, the doubles and the int at 68.
		sh((std.av*)((IntPtr)f + 4), (std.av*)((IntPtr)h + 4), 0u, uint.MaxValue);
		*(double*)((IntPtr)f + 32) = *(double*)((IntPtr)h + 32);
		sh((std.av*)((IntPtr)f + 40), (std.av*)((IntPtr)h + 40), 0u, uint.MaxValue);
		*(int*)((IntPtr)f + 68) = *(int*)((IntPtr)h + 68);
		*(double*)((IntPtr)f + 72) = *(double*)((IntPtr)h + 72);
		return f;
	}

	internal unsafe static void EquipmentConstructCopy(std.cg* _Alval, StdEquipment* _Pdest, StdEquipment* _Src)
	{
		StdEquipment* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest != null)
			{
				pt(_Pdest, _Src);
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

	internal unsafe static void EquipmentDestroy(std.cg* _Alval, StdEquipment* _Pdest)
	{
		wl(_Pdest);
	}

	internal unsafe static void FloatFill(float* _Dest, uint _Count, float* _Val)
	{
		// Copies *_Val into each of the _Count slots; a count of 0 leaves the destination
		// untouched.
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

	internal unsafe static float* FloatUninitializedCopy(float* _First, float* _Last, float* _Dest, std.ci* __unnamed003, float* __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
	{
		uint num = (uint)(int)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (float*)((byte*)memmove(_Dest, _First, num) + num);
	}

	internal unsafe static void EquipmentAllocatorConstructCopy(std.cg* f, StdEquipment* _Ptr, StdEquipment* _Val)
	{
		StdEquipment* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				pt(_Ptr, _Val);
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

	internal unsafe static void EquipmentAllocatorDestroy(std.cg* f, StdEquipment* _Ptr)
	{
		wl(_Ptr);
	}

	internal unsafe static StdEquipment* EquipmentForwardConst(StdEquipment* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void EquipmentDestroy(StdEquipment* _Ptr)
	{
		wl(_Ptr);
	}

	internal unsafe static void* EquipmentDeletingDestruct(StdEquipment* f, uint h)
	{
		wl(f);
		// Bit 0 of h chooses between destroying in place and destroying then freeing the memory,
		// so only heap-allocated objects should pass 1.
		if ((h & 1) != 0)
		{
			delete(f);
		}
		return f;
	}

	internal unsafe static void delete(void* f, void* h)
	{
	}

	internal unsafe static void* @new(uint __unnamed000, void* _Where)
	{
		return _Where;
	}

	internal unsafe static void IteratorAdopt(std._Iterator_base0* f, void* h)
	{
	}

	internal unsafe static void CharAssign(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	internal unsafe static uint CharLength(char* _First)
	{
		char* ptr = _First;
		// Counts UTF-16 units up to the terminator, so an empty string gives 0. The terminator is
		// not counted; for example, "ab" gives 2.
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

	internal unsafe static char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		// _N counts characters, so the byte count is doubled: 3 characters move 6 bytes.
		return (char*)memmove(_S1, _S2, _N << 1);
	}

	internal unsafe static char* CharMove(char* _First1, char* _First2, uint _Count)
	{
		return (char*)memmove(_First1, _First2, _Count << 1);
	}

	internal unsafe static uint StringSize(std.av* f)
	{
		return (uint)(*(int*)((IntPtr)f + 16));
	}

	internal unsafe static void RuntimeErrorDestruct(std.runtime_error* f)
	{
		ExceptionDestruct((std.exception*)f);
	}

	internal unsafe static ex* UgrDataConstruct(ex* f, UgrCalcData input)
	{
		try
		{
			// 52 bytes is the native size the marshalled UgrCalcData occupies, and it must match
			// that struct's layout. fDeleteOld is false because the block is freshly allocated and
			// holds nothing to release.
			IntPtr intPtr = Marshal.AllocHGlobal(52);
			*(IntPtr*)f = intPtr;
			Marshal.StructureToPtr((object)input, *(IntPtr*)f, false);
		}
		catch (Exception)
		{
			throw;
		}
		return f;
	}

	internal unsafe static void UgrDataDestruct(ex* f)
	{
		try
		{
			// Frees the block allocated by UgrDataConstruct. Destructing the same wrapper twice
			// would free it twice.
			Marshal.FreeHGlobal(*(IntPtr*)f);
		}
		catch (Exception)
		{
			throw;
		}
	}

	internal unsafe static UgrCalcData UgrDataGet(ex* f)
	{
		UgrCalcData result;
		try
		{
			// Reads the structure back from unmanaged memory as a new boxed copy, so changing the
			// result does not write back to native memory.
			result = (UgrCalcData)Marshal.PtrToStructure(*(IntPtr*)f, typeof(UgrCalcData));
		}
		catch (Exception)
		{
			throw;
		}
		return result;
	}

	internal unsafe static int GetSymmetry(ey* f, Graphs.LDTSymmetry* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*(int*)pVal = Convert.ToInt32(basicLightDistribution.Symmetry);
		return 0;
	}

	internal unsafe static int GetIsAbsolutePhotometry(ey* f, bool* bVal)
	{
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*bVal = basicLightDistribution.IsAbsolutePhotometry;
		return 0;
	}

	internal unsafe static int GetTotalFlux(ey* f, double* pVal)
	{
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicLightDistribution.TotalFlux;
		return 0;
	}

	internal unsafe static int GetCPlanes(ey* f, int* pnPlanes, float** ppPlanes)
	{
		if (pnPlanes == null)
		{
			return -2147467261;
		}
		if (ppPlanes == null)
		{
			return -2147467261;
		}
		float[] cPlanes = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)))).CPlanes;
		uint num = (uint)cPlanes.Length;
		uint num2;
		if (num <= 1073741823u)
		{
			num2 = num << 2;
		}
		else
		{
			num2 = uint.MaxValue;
		}
		*ppPlanes = (float*)NativeAlloc(num2);
		*pnPlanes = cPlanes.Length;
		IntPtr destination = new IntPtr(*ppPlanes);
		Marshal.Copy(cPlanes, 0, destination, cPlanes.Length);
		return 0;
	}

	internal unsafe static int GetGAngles(ey* f, int* pnAngles, float** ppAngles)
	{
		if (pnAngles == null)
		{
			return -2147467261;
		}
		if (ppAngles == null)
		{
			return -2147467261;
		}
		float[] gAngles = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)))).GAngles;
		uint num = (uint)gAngles.Length;
		uint num2;
		if (num <= 1073741823u)
		{
			num2 = num << 2;
		}
		else
		{
			num2 = uint.MaxValue;
		}
		*ppAngles = (float*)NativeAlloc(num2);
		*pnAngles = gAngles.Length;
		IntPtr destination = new IntPtr(*ppAngles);
		Marshal.Copy(gAngles, 0, destination, gAngles.Length);
		return 0;
	}

	internal unsafe static int GetIntensityValues(ey* f, int* pnCPlanes, int* pnGAngles, float** ppValues)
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
		IBasicLightDistribution obj = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pnCPlanes = obj.CPlanes.Length;
		IBasicLightDistribution obj2 = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pnGAngles = obj2.GAngles.Length;
		float[] iValues = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)))).IValues;
		uint num = (uint)(*pnCPlanes * *pnGAngles);
		uint num2;
		if (num <= 1073741823u)
		{
			num2 = num << 2;
		}
		else
		{
			num2 = uint.MaxValue;
		}
		void* value = NativeAlloc(num2);
		*ppValues = (float*)value;
		IntPtr destination = new IntPtr(value);
		Marshal.Copy(iValues, 0, destination, iValues.Length);
		return 0;
	}

	internal unsafe static int GetSymmetry(ez* f, Graphs.LDTSymmetry* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*(int*)pVal = Convert.ToInt32(basicLightDistribution.Symmetry);
		return 0;
	}

	internal unsafe static int GetIsAbsolutePhotometry(ez* f, bool* bVal)
	{
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*bVal = basicLightDistribution.IsAbsolutePhotometry;
		return 0;
	}

	internal unsafe static int GetTotalFlux(ez* f, double* pVal)
	{
		IBasicLightDistribution basicLightDistribution = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicLightDistribution.TotalFlux;
		return 0;
	}

	internal unsafe static int GetCPlanes(ez* f, int* pnPlanes, float** ppPlanes)
	{
		if (pnPlanes == null)
		{
			return -2147467261;
		}
		if (ppPlanes == null)
		{
			return -2147467261;
		}
		float[] cPlanes = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)))).CPlanes;
		uint num = (uint)cPlanes.Length;
		uint num2;
		if (num <= 1073741823u)
		{
			num2 = num << 2;
		}
		else
		{
			num2 = uint.MaxValue;
		}
		*ppPlanes = (float*)NativeAlloc(num2);
		*pnPlanes = cPlanes.Length;
		IntPtr destination = new IntPtr(*ppPlanes);
		Marshal.Copy(cPlanes, 0, destination, cPlanes.Length);
		return 0;
	}

	internal unsafe static int GetGAngles(ez* f, int* pnAngles, float** ppAngles)
	{
		if (pnAngles == null)
		{
			return -2147467261;
		}
		if (ppAngles == null)
		{
			return -2147467261;
		}
		float[] gAngles = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)))).GAngles;
		uint num = (uint)gAngles.Length;
		uint num2;
		if (num <= 1073741823u)
		{
			num2 = num << 2;
		}
		else
		{
			num2 = uint.MaxValue;
		}
		*ppAngles = (float*)NativeAlloc(num2);
		*pnAngles = gAngles.Length;
		IntPtr destination = new IntPtr(*ppAngles);
		Marshal.Copy(gAngles, 0, destination, gAngles.Length);
		return 0;
	}

	internal unsafe static int GetIntensityValues(ez* f, int* pnCPlanes, int* pnGAngles, float** ppValues)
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
		IBasicLightDistribution obj = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pnCPlanes = obj.CPlanes.Length;
		IBasicLightDistribution obj2 = (IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pnGAngles = obj2.GAngles.Length;
		float[] iValues = ((IBasicLightDistribution)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)))).IValues;
		uint num = (uint)(*pnCPlanes * *pnGAngles);
		uint num2;
		if (num <= 1073741823u)
		{
			num2 = num << 2;
		}
		else
		{
			num2 = uint.MaxValue;
		}
		void* value = NativeAlloc(num2);
		*ppValues = (float*)value;
		IntPtr destination = new IntPtr(value);
		Marshal.Copy(iValues, 0, destination, iValues.Length);
		return 0;
	}

	internal unsafe static int GetLumLength(fa* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicPhotometricData.LumLength;
		return 0;
	}

	internal unsafe static int GetLumWidth(fa* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicPhotometricData.LumWidth;
		return 0;
	}

	internal unsafe static int GetLumHeightC0(fa* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicPhotometricData.LumHeightC0;
		return 0;
	}

	internal unsafe static int GetLumHeightC90(fa* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicPhotometricData.LumHeightC90;
		return 0;
	}

	internal unsafe static int GetLumHeightC180(fa* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicPhotometricData.LumHeightC180;
		return 0;
	}

	internal unsafe static int GetLumHeightC270(fa* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IBasicPhotometricData basicPhotometricData = (IBasicPhotometricData)Marshal.GetObjectForIUnknown(new IntPtr(*(int*)((IntPtr)f + 4)));
		*pVal = basicPhotometricData.LumHeightC270;
		return 0;
	}

	internal unsafe static void CopyToNative(byte[] input, byte* output)
	{
		IntPtr destination = new IntPtr(output);
		Marshal.Copy(input, 0, destination, input.Length);
	}

	internal unsafe static ff* PolarSettingsConstruct(ff* f, PolarLdcSettings input)
	{
		try
		{
			// 224, 200, 100, 168 and 104 bytes are the unmanaged sizes of the polar, cartesian,
			// cone, luminance and UGR settings structs. Each must match its managed definition or
			// StructureToPtr writes past the block.
			IntPtr intPtr = Marshal.AllocHGlobal(224);
			*(IntPtr*)f = intPtr;
			Marshal.StructureToPtr((object)input, *(IntPtr*)f, false);
		}
		catch (Exception)
		{
			throw;
		}
		return f;
	}

	internal unsafe static void PolarSettingsDestruct(ff* f)
	{
		try
		{
			Marshal.FreeHGlobal(*(IntPtr*)f);
		}
		catch (Exception)
		{
			throw;
		}
	}

	internal unsafe static fg* CartesianSettingsConstruct(fg* f, CartLdcSettings input)
	{
		try
		{
			IntPtr intPtr = Marshal.AllocHGlobal(200);
			*(IntPtr*)f = intPtr;
			Marshal.StructureToPtr((object)input, *(IntPtr*)f, false);
		}
		catch (Exception)
		{
			throw;
		}
		return f;
	}

	internal unsafe static void CartesianSettingsDestruct(fg* f)
	{
		try
		{
			Marshal.FreeHGlobal(*(IntPtr*)f);
		}
		catch (Exception)
		{
			throw;
		}
	}

	internal unsafe static fh* ConeSettingsConstruct(fh* f, ConeDiagSettings input)
	{
		try
		{
			IntPtr intPtr = Marshal.AllocHGlobal(100);
			*(IntPtr*)f = intPtr;
			Marshal.StructureToPtr((object)input, *(IntPtr*)f, false);
		}
		catch (Exception)
		{
			throw;
		}
		return f;
	}

	internal unsafe static void ConeSettingsDestruct(fh* f)
	{
		try
		{
			Marshal.FreeHGlobal(*(IntPtr*)f);
		}
		catch (Exception)
		{
			throw;
		}
	}

	internal unsafe static fi* LuminanceSettingsConstruct(fi* f, LuminanceDiagSettings input)
	{
		try
		{
			IntPtr intPtr = Marshal.AllocHGlobal(168);
			*(IntPtr*)f = intPtr;
			Marshal.StructureToPtr((object)input, *(IntPtr*)f, false);
		}
		catch (Exception)
		{
			throw;
		}
		return f;
	}

	internal unsafe static void LuminanceSettingsDestruct(fi* f)
	{
		try
		{
			Marshal.FreeHGlobal(*(IntPtr*)f);
		}
		catch (Exception)
		{
			throw;
		}
	}

	internal unsafe static fj* UgrSettingsConstruct(fj* f, UgrDiagSettings input)
	{
		try
		{
			IntPtr intPtr = Marshal.AllocHGlobal(104);
			*(IntPtr*)f = intPtr;
			Marshal.StructureToPtr((object)input, *(IntPtr*)f, false);
		}
		catch (Exception)
		{
			throw;
		}
		return f;
	}

	internal unsafe static void UgrSettingsDestruct(fj* f)
	{
		try
		{
			Marshal.FreeHGlobal(*(IntPtr*)f);
		}
		catch (Exception)
		{
			throw;
		}
	}

	internal unsafe static byte[] CopyFromNative(byte* input, uint cb)
	{
		IntPtr source = new IntPtr(input);
		byte[] array = new byte[cb];
		Marshal.Copy(source, array, 0, (int)cb);
		return array;
	}

	[SpecialName]
	internal unsafe static std._Exception_ptr* ExceptionPtrAssign(std._Exception_ptr* f, std._Exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy(f, _Rhs);
		// The copy goes through the runtime helper so the reference count of the shared exception
		// is handled there.
		return f;
	}

	internal unsafe static void IteratorAdopt(std._Iterator_base12* f, std._Container_base12* _Parent)
	{
		// Only a non-null parent is recorded. Otherwise the iterator keeps its previous link.
		if (_Parent != null)
		{
			*(int*)f = *(int*)_Parent;
		}
	}

	[SpecialName]
	internal unsafe static std.ga* PhotometryValueAssign(std.ga* f, std.ga* h)
	{
		return f;
	}

	internal unsafe static void* UtilizationDeletingDestruct(Calc.UtilizationCalc* f, uint h)
	{
		UtilizationDestruct(f);
		// The same deleting-destructor rule: the calculation is always destroyed, and it is freed
		// only when bit 0 of h is set.
		if ((h & 1) != 0)
		{
			delete(f);
		}
		return f;
	}

	internal unsafe static std.go* PhotometryVectorConstruct(std.go* f, uint _Count)
	{
		*(int*)f = 0;
		*(int*)((IntPtr)f + 4) = 0;
		*(int*)((IntPtr)f + 8) = 0;
		// The vector starts with all three pointers null before adq fills in _Count entries. If
		// that throws, the destructor still sees a consistent empty vector.
		adq(f, _Count);
		return f;
	}

	internal unsafe static void PhotometryVectorDestruct(std.go* f)
	{
		if (*(int*)f != 0)
		{
			OrphanAllIterators((std._Container_base0*)f);
			delete(*(void**)f);
		}
		*(int*)f = 0;
		*(int*)((IntPtr)f + 4) = 0;
		*(int*)((IntPtr)f + 8) = 0;
	}

	internal unsafe static std.gp* PhotometryVectorBegin(std.go* f, std.gp* h)
	{
		*(int*)h = *(int*)f;
		return h;
	}

	internal unsafe static std.gp* PhotometryVectorEnd(std.go* f, std.gp* h)
	{
		*(int*)h = *(int*)((IntPtr)f + 4);
		return h;
	}

	internal unsafe static Calc.PhotometryData* PhotometryIteratorDereference(std.gn* f)
	{
		return *(Calc.PhotometryData**)f;
	}

	internal unsafe static std.gn* PhotometryIteratorIncrement(std.gn* f)
	{
		*(int*)f = *(int*)f + 48;
		return f;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PhotometryIteratorNotEqual(std.gn* f, std.gn* _Right)
	{
		return *(int*)f != *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PhotometryVectorContains(std.go* f, Calc.PhotometryData* _Ptr)
	{
		return _Ptr < *(Calc.PhotometryData**)((IntPtr)f + 4) && *(Calc.PhotometryData**)f <= _Ptr;
	}

	internal unsafe static void PhotometryVectorTidy(std.go* f)
	{
		if (*(int*)f != 0)
		{
			OrphanAllIterators((std._Container_base0*)f);
			delete(*(void**)f);
		}
		*(int*)f = 0;
		*(int*)((IntPtr)f + 4) = 0;
		*(int*)((IntPtr)f + 8) = 0;
	}

	internal unsafe static void PhotometryVectorOrphanRange(std.go* f, Calc.PhotometryData* h, Calc.PhotometryData* r)
	{
	}

	internal unsafe static std.gs* PhotometryValConstruct(std.gs* f, std.gq* _Al)
	{
		*(int*)f = 0;
		*(int*)((IntPtr)f + 4) = 0;
		*(int*)((IntPtr)f + 8) = 0;
		return f;
	}

	internal unsafe static void PhotometryValDestruct(std.gs* f)
	{
	}

	internal unsafe static std.gq* PhotometryAllocatorConstruct(std.gq* f)
	{
		return f;
	}

	[SpecialName]
	internal unsafe static std.gq* PhotometryAllocatorAssign(std.gq* f, std.gq* h)
	{
		return f;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PhotometryIteratorEqual(std.gn* f, std.gn* _Right)
	{
		return *(int*)f == *(int*)_Right;
	}

	internal unsafe static std.gp* PhotometryMutableIteratorConstruct(std.gp* f, Calc.PhotometryData* _Parg, std._Container_base0* _Pvector)
	{
		*(Calc.PhotometryData**)f = _Parg;
		return f;
	}

	internal unsafe static uint PhotometryVectorCapacity(std.go* f)
	{
		return (uint)((*(int*)((IntPtr)f + 8) - *(int*)f) / 48);
	}

	internal unsafe static uint PhotometryVectorSize(std.go* f)
	{
		return (uint)((*(int*)((IntPtr)f + 4) - *(int*)f) / 48);
	}

	internal unsafe static uint PhotometryVectorMaxSize(std.go* f)
	{
		// 89478485 is 0xFFFFFFFF / 48, because photometry entries are 48 bytes.
		return 89478485u;
	}

	internal unsafe static void PhotometryVectorDestroyRange(std.go* f, Calc.PhotometryData* _First, Calc.PhotometryData* _Last)
	{
	}

	internal unsafe static uint PhotometryVectorGrowTo(std.go* f, uint _Count)
	{
		// The same rule as the other vectors: grow by half the capacity, fall back to the
		// requested count on overflow, and never return less than that count.
		uint num = (uint)((*(int*)((IntPtr)f + 8) - *(int*)f) / 48);
		uint num2 = num >> 1;
		uint result;
		if (89478485u - num2 < num)
		{
			result = 0u;
		}
		else
		{
			result = num2 + num;
		}
		uint num3 = result;
		if (result < _Count)
		{
			num3 = _Count;
		}
		return num3;
	}

	internal unsafe static void PhotometryAllocatorDeallocate(std.gq* f, Calc.PhotometryData* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static std.gn* PhotometryIteratorConstruct(std.gn* f, Calc.PhotometryData* _Parg, std._Container_base0* _Pvector)
	{
		*(Calc.PhotometryData**)f = _Parg;
		return f;
	}

	internal unsafe static void PhotometryIteratorCompat(std.gn* f, std.gn* h)
	{
	}

	internal unsafe static Calc.PhotometryData* PhotometryAllocatorAllocate(std.gq* f, uint _Count)
	{
		return aey(_Count, 0);
	}

	internal unsafe static uint PhotometryAllocatorMaxSize(std.gq* f)
	{
		return 89478485u;
	}

	internal unsafe static std.gp* PhotometryMutableIteratorAdvance(std.gp* f, int _Off)
	{
		*(int*)f = *(int*)f + _Off * 48;
		return f;
	}

	internal unsafe static std.gn* PhotometryIteratorAdvance(std.gn* f, int _Off)
	{
		*(int*)f = *(int*)f + _Off * 48;
		return f;
	}

	internal unsafe static Calc.PhotometryData* PhotometryMove(Calc.PhotometryData* _Val)
	{
		return _Val;
	}

	internal unsafe static void PhotometryUninitializedFill(Calc.PhotometryData* _First, uint _Count, Calc.PhotometryData* _Pval, std.gq* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Iter = default(std._Nonscalar_ptr_iterator_tag);
		aff(_First, _Count, _Pval, _Al, 0, _Iter);
	}

	internal unsafe static Calc.PhotometryData* PhotometryUninitializedMove(std.go* f, Calc.PhotometryData* _First, Calc.PhotometryData* _Last, Calc.PhotometryData* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Iter = default(std._Nonscalar_ptr_iterator_tag);
		return afk(_First, _Last, _Ptr, (std.gq*)((IntPtr)f + 12), 0, _Iter);
	}

	internal unsafe static void PhotometryDestroyRange(Calc.PhotometryData* _First, Calc.PhotometryData* _Last, std.gq* _Al)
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

	internal unsafe static Calc.PhotometryData* PhotometryPointerCategory(Calc.PhotometryData* f)
	{
		return null;
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag PhotometryIteratorCategory(Calc.PhotometryData* f, Calc.PhotometryData* h)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static Calc.PhotometryData* PhotometryUninitializedCopy(Calc.PhotometryData* _First, Calc.PhotometryData* _Last, Calc.PhotometryData* _Dest, std.gq* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Iter = default(std._Nonscalar_ptr_iterator_tag);
		return afk(_First, _Last, _Dest, _Al, 0, _Iter);
	}

	internal unsafe static void PhotometryDestroyRange(Calc.PhotometryData* _First, Calc.PhotometryData* _Last, std.gq* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static void PhotometryDestroy(std.gq* _Alval, Calc.PhotometryData* _Pdest)
	{
	}

	internal unsafe static Calc.PhotometryData* PhotometryForwardCopy(Calc.PhotometryData* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void PhotometryAllocatorDestroy(std.gq* f, Calc.PhotometryData* _Ptr)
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
		// A DllMain reason of -1 means the module is not inside DllMain. 1 is process attach and 0
		// is process detach.
		return (int)__native_dllmain_reason != -1;
	}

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

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInVcclrit()
	{
		return (int)__native_vcclrit_reason != -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsManagedCodeAllowed()
	{
		// Managed code may run outside DllMain, or during a vcclrit callback. Inside DllMain it is
		// refused only for process attach and detach, where the loader lock is held.
		if ((int)__native_dllmain_reason == -1)
		{
			return true;
		}
		if ((int)__native_vcclrit_reason != -1)
		{
			return true;
		}
		return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
	}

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

	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecuritySafeCritical]
	internal unsafe static Guid ToGuid(_GUID* guid)
	{
		// A GUID is laid out as one 4-byte field, two 2-byte fields and eight single bytes, 16
		// bytes in total.
		Guid result = new Guid((uint)(*(int*)guid), *(ushort*)((IntPtr)guid + 4), *(ushort*)((IntPtr)guid + 6), *(byte*)((IntPtr)guid + 8), *(byte*)((IntPtr)guid + 9), *(byte*)((IntPtr)guid + 10), *(byte*)((IntPtr)guid + 11), *(byte*)((IntPtr)guid + 12), *(byte*)((IntPtr)guid + 13), *(byte*)((IntPtr)guid + 14), *(byte*)((IntPtr)guid + 15));
		return result;
	}

	[SecuritySafeCritical]
	internal unsafe static int DefaultDomainCallback(void* cookie)
	{
		// Returning 0 tells the caller the default-domain callback succeeded. The KeepAlive call
		// has no effect on the result.
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitializationNeeded()
	{
		if (agb() && !op)
		{
			return true;
		}
		if (agc() && !os && (int)__native_startup_state == 0)
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsModuleLoaded()
	{
		return oq;
	}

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

	[SecurityCritical]
	internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* f)
	{
		// The handle's message is updated before each start-up stage, so a failure reports the
		// stage that was running.
		HandleSetString((gw*)f, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		agf();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* f)
	{
		HandleSetString((gw*)f, "The C++ module failed to load during registration for the unload events.\n");
		// DomainUnload is registered so the per-domain exit list runs when this app domain
		// unloads.
		EventHandler handler = new EventHandler(DomainUnload);
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecurityCritical]
	internal static void UninitializeAppDomain()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal unsafe static int UninitializeDefaultDomain(void* cookie)
	{
		// The process-wide exit list runs first. The startup state is reset to 0 only when pb
		// shows the native runtime was started, so a later load starts it again.
		_exit_callback();
		op = false;
		if (pb)
		{
			_cexit();
			__native_startup_state = (__enative_startup_state)0;
			pb = false;
		}
		os = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[PrePrepareMethod]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		// Only an initialized module uninitializes, and the exchange makes sure that happens only
		// once even when unload events race.
		if (moduleInitialized != 0 && Interlocked.Exchange(ref moduleUninitialized, 1) == 0)
		{
			// The counter is decremented before the exit callbacks run. The domain that brings it
			// to zero runs agw after its own callbacks.
			bool num = Interlocked.Decrement(ref ot) == 0;
			_app_exit_callback();
			if (num)
			{
				agw();
			}
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void CleanupAfterLoadFailure(CrtImplementationDetails.LanguageSupport* f, Exception innerException)
	{
		try
		{
			// Undoes the domain count taken by LanguageSupportInitialize. If this cleanup itself
			// throws, both exceptions are reported together.
			bool num = Interlocked.Decrement(ref ot) == 0;
			UninitializeAppDomain();
			if (num)
			{
				agw();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	[SecurityCritical]
	internal unsafe static CrtImplementationDetails.LanguageSupport* LanguageSupportConstruct(CrtImplementationDetails.LanguageSupport* f)
	{
		HandleConstruct((gw*)f);
		return f;
	}

	[SecurityCritical]
	internal unsafe static void LanguageSupportDestruct(CrtImplementationDetails.LanguageSupport* f)
	{
		HandleDestruct((gw*)f);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void LanguageSupportInitialize(CrtImplementationDetails.LanguageSupport* f)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			HandleSetString((gw*)f, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The increment sits in the finally block of a constrained region so a thread
				// abort cannot split it from setting flag. The cleanup below then decrements only
				// if this increment happened.
				Interlocked.Increment(ref ot);
				flag = true;
			}
			agt(f);
		}
		catch (Exception innerException)
		{
			if (flag)
			{
				CleanupAfterLoadFailure(f, innerException);
			}
			// Every failure becomes a ModuleLoadException carrying the message of the stage that
			// failed.
			throw new CrtImplementationDetails.ModuleLoadException(HandleGetString((gw*)f), innerException);
		}
		catch
		{
			if (flag)
			{
				CleanupAfterLoadFailure(f, null);
			}
			throw new CrtImplementationDetails.ModuleLoadException(HandleGetString((gw*)f), (Exception)null);
		}
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static gw* HandleConstruct(gw* f)
	{
		// The handle starts with a null target. HandleSetString later replaces that target with
		// the current stage message, and HandleDestruct must free the handle.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)f = intPtr.ToPointer();
		return f;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void HandleDestruct(gw* f)
	{
		IntPtr intPtr = new IntPtr(*(int*)f);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)f = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static gw* HandleSetString(gw* f, string t)
	{
		IntPtr intPtr = new IntPtr(*(int*)f);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return f;
	}

	[SecuritySafeCritical]
	internal unsafe static string HandleGetString(gw* f)
	{
		IntPtr intPtr = new IntPtr(*(int*)f);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (string)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetLockHandle()
	{
		// A null lockHandle yields null rather than a handle.
		if (lockHandle != null)
		{
			IntPtr ptr = new IntPtr(lockHandle);
			return (ValueType)GCHandle.FromIntPtr(ptr);
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetLockObject(object value)
	{
		lockHandle = null;
		ahj(value);
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return ahk() != null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void AddLockReference()
	{
		// The first reference creates the lock object and resets the count. Each later call only
		// increments the count.
		if (!IsLockInitialized())
		{
			lockHandle = null;
			ahj(new object());
			lockCount = 0;
		}
		lockCount++;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseLockReference()
	{
		lockCount--;
		// When the last reference is released, ahl runs; AddLockReference and ReleaseLockReference
		// must be called in matching pairs.
		if (lockCount == 0)
		{
			ahl();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterLock()
	{
		Monitor.Enter(ahk());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(ahk());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		// Without an initialized lock the call returns false without blocking. Callers must then
		// skip the protected work.
		if (IsLockInitialized())
		{
			Monitor.Enter(ahk());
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
			Monitor.Exit(ahk());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return IsLockInitialized();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void DecrementLockReference()
	{
		lockCount--;
		if (lockCount == 0)
		{
			ahl();
		}
	}

	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		// A null function is rejected with -1 and never stored.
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
					// The list pointers are stored encoded with EncodePointer and must be decoded
					// before use. They are encoded again before being stored back below.
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					int usedBytes = (int)((byte*)end - (byte*)begin);
					// The list is full when used slots, at 4 bytes each, reach size - 1. Only then
					// is it grown.
					if (*__pexit_list_size - 1 < (uint)usedBytes >> 2)
					{
						try
						{
							uint sizeBytes = *__pexit_list_size * 4;
							// Growth adds as many slots as the list already has, up to 512 slots
							// (2048 bytes); for example, 32 slots become 64. Larger lists grow by
							// 512 slots each time.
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
							// If the large growth fails, a retry adds just 4 slots. Only if that
							// also fails does the outer catch leave the result at -1.
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4 + 16)));
							end = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
							begin = (delegate*<void>*)grown.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 4;
						}
					}
					*end = func;
					// The function is appended at the end, so registration order is kept in the
					// list.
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
				// The lock is released on every path, including out-of-memory, because
				// TryEnterLock succeeded.
				TryExitLock();
			}
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		int num = 0;
		if (InitializeLock())
		{
			// 128 bytes holds 32 four-byte entries, which matches the size of 32 recorded with it.
			// Begin and end start equal, so the list starts empty.
			IntPtr buffer = Marshal.AllocHGlobal(128);
			pg = (delegate*<void>*)EncodePointer(buffer.ToPointer());
			ph = pg;
			pf = 32u;
			num = 1;
		}
		return num;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		if (InitializeLock())
		{
			IntPtr buffer = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(buffer.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			// The app-domain list starts with the same 32-entry capacity. The function returns 1
			// even when the lock could not be initialized.
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// Any type in this assembly would identify the module. CrtImplementationDetails.ThisModule is the one used.
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		// The token is resolved against this module's metadata and turned into a native entry
		// point, so the token must come from this assembly.
		return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
	}
}
