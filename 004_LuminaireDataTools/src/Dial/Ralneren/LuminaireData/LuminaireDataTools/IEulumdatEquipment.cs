namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// Provides access to the optional EulumdatEquipment attributes.
    /// </summary>
    public interface IEulumdatEquipment
    {
        /// <summary>
        /// No range check is made here, so zero or negative lamp counts and flux or power values
        /// pass through unchanged.
        /// </summary>
        int NrLamps { get; set; }
        string LampType { get; set; }
        double TotalFlux { get; set; }
        string LampColor { get; set; }
        int ColorRenderingIndex { get; set; }
        double TotalPower { get; set; }
    }
}
