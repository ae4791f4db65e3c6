namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// One standard set of lamps of a EULUMDAT file.
    /// </summary>
    public class EulumdatEquipment : IEulumdatEquipment
    {
        public int NrLamps { get; set; }
        public string LampType { get; set; }
        public double TotalFlux { get; set; }
        public string LampColor { get; set; }
        public int ColorRenderingIndex { get; set; }
        public double TotalPower { get; set; }
    }
}
