/*
 * Shows each lamp set of an LDT record on its own tab and writes a tab's edits back into the
 * shared Form1.Ldt data. ReadLampSets builds the tabs from the LdtInfo it is given. It names every
 * control with the suffix "_" plus the set index and keeps the controls in public lists in set
 * order. A tab's apply button goes through SaveChanges_Click, which reads the index from the
 * button name, to SaveLdt. SaveLdt finds the matching controls by that same name suffix and by
 * SelectedTab, which the tab control's SelectedIndexChanged handler keeps current. SetTexts
 * relabels captions after a language change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LdtDescr;
using LDTeditor.Properties;

namespace LDTeditor
{
    /// <summary>
    /// Anzeigen und Bearbeiten der Lampensätze der Leuchte
    /// </summary>
    public class LampSet : UserControl
    {
        /// <summary>
        /// Stays null in the shown code, so Dispose only reaches base.Dispose; the tab pages and
        /// their controls are children of tabControl1 and are released through the control tree.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;

        /// <summary>
        /// The caption labels and apply buttons are kept in these private lists only so that
        /// SetTexts can relabel them later; entry i belongs to lamp set i.
        /// </summary>
        private List<Label> _lblNumberOfLamps = new List<Label>();
        private List<Label> _lblTypeOfLamps = new List<Label>();
        private List<Label> _lblTotalLuminousFluxOfLamps = new List<Label>();
        private List<Label> _lblWattageIncludingBallast = new List<Label>();
        private List<Label> _lblColorAppearance = new List<Label>();
        private List<Label> _lblColorRenderingGroup = new List<Label>();
        /// <summary>
        /// Holds the same Button objects as BtnSaveChanges.
        /// </summary>
        private List<Button> _btnApply = new List<Button>();

        public LampSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All public lists are null until ReadLampSets first runs; after that, element i of each
        /// list belongs to lamp set i.
        /// </summary>
        public List<TabPage> TabPages { get; set; }
        public List<NumericUpDown> NumUDNumberOflamps { get; set; }
        public List<NumericUpDown> NumUDTotalLuminousFluxOfLamps { get; set; }
        public List<NumericUpDown> NumUDWattageIncludingBallast { get; set; }
        public List<TextBox> TxtLampTypes { get; set; }
        public List<TextBox> TxtColorAppearance { get; set; }
        public List<TextBox> TxtColorRenderingGroup { get; set; }
        public List<Button> BtnSaveChanges { get; set; }
        /// <summary>
        /// Zero-based index of the visible tab, written by TabControl1SelectedIndexChanged and by
        /// ReadLampSets, and read by SaveLdt to pick the controls to save.
        /// </summary>
        public int SelectedTab { get; set; }

        /// <summary>
        /// Erzeugt für jeden Lampensatz eine TabPage mit den zugehörigen Eingabefeldern.
        /// </summary>
        public void ReadLampSets(LdtInfo ldt)
        {
            // The tabs and all public control lists are rebuilt on each call, so the list
            // positions always equal the set indices of the LDT data passed in. The old pages are
            // disposed with their controls, and the private caption lists emptied.
            tabControl1.TabPages.Clear();
            // TabPages is still null on the first call, so the null-conditional skips disposal
            // then.
            TabPages?.ForEach(oldPage => oldPage.Dispose());
            _lblNumberOfLamps.Clear();
            _lblTypeOfLamps.Clear();
            _lblTotalLuminousFluxOfLamps.Clear();
            _lblWattageIncludingBallast.Clear();
            _lblColorAppearance.Clear();
            _lblColorRenderingGroup.Clear();
            _btnApply.Clear();
            TabPages = new List<TabPage>();
            NumUDNumberOflamps = new List<NumericUpDown>();
            NumUDTotalLuminousFluxOfLamps = new List<NumericUpDown>();
            NumUDWattageIncludingBallast = new List<NumericUpDown>();
            TxtLampTypes = new List<TextBox>();
            TxtColorAppearance = new List<TextBox>();
            TxtColorRenderingGroup = new List<TextBox>();
            BtnSaveChanges = new List<Button>();

            // An LdtInfo with no lamp sets leaves the tab control empty and all public lists empty
            // but not null.
            for (int index = 0; index < ldt.LampSets.Count; index++)
            {
                TabPage page = new TabPage();
                // The internal name keeps the zero-based index, while the visible caption counts
                // from one, so index 0 shows as "Set 1".
                page.Name = "tabLampSet_" + index;
                page.Text = "Set " + (index + 1);
                page.BackColor = Color.White;
                tabControl1.TabPages.Add(page);
                TabPages.Add(page);

                NumericUpDown numNumberOfLamps = new NumericUpDown();
                numNumberOfLamps.Location = new Point(177, 13);
                // Maximum must be set before Value. NumericUpDown throws
                // ArgumentOutOfRangeException when Value lies outside Minimum (0 by default) and
                // Maximum, so both are widened to a lamp count in the file above 1000 or below 0.
                numNumberOfLamps.Maximum = Math.Max(1000, ldt.LampSets[index].NumberOfLamps);
                numNumberOfLamps.Minimum = Math.Min(0, ldt.LampSets[index].NumberOfLamps);
                // SaveChanges_Click and SaveLdt take Split('_')[1] of this name as the set index,
                // so the prefix must contain no underscore; "numUDNumberOfLamps_2" yields "2".
                numNumberOfLamps.Name = "numUDNumberOfLamps_" + index;
                numNumberOfLamps.Size = new Size(299, 20);
                // TabIndex follows the vertical order of the fields: number 0 at y 13, type 1 at y
                // 39, flux 2 at y 65, colour appearance 3 at y 91, colour rendering 4 at y 117,
                // wattage 5 at y 143.
                numNumberOfLamps.TabIndex = 0;
                numNumberOfLamps.Value = ldt.LampSets[index].NumberOfLamps;
                numNumberOfLamps.Parent = page;
                // Anchoring left and right stretches the field with the control's width, while the
                // unit labels anchored top-right at x 483 move along with its right edge.
                numNumberOfLamps.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                NumUDNumberOflamps.Add(numNumberOfLamps);

                NumericUpDown numLuminousFlux = new NumericUpDown();
                numLuminousFlux.Location = new Point(177, 65);
                // Minimum stays at its default of 0, so a flux value from the file must lie
                // between 0 and 1000000, or the Value assignment below throws
                // ArgumentOutOfRangeException.
                numLuminousFlux.Maximum = 1000000;
                numLuminousFlux.Name = "numUDTotalLuminousFluxOfLamps_" + index;
                numLuminousFlux.Size = new Size(299, 20);
                numLuminousFlux.TabIndex = 2;
                // The double from LdtInfo is converted to decimal because NumericUpDown.Value is
                // decimal; SaveLdt converts it back to double.
                numLuminousFlux.Value = (decimal)ldt.LampSets[index].TotalLuminousFluxOfLamps;
                numLuminousFlux.Parent = page;
                numLuminousFlux.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                NumUDTotalLuminousFluxOfLamps.Add(numLuminousFlux);

                NumericUpDown numWattage = new NumericUpDown();
                // One decimal place lets the wattage be shown and entered to tenths of a watt,
                // such as 58.5.
                numWattage.DecimalPlaces = 1;
                numWattage.Maximum = 1000000;
                numWattage.Location = new Point(177, 143);
                numWattage.Name = "numUDWattageIncludingBallast_" + index;
                numWattage.Size = new Size(299, 20);
                numWattage.TabIndex = 5;
                // As with the flux, the wattage must lie within 0 and the Maximum set above before
                // this assignment, or NumericUpDown throws.
                numWattage.Value = (decimal)ldt.LampSets[index].WattagingIncludingBallast;
                numWattage.Parent = page;
                numWattage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                numWattage.Maximum = 1000000;
                NumUDWattageIncludingBallast.Add(numWattage);

                TextBox txtLampType = new TextBox();
                txtLampType.Location = new Point(177, 39);
                txtLampType.Name = "txtLampTypes_" + index;
                txtLampType.Size = new Size(299, 20);
                txtLampType.TabIndex = 1;
                // The three text boxes take the strings from the lamp set without any check of
                // length or format.
                txtLampType.Text = ldt.LampSets[index].TypeOfLamps;
                txtLampType.Parent = page;
                txtLampType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                TxtLampTypes.Add(txtLampType);

                TextBox txtColorAppearance = new TextBox();
                txtColorAppearance.Location = new Point(177, 91);
                txtColorAppearance.Name = "txtColorAppearance_" + index;
                txtColorAppearance.Size = new Size(299, 20);
                txtColorAppearance.TabIndex = 3;
                txtColorAppearance.Text = ldt.LampSets[index].ColorAppearance;
                txtColorAppearance.Parent = page;
                txtColorAppearance.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                TxtColorAppearance.Add(txtColorAppearance);

                TextBox txtColorRendering = new TextBox();
                txtColorRendering.Location = new Point(177, 117);
                txtColorRendering.Name = "txtColorRenderingGroup_" + index;
                txtColorRendering.Size = new Size(299, 20);
                txtColorRendering.TabIndex = 4;
                txtColorRendering.Text = ldt.LampSets[index].ColorRenderingGroup;
                txtColorRendering.Parent = page;
                txtColorRendering.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                TxtColorRenderingGroup.Add(txtColorRendering);

                // Unit labels are not stored in a list, since their texts "lm" and "W" do not
                // depend on the language and SetTexts does not touch them.
                Label lblLumenUnit = new Label();
                lblLumenUnit.AutoSize = true;
                lblLumenUnit.Location = new Point(483, 67);
                lblLumenUnit.Name = "label1_" + index;
                lblLumenUnit.Size = new Size(17, 13);
                lblLumenUnit.TabIndex = 6;
                lblLumenUnit.Text = "lm";
                lblLumenUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                lblLumenUnit.Parent = page;

                Label lblWattUnit = new Label();
                lblWattUnit.AutoSize = true;
                lblWattUnit.Location = new Point(483, 145);
                lblWattUnit.Name = "label2_" + index;
                lblWattUnit.Size = new Size(18, 13);
                lblWattUnit.TabIndex = 7;
                lblWattUnit.Text = "W";
                lblWattUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                lblWattUnit.Parent = page;

                Label lblNumberOfLamps = new Label();
                lblNumberOfLamps.AutoSize = true;
                lblNumberOfLamps.Location = new Point(3, 15);
                lblNumberOfLamps.Name = "label3_" + index;
                lblNumberOfLamps.Size = new Size(101, 13);
                lblNumberOfLamps.TabIndex = 8;
                // Caption texts come from Resources, so they follow the current UI culture at
                // build time; SetTexts reapplies the same resource keys later.
                lblNumberOfLamps.Text = Resources.txtNumberOfLamps;
                lblNumberOfLamps.Parent = page;
                _lblNumberOfLamps.Add(lblNumberOfLamps);

                Label lblTypeOfLamps = new Label();
                lblTypeOfLamps.AutoSize = true;
                lblTypeOfLamps.Location = new Point(3, 42);
                lblTypeOfLamps.Name = "label4_" + index;
                lblTypeOfLamps.Size = new Size(87, 13);
                lblTypeOfLamps.TabIndex = 9;
                lblTypeOfLamps.Text = Resources.txtTypeOfLamps;
                lblTypeOfLamps.Parent = page;
                _lblTypeOfLamps.Add(lblTypeOfLamps);

                Label lblLuminousFlux = new Label();
                lblLuminousFlux.AutoSize = true;
                lblLuminousFlux.Location = new Point(3, 67);
                lblLuminousFlux.Name = "label5_" + index;
                lblLuminousFlux.Size = new Size(156, 13);
                lblLuminousFlux.TabIndex = 10;
                lblLuminousFlux.Text = Resources.txtTotalLuminouisFluxOfLamps;
                lblLuminousFlux.Parent = page;
                _lblTotalLuminousFluxOfLamps.Add(lblLuminousFlux);

                Label lblColorAppearance = new Label();
                lblColorAppearance.AutoSize = true;
                lblColorAppearance.Location = new Point(3, 94);
                lblColorAppearance.Name = "label6_" + index;
                lblColorAppearance.Size = new Size(136, 13);
                lblColorAppearance.TabIndex = 11;
                lblColorAppearance.Text = Resources.txtColorTemperatureOfLamps;
                lblColorAppearance.Parent = page;
                _lblColorAppearance.Add(lblColorAppearance);

                Label lblColorRendering = new Label();
                lblColorRendering.AutoSize = true;
                lblColorRendering.Location = new Point(3, 120);
                lblColorRendering.Name = "label7_" + index;
                lblColorRendering.Size = new Size(109, 13);
                lblColorRendering.TabIndex = 12;
                lblColorRendering.Text = Resources.txtColorRenderingIndex;
                lblColorRendering.Parent = page;
                _lblColorRenderingGroup.Add(lblColorRendering);

                Label lblWattage = new Label();
                lblWattage.AutoSize = true;
                lblWattage.Location = new Point(3, 145);
                lblWattage.Name = "label8_" + index;
                lblWattage.Size = new Size(94, 13);
                lblWattage.TabIndex = 13;
                lblWattage.Text = Resources.txtWattageIncludingBallast;
                lblWattage.Parent = page;
                _lblWattageIncludingBallast.Add(lblWattage);

                Button btnSave = new Button();
                btnSave.Location = new Point(3, 170);
                btnSave.Name = "btnSaveChanges_" + index;
                btnSave.Size = new Size(77, 23);
                btnSave.TabIndex = 14;
                btnSave.Text = Resources.txtApply;
                btnSave.Parent = page;
                btnSave.UseVisualStyleBackColor = true;
                // All apply buttons share one handler, which tells the sets apart only by the
                // index in the button name.
                btnSave.Click += new EventHandler(SaveChanges_Click);
                BtnSaveChanges.Add(btnSave);
                _btnApply.Add(btnSave);
            }

            // SelectedTab is set directly as well as through SelectedIndex, so it also becomes 0
            // if the tab control raises no SelectedIndexChanged because its index is unchanged.
            SelectedTab = tabControl1.SelectedIndex = 0;
        }

        private void SaveChanges_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes the sender is one of the buttons created in ReadLampSets; any
                // other sender or a name without "_" throws and lands in the catch below.
                Button button = (Button)sender;
                // For "btnSaveChanges_3", Split('_')[1] is "3", so lampSet is 3.
                int lampSet = Convert.ToInt32(button.Name.Split('_')[1]);
                if (lampSet >= 0)
                {
                    SaveLdt(lampSet);
                }
            }
            catch
            {
                // Every exception from parsing or from SaveLdt, such as an index beyond
                // Form1.Ldt.LampSets, ends in this one generic message; nothing is rethrown or
                // logged.
                MessageBox.Show("Ein unerwarteter Fehler ist aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Keeps SelectedTab in step with the visible tab so SaveLdt can compare it with the
        /// control name suffixes.
        /// </summary>
        private void TabControl1SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedTab = tabControl1.SelectedIndex;
        }

        /// <summary>
        /// Übernimmt die Eingaben des gewählten Lampensatzes in die LDT-Daten.
        /// </summary>
        private void SaveLdt(int lampSet)
        {
            // Each loop walks one whole control list and writes only from the control whose name
            // suffix equals SelectedTab as a string, so with tabs 0 to 3 and SelectedTab 2, only
            // the controls named "..._2" are read.
            foreach (NumericUpDown num in NumUDNumberOflamps)
            {
                if (num.Name.Split('_')[1] == SelectedTab.ToString())
                {
                    // The decimal Value is cast to int, which cuts off any fraction; with
                    // DecimalPlaces left at 0 the value is normally whole already.
                    Form1.Ldt.LampSets[SelectedTab].NumberOfLamps = (int)num.Value;
                }
            }
            // From here on the target set is picked by lampSet, the index parsed from the clicked
            // button, while the control is still picked by SelectedTab.
            foreach (TextBox txt in TxtLampTypes)
            {
                if (txt.Name.Split('_')[1] == SelectedTab.ToString())
                {
                    Form1.Ldt.LampSets[lampSet].TypeOfLamps = txt.Text;
                }
            }
            foreach (NumericUpDown num in NumUDTotalLuminousFluxOfLamps)
            {
                if (num.Name.Split('_')[1] == SelectedTab.ToString())
                {
                    // Values flow back into Form1.Ldt, the shared record, not into the LdtInfo
                    // passed to ReadLampSets, unless both refer to the same object.
                    Form1.Ldt.LampSets[lampSet].TotalLuminousFluxOfLamps = (double)num.Value;
                }
            }
            foreach (TextBox txt in TxtColorAppearance)
            {
                if (txt.Name.Split('_')[1] == SelectedTab.ToString())
                {
                    Form1.Ldt.LampSets[lampSet].ColorAppearance = txt.Text;
                }
            }
            foreach (TextBox txt in TxtColorRenderingGroup)
            {
                if (txt.Name.Split('_')[1] == SelectedTab.ToString())
                {
                    Form1.Ldt.LampSets[lampSet].ColorRenderingGroup = txt.Text;
                }
            }
            foreach (NumericUpDown num in NumUDWattageIncludingBallast)
            {
                if (num.Name.Split('_')[1] == SelectedTab.ToString())
                {
                    // The wattage keeps the one decimal shown in the control when it goes back to
                    // double.
                    Form1.Ldt.LampSets[lampSet].WattagingIncludingBallast = (double)num.Value;
                }
            }
        }

        /// <summary>
        /// Setzt die Beschriftungen in der aktuell gewählten Sprache.
        /// </summary>
        public void SetTexts()
        {
            // The lists are created with the field declarations and only cleared by ReadLampSets,
            // so before any lamp sets are read each loop simply finds nothing to relabel.
            if (_btnApply != null)
            {
                foreach (Button button in _btnApply)
                {
                    // Resources reads the string for the current UI culture, so this should run
                    // after the culture has been switched.
                    button.Text = Resources.txtApply;
                }
            }
            if (_lblColorAppearance != null)
            {
                foreach (Label label in _lblColorAppearance)
                {
                    label.Text = Resources.txtColorTemperatureOfLamps;
                }
            }
            if (_lblColorRenderingGroup != null)
            {
                foreach (Label label in _lblColorRenderingGroup)
                {
                    label.Text = Resources.txtColorRenderingIndex;
                }
            }
            if (_lblNumberOfLamps != null)
            {
                foreach (Label label in _lblNumberOfLamps)
                {
                    label.Text = Resources.txtNumberOfLamps;
                }
            }
            if (_lblTotalLuminousFluxOfLamps != null)
            {
                foreach (Label label in _lblTotalLuminousFluxOfLamps)
                {
                    label.Text = Resources.txtTotalLuminouisFluxOfLamps;
                }
            }
            if (_lblTypeOfLamps != null)
            {
                foreach (Label label in _lblTypeOfLamps)
                {
                    label.Text = Resources.txtTypeOfLamps;
                }
            }
            if (_lblWattageIncludingBallast != null)
            {
                foreach (Label label in _lblWattageIncludingBallast)
                {
                    label.Text = Resources.txtWattageIncludingBallast;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Releases only the components container; tabControl1 and the dynamically created
                // pages are disposed by base.Dispose as child controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the single tab control that fills the whole user control; the lamp-set pages are
        /// added later by ReadLampSets, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(596, 311);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1SelectedIndexChanged);
            // 
            // LampSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "LampSet";
            this.Size = new System.Drawing.Size(596, 311);
            this.ResumeLayout(false);
        }
    }
}
