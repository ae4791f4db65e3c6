/*
 * Texts in several languages share one indexer keyed by a ushort LANGID, so a single object holds
 * one text per language; the description text has its own setter taking the same key.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// The EULUMDAT2 extension of a luminaire file: texts, pictures and classifications.
    /// </summary>
    public interface IEulumdat2
    {
        bool HasEulumdat2Data { get; set; }
        string Family { get; set; }

        /// <summary>The description text in the language given by its LANGID.</summary>
        void set_DescriptionText(ushort langid, string value);

        /// <summary>A localized text by LANGID.</summary>
        string this[ushort langid] { get; set; }

        string DrawingFilename { get; set; }
        string ImageFilename { get; set; }
        /// <summary>
        /// Most classifications from here on are typed as Elx enums.
        /// </summary>
        ElxLampType LampType { get; set; }
        string LampTypeIlcos { get; set; }
        int ControlGear { get; set; }
        /// <summary>
        /// A member of its own, apart from the NrLamps of each standard equipment in IEulumdat.
        /// </summary>
        int ElxNrLamps { get; set; }
        ElxMountingPositions MountingPosition { get; set; }
        ElxMountingModes MountingMode { get; set; }
        ElxReflectorType ReflectorType { get; set; }
        ElxLouvreType LouvreType { get; set; }
        ElxDiffuserType DiffuserType { get; set; }
        ElxMaintenanceFactorCategory MaintenanceFactorCategory { get; set; }
        /// <summary>
        /// Unlike the enum members around them, these are plain ints, so their type sets no limit
        /// on their values.
        /// </summary>
        int ElectricShockProtection { get; set; }
        int IngressProtection { get; set; }
        ElxTechnicalSafetyDefinitions TechnicalSafety { get; set; }
        int ShockProtectionEnergy { get; set; }
        int GlowWireTestTemperature { get; set; }
        /// <summary>
        /// Separate from IEulumdat's Symmetry, which is of type LdtSymmetry and decides how many
        /// planes the reader stores.
        /// </summary>
        ElxSymmetry ELXSymmetry { get; set; }
        ElxFluxDistribution FluxDistribution { get; set; }
        ElxLuminanceDistribution LuminanceDistribution { get; set; }
        ElxShape Shape { get; set; }
        ElxDimensionalSuitability DimensionalSuitability { get; set; }
        ElxSpecificSuitabilities SpecificSuitability { get; set; }
    }
}
