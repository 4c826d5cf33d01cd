using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static FlexrRayAnalyzer.Tests.DatabaseTests;

namespace FlexrRayAnalyzer.Tests
{
    /// <summary>FPGA manager, FPGA frame data, FPGA design.</summary>
    public class FpgaBoardTests
    {
        public FpgaBoardTests()
        {
            StandIns.Database();
        }

        [Fact]
        public void FpgaManagerSendsTheParameterWordsAndFramesAndColdstartsAndHaltsTheController()
        {
            using (var app = Loaded())
            {
                var manager = Prepare(app, 0);
                var status = Part<Label>(manager, "labelFPGAControllerStatus");
                var frames = app.Get<ComboBox>("comboBoxFPGAFrameSelection");
                var data = app.Get<Panel>("panelFPGAData");
                // A coldstart before the frames are configured is refused and leaves the data panel as it was.
                Assert.Contains("Frame configuration must be sent before trying to coldstart!", ExecuteAnswered(manager, 2));
                Assert.Equal(0, Ui.Run(() => frames.Items.Count));
                Assert.False(Ui.Run(() => data.Enabled));
                // The frame list is changed on the UI thread, also when the board's reply brings the change.
                int uiThread = Ui.Run(() => Thread.CurrentThread.ManagedThreadId);
                bool offUiThread = false;
                Ui.Run(() => { frames.SelectedIndexChanged += (s, e) => offUiThread |= Thread.CurrentThread.ManagedThreadId != uiThread; });
                Ui.Run(() => { app.Get<ComboBox>("comboBoxBitRate").SelectedIndex = 2; });
                // Distinct values 101..119 in the FPGAs columns, in table order after ECUMapping.
                Rows("UPDATE FPGAs SET pMicroPerCycle = 101, pAllowPassiveToActive = 102, pdListenTimeout = 103, pdCASRxLowMax = 104, pWakeupPattern = 105, " +
                    "pMicroInitialOffsetA = 106, pMicroInitialOffsetB = 107, pMacroInitialOffsetA = 108, pMacroInitialOffsetB = 109, pOffsetCorrectionOut = 110, " +
                    "pRateCorrectionOut = 111, pExternOffsetCorrection = 112, pExternRateCorrection = 113, pClusterDriftDamping = 114, pDecodingCorrection = 115, " +
                    "pdAcceptedStartupRange = 116, pdMaxDrift = 117, pDelayCompensationA = 118, pDelayCompensationB = 119 WHERE Id = 0");

                int mark = StandIns.BoardMark;
                Execute(manager, 0);
                Ui.WaitFor(() => status.Text == "Parameters Configured", "the parameters confirmation");
                // The words in the order FPGAStatusForm adds them; cluster values from Data/network.xml, bit rate 2 gives 4 and 7.
                Assert.Equal("RX 0E 00 " + Words(4, 50, 5000, 60, 4981, 117, 116, 108, 109, 101, 110, 111, 4, 114, 9, 107, 106, 115, 118, 119,
                    7, 104, 60, 180, 55, 59, 301, 105, 103, 8, 10, 14, 102, 112, 113), Received(mark, "0E"));

                // With a pool of one connection, each frame's trigger lookup needs the one before it given back.
                string connection = (string)Properties.Settings.Default["FlexRayDBConnectionString"];
                Properties.Settings.Default["FlexRayDBConnectionString"] = connection + ";Max Pool Size=1;Connect Timeout=3";
                try
                {
                    mark = StandIns.BoardMark;
                    Execute(manager, 1);
                    Assert.Equal("Parameters and Frames Configured", Ui.Run(() => status.Text));
                    // Word 0: slot | length << 16 | startup-sync << 24 | both channels << 26 | trigger << 28, then the trigger words and the data.
                    Assert.Equal(new[] { "RX 0F 00 " + Words(0x1F080003) + " A1 B2 00 00 00 00 00 00",
                        "RX 0F 00 " + Words(0x6C100007, 1200 | 5 << 16) + string.Concat(Enumerable.Repeat(" 00", 16)) },
                        Lines(mark, "RX 0F", 2));
                }
                finally
                {
                    Properties.Settings.Default["FlexRayDBConnectionString"] = connection;
                }

                Execute(manager, 2);
                Ui.WaitFor(() => status.Text == "Active", "the coldstart confirmation");
                Assert.Equal(new object[] { "BrakeStatus_S[3]_B[0]_P[1]", "WheelSpeeds_S[7]_B[0]_P[2]" }, Ui.Run(() => frames.Items.Cast<object>().ToArray()));
                Assert.True(Ui.Run(() => data.Enabled));
                Assert.False(offUiThread);

                mark = StandIns.BoardMark;
                Execute(manager, 4);
                Assert.Equal("Stopped", Ui.Run(() => status.Text));
                Assert.Equal("RX 13 00", Received(mark, "13"));
                Assert.False(Ui.Run(() => data.Enabled));
            }
        }

