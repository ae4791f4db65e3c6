/*
 * Checks a web address for a newer program version and, if the user agrees, downloads and starts
 * the update. Load calls CheckUpdate, which fetches a "version|download address" text
 * asynchronously. ClientDownloadStringCompleted parses it into UpdateInfo and compares it with
 * Application.ProductVersion. The Yes button then either downloads the file to update.exe in
 * PathToTempFile or repeats the check after a failure, and DownloadComplete starts the file and
 * exits the application. Both downloads share the _client field, and in silent mode the form
 * closes instead of reporting a failure or an up-to-date version.
 */
using System;
using System.Windows.Forms;
using System.Net;
using LDTeditor.Properties;

namespace LDTeditor
{
	using System.Diagnostics;
	using System.IO;

	public class Updater :Form
	{
		#region <<<<--------------  Formular   ------------->>
        //Webseite bzw Separate Datei auf der auf die Downloaddatei und Version verwiesen wird
		private const string PathToUpdateInfo = "https://updates.example/ldteditor/version" ;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnYes;

		/// <summary>
		/// Set only by the bool constructor; with the parameterless one it stays false and
		/// PathToTempFile stays null, so the update would be saved as update.exe in the working
		/// directory.
		/// </summary>
		private readonly bool _silent;

		private class UpdateInfo
		{
			public string Version;
			public string FilePath;

			/// <summary>
			/// Liest den Content von PathToUpdateInfo und erstellt das Updateobjekt
			/// </summary>
			public static UpdateInfo GetUpdateInfo(string content)
			{
				var uInfo = new UpdateInfo();
				var sc = content.Split((Char) '|');
				uInfo.FilePath = sc[1];
				uInfo.Version = sc[0];
				return uInfo;
			}
		}

		private UpdateInfo _updateInfo;
		public string PathToTempFile;

