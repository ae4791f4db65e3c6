// Stand-in for the MSVC C++ runtime types that the interop layer (Module1 in 001_part and
// 004_LuminaireDataTools) names. Module1 only ever handles them through pointers, so they are
// opaque structs; the short names that are still unknown (std.bq, std.df, ...) are kept as they are.
using System;

namespace std
{
    public struct bq { }
    public struct df { }
    public struct ga { }
    public struct EquipmentAllocator { }
    public struct EquipmentConstIterator { }
    public struct EquipmentIterator { }
    public struct EquipmentVal { }
    public struct EquipmentVector { }
    public struct FloatAllocator { }
    public struct FloatConstIterator { }
    public struct FloatIterator { }
    public struct FloatVal { }
    public struct FloatVector { }
    public struct ListNode { }
    public struct NarrowString { }
    public struct PhotometryAllocator { }
    public struct PhotometryIterator { }
    public struct PhotometryMutableIterator { }
    public struct PhotometryVal { }
    public struct PhotometryVector { }
    public struct StringVal { }
    public struct WideAllocator { }
    public struct WideString { }
    public struct exception { }
    public struct logic_error { }
    public struct runtime_error { }
    public struct system_error { }
    public struct _Container_base0 { }
    public struct _Container_base12 { }
    public struct _Container_base_aux { }
    public struct _Exception_ptr { }
    public struct _Fac_node { }
    public struct _Iterator_base0 { }
    public struct _Iterator_base12 { }
    public struct _Nonscalar_ptr_iterator_tag { }
    public struct _Scalar_ptr_iterator_tag { }

    public struct locale
    {
        public struct facet { }
    }

    public struct ios_base
    {
        public struct failure { }
    }
}

namespace CrtImplementationDetails
{
    public struct LanguageSupport { }

    public static class Progress
    {
        public enum State
        {
            NotStarted,
            Started,
            Finished
        }
    }

    public class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException { get; }
    }

    public static class ModuleUninitializer
    {
        public static class _ModuleUninitializer
        {
            /// <summary>Runs the handler when the application domain unloads or the process exits.</summary>
            public static void AddHandler(EventHandler handler)
            {
                // This stub adds the handler straight to DomainUnload and ProcessExit, so it runs
                // on whichever event fires, in subscription order. The C++/CLI runtime's
                // ModuleUninitializer instead keeps handlers on its own stack and runs them in
                // reverse order of registration.
                AppDomain.CurrentDomain.DomainUnload += handler;
                AppDomain.CurrentDomain.ProcessExit += handler;
            }
        }
    }
}

public struct _EXCEPTION_POINTERS { }

public struct _GUID { }

public struct _s__ThrowInfo { }