        [Fact]
        public void FpgaFrameDataGoesToTheBoardForTheFramesControllerAndTooLongDataIsRefused()
        {
            using (var app = Loaded())
            {
                var manager = Prepare(app, 1);
                var status = Part<Label>(manager, "labelFPGAControllerStatus");
                Execute(manager, 0);
                Ui.WaitFor(() => status.Text == "Parameters Configured", "the parameters confirmation");
                Execute(manager, 1);
                Execute(manager, 2);
                Ui.WaitFor(() => status.Text == "Active", "the coldstart confirmation");

                Choose(app, "comboBoxFPGAFrameSelection", 1);
                Assert.Equal("16", Text(app, "labelFPGADataLength"));

                Assert.Contains("The data is longer than the defined payload length!", app.TypeAnswered("textBoxFPGADataMonitoring", new string('A', 34)));
                Assert.Equal("", Text(app, "textBoxFPGADataMonitoring"));

                app.Type("textBoxFPGADataMonitoring", "DEADBEEF0102");
                int mark = StandIns.BoardMark;
                app.Click("buttonFPGASend");
                // Controller index 1 (FGPA_Controller2), word = slot 7 | 16 bytes << 11, then the data padded to 16 bytes.
                Assert.Equal("RX 10 01 " + Words(7 | 16 << 11) + " DE AD BE EF 01 02" + string.Concat(Enumerable.Repeat(" 00", 10)), Received(mark, "10"));
            }
        }

