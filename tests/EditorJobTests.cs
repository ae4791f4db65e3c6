/*
 * Runs whole editor jobs through Form1 and its dialogs as a user would: saving, opening a damaged
 * file, switching to relative photometry, copying the grid, enlarging the diagram, deleting
 * temporary files, removing old backups, checking for updates, and restoring or filtering backups.
 * Most tests write an LDT file with LdtFile.Write and open it through the form's own LoadFile once
 * EditorTests.Start has answered the licence message. Results are read back from controls and
 * fields by name with Get and Call. FormAccess.Answering handles the windows the code under test
 * opens, and FormAccess.Pump waits for background work to finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using LdtDescr;
using Xunit;

namespace LDTeditor.Tests
{
    /// <summary>
    /// The editor's jobs, each driven through Form1 as a user runs it.
    /// </summary>
    public class EditorJobTests
    {
        /// <summary>
        /// The path ends with a backslash, so backup file names are appended by plain
        /// concatenation. The tests that use it create the folder first, because it may not exist
        /// yet.
        /// </summary>
        private static readonly string BackupFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LDTeditor\\BackupFiles\\";

        private static Form1 Open(string path)
        {
            // Start answers the licence message the constructor shows, so the editor comes back
            // ready for LoadFile.
            Form1 editor = EditorTests.Start();
            editor.Call("LoadFile", path);
            return editor;
        }

        private static void ShowTab(Form1 editor, int index)
        {
            editor.Get<TabControl>("tabMain").SelectedIndex = index;
            // Waits until neither bwWriteAngles nor bwWriteAbsoluteAngles is busy. Assertions made
            // after a tab change then read what the workers wrote rather than a half-filled view.
            FormAccess.Pump(() => !editor.Get<BackgroundWorker>("bwWriteAngles").IsBusy && !editor.Get<BackgroundWorker>("bwWriteAbsoluteAngles").IsBusy);
        }

        [Fact]
        public void Save_WritesBackWhatWasRead()
        {
            string path = LdtFile.Write("roundtrip", 1, 32, new double[] { 0, 22.5, 45, 67.5, 90 }, new double[] { 312.5, 290, 201.25, 80, 0 });
            string[] lines = File.ReadAllLines(path);
            // Index 23 is the 24th line, which holds the EULUMDAT conversion factor for luminous
            // intensities. The value 0.25 must come back unchanged after the save.
            lines[23] = "0.25";
            File.WriteAllLines(path, lines);
            LdtInfo before = new LdtInfo();
            before.ReadFile(path);

            using (Form1 editor = Open(path))
            {
                editor.Call("TsbtnSaveClick", null, EventArgs.Empty);
            }
            LdtInfo after = new LdtInfo();
            after.ReadFile(path);

            Assert.Equal(0.25d, after.LumIntensitiesConversionFactor);
            // 32 C planes spread over 360° are 360 / 32 = 11.25° apart, so the second C angle
            // checks that the plane spacing survived the save.
            Assert.Equal(11.25d, after.AnglesC[1]);
            Assert.Equal(before.AnglesC, after.AnglesC);
            Assert.Equal(before.AnglesG, after.AnglesG);
            Assert.Equal(before.LumIntensityDist, after.LumIntensityDist);
            Assert.Equal(before.LuminareName, after.LuminareName);
            Assert.Equal(before.LampSets.Single().TotalLuminousFluxOfLamps, after.LampSets.Single().TotalLuminousFluxOfLamps);
            Assert.Equal(before.DirectRatioK1, after.DirectRatioK1);
        }

        [Fact]
        public void Save_AppliesEachLightOutputRatioFactorToTheValuesAsRead()
        {
            string path = LdtFile.Write("factor", 1, 4, new double[] { 0, 45, 90 }, new double[] { 100, 100, 100 });
            using (Form1 editor = Open(path))
            {
                NumericUpDown factor = editor.Get<NumericUpDown>("numUDLumLightOutputRatioFactor");
                // The form is saved twice, first with factor 0.5 and then with 0.25. The result
                // 100 × 0.25 = 25 shows that each save scales the values as read; compounding the
                // two would give 100 × 0.5 × 0.25 = 12.5.
                factor.Value = 0.5m;
                editor.Call("TsbtnSaveClick", null, EventArgs.Empty);
                factor.Value = 0.25m;
                editor.Call("TsbtnSaveClick", null, EventArgs.Empty);
            }
            LdtInfo saved = new LdtInfo();
            saved.ReadFile(path);

            Assert.Equal(new double[] { 25, 25, 25 }, saved.LumIntensityDist);
        }

        [Fact]
        public void Open_ADamagedFileLeavesTheSavePathOnTheFileBefore()
        {
            string good = LdtFile.Write("good", 1, 4, new double[] { 0, 90 }, new double[] { 100, 0 });
            string damaged = LdtFile.Write("damagedopen", 1, 4, new double[] { 0, 90 }, new double[] { 100, 0 });
            // The damaged file is written through LdtFile.Write first, so it sits in the test
            // folder. It is then overwritten with text that is not an LDT file.
            File.WriteAllText(damaged, "not an ldt file");
            using (Form1 editor = Open(good))
            {
                FormAccess.Answering(() => editor.Call("TsbtnOpenFileClick", null, EventArgs.Empty), dialog =>
                {
                    // The open dialog: type the damaged file's name beside the filter box, press Open.
                    ComboBox name = Controls(dialog).OfType<ComboBox>().FirstOrDefault(box => box.Text != "*.ldt");
                    // A window handed to the callback that has no such box is left as it is.
                    if (name != null)
                    {
                        name.Text = damaged;
                        Controls(dialog).OfType<Button>().Single(button => button.Text == "Open").PerformClick();
                    }
                });

                // A refused file leaves the tabs disabled, and _savePath still names the good
                // file, so a later save still goes there.
                Assert.False(editor.Get<TabControl>("tabMain").Enabled);
                Assert.Equal(good, editor.Get<string>("_savePath"));

                // A file of the other photometry format is not loaded, so saving stays on the file before.
                string other = LdtFile.Write("otherformat", 1, 4, new double[] { 0, 90 }, new double[] { 100, 0 });
                // The IESNA91 first line marks the file as the other format while the rest stays a
                // valid LDT. The window title must still end with good.ldt afterwards.
                File.WriteAllText(other, "IESNA91" + Environment.NewLine + File.ReadAllText(other));
                editor.Call("LoadFile", other);

                Assert.Equal(good, editor.Get<string>("_savePath"));
                Assert.EndsWith("good.ldt", editor.Text);
            }
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            // Flattens the control tree depth first, with each child ahead of its own descendants.
            // The dialog searches need every nested level, because their boxes and buttons sit
            // inside containers.
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Controls(child)));
        }

        [Fact]
        public void AbsolutePhotometry_SwitchesTheGridBetweenCandelaAndCandelaPerKilolumen()
        {
            // A lamp count of -1 marks absolute photometry. The grid at first shows the stored 300
            // cd/klm scaled by the 2000 lm flux: 300 × 2000 / 1000 = 600 cd.
            string path = LdtFile.Write("absolute", 1, 4, new double[] { 0, 45, 90 }, new double[] { 300, 200, 0 }, -1, 2000);
            using (Form1 editor = Open(path))
            {
                ShowTab(editor, 3);
                DataGridView grid = editor.Get<DataGridView>("dgvLuminousIntensity");
                RadioButton relative = editor.Get<RadioButton>("radioRelativeView");
                Assert.True(relative.Visible);
                Assert.Equal(600d, Convert.ToDouble(grid.Rows[0].Cells[1].Value));

                relative.Checked = true;
                // The wait ends only once the worker is idle and the first cell has moved off 600.
                // Until then the grid may still hold the absolute values.
                FormAccess.Pump(() => !editor.Get<BackgroundWorker>("bwWriteAngles").IsBusy && Convert.ToDouble(grid.Rows[0].Cells[1].Value) != 600d);

                Assert.Equal(300d, Convert.ToDouble(grid.Rows[0].Cells[1].Value));
            }
        }

        [Fact]
        public void CopyToClipboard_CaptionsTheColumnsThatTheGridShows()
        {
            // Symmetry 3 with four C planes stores C90, C180 and C270, each with values for G 0°
            // and 90°. The six intensities therefore run plane by plane: 100, 0 for C90; 200, 0
            // for C180; 300, 0 for C270.
            string path = LdtFile.Write("clipboard", 3, 4, new double[] { 0, 90 }, new double[] { 100, 0, 200, 0, 300, 0 });
            using (Form1 editor = Open(path))
            {
                ShowTab(editor, 3);

                editor.Call("CopyLuminousIntensitiesToClipboard", null, EventArgs.Empty);

                string[] lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
                // lines[1] is the caption row, and its first cell is ten spaces standing over the
                // G angle column. lines[2] is the row for G 0°.
                Assert.Equal("          \tC90°\tC180°\tC270°", lines[1]);
                Assert.Equal("0°\t100\t200\t300", lines[2]);
            }
        }
    
        [Fact]
        public void EnlargedDiagram_OffersSaveAsImageWithTheShownDiagram()
        {
            using (Form1 editor = Open(LdtFile.Write("enlarged", 1, 4, new double[] { 0, 45, 90 }, new double[] { 300, 200, 0 })))
            {
                ShowTab(editor, 4);
                Image shown = editor.Get<PictureBox>("pbLVK").Image;
                bool offered = false;

                // The Save as image button is read while the viewer is shown. After the viewer
                // closes, the same viewer held in _lvkViewer must have hidden the button again.
                FormAccess.Answering(() => editor.Call("PbLvkClick", null, EventArgs.Empty), viewer => offered = viewer.Get<Button>("btnSaveAsImage").Visible);

                Assert.True(offered);
                string tempImage = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LDTeditor\\tempImg.lvk~";
                // Reading the bytes into a MemoryStream keeps the Image from holding the temporary
                // file open.
                using (Image saved = Image.FromStream(new MemoryStream(File.ReadAllBytes(tempImage))))
                {
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, saved.RawFormat);
                    Assert.Equal(shown.Size, saved.Size);
                }
                Assert.False(editor.Get<LvkViewer>("_lvkViewer").Get<Button>("btnSaveAsImage").Visible);
            }
        }

        [Fact]
        public void DeleteTempFiles_RemovesTheFilesTheDiagramsWereDrawnFrom()
        {
            List<string> tempFiles;
            using (Form1 editor = Open(LdtFile.Write("temp", 1, 4, new double[] { 0, 45, 90 }, new double[] { 300, 200, 0 })))
            {
                ShowTab(editor, 4);
                // ToList copies the paths, so the test still has them after the form is closed and
                // disposed.
                tempFiles = editor.Get<List<string>>("_tempFiles").ToList();
                Assert.NotEmpty(tempFiles);
                Assert.All(tempFiles, file => Assert.True(File.Exists(file)));

                editor.Close();
            }

            Assert.All(tempFiles, file => Assert.False(File.Exists(file)));
        }

        [Fact]
        public void Start_OffersToDeleteOldBackups()
        {
            Directory.CreateDirectory(BackupFolder);
            string old = BackupFolder + "20260105120000_old.ldt";
            string recent = BackupFolder + "20261205120000_recent.ldt";
            File.WriteAllText(old, "old");
            File.WriteAllText(recent, "recent");
            // The age is one day beyond confBackUpDeleteTime, so only the old file is past the
            // limit. Both its creation time and its last write time are moved back, so it counts
            // as old whichever time the check reads.
            DateTime longAgo = DateTime.Now.AddDays(-Properties.Settings.Default.confBackUpDeleteTime - 1);
            File.SetCreationTime(old, longAgo);
            File.SetLastWriteTime(old, longAgo);
            try
            {
                Form1 editor = null;
                // The question comes up while the form is being built, so the constructor runs
                // inside Answering. Only the delete question is answered Yes, and its title must
                // be among those collected.
                var titles = FormAccess.Answering(() => editor = new Form1(), dialog =>
                {
                    if (dialog.Text == Properties.Resources.msgDeleteBackups)
                    {
                        dialog.DialogResult = DialogResult.Yes;
                    }
                });
                editor.Dispose();

                Assert.Contains(Properties.Resources.msgDeleteBackups, titles);
                Assert.False(File.Exists(old));
                Assert.True(File.Exists(recent));
            }
            finally
            {
                // These deletes run whether or not an assertion fails, and File.Delete does
                // nothing when the file is already gone.
                File.Delete(old);
                File.Delete(recent);
            }
        }

        /// <summary>
        /// Hands the updater the update info as its web client does, and returns what it says.
        /// </summary>
        private static string UpdateCheckAnswer(string updateInfo)
        {
            using (Updater updater = new Updater(false))
            {
                // The four entries match the internal constructor of
                // DownloadStringCompletedEventArgs: result text, error, cancelled flag and user
                // state. With no error and no cancel, the handler sees updateInfo as the
                // downloaded text.
                object[] result = { updateInfo, null, false, null };
                DownloadStringCompletedEventArgs completed = (DownloadStringCompletedEventArgs)Activator.CreateInstance(typeof(DownloadStringCompletedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, result, null);
                updater.Call("ClientDownloadStringCompleted", null, completed);
                return updater.Get<Label>("label1").Text;
            }
        }

        [Fact]
        public void UpdateCheck_OffersANewerVersionOnlyWithADownloadOverHttps()
        {
            // The update info is a version and a download link split by '|'. A newer version is
            // offered only with an https link. An http link, or a page that is not update info,
            // gives msgConnectionFailed.
            Assert.Contains("999.0.0.0", UpdateCheckAnswer("999.0.0.0|https://updates.example/ldteditor/LDTeditorSetup.exe"));
            Assert.Equal(Properties.Resources.msgConnectionFailed, UpdateCheckAnswer("999.0.0.0|http://updates.example/ldteditor/LDTeditorSetup.exe"));
            Assert.Equal(Properties.Resources.msgConnectionFailed, UpdateCheckAnswer("<html>Service unavailable</html>"));
        }

        [Fact]
        public void BackupManager_RestoresABackupOverTheFileOfItsName()
        {
            Directory.CreateDirectory(BackupFolder);
            string backup = BackupFolder + "20261207120000_restored.ldt";
            File.WriteAllText(backup, "backup");
            string target = Path.Combine(LdtFile.Folder, "restore");
            Directory.CreateDirectory(target);
            File.WriteAllText(Path.Combine(target, "restored.ldt"), "current");
            try
            {
                using (Form1 editor = EditorTests.Start())
                {
                    FormAccess.Answering(() => editor.Call("TsbtnBackUpClick", null, EventArgs.Empty), manager =>
                    {
                        ListBox list = manager.Get<ListBox>("listBackUpFiles");
                        // The manager lists each backup by its name after ' - ', so the entry for
                        // restored.ldt is found by that ending.
                        list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(item => item.EndsWith(" - restored.ldt"));
                        FormAccess.Answering(() => manager.Call("tsRestoreFile_Click", null, EventArgs.Empty), folderDialog =>
                        {
                            // The folder dialog: choose the target folder, press OK.
                            Control tree = Controls(folderDialog).SingleOrDefault(control => control.GetType().Name == "FolderBrowserTreeView");
                            if (tree != null)
                            {
                                // The tree view's type is matched by name. Its parentDialog field
                                // gives the FolderBrowserDialog whose SelectedPath is set before
                                // OK is pressed.
                                tree.Get<FolderBrowserDialog>("parentDialog").SelectedPath = target;
                                Controls(folderDialog).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                            }
                        });
                    });
                }

                // After the restore, the target file holds the backup's text and the backup itself
                // is gone.
                Assert.Equal("backup", File.ReadAllText(Path.Combine(target, "restored.ldt")));
                Assert.False(File.Exists(backup));
            }
            finally
            {
                File.Delete(backup);
            }
        }

        [Fact]
        public void BackupManager_ListsTheBackupsAndFiltersThemByName()
        {
            Directory.CreateDirectory(BackupFolder);
            string[] backups = { BackupFolder + "20261205120000_lamp.ldt", BackupFolder + "20261206120000_other.ldt" };
            foreach (string backup in backups)
            {
                File.WriteAllText(backup, "backup");
            }
            try
            {
                List<string> listed = null;
                List<string> filtered = null;
                using (Form1 editor = EditorTests.Start())
                {
                    FormAccess.Answering(() => editor.Call("TsbtnBackUpClick", null, EventArgs.Empty), manager =>
                    {
                        ListBox list = manager.Get<ListBox>("listBackUpFiles");
                        listed = list.Items.Cast<string>().ToList();
                        // Checking checkBox1 and calling EnableFilter turn the filter on before
                        // any text goes into txtFilter.
                        manager.Get<CheckBox>("checkBox1").Checked = true;
                        manager.Call("EnableFilter", null, EventArgs.Empty);
                        manager.Get<TextBox>("txtFilter").Text = "e";
                        // With the filter "e", other.ldt matches and lamp.ldt does not. The list
                        // drops from two entries to one, and the wait ends when its size changes.
                        FormAccess.Pump(() => list.Items.Count != listed.Count);
                        filtered = list.Items.Cast<string>().ToList();
                    });
                }

                Assert.Equal(2, listed.Count);
                // The backup whose name prefix sorts later, other.ldt, is listed ahead of
                // lamp.ldt.
                Assert.EndsWith(" - other.ldt", listed[0]);
                Assert.EndsWith(" - lamp.ldt", listed[1]);
                Assert.EndsWith(" - other.ldt", filtered.Single());
            }
            finally
            {
                foreach (string backup in backups)
                {
                    File.Delete(backup);
                }
            }
        }
    }
}
