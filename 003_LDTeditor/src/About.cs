/*
 * A fixed-size About box showing an icon and the product name and version as read at run time. Its
 * close button carries DialogResult.OK, which ends the dialog when it is shown with ShowDialog.
 */
using System;
using System.Windows.Forms;
using LDTeditor.Properties;

namespace LDTeditor
{
    /// <summary>
    /// Shows the product's name and version.
    /// </summary>
    public class About : Form
    {
        private PictureBox pbInfo;
        private Label lblProduct;
        private Button btnClose;

        public About()
        {
            // Must run first, because it creates the controls whose texts are set next.
            InitializeComponent();
            this.Text = Resources.txtAboutLdtEditor;
            lblProduct.Text = Application.ProductName + " " + Application.ProductVersion;
            btnClose.Text = Resources.msgClose;
        }

        private void InitializeComponent()
        {
            this.pbInfo = new PictureBox();
            this.lblProduct = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.pbInfo.Image = Resources.Info_Big;
            this.pbInfo.Location = new System.Drawing.Point(12, 12);
            this.pbInfo.Size = new System.Drawing.Size(64, 64);
            this.pbInfo.SizeMode = PictureBoxSizeMode.Zoom;
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(90, 36);
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(197, 90);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.AcceptButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(284, 125);
            this.Controls.Add(this.pbInfo);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
