namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// The photometric data a diagram or calculation needs: the luminaire's geometry, its lamp
    /// flux and the intensities per C plane and G angle.
    /// </summary>
    public interface IBasicPhotometricData
    {
        LdtSymmetry Symmetry { get; }
        double LumLength { get; }
        double LumWidth { get; }
        double LumHeightC0 { get; }
        double LumHeightC90 { get; }
        double LumHeightC180 { get; }
        double LumHeightC270 { get; }
        double TotalFlux { get; }
        float[] CPlanes { get; }
        float[] GAngles { get; }

        /// <summary>
        /// Intensities in cd/klm, G angles running fastest, for the C planes stored in the file
        /// (all of CPlanes where the symmetry stores them all).
        /// </summary>
        float[] IValues { get; }
    }
}
