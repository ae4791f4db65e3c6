/*
 * Shows the backup files kept under the common application data folder in a tool window, and lets
 * the user restore, delete or open one of them through a context menu. ListFiles is the central
 * step: it reads the folder, keeps names that start with a fourteen-digit date and time and an
 * underscore, and fills the list box and _BackupFiles in step. The menu handlers look up paths in
 * _BackupFiles by list index, then call ListFiles again to rebuild both. Filter controls on a
 * slide-out panel rebuild the list by file name, by creation date or by both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using LdtDescr;
using LNLData;
using Dial.Graphics;



namespace LDTeditor
{
  /// <summary>
  /// Verwaltet die Backupfiles.
  /// </summary>
  public class ManageBackUps : Form
  {
    #region <Declarations>

    /// <summary>
    /// Container that owns the context menu; it is released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ListBox listBackUpFiles;
    private System.Windows.Forms.ContextMenuStrip conManageFiles;
    private System.Windows.Forms.ToolStripMenuItem tsRestoreFile;
    private System.Windows.Forms.ToolStripMenuItem tsDeleteFile;
    private System.Windows.Forms.ToolStripMenuItem tsEditFile;
    private System.Windows.Forms.Label lblNumberOfBackUps;
    private System.Windows.Forms.Panel panShowFilter;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.GroupBox grpFilter;
    private System.Windows.Forms.TextBox txtFilter;
    private System.Windows.Forms.MonthCalendar calFilter;
    private System.Windows.Forms.CheckBox checkBox2;
    private System.Windows.Forms.CheckBox checkBox1;

    /// <summary>
    /// Full paths, kept in the same order as listBackUpFiles.Items, so a selected list index is
    /// also an index here.
    /// </summary>
    List<string> _BackupFiles = new List<string>();

    /// <summary>
    /// Sits between txtFilter.TextChanged and txtFilter_TextChanged once ManageBackUps_Load has
    /// wired it.
    /// </summary>
    private EventFilter<EventArgs> _tbFilter = new EventFilter<EventArgs>(750);

    //Alle Dateien im Verzeichnis.
    private string[] _allBackUpFiles;

    //Ob der Filter aktiv ist.
    bool _isFilterVisible;

    #endregion

    #region <Constructors>

    /// <summary>
    /// Neue Instanz.
    /// </summary>
    public ManageBackUps()
    {
      // Must run first, because every handler and ManageBackUps_Load use the controls it creates.
      InitializeComponent();
    }

    #endregion

    #region <Designer>

    /// <summary>
    /// Gibt die verwendeten Ressourcen frei.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Erstellt die Steuerelemente des Fensters.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageBackUps));
      this.listBackUpFiles = new System.Windows.Forms.ListBox();
      this.conManageFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsRestoreFile = new System.Windows.Forms.ToolStripMenuItem();
      this.tsEditFile = new System.Windows.Forms.ToolStripMenuItem();
      this.tsDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
      this.lblNumberOfBackUps = new System.Windows.Forms.Label();
      this.panShowFilter = new System.Windows.Forms.Panel();
      this.label2 = new System.Windows.Forms.Label();
      this.grpFilter = new System.Windows.Forms.GroupBox();
      this.checkBox2 = new System.Windows.Forms.CheckBox();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.calFilter = new System.Windows.Forms.MonthCalendar();
      this.txtFilter = new System.Windows.Forms.TextBox();
      this.conManageFiles.SuspendLayout();
      this.panShowFilter.SuspendLayout();
      this.grpFilter.SuspendLayout();
      this.SuspendLayout();
      // 
      // listBackUpFiles
      // 
      this.listBackUpFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.listBackUpFiles.ContextMenuStrip = this.conManageFiles;
      this.listBackUpFiles.FormattingEnabled = true;
      this.listBackUpFiles.Location = new System.Drawing.Point(12, 9);
      this.listBackUpFiles.Name = "listBackUpFiles";
      this.listBackUpFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.listBackUpFiles.Size = new System.Drawing.Size(307, 433);
      this.listBackUpFiles.TabIndex = 1;
      this.listBackUpFiles.DoubleClick += new System.EventHandler(this.listBackUpFiles_DoubleClick);
      this.listBackUpFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Close);
      // 
      // conManageFiles
      // 
      this.conManageFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRestoreFile,
            this.tsEditFile,
            this.tsDeleteFile});
      this.conManageFiles.Name = "conManageFiles";
      this.conManageFiles.Size = new System.Drawing.Size(198, 92);
      this.conManageFiles.Opening += new System.ComponentModel.CancelEventHandler(this.conManageFiles_Opening);
      // 
      // tsRestoreFile
      // 
      this.tsRestoreFile.Image = ((System.Drawing.Image)(resources.GetObject("tsRestoreFile.Image")));
      this.tsRestoreFile.Name = "tsRestoreFile";
      this.tsRestoreFile.Size = new System.Drawing.Size(197, 22);
      this.tsRestoreFile.Text = "Dateien widerherstellen";
      this.tsRestoreFile.Click += new System.EventHandler(this.tsRestoreFile_Click);
      // 
      // tsEditFile
      // 
      this.tsEditFile.Image = ((System.Drawing.Image)(resources.GetObject("tsEditFile.Image")));
      this.tsEditFile.Name = "tsEditFile";
      this.tsEditFile.Size = new System.Drawing.Size(197, 22);
      this.tsEditFile.Text = "Datei bearbeiten";
      this.tsEditFile.Click += new System.EventHandler(this.tsbtnEditFile_Click);
      // 
      // tsDeleteFile
      // 
      this.tsDeleteFile.Image = global::LDTeditor.Properties.Resources.Delete;
      this.tsDeleteFile.Name = "tsDeleteFile";
      this.tsDeleteFile.Size = new System.Drawing.Size(197, 22);
      this.tsDeleteFile.Text = "Dateien löschen";
      this.tsDeleteFile.Click += new System.EventHandler(this.tsDeleteFile_Click);
      // 
      // lblNumberOfBackUps
      // 
      this.lblNumberOfBackUps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblNumberOfBackUps.AutoSize = true;
      this.lblNumberOfBackUps.Location = new System.Drawing.Point(12, 457);
      this.lblNumberOfBackUps.Name = "lblNumberOfBackUps";
      this.lblNumberOfBackUps.Size = new System.Drawing.Size(108, 13);
      this.lblNumberOfBackUps.TabIndex = 2;
      this.lblNumberOfBackUps.Text = "Anzahl der Backups: ";
      // 
      // panShowFilter
      // 
      this.panShowFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panShowFilter.Controls.Add(this.label2);
      this.panShowFilter.Dock = System.Windows.Forms.DockStyle.Right;
      this.panShowFilter.Location = new System.Drawing.Point(324, 0);
      this.panShowFilter.Name = "panShowFilter";
      this.panShowFilter.Size = new System.Drawing.Size(20, 479);
      this.panShowFilter.TabIndex = 3;
      this.panShowFilter.MouseLeave += new System.EventHandler(this.panShowFilter_MouseLeave);
      this.panShowFilter.Click += new System.EventHandler(this.panShowFilter_Click);
      this.panShowFilter.MouseEnter += new System.EventHandler(this.panShowFilter_MouseEnter);
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(0, 234);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(21, 13);
      this.label2.TabIndex = 0;
      this.label2.Text = ">>";
      this.label2.Click += new System.EventHandler(this.panShowFilter_Click);
      // 
      // grpFilter
      // 
      this.grpFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.grpFilter.Controls.Add(this.checkBox2);
      this.grpFilter.Controls.Add(this.checkBox1);
      this.grpFilter.Controls.Add(this.calFilter);
      this.grpFilter.Controls.Add(this.txtFilter);
      this.grpFilter.Location = new System.Drawing.Point(25, 12);
      this.grpFilter.Name = "grpFilter";
      this.grpFilter.Size = new System.Drawing.Size(294, 222);
      this.grpFilter.TabIndex = 5;
      this.grpFilter.TabStop = false;
      this.grpFilter.Text = "Filter";
      this.grpFilter.Visible = false;
      // 
      // checkBox2
      // 
      this.checkBox2.AutoSize = true;
      this.checkBox2.Location = new System.Drawing.Point(31, 51);
      this.checkBox2.Name = "checkBox2";
      this.checkBox2.Size = new System.Drawing.Size(15, 14);
      this.checkBox2.TabIndex = 8;
      this.checkBox2.UseVisualStyleBackColor = true;
      this.checkBox2.Click += new System.EventHandler(this.EnableFilter);
      // 
      // checkBox1
      // 
      this.checkBox1.AutoSize = true;
      this.checkBox1.Location = new System.Drawing.Point(6, 22);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(15, 14);
      this.checkBox1.TabIndex = 7;
      this.checkBox1.UseVisualStyleBackColor = true;
      this.checkBox1.Click += new System.EventHandler(this.EnableFilter);
      // 
      // calFilter
      // 
      this.calFilter.Enabled = false;
      this.calFilter.Location = new System.Drawing.Point(58, 51);
      this.calFilter.MaxSelectionCount = 28;
      this.calFilter.Name = "calFilter";
      this.calFilter.TabIndex = 6;
      this.calFilter.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.calFilter_DateChanged);
      // 
      // txtFilter
      // 
      this.txtFilter.Enabled = false;
      this.txtFilter.Location = new System.Drawing.Point(27, 19);
      this.txtFilter.Name = "txtFilter";
      this.txtFilter.Size = new System.Drawing.Size(261, 20);
      this.txtFilter.TabIndex = 5;
      // 
      // ManageBackUps
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(344, 479);
      this.Controls.Add(this.grpFilter);
      this.Controls.Add(this.panShowFilter);
      this.Controls.Add(this.lblNumberOfBackUps);
      this.Controls.Add(this.listBackUpFiles);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MinimumSize = new System.Drawing.Size(350, 98);
      this.Name = "ManageBackUps";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Backupmanager";
      this.Load += new System.EventHandler(this.ManageBackUps_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Close);
      this.conManageFiles.ResumeLayout(false);
      this.panShowFilter.ResumeLayout(false);
      this.panShowFilter.PerformLayout();
      this.grpFilter.ResumeLayout(false);
      this.grpFilter.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    #region <Functions>

    /// <summary>
    /// Sobald die Seite lädt, rufe "ListFiles" auf und übersetze den Text.
    /// </summary>
    private void ManageBackUps_Load(object sender, EventArgs e)
    {
      // The first fill is unfiltered, because all filter checkboxes start unchecked.
      ListFiles(false);
      // Text changes go to the EventFilter, and only its FilteredEventRaised event reaches
      // txtFilter_TextChanged.
      this.txtFilter.TextChanged += _tbFilter.HandleOriginalEvent;
      _tbFilter.FilteredEventRaised += txtFilter_TextChanged;
      // Replaces the designer's fixed menu texts with resource strings.
      this.Translate();
    }

    /// <summary>
    /// Übersetze den Text.
    /// </summary>
    private void Translate()
    {
      this.tsRestoreFile.Text = Properties.Resources.conRestoreFile;
      this.tsDeleteFile.Text = Properties.Resources.conDeleteFile;
      this.tsEditFile.Text = Properties.Resources.conEditFile;
    }

    /// <summary>
    /// Listet die Backupfiles.
    /// </summary>
    private void ListFiles(bool hasFilter)
    {
      // Both collections are cleared together so they keep matching indices.
      _BackupFiles.Clear();
      listBackUpFiles.Items.Clear();

      //Der Pfad zu der Backupdateien mit Unterordner.
      string directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LDTeditor\\BackupFiles\\";

      if (!Directory.Exists(directory))
      {
        // Leaves the list empty and the count label unchanged when the folder does not exist.
        return;
      }

      //Bekomme die Namen der Dateien.
      _allBackUpFiles = Directory.GetFiles(directory);

      //Gehe durchs Array von Dateien durch.
      for (int i = _allBackUpFiles.Length - 1; i >= 0; i--)
      {
        // Only the name-only, date-only and name-and-date cases below can mark a file as kept; any
        // other checkbox state drops it.
        if (hasFilter)
        {
          bool isFiltered = false;
          // Name-only filter: matching ignores case and searches the file's name.
          if (this.checkBox1.CheckState == CheckState.Checked && checkBox2.CheckState == CheckState.Unchecked && Path.GetFileName(_allBackUpFiles[i]).ToLower().Contains(this.txtFilter.Text.ToLower()))
          {
            isFiltered = true;
          }


          // Date-only case: the file's creation date must lie within the calendar selection.
          if (this.checkBox2.CheckState == CheckState.Checked && checkBox1.CheckState == CheckState.Unchecked)
          {
            FileInfo a = new FileInfo(_allBackUpFiles[i]);
            if (a.CreationTime.Date >= this.calFilter.SelectionStart && a.CreationTime.Date <= this.calFilter.SelectionEnd)
            {
              isFiltered = true;
            }
          }


          if (this.checkBox1.CheckState == CheckState.Checked && this.checkBox2.CheckState == CheckState.Checked)
          {
            if (calFilter.SelectionEnd.Hour == 0 && calFilter.SelectionEnd.Minute == 0 && calFilter.SelectionEnd.Second == 0)
            {
              calFilter.SelectionEnd.AddSeconds(86399);
            }
            // Name-and-date case: both tests must pass. With an empty text box, Contains("") is
            // true, so only the date decides.
            if (Path.GetFileName(_allBackUpFiles[i]).ToLower().Contains(this.txtFilter.Text.ToLower()))
            {
              FileInfo a = new FileInfo(_allBackUpFiles[i]);
              if (a.CreationTime.Date >= this.calFilter.SelectionStart && a.CreationTime.Date <= this.calFilter.SelectionEnd)
              {
                isFiltered = true;
              }
            }
          }
          // A filtered pass skips files that no case matched.
          if (!isFiltered)
          {
            continue;
          }
        }
        //Bekomme den Dateinamen.
        string fileName = Path.GetFileName(_allBackUpFiles[i]);

        //Falls das Datum und die Uhrzeit im Dateinamen stimmen.
        if (CheckFileName(fileName))
        {
          FileInfo fileInfo = new FileInfo(_allBackUpFiles[i]);
          // Removes the 15-character prefix (14 date and time digits plus the underscore), leaving
          // the name the file is restored under.
          fileName = fileName.Substring(15);
          listBackUpFiles.Items.Add(fileInfo.CreationTime + " - " + fileName);
          // Added right after the list item so both collections stay in the same order.
          _BackupFiles.Add(_allBackUpFiles[i]);
        }
      }

      //Zeige wieviele Backupfiles gibt es.
      lblNumberOfBackUps.Text = Properties.Resources.txtNumberOfBackUps + " " + _BackupFiles.Count;
    }

    /// <summary>
    /// Checkt ob die Dateiname in richtigem Schema ist.
    /// </summary>
    /// <param name="fileName">Dateiname.</param>
    /// <returns></returns>
    private bool CheckFileName(string fileName)
    {
      bool isOK;
      try
      {
        // Reads the first 14 characters as yyyyMMddHHmmss and rebuilds them into a day.month.year
        // hour:minute:second string. A name that is too short or holds no valid date throws, and
        // the catch turns that into false.
        DateTime.Parse(fileName.Substring(6, 2) + "." + fileName.Substring(4, 2) + "." + fileName.Substring(0, 4) + " " + fileName.Substring(8, 2) + ":" + fileName.Substring(10, 2) + ":" + fileName.Substring(12, 2));
        // The 15th character must be the underscore that separates the timestamp from the original
        // name.
        isOK = fileName.Substring(14, 1) == "_";
      }
      catch
      {
        isOK = false;
      }

      return isOK;
    }

    /// <summary>
    /// Öffnet das Contextmenu.
    /// </summary>
    private void conManageFiles_Opening(object sender, CancelEventArgs e)
    {
      //Selection überprüfen.
      if (listBackUpFiles.SelectedIndex < 0)
      {
        // With nothing selected, the whole menu is disabled.
        conManageFiles.Enabled = false;
      }
      else
      {
        conManageFiles.Enabled = true;
      }

      // Editing works on exactly one file, so the item is enabled only for a single selection.
      if (listBackUpFiles.SelectedIndices.Count > 1 || listBackUpFiles.SelectedIndices.Count == 0)
      {
        tsEditFile.Enabled = false;
      }
      else
      {
        tsEditFile.Enabled = true;
      }
    }

    /// <summary>
    /// Datei wiederherstellen.
    /// </summary>
    private void tsRestoreFile_Click(object sender, EventArgs e)
    {
      //Der Pfad zu der Backupdateien mit Unterordner.
      string directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LDTeditor\\BackupFiles\\";

      if (!Directory.Exists(directory))
      {
        return;
      }

      //Wende den FolderBrowserDialog.
      FolderBrowserDialog dlgBrowser = new FolderBrowserDialog();

      //Falls es geklickt wurde.
      if (dlgBrowser.ShowDialog() == DialogResult.OK)
      {
        //Gehe die Dateien durch und kopiere sie in den ausgewählen Ordner.
        foreach (int i in listBackUpFiles.SelectedIndices)
        {
          // Relies on _BackupFiles having the same order as the list items.
          string selectedFile = _BackupFiles[i];

          // Overwrites a file of the same name in the chosen folder, under the name without its
          // timestamp prefix.
          File.Copy(selectedFile, dlgBrowser.SelectedPath + "\\" + Path.GetFileName(selectedFile).Substring(15), true);
          // The backup is deleted after copying, so restoring moves the file out of the backup
          // folder.
          File.Delete(selectedFile);
        }
      }
      dlgBrowser.Dispose();

      // Rebuilds the list without a filter, whatever the filter controls show.
      ListFiles(false);
    }

    /// <summary>
    /// Datei löschen.
    /// </summary>
    private void tsDeleteFile_Click(object sender, EventArgs e)
    {
      //Der Pfad zu der Backupdateien mit Unterordner.
      string directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LDTeditor\\BackupFiles\\";

      if (!Directory.Exists(directory))
      {
        return;
      }


      // Nothing is deleted unless the user confirms.
      if (MessageBox.Show(Properties.Resources.msgDeleteFilesFull, Properties.Resources.msgDeleteFiles, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
      {
        return;
      }

      //Gehe die ausgewählten Dateien durch und lösche sie.
      foreach (int i in listBackUpFiles.SelectedIndices)
      {
        string selectedFile = _BackupFiles[i];
        File.Delete(selectedFile);
      }

      // Rebuilds the list so the indices in _BackupFiles match the list again.
      ListFiles(false);
    }

    /// <summary>
    /// Mit Doppelklick, bearbeite die Backup-Datei.
    /// </summary>
    private void listBackUpFiles_DoubleClick(object sender, EventArgs e)
    {
      this.EditBackUp();
    }

    /// <summary>
    /// Führt die Datei im hauptprogramm aus.
    /// </summary>
    private void EditBackUp()
    {
      if (listBackUpFiles.SelectedIndices.Count == 1)
      {
        // Hands the selected path to the static Form1.EditBackupFile, then closes this window.
        Form1.EditBackupFile = _BackupFiles[listBackUpFiles.SelectedIndex];
        this.Close();
      }
      else if (listBackUpFiles.SelectedIndices.Count > 1)
      {
        // With more than one file selected, shows an error and leaves the window open. With none
        // selected, nothing happens.
        MessageBox.Show("Sie können nur eine Datei bearbeiten.",
          "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Bearbeite die Datei mit Klicken vom Contextmenustrip.
    /// </summary>
    private void tsbtnEditFile_Click(object sender, EventArgs e)
    {
      this.EditBackUp();
    }

    /// <summary>
    /// Mit Drücken von Escape, schließe das Fenster.
    /// </summary>
    private void Close(object sender, KeyEventArgs e)
    {
      // Wired to KeyDown of both the form and the list. Only Escape closes the window.
      if (e.KeyCode == Keys.Escape)
      {
        this.Close();
      }
    }
    #endregion

    #region <Filter>

    /// <summary>
    /// Zeigt den oder versteckt den Filter.
    /// </summary>
    private void panShowFilter_Click(object sender, EventArgs e)
    {
      // Each click widens or narrows the form by 300 pixels to show or hide grpFilter.
      if (_isFilterVisible)
      {
        //Den Filter verstecken, falls er schon angezeigt wird.
        this.MinimumSize = new Size(this.MinimumSize.Width - 300, this.MinimumSize.Height);
        // The minimum is lowered first, so this shrink is not blocked by the old minimum.
        this.Width = this.Width - 300;
        _isFilterVisible = false;
        // The list is anchored left and right, so it shrinks with the form. Adding 300 back keeps
        // its width the same while the form narrows.
        this.listBackUpFiles.Width = this.listBackUpFiles.Width + 300;
        this.label2.Text = ">>";
        this.grpFilter.Visible = false;
      }
      else
      {
        //Den Filter anzeigen, falls er versteckt wird.
        this.Width = this.Width + 300;
        // Takes back the 300 pixels the anchored list gained, which leaves room for grpFilter.
        this.listBackUpFiles.Width = this.listBackUpFiles.Width - 300;
        this.MinimumSize = new Size(this.MinimumSize.Width + 300, this.MinimumSize.Height);
        _isFilterVisible = true;
        this.label2.Text = "<<";
        this.grpFilter.Visible = true;
      }
    }

    /// <summary>
    /// Nachdem es wieder Text in der "txtFilter" gibt - filtere die LDT
    /// </summary>
    private void txtFilter_TextChanged(object sender, EventArgs e)
    {
      SetFilter();
    }

    /// <summary>
    /// Setzte den Filter.
    /// </summary>
    private void SetFilter()
    {
      // Filters when there is name text with checkBox1 checked, or when checkBox2 is checked. For
      // example, checkBox1 checked with an empty box and checkBox2 unchecked gives false, so every
      // file is listed.
      ListFiles((this.txtFilter.Text.Length > 0 && this.checkBox1.CheckState == CheckState.Checked) || this.checkBox2.CheckState == CheckState.Checked);
    }
    #endregion

    #region <Events>

    /// <summary>
    /// Ändere die Farbe von den Panel für den Filter.
    /// </summary>
    private void panShowFilter_MouseEnter(object sender, EventArgs e)
    {
      this.panShowFilter.BackColor = Color.AliceBlue;
    }

    /// <summary>
    /// Ändere die Farbe von den Panel für den Filter.
    /// </summary>
    private void panShowFilter_MouseLeave(object sender, EventArgs e)
    {
      // Back to the light grey the panel shows when the mouse leaves it.
      this.panShowFilter.BackColor = Color.FromArgb(240, 240, 240);
    }

    /// <summary>
    /// Aktiviere oder Deaktiviere die Eingabekontrollen für der Filter.
    /// </summary>
    private void EnableFilter(object sender, EventArgs e)
    {
      // Each checkbox turns its own input on or off, then the list is filtered again right away.
      this.txtFilter.Enabled = this.checkBox1.CheckState == CheckState.Checked;
      this.calFilter.Enabled = this.checkBox2.CheckState == CheckState.Checked;
      SetFilter();
    }

    /// <summary>
    /// Filtere nach Änderung des Kalendars.
    /// </summary>
    private void calFilter_DateChanged(object sender, DateRangeEventArgs e)
    {
      // Passes only checkBox2's state. With it unchecked the list is rebuilt without filtering,
      // even if a name filter is set.
      ListFiles(this.checkBox2.CheckState == CheckState.Checked);
    }

    #endregion
  }
}