        [Fact]
        public void FpgaDesignIsSentPacketByPacketAndLoadingFromFlashFailsOnlyBeforeAnUpload()
        {
            // The board stand-in remembers an upload for its whole life, so the failing load comes first.
            string file = Path.Combine(Path.GetTempPath(), "design-" + Guid.NewGuid() + ".rbf");
            byte[] design = Enumerable.Range(0, 600).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(file, design);
            try
            {
                using (var app = new App())
                {
                    app.Connect();
                    var r = app.MenuBegin("fPGALoadConfigFromFlash");
                    // Answered after a reader's pause, in which Mono raises Idle inside the message's modal loop.
                    Ui.WaitForWindow(f => f.GetType().Name == "MessageBoxForm", "a message box");
                    Thread.Sleep(1000);
                    Assert.Contains("Target reported configuration failure!", Ui.AnswerMessageBox());
                    Ui.End(r);
                    // The loading window is gone once the message is answered, and the upload opens a new one.
                    var loading = app.Get<LoadingWindow>("loadingWindow");
                    Ui.WaitFor(() => !Application.OpenForms.OfType<LoadingWindow>().Any(f => f.Visible), "the loading window to close", 5000);

                    int mark = StandIns.BoardMark;
                    r = app.MenuBegin("fPGASendConfigFileToolStripMenuItem");
                    Ui.AnswerFileDialog(file);
                    Ui.End(r);
                    Assert.False(Ui.Run(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")));
                    Assert.NotSame(loading, app.Get<LoadingWindow>("loadingWindow"));
                    // Start: length 600 and 3 packets; then packets 1..3 of 256, 256 and 88 bytes, each answered with success (24).
                    var expected = new[] { "RX 18 00 00 02 58 00 03", "TX 18 00" }.Concat(Enumerable.Range(0, 3).SelectMany(p => new[] {
                        "RX 1A 00 0" + (p + 1) + " " + string.Join(" ", design.Skip(p * 256).Take(256).Select(b => b.ToString("X2"))), "TX 18 00" }));
                    Assert.Equal(expected, Lines(mark, "", 8));

                    mark = StandIns.BoardMark;
                    r = app.MenuBegin("fPGALoadConfigFromFlash");
                    Ui.End(r);
                    Assert.Equal(new[] { "RX 19", "TX 18 00" }, Lines(mark, "", 2));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        // ---- driving the FPGA manager ----

        /// <summary>
        /// Pairs with the board, maps BrakeControl to the given FPGA controller, copies its frames into the
        /// transmit grid (the first as startup frame with the Every Cycle trigger and data A1B2, the second with
        /// Macrotick and Cycle 1200/5) and opens the FPGA manager on that controller.
        /// </summary>
        static FPGAStatusForm Prepare(App app, int controller)
        {
            app.Connect();
            Rows("UPDATE FPGAs SET ECUMapping = 0");
            Select(app, "FPGAControllers", controller);
            Choose(app, "comboBoxFPGAECUMapping", 2);
            app.Click("buttonEditorCopy");
            SelectRow(app, 0);
            Use<ComboBox>(app, "comboBoxEditorFPGAStartupSync", c => c.SelectedIndex = 2);
            Use<RadioButton>(app, "radioButtonTriggerEveryCycle", b => b.Checked = true);
            app.Type("textBoxEditorFPGAData", "A1B2");
            SelectRow(app, 1);
            Use<RadioButton>(app, "radioButtonTriggerMacroAndCycle", b => b.Checked = true);
            app.Type("textBoxTriggerMacrotick", "1200");
            app.Type("textBoxTriggerCycle", "5");

            app.Menu("showFpgaManagertoolStripMenuItem");
            var manager = app.Get<FPGAStatusForm>("statusForm");
            Ui.Run(() => { manager.comboBoxFPGASelection.SelectedIndex = controller; });
            return manager;
        }

        /// <summary>Chooses an action in the manager and clicks its execute button.</summary>
        static void Execute(FPGAStatusForm manager, int action)
        {
            var actions = Part<ComboBox>(manager, "comboBoxFPGAActionSelection");
            Ui.Run(() => { actions.SelectedIndex = action; });
            Ui.Raise(Part<Button>(manager, "buttonExecuteFPGACommand"), "OnClick");
        }

        /// <summary>Like Execute, for an action the manager answers with a message box; returns the box's text after answering it.</summary>
        static string ExecuteAnswered(FPGAStatusForm manager, int action)
        {
            var actions = Part<ComboBox>(manager, "comboBoxFPGAActionSelection");
            Ui.Run(() => { actions.SelectedIndex = action; });
            var button = Part<Button>(manager, "buttonExecuteFPGACommand");
            var r = Ui.Begin(() => Ui.Raise(button, "OnClick"));
            string box = Ui.AnswerMessageBox();
            Ui.End(r);
            return box;
        }

        static T Part<T>(Form form, string name) where T : Control { return Ui.Run(() => (T)form.Controls.Find(name, true)[0]); }

        /// <summary>The board's log lines after mark that start with prefix, once there are at least count of them.</summary>
        static string[] Lines(int mark, string prefix, int count)
        {
            Ui.WaitFor(() => StandIns.BoardLines(mark).Count(l => l.StartsWith(prefix)) >= count, count + " board lines " + prefix, 10000);
            return StandIns.BoardLines(mark).Where(l => l.StartsWith(prefix)).ToArray();
        }

        /// <summary>The one message with this command byte the board received after mark.</summary>
        static string Received(int mark, string command) { return Lines(mark, "RX " + command, 1).Single(); }

        /// <summary>32-bit words as the board logs them: big-endian bytes in hex.</summary>
        static string Words(params long[] words)
        {
            return string.Join(" ", words.SelectMany(w => new[] { 24, 16, 8, 0 }.Select(s => ((w >> s) & 0xFF).ToString("X2"))));
        }
    }
}
