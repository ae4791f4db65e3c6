/*
 * Holds one luminaire's EULUMDAT header, lamp sets and intensity table, plus the EULUMDAT2
 * classifications and per-language texts, as a mutable object that is filled through its setters.
 * The C-plane and G-angle counts are not stored: they follow the lengths of CPlanes and GAngles.
 * The lamp sets live in a private list that is resized through NrStdEquipments, and TotalFlux and
 * IsAbsolutePhotometry are computed from that list on every read. AllIntensities expands an
 * IValues that holds only the stored planes into one block per C plane, using StoredPlane's
 * mirroring. CalculateEta then integrates that full table over the sphere.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// A luminaire as read from a EULUMDAT file by <see cref="LuminaireFileReader"/>.
    /// </summary>
    public class Eulumdat2Impl : IEulumdat, IEulumdat2, IBasicLightDistribution
    {
        /// <summary>
        /// StdEquipments hands out this same list, typed as IEnumerable, so callers see entries
        /// that NrStdEquipments adds or removes.
        /// </summary>
        private readonly List<EulumdatEquipment> _stdEquipments = new List<EulumdatEquipment>();
        /// <summary>
        /// Filled and read through the ushort indexer below.
        /// </summary>
        private readonly Dictionary<ushort, string> _localizedTexts = new Dictionary<ushort, string>();
        /// <summary>
        /// Written by set_DescriptionText, and kept apart from the indexer's texts.
        /// </summary>
        private readonly Dictionary<ushort, string> _descriptionTexts = new Dictionary<ushort, string>();

        #region IEulumdat

        public string Manufacturer { get; set; }
        public LdtType Type { get; set; }
        public LdtSymmetry Symmetry { get; set; }
        /// <summary>
        /// Has no setter, so the plane count changes only when a new CPlanes array is assigned.
        /// </summary>
        public int NrCPlanes => CPlanes.Length;
        public float DeltaC { get; set; }
        public int NrGAngles => GAngles.Length;
        public float DeltaG { get; set; }
        public string MeasureProtocol { get; set; }
        public string LumName { get; set; }
        public string LumNr { get; set; }
        public string Filename { get; set; }
        public string DateOperator { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double LumLength { get; set; }
        public double LumWidth { get; set; }
        public double LumHeightC0 { get; set; }
        public double LumHeightC90 { get; set; }
        public double LumHeightC180 { get; set; }
        public double LumHeightC270 { get; set; }
        public double EtaBelow { get; set; }

        /// <summary>
        /// The light output ratio in percent. The reader sets it to the value calculated from
        /// the intensities, not to the one written in the file.
        /// </summary>
        public double Eta { get; set; }

        public double OBFactor { get; set; }
        public double MeasureTilt { get; set; }

        public int NrStdEquipments
        {
            get { return _stdEquipments.Count; }
            // Grows the list with blank EulumdatEquipment entries, then trims it. From 3 entries,
            // a value of 1 skips the loop and calls RemoveRange(1, 2). From 1 entry, a value of 3
            // adds two entries and calls RemoveRange(3, 0). A negative value makes RemoveRange
            // throw ArgumentOutOfRangeException.
            set
            {
                while (_stdEquipments.Count < value)
                {
                    _stdEquipments.Add(new EulumdatEquipment());
                }
                _stdEquipments.RemoveRange(value, _stdEquipments.Count - value);
            }
        }

        public IEnumerable<IEulumdatEquipment> StdEquipments => _stdEquipments;
        public float[] Drr { get; set; } = new float[10];
        /// <summary>
        /// These start as empty arrays rather than null, so the counts and the Length checks below
        /// read 0 on a fresh object.
        /// </summary>
        public float[] CPlanes { get; set; } = new float[0];
        public float[] GAngles { get; set; } = new float[0];
        public float[] IValues { get; set; } = new float[0];

        #endregion

        #region IBasicLightDistribution

        /// <summary>
        /// This is 0 when there are no lamp sets.
        /// </summary>
        public double TotalFlux => _stdEquipments.Sum(equipment => equipment.TotalFlux);

        /// <summary>
        /// One lamp set with a negative lamp count is enough to mark the whole file absolute.
        /// </summary>
        public bool IsAbsolutePhotometry => _stdEquipments.Any(equipment => equipment.NrLamps < 0);

        #endregion

        #region IEulumdat2

        public bool HasEulumdat2Data { get; set; }
        public string Family { get; set; }

        public void set_DescriptionText(ushort langid, string value)
        {
            _descriptionTexts[langid] = value;
        }

        public string this[ushort langid]
        {
            // A language with no text gives null rather than throwing.
            get { return _localizedTexts.TryGetValue(langid, out string text) ? text : null; }
            set { _localizedTexts[langid] = value; }
        }

        public string DrawingFilename { get; set; }
        public string ImageFilename { get; set; }
        public ElxLampType LampType { get; set; }
        public string LampTypeIlcos { get; set; }
        public int ControlGear { get; set; }
        public int ElxNrLamps { get; set; }
        public ElxMountingPositions MountingPosition { get; set; }
        public ElxMountingModes MountingMode { get; set; }
        public ElxReflectorType ReflectorType { get; set; }
        public ElxLouvreType LouvreType { get; set; }
        public ElxDiffuserType DiffuserType { get; set; }
        public ElxMaintenanceFactorCategory MaintenanceFactorCategory { get; set; }
        public int ElectricShockProtection { get; set; }
        public int IngressProtection { get; set; }
        public ElxTechnicalSafetyDefinitions TechnicalSafety { get; set; }
        public int ShockProtectionEnergy { get; set; }
        public int GlowWireTestTemperature { get; set; }
        public ElxSymmetry ELXSymmetry { get; set; }
        public ElxFluxDistribution FluxDistribution { get; set; }
        public ElxLuminanceDistribution LuminanceDistribution { get; set; }
        public ElxShape Shape { get; set; }
        public ElxDimensionalSuitability DimensionalSuitability { get; set; }
        public ElxSpecificSuitabilities SpecificSuitability { get; set; }

        #endregion

        /// <summary>
        /// The number of C planes that the file stores for a symmetry (EULUMDAT's Mc2 - Mc1 + 1).
        /// </summary>
        internal static int StoredPlaneCount(LdtSymmetry symmetry, int nrCPlanes)
        {
            // Integer division drops any remainder. With 24 planes at 15° steps, C0C180 stores 13
            // planes (C0 to C180), C0C90 stores 7 (C0 to C90), and Rotation stores 1.
            switch (symmetry)
            {
                case LdtSymmetry.None:
                    return nrCPlanes;
                case LdtSymmetry.Rotation:
                    return 1;
                case LdtSymmetry.C0C180:
                case LdtSymmetry.C90C270:
                    return nrCPlanes / 2 + 1;
                case LdtSymmetry.C0C90:
                    return nrCPlanes / 4 + 1;
                default:
                    throw new FormatException("Unknown symmetry " + symmetry);
            }
        }

        /// <summary>
        /// The intensities of every C plane in CPlanes (G angles running fastest). Where IValues
        /// holds only the planes stored in the file, each missing plane takes the values of the
        /// stored plane that the symmetry mirrors it onto.
        /// </summary>
        internal float[] AllIntensities()
        {
            // Counts at least one plane, so with an empty CPlanes the table is still read as a
            // single block of GAngles.Length values.
            int planes = Math.Max(CPlanes.Length, 1);
            int angles = GAngles.Length;
            if (IValues.Length >= planes * angles)
            {
                // Returns the array itself, not a copy.
                return IValues;
            }
            float[] all = new float[planes * angles];
            for (int plane = 0; plane < planes; plane++)
            {
                // Each plane takes a copy of the angles-long block of the stored plane it mirrors
                // onto. If no C plane matches the mirrored angle, StoredPlane gives -1 and
                // Array.Copy throws.
                Array.Copy(IValues, StoredPlane(plane) * angles, all, plane * angles, angles);
            }
            return all;
        }

        /// <summary>
        /// Returns the block index inside IValues, not an index into CPlanes, for the plane at the
        /// given position in CPlanes.
        /// </summary>
        private int StoredPlane(int plane)
        {
            if (Symmetry == LdtSymmetry.Rotation)
            {
                return 0;
            }
            double angle = CPlanes[plane];
            switch (Symmetry)
            {
                case LdtSymmetry.C0C180:
                    // C270 becomes C90, and C200 becomes C160.
                    angle = angle <= 180d ? angle : 360d - angle;
                    break;
                case LdtSymmetry.C90C270:
                    angle = angle < 90d || angle > 270d ? angle : 180d - angle;
                    break;
                case LdtSymmetry.C0C90:
                    // C300 becomes 120° and then 60°; C200 becomes 20°.
                    angle = angle % 180d;
                    angle = angle <= 90d ? angle : 180d - angle;
                    break;
            }
            // Brings negative results from the mirroring back into the range 0-360.
            angle = (angle + 360d) % 360d;
            int index = Array.FindIndex(CPlanes, c => Math.Abs(c - angle) < 0.001d);
            if (Symmetry == LdtSymmetry.C90C270)
            {
                // The stored block runs from C270 through C0 to C90.
                index = (index - 3 * CPlanes.Length / 4 + CPlanes.Length) % CPlanes.Length;
            }
            return index;
        }

        /// <summary>
        /// The light output ratio in percent: the luminaire's flux over the lamps' flux. The
        /// intensities (cd/klm) are summed over the sphere, each C plane standing for an equal
        /// sector of the full circle and each G angle for the zone reaching half way to its
        /// neighbours.
        /// </summary>
        internal double CalculateEta()
        {
            float[] all = AllIntensities();
            int planes = Math.Max(CPlanes.Length, 1);
            int angles = GAngles.Length;
            double flux = 0d;
            for (int g = 0; g < angles; g++)
            {
                // Each zone starts and ends halfway to the neighbouring angles, except at the
                // first and last angles. For G 0, 5, 10…, the zone of G 5 runs from 2.5° to 7.5°.
                // With a single G angle, from equals to and Eta is 0.
                double from = g == 0 ? GAngles[0] : (GAngles[g - 1] + GAngles[g]) / 2d;
                double to = g == angles - 1 ? GAngles[g] : (GAngles[g] + GAngles[g + 1]) / 2d;
                // The band's solid angle is 2π times this difference, and each plane takes
                // 1/planes of it on the next line.
                double zone = Math.Cos(from * Math.PI / 180d) - Math.Cos(to * Math.PI / 180d);
                for (int plane = 0; plane < planes; plane++)
                {
                    flux += all[plane * angles + g] * zone * 2d * Math.PI / planes;
                }
            }
            // The sum is in lm per klm of lamp flux, so dividing by 10 gives percent. An even
            // 1000/(4π) ≈ 79.6 cd/klm over G 0-180 sums to 1000 and gives 100.
            return flux / 10d;
        }
    }
}
