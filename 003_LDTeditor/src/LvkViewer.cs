/*
 * Shows a polar diagram in a borderless form that keeps the picture square, and lets the maximized
 * view save it as a PNG. SetPicture supplies the displayed picture, while the public Image field
 * supplies the saved file. CheckSavebutton shows the Save button and writes Image to a fixed temp
 * file only when the window is maximized. The button's handler then copies that file to the path
 * the user picks. A click on the picture or form raises AndiEvent in the normal view and closes
 * the maximized view, as does any key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LdtDescr;
using System.IO;

using Dial.Ralneren.LuminaireData.LuminaireDataTools;


namespace LDTeditor
{
    public class LvkViewer : Form
    {
        #region <<<<----------        Formular initialisieren      ---------->>>>>>
        /// <summary>
        /// Source of the saved PNG; it must be set before CheckSavebutton runs on a maximized
        /// window, because CreateTempImage calls Save on it directly.
        /// </summary>
        public Image Image;
        private Image _polarDiagram;

        /// <summary>
        /// Plane angles in degrees: 0 and 90 first, then the remaining 15-degree steps up to 135.
        /// </summary>
        public float[] ShownPlaneAngles = { 0.0f, 90f, 15f, 30f, 45f, 60f, 75f, 105f, 120f, 135f };

        /// <summary>
        /// Colours are kept as ARGB integers from ToArgb; Color.FromArgb turns one back into a
        /// Color.
        /// </summary>
        public int[] ShownPlaneColors =
        { 
            System.Drawing.Color.Red.ToArgb(),
            System.Drawing.Color.Blue.ToArgb(),
            System.Drawing.Color.Green.ToArgb(),
            System.Drawing.Color.Orange.ToArgb(),
            System.Drawing.Color.Orchid.ToArgb(),
            System.Drawing.Color.Brown.ToArgb(),
            System.Drawing.Color.DarkMagenta.ToArgb(),
            System.Drawing.Color.DarkBlue.ToArgb(),
            System.Drawing.Color.DarkGreen.ToArgb(),
            System.Drawing.Color.Black.ToArgb()
        };

        public int ShownPlaneCount = 1;

        private static PolarLdcSettings LdcSettings;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbLVK;
        private System.Windows.Forms.Button btnSaveAsImage;
        private System.ComponentModel.BackgroundWorker bwCreateSmallImage;
        private System.Windows.Forms.PictureBox pbLoading;
        private System.ComponentModel.BackgroundWorker bwWait;

        //<AndiEvent>
        public delegate void AndiEventHandler(object sender, EventArgs e);
        public event AndiEventHandler AndiEvent;
        //</AndiEvent>


        public LvkViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the picture box shows this picture; Image and the temp file are left as they were,
        /// so saving still uses whatever Image holds.
        /// </summary>
        public void SetPicture(System.Drawing.Image picture)
        {
            _polarDiagram = picture;
            pbLVK.Image = _polarDiagram;
        }

        private void OnAndiEvent()
        {
            // The event is raised only when a handler is attached; with none, a click in the
            // normal view does nothing.
            if (AndiEvent != null)
                AndiEvent(this, new EventArgs());
        }

        /// <summary>
        /// The maximized viewer offers Save as Image, with the shown diagram written to the
        /// temporary image that SaveButtonClicked copies.
        /// </summary>
        public void CheckSavebutton()
        {
            // Hiding the button in the normal view ties saving to the maximized view, the only
            // state in which the temp file is refreshed.
            bool isMaximized = WindowState == FormWindowState.Maximized;
            btnSaveAsImage.Visible = isMaximized;
            if (isMaximized)
            {
                CreateTempImage();
            }
        }


        private void CreateTempImageSmall()
        {
        }

        /// <summary>
        /// File.Create overwrites an earlier temp image, and CreateDirectory does nothing when the
        /// folder already exists.
        /// </summary>
        private void CreateTempImage()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LDTeditor\\";
            Directory.CreateDirectory(folder);
            using (FileStream stream = File.Create(folder + "tempImg.lvk~"))
            {
                Image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        private void LvkViewer_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region <<<---          Bild anclicken um überzumalen                  --->>>

        //----------------------------------
        /// <summary>
        /// A click on the picture closes the maximized view, otherwise raises AndiEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLVK_Click(object sender, EventArgs e)
        {
            // Wired to both the picture box and the form, so a click on either behaves the same.
            if (WindowState == FormWindowState.Maximized)
            {
                Close();
                return;
            }
            OnAndiEvent();
        }
        #region nur für Resize
        private void LvkViewer_Paint(object sender, PaintEventArgs e)
        {
            // Shrinks the picture's longer side to its shorter one, then centres it; with the box
            // anchored on all sides, a 500 x 300 form stretches it to about 498 x 298, the width
            // becomes 298 and the location (250 - 149, 150 - 149) = (101, 1).
            if (this.Height > this.Width)
                pbLVK.Height = pbLVK.Width;
            else
                pbLVK.Width = pbLVK.Height;

            pbLVK.Location = new Point((this.Width / 2) - (pbLVK.Width / 2), (this.Height / 2) - (pbLVK.Height / 2));
        }

        private void LvkViewer_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key closes the maximized view; in the normal view keys are ignored.
            if (WindowState == FormWindowState.Maximized)
                Close();
        }
        #endregion
        //---------------------------------
        /// <summary>
        /// Save the current temp Lvk as Image in other Format
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButtonClicked(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "*.png|*.png";

            // Save File dialogue made
            this.TopMost = false;
            // TopMost is cleared just above so the dialog can appear over this form, and it is not
            // restored afterwards.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The copy is only as current as the last CreateTempImage; File.Copy overwrites an
                // existing target, and if the temp file is missing nothing is written and no
                // message appears.
                string fullFileName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LDTeditor\\tempImg.lvk~";

                if (File.Exists(fullFileName))
                    File.Copy(fullFileName, saveFileDialog.FileName, true);
            }
            saveFileDialog.Dispose();
        }
        #endregion


        #region <<<<<---------         im Hintergrund die Lvk-Bilder erstellen     ---------->>>>>


        private void bwCreateSmallImage_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        //---------------------------------------------
        private void bwWait_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void HideLoadingPicture()
        {
        }
        //--------------------------------------------
        private void bwCreateSmallImage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pbLoading is added first and so lies on top in z-order, the Save button next and the
        /// diagram box behind both; the loading image and the button start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbLVK = new System.Windows.Forms.PictureBox();
            this.btnSaveAsImage = new System.Windows.Forms.Button();
            this.bwCreateSmallImage = new System.ComponentModel.BackgroundWorker();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.bwWait = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pbLVK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLVK
            // 
            this.pbLVK.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pbLVK.BackColor = System.Drawing.Color.White;
            this.pbLVK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLVK.Location = new System.Drawing.Point(1, 1);
            this.pbLVK.Name = "pbLVK";
            this.pbLVK.Size = new System.Drawing.Size(256, 256);
            this.pbLVK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLVK.TabIndex = 0;
            this.pbLVK.TabStop = false;
            this.pbLVK.Click += new System.EventHandler(this.pbLVK_Click);
            // 
            // btnSaveAsImage
            // 
            this.btnSaveAsImage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSaveAsImage.Location = new System.Drawing.Point(138, 196);
            this.btnSaveAsImage.Name = "btnSaveAsImage";
            this.btnSaveAsImage.Size = new System.Drawing.Size(108, 50);
            this.btnSaveAsImage.TabIndex = 1;
            this.btnSaveAsImage.Text = "Save as Image";
            this.btnSaveAsImage.UseVisualStyleBackColor = true;
            this.btnSaveAsImage.Visible = false;
            this.btnSaveAsImage.Click += new System.EventHandler(this.SaveButtonClicked);
            // 
            // bwCreateSmallImage
            // 
            this.bwCreateSmallImage.WorkerSupportsCancellation = true;
            this.bwCreateSmallImage.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCreateSmallImage_DoWork);
            this.bwCreateSmallImage.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCreateSmallImage_RunWorkerCompleted);
            // 
            // pbLoading
            // 
            this.pbLoading.BackColor = System.Drawing.Color.White;
            this.pbLoading.Image = Properties.Resources.loading;
            this.pbLoading.Location = new System.Drawing.Point(214, 214);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(32, 32);
            this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLoading.TabIndex = 2;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // bwWait
            // 
            this.bwWait.WorkerSupportsCancellation = true;
            this.bwWait.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwWait_DoWork);
            // 
            // LvkViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(258, 258);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.btnSaveAsImage);
            this.Controls.Add(this.pbLVK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LvkViewer";
            this.ShowInTaskbar = false;
            this.Text = "LvkViewer";
            this.TransparencyKey = System.Drawing.Color.FromArgb(0, 38, 255);
            this.Load += new System.EventHandler(this.LvkViewer_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LvkViewer_Paint);
            this.Click += new System.EventHandler(this.pbLVK_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LvkViewer_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbLVK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
