namespace LDTeditor 
{
    partial class Form1 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) 
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabMainGeneral = new System.Windows.Forms.TabPage();
            this.lblSymetryIndikator = new System.Windows.Forms.Label();
            this.txtDateUser = new System.Windows.Forms.TextBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.txtLuminareNumber = new System.Windows.Forms.TextBox();
            this.txtLuminareName = new System.Windows.Forms.TextBox();
            this.txtMeasurementReportNumber = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbSymmetryIndicator = new System.Windows.Forms.ComboBox();
            this.lblDistanceBetweenLumIntensities = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblNumOfCPlanes = new System.Windows.Forms.Label();
            this.lblDistanceBetweenCPlanes = new System.Windows.Forms.Label();
            this.lblNumOfLumIntensities = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTypeIndicator = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtManuf = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabMainLuminaire = new System.Windows.Forms.TabPage();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.txtLumLightOutputRatio = new System.Windows.Forms.TextBox();
            this.numUDLumLightOutputRatioFactor = new System.Windows.Forms.NumericUpDown();
            this.numUDLuminareTilt = new System.Windows.Forms.NumericUpDown();
            this.numUDLumIntensitiesConversionFactor = new System.Windows.Forms.NumericUpDown();
            this.numUDLumLightOutputRatio = new System.Windows.Forms.NumericUpDown();
            this.numUDDownwardFluxFraction = new System.Windows.Forms.NumericUpDown();
            this.numUDLeoHeightC270 = new System.Windows.Forms.NumericUpDown();
            this.numUDLeoHeightC180 = new System.Windows.Forms.NumericUpDown();
            this.numUDLeoHeightC90 = new System.Windows.Forms.NumericUpDown();
            this.numUDLeoHeightC0 = new System.Windows.Forms.NumericUpDown();
            this.numUDLeoWidth = new System.Windows.Forms.NumericUpDown();
            this.numUDLeoLenght = new System.Windows.Forms.NumericUpDown();
            this.numUDLuminareHeight = new System.Windows.Forms.NumericUpDown();
            this.numUDLuminareWidth = new System.Windows.Forms.NumericUpDown();
            this.numUDLuminareLenght = new System.Windows.Forms.NumericUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tabMainLamps = new System.Windows.Forms.TabPage();
            this.panAbsolutePhotometry = new System.Windows.Forms.Panel();
            this.lblAbsoluteLuminaireEfficacy = new System.Windows.Forms.Label();
            this.txtAbsoluteLuminaireEfficacy = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.numUDAbsoluteNumberOfLightSources = new System.Windows.Forms.NumericUpDown();
            this.txtAbsoluteTypeOfLightSources = new System.Windows.Forms.TextBox();
            this.numUDAbsoluteFluxOfLuminaire = new System.Windows.Forms.NumericUpDown();
            this.txtAbsoluteColorTemperature = new System.Windows.Forms.TextBox();
            this.txtAbsoluteColorRendereingIndex = new System.Windows.Forms.TextBox();
            this.lblAbsoluteTotalPower = new System.Windows.Forms.Label();
            this.numUDAbsoluteTotalPower = new System.Windows.Forms.NumericUpDown();
            this.lblAbsoluteRederingIndex = new System.Windows.Forms.Label();
            this.lblAbsoluteColorTemperature = new System.Windows.Forms.Label();
            this.lblAbsoluteFluxOfLuminaire = new System.Windows.Forms.Label();
            this.lblAbsoluteTypeOfLightSources = new System.Windows.Forms.Label();
            this.lblAbsoluteNumberOfLightSources = new System.Windows.Forms.Label();
            this.panLampSets = new System.Windows.Forms.Panel();
            this.btnDeleteLampSet = new System.Windows.Forms.Button();
            this.lblNumOfStandardLampSets = new System.Windows.Forms.Label();
            this.btnAddNewLampSet = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lampSet1 = new LampSet();
            this.tabMainLuminousIntensity = new System.Windows.Forms.TabPage();
            this.radioAbsoluteView = new System.Windows.Forms.RadioButton();
            this.radioRelativeView = new System.Windows.Forms.RadioButton();
            this.dgvLuminousIntensity = new System.Windows.Forms.DataGridView();
            this.tabMainLVK = new System.Windows.Forms.TabPage();
            this.panSelectPlanes = new System.Windows.Forms.Panel();
            this.btnShowPlanes = new System.Windows.Forms.Button();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.C90 = new System.Windows.Forms.CheckBox();
            this.C0 = new System.Windows.Forms.CheckBox();
            this.lblSelectCartDiagram = new System.Windows.Forms.Label();
            this.lblSelectUgrTable = new System.Windows.Forms.Label();
            this.lblSelectConeDiagram = new System.Windows.Forms.Label();
            this.lblSelectPolarCurve = new System.Windows.Forms.Label();
            this.pbLVK = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnOpenFile = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSaveAs = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCopyToClipboard = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSettings = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRegister = new System.Windows.Forms.ToolStripButton();
            this.tsbtnInfo = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtnVisitUs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnBackUp = new System.Windows.Forms.ToolStripButton();
            this.bwWriteAngles = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.UpdateButton = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bwWriteAbsoluteAngles = new System.ComponentModel.BackgroundWorker();
            this.lblLumIntensUnit = new System.Windows.Forms.Label();
            this.tabMain.SuspendLayout();
            this.tabMainGeneral.SuspendLayout();
            this.tabMainLuminaire.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLumLightOutputRatioFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLuminareTilt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLumIntensitiesConversionFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLumLightOutputRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDDownwardFluxFraction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLeoHeightC270)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLeoHeightC180)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLeoHeightC90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLeoHeightC0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLeoWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLeoLenght)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLuminareHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLuminareWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLuminareLenght)).BeginInit();
            this.tabMainLamps.SuspendLayout();
            this.panAbsolutePhotometry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDAbsoluteNumberOfLightSources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDAbsoluteFluxOfLuminaire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDAbsoluteTotalPower)).BeginInit();
            this.panLampSets.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabMainLuminousIntensity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLuminousIntensity)).BeginInit();
            this.tabMainLVK.SuspendLayout();
            this.panSelectPlanes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLVK)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabMainGeneral);
            this.tabMain.Controls.Add(this.tabMainLuminaire);
            this.tabMain.Controls.Add(this.tabMainLamps);
            this.tabMain.Controls.Add(this.tabMainLuminousIntensity);
            this.tabMain.Controls.Add(this.tabMainLVK);
            this.tabMain.Enabled = false;
            this.tabMain.Location = new System.Drawing.Point(12, 42);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(542, 396);
            this.tabMain.TabIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.TabMainSelectedIndexChanged);
            // 
            // tabMainGeneral
            // 
            this.tabMainGeneral.Controls.Add(this.lblSymetryIndikator);
            this.tabMainGeneral.Controls.Add(this.txtDateUser);
            this.tabMainGeneral.Controls.Add(this.txtFileName);
            this.tabMainGeneral.Controls.Add(this.txtLuminareNumber);
            this.tabMainGeneral.Controls.Add(this.txtLuminareName);
            this.tabMainGeneral.Controls.Add(this.txtMeasurementReportNumber);
            this.tabMainGeneral.Controls.Add(this.label12);
            this.tabMainGeneral.Controls.Add(this.label11);
            this.tabMainGeneral.Controls.Add(this.label10);
            this.tabMainGeneral.Controls.Add(this.label9);
            this.tabMainGeneral.Controls.Add(this.label8);
            this.tabMainGeneral.Controls.Add(this.cmbSymmetryIndicator);
            this.tabMainGeneral.Controls.Add(this.lblDistanceBetweenLumIntensities);
            this.tabMainGeneral.Controls.Add(this.label7);
            this.tabMainGeneral.Controls.Add(this.lblNumOfCPlanes);
            this.tabMainGeneral.Controls.Add(this.lblDistanceBetweenCPlanes);
            this.tabMainGeneral.Controls.Add(this.lblNumOfLumIntensities);
            this.tabMainGeneral.Controls.Add(this.label6);
            this.tabMainGeneral.Controls.Add(this.label5);
            this.tabMainGeneral.Controls.Add(this.label4);
            this.tabMainGeneral.Controls.Add(this.label3);
            this.tabMainGeneral.Controls.Add(this.cmbTypeIndicator);
            this.tabMainGeneral.Controls.Add(this.label2);
            this.tabMainGeneral.Controls.Add(this.txtManuf);
            this.tabMainGeneral.Controls.Add(this.label1);
            this.tabMainGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabMainGeneral.Name = "tabMainGeneral";
            this.tabMainGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabMainGeneral.Size = new System.Drawing.Size(534, 370);
            this.tabMainGeneral.TabIndex = 0;
            this.tabMainGeneral.Text = "Allgemein";
            this.tabMainGeneral.UseVisualStyleBackColor = true;
            // 
            // lblSymetryIndikator
            // 
            this.lblSymetryIndikator.AutoSize = true;
            this.lblSymetryIndikator.Location = new System.Drawing.Point(262, 61);
            this.lblSymetryIndikator.Name = "lblSymetryIndikator";
            this.lblSymetryIndikator.Size = new System.Drawing.Size(10, 13);
            this.lblSymetryIndikator.TabIndex = 26;
            this.lblSymetryIndikator.Text = "-";
            // 
            // txtDateUser
            // 
            this.txtDateUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDateUser.Location = new System.Drawing.Point(265, 292);
            this.txtDateUser.MaxLength = 78;
            this.txtDateUser.Name = "txtDateUser";
            this.txtDateUser.Size = new System.Drawing.Size(263, 20);
            this.txtDateUser.TabIndex = 25;
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.Location = new System.Drawing.Point(265, 266);
            this.txtFileName.MaxLength = 8;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(263, 20);
            this.txtFileName.TabIndex = 24;
            // 
            // txtLuminareNumber
            // 
            this.txtLuminareNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLuminareNumber.Location = new System.Drawing.Point(265, 240);
            this.txtLuminareNumber.MaxLength = 78;
            this.txtLuminareNumber.Name = "txtLuminareNumber";
            this.txtLuminareNumber.Size = new System.Drawing.Size(263, 20);
            this.txtLuminareNumber.TabIndex = 23;
            // 
            // txtLuminareName
            // 
            this.txtLuminareName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLuminareName.Location = new System.Drawing.Point(265, 214);
            this.txtLuminareName.MaxLength = 78;
            this.txtLuminareName.Name = "txtLuminareName";
            this.txtLuminareName.Size = new System.Drawing.Size(263, 20);
            this.txtLuminareName.TabIndex = 22;
            // 
            // txtMeasurementReportNumber
            // 
            this.txtMeasurementReportNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasurementReportNumber.Location = new System.Drawing.Point(265, 188);
            this.txtMeasurementReportNumber.MaxLength = 78;
            this.txtMeasurementReportNumber.Name = "txtMeasurementReportNumber";
            this.txtMeasurementReportNumber.Size = new System.Drawing.Size(263, 20);
            this.txtMeasurementReportNumber.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 295);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(124, 13);
            this.label12.TabIndex = 20;
            this.label12.Text = "Datum / Sachbearbeiter:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 269);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = "Dateiname:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 243);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Leuchtennummer:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 217);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Leuchtenname:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 191);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Messprotokoll-Nr.:";
            // 
            // cmbSymmetryIndicator
            // 
            this.cmbSymmetryIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSymmetryIndicator.FormattingEnabled = true;
            this.cmbSymmetryIndicator.Items.AddRange(new object[] {
            "keine Symmetrie",
            "Rotationssymmetrie",
            "Symmetrie zur Ebene C0 - C180",
            "Symmetrie zur Ebene C90 - C270",
            "Symmetrie zur Ebene C0 - C180 und zur Ebene C90 - C270"});
            this.cmbSymmetryIndicator.Location = new System.Drawing.Point(265, 58);
            this.cmbSymmetryIndicator.Name = "cmbSymmetryIndicator";
            this.cmbSymmetryIndicator.Size = new System.Drawing.Size(263, 21);
            this.cmbSymmetryIndicator.TabIndex = 15;
            this.cmbSymmetryIndicator.Visible = false;
            this.cmbSymmetryIndicator.SelectedIndexChanged += new System.EventHandler(this.cmbSymmetryIndicator_SelectedIndexChanged);
            // 
            // lblDistanceBetweenLumIntensities
            // 
            this.lblDistanceBetweenLumIntensities.AutoSize = true;
            this.lblDistanceBetweenLumIntensities.Location = new System.Drawing.Point(262, 165);
            this.lblDistanceBetweenLumIntensities.Name = "lblDistanceBetweenLumIntensities";
            this.lblDistanceBetweenLumIntensities.Size = new System.Drawing.Size(10, 13);
            this.lblDistanceBetweenLumIntensities.TabIndex = 14;
            this.lblDistanceBetweenLumIntensities.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(233, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Abstand zwischen den Lichtstärken je C-Ebene:";
            // 
            // lblNumOfCPlanes
            // 
            this.lblNumOfCPlanes.AutoSize = true;
            this.lblNumOfCPlanes.Location = new System.Drawing.Point(262, 87);
            this.lblNumOfCPlanes.Name = "lblNumOfCPlanes";
            this.lblNumOfCPlanes.Size = new System.Drawing.Size(10, 13);
            this.lblNumOfCPlanes.TabIndex = 11;
            this.lblNumOfCPlanes.Text = "-";
            // 
            // lblDistanceBetweenCPlanes
            // 
            this.lblDistanceBetweenCPlanes.AutoSize = true;
            this.lblDistanceBetweenCPlanes.Location = new System.Drawing.Point(262, 113);
            this.lblDistanceBetweenCPlanes.Name = "lblDistanceBetweenCPlanes";
            this.lblDistanceBetweenCPlanes.Size = new System.Drawing.Size(10, 13);
            this.lblDistanceBetweenCPlanes.TabIndex = 10;
            this.lblDistanceBetweenCPlanes.Text = "-";
            // 
            // lblNumOfLumIntensities
            // 
            this.lblNumOfLumIntensities.AutoSize = true;
            this.lblNumOfLumIntensities.Location = new System.Drawing.Point(262, 139);
            this.lblNumOfLumIntensities.Name = "lblNumOfLumIntensities";
            this.lblNumOfLumIntensities.Size = new System.Drawing.Size(10, 13);
            this.lblNumOfLumIntensities.TabIndex = 9;
            this.lblNumOfLumIntensities.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(202, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Anzahl der Lichtstärken in jeder C-Ebene:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(167, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Abstand zwischen den C-Ebenen:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Anzahl der C-Ebenen:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Symetrie-Indikator:";
            // 
            // cmbTypeIndicator
            // 
            this.cmbTypeIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTypeIndicator.FormattingEnabled = true;
            this.cmbTypeIndicator.Items.AddRange(new object[] {
            "punktartige rotationssymmetrische Leuchte",
            "linienartige Leuchte",
            "punktartige nicht rotationssymmetrische Leuchte"});
            this.cmbTypeIndicator.Location = new System.Drawing.Point(265, 32);
            this.cmbTypeIndicator.Name = "cmbTypeIndicator";
            this.cmbTypeIndicator.Size = new System.Drawing.Size(263, 21);
            this.cmbTypeIndicator.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Typ-Indikator:";
            // 
            // txtManuf
            // 
            this.txtManuf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtManuf.Location = new System.Drawing.Point(265, 6);
            this.txtManuf.MaxLength = 78;
            this.txtManuf.Name = "txtManuf";
            this.txtManuf.Size = new System.Drawing.Size(263, 20);
            this.txtManuf.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Hersteller:";
            // 
            // tabMainLuminaire
            // 
            this.tabMainLuminaire.Controls.Add(this.label48);
            this.tabMainLuminaire.Controls.Add(this.label47);
            this.tabMainLuminaire.Controls.Add(this.label46);
            this.tabMainLuminaire.Controls.Add(this.label45);
            this.tabMainLuminaire.Controls.Add(this.label44);
            this.tabMainLuminaire.Controls.Add(this.label43);
            this.tabMainLuminaire.Controls.Add(this.label42);
            this.tabMainLuminaire.Controls.Add(this.label41);
            this.tabMainLuminaire.Controls.Add(this.label40);
            this.tabMainLuminaire.Controls.Add(this.label39);
            this.tabMainLuminaire.Controls.Add(this.label38);
            this.tabMainLuminaire.Controls.Add(this.label37);
            this.tabMainLuminaire.Controls.Add(this.label36);
            this.tabMainLuminaire.Controls.Add(this.txtLumLightOutputRatio);
            this.tabMainLuminaire.Controls.Add(this.numUDLumLightOutputRatioFactor);
            this.tabMainLuminaire.Controls.Add(this.numUDLuminareTilt);
            this.tabMainLuminaire.Controls.Add(this.numUDLumIntensitiesConversionFactor);
            this.tabMainLuminaire.Controls.Add(this.numUDLumLightOutputRatio);
            this.tabMainLuminaire.Controls.Add(this.numUDDownwardFluxFraction);
            this.tabMainLuminaire.Controls.Add(this.numUDLeoHeightC270);
            this.tabMainLuminaire.Controls.Add(this.numUDLeoHeightC180);
            this.tabMainLuminaire.Controls.Add(this.numUDLeoHeightC90);
            this.tabMainLuminaire.Controls.Add(this.numUDLeoHeightC0);
            this.tabMainLuminaire.Controls.Add(this.numUDLeoWidth);
            this.tabMainLuminaire.Controls.Add(this.numUDLeoLenght);
            this.tabMainLuminaire.Controls.Add(this.numUDLuminareHeight);
            this.tabMainLuminaire.Controls.Add(this.numUDLuminareWidth);
            this.tabMainLuminaire.Controls.Add(this.numUDLuminareLenght);
            this.tabMainLuminaire.Controls.Add(this.label29);
            this.tabMainLuminaire.Controls.Add(this.label13);
            this.tabMainLuminaire.Controls.Add(this.label14);
            this.tabMainLuminaire.Controls.Add(this.label15);
            this.tabMainLuminaire.Controls.Add(this.label16);
            this.tabMainLuminaire.Controls.Add(this.label17);
            this.tabMainLuminaire.Controls.Add(this.label19);
            this.tabMainLuminaire.Controls.Add(this.label23);
            this.tabMainLuminaire.Controls.Add(this.label24);
            this.tabMainLuminaire.Controls.Add(this.label25);
            this.tabMainLuminaire.Controls.Add(this.label26);
            this.tabMainLuminaire.Controls.Add(this.label27);
            this.tabMainLuminaire.Controls.Add(this.label28);
            this.tabMainLuminaire.Location = new System.Drawing.Point(4, 22);
            this.tabMainLuminaire.Name = "tabMainLuminaire";
            this.tabMainLuminaire.Padding = new System.Windows.Forms.Padding(3);
            this.tabMainLuminaire.Size = new System.Drawing.Size(534, 370);
            this.tabMainLuminaire.TabIndex = 1;
            this.tabMainLuminaire.Text = "Leuchte";
            this.tabMainLuminaire.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            this.label48.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(501, 295);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(11, 13);
            this.label48.TabIndex = 91;
            this.label48.Text = "°";
            // 
            // label47
            // 
            this.label47.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(501, 243);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(15, 13);
            this.label47.TabIndex = 90;
            this.label47.Text = "%";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(398, 321);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(15, 13);
            this.label46.TabIndex = 89;
            this.label46.Text = "%";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(313, 321);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(15, 13);
            this.label45.TabIndex = 88;
            this.label45.Text = "%";
            // 
            // label44
            // 
            this.label44.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(501, 217);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(23, 13);
            this.label44.TabIndex = 87;
            this.label44.Text = "mm";
            // 
            // label43
            // 
            this.label43.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(501, 191);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(23, 13);
            this.label43.TabIndex = 86;
            this.label43.Text = "mm";
            // 
            // label42
            // 
            this.label42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(501, 165);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(23, 13);
            this.label42.TabIndex = 85;
            this.label42.Text = "mm";
            // 
            // label41
            // 
            this.label41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(501, 139);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(23, 13);
            this.label41.TabIndex = 84;
            this.label41.Text = "mm";
            // 
            // label40
            // 
            this.label40.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(501, 113);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(23, 13);
            this.label40.TabIndex = 83;
            this.label40.Text = "mm";
            // 
            // label39
            // 
            this.label39.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(501, 87);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(23, 13);
            this.label39.TabIndex = 82;
            this.label39.Text = "mm";
            // 
            // label38
            // 
            this.label38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(501, 61);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(23, 13);
            this.label38.TabIndex = 81;
            this.label38.Text = "mm";
            // 
            // label37
            // 
            this.label37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(501, 35);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(23, 13);
            this.label37.TabIndex = 80;
            this.label37.Text = "mm";
            // 
            // label36
            // 
            this.label36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(501, 9);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(23, 13);
            this.label36.TabIndex = 79;
            this.label36.Text = "mm";
            // 
            // txtLumLightOutputRatio
            // 
            this.txtLumLightOutputRatio.Location = new System.Drawing.Point(265, 318);
            this.txtLumLightOutputRatio.Name = "txtLumLightOutputRatio";
            this.txtLumLightOutputRatio.ReadOnly = true;
            this.txtLumLightOutputRatio.Size = new System.Drawing.Size(42, 20);
            this.txtLumLightOutputRatio.TabIndex = 74;
            // 
            // numUDLumLightOutputRatioFactor
            // 
            this.numUDLumLightOutputRatioFactor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDLumLightOutputRatioFactor.DecimalPlaces = 4;
            this.numUDLumLightOutputRatioFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numUDLumLightOutputRatioFactor.Location = new System.Drawing.Point(421, 319);
            this.numUDLumLightOutputRatioFactor.Name = "numUDLumLightOutputRatioFactor";
            this.numUDLumLightOutputRatioFactor.Size = new System.Drawing.Size(74, 20);
            this.numUDLumLightOutputRatioFactor.TabIndex = 76;
            this.numUDLumLightOutputRatioFactor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUDLumLightOutputRatioFactor.ValueChanged += new System.EventHandler(this.NumUDLumLightOutputRatioFactorValueChanged);
            // 
            // numUDLuminareTilt
            // 
            this.numUDLuminareTilt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDLuminareTilt.DecimalPlaces = 1;
            this.numUDLuminareTilt.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUDLuminareTilt.Location = new System.Drawing.Point(265, 293);
            this.numUDLuminareTilt.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numUDLuminareTilt.Name = "numUDLuminareTilt";
            this.numUDLuminareTilt.Size = new System.Drawing.Size(230, 20);
            this.numUDLuminareTilt.TabIndex = 78;
            // 
            // numUDLumIntensitiesConversionFactor
            // 
            this.numUDLumIntensitiesConversionFactor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDLumIntensitiesConversionFactor.DecimalPlaces = 2;
            this.numUDLumIntensitiesConversionFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numUDLumIntensitiesConversionFactor.Location = new System.Drawing.Point(265, 267);
            this.numUDLumIntensitiesConversionFactor.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUDLumIntensitiesConversionFactor.Name = "numUDLumIntensitiesConversionFactor";
            this.numUDLumIntensitiesConversionFactor.Size = new System.Drawing.Size(230, 20);
            this.numUDLumIntensitiesConversionFactor.TabIndex = 77;
            // 
            // numUDLumLightOutputRatio
            // 
            this.numUDLumLightOutputRatio.DecimalPlaces = 4;
            this.numUDLumLightOutputRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numUDLumLightOutputRatio.Location = new System.Drawing.Point(334, 319);
            this.numUDLumLightOutputRatio.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUDLumLightOutputRatio.Name = "numUDLumLightOutputRatio";
            this.numUDLumLightOutputRatio.Size = new System.Drawing.Size(58, 20);
            this.numUDLumLightOutputRatio.TabIndex = 75;
            this.toolTip.SetToolTip(this.numUDLumLightOutputRatio, "Anhand der Messergebnisse berechneter Wert.");
            this.numUDLumLightOutputRatio.ValueChanged += new System.EventHandler(this.NumUDLumLightOutputRatioValueChanged);
            // 
            // numUDDownwardFluxFraction
            // 
            this.numUDDownwardFluxFraction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDDownwardFluxFraction.DecimalPlaces = 2;
            this.numUDDownwardFluxFraction.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numUDDownwardFluxFraction.Location = new System.Drawing.Point(265, 241);
            this.numUDDownwardFluxFraction.Name = "numUDDownwardFluxFraction";
            this.numUDDownwardFluxFraction.Size = new System.Drawing.Size(230, 20);
            this.numUDDownwardFluxFraction.TabIndex = 73;
            // 
            // numUDLeoHeightC270
            // 
            this.numUDLeoHeightC270.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDLeoHeightC270.DecimalPlaces = 1;
            this.numUDLeoHeightC270.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUDLeoHeightC270.Location = new System.Drawing.Point(265, 215);
            this.numUDLeoHeightC270.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUDLeoHeightC270.Name = "numUDLeoHeightC270";
            this.numUDLeoHeightC270.Size = new System.Drawing.Size(230, 20);
            this.numUDLeoHeightC270.TabIndex = 72;
            // 
            // numUDLeoHeightC180
            // 
            this.numUDLeoHeightC180.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDLeoHeightC180.DecimalPlaces = 1;
            this.numUDLeoHeightC180.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUDLeoHeightC180.Location = new System.Drawing.Point(265, 189);
            this.numUDLeoHeightC180.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUDLeoHeightC180.Name = "numUDLeoHeightC180";
            this.numUDLeoHeightC180.Size = new System.Drawing.Size(230, 20);
            this.numUDLeoHeightC180.TabIndex = 71;
            // 
            // numUDLeoHeightC90
            // 
            this.numUDLeoHeightC90.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDLeoHeightC90.DecimalPlaces = 1;
            this.numUDLeoHeightC90.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUDLeoHeightC90.Location = new System.Drawing.Point(265, 163);
            this.numUDLeoHeightC90.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUDLeoHeightC90.Name = "numUDLeoHeightC90";
            this.numUDLeoHeightC90.Size = new System.Drawing.Size(230, 20);
            this.numUDLeoHeightC90.TabIndex = 70;
            // 
            // numUDLeoHeightC0
            // 
            this.numUDLeoHeightC0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDLeoHeightC0.DecimalPlaces = 1;
            this.numUDLeoHeightC0.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUDLeoHeightC0.Location = new System.Drawing.Point(265, 137);
            this.numUDLeoHeightC0.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUDLeoHeightC0.Name = "numUDLeoHeightC0";
            this.numUDLeoHeightC0.Size = new System.Drawing.Size(230, 20);
            this.numUDLeoHeightC0.TabIndex = 69;
            // 
            // numUDLeoWidth
            // 
            this.numUDLeoWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDLeoWidth.DecimalPlaces = 1;
            this.numUDLeoWidth.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUDLeoWidth.Location = new System.Drawing.Point(265, 111);
            this.numUDLeoWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUDLeoWidth.Name = "numUDLeoWidth";
            this.numUDLeoWidth.Size = new System.Drawing.Size(230, 20);
            this.numUDLeoWidth.TabIndex = 68;
            this.numUDLeoWidth.ValueChanged += new System.EventHandler(this.SetLeoMaxSize);
            // 
            // numUDLeoLenght
            // 
            this.numUDLeoLenght.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDLeoLenght.DecimalPlaces = 1;
            this.numUDLeoLenght.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUDLeoLenght.Location = new System.Drawing.Point(265, 85);
            this.numUDLeoLenght.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUDLeoLenght.Name = "numUDLeoLenght";
            this.numUDLeoLenght.Size = new System.Drawing.Size(230, 20);
            this.numUDLeoLenght.TabIndex = 67;
            this.numUDLeoLenght.ValueChanged += new System.EventHandler(this.SetLeoMaxSize);
            // 
            // numUDLuminareHeight
            // 
            this.numUDLuminareHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDLuminareHeight.DecimalPlaces = 1;
            this.numUDLuminareHeight.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUDLuminareHeight.Location = new System.Drawing.Point(265, 59);
            this.numUDLuminareHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUDLuminareHeight.Name = "numUDLuminareHeight";
            this.numUDLuminareHeight.Size = new System.Drawing.Size(230, 20);
            this.numUDLuminareHeight.TabIndex = 66;
            this.numUDLuminareHeight.ValueChanged += new System.EventHandler(this.SetLeoMaxSize);
            // 
            // numUDLuminareWidth
            // 
            this.numUDLuminareWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDLuminareWidth.DecimalPlaces = 1;
            this.numUDLuminareWidth.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUDLuminareWidth.Location = new System.Drawing.Point(265, 33);
            this.numUDLuminareWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUDLuminareWidth.Name = "numUDLuminareWidth";
            this.numUDLuminareWidth.Size = new System.Drawing.Size(230, 20);
            this.numUDLuminareWidth.TabIndex = 65;
            this.numUDLuminareWidth.ValueChanged += new System.EventHandler(this.SetLeoMaxSize);
            // 
            // numUDLuminareLenght
            // 
            this.numUDLuminareLenght.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDLuminareLenght.DecimalPlaces = 1;
            this.numUDLuminareLenght.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUDLuminareLenght.Location = new System.Drawing.Point(265, 7);
            this.numUDLuminareLenght.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUDLuminareLenght.Name = "numUDLuminareLenght";
            this.numUDLuminareLenght.Size = new System.Drawing.Size(230, 20);
            this.numUDLuminareLenght.TabIndex = 64;
            this.numUDLuminareLenght.ValueChanged += new System.EventHandler(this.SetLeoMaxSize);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 295);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(73, 13);
            this.label29.TabIndex = 50;
            this.label29.Text = "Messneigung:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 269);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(207, 13);
            this.label13.TabIndex = 44;
            this.label13.Text = "Umrechnungsfaktor optische Lichtstärken:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 321);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(198, 13);
            this.label14.TabIndex = 43;
            this.label14.Text = "Betriebswirkungsgrad der Leuchte Etalb:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 243);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(249, 13);
            this.label15.TabIndex = 42;
            this.label15.Text = "Anteil des unteren halbräumlichen Lichtstroms Phiu:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 217);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(179, 13);
            this.label16.TabIndex = 41;
            this.label16.Text = "Höhe der leuchtenden Fläche C270:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 191);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(179, 13);
            this.label17.TabIndex = 40;
            this.label17.Text = "Höhe der leuchtenden Fläche C180:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 165);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(173, 13);
            this.label19.TabIndex = 37;
            this.label19.Text = "Höhe der leuchtenden Fläche C90:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 139);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(167, 13);
            this.label23.TabIndex = 33;
            this.label23.Text = "Höhe der leuchtenden Fläche C0:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 113);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(152, 13);
            this.label24.TabIndex = 32;
            this.label24.Text = "Breite der leuchtenden Fläche:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 87);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(228, 13);
            this.label25.TabIndex = 31;
            this.label25.Text = "Länge / Durchmesser der leuchtenden Fläche:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 61);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(96, 13);
            this.label26.TabIndex = 30;
            this.label26.Text = "Höhe der Leuchte:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 35);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(97, 13);
            this.label27.TabIndex = 28;
            this.label27.Text = "Breite der Leuchte:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 9);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(173, 13);
            this.label28.TabIndex = 26;
            this.label28.Text = "Länge / Durchmesser der Leuchte:";
            // 
            // tabMainLamps
            // 
            this.tabMainLamps.Controls.Add(this.panAbsolutePhotometry);
            this.tabMainLamps.Controls.Add(this.panLampSets);
            this.tabMainLamps.Location = new System.Drawing.Point(4, 22);
            this.tabMainLamps.Name = "tabMainLamps";
            this.tabMainLamps.Size = new System.Drawing.Size(534, 370);
            this.tabMainLamps.TabIndex = 2;
            this.tabMainLamps.Text = "Lampen";
            this.tabMainLamps.UseVisualStyleBackColor = true;
            // 
            // panAbsolutePhotometry
            // 
            this.panAbsolutePhotometry.Controls.Add(this.lblAbsoluteLuminaireEfficacy);
            this.panAbsolutePhotometry.Controls.Add(this.txtAbsoluteLuminaireEfficacy);
            this.panAbsolutePhotometry.Controls.Add(this.label21);
            this.panAbsolutePhotometry.Controls.Add(this.label20);
            this.panAbsolutePhotometry.Controls.Add(this.label18);
            this.panAbsolutePhotometry.Controls.Add(this.numUDAbsoluteNumberOfLightSources);
            this.panAbsolutePhotometry.Controls.Add(this.txtAbsoluteTypeOfLightSources);
            this.panAbsolutePhotometry.Controls.Add(this.numUDAbsoluteFluxOfLuminaire);
            this.panAbsolutePhotometry.Controls.Add(this.txtAbsoluteColorTemperature);
            this.panAbsolutePhotometry.Controls.Add(this.txtAbsoluteColorRendereingIndex);
            this.panAbsolutePhotometry.Controls.Add(this.lblAbsoluteTotalPower);
            this.panAbsolutePhotometry.Controls.Add(this.numUDAbsoluteTotalPower);
            this.panAbsolutePhotometry.Controls.Add(this.lblAbsoluteRederingIndex);
            this.panAbsolutePhotometry.Controls.Add(this.lblAbsoluteColorTemperature);
            this.panAbsolutePhotometry.Controls.Add(this.lblAbsoluteFluxOfLuminaire);
            this.panAbsolutePhotometry.Controls.Add(this.lblAbsoluteTypeOfLightSources);
            this.panAbsolutePhotometry.Controls.Add(this.lblAbsoluteNumberOfLightSources);
            this.panAbsolutePhotometry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panAbsolutePhotometry.Location = new System.Drawing.Point(0, 0);
            this.panAbsolutePhotometry.Name = "panAbsolutePhotometry";
            this.panAbsolutePhotometry.Size = new System.Drawing.Size(534, 370);
            this.panAbsolutePhotometry.TabIndex = 4;
            // 
            // lblAbsoluteLuminaireEfficacy
            // 
            this.lblAbsoluteLuminaireEfficacy.AutoSize = true;
            this.lblAbsoluteLuminaireEfficacy.Location = new System.Drawing.Point(7, 172);
            this.lblAbsoluteLuminaireEfficacy.Name = "lblAbsoluteLuminaireEfficacy";
            this.lblAbsoluteLuminaireEfficacy.Size = new System.Drawing.Size(92, 13);
            this.lblAbsoluteLuminaireEfficacy.TabIndex = 28;
            this.lblAbsoluteLuminaireEfficacy.Text = "Luminaire efficacy";
            // 
            // txtAbsoluteLuminaireEfficacy
            // 
            this.txtAbsoluteLuminaireEfficacy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAbsoluteLuminaireEfficacy.Enabled = false;
            this.txtAbsoluteLuminaireEfficacy.Location = new System.Drawing.Point(187, 169);
            this.txtAbsoluteLuminaireEfficacy.Name = "txtAbsoluteLuminaireEfficacy";
            this.txtAbsoluteLuminaireEfficacy.Size = new System.Drawing.Size(292, 20);
            this.txtAbsoluteLuminaireEfficacy.TabIndex = 29;
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(485, 172);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(39, 13);
            this.label21.TabIndex = 26;
            this.label21.Text = "lm / W";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(485, 145);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(18, 13);
            this.label20.TabIndex = 25;
            this.label20.Text = "W";
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(485, 67);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 13);
            this.label18.TabIndex = 24;
            this.label18.Text = "lm";
            // 
            // numUDAbsoluteNumberOfLightSources
            // 
            this.numUDAbsoluteNumberOfLightSources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDAbsoluteNumberOfLightSources.Location = new System.Drawing.Point(187, 13);
            this.numUDAbsoluteNumberOfLightSources.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numUDAbsoluteNumberOfLightSources.Name = "numUDAbsoluteNumberOfLightSources";
            this.numUDAbsoluteNumberOfLightSources.Size = new System.Drawing.Size(292, 20);
            this.numUDAbsoluteNumberOfLightSources.TabIndex = 23;
            // 
            // txtAbsoluteTypeOfLightSources
            // 
            this.txtAbsoluteTypeOfLightSources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAbsoluteTypeOfLightSources.Location = new System.Drawing.Point(187, 39);
            this.txtAbsoluteTypeOfLightSources.Name = "txtAbsoluteTypeOfLightSources";
            this.txtAbsoluteTypeOfLightSources.Size = new System.Drawing.Size(292, 20);
            this.txtAbsoluteTypeOfLightSources.TabIndex = 24;
            // 
            // numUDAbsoluteFluxOfLuminaire
            // 
            this.numUDAbsoluteFluxOfLuminaire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDAbsoluteFluxOfLuminaire.Location = new System.Drawing.Point(187, 65);
            this.numUDAbsoluteFluxOfLuminaire.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numUDAbsoluteFluxOfLuminaire.Name = "numUDAbsoluteFluxOfLuminaire";
            this.numUDAbsoluteFluxOfLuminaire.Size = new System.Drawing.Size(292, 20);
            this.numUDAbsoluteFluxOfLuminaire.TabIndex = 25;
            this.numUDAbsoluteFluxOfLuminaire.ValueChanged += new System.EventHandler(this.CalculateLuminaireEfficacy);
            // 
            // txtAbsoluteColorTemperature
            // 
            this.txtAbsoluteColorTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAbsoluteColorTemperature.Location = new System.Drawing.Point(187, 91);
            this.txtAbsoluteColorTemperature.Name = "txtAbsoluteColorTemperature";
            this.txtAbsoluteColorTemperature.Size = new System.Drawing.Size(292, 20);
            this.txtAbsoluteColorTemperature.TabIndex = 26;
            // 
            // txtAbsoluteColorRendereingIndex
            // 
            this.txtAbsoluteColorRendereingIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAbsoluteColorRendereingIndex.Location = new System.Drawing.Point(187, 117);
            this.txtAbsoluteColorRendereingIndex.Name = "txtAbsoluteColorRendereingIndex";
            this.txtAbsoluteColorRendereingIndex.Size = new System.Drawing.Size(292, 20);
            this.txtAbsoluteColorRendereingIndex.TabIndex = 27;
            // 
            // lblAbsoluteTotalPower
            // 
            this.lblAbsoluteTotalPower.AutoSize = true;
            this.lblAbsoluteTotalPower.Location = new System.Drawing.Point(7, 145);
            this.lblAbsoluteTotalPower.Name = "lblAbsoluteTotalPower";
            this.lblAbsoluteTotalPower.Size = new System.Drawing.Size(117, 13);
            this.lblAbsoluteTotalPower.TabIndex = 18;
            this.lblAbsoluteTotalPower.Text = "Total connected power";
            // 
            // numUDAbsoluteTotalPower
            // 
            this.numUDAbsoluteTotalPower.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numUDAbsoluteTotalPower.Location = new System.Drawing.Point(187, 143);
            this.numUDAbsoluteTotalPower.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numUDAbsoluteTotalPower.Name = "numUDAbsoluteTotalPower";
            this.numUDAbsoluteTotalPower.Size = new System.Drawing.Size(292, 20);
            this.numUDAbsoluteTotalPower.TabIndex = 28;
            this.numUDAbsoluteTotalPower.ValueChanged += new System.EventHandler(this.CalculateLuminaireEfficacy);
            // 
            // lblAbsoluteRederingIndex
            // 
            this.lblAbsoluteRederingIndex.AutoSize = true;
            this.lblAbsoluteRederingIndex.Location = new System.Drawing.Point(7, 120);
            this.lblAbsoluteRederingIndex.Name = "lblAbsoluteRederingIndex";
            this.lblAbsoluteRederingIndex.Size = new System.Drawing.Size(168, 13);
            this.lblAbsoluteRederingIndex.TabIndex = 16;
            this.lblAbsoluteRederingIndex.Text = "Color rendereing index of luminaire";
            // 
            // lblAbsoluteColorTemperature
            // 
            this.lblAbsoluteColorTemperature.AutoSize = true;
            this.lblAbsoluteColorTemperature.Location = new System.Drawing.Point(7, 94);
            this.lblAbsoluteColorTemperature.Name = "lblAbsoluteColorTemperature";
            this.lblAbsoluteColorTemperature.Size = new System.Drawing.Size(146, 13);
            this.lblAbsoluteColorTemperature.TabIndex = 15;
            this.lblAbsoluteColorTemperature.Text = "Color temperature of luminaire";
            // 
            // lblAbsoluteFluxOfLuminaire
            // 
            this.lblAbsoluteFluxOfLuminaire.AutoSize = true;
            this.lblAbsoluteFluxOfLuminaire.Location = new System.Drawing.Point(7, 67);
            this.lblAbsoluteFluxOfLuminaire.Name = "lblAbsoluteFluxOfLuminaire";
            this.lblAbsoluteFluxOfLuminaire.Size = new System.Drawing.Size(150, 13);
            this.lblAbsoluteFluxOfLuminaire.TabIndex = 14;
            this.lblAbsoluteFluxOfLuminaire.Text = "Total luminous flux of luminaire";
            // 
            // lblAbsoluteTypeOfLightSources
            // 
            this.lblAbsoluteTypeOfLightSources.AutoSize = true;
            this.lblAbsoluteTypeOfLightSources.Location = new System.Drawing.Point(7, 42);
            this.lblAbsoluteTypeOfLightSources.Name = "lblAbsoluteTypeOfLightSources";
            this.lblAbsoluteTypeOfLightSources.Size = new System.Drawing.Size(105, 13);
            this.lblAbsoluteTypeOfLightSources.TabIndex = 13;
            this.lblAbsoluteTypeOfLightSources.Text = "Type of light sources";
            // 
            // lblAbsoluteNumberOfLightSources
            // 
            this.lblAbsoluteNumberOfLightSources.AutoSize = true;
            this.lblAbsoluteNumberOfLightSources.Location = new System.Drawing.Point(7, 15);
            this.lblAbsoluteNumberOfLightSources.Name = "lblAbsoluteNumberOfLightSources";
            this.lblAbsoluteNumberOfLightSources.Size = new System.Drawing.Size(118, 13);
            this.lblAbsoluteNumberOfLightSources.TabIndex = 12;
            this.lblAbsoluteNumberOfLightSources.Text = "Number of light sources";
            // 
            // panLampSets
            // 
            this.panLampSets.Controls.Add(this.btnDeleteLampSet);
            this.panLampSets.Controls.Add(this.lblNumOfStandardLampSets);
            this.panLampSets.Controls.Add(this.btnAddNewLampSet);
            this.panLampSets.Controls.Add(this.panel1);
            this.panLampSets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panLampSets.Location = new System.Drawing.Point(0, 0);
            this.panLampSets.Name = "panLampSets";
            this.panLampSets.Size = new System.Drawing.Size(534, 370);
            this.panLampSets.TabIndex = 1;
            // 
            // btnDeleteLampSet
            // 
            this.btnDeleteLampSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteLampSet.Location = new System.Drawing.Point(451, 5);
            this.btnDeleteLampSet.Name = "btnDeleteLampSet";
            this.btnDeleteLampSet.Size = new System.Drawing.Size(77, 23);
            this.btnDeleteLampSet.TabIndex = 3;
            this.btnDeleteLampSet.Text = "Entfernen";
            this.btnDeleteLampSet.UseVisualStyleBackColor = true;
            this.btnDeleteLampSet.Click += new System.EventHandler(this.BtnDeleteLampSetClick);
            // 
            // lblNumOfStandardLampSets
            // 
            this.lblNumOfStandardLampSets.AutoSize = true;
            this.lblNumOfStandardLampSets.Location = new System.Drawing.Point(3, 10);
            this.lblNumOfStandardLampSets.Name = "lblNumOfStandardLampSets";
            this.lblNumOfStandardLampSets.Size = new System.Drawing.Size(184, 13);
            this.lblNumOfStandardLampSets.TabIndex = 0;
            this.lblNumOfStandardLampSets.Text = "Anzahl von Standard Lampensets = 0";
            // 
            // btnAddNewLampSet
            // 
            this.btnAddNewLampSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNewLampSet.Location = new System.Drawing.Point(368, 5);
            this.btnAddNewLampSet.Name = "btnAddNewLampSet";
            this.btnAddNewLampSet.Size = new System.Drawing.Size(77, 23);
            this.btnAddNewLampSet.TabIndex = 2;
            this.btnAddNewLampSet.Text = "Hinzufügen";
            this.btnAddNewLampSet.UseVisualStyleBackColor = true;
            this.btnAddNewLampSet.Click += new System.EventHandler(this.BtnAddNewLampSetClick);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lampSet1);
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(534, 331);
            this.panel1.TabIndex = 1;
            // 
            // lampSet1
            // 
            this.lampSet1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lampSet1.BtnSaveChanges = null;
            this.lampSet1.Location = new System.Drawing.Point(3, 3);
            this.lampSet1.Name = "lampSet1";
            this.lampSet1.NumUDNumberOflamps = null;
            this.lampSet1.NumUDTotalLuminousFluxOfLamps = null;
            this.lampSet1.NumUDWattageIncludingBallast = null;
            this.lampSet1.SelectedTab = 0;
            this.lampSet1.Size = new System.Drawing.Size(528, 328);
            this.lampSet1.TabIndex = 0;
            this.lampSet1.TabPages = null;
            this.lampSet1.TxtColorAppearance = null;
            this.lampSet1.TxtColorRenderingGroup = null;
            this.lampSet1.TxtLampTypes = null;
            // 
            // tabMainLuminousIntensity
            // 
            this.tabMainLuminousIntensity.Controls.Add(this.radioAbsoluteView);
            this.tabMainLuminousIntensity.Controls.Add(this.radioRelativeView);
            this.tabMainLuminousIntensity.Controls.Add(this.dgvLuminousIntensity);
            this.tabMainLuminousIntensity.Location = new System.Drawing.Point(4, 22);
            this.tabMainLuminousIntensity.Name = "tabMainLuminousIntensity";
            this.tabMainLuminousIntensity.Size = new System.Drawing.Size(534, 370);
            this.tabMainLuminousIntensity.TabIndex = 4;
            this.tabMainLuminousIntensity.Text = "Lichtstärken";
            this.tabMainLuminousIntensity.UseVisualStyleBackColor = true;
            // 
            // radioAbsoluteView
            // 
            this.radioAbsoluteView.AutoSize = true;
            this.radioAbsoluteView.Checked = true;
            this.radioAbsoluteView.Location = new System.Drawing.Point(107, 13);
            this.radioAbsoluteView.Name = "radioAbsoluteView";
            this.radioAbsoluteView.Size = new System.Drawing.Size(66, 17);
            this.radioAbsoluteView.TabIndex = 2;
            this.radioAbsoluteView.TabStop = true;
            this.radioAbsoluteView.Text = "Absolute";
            this.radioAbsoluteView.UseVisualStyleBackColor = true;
            this.radioAbsoluteView.Visible = false;
            this.radioAbsoluteView.CheckedChanged += new System.EventHandler(this.ChangeAbsoluteRelativeView);
            // 
            // radioRelativeView
            // 
            this.radioRelativeView.AutoSize = true;
            this.radioRelativeView.Location = new System.Drawing.Point(3, 13);
            this.radioRelativeView.Name = "radioRelativeView";
            this.radioRelativeView.Size = new System.Drawing.Size(64, 17);
            this.radioRelativeView.TabIndex = 1;
            this.radioRelativeView.Text = "Relative";
            this.radioRelativeView.UseVisualStyleBackColor = true;
            this.radioRelativeView.Visible = false;
            this.radioRelativeView.CheckedChanged += new System.EventHandler(this.ChangeAbsoluteRelativeView);
            // 
            // dgvLuminousIntensity
            // 
            this.dgvLuminousIntensity.AllowUserToAddRows = false;
            this.dgvLuminousIntensity.AllowUserToDeleteRows = false;
            this.dgvLuminousIntensity.AllowUserToResizeRows = false;
            this.dgvLuminousIntensity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLuminousIntensity.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvLuminousIntensity.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dgvLuminousIntensity.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLuminousIntensity.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLuminousIntensity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLuminousIntensity.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvLuminousIntensity.EnableHeadersVisualStyles = false;
            this.dgvLuminousIntensity.Location = new System.Drawing.Point(0, 0);
            this.dgvLuminousIntensity.MultiSelect = false;
            this.dgvLuminousIntensity.Name = "dgvLuminousIntensity";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLuminousIntensity.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLuminousIntensity.RowHeadersVisible = false;
            this.dgvLuminousIntensity.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvLuminousIntensity.ShowEditingIcon = false;
            this.dgvLuminousIntensity.Size = new System.Drawing.Size(534, 370);
            this.dgvLuminousIntensity.StandardTab = true;
            this.dgvLuminousIntensity.TabIndex = 0;
            this.dgvLuminousIntensity.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DgvLuminousIntensityCellBeginEdit);
            this.dgvLuminousIntensity.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvLuminousIntensityCellEndEdit);
            this.dgvLuminousIntensity.SelectionChanged += new System.EventHandler(this.dgvLuminousIntensity_SelectionChanged);
            // 
            // tabMainLVK
            // 
            this.tabMainLVK.Controls.Add(this.panSelectPlanes);
            this.tabMainLVK.Controls.Add(this.lblSelectCartDiagram);
            this.tabMainLVK.Controls.Add(this.lblSelectUgrTable);
            this.tabMainLVK.Controls.Add(this.lblSelectConeDiagram);
            this.tabMainLVK.Controls.Add(this.lblSelectPolarCurve);
            this.tabMainLVK.Controls.Add(this.pbLVK);
            this.tabMainLVK.Location = new System.Drawing.Point(4, 22);
            this.tabMainLVK.Name = "tabMainLVK";
            this.tabMainLVK.Size = new System.Drawing.Size(534, 370);
            this.tabMainLVK.TabIndex = 5;
            this.tabMainLVK.Text = "Lichtverteilung";
            this.tabMainLVK.UseVisualStyleBackColor = true;
            // 
            // panSelectPlanes
            // 
            this.panSelectPlanes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panSelectPlanes.Controls.Add(this.btnShowPlanes);
            this.panSelectPlanes.Controls.Add(this.checkBox6);
            this.panSelectPlanes.Controls.Add(this.checkBox5);
            this.panSelectPlanes.Controls.Add(this.checkBox4);
            this.panSelectPlanes.Controls.Add(this.checkBox3);
            this.panSelectPlanes.Controls.Add(this.C90);
            this.panSelectPlanes.Controls.Add(this.C0);
            this.panSelectPlanes.Location = new System.Drawing.Point(5, 106);
            this.panSelectPlanes.Name = "panSelectPlanes";
            this.panSelectPlanes.Size = new System.Drawing.Size(117, 264);
            this.panSelectPlanes.TabIndex = 5;
            this.panSelectPlanes.Visible = false;
            // 
            // btnShowPlanes
            // 
            this.btnShowPlanes.Location = new System.Drawing.Point(3, 234);
            this.btnShowPlanes.Name = "btnShowPlanes";
            this.btnShowPlanes.Size = new System.Drawing.Size(111, 24);
            this.btnShowPlanes.TabIndex = 6;
            this.btnShowPlanes.Text = "Show";
            this.btnShowPlanes.UseVisualStyleBackColor = true;
            this.btnShowPlanes.Click += new System.EventHandler(this.ChangeVisiblePlanes);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(3, 118);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(67, 17);
            this.checkBox6.TabIndex = 11;
            this.checkBox6.Text = "C0-C180";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(3, 95);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(67, 17);
            this.checkBox5.TabIndex = 10;
            this.checkBox5.Text = "C0-C180";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(3, 72);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(67, 17);
            this.checkBox4.TabIndex = 9;
            this.checkBox4.Text = "C0-C180";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(3, 49);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(67, 17);
            this.checkBox3.TabIndex = 8;
            this.checkBox3.Text = "C0-C180";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // C90
            // 
            this.C90.AutoSize = true;
            this.C90.Location = new System.Drawing.Point(3, 26);
            this.C90.Name = "C90";
            this.C90.Size = new System.Drawing.Size(73, 17);
            this.C90.TabIndex = 7;
            this.C90.Text = "C90-C270";
            this.C90.UseVisualStyleBackColor = true;
            // 
            // C0
            // 
            this.C0.AutoSize = true;
            this.C0.Location = new System.Drawing.Point(3, 3);
            this.C0.Name = "C0";
            this.C0.Size = new System.Drawing.Size(67, 17);
            this.C0.TabIndex = 6;
            this.C0.Text = "C0-C180";
            this.C0.UseVisualStyleBackColor = true;
            // 
            // lblSelectCartDiagram
            // 
            this.lblSelectCartDiagram.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelectCartDiagram.Location = new System.Drawing.Point(2, 50);
            this.lblSelectCartDiagram.Name = "lblSelectCartDiagram";
            this.lblSelectCartDiagram.Size = new System.Drawing.Size(120, 13);
            this.lblSelectCartDiagram.TabIndex = 4;
            this.lblSelectCartDiagram.Text = "Kartesisches Diagramm";
            this.lblSelectCartDiagram.Click += new System.EventHandler(this.ChanceDiagram);
            // 
            // lblSelectUgrTable
            // 
            this.lblSelectUgrTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelectUgrTable.Location = new System.Drawing.Point(2, 90);
            this.lblSelectUgrTable.Name = "lblSelectUgrTable";
            this.lblSelectUgrTable.Size = new System.Drawing.Size(120, 13);
            this.lblSelectUgrTable.TabIndex = 3;
            this.lblSelectUgrTable.Text = "UGR-Tabelle";
            this.lblSelectUgrTable.Click += new System.EventHandler(this.ChanceDiagram);
            // 
            // lblSelectConeDiagram
            // 
            this.lblSelectConeDiagram.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelectConeDiagram.Location = new System.Drawing.Point(2, 70);
            this.lblSelectConeDiagram.Name = "lblSelectConeDiagram";
            this.lblSelectConeDiagram.Size = new System.Drawing.Size(120, 13);
            this.lblSelectConeDiagram.TabIndex = 2;
            this.lblSelectConeDiagram.Text = "Kegeldiagramm";
            this.lblSelectConeDiagram.Click += new System.EventHandler(this.ChanceDiagram);
            // 
            // lblSelectPolarCurve
            // 
            this.lblSelectPolarCurve.BackColor = System.Drawing.Color.LightBlue;
            this.lblSelectPolarCurve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelectPolarCurve.Location = new System.Drawing.Point(2, 30);
            this.lblSelectPolarCurve.Name = "lblSelectPolarCurve";
            this.lblSelectPolarCurve.Size = new System.Drawing.Size(120, 13);
            this.lblSelectPolarCurve.TabIndex = 1;
            this.lblSelectPolarCurve.Text = "Polardiagramm";
            this.lblSelectPolarCurve.Click += new System.EventHandler(this.ChanceDiagram);
            // 
            // pbLVK
            // 
            this.pbLVK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLVK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLVK.Location = new System.Drawing.Point(262, 153);
            this.pbLVK.Name = "pbLVK";
            this.pbLVK.Size = new System.Drawing.Size(76, 68);
            this.pbLVK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLVK.TabIndex = 0;
            this.pbLVK.TabStop = false;
            this.pbLVK.Click += new System.EventHandler(this.PbLvkClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnOpenFile,
            this.tsbtnSave,
            this.tsbtnSaveAs,
            this.tsbtnCopyToClipboard,
            this.tsbtnSettings,
            this.tsbtnRegister,
            this.tsbtnInfo,
            this.tsbtnBackUp});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(566, 23);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnOpenFile
            // 
            this.tsbtnOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnOpenFile.Image = global::LDTeditor.Properties.Resources.Open;
            this.tsbtnOpenFile.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbtnOpenFile.Name = "tsbtnOpenFile";
            this.tsbtnOpenFile.Size = new System.Drawing.Size(23, 20);
            this.tsbtnOpenFile.Text = "Datei öffnen";
            this.tsbtnOpenFile.Click += new System.EventHandler(this.TsbtnOpenFileClick);
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSave.Enabled = false;
            this.tsbtnSave.Image = global::LDTeditor.Properties.Resources.Save;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(23, 20);
            this.tsbtnSave.Text = "toolStripButton1";
            this.tsbtnSave.Click += new System.EventHandler(this.TsbtnSaveClick);
            // 
            // tsbtnSaveAs
            // 
            this.tsbtnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSaveAs.Enabled = false;
            this.tsbtnSaveAs.Image = global::LDTeditor.Properties.Resources.SaveAs;
            this.tsbtnSaveAs.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbtnSaveAs.Name = "tsbtnSaveAs";
            this.tsbtnSaveAs.Size = new System.Drawing.Size(23, 20);
            this.tsbtnSaveAs.Text = "toolStripButton1";
            this.tsbtnSaveAs.Click += new System.EventHandler(this.TsbtnSaveAsClick);
            // 
            // tsbtnCopyToClipboard
            // 
            this.tsbtnCopyToClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnCopyToClipboard.Image = global::LDTeditor.Properties.Resources.Clipboard;
            this.tsbtnCopyToClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCopyToClipboard.Name = "tsbtnCopyToClipboard";
            this.tsbtnCopyToClipboard.Size = new System.Drawing.Size(23, 20);
            this.tsbtnCopyToClipboard.Text = "Copy to clipboard";
            this.tsbtnCopyToClipboard.Visible = false;
            this.tsbtnCopyToClipboard.Click += new System.EventHandler(this.CopyLuminousIntensitiesToClipboard);
            // 
            // tsbtnSettings
            // 
            this.tsbtnSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSettings.Image = global::LDTeditor.Properties.Resources.Settings;
            this.tsbtnSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSettings.Name = "tsbtnSettings";
            this.tsbtnSettings.Size = new System.Drawing.Size(23, 20);
            this.tsbtnSettings.Text = "Einstellungen";
            this.tsbtnSettings.Click += new System.EventHandler(this.TsbtnSettingsClick);
            // 
            // tsbtnRegister
            // 
            this.tsbtnRegister.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRegister.Image = global::LDTeditor.Properties.Resources.Register;
            this.tsbtnRegister.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRegister.Name = "tsbtnRegister";
            this.tsbtnRegister.Size = new System.Drawing.Size(23, 20);
            this.tsbtnRegister.Text = "Produkt registrieren";
            this.tsbtnRegister.Click += new System.EventHandler(this.TsbtnRegisterClick);
            // 
            // tsbtnInfo
            // 
            this.tsbtnInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnVisitUs,
            this.tsbtnHelp,
            this.toolStripSeparator1,
            this.tsbtnAbout});
            this.tsbtnInfo.Image = global::LDTeditor.Properties.Resources.Info;
            this.tsbtnInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnInfo.Name = "tsbtnInfo";
            this.tsbtnInfo.Size = new System.Drawing.Size(29, 20);
            // 
            // tsbtnVisitUs
            // 
            this.tsbtnVisitUs.Image = global::LDTeditor.Properties.Resources.Web;
            this.tsbtnVisitUs.Name = "tsbtnVisitUs";
            this.tsbtnVisitUs.Size = new System.Drawing.Size(174, 22);
            this.tsbtnVisitUs.Text = "Besuchen Sie uns...";
            this.tsbtnVisitUs.Click += new System.EventHandler(this.besuchenSieUnsToolStripMenuItem_Click);
            // 
            // tsbtnHelp
            // 
            this.tsbtnHelp.Image = global::LDTeditor.Properties.Resources.Help;
            this.tsbtnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnHelp.Name = "tsbtnHelp";
            this.tsbtnHelp.Size = new System.Drawing.Size(174, 22);
            this.tsbtnHelp.Text = "Hilfe";
            this.tsbtnHelp.Visible = false;
            this.tsbtnHelp.Click += new System.EventHandler(this.tsbtnHelp_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(171, 6);
            // 
            // tsbtnAbout
            // 
            this.tsbtnAbout.Image = global::LDTeditor.Properties.Resources.Info;
            this.tsbtnAbout.Name = "tsbtnAbout";
            this.tsbtnAbout.Size = new System.Drawing.Size(174, 22);
            this.tsbtnAbout.Text = "Über LDTeditor...";
            this.tsbtnAbout.Click += new System.EventHandler(this.tsbtnInfo_Click);
            // 
            // tsbtnBackUp
            // 
            this.tsbtnBackUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnBackUp.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnBackUp.Image")));
            this.tsbtnBackUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBackUp.Name = "tsbtnBackUp";
            this.tsbtnBackUp.Size = new System.Drawing.Size(23, 20);
            this.tsbtnBackUp.Text = "Backups verwalten";
            this.tsbtnBackUp.Visible = false;
            this.tsbtnBackUp.Click += new System.EventHandler(this.TsbtnBackUpClick);
            // 
            // bwWriteAngles
            // 
            this.bwWriteAngles.WorkerReportsProgress = true;
            this.bwWriteAngles.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BwWriteAnglesDoWork);
            this.bwWriteAngles.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BwWriteAnglesProgressChanged);
            this.bwWriteAngles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BwWriteAnglesRunWorkerCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(12, 440);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(538, 16);
            this.progressBar1.TabIndex = 2;
            this.progressBar1.Visible = false;
            // 
            // UpdateButton
            // 
            this.UpdateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UpdateButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UpdateButton.Image = ((System.Drawing.Image)(resources.GetObject("UpdateButton.Image")));
            this.UpdateButton.Location = new System.Drawing.Point(546, 4);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Size = new System.Drawing.Size(16, 16);
            this.UpdateButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.UpdateButton.TabIndex = 3;
            this.UpdateButton.TabStop = false;
            this.toolTip.SetToolTip(this.UpdateButton, "Nach Updates suchen");
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::LDTeditor.Properties.Resources.DialLogo;
            this.pictureBox1.Location = new System.Drawing.Point(429, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(111, 54);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.besuchenSieUnsToolStripMenuItem_Click);
            // 
            // bwWriteAbsoluteAngles
            // 
            this.bwWriteAbsoluteAngles.WorkerReportsProgress = true;
            this.bwWriteAbsoluteAngles.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BwWriteAbsoluteAnglesDoWork);
            this.bwWriteAbsoluteAngles.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BwWriteAnglesProgressChanged);
            this.bwWriteAbsoluteAngles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BwWriteAnglesRunWorkerCompleted);
            // 
            // lblLumIntensUnit
            // 
            this.lblLumIntensUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLumIntensUnit.AutoSize = true;
            this.lblLumIntensUnit.Location = new System.Drawing.Point(9, 441);
            this.lblLumIntensUnit.Name = "lblLumIntensUnit";
            this.lblLumIntensUnit.Size = new System.Drawing.Size(142, 13);
            this.lblLumIntensUnit.TabIndex = 5;
            this.lblLumIntensUnit.Text = "Dimension unit [cd / 1000lm]";
            this.lblLumIntensUnit.Visible = false;
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 456);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.UpdateButton);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.lblLumIntensUnit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(582, 492);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LDT Editor";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.Move += new System.EventHandler(this.Form1_Move);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.tabMain.ResumeLayout(false);
            this.tabMainGeneral.ResumeLayout(false);
            this.tabMainGeneral.PerformLayout();
            this.tabMainLuminaire.ResumeLayout(false);
            this.tabMainLuminaire.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLumLightOutputRatioFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLuminareTilt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLumIntensitiesConversionFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLumLightOutputRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDDownwardFluxFraction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLeoHeightC270)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLeoHeightC180)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLeoHeightC90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLeoHeightC0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLeoWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLeoLenght)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLuminareHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLuminareWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLuminareLenght)).EndInit();
            this.tabMainLamps.ResumeLayout(false);
            this.panAbsolutePhotometry.ResumeLayout(false);
            this.panAbsolutePhotometry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDAbsoluteNumberOfLightSources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDAbsoluteFluxOfLuminaire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDAbsoluteTotalPower)).EndInit();
            this.panLampSets.ResumeLayout(false);
            this.panLampSets.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabMainLuminousIntensity.ResumeLayout(false);
            this.tabMainLuminousIntensity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLuminousIntensity)).EndInit();
            this.tabMainLVK.ResumeLayout(false);
            this.panSelectPlanes.ResumeLayout(false);
            this.panSelectPlanes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLVK)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabMainGeneral;
        private System.Windows.Forms.TextBox txtManuf;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabMainLuminaire;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTypeIndicator;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblNumOfCPlanes;
        private System.Windows.Forms.Label lblDistanceBetweenCPlanes;
        private System.Windows.Forms.Label lblNumOfLumIntensities;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnOpenFile;
        private System.Windows.Forms.Label lblDistanceBetweenLumIntensities;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbSymmetryIndicator;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDateUser;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.TextBox txtLuminareNumber;
        private System.Windows.Forms.TextBox txtLuminareName;
        private System.Windows.Forms.TextBox txtMeasurementReportNumber;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumericUpDown numUDLuminareTilt;
        private System.Windows.Forms.NumericUpDown numUDLumIntensitiesConversionFactor;
        private System.Windows.Forms.NumericUpDown numUDLumLightOutputRatio;
        private System.Windows.Forms.NumericUpDown numUDDownwardFluxFraction;
        private System.Windows.Forms.NumericUpDown numUDLeoHeightC270;
        private System.Windows.Forms.NumericUpDown numUDLeoHeightC180;
        private System.Windows.Forms.NumericUpDown numUDLeoHeightC90;
        private System.Windows.Forms.NumericUpDown numUDLeoHeightC0;
        private System.Windows.Forms.NumericUpDown numUDLeoWidth;
        private System.Windows.Forms.NumericUpDown numUDLeoLenght;
        private System.Windows.Forms.NumericUpDown numUDLuminareHeight;
        private System.Windows.Forms.NumericUpDown numUDLuminareWidth;
        private System.Windows.Forms.NumericUpDown numUDLuminareLenght;
        private System.Windows.Forms.TabPage tabMainLamps;
        private System.Windows.Forms.TabPage tabMainLuminousIntensity;
        private System.Windows.Forms.DataGridView dgvLuminousIntensity;
        private System.Windows.Forms.ToolStripButton tsbtnSaveAs;
        private System.Windows.Forms.TextBox txtLumLightOutputRatio;
        private System.Windows.Forms.NumericUpDown numUDLumLightOutputRatioFactor;
        private System.ComponentModel.BackgroundWorker bwWriteAngles;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TabPage tabMainLVK;
        private System.Windows.Forms.PictureBox pbLVK;
        private System.Windows.Forms.ToolStripButton tsbtnSettings;
        private System.Windows.Forms.ToolStripButton tsbtnBackUp;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblSelectPolarCurve;
        private System.Windows.Forms.Label lblSelectUgrTable;
        private System.Windows.Forms.Label lblSelectConeDiagram;
        private System.Windows.Forms.ToolStripButton tsbtnRegister;
        private System.Windows.Forms.PictureBox UpdateButton;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnInfo;
        private System.Windows.Forms.ToolStripMenuItem tsbtnAbout;
        private System.Windows.Forms.ToolStripMenuItem tsbtnVisitUs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsbtnHelp;
        private System.Windows.Forms.Label lblSelectCartDiagram;
        private System.Windows.Forms.Panel panSelectPlanes;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox C90;
        private System.Windows.Forms.CheckBox C0;
        private System.Windows.Forms.Button btnShowPlanes;
        private System.Windows.Forms.Label lblSymetryIndikator;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.Panel panAbsolutePhotometry;
        private System.Windows.Forms.NumericUpDown numUDAbsoluteNumberOfLightSources;
        private System.Windows.Forms.TextBox txtAbsoluteTypeOfLightSources;
        private System.Windows.Forms.NumericUpDown numUDAbsoluteFluxOfLuminaire;
        private System.Windows.Forms.TextBox txtAbsoluteColorTemperature;
        private System.Windows.Forms.TextBox txtAbsoluteColorRendereingIndex;
        private System.Windows.Forms.Label lblAbsoluteTotalPower;
        private System.Windows.Forms.NumericUpDown numUDAbsoluteTotalPower;
        private System.Windows.Forms.Label lblAbsoluteRederingIndex;
        private System.Windows.Forms.Label lblAbsoluteColorTemperature;
        private System.Windows.Forms.Label lblAbsoluteFluxOfLuminaire;
        private System.Windows.Forms.Label lblAbsoluteTypeOfLightSources;
        private System.Windows.Forms.Label lblAbsoluteNumberOfLightSources;
        private System.Windows.Forms.Panel panLampSets;
        private System.Windows.Forms.Button btnDeleteLampSet;
        private System.Windows.Forms.Label lblNumOfStandardLampSets;
        private System.Windows.Forms.Button btnAddNewLampSet;
        private System.Windows.Forms.Panel panel1;
        private LampSet lampSet1;
        private System.Windows.Forms.Label lblAbsoluteLuminaireEfficacy;
        private System.Windows.Forms.TextBox txtAbsoluteLuminaireEfficacy;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.RadioButton radioAbsoluteView;
        private System.Windows.Forms.RadioButton radioRelativeView;
        private System.ComponentModel.BackgroundWorker bwWriteAbsoluteAngles;
        private System.Windows.Forms.ToolStripButton tsbtnCopyToClipboard;
        private System.Windows.Forms.Label lblLumIntensUnit;
    }
}
