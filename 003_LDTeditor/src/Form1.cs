/*
 * Editor form for LDT photometry files. A file is loaded through the toolbar, drag and drop or the
 * command line, then parsed into the shared static Ldt object and copied into the tab controls by
 * FillForm. The luminous intensity tab fills its grid cell by cell through background workers that
 * report progress to the UI thread. WriteToLdt turns the controls and Ldt back into LDT text; it
 * serves both saving and SetImage, which writes a temp file and renders polar, cartesian, cone and
 * UGR images from it. Temp files are tracked in _tempFiles and deleted on each reload, on tab
 * change and on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LDTeditor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shared across the application as the single document being edited; every handler here
        /// reads and mutates this instance rather than a copy.
        /// </summary>
        public static LdtDescr.LdtInfo Ldt = new LdtDescr.LdtInfo();
        /// <summary>
        /// Read after the settings dialog closes to decide whether texts and the update button must
        /// be refreshed.
        /// </summary>
        public static bool IsSettingsChanged;
        /// <summary>
        /// Read after the backup manager closes; when non-empty, that path is loaded as the current
        /// document.
        /// </summary>
        public static string EditBackupFile;

        /// <summary>
        /// Diagram settings cached per type; only the UGR one gets a lazy initializer here.
        /// </summary>
        private static Dial.Ralneren.LuminaireData.LuminaireDataTools.PolarLdcSettings _ldcSettingsSmall;
        private static Dial.Ralneren.LuminaireData.LuminaireDataTools.ConeDiagSettings _coneSettingsSmall;
        private static Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrDiagSettings _ugrSettingsSmall;
        private static Dial.Ralneren.LuminaireData.LuminaireDataTools.CartLdcSettings _cartLdcSettingsSmall;

        /// <summary>
        /// Set by either light output ratio control; while true, the stored intensities still have
        /// to be rescaled by ApplyLightOutputRatioFactor before a tab switch or a save uses them.
        /// </summary>
        private bool _isLightOutputRatioFactorChanged;
        private string _ldtEditorPath;
        private bool _isToolRegistered;
        private bool _isLvkViewerVisible;
        private bool _isLvkViewerLoaded;
        /// <summary>
        /// Cell text captured when editing starts, so CellEndEdit can skip work when the text did
        /// not change.
        /// </summary>
        private string _tempDgvLuminousIntensityCellContent;
        /// <summary>
        /// Chosen diagram: 1 polar, 2 cone, 3 UGR, 4 cartesian; 0 before any choice, which SetImage
        /// treats like polar.
        /// </summary>
        private int _selectedImage;
        private Image _polarDiagram;
        private Image _coneDiagram;
        private Image _ugrTable;
        private Image _cartesianDiagram;
        /// <summary>
        /// Tracks which view the grid currently shows, so the two radio CheckedChanged events of
        /// one switch refill the grid only once.
        /// </summary>
        private bool _isAbsoluteView;
        /// <summary>
        /// Reentrancy guard for Form1_Activated, whose own Activate and Focus calls can raise
        /// Activated again.
        /// </summary>
        private bool _ignoreActivated;
        private string _savePath = string.Empty;
        /// <summary>
        /// Every temp path created by SetImage, including the empty file made by
        /// Path.GetTempFileName, so DeleteTempFiles can remove both.
        /// </summary>
        private readonly List<string> _tempFiles = new List<string>();
        private readonly LvkViewer _lvkViewer = new LvkViewer();
        /// <summary>
        /// Up to ten C-plane angles drawn at once; unused slots become -1 after
        /// ChangeVisiblePlanes.
        /// </summary>
        private float[] ShownPlaneAngles = new float[] { 0f, 90f, 15f, 30f, 45f, 60f, 75f, 105f, 120f, 135f };
        /// <summary>
        /// One ARGB color per slot of ShownPlaneAngles, matched by index.
        /// </summary>
        private int[] ShownPlaneColors = new int[]
        {
            Color.Red.ToArgb(), Color.Blue.ToArgb(), Color.Green.ToArgb(), Color.Orange.ToArgb(), Color.Orchid.ToArgb(),
            Color.Brown.ToArgb(), Color.DarkMagenta.ToArgb(), Color.DarkBlue.ToArgb(), Color.DarkGreen.ToArgb(), Color.Black.ToArgb()
        };
        /// <summary>
        /// How many leading slots of ShownPlaneAngles are in use; starts at 2 for the C0 and C90
        /// defaults.
        /// </summary>
        private int ShownPlaneCount = 2;

        public Form1()
        {
            this.Visible = false;
            // The splash stays on top while InitializeComponent builds the many controls, and is
            // disposed before the form becomes visible.
            Properties.Splashscreen splash = new Properties.Splashscreen();
            splash.TopMost = true;
            splash.Show();
            InitializeComponent();
            // The viewer's event jumps the main form to the light distribution tab.
            _lvkViewer.AndiEvent += new LvkViewer.AndiEventHandler(LvkViewerAndiEvent);
            splash.Hide();
            splash.Dispose();
            this.Visible = true;
        }

        public static Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrDiagSettings UgrSettingsSmall
        {
            get
            {
                // Built once on first access: a 1024 by 1024 PNG frame with white background and
                // black frame line.
                if (_ugrSettingsSmall == null)
                {
                    _ugrSettingsSmall = new Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrDiagSettings();
                    _ugrSettingsSmall.BackgroundColor = Color.White.ToArgb();
                    _ugrSettingsSmall.FrameLineColor = Color.Black.ToArgb();
                    _ugrSettingsSmall.FrameSize.Width = 1024f;
                    _ugrSettingsSmall.FrameSize.Height = 1024f;
                    _ugrSettingsSmall.FileFormat = Dial.Ralneren.LuminaireData.LuminaireDataTools.ImageFileFormat.Png;
                }
                return _ugrSettingsSmall;
            }
        }

        private void LvkViewerAndiEvent(object sender, EventArgs e)
        {
            // Index 4 is the light distribution tab in the tab order built by InitializeComponent.
            tabMain.SelectedIndex = 4;
        }

        private void TsbtnOpenFileClick(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            // Only .ldt files are offered; the same extension check guards drag and drop.
            openDialog.Filter = "*.ldt|*.ldt";
            if (openDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            LoadFile(openDialog.FileName);
        }

        private void LoadFile(string fileName)
        {
            try
            {
                // The first line is peeked to tell an IESNA91 file (type 1) from an LDT file (type
                // 0); ReadFile only parses when the type is not 1.
                int fileType = 0;
                StreamReader reader = new StreamReader(fileName);
                if (reader.ReadLine() == "IESNA91")
                {
                    fileType = 1;
                }
                reader.Close();
                // Temp files from the previous document are removed before the new one is read.
                DeleteTempFiles();
                ReadFile(fileName, false, fileType);
                // Called by hand so the current tab (grid or diagram) is rebuilt for the new data
                // even though the selected index did not change.
                TabMainSelectedIndexChanged(tabMain.SelectedTab, new EventArgs());
                InitForm();
                // The title shows only the part of the saved path after the last backslash.
                this.Text = "LDT Editor - " + _savePath.Substring(_savePath.LastIndexOf('\\') + 1);
                dgvLuminousIntensity.Visible = true;
                pbLVK.Visible = true;
            }
            catch (Exception ex)
            {
                // On any failure the tabs are disabled and the grid and diagram hidden, so no
                // half-loaded data stays editable.
                tabMain.Enabled = false;
                dgvLuminousIntensity.Visible = false;
                pbLVK.Visible = false;
                ExceptionHandler.Behaviour = ExceptionHandler.ExceptionBehaviours.WriteToLog;
                ExceptionHandler.HandleEx(ex);
                MessageBox.Show(Properties.Resources.msgBrokenFileFull, Properties.Resources.msgBrokenFile, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void ReadFile(string fileName, bool isBackupFile, int fileType)
        {
            if (fileType != 1)
            {
                // Parsing fills the shared Ldt; only after it succeeds is _savePath replaced, so a
                // broken file keeps the old path.
                Ldt.ReadFile(fileName);
                FillForm(Ldt);
                _savePath = fileName;
            }
            tabMain.SelectedIndex = tabMain.SelectedIndex;
        }

        private void ShowSymmetryIndicator(LdtDescr.LdtInfo ldt)
        {
            if (ldt == null)
            {
                return;
            }
            // Maps the LDT symmetry codes 0 to 4 to localized text; any other code shows a dash.
            switch (ldt.SymmetrieIndicator)
            {
                case 0:
                    lblSymetryIndikator.Text = Properties.Resources.txtNoSymmetry;
                    break;
                case 1:
                    lblSymetryIndikator.Text = Properties.Resources.txtRotationSymmetry;
                    break;
                case 2:
                    lblSymetryIndikator.Text = Properties.Resources.txtSymmetryC0C180;
                    break;
                case 3:
                    lblSymetryIndikator.Text = Properties.Resources.txtSymmetryC90C270;
                    break;
                case 4:
                    lblSymetryIndikator.Text = Properties.Resources.txtSymmetryC0C180_C90C270;
                    break;
                default:
                    lblSymetryIndikator.Text = "-";
                    break;
            }
        }

        private void FillForm(LdtDescr.LdtInfo ldt)
        {
            tabMain.Enabled = true;
            txtManuf.Text = ldt.ManufName;
            // The file stores the type as 1 to 3, the combo box uses 0 to 2; WriteToLdt adds the 1
            // back.
            cmbTypeIndicator.SelectedIndex = ldt.TypeIndicator - 1;
            ShowSymmetryIndicator(ldt);
            lblNumOfCPlanes.Text = ldt.NumOfCPlanes.ToString();
            // A degree sign is appended here; WriteToLdt strips the last character again to read
            // the number back.
            lblDistanceBetweenCPlanes.Text = ldt.DistanceBetweenCPlanes + "°";
            lblNumOfLumIntensities.Text = ldt.NumOfLumIntensities.ToString();
            lblDistanceBetweenLumIntensities.Text = ldt.DistanceBetweenLumIntensities + "°";
            txtMeasurementReportNumber.Text = ldt.MeasurementReportNumber;
            txtLuminareName.Text = ldt.LuminareName;
            txtLuminareNumber.Text = ldt.LuminareNumber;
            txtFileName.Text = ldt.FileName;
            txtDateUser.Text = ldt.DateUser;

            // A zero width means a round luminaire, so the length label reads as diameter and the
            // width label is greyed out.
            if (ldt.LuminareWidth == 0d)
            {
                label28.Text = Properties.Resources.txtDiameterOfLuminaire;
                label27.Enabled = false;
            }
            else
            {
                label28.Text = Properties.Resources.txtLenghtOfLuminaire;
            }

            // Same rule for the luminous area: width zero disables the width field and relabels
            // length as diameter.
            if (ldt.LeoWidth == 0d)
            {
                numUDLeoWidth.Enabled = false;
                label25.Text = Properties.Resources.txtDiameterOfLeo;
                label24.Enabled = false;
            }
            else
            {
                numUDLeoWidth.Enabled = true;
                label25.Text = Properties.Resources.txtLenghtOfLeo;
                label24.Enabled = true;
            }

            numUDLuminareLenght.Value = (decimal)ldt.LuminareLenght;
            numUDLuminareWidth.Value = (decimal)ldt.LuminareWidth;
            numUDLuminareHeight.Value = (decimal)ldt.LuminareHeight;
            numUDLeoLenght.Value = (decimal)ldt.LeoLenght;
            numUDLeoWidth.Value = (decimal)ldt.LeoWidth;
            numUDLeoHeightC0.Value = (decimal)ldt.LeoHeightC0;
            numUDLeoHeightC90.Value = (decimal)ldt.LeoHeightC90;
            numUDLeoHeightC180.Value = (decimal)ldt.LeoHeightC180;
            numUDLeoHeightC270.Value = (decimal)ldt.LeoHeightC270;
            numUDDownwardFluxFraction.Value = (decimal)ldt.DownwardFluxFraction;
            txtLumLightOutputRatio.Text = ldt.LumLightOutputRatioFromFile.ToString();
            // Maximum is raised before Value is set, because NumericUpDown rejects a value above
            // its maximum; with ratio 72 the maximum becomes 7200.
            numUDLumLightOutputRatio.Maximum = (decimal)ldt.LumLightOutputRatio * 100m;
            numUDLumLightOutputRatio.Value = (decimal)ldt.LumLightOutputRatio;
            numUDLumIntensitiesConversionFactor.Value = (decimal)ldt.LumIntensitiesConversionFactor;
            numUDLuminareTilt.Value = (decimal)ldt.LuminareTilt;
            lblNumOfStandardLampSets.Text = Properties.Resources.txtNumOfStandardSetsOfLamps + ldt.LampSets.Count;

            // Absolute photometry shows one light-source panel instead of the lamp sets, and hides
            // the light output ratio controls, which apply only to relative data.
            if (ldt.IsAbsolutePhotometry)
            {
                lblLumIntensUnit.Text = string.Format("{0}: {1}", Properties.Resources.txtDimensionUnit, Properties.Resources.txtCd);
                panLampSets.Visible = false;
                panAbsolutePhotometry.Visible = true;
                radioAbsoluteView.Visible = true;
                radioRelativeView.Visible = true;
                // Syncs the tracked view with the radio button so the next CheckedChanged pair is
                // compared against the right state.
                _isAbsoluteView = radioAbsoluteView.Checked;
                // The file stores the lamp count of absolute photometry as a negative number;
                // negating it gives the positive count the control can hold, for example -2
                // becomes 2.
                numUDAbsoluteNumberOfLightSources.Value = -1 * ldt.LampSets[0].NumberOfLamps;
                txtAbsoluteTypeOfLightSources.Text = ldt.LampSets[0].TypeOfLamps;
                numUDAbsoluteFluxOfLuminaire.ValueChanged -= CalculateLuminaireEfficacy;
                numUDAbsoluteTotalPower.ValueChanged -= CalculateLuminaireEfficacy;
                numUDAbsoluteFluxOfLuminaire.Value = (decimal)ldt.LampSets[0].TotalLuminousFluxOfLamps;
                txtAbsoluteColorTemperature.Text = ldt.LampSets[0].ColorAppearance;
                txtAbsoluteColorRendereingIndex.Text = ldt.LampSets[0].ColorRenderingGroup;
                numUDAbsoluteTotalPower.Value = (decimal)ldt.LampSets[0].WattagingIncludingBallast;
                numUDAbsoluteFluxOfLuminaire.ValueChanged += CalculateLuminaireEfficacy;
                numUDAbsoluteTotalPower.ValueChanged += CalculateLuminaireEfficacy;
                // Run once by hand after both values are loaded, so the efficacy text matches the
                // new flux and power.
                CalculateLuminaireEfficacy(null, null);
                txtAbsoluteLuminaireEfficacy.Text = (ldt.LampSets[0].TotalLuminousFluxOfLamps / ldt.LampSets[0].WattagingIncludingBallast).ToString();
                tabMainLamps.Text = Properties.Resources.txtAbsolutePhotometry;
                label14.Visible = false;
                label45.Visible = false;
                label46.Visible = false;
                txtLumLightOutputRatio.Visible = false;
                numUDLumLightOutputRatio.Visible = false;
                numUDLumLightOutputRatioFactor.Visible = false;
            }
            else
            {
                lblLumIntensUnit.Text = string.Format("{0}: {1}", Properties.Resources.txtDimensionUnit, Properties.Resources.txtCdPerKLm);
                panLampSets.Visible = true;
                panAbsolutePhotometry.Visible = false;
                // The lamp set control builds its own tabs and inputs from Ldt.LampSets.
                lampSet1.ReadLampSets(ldt);
                tabMainLamps.Text = Properties.Resources.txtLamps;
                radioAbsoluteView.Visible = false;
                radioRelativeView.Visible = false;
                label14.Visible = true;
                label45.Visible = true;
                label46.Visible = true;
                txtLumLightOutputRatio.Visible = true;
                numUDLumLightOutputRatio.Visible = true;
                numUDLumLightOutputRatioFactor.Visible = true;
                // Relative data always shows the relative grid, so the next absolute file starts
                // from a known radio state.
                radioRelativeView.Checked = true;
            }

            // Diagrams are only regenerated when a tab that shows them is active, which avoids
            // writing a temp file for other tabs.
            if (tabMain.SelectedTab == tabMainLVK || tabMain.SelectedTab == tabMainLuminousIntensity)
            {
                SetImage();
                _lvkViewer.SetPicture(_polarDiagram);
            }
        }

        private void NumUDLumLightOutputRatioFactorValueChanged(object sender, EventArgs e)
        {
            _isLightOutputRatioFactorChanged = true;
            // The sibling handler is detached so that setting the ratio does not recompute the
            // factor and loop back; the finally block reattaches it even if Value throws.
            numUDLumLightOutputRatio.ValueChanged -= NumUDLumLightOutputRatioValueChanged;
            try
            {
                decimal standardRatio = Convert.ToDecimal(Ldt.LumLightOutputRatioStandard);
                // Ratio follows factor, e.g. standard ratio 80 and factor 0.9 give 72.
                numUDLumLightOutputRatio.Value = standardRatio * numUDLumLightOutputRatioFactor.Value;
            }
            finally
            {
                numUDLumLightOutputRatio.ValueChanged += NumUDLumLightOutputRatioValueChanged;
            }
        }

        private void NumUDLumLightOutputRatioValueChanged(object sender, EventArgs e)
        {
            _isLightOutputRatioFactorChanged = true;
            // Mirror of the factor handler: the factor's event is detached while it is recomputed,
            // so the two controls do not update each other in a loop.
            numUDLumLightOutputRatioFactor.ValueChanged -= NumUDLumLightOutputRatioFactorValueChanged;
            try
            {
                decimal standardRatio = Convert.ToDecimal(Ldt.LumLightOutputRatioStandard);
                // A zero standard ratio leaves the factor unchanged instead of dividing by zero;
                // otherwise 72 / 80 gives 0.9.
                if (standardRatio != 0m)
                {
                    numUDLumLightOutputRatioFactor.Value = numUDLumLightOutputRatio.Value / standardRatio;
                }
            }
            finally
            {
                numUDLumLightOutputRatioFactor.ValueChanged += NumUDLumLightOutputRatioFactorValueChanged;
            }
        }

        private void ApplyLightOutputRatioFactor()
        {
            // Each stored intensity is divided by the factor already applied and multiplied by the
            // new one, then rounded to 4 places; 100 with old factor 1 and new 0.9 becomes 90.
            for (int index = 0; index < Ldt.LumIntensityDist.Count; index++)
            {
                Ldt.LumIntensityDist[index] = Math.Round(Ldt.LumIntensityDist[index] / Ldt.LumLightOutputRatioFactor * (double)numUDLumLightOutputRatioFactor.Value, 4);
            }
            // Storing the new factor makes a second call a no-op instead of scaling twice.
            Ldt.LumLightOutputRatioFactor = (double)numUDLumLightOutputRatioFactor.Value;
        }

        private void FillLuminousIntensityGrid()
        {
            // Selection events are suppressed while the data source changes, since every selection
            // change regenerates the diagrams.
            dgvLuminousIntensity.SelectionChanged -= dgvLuminousIntensity_SelectionChanged;
            // The table only has labels and empty columns; values arrive cell by cell from the
            // background workers.
            dgvLuminousIntensity.DataSource = GetLuminousIntensities();
            dgvLuminousIntensity.Columns[0].DefaultCellStyle.BackColor = Color.LightGray;
            dgvLuminousIntensity.Columns[0].ReadOnly = true;
            dgvLuminousIntensity.Columns[0].Frozen = true;
            progressBar1.Visible = true;
            progressBar1.Value = 0;
            // Absolute data in absolute view is filled by the worker that scales by luminaire
            // flux; everything else uses the relative worker.
            if (Ldt.IsAbsolutePhotometry && radioAbsoluteView.Checked)
            {
                bwWriteAbsoluteAngles.RunWorkerAsync();
            }
            else
            {
                bwWriteAngles.RunWorkerAsync();
            }
            dgvLuminousIntensity.AllowUserToOrderColumns = false;
        }

        private void TabMainSelectedIndexChanged(object sender, EventArgs e)
        {
            // Pending factor changes are applied first so the grid and diagrams of the new tab use
            // rescaled intensities.
            if (_isLightOutputRatioFactorChanged)
            {
                ApplyLightOutputRatioFactor();
            }
            DeleteTempFiles();
            Ldt.LumLightOutputRatioFactor = (double)numUDLumLightOutputRatioFactor.Value;
            SetPictureBoxSize();
            tsbtnCopyToClipboard.Visible = false;
            lblLumIntensUnit.Visible = false;

            // Tab indices follow InitializeComponent: 3 is the luminous intensity grid, 4 the
            // light distribution diagrams.
            switch (tabMain.SelectedIndex)
            {
                case 3:
                    try
                    {
                        FillLuminousIntensityGrid();
                        SetImage();
                        // On the grid tab the small viewer window is shown beside the form and
                        // kept up to date with the polar diagram.
                        _lvkViewer.Show();
                        _lvkViewer.SetPicture(_polarDiagram);
                        if (!_isLvkViewerLoaded)
                        {
                            _isLvkViewerLoaded = true;
                        }
                        // Focus is taken back from the viewer that was just shown.
                        this.Focus();
                        SetLvkViewerPosition();
                        _isLvkViewerVisible = true;
                        tsbtnCopyToClipboard.Visible = true;
                        lblLumIntensUnit.Visible = true;
                    }
                    catch (Exception ex)
                    {
                        ExceptionHandler.Behaviour = ExceptionHandler.ExceptionBehaviours.WriteToLog;
                        ExceptionHandler.HandleEx(ex);
                        MessageBox.Show(Properties.Resources.msgBrokenFileFull, Properties.Resources.msgBrokenFile, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        // A failure while building the grid sends the user back to the first tab
                        // after the message.
                        tabMain.SelectedIndex = 0;
                    }
                    break;
                case 4:
                    // The side viewer belongs to the grid tab only; every other tab hides it.
                    if (_isLvkViewerVisible)
                    {
                        _lvkViewer.Visible = false;
                        _isLvkViewerVisible = false;
                    }
                    SetImage();
                    break;
                default:
                    if (_isLvkViewerVisible)
                    {
                        _lvkViewer.Visible = false;
                        _isLvkViewerVisible = false;
                    }
                    break;
            }
        }

        private bool IsShownPlane(int planeIndex)
        {
            // True for every plane unless symmetry is 3; for symmetry 3 only planes from C90 to
            // C270 inclusive are shown, e.g. C75 is hidden and C90 shown.
            return Ldt.SymmetrieIndicator != 3 || (!(Ldt.AnglesC[planeIndex] < 90d) && !(Ldt.AnglesC[planeIndex] > 270d));
        }

        private DataTable GetLuminousIntensities()
        {
            DataTable table = new DataTable();
            // The first column holds the gamma angle labels; its header is blank spaces so it has
            // a name but shows nothing.
            table.Columns.Add("          ");
            for (int row = 0; row < Ldt.AnglesG.Count; row++)
            {
                table.Rows.Add(new object[] { Ldt.AnglesG[row] + "°" });
            }
            for (int plane = 0; plane < Ldt.AnglesC.Count; plane++)
            {
                if (!IsShownPlane(plane))
                {
                    continue;
                }
                table.Columns.Add("C" + Ldt.AnglesC[plane] + "°");
                // Symmetric data keeps only the distinct planes: symmetry 1 stops after the first
                // plane, 2 after plane Count/2 and 4 after plane Count/4. With 24 planes at 15°,
                // symmetry 2 gives 13 columns (C0 to C180) and symmetry 4 gives 7 (C0 to C90).
                if (Ldt.SymmetrieIndicator == 1
                    || (Ldt.SymmetrieIndicator == 2 && plane == Ldt.AnglesC.Count / 2)
                    || (Ldt.SymmetrieIndicator == 4 && plane == Ldt.AnglesC.Count / 4))
                {
                    break;
                }
            }
            return table;
        }

        private static Bitmap CreateMessageImage(string message)
        {
            // Placeholder image at the same 1024 size as real diagrams, with semi-transparent
            // black text, shown when a diagram cannot be made.
            Bitmap bitmap = new Bitmap(1024, 1024);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font("Arial", 26f))
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, 0, 0, 0)))
            {
                graphics.DrawString(message, font, brush, 100f, 400f);
            }
            return bitmap;
        }

        private void SetImage()
        {
            bool coneDiagramAvailable = true;
            bool ugrTableAvailable = true;
            // GetTempFileName creates an empty file; the diagram source is a sibling path with
            // .ldt appended, and both go into _tempFiles for later deletion.
            string emptyTempFile = Path.GetTempFileName();
            string tempFile = emptyTempFile + ".ldt";
            _tempFiles.Add(emptyTempFile);
            _tempFiles.Add(tempFile);
            // The diagrams are drawn from the current editor state, not the file on disk, so
            // unsaved edits show up immediately.
            WriteToLdt(tempFile);

            Ldt.CreateDiagram(LdtDescr.DiagramType.PolarDiagram, tempFile, 1024);
            _polarDiagram = Ldt.PolarDiagram;
            Ldt.CreateDiagram(LdtDescr.DiagramType.CartesianDiagram, tempFile, 1024);
            _cartesianDiagram = Ldt.CartesianDiagram;

            // A cone diagram is only produced for symmetric data (indicator above 0); otherwise a
            // message image takes its place.
            if (Ldt.SymmetrieIndicator > 0)
            {
                Ldt.CreateDiagram(LdtDescr.DiagramType.ConeDiagram, tempFile, 1024);
                _coneDiagram = Ldt.ConeDiagram;
            }
            else
            {
                Bitmap noConeDiagram = CreateMessageImage(Properties.Resources.txtNoConeDiagram);
                coneDiagramAvailable = false;
                _coneDiagram = noConeDiagram;
                Ldt.ConeDiagram = noConeDiagram;
            }

            // The UGR table needs symmetry 1 or 4 and a light output ratio of at least 35;
            // otherwise a message image is used.
            if ((Ldt.SymmetrieIndicator == 1 || Ldt.SymmetrieIndicator == 4) && Ldt.LumLightOutputRatio >= 35d)
            {
                Ldt.CreateDiagram(LdtDescr.DiagramType.UgrDiagram, tempFile, 1024, 1024);
                _ugrTable = Ldt.UgrDiagram;
            }
            else
            {
                Bitmap noUgrTable = CreateMessageImage(Properties.Resources.txtNoUgrTable);
                ugrTableAvailable = false;
                Ldt.UgrDiagram = noUgrTable;
                _ugrTable = noUgrTable;
            }

            // The click handler is removed first so it is never attached twice, and is only
            // reattached when the shown image is a real diagram.
            pbLVK.Click -= PbLvkClick;
            pbLVK.Cursor = Cursors.Default;
            bool clickable;
            switch (_selectedImage)
            {
                case 2:
                    pbLVK.Image = _coneDiagram;
                    clickable = coneDiagramAvailable;
                    break;
                case 3:
                    pbLVK.Image = _ugrTable;
                    clickable = ugrTableAvailable;
                    break;
                case 4:
                    pbLVK.Image = _cartesianDiagram;
                    clickable = true;
                    break;
                default:
                    pbLVK.Image = _polarDiagram;
                    clickable = true;
                    break;
            }
            if (clickable)
            {
                pbLVK.Click += PbLvkClick;
                pbLVK.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Walks the shown planes in the same order as GetLuminousIntensities and reports one cell
        /// per call; column starts at 1 because column 0 holds the angle labels. Position indexes
        /// LumIntensityDist and rises only for shown planes.
        /// </summary>
        private void ReportAngles(BackgroundWorker worker, Func<double> getFactor)
        {
            int position = 0;
            // Used only for the percentage: with 24 planes and 19 angles the total is 456, so
            // position 228 reports 50.
            int total = Ldt.AnglesC.Count * Ldt.AnglesG.Count;
            int column = 0;
            for (int plane = 0; plane < Ldt.AnglesC.Count; plane++)
            {
                if (!IsShownPlane(plane))
                {
                    continue;
                }
                column++;
                for (int row = 0; row < Ldt.AnglesG.Count; row++)
                {
                    UserStateOfAnglesWorker state = new UserStateOfAnglesWorker();
                    state.Column = column;
                    state.Row = row;
                    state.Position = position;
                    // The factor is evaluated per cell, so a control change during filling affects
                    // later cells.
                    state.Factor = getFactor();
                    worker.ReportProgress((int)((double)position / total * 100d), state);
                    position++;
                }
                // Same symmetry cut-offs as the grid columns, so each reported cell has a matching
                // column.
                if (Ldt.SymmetrieIndicator == 1)
                {
                    return;
                }
                if (Ldt.SymmetrieIndicator == 2 && plane == Ldt.AnglesC.Count / 2)
                {
                    return;
                }
                if (Ldt.SymmetrieIndicator == 4 && plane == Ldt.AnglesC.Count / 4)
                {
                    return;
                }
            }
        }

        private void BwWriteAnglesDoWork(object sender, DoWorkEventArgs e)
        {
            // Relative view reports the light output ratio factor, which the progress handler
            // ignores for relative data.
            ReportAngles(bwWriteAngles, () => (double)numUDLumLightOutputRatioFactor.Value);
        }

        private void BwWriteAbsoluteAnglesDoWork(object sender, DoWorkEventArgs e)
        {
            // Absolute view scales stored cd/klm values by the luminaire flux in kilolumens, e.g.
            // 2000 lm gives 2.
            ReportAngles(bwWriteAbsoluteAngles, () => (double)numUDAbsoluteFluxOfLuminaire.Value / 1000d);
        }

        private void BwWriteAnglesProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so it can write to the grid; any failure is only logged, so
            // one bad cell does not stop filling.
            try
            {
                UserStateOfAnglesWorker state = (UserStateOfAnglesWorker)e.UserState;
                progressBar1.Value = e.ProgressPercentage;
                // Writing a cell value must not trigger the diagram regeneration in the selection
                // handler.
                dgvLuminousIntensity.SelectionChanged -= dgvLuminousIntensity_SelectionChanged;
                if (Ldt.IsAbsolutePhotometry)
                {
                    // Absolute data is shown in candela: 250 cd/klm times factor 2 gives 500,
                    // rounded to 4 places.
                    dgvLuminousIntensity.Rows[state.Row].Cells[state.Column].Value = Math.Round(Ldt.LumIntensityDist[state.Position] * state.Factor, 4);
                }
                else
                {
                    dgvLuminousIntensity.Rows[state.Row].Cells[state.Column].Value = Ldt.LumIntensityDist[state.Position];
                }
                dgvLuminousIntensity.SelectionChanged += dgvLuminousIntensity_SelectionChanged;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Behaviour = ExceptionHandler.ExceptionBehaviours.WriteToLog;
                ExceptionHandler.HandleEx(ex);
            }
        }

        private void BwWriteAnglesRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar1.Visible = false;
        }

        private void TsbtnSaveAsClick(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            // The suggested name comes from the file name field, which the designer limits to 8
            // characters.
            saveDialog.FileName = txtFileName.Text + ".ldt";
            saveDialog.Filter = "*.ldt|*.ldt";
            if (saveDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Pending factor changes are baked into the intensities before they are written.
            if (_isLightOutputRatioFactorChanged)
            {
                ApplyLightOutputRatioFactor();
            }
            WriteToLdt(saveDialog.FileName);
            _savePath = saveDialog.FileName;
            this.Text = "LDT Editor - " + saveDialog.FileName.Substring(saveDialog.FileName.LastIndexOf('\\') + 1);
        }

        private static bool BelongsToLampSet(Control control, int lampSetIndex)
        {
            // Lamp set controls are named with the set index after an underscore; the second part
            // of the name is compared with the index, so a name without an underscore throws.
            return control.Name.Split('_')[1] == lampSetIndex.ToString();
        }

        private void WriteToLdt(string filePath)
        {
            // Writing clears the pending flag; SetImage also passes through here, so it is cleared
            // on each diagram refresh too.
            _isLightOutputRatioFactorChanged = false;
            // Lines are written in the fixed field order of the LDT format; decimals get their
            // comma replaced with a dot so the output does not depend on the culture.
            StringWriter writer = new StringWriter();
            writer.WriteLine(txtManuf.Text);
            writer.WriteLine(cmbTypeIndicator.SelectedIndex + 1);
            writer.WriteLine((int)Ldt.SymmetrieIndicator);
            writer.WriteLine(Ldt.NumOfCPlanes.ToString());
            // The trailing degree sign added by FillForm is cut off before the number is written.
            writer.WriteLine(string.Format("{0:#0.00}", lblDistanceBetweenCPlanes.Text.Substring(0, lblDistanceBetweenCPlanes.Text.Length - 1)).Replace(",", "."));
            writer.WriteLine(lblNumOfLumIntensities.Text);
            writer.WriteLine(lblDistanceBetweenLumIntensities.Text.Substring(0, lblDistanceBetweenLumIntensities.Text.Length - 1).Replace(",", "."));
            writer.WriteLine(txtMeasurementReportNumber.Text);
            writer.WriteLine(txtLuminareName.Text);
            writer.WriteLine(txtLuminareNumber.Text);
            writer.WriteLine(txtFileName.Text);
            writer.WriteLine(txtDateUser.Text);
            writer.WriteLine(numUDLuminareLenght.Value.ToString().Replace(",", "."));
            writer.WriteLine(numUDLuminareWidth.Value.ToString().Replace(",", "."));
            writer.WriteLine(numUDLuminareHeight.Value.ToString().Replace(",", "."));
            writer.WriteLine(numUDLeoLenght.Value.ToString().Replace(",", "."));
            writer.WriteLine(numUDLeoWidth.Value.ToString().Replace(",", "."));
            writer.WriteLine(numUDLeoHeightC0.Value.ToString().Replace(",", "."));
            writer.WriteLine(numUDLeoHeightC90.Value.ToString().Replace(",", "."));
            writer.WriteLine(numUDLeoHeightC180.Value.ToString().Replace(",", "."));
            writer.WriteLine(numUDLeoHeightC270.Value.ToString().Replace(",", "."));
            writer.WriteLine(numUDDownwardFluxFraction.Value.ToString().Replace(",", "."));
            writer.WriteLine(string.Format("{0:#0.0}", numUDLumLightOutputRatio.Value).Replace(",", "."));
            writer.WriteLine(numUDLumIntensitiesConversionFactor.Value.ToString(CultureInfo.InvariantCulture));
            writer.WriteLine(string.Format("{0:#0.0}", numUDLuminareTilt.Value).Replace(",", "."));

            // The lamp set count is read back from the label text after its '=' sign, so that
            // label must keep the form "text = N".
            int numberOfLampSets = Convert.ToInt32(lblNumOfStandardLampSets.Text.Split('=')[1].Trim());
            writer.WriteLine(numberOfLampSets.ToString());

            if (Ldt.IsAbsolutePhotometry)
            {
                // Absolute photometry writes the lamp count negated again, mirroring the negation
                // in FillForm.
                writer.WriteLine(-1m * numUDAbsoluteNumberOfLightSources.Value);
                writer.WriteLine(txtAbsoluteTypeOfLightSources.Text);
                writer.WriteLine(string.Format("{0:#0.0}", numUDAbsoluteFluxOfLuminaire.Value).Replace(",", "."));
                writer.WriteLine(txtAbsoluteColorTemperature.Text);
                writer.WriteLine(txtAbsoluteColorRendereingIndex.Text);
                writer.WriteLine(string.Format("{0:#0.##}", numUDAbsoluteTotalPower.Value).Replace(",", "."));
            }
            else
            {
                // For each lamp set, the six fields are written in format order; each loop scans
                // all controls of one kind and keeps those whose name suffix matches the set
                // index.
                for (int lampSet = 0; lampSet < numberOfLampSets; lampSet++)
                {
                    foreach (NumericUpDown numberOfLamps in lampSet1.NumUDNumberOflamps)
                    {
                        if (BelongsToLampSet(numberOfLamps, lampSet))
                        {
                            writer.WriteLine(numberOfLamps.Value);
                        }
                    }
                    foreach (TextBox lampType in lampSet1.TxtLampTypes)
                    {
                        if (BelongsToLampSet(lampType, lampSet))
                        {
                            writer.WriteLine(lampType.Text);
                        }
                    }
                    foreach (NumericUpDown luminousFlux in lampSet1.NumUDTotalLuminousFluxOfLamps)
                    {
                        if (BelongsToLampSet(luminousFlux, lampSet))
                        {
                            writer.WriteLine(string.Format("{0:#0.0}", luminousFlux.Value).Replace(",", "."));
                        }
                    }
                    foreach (TextBox colorAppearance in lampSet1.TxtColorAppearance)
                    {
                        if (BelongsToLampSet(colorAppearance, lampSet))
                        {
                            writer.WriteLine(colorAppearance.Text);
                        }
                    }
                    foreach (TextBox colorRenderingGroup in lampSet1.TxtColorRenderingGroup)
                    {
                        if (BelongsToLampSet(colorRenderingGroup, lampSet))
                        {
                            writer.WriteLine(colorRenderingGroup.Text);
                        }
                    }
                    foreach (NumericUpDown wattage in lampSet1.NumUDWattageIncludingBallast)
                    {
                        if (BelongsToLampSet(wattage, lampSet))
                        {
                            writer.WriteLine(string.Format("{0:#0.##}", wattage.Value).Replace(",", "."));
                        }
                    }
                }
            }

            writer.WriteLine(Ldt.DirectRatioK1.ToString().Replace(",", "."));
            writer.WriteLine(Ldt.DirectRatioK2.ToString().Replace(",", "."));
            writer.WriteLine(Ldt.DirectRatioK3.ToString().Replace(",", "."));
            writer.WriteLine(Ldt.DirectRatioK4.ToString().Replace(",", "."));
            writer.WriteLine(Ldt.DirectRatioK5.ToString().Replace(",", "."));
            writer.WriteLine(Ldt.DirectRatioK6.ToString().Replace(",", "."));
            writer.WriteLine(Ldt.DirectRatioK7.ToString().Replace(",", "."));
            writer.WriteLine(Ldt.DirectRatioK8.ToString().Replace(",", "."));
            writer.WriteLine(Ldt.DirectRatioK9.ToString().Replace(",", "."));
            writer.WriteLine(Ldt.DirectRatioK10.ToString().Replace(",", "."));

            // C angles use the invariant culture directly; gamma angles below use the comma
            // replacement; both give a dot as separator.
            for (int plane = 0; plane < Ldt.NumOfCPlanes; plane++)
            {
                writer.WriteLine(Ldt.AnglesC[plane].ToString(CultureInfo.InvariantCulture));
            }
            for (int angle = 0; angle < Ldt.NumOfLumIntensities; angle++)
            {
                writer.WriteLine(Ldt.AnglesG[angle].ToString().Replace(",", "."));
            }

            // Intensities are written plane by plane, gamma fastest, rounded to 4 places and shown
            // without trailing zeros.
            int position = 0;
            for (int plane = 0; plane < Ldt.AnglesC.Count; plane++)
            {
                for (int angle = 0; angle < Ldt.AnglesG.Count; angle++)
                {
                    writer.WriteLine(string.Format("{0:#0.####}", Math.Round(Ldt.LumIntensityDist[position], 4)).Replace(",", "."));
                    position++;
                }
                // Only stored planes are written: symmetry 1 stops after one plane, 3 once all
                // stored values are out, 2 after plane Count/2, 4 after plane Count/4.
                if (Ldt.SymmetrieIndicator == 1
                    || (Ldt.SymmetrieIndicator == 3 && Ldt.LumIntensityDist.Count == position)
                    || (Ldt.SymmetrieIndicator == 2 && plane == Ldt.AnglesC.Count / 2)
                    || (Ldt.SymmetrieIndicator == 4 && plane == Ldt.AnglesC.Count / 4))
                {
                    break;
                }
            }
            // The whole text is built in memory first and written in one call.
            File.WriteAllText(filePath, writer.ToString());
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The working directory at startup is kept to find the manual folder later.
            _ldtEditorPath = Environment.CurrentDirectory;
            InitForm();
            Translate();

            // 2 means an invalid or unreadable license and 1 a missing one; 0 shows no message.
            switch (CheckRegistration())
            {
                case 2:
                    MessageBox.Show(Properties.Resources.msgBrokenLicense, Properties.Resources.msgInvalidKey, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case 1:
                    MessageBox.Show(Properties.Resources.msgNotRegistered, Properties.Resources.msgMissingRegistration, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    break;
            }

            // With auto update on, the updater runs modally at startup and the manual update
            // button is hidden; with it off the button is shown.
            if (Properties.Settings.Default.confAutoUpdate == CheckState.Checked)
            {
                Updater updater = new Updater(true);
                updater.ShowDialog();
            }
            UpdateButton.Visible = Properties.Settings.Default.confAutoUpdate != CheckState.Checked;
            DeleteTempFiles();
            CheckOldBackUps();

            // The diagram box is sized from the form minus fixed margins and made square by taking
            // the smaller side, then centered in the light distribution tab.
            pbLVK.Width = this.Width - 54;
            pbLVK.Height = this.Height - 122;
            if (pbLVK.Width > pbLVK.Height)
            {
                pbLVK.Width = pbLVK.Height;
            }
            else
            {
                pbLVK.Height = pbLVK.Width;
            }
            pbLVK.Left = tabMainLVK.Width / 2 - pbLVK.Width / 2;
            pbLVK.Top = tabMainLVK.Height / 2 - pbLVK.Height / 2;
            SetLvkViewerPosition();

            // args[0] is the program path, so a file to open is at index 1 and must end in .ldt.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length < 2)
            {
                return;
            }
            if (args[1].Substring(args[1].Length - 4).ToLower() != ".ldt")
            {
                return;
            }
            int fileType = 0;
            // Same IESNA91 peek as LoadFile, but here the reader is disposed by using.
            using (StreamReader reader = new StreamReader(args[1]))
            {
                if (reader.ReadLine() == "IESNA91")
                {
                    fileType = 1;
                }
            }
            DeleteTempFiles();
            ReadFile(args[1], false, fileType);
            TabMainSelectedIndexChanged(tabMain.SelectedTab, new EventArgs());
            InitForm();
        }

        private void InitForm()
        {
            // Save buttons are only enabled when the tool is registered and a file is loaded
            // (AnglesC set); otherwise they keep their designer state, disabled.
            if (_isToolRegistered)
            {
                tsbtnRegister.Visible = false;
                if (Ldt.AnglesC != null)
                {
                    tsbtnSave.Enabled = tsbtnSaveAs.Enabled = _isToolRegistered;
                }
            }
        }

        public static string GetSHA1Hash(string text)
        {
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            // ASCII bytes of the text are hashed with SHA-1; each byte becomes two lowercase hex
            // digits, so the result is always 40 characters.
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            string hash = null;
            foreach (byte value in sha1.ComputeHash(bytes))
            {
                string hex = Convert.ToString(value, 16);
                if (hex.Length == 1)
                {
                    // Convert.ToString drops the leading zero, so 0x0a would be "a" without the
                    // padding.
                    hex = "0" + hex;
                }
                hash += hex;
            }
            return hash;
        }

        private int CheckRegistration()
        {
            // The license folder under the common application data folder is created if missing,
            // so the later file check can run.
            string licenseFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LDTeditor\\";
            if (!Directory.Exists(licenseFolder))
            {
                Directory.CreateDirectory(licenseFolder);
            }
            if (!File.Exists(licenseFolder + "key.lic"))
            {
                return 1;
            }

            string license = File.ReadAllText(licenseFolder + "key.lic");
            try
            {
                // The license file holds four fields separated by '☺', compared in lowercase;
                // fewer fields throw and end in the catch, which returns 2.
                string[] parts = license.Split('☺');
                string first = parts[0].ToLower();
                string second = parts[1].ToLower();
                string third = parts[2].ToLower();
                string key = parts[3].ToLower();

                // Stays -1 when the registry value is absent, and that value is then hashed.
                int checksum = -1;
                using (RegistryKey userKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\MellaLix\\LDTeditor\\user", false))
                {
                    if (userKey != null && userKey.GetValue("Checksum") != null)
                    {
                        checksum = (int)userKey.GetValue("checksum");
                    }
                }

                // The expected key is the hash of the three fields joined, followed by 10
                // characters taken from index 7 of the hash of the checksum; any mismatch returns
                // 2.
                if (GetSHA1Hash(first + second + third) + GetSHA1Hash(checksum.ToString()).Substring(7, 10) != key)
                {
                    return 2;
                }
                _isToolRegistered = true;
                tsbtnRegister.Visible = false;
                return 0;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Behaviour = ExceptionHandler.ExceptionBehaviours.WriteToLog;
                ExceptionHandler.HandleEx(ex);
                return 2;
            }
        }

        private void DeleteTempFiles()
        {
            foreach (string tempFile in _tempFiles)
            {
                // Files are deleted one by one; a failure throws before the list is cleared.
                File.Delete(tempFile);
            }
            _tempFiles.Clear();
        }

        private static void CheckOldBackUps()
        {
            string backupFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LDTeditor\\BackupFiles\\";
            if (!Directory.Exists(backupFolder))
            {
                Directory.CreateDirectory(backupFolder);
            }
            string[] files = Directory.GetFiles(backupFolder);
            List<string> oldFiles = new List<string>();
            // Backups created more than confBackUpDeleteTime days ago count as old; they are only
            // deleted after the user answers Yes.
            DateTime deleteBefore = DateTime.Now.AddDays(-Properties.Settings.Default.confBackUpDeleteTime);
            for (int index = 0; index < files.Length; index++)
            {
                FileInfo fileInfo = new FileInfo(files[index]);
                if (fileInfo.CreationTime < deleteBefore)
                {
                    oldFiles.Add(files[index]);
                }
            }
            if (oldFiles.Count > 0 && MessageBox.Show(string.Format(Properties.Resources.msgOldBackUpsFound, oldFiles.Count, backupFolder), Properties.Resources.msgDeleteBackups, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                for (int index = 0; index < oldFiles.Count; index++)
                {
                    File.Delete(oldFiles[index]);
                }
            }
        }

        private void Translate()
        {
            // The UI and formatting cultures are both switched to the configured language before
            // any resource text is read, so the Resources lookups below return that language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Properties.Settings.Default.confLanguage);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(Properties.Settings.Default.confLanguage);
            Application.CurrentCulture = new CultureInfo(Properties.Settings.Default.confLanguage);

            tabMainGeneral.Text = Properties.Resources.txtGeneral;
            tabMainLuminaire.Text = Properties.Resources.txtLuminaire;
            // Ldt is created statically, so the null checks only matter if it is replaced with
            // null elsewhere.
            if (Ldt != null && Ldt.IsAbsolutePhotometry)
            {
                tabMainLamps.Text = Properties.Resources.txtAbsolutePhotometry;
            }
            else
            {
                tabMainLamps.Text = Properties.Resources.txtLamps;
            }
            tabMainLuminousIntensity.Text = Properties.Resources.txtLuminousIntensities;
            tabMainLVK.Text = Properties.Resources.txtLightDistribution;

            label1.Text = Properties.Resources.txtManufacturer;
            label2.Text = Properties.Resources.txtTypeIndicator;
            label3.Text = Properties.Resources.txtSymmetryIndicator;
            label4.Text = Properties.Resources.txtNumOfCPlanes;
            label5.Text = Properties.Resources.txtDistanceBetweenCPlanes;
            label6.Text = Properties.Resources.txtNumberOfLuminousIntensitiesInEachPlane;
            label7.Text = Properties.Resources.txtDistanceBetweenLuminousIntensitiesPerCPlane;
            label8.Text = Properties.Resources.txtMeasurementReportNumber;
            label9.Text = Properties.Resources.txtLuminaireName;
            label10.Text = Properties.Resources.txtLuminaireNumber;
            label11.Text = Properties.Resources.txtFileName;
            label12.Text = Properties.Resources.txtDateUser;
            label28.Text = Properties.Resources.txtLenghtOfLuminaire;
            label27.Text = Properties.Resources.txtWidthOfLuminaire;
            label26.Text = Properties.Resources.txtHeightOfLuminaire;
            label25.Text = Properties.Resources.txtLenghtOfLeo;
            label24.Text = Properties.Resources.txtWidthOfLeo;
            label23.Text = Properties.Resources.txtHeightOfLEOC0Plane;
            label19.Text = Properties.Resources.txtHeightOfLEOC90Plane;
            label17.Text = Properties.Resources.txtHeightOfLEOC180Plane;
            label16.Text = Properties.Resources.txtHeightOfLEOC270Plane;
            label15.Text = Properties.Resources.txtDownwardFluxFraction;
            label14.Text = Properties.Resources.txtLightOutputRatioOfLuminaire;
            label13.Text = Properties.Resources.txtConversionFactorForLuminousIntensities;
            label29.Text = Properties.Resources.txtTiltOfLuminaireDuringMeasurement;

            lblAbsoluteNumberOfLightSources.Text = Properties.Resources.txtNumberOfLightSources;
            lblAbsoluteTypeOfLightSources.Text = Properties.Resources.txtTypeOfLightSources;
            lblAbsoluteFluxOfLuminaire.Text = Properties.Resources.txtTotalLuminousFluxOfLuminaire;
            lblAbsoluteColorTemperature.Text = Properties.Resources.txtColorTemperatureOfLuminaire;
            lblAbsoluteRederingIndex.Text = Properties.Resources.txtColorRenderingIndexOfLuminaire;
            lblAbsoluteTotalPower.Text = Properties.Resources.txtWattageIncludingBallast;
            lblAbsoluteLuminaireEfficacy.Text = Properties.Resources.txtLuminaireEfficacy;
            radioAbsoluteView.Text = Properties.Resources.txtAbsolute;
            radioRelativeView.Text = Properties.Resources.txtRelative;

            lblSelectPolarCurve.Text = Properties.Resources.txtPolarCurve;
            lblSelectCartDiagram.Text = Properties.Resources.txtCartesianDiagram;
            lblSelectConeDiagram.Text = Properties.Resources.txtConeDiagram;
            lblSelectUgrTable.Text = Properties.Resources.txtUgrTable;

            int lampSetCount = 0;
            if (Ldt != null && Ldt.LampSets != null)
            {
                lampSetCount = Ldt.LampSets.Count;
            }
            lblNumOfStandardLampSets.Text = Properties.Resources.txtNumOfStandardSetsOfLamps + lampSetCount;

            tsbtnOpenFile.Text = Properties.Resources.txtLoadFile;
            tsbtnSave.Text = Properties.Resources.txtSave;
            tsbtnSaveAs.Text = Properties.Resources.txtSaveAs;
            tsbtnSettings.Text = Properties.Resources.txtSettings;
            tsbtnBackUp.Text = Properties.Resources.txtManageBackUps;
            tsbtnRegister.Text = Properties.Resources.txtRegisterProdukt;
            tsbtnVisitUs.Text = Properties.Resources.txtVisitUs;
            tsbtnHelp.Text = Properties.Resources.txtHelp;
            tsbtnAbout.Text = Properties.Resources.txtAboutLdtEditor;
            tsbtnCopyToClipboard.Text = Properties.Resources.txtCopyToClipboard;
            btnAddNewLampSet.Text = Properties.Resources.txtAdd;
            btnDeleteLampSet.Text = Properties.Resources.txtDelete;

            ShowSymmetryIndicator(Ldt);

            // The type items are localized by rebuilding the list, and the previous selection is
            // restored by index.
            int selectedType = cmbTypeIndicator.SelectedIndex;
            cmbTypeIndicator.Items.Clear();
            cmbTypeIndicator.Items.Add(Properties.Resources.txtPunctualRotation);
            cmbTypeIndicator.Items.Add(Properties.Resources.txtKindOfLine);
            cmbTypeIndicator.Items.Add(Properties.Resources.txtPunctualNotRotation);
            cmbTypeIndicator.SelectedIndex = selectedType;

            lampSet1.SetTexts();
            toolTip.SetToolTip(txtLumLightOutputRatio, Properties.Resources.txtValueReadFromFile);
            toolTip.SetToolTip(numUDLumLightOutputRatio, Properties.Resources.txtCalculatedValue);
            toolTip.SetToolTip(UpdateButton, Properties.Resources.txtSearchForUpdates);
        }

        private void TsbtnSettingsClick(object sender, EventArgs e)
        {
            Form settings = new Settings();
            settings.Owner = this;
            settings.ShowDialog();
            // The form is only retranslated when the dialog reports a change.
            if (!IsSettingsChanged)
            {
                return;
            }
            Translate();
            UpdateButton.Visible = Properties.Settings.Default.confAutoUpdate != CheckState.Checked;
        }

        private void TsbtnBackUpClick(object sender, EventArgs e)
        {
            Form manageBackUps = new ManageBackUps();
            manageBackUps.Owner = this;
            manageBackUps.ShowDialog();
            if (!string.IsNullOrEmpty(EditBackupFile))
            {
                // Temp files are cleared before a backup is read in place of the current document.
                DeleteTempFiles();
                ReadFile(EditBackupFile, true, 0);
            }
        }

        private void TsbtnRegisterClick(object sender, EventArgs e)
        {
            EnterSerialNumber enterSerialNumber = new EnterSerialNumber();
            enterSerialNumber.ShowDialog();
            // Registration is checked again after the dialog so the save buttons can be enabled at
            // once.
            CheckRegistration();
            InitForm();
        }

        private void BtnAddNewLampSetClick(object sender, EventArgs e)
        {
            AddLampSet addLampSet = new AddLampSet();
            addLampSet.ShowDialog();
            // The form is refilled so the new lamp set appears, on the assumption that the dialog
            // added it to Ldt.
            FillForm(Ldt);
        }

        private void BtnDeleteLampSetClick(object sender, EventArgs e)
        {
            // At least one lamp set must remain; with one or none only the error message is shown.
            if (lampSet1.TabPages.Count > 1)
            {
                foreach (TabPage page in lampSet1.TabPages)
                {
                    // The page whose name suffix equals the selected tab index triggers removal of
                    // the lamp set at that index.
                    if (page.Name.Split('_')[1] == lampSet1.SelectedTab.ToString())
                    {
                        Ldt.LampSets.Remove(Ldt.LampSets[lampSet1.SelectedTab]);
                    }
                }
                FillForm(Ldt);
                return;
            }
            MessageBox.Show(Properties.Resources.msgLampSetRequired, Properties.Resources.msgError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void DgvLuminousIntensityCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = dgvLuminousIntensity.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (_tempDgvLuminousIntensityCellContent == cell.Value.ToString())
            {
                return;
            }
            // Columns hold planes in order after the label column, so column 2, row 5 with 19 rows
            // gives position 1 * 19 + 5 = 24.
            int position = (e.ColumnIndex - 1) * dgvLuminousIntensity.Rows.Count + e.RowIndex;
            try
            {
                // Commas are turned into dots and parsed invariantly, so both separators are
                // accepted.
                double value = double.Parse(cell.Value.ToString().Replace(",", "."), CultureInfo.InvariantCulture);
                if (radioAbsoluteView.Checked)
                {
                    // Absolute view edits candela, stored back as cd/klm: 500 cd with 2000 lm flux
                    // becomes 250.
                    Ldt.LumIntensityDist[position] = value / (double)numUDAbsoluteFluxOfLuminaire.Value * 1000d;
                }
                else
                {
                    Ldt.LumIntensityDist[position] = value;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Behaviour = ExceptionHandler.ExceptionBehaviours.WriteToLog;
                ExceptionHandler.HandleEx(ex);
                // Unparsable input resets the cell to 0 and stores 0.
                cell.Value = "0";
                Ldt.LumIntensityDist[position] = Convert.ToDouble(cell.Value.ToString().Replace(".", ","));
            }
            // Diagrams are rebuilt from the edited data and the side viewer is updated.
            SetImage();
            _lvkViewer.SetPicture(_polarDiagram);
        }

        private void Form1_Move(object sender, EventArgs e)
        {
            SetLvkViewerPosition();
        }

        private void SetLvkViewerPosition()
        {
            // The side viewer sits at the form's right edge, with its top 260 pixels above the
            // form's bottom.
            _lvkViewer.Location = new Point(Location.X + this.Width, Location.Y + this.Height - 260);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            SetPictureBoxSize();
            SetLvkViewerPosition();
            this.Refresh();
        }

        private void SetPictureBoxSize()
        {
            Point location = new Point();
            Size size = tabMain.SelectedTab.Size;
            // A 130 pixel strip on the left stays free for the diagram selection labels; the box
            // is made square in what remains and centered there. For a 534 by 370 tab: size 370, x
            // = 202 - 185 + 130 = 147, y = 0.
            size.Width -= 130;
            if (size.Width > size.Height)
            {
                size.Width = size.Height;
            }
            else
            {
                size.Height = size.Width;
            }
            location.X = (tabMain.SelectedTab.Width - 130) / 2 - size.Width / 2 + 130;
            location.Y = tabMain.SelectedTab.Height / 2 - size.Height / 2;
            pbLVK.Size = size;
            pbLVK.Location = location;
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            // Activating the viewer and refocusing the form raise Activated again; the flag stops
            // that recursion.
            if (_ignoreActivated)
            {
                return;
            }
            _ignoreActivated = true;
            _lvkViewer.Activate();
            this.Focus();
            this.BringToFront();
            _ignoreActivated = false;
        }

        private void DgvLuminousIntensityCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The diagrams are synced to the edited cell's plane before editing begins.
            dgvLuminousIntensity_SelectionChanged(null, new EventArgs());
            _tempDgvLuminousIntensityCellContent = dgvLuminousIntensity.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
        }

        private void PbLvkClick(object sender, EventArgs e)
        {
            // The viewer is shown maximized and modal with the clicked image, then returned to its
            // 258 by 258 place beside the form.
            _lvkViewer.SetPicture(pbLVK.Image);
            _lvkViewer.TopMost = true;
            _lvkViewer.Location = Location;
            _lvkViewer.WindowState = FormWindowState.Maximized;
            _lvkViewer.BackgroundImage = Properties.Resources.LvkViewerBG;
            _lvkViewer.Image = pbLVK.Image;
            _lvkViewer.CheckSavebutton();
            _lvkViewer.ShowDialog();
            _lvkViewer.BackgroundImage = null;
            _lvkViewer.WindowState = FormWindowState.Normal;
            _lvkViewer.Size = new Size(258, 258);
            _lvkViewer.TopMost = false;
            SetLvkViewerPosition();
            _lvkViewer.CheckSavebutton();
        }

        private void Form1FormClosing(object sender, FormClosingEventArgs e)
        {
            DeleteTempFiles();
        }

        private void ChanceDiagram(object sender, EventArgs e)
        {
            // All four selector labels share this handler; the clicked label is highlighted and
            // mapped to the _selectedImage code used by SetImage.
            Label selectedLabel = (Label)sender;
            lblSelectPolarCurve.BackColor = Color.Transparent;
            lblSelectConeDiagram.BackColor = Color.Transparent;
            lblSelectUgrTable.BackColor = Color.Transparent;
            lblSelectCartDiagram.BackColor = Color.Transparent;
            selectedLabel.BackColor = Color.LightBlue;

            switch (selectedLabel.Name.ToLower())
            {
                case "lblselectpolarcurve":
                    _selectedImage = 1;
                    break;
                case "lblselectconediagram":
                    _selectedImage = 2;
                    break;
                case "lblselectugrtable":
                    _selectedImage = 3;
                    break;
                case "lblselectcartdiagram":
                    _selectedImage = 4;
                    break;
            }
            SetImage();
        }

        private void SetLeoMaxSize(object sender, EventArgs e)
        {
            // Zero width means round: the width label is greyed out and length reads as diameter,
            // for both luminaire and luminous area.
            label27.Enabled = numUDLuminareWidth.Value != 0m;
            if (numUDLuminareWidth.Value == 0m)
            {
                label28.Text = Properties.Resources.txtDiameterOfLuminaire;
            }
            else
            {
                label28.Text = Properties.Resources.txtLenghtOfLuminaire;
            }
            label24.Enabled = numUDLeoWidth.Value != 0m;
            if (numUDLeoWidth.Value == 0m)
            {
                label25.Text = Properties.Resources.txtDiameterOfLeo;
            }
            else
            {
                label25.Text = Properties.Resources.txtLenghtOfLeo;
            }
        }

        private void cmbSymmetryIndicator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing symmetry only updates the indicator after confirmation; the default button
            // is No.
            if (MessageBox.Show(Properties.Resources.msgPossibleDamageFull, Properties.Resources.msgPossibleDamage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Ldt.SymmetrieIndicator = (short)cmbSymmetryIndicator.SelectedIndex;
                return;
            }
            // The revert is done with the handler detached so it does not ask again.
            cmbSymmetryIndicator.SelectedIndexChanged -= cmbSymmetryIndicator_SelectedIndexChanged;
            cmbSymmetryIndicator.SelectedIndex = Ldt.SymmetrieIndicator;
            cmbSymmetryIndicator.SelectedIndexChanged += cmbSymmetryIndicator_SelectedIndexChanged;
        }

        private void ToNoSymetry(int fromSym)
        {
            List<double> intensities = new List<double>();
            // Expands stored planes into a full set without symmetry. From 1, the first plane is
            // copied into 24 planes 15° apart; from 2 and 4, mirrored copies are appended by
            // AddMirroredPlanes.
            switch (fromSym)
            {
                case 1:
                    Ldt.DistanceBetweenCPlanes = 15d;
                    Ldt.NumOfCPlanes = 24;
                    for (int plane = 0; plane < Ldt.NumOfCPlanes; plane++)
                    {
                        for (int angle = 0; angle < Ldt.NumOfLumIntensities; angle++)
                        {
                            intensities.Add(Ldt.LumIntensityDist[angle]);
                        }
                    }
                    break;
                case 2:
                    intensities.AddRange(Ldt.LumIntensityDist);
                    AddMirroredPlanes(intensities, Ldt.AnglesC.Count / 2);
                    break;
                case 4:
                    intensities.AddRange(Ldt.LumIntensityDist);
                    AddMirroredPlanes(intensities, Ldt.AnglesC.Count / 4);
                    intensities.AddRange(Ldt.LumIntensityDist);
                    AddMirroredPlanes(intensities, Ldt.AnglesC.Count / 4);
                    break;
            }
            // C angles are rebuilt as plane index times spacing, e.g. 24 planes at 15° give 0 to
            // 345.
            Ldt.AnglesC = new List<double>();
            for (int plane = 0; plane < Ldt.NumOfCPlanes; plane++)
            {
                Ldt.AnglesC.Add(plane * Ldt.DistanceBetweenCPlanes);
            }
            Ldt.LumIntensityDist = new List<double>(intensities);
            Ldt.SymmetrieIndicator = 0;
        }

        private static void AddMirroredPlanes(List<double> intensities, int planeCount)
        {
            // Appends the first planeCount planes in reverse order, gamma fastest; with planeCount
            // 3 it adds plane 2, then 1, then 0.
            for (int plane = planeCount - 1; plane >= 0; plane--)
            {
                for (int angle = 0; angle < Ldt.AnglesG.Count; angle++)
                {
                    intensities.Add(Ldt.LumIntensityDist[plane * Ldt.AnglesG.Count + angle]);
                }
            }
        }

        private void ToRotationSymetry(int fromSym)
        {
            int planeCount = 0;
            List<double> sums = new List<double>();
            // Sets how many planes are averaged per gamma angle; for a source code not listed,
            // planeCount stays 0, nothing is summed and the list ends up empty.
            switch (fromSym)
            {
                case 0:
                    planeCount = Ldt.AnglesC.Count;
                    break;
                case 2:
                case 3:
                    planeCount = Ldt.AnglesC.Count / 2;
                    break;
                case 4:
                    planeCount = Ldt.LumIntensityDist.Count / Ldt.AnglesC.Count;
                    break;
            }
            for (int plane = 0; plane < planeCount; plane++)
            {
                for (int angle = 0; angle < Ldt.AnglesG.Count; angle++)
                {
                    double intensity = Ldt.LumIntensityDist[plane * Ldt.AnglesG.Count + angle];
                    // The first plane creates the sum for each angle, later planes add to it; the
                    // average of 100 and 200 at one angle gives 150.
                    if (sums.Count == angle)
                    {
                        sums.Add(intensity);
                    }
                    else
                    {
                        sums[angle] += intensity;
                    }
                }
            }
            Ldt.LumIntensityDist = new List<double>();
            for (int angle = 0; angle < sums.Count; angle++)
            {
                Ldt.LumIntensityDist.Add(sums[angle] / planeCount);
            }
            // Rotational symmetry keeps a single plane at C0.
            Ldt.AnglesC = new List<double>();
            Ldt.AnglesC.Add(0d);
            Ldt.SymmetrieIndicator = 1;
            Ldt.NumOfCPlanes = 1;
        }

        private void ToSymC0C180(int fromSym)
        {
            List<double> intensities = new List<double>();
            // Builds the half-space data for symmetry 2 from the given source code; from 1, the
            // first plane is repeated for 12 planes while the count is set to 24.
            switch (fromSym)
            {
                case 1:
                    Ldt.DistanceBetweenCPlanes = 15d;
                    Ldt.NumOfCPlanes = 24;
                    for (int plane = 0; plane < Ldt.NumOfCPlanes / 2; plane++)
                    {
                        for (int angle = 0; angle < Ldt.NumOfLumIntensities; angle++)
                        {
                            intensities.Add(Ldt.LumIntensityDist[angle]);
                        }
                    }
                    break;
                case 2:
                    for (int plane = 0; plane < Ldt.NumOfCPlanes; plane++)
                    {
                        intensities.AddRange(Ldt.LumIntensityDist);
                    }
                    break;
                case 4:
                    intensities.AddRange(Ldt.LumIntensityDist);
                    AddMirroredPlanes(intensities, Ldt.AnglesC.Count / 4);
                    // Going from symmetry 4 to 2 halves the plane count before the C angles are
                    // rebuilt.
                    Ldt.NumOfCPlanes /= 2;
                    break;
            }
            Ldt.AnglesC = new List<double>();
            for (int plane = 0; plane < Ldt.NumOfCPlanes; plane++)
            {
                Ldt.AnglesC.Add(plane * Ldt.DistanceBetweenCPlanes);
            }
            Ldt.LumIntensityDist = new List<double>(intensities);
            Ldt.SymmetrieIndicator = 2;
        }

        private void UpdateButton_Click(object sender, EventArgs e)
        {
            Updater updater = new Updater();
            updater.ShowDialog();
            // Temp files are cleared after the updater closes.
            DeleteTempFiles();
        }

        private void tsbtnInfo_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        private void besuchenSieUnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example");
        }

        private void tsbtnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file name comes from resources and is looked up in the manual folder
                // below the start directory.
                Process.Start(Path.Combine(Path.Combine(_ldtEditorPath, "manual"), Properties.Resources.strHelpFile));
            }
            catch (Win32Exception ex)
            {
                // Error code 2 means the file was not found, and 1155 that no program is
                // associated with it; other codes are ignored.
                switch (ex.NativeErrorCode)
                {
                    case 2:
                        MessageBox.Show(Properties.Resources.msgHelpFileNotFoundFull, Properties.Resources.msgHelpFileNotFound, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        break;
                    case 1155:
                        MessageBox.Show(Properties.Resources.msgNoPdfReaderFull, Properties.Resources.msgNoPdfReader, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        break;
                }
            }
        }

        private void dgvLuminousIntensity_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvLuminousIntensity.SelectedCells.Count == 0)
            {
                return;
            }
            // Column 0 holds the angle labels, so selecting it maps to the first plane like column
            // 1.
            int plane = dgvLuminousIntensity.SelectedCells[0].ColumnIndex - 1;
            if (plane == -1)
            {
                plane = 0;
            }
            // The grid's columns start at the first shown plane.
            for (int hidden = 0; !IsShownPlane(hidden); hidden++)
            {
                // Each hidden plane before the first shown one shifts the index: with symmetry 3
                // and 15° spacing, C0 to C75 are hidden, so column 1 maps to plane 6, C90.
                plane++;
            }
            // Only the viewer's first plane slot follows the selection; the diagrams are then
            // rebuilt.
            _lvkViewer.ShownPlaneAngles[0] = (float)Ldt.AnglesC[plane];
            SetImage();
            _lvkViewer.SetPicture(_polarDiagram);
        }

        private void ChangeVisiblePlanes(object sender, EventArgs e)
        {
            DateTime start = DateTime.Now;
            List<float> angles = new List<float>();
            // Checked boxes add their fixed angles in order: C0, C90, then 15, 30, 45 and 60.
            if (C0.Checked)
            {
                angles.Add(0f);
            }
            if (C90.Checked)
            {
                angles.Add(90f);
            }
            if (checkBox3.Checked)
            {
                angles.Add(15f);
            }
            if (checkBox4.Checked)
            {
                angles.Add(30f);
            }
            if (checkBox5.Checked)
            {
                angles.Add(45f);
            }
            if (checkBox6.Checked)
            {
                angles.Add(60f);
            }
            ShownPlaneCount = _lvkViewer.ShownPlaneCount = angles.Count;
            // All ten slots are filled; unused ones get -1. With C0 and the 45° box checked the
            // result is 0, 45 and eight -1 values, with a count of 2.
            for (int index = 0; index < 10; index++)
            {
                if (index >= angles.Count)
                {
                    angles.Add(-1f);
                }
                ShownPlaneAngles[index] = _lvkViewer.ShownPlaneAngles[index] = angles[index];
            }
            SetImage();
            _lvkViewer.SetPicture(_polarDiagram);
            Debug.WriteLine("Zeit: " + (DateTime.Now - start));
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first dropped file is loaded.
            if (files.Length >= 1)
            {
                LoadFile(files[0]);
            }
        }

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only a drop whose first file ends in .ldt, in any case, is accepted, shown as a link
            // effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && files.Length >= 1 && Path.GetExtension(files[0].ToLower()) == ".ldt")
            {
                e.Effect = DragDropEffects.Link;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        private void TsbtnSaveClick(object sender, EventArgs e)
        {
            // Without a save path, or when its folder no longer exists, saving falls back to Save
            // As.
            if (string.IsNullOrEmpty(_savePath) || !Directory.Exists(Path.GetDirectoryName(_savePath)))
            {
                TsbtnSaveAsClick(null, null);
                return;
            }
            if (_isLightOutputRatioFactorChanged)
            {
                ApplyLightOutputRatioFactor();
            }
            WriteToLdt(_savePath);
        }

        private void CalculateLuminaireEfficacy(object sender, EventArgs e)
        {
            // Both control values are written into the first lamp set before efficacy is computed
            // from them.
            Ldt.LampSets[0].TotalLuminousFluxOfLamps = (double)numUDAbsoluteFluxOfLuminaire.Value;
            Ldt.LampSets[0].WattagingIncludingBallast = (double)numUDAbsoluteTotalPower.Value;
            // Flux divided by power, e.g. 3000 lm / 40 W gives 75; as double division, a power of
            // 0 gives infinity or NaN instead of throwing.
            txtAbsoluteLuminaireEfficacy.Text = (Ldt.LampSets[0].TotalLuminousFluxOfLamps / Ldt.LampSets[0].WattagingIncludingBallast).ToString();
        }

        private void ChangeAbsoluteRelativeView(object sender, EventArgs e)
        {
            // Both radio buttons fire CheckedChanged on one switch; comparing with _isAbsoluteView
            // refills the grid only once per real change.
            if ((radioRelativeView.Checked && _isAbsoluteView) || (radioAbsoluteView.Checked && !_isAbsoluteView))
            {
                FillLuminousIntensityGrid();
                _isAbsoluteView = radioAbsoluteView.Checked;
            }
        }

        private void CopyLuminousIntensitiesToClipboard(object sender, EventArgs e)
        {
            // Multi select is turned on only for the copy and turned off again at the end.
            dgvLuminousIntensity.MultiSelect = true;
            dgvLuminousIntensity.SelectAll();
            DataTable table = initializeDataTable();
            for (int row = 0; row < dgvLuminousIntensity.RowCount; row++)
            {
                for (int column = 0; column < dgvLuminousIntensity.ColumnCount; column++)
                {
                    string cellText = Convert.ToString(dgvLuminousIntensity.Rows[row].Cells[column].Value);
                    // Each cell is copied as text with its decimal separator converted.
                    table.Rows[row][column] = convertToCultureNeutralNumber(cellText);
                }
            }
            try
            {
                // The data stays on the clipboard after exit, with 3 tries 2 milliseconds apart if
                // the clipboard is busy; failures are shown, not thrown.
                Clipboard.SetDataObject(TableToString(table), true, 3, 2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.msgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dgvLuminousIntensity.MultiSelect = false;
        }

        private static bool IsTextColumn(DataColumn column)
        {
            // Guid and byte array columns are left out; the tables built here only have string
            // columns.
            return column.DataType != typeof(Guid) && column.DataType != typeof(byte[]);
        }

        private string TableToString(DataTable dt)
        {
            // Output is tab separated with CRLF line ends, starting with the table name, which is
            // empty here.
            string result = dt.TableName + "\r\n";
            string separator = string.Empty;
            if (dt.Rows.Count == 0)
            {
                // An empty table yields a marker line instead of a header.
                return result + "\r\n---> Table was empty!";
            }

            foreach (DataColumn column in dt.Columns)
            {
                if (IsTextColumn(column))
                {
                    result = result + separator + column.ColumnName;
                    separator = "\t";
                }
            }
            result += "\r\n";

            foreach (DataRow row in dt.Rows)
            {
                separator = string.Empty;
                foreach (DataColumn column in dt.Columns)
                {
                    if (!IsTextColumn(column))
                    {
                        continue;
                    }
                    // DBNull cells write only the separator, so the column positions stay aligned.
                    if (!Convert.IsDBNull(row[column.ColumnName]))
                    {
                        result = result + separator + row[column.ColumnName];
                    }
                    else
                    {
                        result += separator;
                    }
                    separator = "\t";
                }
                result += "\r\n";
            }
            return result;
        }

        private DataTable initializeDataTable()
        {
            DataTable table = new DataTable();
            // Mirrors the grid: a blank-named label column, one row per gamma angle, and the
            // grid's own plane headers.
            table.Columns.Add("          ");
            for (int row = 0; row < dgvLuminousIntensity.RowCount; row++)
            {
                table.Rows.Add(new object[] { Ldt.AnglesG[row] + "°" });
            }
            for (int column = 0; column < dgvLuminousIntensity.ColumnCount - 1; column++)
            {
                table.Columns.Add(dgvLuminousIntensity.Columns[column + 1].HeaderText);
            }
            return table;
        }

        private string convertToCultureNeutralNumber(string number)
        {
            CultureInfo installedCulture = CultureInfo.InstalledUICulture;
            // Swaps the current culture's currency decimal separator for the installed UI
            // culture's, e.g. "12,5" becomes "12.5" when German formatting runs on an English
            // install.
            return number.Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator, installedCulture.NumberFormat.CurrencyDecimalSeparator);
        }

        /// <summary>
        /// Payload for one grid cell, passed through ReportProgress from the worker to the UI
        /// thread.
        /// </summary>
        private class UserStateOfAnglesWorker
        {
            public int Column { get; set; }

            public int Row { get; set; }

            public int Position { get; set; }

            /// <summary>
            /// Multiplier applied by the progress handler to absolute data only.
            /// </summary>
            public double Factor { get; set; }
        }
    }
}
