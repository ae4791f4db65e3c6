namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    // The classifications of the EULUMDAT2 extension. Module1 only converts them to and from the
    // renderer's integers, so no member is named here.

    public enum ElxLampType { }
    public enum ElxMountingPositions { }
    public enum ElxMountingModes { }
    public enum ElxReflectorType { }
    public enum ElxLouvreType { }
    public enum ElxDiffuserType { }
    public enum ElxMaintenanceFactorCategory { }
    public enum ElxTechnicalSafetyDefinitions { }
    public enum ElxSymmetry { }
    public enum ElxFluxDistribution { }
    public enum ElxLuminanceDistribution { }
    public enum ElxShape { }
    public enum ElxDimensionalSuitability { }
    public enum ElxSpecificSuitabilities { }
}
