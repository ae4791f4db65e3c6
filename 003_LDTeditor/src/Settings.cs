/*
 * Loads the stored settings into the controls when the dialog opens and writes them back only when
 * OK is clicked. OK then saves them and sets Form1.IsSettingsChanged to true; Cancel sets the flag
 * to false. The combo box items and Languages are matched by position.
 */
using System;
using System.Windows.Forms;
using LDTeditor.Properties;

namespace LDTeditor
{
    /// <summary>
    /// Language, automatic backup with the days to keep backups, and automatic update check.
    /// OK saves the settings; Cancel changes nothing.
    /// </summary>
    public class Settings : Form
    {
        // The languages in the order of cmbLanguage, as LCIDs for confLanguage.
        private static readonly int[] Languages = { 2057, 1031 };

        private Label lblLanguage;
        private ComboBox cmbLanguage;
        private CheckBox chkAutoBackUp;
        private Label lblSaveBackUpFor;
        private NumericUpDown numUDBackUpDays;
        private Label lblDays;
        private CheckBox chkAutoUpdate;
        private Button btnOk;
        private Button btnCancel;

        public Settings()
        {
            InitializeComponent();
            this.Text = Resources.txtSettings;
            lblLanguage.Text = Resources.txtLanguage;
            cmbLanguage.Items.AddRange(new object[] { Resources.txtEnglish, Resources.txtGerman });
            chkAutoBackUp.Text = Resources.txtAutoBackup;
            lblSaveBackUpFor.Text = Resources.txtSaveBackUpFor;
            lblDays.Text = Resources.txtDays;
            chkAutoUpdate.Text = Resources.txtAutoUpdate;
            btnCancel.Text = Resources.txtCancel;

            Properties.Settings settings = Properties.Settings.Default;
            // The items must be added before this line, or any SelectedIndex would be out of
            // range. A stored LCID that is not in Languages gives IndexOf -1, which Math.Max turns
            // into 0, so the entry for 2057 is shown.
            cmbLanguage.SelectedIndex = Math.Max(Array.IndexOf(Languages, settings.confLanguage), 0);
            chkAutoBackUp.CheckState = settings.confAutoBackUp;
            // The stored days must lie between 0 and 3650, the range of numUDBackUpDays, for this
            // assignment to succeed.
            numUDBackUpDays.Value = settings.confBackUpDeleteTime;
            chkAutoUpdate.CheckState = settings.confAutoUpdate;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            // DropDownList and the index set in the constructor keep SelectedIndex at 0 or above,
            // so this lookup stays inside Languages.
            settings.confLanguage = Languages[cmbLanguage.SelectedIndex];
            settings.confAutoBackUp = chkAutoBackUp.CheckState;
            settings.confBackUpDeleteTime = (int)numUDBackUpDays.Value;
            settings.confAutoUpdate = chkAutoUpdate.CheckState;
            settings.Save();
            // Set even when no value was actually changed.
            Form1.IsSettingsChanged = true;
            Close();
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            // Escape runs this too, because btnCancel is the CancelButton. Closing through the
            // window's close box does not, and leaves the flag as it was.
            Form1.IsSettingsChanged = false;
            Close();
        }

        /// <summary>
        /// BeginInit and EndInit defer the control's own checks until its Maximum of 3650 is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLanguage = new Label();
            this.cmbLanguage = new ComboBox();
            this.chkAutoBackUp = new CheckBox();
            this.lblSaveBackUpFor = new Label();
            this.numUDBackUpDays = new NumericUpDown();
            this.lblDays = new Label();
            this.chkAutoUpdate = new CheckBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numUDBackUpDays)).BeginInit();
            this.SuspendLayout();
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(12, 15);
            this.cmbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLanguage.Location = new System.Drawing.Point(150, 12);
            this.cmbLanguage.Size = new System.Drawing.Size(150, 21);
            this.chkAutoBackUp.AutoSize = true;
            this.chkAutoBackUp.Location = new System.Drawing.Point(12, 45);
            this.lblSaveBackUpFor.AutoSize = true;
            this.lblSaveBackUpFor.Location = new System.Drawing.Point(12, 75);
            this.numUDBackUpDays.Location = new System.Drawing.Point(150, 73);
            this.numUDBackUpDays.Maximum = 3650;
            this.numUDBackUpDays.Size = new System.Drawing.Size(60, 20);
            this.lblDays.AutoSize = true;
            this.lblDays.Location = new System.Drawing.Point(216, 75);
            this.chkAutoUpdate.AutoSize = true;
            this.chkAutoUpdate.Location = new System.Drawing.Point(12, 105);
            this.btnOk.Location = new System.Drawing.Point(144, 140);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.BtnOkClick);
            this.btnCancel.Location = new System.Drawing.Point(225, 140);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Click += new EventHandler(this.BtnCancelClick);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(312, 175);
            this.Controls.AddRange(new Control[] { this.lblLanguage, this.cmbLanguage, this.chkAutoBackUp, this.lblSaveBackUpFor, this.numUDBackUpDays, this.lblDays, this.chkAutoUpdate, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.numUDBackUpDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
