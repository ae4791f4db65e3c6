// Stand-in for the native types of the luminaire renderer (Dial.Ralneren.LuminairePutInGraphs)
// that the interop layer (Module1 in 001_part and 004_LuminaireDataTools) names. Module1 only
// passes them by pointer or casts them to int, so they are opaque structs and member-less enums.
namespace Dial.Ralneren.LuminairePutInGraphs
{
    public struct IBasicPhotometricData { }
    public struct IBasicLightDistribution { }
    public struct IEulumdat { }
    public struct UGRCalcData { }
    public struct UGRDiagSettings { }
    public struct LuminanceDiagSettings { }
    public struct ConeDiagSettings { }
    public struct CartLVKSettings { }
    public struct PolarLVKSettings { }

    public enum FileFormatType { }
    public enum LDTSymmetry { }
    public enum LDTType { }
    public enum LampType { }
    public enum ReflectorType { }
    public enum LouvreType { }
    public enum DiffuserType { }
    public enum MaintenanceFactorCategory { }
    public enum Symmetry { }
    public enum FluxDistribution { }
    public enum LuminanceDistribution { }
    public enum Shape { }
    public enum DimensionalSuitability { }
    public enum ElxLampType { }
    public enum ElxReflectorType { }
    public enum ElxLouvreType { }
    public enum ElxDiffuserType { }
    public enum ElxMaintenanceFactorCategory { }
    public enum ElxSymmetry { }
    public enum ElxFluxDistribution { }
    public enum ElxLuminanceDistribution { }
    public enum ElxShape { }
    public enum ElxDimensionalSuitability { }
}

namespace Dial.Ralneren.LuminairePutInGraphs.Calculations
{
    public struct PhotometryData { }
    public struct UtilizationCalc { }
    public struct ZonalFlux { }
    public struct IllumPair { }
    public struct FieldParams { }
}
