/*
 * Saves the MCU cycle settings to an XML file from one window and loads them into a new one. It
 * also checks the messages NIT validation gives for a missing value and for a cycle that does not
 * add up, and runs the wake-up symbol test into its console. The first two tests share the values
 * in Cycle, which Fill writes into the form.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FlexrRayAnalyzer.Tests
{
    public class McuConfigFileAndTestRunTests
    {
        // A consistent cycle: 10 static slots of 20, offsets 5 and 2, 50 minislots of 4,
        // symbol window 10 and NIT 88 make 500 macroticks; the NIT for the MCU is 412.
        static readonly string[,] Cycle = {
            { "textBoxNumberOfStaticSlots", "10" }, { "textBoxStaticSlot", "20" }, { "textBoxActionPointOffset", "5" },
            { "textBoxMinislotActionPointOffset", "2" }, { "textBoxNumberOfMinislots", "50" }, { "textBoxMinislot", "4" },
            { "textBoxSymbolWindow", "10" }, { "textBoxNIT", "88" }, { "textBoxMacroPerCycle", "500" },
            { "textBoxColdstartAttempts", "8" }, { "textBoxMCUMicroPerCycle", "200000" }, { "textBoxFrameIDFilter", "7" } };

        static void Fill(App app)
        {
            // Each row of Cycle is a text box name and the value written into that box.
            for (int i = 0; i < Cycle.GetLength(0); i++)
            {
                var box = app.Get<TextBox>(Cycle[i, 0]);
                string text = Cycle[i, 1];
                Ui.Run(() => { box.Text = text; });
            }
        }

        [Fact]
        public void SavedMcuConfigurationLoadsBackIntoTheFormAndRecomputesTheNit()
        {
            string file = Path.Combine(Path.GetTempPath(), "mcu-config-" + System.Guid.NewGuid() + ".xml");
            try
            {
                using (var app = new App())
                {
                    Fill(app);
                    // The bit rate index and the reject-null box are saved as well, so loading
                    // must restore settings that are not text boxes.
                    Ui.Run(() => { app.Get<ComboBox>("comboBoxBitRate").SelectedIndex = 1; app.Get<CheckBox>("checkBoxRejectNull").Checked = true; });
                    var r = app.MenuBegin("saveMCUConfigToolStripMenuItem");
                    Ui.AnswerFileDialog(file);
                    Ui.End(r);
                }
                Assert.True(File.Exists(file));
                // This is a second App instance, so the values checked below can only have come
                // from loading the file.
                using (var app = new App())
                {
                    var r = app.MenuBegin("loadMCUConfigToolStripMenuItem");
                    Ui.AnswerFileDialog(file);
                    Ui.End(r);
                    for (int i = 0; i < Cycle.GetLength(0); i++)
                        Assert.Equal(Cycle[i, 1], Ui.Run(() => app.Get<TextBox>(Cycle[i, 0]).Text));
                    Assert.Equal(1, Ui.Run(() => app.Get<ComboBox>("comboBoxBitRate").SelectedIndex));
                    Assert.True(Ui.Run(() => app.Get<CheckBox>("checkBoxRejectNull").Checked));
                    // textBoxNITMCU is not part of Cycle, so the 412 it shows was set when the
                    // file was loaded.
                    Assert.Equal("412", Ui.Run(() => app.Get<TextBox>("textBoxNITMCU").Text));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void NitCalculationReportsAMissingValueAndACycleThatDoesNotAddUp()
        {
            using (var app = new App())
            {
                // Validation runs before Fill, so textBoxNIT is still empty and the missing gdNIT
                // is reported.
                var r = Ui.Begin(() => app.Raise("textBoxNIT", "OnValidated"));
                Assert.Contains("gdNIT not defined", Ui.AnswerMessageBox());
                Ui.End(r);

                Fill(app);
                var macroPerCycle = app.Get<TextBox>("textBoxMacroPerCycle");
                // With 600 the values no longer add up to macroPerCycle, so validating the symbol
                // window reports the mismatch, while textBoxNITMCU still reads 412.
                Ui.Run(() => { macroPerCycle.Text = "600"; });
                r = Ui.Begin(() => app.Raise("textBoxSymbolWindow", "OnValidated"));
                Assert.Contains("n + symbolWindow + NIT != macroPerCycle", Ui.AnswerMessageBox());
                Ui.End(r);
                Assert.Equal("412", Ui.Run(() => app.Get<TextBox>("textBoxNITMCU").Text));
            }
        }

        [Fact]
        public void RunTestWritesTheWakeupSymbolTestToTheConsoleAndClearEmptiesIt()
        {
            using (var app = new App())
            {
                // The private method is invoked before the run-test controls are used, and no
                // board is paired in this test.
                app.Call("enableAndDisableControlsAfterPairing");
                var tests = app.Get<TreeView>("treeViewTests");
                var console = app.Get<RichTextBox>("richTextBoxTestConsole");

                // Running with no test selected is refused with a message.
                var r = app.ClickBegin("buttonRunTest");
                Assert.Contains("Please select a test!", Ui.AnswerMessageBox());
                Ui.End(r);

                Ui.Run(() => { tests.SelectedNode = tests.Nodes["WakeUpSymbolTest"]; });
                app.Click("buttonRunTest");
                // The console output ends with the 50-bit gdWakeupSymbolRxLow line and begins with
                // the parameter introduction.
                Ui.WaitFor(() => console.Text.Contains("gdWakeupSymbolRxLow is: 50 bits"), "the end of the wake-up symbol test");
                Assert.StartsWith("This test tried to obtain parameters:", Ui.Run(() => console.Text));

                app.Click("buttonClear");
                Assert.Equal("", Ui.Run(() => console.Text));
            }
        }
    }
}