		/// <summary>Wird benutzt, damit der Download des Updates abgebrochen werden kann</summary>
		private WebClient _client;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnYes = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = Resources.loading;
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(50, 22);
			this.label1.MaximumSize = new System.Drawing.Size(284, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(161, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Es wird nach Updates gesucht...";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(232, 75);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(102, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Nein";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnYes
			// 
			this.btnYes.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnYes.Location = new System.Drawing.Point(124, 75);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(102, 25);
			this.btnYes.TabIndex = 3;
			this.btnYes.Text = "Ja";
			this.btnYes.UseVisualStyleBackColor = true;
			this.btnYes.Visible = false;
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			// 
			// Updater
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(346, 112);
			this.Controls.Add(this.btnYes);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Updater";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "LDTeditor Updater";
			this.Load += new System.EventHandler(this.Updater_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public Updater()
		{
			InitializeComponent();
		}

		public Updater(bool silent)
		{
			InitializeComponent();

			// GetTempPath ends with a directory separator, so appending "update.exe" gives a file
			// inside the temp folder.
			PathToTempFile = Path.GetTempPath();
			_silent = silent;
		}
		#endregion

		/// <summary >
		/// Formular initialieren. Suche nach Updates
		/// </summary>
        private void Updater_Load(object sender, EventArgs e)
        {
            label1.Text = Resources.msgSearchingForUpdates;
            CheckUpdate();
        }

		/// <summary>
		///  Suche nach möglichen Updates
		/// </summary>
        private void CheckUpdate()
        {
            const string reference = @"";
            try
            {
                // A retry disposes the earlier client, so _client only ever holds one WebClient.
                _client?.Dispose();
                _client = new WebClient();

                // Returns at once; the result arrives in ClientDownloadStringCompleted, raised on
                // the UI thread when started from it, which lets the handler change controls
                // directly.
                _client.DownloadStringAsync(new Uri(PathToUpdateInfo), reference);
                _client.DownloadStringCompleted += ClientDownloadStringCompleted;
            }
            catch (WebException)
            {
                if (_silent)
                {
                    Close();
                }

                pictureBox1.Image = Resources.Error;
                label1.Text = Resources.msgConnectionFailed;
                btnCancel.Text = Resources.msgClose;
                btnCancel.Visible = true;
                btnYes.Text = Resources.msgTryAgain;
                btnYes.Visible = true;
            }
            catch
            {
                if (_silent)
                {
                    Close();
                }

                pictureBox1.Image = Resources.Ok;
                label1.Text = Resources.msgHasNewestVersion;
                btnCancel.Text = Resources.msgClose;
                btnCancel.Visible = true;
            }
        }

        private void ClientDownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)

        {

            // The update info reads "version|download address". A reply in another form, or one whose
            // download is not fetched over https, counts as a failed connection.
            if (e.Error != null || !e.Result.Contains("|https://"))
            {
                if (_silent)
                {
                    Close();
                }

                pictureBox1.Image = Resources.Error;
                label1.Text =  Resources.msgConnectionFailed;
                btnCancel.Text = Resources.msgClose;
                btnCancel.Visible = true;
                btnYes.Text = Resources.msgTryAgain;
                btnYes.Visible = true;
                return;
            }

            _updateInfo = UpdateInfo.GetUpdateInfo(e.Result);
            if (NewVersionExist(_updateInfo))
            {
                Load -= Updater_Load;
                Load += Updater_Load;
                pictureBox1.Image = Resources.Warning;
                // The resource text receives the running version as argument 0 and the offered one
                // as argument 1.
                label1.Text = string.Format(Resources.msgNewVersion2, Application.ProductVersion, _updateInfo.Version);
                btnCancel.Text = Resources.msgNo;
                btnCancel.Visible = true;
                btnYes.Text = Resources.msgYes;
                btnYes.Visible = true;
                return;
            }

            // Reached only when the offered version is not newer than the running one.
            if (_silent)
            {
                Close();
            }

            pictureBox1.Image = Resources.Ok;
            label1.Text = Resources.msgHasNewestVersion;
            btnCancel.Text = Resources.msgClose;
            btnCancel.Visible = true;
        }

		/// <summary>
		/// Vergleicht zwei Versionen der Software, kehrt zurück ob es ein Update gibt
		/// </summary>
		/// <returns>true wenn Update vorhanden</returns>
        private static bool NewVersionExist(UpdateInfo updateInfo)
        {

            // Aktuelle Version mit der Version im Internet vergleichen
            var myVersion = new Version(Application.ProductVersion);
            var urVersion = new Version(updateInfo.Version);
            return (urVersion > myVersion);
        }

        /// <summary>
		/// ablehnen Update->close
		/// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

		/// <summary>
		///  Durchsuchen/downloaden
		/// </summary>        
        private void btnYes_Click(object sender, EventArgs e)
        {
            // The button has two roles, told apart by its text: msgYes after a newer version was
            // found, msgTryAgain after a failed check.
            if (btnYes.Text == Resources.msgYes)
            {
                pictureBox1.Image = Resources.loading;
                label1.Text = Resources.msgDownloadingFile;
                btnYes.Visible = false;
                btnCancel.Visible = false;
                // DownloadComplete rebuilds this same path, so both must stay in step.
                string sPath = PathToTempFile + "update.exe";

                _client?.Dispose();
                _client = new WebClient();
                _client.DownloadFileAsync(new Uri(_updateInfo.FilePath), sPath);
                _client.DownloadFileCompleted += DownloadComplete;

            }
            else
            {
                pictureBox1.Image = Resources.loading;
                label1.Text = Resources.msgSearchingForUpdates;
                btnYes.Visible = false;
                btnCancel.Visible = false;
                CheckUpdate();
            }

        }

        private void DownloadComplete(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            var sPath = PathToTempFile + "update.exe";
            // The client is no longer needed once the download has ended, whether or not it
            // succeeded.
            _client.Dispose();
            if (e.Error != null)
            {
                MessageBox.Show(Resources.msgUpdateFailed, Resources.msgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            var fileToStart = new Process();
            fileToStart.StartInfo.FileName = sPath;

            var loop = true;
            // Retries Start until it succeeds or the user picks Cancel, which closes the updater
            // without exiting; after a successful start, Application.Exit closes every window of
            // the application.
            while (loop)
            {
                try
                {
                    fileToStart.Start();
                    loop = false;
                }
                catch
                {
                    if (MessageBox.Show(Resources.msgUpdateFailed, Resources.msgError, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                    {
                        loop = false;
                        Close();
                        return;
                    }
                }
            }
            Application.Exit();
        }

    }
}
