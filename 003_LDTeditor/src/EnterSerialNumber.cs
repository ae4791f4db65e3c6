/*
 * A dialog that refuses to proceed unless all four fields hold text, then writes the licence file
 * under the common application data folder, creating the LDTeditor folder first. A failure while
 * writing is logged through ExceptionHandler and reported to the user. The dialog closes either
 * way.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LDTeditor.Properties;

namespace LDTeditor
{
    /// <summary>
    /// Takes the licence data and writes it to key.lic, where Form1.CheckRegistration reads it:
    /// the two names, the company and the serial, joined with '☺'. Whether the licence is valid is
    /// for CheckRegistration alone to judge.
    /// </summary>
    public class EnterSerialNumber : Form
    {
        private Label lblEnterSerial;
        private TextBox[] _fields;
        private Button btnOk;
        private Button btnCancel;

        public EnterSerialNumber()
        {
            InitializeComponent();
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            // A field holding only spaces counts as empty. The texts are trimmed again before
            // joining, so no part of the file carries leading or trailing spaces.
            if (_fields.Any(field => field.Text.Trim().Length == 0))
            {
                MessageBox.Show(Resources.msgAllFieldsRequired, Resources.msgError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The path ends in a backslash so the file name can be appended directly, giving
            // …\LDTeditor\key.lic.
            string licenseFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LDTeditor\\";
            try
            {
                // CreateDirectory does nothing when the folder already exists, and WriteAllText
                // replaces any earlier key.lic.
                Directory.CreateDirectory(licenseFolder);
                File.WriteAllText(licenseFolder + "key.lic", string.Join("☺", _fields.Select(field => field.Text.Trim())));
            }
            catch (Exception ex)
            {
                // Behaviour is set through the type, so it stays WriteToLog for any later HandleEx
                // call as well.
                ExceptionHandler.Behaviour = ExceptionHandler.ExceptionBehaviours.WriteToLog;
                ExceptionHandler.HandleEx(ex);
                MessageBox.Show(Resources.msgWriteLicenseFailedFull, Resources.msgWriteLicenseFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Reached after success and after a failure alike.
            Close();
        }

        /// <summary>
        /// The captions array fixes how many fields are built and so how many parts the licence
        /// has. Every caption gets a star, marking all of them as required.
        /// </summary>
        private void InitializeComponent()
        {
            string[] captions = { Resources.txtName1 + " *", Resources.txtName2 + " *", Resources.txtCompany + " *", Resources.txtSerial + " *" };
            this.lblEnterSerial = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblEnterSerial.AutoSize = true;
            this.lblEnterSerial.Location = new System.Drawing.Point(12, 12);
            this.lblEnterSerial.Text = Resources.txtEnterSerial;
            this.Controls.Add(this.lblEnterSerial);
            _fields = new TextBox[captions.Length];
            for (int index = 0; index < captions.Length; index++)
            {
                Label caption = new Label();
                caption.AutoSize = true;
                caption.Location = new System.Drawing.Point(12, 43 + index * 28);
                caption.Text = captions[index];
                _fields[index] = new TextBox();
                _fields[index].Location = new System.Drawing.Point(110, 40 + index * 28);
                _fields[index].Size = new System.Drawing.Size(250, 20);
                this.Controls.Add(caption);
                this.Controls.Add(_fields[index]);
            }
            this.btnOk.Location = new System.Drawing.Point(204, 160);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.BtnOkClick);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(285, 160);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = Resources.txtCancel;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(372, 195);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.txtRegisterProdukt;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
