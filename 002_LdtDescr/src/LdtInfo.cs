/*
 * Loads an LDT luminaire photometry file into public properties and renders its diagrams as
 * images. ReadFile parses the text line by line in a fixed order into scalar properties, lamp
 * sets, angle lists and a flat intensity list. It then loads the same file a second time through
 * LuminaireFileReader into an Eulumdat2Impl and takes that object's Eta. CreateDiagramFromFile
 * loads the file on its own, draws one diagram type with the matching settings object, writes it
 * to disk and loads the result into the matching Image field. FillMissingLumIntensities expands
 * the symmetry-reduced intensity list into a full plane-by-angle array, so ReadFile must run
 * before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using Dial.Graphics;
using Dial.Ralneren.LuminaireData.LuminaireDataTools;
using System.IO;
using System.Globalization;

namespace LdtDescr
{
    /// <summary>
    /// Selects which diagram CreateDiagramFromFile draws, and with it which settings object is
    /// sized and which Image field is filled.
    /// </summary>
    public enum DiagramType { PolarDiagram, ConeDiagram, UgrDiagram, CartesianDiagram }

    public partial class LdtInfo
    {
        #region Images

        /// <summary>
        /// Each image stays null until CreateDiagramFromFile succeeds for its type; if the file
        /// fails to load, the previous image is left in place.
        /// </summary>
        public Image PolarDiagram;

        public Image ConeDiagram;

        public Image CartesianDiagram;

        public Image UgrDiagram;

        #endregion

        #region Diagram Settings

        // DIAL colors might not be standard .NET colors.

        public PolarLdcSettings PolarSettings = new PolarLdcSettings
        {
            BackgroundColor = Color.White.ToArgb(),
            FillColorCurves = Color.FromArgb(64, 255, 255, 000).ToArgb(),
            LineColorC0 = Color.Red.ToArgb(),
            LineColorC90 = Color.Blue.ToArgb(),
            CoordSysColor = Color.LightGray.ToArgb(),
            FrameLineColor = Color.Black.ToArgb(),
            LineTypeCurves = LineType.COLORED,
            FillCurves = true,
            ShowUnit = true,
            ShowEta = true,
            ShowGAngles = true,
            ShowIntensityValues = true,
            Frame = true,
            ShowLegendPlanes = true,
            FileFormat = ImageFileFormat.Png
        };

        /// <summary>
        /// Uses the same values as the polar settings. Colors are stored as ARGB integers, and the
        /// curve fill is yellow at alpha 64 of 255, so the grid stays visible under the filled
        /// area.
        /// </summary>
        public CartLdcSettings CartesianSettings = new CartLdcSettings
        {
            BackgroundColor = Color.White.ToArgb(),
            FillColorCurves = Color.FromArgb(64, 255, 255, 000).ToArgb(),
            LineColorC0 = Color.Red.ToArgb(),
            LineColorC90 = Color.Blue.ToArgb(),
            CoordSysColor = Color.LightGray.ToArgb(),
            FrameLineColor = Color.Black.ToArgb(),
            LineTypeCurves = LineType.COLORED,
            FillCurves = true,
            ShowUnit = true,
            ShowEta = true,
            ShowGAngles = true,
            ShowIntensityValues = true,
            Frame = true,
            ShowLegendPlanes = true,
            FileFormat = ImageFileFormat.Png
        };

        /// <summary>
        /// Label texts come from Resources rather than literals, so editing those resource strings
        /// changes what the UGR table shows; no curve colors are set for this diagram.
        /// </summary>
        public UgrDiagSettings UgrSettings = new UgrDiagSettings
        {
            BackgroundColor = Color.White.ToArgb(),
            FrameLineColor = Color.Black.ToArgb(),
            FileFormat = ImageFileFormat.Png,
            Axis = Resources.DiagAxis,
            Ceiling = Resources.DiagCeiling,
            Correction = Resources.DiagCorrection,
            CrossWise = Resources.DiagCrossWise,
            EndWise = Resources.DiagEndWise,
            Floor = Resources.DiagFloor,
            GlareIndex1 = Resources.DiagGlareIndex1,
            GlareIndex2 = Resources.DiagGlareIndex2,
            RoomSize = Resources.DiagRoomSize,
            StandardTable = Resources.DiagStandardTable,
            Title = Resources.DiagTitle,
            Variation = Resources.DiagVariation,
            Wall = Resources.DiagWall
        };

        /// <summary>
        /// C0 is blue and C90 is red here, the reverse of the polar and Cartesian settings.
        /// ShowEta, ShowGAngles and ShowIntensityValues are not set, so they keep the
        /// ConeDiagSettings defaults.
        /// </summary>
        public ConeDiagSettings ConeSettings = new ConeDiagSettings
        {
            BackgroundColor = Color.White.ToArgb(),
            FillColorCurves = Color.FromArgb(64, 255, 255, 000).ToArgb(),
            LineColorC0 = Color.Blue.ToArgb(),
            LineColorC90 = Color.Red.ToArgb(),
            CoordSysColor = Color.LightGray.ToArgb(),
            FrameLineColor = Color.Black.ToArgb(),
            LineTypeCurves = LineType.COLORED,
            FillCurves = true,
            ShowUnit = true,
            Frame = true,
            ShowLegendPlanes = true,
            FileFormat = ImageFileFormat.Png,
            ShowLeftLegend = true,
            Space = Resources.DiagDistance,
            ConeDiameter = Resources.DiagConeDiameter,
            Illuminance = Resources.DiagIlluminance,
            HalfValueAngle = Resources.DiagHalfAngleValue
        };

        #endregion

        public LdtInfo()
        {
            // -1 lies outside the 0–4 codes that ReadFile handles, which sets a new instance apart
            // from a loaded one until ReadFile replaces it.
            SymmetrieIndicator = -1;
        }

        #region File Data

        /// <summary>
        /// ReadFile fills the following properties in file order; apart from parsing, no value is
        /// checked for range.
        /// </summary>
        public string ManufName
        {
            get;
            set;
        }

        public short TypeIndicator
        {
            get;
            set;
        }

        /// <summary>
        /// Values 0 to 4 decide how many C-planes of intensities the file stores; see the switch in
        /// ReadFile and FillMissingLumIntensities.
        /// </summary>
        public short SymmetrieIndicator
        {
            get;
            set;
        }

        /// <summary>
        /// This is the full number of planes around the luminaire and the count of AnglesC, even
        /// when symmetry means fewer intensity planes are stored.
        /// </summary>
        public int NumOfCPlanes
        {
            get;
            set;
        }

        public double DistanceBetweenCPlanes
        {
            get;
            set;
        }

        /// <summary>
        /// This is the number of G angles per C-plane; it sizes AnglesG and every stored intensity
        /// plane.
        /// </summary>
        public int NumOfLumIntensities
        {
            get;
            set;
        }

        public double DistanceBetweenLumIntensities
        {
            get;
            set;
        }

        public string MeasurementReportNumber
        {
            get;
            set;
        }

        public string LuminareName
        {
            get;
            set;
        }

        public string LuminareNumber
        {
            get;
            set;
        }

        public string FileName
        {
            get;
            set;
        }

        public string DateUser
        {
            get;
            set;
        }

        public double LuminareLenght
        {
            get;
            set;
        }

        public double LuminareWidth
        {
            get;
            set;
        }

        public double LuminareHeight
        {
            get;
            set;
        }

        public double LeoLenght
        {
            get;
            set;
        }

        public double LeoWidth
        {
            get;
            set;
        }

        public double LeoHeightC0
        {
            get;
            set;
        }

        public double LeoHeightC90
        {
            get;
            set;
        }

        public double LeoHeightC180
        {
            get;
            set;
        }

        public double LeoHeightC270
        {
            get;
            set;
        }

        public double DownwardFluxFraction
        {
            get;
            set;
        }

        /// <summary>
        /// This is the value exactly as written in the file. LumLightOutputRatioStandard instead
        /// takes the Eta of the Eulumdat2Impl loaded from the same file.
        /// </summary>
        public double LumLightOutputRatioFromFile
        {
            get;
            set;
        }

        /// <summary>
        /// ReadFile sets this equal to LumLightOutputRatioStandard; it keeps its earlier value if
        /// the second load fails.
        /// </summary>
        public double LumLightOutputRatio
        {
            get;
            set;
        }

        public double LumLightOutputRatioStandard
        {
            get;
            set;
        }

        public double LumIntensitiesConversionFactor
        {
            get;
            set;
        }

        public double LuminareTilt
        {
            get;
            set;
        }

        /// <summary>
        /// ReadFile replaces this with a new list on every call, so repeated reads do not pile up
        /// lamp sets.
        /// </summary>
        public List<LampSet> LampSets
        {
            get;
            set;
        }

        public double DirectRatioK1
        {
            get;
            set;
        }

        public double DirectRatioK2
        {
            get;
            set;
        }

        public double DirectRatioK3
        {
            get;
            set;
        }

        public double DirectRatioK4
        {
            get;
            set;
        }

        public double DirectRatioK5
        {
            get;
            set;
        }

        public double DirectRatioK6
        {
            get;
            set;
        }

        public double DirectRatioK7
        {
            get;
            set;
        }

        public double DirectRatioK8
        {
            get;
            set;
        }

        public double DirectRatioK9
        {
            get;
            set;
        }

        public double DirectRatioK10
        {
            get;
            set;
        }

        public List<double> AnglesC
        {
            get;
            set;
        }

        public List<double> AnglesG
        {
            get;
            set;
        }

        /// <summary>
        /// A flat list ordered plane by plane, with NumOfLumIntensities values per plane in G-angle
        /// order. It holds only the planes the symmetry code keeps.
        /// </summary>
        public List<double> LumIntensityDist
        {
            get;
            set;
        }

        /// <summary>
        /// ReadFile sets this to 1 only at the end of a read in which the second load also
        /// succeeded.
        /// </summary>
        public double LumLightOutputRatioFactor
        {
            get;
            set;
        }

        /// <summary>
        /// This is true when at least one lamp set has a negative lamp count. Only ReadFile sets
        /// it, and each read resets it to false.
        /// </summary>
        public bool IsAbsolutePhotometry
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// Read all data from an LDT file.
        /// </summary>
        /// <remarks>File data for the diagrams are also read in.</remarks>
        /// <param name="fileName"></param>
        public void ReadFile(string fileName)
        {
            // Read the file. It is read whole into memory first, so that no handle stays open when
            // a line below fails to parse.
            StringReader file = new StringReader(File.ReadAllText(fileName));

            // Each ReadLine takes the next line, so the order of these reads is the file layout:
            // adding or dropping one read shifts every later field. A line that fails to parse
            // throws, and the properties assigned before it keep their new values.
            ManufName = file.ReadLine();
            // Integers parse with the current culture, while decimals use the invariant culture so
            // that '.' is the decimal separator on any machine.
            TypeIndicator = short.Parse(file.ReadLine());
            SymmetrieIndicator = short.Parse(file.ReadLine());
            NumOfCPlanes = int.Parse(file.ReadLine());
            DistanceBetweenCPlanes = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            NumOfLumIntensities = int.Parse(file.ReadLine());
            DistanceBetweenLumIntensities = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            MeasurementReportNumber = file.ReadLine();
            LuminareName = file.ReadLine();
            LuminareNumber = file.ReadLine();
            FileName = file.ReadLine();
            DateUser = file.ReadLine();
            LuminareLenght = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            LuminareWidth = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            LuminareHeight = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            LeoLenght = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            LeoWidth = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            LeoHeightC0 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            LeoHeightC90 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            LeoHeightC180 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            LeoHeightC270 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            DownwardFluxFraction = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            LumLightOutputRatioFromFile = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            LumIntensitiesConversionFactor = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            LuminareTilt = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            LampSets = new List<LampSet>();
            // Convert.ToInt32 returns 0 for a null line, so text that ends here gives zero lamp
            // sets instead of throwing at this line.
            int number = System.Convert.ToInt32(file.ReadLine());
            // The flag is reset before the loop so that a value from a previously read file does
            // not carry over.
            IsAbsolutePhotometry = false;
            for (int i = 0; i < number; i++)
            {
                LampSet lampSet = new LampSet();
                lampSet.NumberOfLamps = int.Parse(file.ReadLine());
                lampSet.TypeOfLamps = file.ReadLine();
                lampSet.TotalLuminousFluxOfLamps = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
                lampSet.ColorAppearance = file.ReadLine();
                lampSet.ColorRenderingGroup = file.ReadLine();
                lampSet.WattagingIncludingBallast = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
                this.LampSets.Add(lampSet);

                // One negative set is enough to set the flag; no later set in the loop clears it.
                if( lampSet.NumberOfLamps < 0 )
                {
                    this.IsAbsolutePhotometry = true;
                }
            }

            // The ten ratios come directly after the last lamp set, so the lamp set count read
            // above must match the file.
            DirectRatioK1 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            DirectRatioK2 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            DirectRatioK3 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            DirectRatioK4 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            DirectRatioK5 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            DirectRatioK6 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            DirectRatioK7 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            DirectRatioK8 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            DirectRatioK9 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            DirectRatioK10 = double.Parse(file.ReadLine(), CultureInfo.InvariantCulture);
            AnglesC = new List<double>();
            AnglesG = new List<double>();
            LumIntensityDist = new List<double>();
            // AnglesC takes exactly NumOfCPlanes lines and AnglesG takes NumOfLumIntensities
            // lines, both before any intensity values.
            for (int i = 0; i < NumOfCPlanes; i++)
            {
                AnglesC.Add(double.Parse(file.ReadLine(), CultureInfo.InvariantCulture));
            }
            for (int i = 0; i < NumOfLumIntensities; i++)
            {
                AnglesG.Add(double.Parse(file.ReadLine(), CultureInfo.InvariantCulture));
            }
            // begin and end are 1-based numbers of the first and last stored C-plane. Only end -
            // begin + 1, the count of stored planes, affects how many lines are read.
            int begin = 0;
            int end = 0;
            switch (SymmetrieIndicator)
            {
                // All planes are stored; for example, 24 planes read 24.
                case 0: //no symmetry
                    begin = 1;
                    end = NumOfCPlanes;
                    break;
                // A single plane is stored and stands for every direction.
                case 1: //rotational symmetry
                    begin = 1;
                    end = 1;
                    break;
                // With 24 planes, end = 24 / 2 + 1 = 13, giving planes C0 to C180 inclusive.
                // Integer division means 25 planes also give 13.
                case 2: //symmetry to C0 - C180
                    begin = 1;
                    end = NumOfCPlanes / 2 + 1; 
                    break;
                // With 24 planes, begin = 72 / 4 + 1 = 19 and end = 19 + 12 = 31. That is 13
                // planes, the same count as case 2, but numbered from plane 19, which is C270 when
                // 24 planes span 360°.
                case 3: //symmetry to C90 - C270
                    begin = 3 * NumOfCPlanes / 4 + 1; 
                    end = begin + NumOfCPlanes / 2; 
                    break;
                // With 24 planes, end = 24 / 4 + 1 = 7, giving planes C0 to C90.
                case 4: //symmetry to C0 - C180 and C90 - C270
                    begin = 1;
                    end = NumOfCPlanes / 4 + 1; 
                    break;
            }

            // The loop reads (end - begin + 1) planes of NumOfLumIntensities values each; for
            // example, case 2 with 24 planes and 37 G angles reads 13 * 37 = 481 lines. An
            // indicator outside 0–4 leaves begin and end at 0, so one plane is read.
            for (int i = 0; i < (end - begin + 1) * NumOfLumIntensities; i++)
            {
                LumIntensityDist.Add(double.Parse(file.ReadLine(), CultureInfo.InvariantCulture));
            }

            // The library reads the file again, apart from the parse above. If that fails, the
            // method returns with all fields above already filled but with
            // LumLightOutputRatioStandard, LumLightOutputRatio and LumLightOutputRatioFactor
            // unchanged.
            Eulumdat2Impl eulumdat = new Eulumdat2Impl();
            if (!LuminaireFileReader.LoadLuminaireFile(fileName, eulumdat))
            {
                file.Close();
                return;
            }
            LumLightOutputRatioStandard = eulumdat.Eta;
            LumLightOutputRatio = LumLightOutputRatioStandard;
            file.Close();

            LumLightOutputRatioFactor = 1;
        }

        public void CreateDiagramFromFile(DiagramType diagramType, string pathToLdt, int size = 1024)
        {
            // The square overload passes size as both width and height.
            CreateDiagramFromFile(diagramType, pathToLdt, size, size);
        }

        /// <summary>
        /// Create the diagrams.
        /// </summary>
        /// <remarks>
        /// The CartesianDiagram and ConeDiagram can be very big (1000 x 10000 pixels)
        /// if the Variation is set to 0.1. The PolarCurve in turn will be very big if
        /// therer are a lot G-angles.
        /// </remarks>
        /// <param name="size"></param>
        public void CreateDiagramFromFile(DiagramType diagramType, string pathToLdt, int width = 1024, int height = 1024)
        {
            // Every call loads the file from disk again and does not depend on ReadFile. A failed
            // load returns without any signal, and the image fields are left unchanged.
            Eulumdat2Impl eulumdat = new Eulumdat2Impl();
            if (!LuminaireFileReader.LoadLuminaireFile(pathToLdt, eulumdat))
            {
                return;
            }
            // The diagram asked is drawn in the size asked, written next to the input file, with
            // ".ugr" appended to the full path, and then read back. The folder therefore has to be
            // writable, and an existing file of that name is replaced.
            string imagePath = pathToLdt + ".ugr";
            // FrameSize is written into the settings field itself, so the size stays in place for
            // later calls that use the same settings object.
            SizeF size = new SizeF(width, height);
            switch (diagramType)
            {
                case DiagramType.PolarDiagram:
                    this.PolarSettings.FrameSize = size;
                    // Polar, Cartesian and UGR creators return the image bytes, which are written
                    // to imagePath and then read back as an image.
                    File.WriteAllBytes(imagePath, LuminaireGraphicsCreator.CreatePolarLdc(eulumdat, this.PolarSettings));
                    this.PolarDiagram = Imaging.FileToImage(imagePath);
                    break;
                case DiagramType.CartesianDiagram:
                    this.CartesianSettings.FrameSize = size;
                    File.WriteAllBytes(imagePath, LuminaireGraphicsCreator.CreateCartesianLdc(eulumdat, this.CartesianSettings));
                    this.CartesianDiagram = Imaging.FileToImage(imagePath);
                    break;
                case DiagramType.ConeDiagram:
                    this.ConeSettings.FrameSize = size;
                    // Unlike the other three, the cone creator is given the path and writes the
                    // file itself.
                    LuminaireGraphicsCreator.SaveConeDiag(eulumdat, this.ConeSettings, imagePath);
                    this.ConeDiagram = Imaging.FileToImage(imagePath);
                    break;
                case DiagramType.UgrDiagram:
                    this.UgrSettings.FrameSize = size;
                    File.WriteAllBytes(imagePath, LuminaireGraphicsCreator.CreateUgrDiag(eulumdat, this.UgrSettings));
                    this.UgrDiagram = Imaging.FileToImage(imagePath);
                    break;
            }
        }

        /// <summary>
        /// Create the diagrams.
        /// </summary>
        /// <remarks>
        /// The CartesianDiagram and ConeDiagram can be very big (1000 x 10000 pixels)
        /// if the Variation is set to 0.1. The PolarCurve in turn will be very big if
        /// therer are a lot G-angles.
        /// </remarks>
        /// <param name="size"></param>
        public void CreateDiagram(DiagramType diagramType, string pathToLdt, int size = 1024)
        {
            // The square overload forwards to the four-argument CreateDiagram with width and
            // height both equal to size.
            CreateDiagram(diagramType, pathToLdt, size, size);
        }

        /// <summary>
        /// Returns null for a null array. Any other bytes must hold an image format that
        /// Image.FromStream can decode. The stream stays open for the image's lifetime, as
        /// Image.FromStream requires.
        /// </summary>
        private static Image ByteToImage(byte[] bytes)
        {
            Image image = null;
            if (null != bytes)
            {
                image = Image.FromStream(new MemoryStream(bytes));
            }
            return image;
        }

        /// <summary>
        /// Fill a float array with the intensity values.
        /// The array should be of size: 
        /// numberOfCPlanes * numberOfGAngles .
        /// For CartesianDiagrams and ConeDiagrams the generator 
        /// requires the values for the CPlane 0° or 270°. These values 
        /// are not specified in the ldt-file they need to be generated.
        /// This is done by these few lines.
        /// </summary>
        /// <param name="numberOfCPlanes"></param>
        /// <param name="numberOfGAngles"></param>
        /// <param name="symmetryIndicator"></param>
        private float[] FillMissingLumIntensities(int numberOfCPlanes, int numberOfGAngles, int symmetryIndicator)
        {
            //This is needed by Cartesian diagrams. The problem is in the ldt.file (at least for side cplanes).

            float[] lumIntensityValues = new float[numberOfCPlanes * numberOfGAngles];

            // index is the next write position. In cases 2 to 4 each copy loop continues from
            // where the previous one stopped, so the loops must stay in this order.
            int index = 0;

            switch (symmetryIndicator)
            {
                case 0:
                    // Stored values are copied as they are; if there are fewer than
                    // numberOfCPlanes * numberOfGAngles of them, the remaining entries stay 0.
                    for (int i = 0; i < this.LumIntensityDist.Count; i++)
                    {
                        lumIntensityValues[i] = (float)this.LumIntensityDist[i];
                    }
                    break;
                case 1:
                    // The single stored plane, the first AnglesG.Count values, is repeated for
                    // each C-plane. The bounds come from AnglesC and AnglesG, not from the
                    // parameters.
                    for (int cPlaneCount = 0; cPlaneCount < this.AnglesC.Count; cPlaneCount++)
                    {
                        for (int gAngleCount = 0; gAngleCount < this.AnglesG.Count; gAngleCount++)
                        {
                            lumIntensityValues[this.AnglesG.Count * cPlaneCount + gAngleCount] = (float)this.LumIntensityDist[gAngleCount];
                        }
                    }
                    break;
                case 2:
                    index = 0;
                    // foreach with a float loop variable over a list of doubles converts each
                    // element explicitly from double to float.
                    foreach (float value in this.LumIntensityDist)
                    {
                        lumIntensityValues[index] = value;
                        index++;
                    }
                    // With 24 planes, i runs from 11 down to 1 and appends planes 11 to 1 after
                    // stored planes 0 to 12. Plane 13 (C195) then copies plane 11 (C165), for 24
                    // planes in total. Plane 12 is not repeated because C180 mirrors onto itself,
                    // and plane 0 is not repeated because C360 is C0.
                    for (int i = numberOfCPlanes / 2 - 1; i > 0; i--)
                    {
                        for (int j = 0; j < numberOfGAngles; j++)
                        {
                            lumIntensityValues[index] = (float)this.LumIntensityDist[i * numberOfGAngles + j];
                            index++;
                        }
                    }

                    break;
                case 3:
                    // The stored half starts at the C270 plane, so it is first mirrored into a
                    // temporary array exactly as in case 2 and then rotated into C0-based order.
                    float[] valuesAtAngle90 = new float[lumIntensityValues.Length];
                    index = 0;
                    foreach (float value in this.LumIntensityDist)
                    {
                        valuesAtAngle90[index] = value;
                        index++;
                    }

                    for (int i = numberOfCPlanes / 2 - 1; i > 0; i--)
                    {
                        for (int j = 0; j < numberOfGAngles; j++)
                        {
                            valuesAtAngle90[index] = (float)this.LumIntensityDist[i * numberOfGAngles + j];
                            index++;
                        }
                    }

                    // The shift is a quarter of all entries; with 24 planes that is 6 planes of G
                    // values. Temporary plane 0 (C270) therefore lands at plane 18, which is C270
                    // in a 24-plane layout. Negative targets wrap to the end of the array.
                    int cPlaneIndex = valuesAtAngle90.Length / 4;
                    for (int i = 0; i < valuesAtAngle90.Length; i++)
                    {
                        int newIndex = i - cPlaneIndex;
                        if (newIndex < 0)
                        {
                            newIndex += lumIntensityValues.Length;
                        }
                        lumIntensityValues[newIndex] = valuesAtAngle90[i];
                    }

                    break;
                case 4:
                    //This is somehow hard-coded.
                    index = 0;

                    // The stored quarter (C0 to C90) comes first; the mirror loop below completes
                    // one half, and that half is then written a second time.
                    foreach (float value in this.LumIntensityDist)
                    {
                        lumIntensityValues[index] = value;
                        index++;
                    }

                    // With 24 planes, 7 planes are stored and i runs from 5 down to 1, appending
                    // planes 5 to 1 to make 12 planes covering C0 to C165. Plane 7 (C105) copies
                    // plane 5 (C75).
                    for (int i = numberOfCPlanes / 4 - 1; i > 0; i--)
                    {
                        for (int j = 0; j < numberOfGAngles; j++)
                        {
                            lumIntensityValues[index] = (float)this.LumIntensityDist[i * numberOfGAngles + j];
                            index++;
                        }
                    }

                    // The second pass repeats the same 12 planes as C180 to C345. Under double
                    // symmetry plane k + 12 equals plane k, so C180 equals C0 and C195 equals C15.
                    foreach (float value in this.LumIntensityDist)
                    {
                        lumIntensityValues[index] = value;
                        index++;
                    }
                    for (int i = numberOfCPlanes / 4 - 1; i > 0; i--)
                    {
                        for (int j = 0; j < numberOfGAngles; j++)
                        {
                            lumIntensityValues[index] = (float)this.LumIntensityDist[i * numberOfGAngles + j];
                            index++;
                        }
                    }
                    break;
                }
            
            // An indicator outside 0–4 matches no case, so the array is returned with all zeros.
            return lumIntensityValues;
        }
    }

}
