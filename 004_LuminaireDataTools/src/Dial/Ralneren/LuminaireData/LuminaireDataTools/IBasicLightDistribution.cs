namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// A light distribution as the calculations of the renderer take it.
    /// </summary>
    public interface IBasicLightDistribution : IBasicPhotometricData
    {
        /// <summary>True where the intensities are absolute (a negative lamp count).</summary>
        bool IsAbsolutePhotometry { get; }
    }
}
