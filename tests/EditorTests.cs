/*
 * Tests single parts of the editor: loading files into Form1, refusing a damaged file, the
 * settings dialog, the serial number dialog and adding a lamp set. Sample writes a symmetry 2
 * file. Start builds the form while collecting the titles of the windows it opens. Several tests
 * change shared state, such as Properties.Settings, the licence file or the static Form1.Ldt.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LDTeditor.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// The licence file lives in the common application data folder, so the serial number test
        /// keeps any file already there and writes it back afterwards.
        /// </summary>
        private static readonly string LicenseFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LDTeditor\\key.lic";

        private static string Sample(string name, int lamps = 2)
        {
            // Symmetry 2 with four C planes 90° apart stores C0, C90 and C180. Three planes with
            // three G angles each give the nine values, listed plane by plane.
            return LdtFile.Write(name, 2, 4, new double[] { 0, 45, 90 }, new double[] { 300, 250, 0, 260, 200, 0, 280, 220, 0 }, lamps, 2000);
        }

        /// <summary>
        /// Starts the editor as the program does: its window shows itself and runs the licence
        /// check, whose message is answered.
        /// </summary>
        internal static Form1 Start()
        {
            Form1 editor = null;
            var titles = FormAccess.Answering(() => editor = new Form1());
            // The missing-registration message must appear, so these tests expect no valid licence
            // on the machine.
            Assert.Contains(Properties.Resources.msgMissingRegistration, titles);
            return editor;
        }

        [Fact]
        public void LoadFile_ShowsTheFileInTheTabsAndLeavesSavingLocked()
        {
            using (Form1 editor = Start())
            {
                editor.Call("LoadFile", Sample("shown"));

                Assert.True(editor.Get<TabControl>("tabMain").Enabled);
                Assert.Equal("Maker", editor.Get<TextBox>("txtManuf").Text);
                Assert.Equal("Test luminaire", editor.Get<TextBox>("txtLuminareName").Text);
                Assert.Equal("4", editor.Get<Label>("lblNumOfCPlanes").Text);
                Assert.Equal(600m, editor.Get<NumericUpDown>("numUDLuminareLenght").Value);
                // Replacing the comma lets the check pass under cultures that write 75,5.
                Assert.Equal("75.5", editor.Get<TextBox>("txtLumLightOutputRatio").Text.Replace(",", "."));
                Assert.EndsWith("= 1", editor.Get<Label>("lblNumOfStandardLampSets").Text);
                Assert.Equal(2m, editor.Get<LampSet>("lampSet1").NumUDNumberOflamps.Single().Value);
                // Without registration, both save buttons stay disabled after a load.
                Assert.False(editor.Get<ToolStripButton>("tsbtnSave").Enabled);
                Assert.False(editor.Get<ToolStripButton>("tsbtnSaveAs").Enabled);

                // A second load with 1500 lamps must show no window, and the lamp count box must
                // hold the full value.
                var titles = FormAccess.Answering(() => editor.Call("LoadFile", Sample("manylamps", 1500)));

                Assert.Empty(titles);
                Assert.Equal(1500m, editor.Get<LampSet>("lampSet1").NumUDNumberOflamps.Single().Value);
            }
        }

        [Fact]
        public void LoadFile_RefusesADamagedFileAndLogsTheException()
        {
            string path = Sample("damaged");
            // Keeping only the first ten lines cuts the file short of the data that LoadFile
            // reads.
            File.WriteAllLines(path, File.ReadAllLines(path).Take(10));
            // Pointing the log into the test folder lets the test check that the exception was
            // written there.
            ExceptionHandler.LogFilePath = Path.Combine(LdtFile.Folder, "exceptions.log");
            using (Form1 editor = Start())
            {
                var titles = FormAccess.Answering(() => editor.Call("LoadFile", path));

                Assert.Equal(new[] { Properties.Resources.msgBrokenFile }, titles);
                Assert.False(editor.Get<TabControl>("tabMain").Enabled);
                Assert.False(editor.Get<DataGridView>("dgvLuminousIntensity").Visible);
                Assert.True(File.Exists(ExceptionHandler.LogFilePath));
            }
        }

        [Fact]
        public void Settings_OkSavesTheChoices()
        {
            Properties.Settings settings = Properties.Settings.Default;
            // The current values are kept so the finally block can put them back.
            int days = settings.confBackUpDeleteTime;
            CheckState autoUpdate = settings.confAutoUpdate;
            try
            {
                using (Settings dialog = new Settings())
                {
                    dialog.Get<ComboBox>("cmbLanguage").SelectedIndex = 1;
                    dialog.Get<NumericUpDown>("numUDBackUpDays").Value = 30;
                    dialog.Get<CheckBox>("chkAutoUpdate").CheckState = CheckState.Unchecked;

                    dialog.Call("BtnOkClick", null, EventArgs.Empty);
                }

                // Selecting index 1 of cmbLanguage stores 1031 in confLanguage.
                Assert.Equal(1031, settings.confLanguage);
                Assert.Equal(30, settings.confBackUpDeleteTime);
                Assert.Equal(CheckState.Unchecked, settings.confAutoUpdate);
                Assert.True(Form1.IsSettingsChanged);
            }
            finally
            {
                // Language is set to 2057, and days and auto-update go back to the kept values.
                // Save then stores them for later runs.
                settings.confLanguage = 2057;
                settings.confBackUpDeleteTime = days;
                settings.confAutoUpdate = autoUpdate;
                settings.Save();
            }
        }

        [Fact]
        public void EnterSerialNumber_WritesKeyLicWhichAMadeUpKeyDoesNotPass()
        {
            // Any existing licence is read first and written back in the finally block, because
            // the test deletes the file to start unregistered.
            string kept = File.Exists(LicenseFile) ? File.ReadAllText(LicenseFile) : null;
            File.Delete(LicenseFile);
            try
            {
                using (EnterSerialNumber dialog = new EnterSerialNumber())
                using (Form1 editor = Start())
                {
                    TextBox[] fields = dialog.Get<TextBox[]>("_fields");
                    // With every field empty, OK shows only msgError and writes no licence file.
                    var refused = FormAccess.Answering(() => dialog.Call("BtnOkClick", null, EventArgs.Empty));
                    Assert.Equal(new[] { Properties.Resources.msgError }, refused);
                    Assert.False(File.Exists(LicenseFile));

                    fields[0].Text = "Ada";
                    fields[1].Text = "Lovelace";
                    fields[2].Text = "Engines Ltd";
                    fields[3].Text = "0123456789abcdef";
                    dialog.Call("BtnOkClick", null, EventArgs.Empty);

                    // The file joins the four fields with ☺, in the order of the fields array,
                    // with no line ending.
                    Assert.Equal("Ada☺Lovelace☺Engines Ltd☺0123456789abcdef", File.ReadAllText(LicenseFile));
                    // The key is made up, so CheckRegistration returns 2 for it, and after
                    // InitForm saving stays disabled.
                    Assert.Equal(2, editor.Call("CheckRegistration"));
                    editor.Call("InitForm");
                    Assert.False(editor.Get<ToolStripButton>("tsbtnSave").Enabled);
                }
            }
            finally
            {
                File.Delete(LicenseFile);
                if (kept != null)
                {
                    File.WriteAllText(LicenseFile, kept);
                }
            }
        }

        [Fact]
        public void AddLampSet_RefusesIncompleteEntriesAndAppendsACompleteSet()
        {
            // AddLampSet works on the shared Form1.Ldt, so a sample is read into it first, leaving
            // it with one lamp set.
            Form1.Ldt.ReadFile(Sample("lamps"));
            using (AddLampSet dialog = new AddLampSet())
            {
                // With the fields empty, Add shows msgError and the list keeps its single set.
                var refused = FormAccess.Answering(() => dialog.Call("BtnAddClick", null, EventArgs.Empty));
                Assert.Equal(new[] { Properties.Resources.msgError }, refused);
                Assert.Single(Form1.Ldt.LampSets);

                dialog.Get<NumericUpDown>("numUDNumberOfLamps").Value = 3;
                dialog.Get<TextBox>("txtTypeOfLamps").Text = "LED";
                dialog.Get<NumericUpDown>("numUDTotalLuminousFlux").Value = 4500;
                dialog.Get<TextBox>("txtColorAppearance").Text = "840";
                dialog.Get<TextBox>("txtColorRenderingGroup").Text = "1A";
                dialog.Get<NumericUpDown>("numUDWattage").Value = 38.5m;
                dialog.Call("BtnAddClick", null, EventArgs.Empty);
            }

            // A complete entry is appended at the end, so Last is the new set.
            LdtDescr.LampSet added = Form1.Ldt.LampSets.Last();
            Assert.Equal(2, Form1.Ldt.LampSets.Count);
            Assert.Equal(3, added.NumberOfLamps);
            Assert.Equal("LED", added.TypeOfLamps);
            Assert.Equal(4500d, added.TotalLuminousFluxOfLamps);
            Assert.Equal("1A", added.ColorRenderingGroup);
            Assert.Equal(38.5d, added.WattagingIncludingBallast);
        }
    }
}
