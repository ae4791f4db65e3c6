/*
 * A dialog that validates its inputs and then adds the lamp set to the shared list as soon as Add
 * is clicked, before the dialog closes. Cancel closes it without touching the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LDTeditor.Properties;

namespace LDTeditor
{
    /// <summary>
    /// Takes the six fields of a new lamp set and appends it to Form1.Ldt.LampSets.
    /// </summary>
    public class AddLampSet : Form
    {
        private NumericUpDown numUDNumberOfLamps;
        private TextBox txtTypeOfLamps;
        private NumericUpDown numUDTotalLuminousFlux;
        private TextBox txtColorAppearance;
        private TextBox txtColorRenderingGroup;
        private NumericUpDown numUDWattage;
        private Button btnAdd;
        private Button btnCancel;

        public AddLampSet()
        {
            InitializeComponent();
        }

        private void BtnAddClick(object sender, EventArgs e)
        {
            // Text fields that are empty or hold only spaces block the add. The numbers need no
            // check, because each NumericUpDown keeps its value within its range; the lamp count,
            // for example, runs from 0 to 1000 and starts at 1.
            if (new[] { txtTypeOfLamps, txtColorAppearance, txtColorRenderingGroup }.Any(field => field.Text.Trim().Length == 0))
            {
                MessageBox.Show(Resources.msgIncompleteEntries, Resources.msgError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            LdtDescr.LampSet lampSet = new LdtDescr.LampSet();
            lampSet.NumberOfLamps = (int)numUDNumberOfLamps.Value;
            // The texts are stored as typed, untrimmed, even though the check above trimmed them.
            lampSet.TypeOfLamps = txtTypeOfLamps.Text;
            lampSet.TotalLuminousFluxOfLamps = (double)numUDTotalLuminousFlux.Value;
            lampSet.ColorAppearance = txtColorAppearance.Text;
            lampSet.ColorRenderingGroup = txtColorRenderingGroup.Text;
            lampSet.WattagingIncludingBallast = (double)numUDWattage.Value;
            Form1.Ldt.LampSets.Add(lampSet);
            Close();
        }

        /// <summary>
        /// Lays out captions[i] beside fields[i] in rows 28 pixels apart, so the two arrays must
        /// keep the same length and order. Row 2, for example, has its label at y 71 and its field
        /// at y 68.
        /// </summary>
        private void InitializeComponent()
        {
            this.numUDNumberOfLamps = new NumericUpDown { Maximum = 1000, Value = 1 };
            this.txtTypeOfLamps = new TextBox();
            this.numUDTotalLuminousFlux = new NumericUpDown { Maximum = 1000000 };
            this.txtColorAppearance = new TextBox();
            this.txtColorRenderingGroup = new TextBox();
            this.numUDWattage = new NumericUpDown { Maximum = 1000000, DecimalPlaces = 1 };
            this.btnAdd = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            string[] captions = { Resources.txtNumberOfLamps, Resources.txtTypeOfLamps, Resources.txtTotalLuminouisFluxOfLamps, Resources.txtColorTemperatureOfLamps, Resources.txtColorRenderingIndex, Resources.txtWattageIncludingBallast };
            Control[] fields = { numUDNumberOfLamps, txtTypeOfLamps, numUDTotalLuminousFlux, txtColorAppearance, txtColorRenderingGroup, numUDWattage };
            for (int index = 0; index < fields.Length; index++)
            {
                Label caption = new Label();
                caption.AutoSize = true;
                caption.Location = new System.Drawing.Point(12, 15 + index * 28);
                caption.Text = captions[index];
                fields[index].Location = new System.Drawing.Point(200, 12 + index * 28);
                fields[index].Size = new System.Drawing.Size(200, 20);
                this.Controls.Add(caption);
                this.Controls.Add(fields[index]);
            }
            this.btnAdd.Location = new System.Drawing.Point(244, 185);
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.Text = Resources.txtAdd;
            this.btnAdd.Click += new EventHandler(this.BtnAddClick);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 185);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = Resources.txtCancel;
            this.AcceptButton = this.btnAdd;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(412, 220);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.txtAddLampSet;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
