/*
 * One property for each field of a EULUMDAT file, declared in the order LuminaireFileReader reads
 * them from the file, ending with the measured arrays.
 */
using System.Collections.Generic;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// The fields of a EULUMDAT file.
    /// </summary>
    public interface IEulumdat
    {
        string Manufacturer { get; set; }
        LdtType Type { get; set; }
        LdtSymmetry Symmetry { get; set; }
        /// <summary>
        /// The counts of C planes and gamma angles have no setter. The reader fills CPlanes and
        /// GAngles with exactly as many values as the file's two counts give.
        /// </summary>
        int NrCPlanes { get; }
        float DeltaC { get; set; }
        int NrGAngles { get; }
        float DeltaG { get; set; }
        string MeasureProtocol { get; set; }
        string LumName { get; set; }
        string LumNr { get; set; }
        string Filename { get; set; }
        string DateOperator { get; set; }
        double Length { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        double LumLength { get; set; }
        double LumWidth { get; set; }
        double LumHeightC0 { get; set; }
        double LumHeightC90 { get; set; }
        double LumHeightC180 { get; set; }
        double LumHeightC270 { get; set; }
        double EtaBelow { get; set; }
        double Eta { get; set; }
        double OBFactor { get; set; }
        double MeasureTilt { get; set; }
        /// <summary>
        /// The reader sets this count first, then walks StdEquipments and reads six lines for each
        /// entry it yields.
        /// </summary>
        int NrStdEquipments { get; set; }
        IEnumerable<IEulumdatEquipment> StdEquipments { get; }
        /// <summary>
        /// The reader always fills Drr with 10 values.
        /// </summary>
        float[] Drr { get; set; }
        float[] CPlanes { get; set; }
        float[] GAngles { get; set; }
        /// <summary>
        /// Holds StoredPlaneCount(Symmetry, number of C planes) times the number of gamma angles;
        /// if StoredPlaneCount gives 2 and there are 37 angles, that is 74 values.
        /// </summary>
        float[] IValues { get; set; }
    }
}
