using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static FlexrRayAnalyzer.Tests.DatabaseTests;

namespace FlexrRayAnalyzer.Tests
{
    /// <summary>Target, pairing, MCU configuration and start-up, monitoring, frame data, task manager.</summary>
    public class McuBoardTests
    {
        public McuBoardTests()
        {
            StandIns.Database();
            StandIns.Board();
        }

        [Fact]
        public void TargetDialogSetsTheAddressAndPortTheConnectionUsesAndCancelKeepsThem()
        {
            using (var app = new App())
            {
                app.Target("127.0.0.2", 40123);
                var config = app.Get<Configuration>("config");
                Assert.Equal("127.0.0.2:40123", config.targetIP + ":" + config.targetPort);

                // Closing the dialog with buttonCancel must leave the address and port from the
                // first call untouched, even though different values were entered this time.
                app.Target("127.0.0.3", 1, "buttonCancel");
                Assert.Equal("127.0.0.2:40123", config.targetIP + ":" + config.targetPort);
            }
        }

        [Fact]
        public void ConnectingPairsWithTheBoardAddsItsFpgaControllersAndGoesOnline()
        {
            using (var app = new App())
            {
                // The mark is taken before connecting, so the comparison below sees only what
                // pairing sent: exactly RX 01 and RX 02, with no other RX line.
                int mark = StandIns.BoardMark;
                app.Connect();
                Assert.Equal("PAIRED", app.State);
                Assert.Equal(new[] { "FGPA_Controller1", "FGPA_Controller2" }, Nodes(app, "FPGAControllers"));
                // Once paired, connecting is disabled and the FPGA manager is enabled.
                Assert.False(Ui.Run(() => app.Get<ToolStripMenuItem>("connectToolStripMenuItem").Enabled));
                Assert.True(Ui.Run(() => app.Get<ToolStripMenuItem>("showFpgaManagertoolStripMenuItem").Enabled));
                Assert.Equal(new[] { "RX 01", "RX 02" }, StandIns.BoardLines(mark).Where(l => l.StartsWith("RX")).ToArray());
            }
        }

        [Fact]
        public void AFailedConnectionAttemptIsReportedAndConnectingAgainPairs()
        {
            using (var app = new App())
            {
                // Binding to port 0 lets the operating system pick a free port, and stopping the
                // listener at once leaves a port that nothing listens on, so the connection is
                // refused.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                app.Target("127.0.0.1", closedPort);
                var r = app.MenuBegin("connectToolStripMenuItem");
                // The failure is reported in a message box, and afterwards the status label still
                // reads Offline and the state is still IDLE.
                Assert.Contains("Connection attempt failed!", Ui.AnswerMessageBox());
                Ui.End(r);
                var status = app.Get<ToolStripStatusLabel>("toolStripStatusLabelMCUStatus");
                Assert.Equal("Offline|IDLE", Ui.Run(() => status.Text) + "|" + app.State);

                // A fresh attempt after the failure still reaches PAIRED.
                app.Connect();
                Assert.Equal("PAIRED", app.State);
            }
        }

        [Fact]
        public void AReplyLongerThanOneReadIsOneCommandAndDisposeEndsTheClientsThreadsAndConnection()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var received = new List<Command>();
                // The listener plays the board, and AcceptTcpClient below waits until this client
                // connects.
                var client = new Client(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port, null);
                client.DataReceived += (s, c) => { lock (received) received.Add(c); };
                client.StartReceiver();
                using (var board = listener.AcceptTcpClient())
                {
                    // A task list of 300 tasks (1500 bytes) in one reply.
                    byte[] reply = new[] { (byte)9 }.Concat(Enumerable.Repeat(System.Text.Encoding.UTF8.GetBytes("Task|"), 300).SelectMany(b => b)).ToArray();
                    // The reply goes out in a single write of 1501 bytes: command byte 9 followed
                    // by 300 copies of the five bytes "Task|". The expected data length is
                    // therefore 1500, because the command byte is not counted in it.
                    board.GetStream().Write(reply, 0, reply.Length);
                    Ui.WaitFor(() => { lock (received) return received.Count > 0; }, "the reply");
                    // The pause gives a second command time to appear if the reply had been split,
                    // so a count of 1 shows that the reply was joined into one command.
                    Thread.Sleep(500);
                    lock (received) Assert.Equal("1 9 1500", received.Count + " " + received[0].command + " " + received[0].data.Length);

                    client.Dispose();
                    // Reflection reads the private _receiver and _sender fields and then the
                    // private _thread field inside each of them. Both threads must end within five
                    // seconds of Dispose.
                    var threads = new[] { "_receiver", "_sender" }.Select(f => typeof(Client).GetField(f, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(client))
                        .Select(o => (Thread)o.GetType().GetField("_thread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o)).ToArray();
                    Assert.All(threads, t => Assert.True(t.Join(5000)));
                    // The timeout keeps the read from blocking forever, and a read of 0 bytes
                    // means end of stream, so the client has closed its side of the connection.
                    board.ReceiveTimeout = 5000;
                    Assert.Equal(0, board.GetStream().Read(new byte[1], 0, 1));
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void ConfiguringTheMcuSendsTheFormsWordsAndAStartupFrameLetsColdstartActivateItUntilHaltAfterWhichItIsConfiguredAgain()
        {
            // The frame keeps its slot and no startup frame is chosen, which is why the first
            // coldstart attempt below is refused.
            using (var app = Paired(null, false))
            {
                int mark = StandIns.BoardMark;
                Configure(app);
                var rx = StandIns.BoardLines(mark).Where(l => l.StartsWith("RX")).ToList();
                // Word 0: coldstart attempts 8, allow passive to active 5 (the Gateway ECU), channels A and B;
                // word 8: macro per cycle and sync node max; word 13: static slot and their number;
                // word 18: no dynamic slots (129), no FIFO, last buffer 1.
                uint[] config = Words(rx[0]);
                // The configuration line carries 21 big-endian words, that is 84 bytes after the
                // command byte.
                Assert.Equal(21, config.Length);
                Assert.Equal(new uint[] { 0x0C054000, 0x00081388, 0x003C0032, 0x00018181 }, new[] { config[0], config[8], config[13], config[18] });
                // Slot package: controller row 1 and two slots, then one word per MCU frame (slot, 16-bit words, channels, cycle code, MCU slot);
                // then one continuous transmit definition per frame.
                Assert.Equal(new uint[] { 0x102, 0x081C2001, 0x085C4005 }, Words(rx[1]));
                // After the configuration and the slot package come one RX 05 per MCU frame, then
                // RX 06 and RX 07. Configure waits for RX 07.
                Assert.Equal(new[] { "RX 05 08 00 00 00 00 00 00 00 00 00", "RX 05 10 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00", "RX 06", "RX 07" }, rx.Skip(2).ToArray());
                Assert.Equal(new[] { "GatewayStatus_S[1]_B[0]_P[1]", "GatewayDiag_S[5]_B[1]_P[4]" }, Ui.Run(() => app.Get<ComboBox>("comboBoxMCUFrameSelection").Items.Cast<object>().Select(o => o.ToString()).ToArray()));

                var r = app.MenuBegin("mCUColdstartToolStripMenuItem");
                Assert.Contains("A startup frame needs to be defined", Ui.AnswerMessageBox());
                Ui.End(r);
                // The refused coldstart leaves the state at WAKEUP_POSSIBLE, so configuring does
                // not have to be repeated.
                Assert.Equal("WAKEUP_POSSIBLE", app.State);

                // Choosing index 2 of the startup/sync combo on the first row defines the startup
                // frame that lets Start reach MCU_FR_ACTIVE.
                SelectRow(app, 0);
                Choose(app, "comboBoxEditorMCUStartupSync", 2);
                Start(app);
                Assert.True(Ui.Run(() => app.Get<ToolStripMenuItem>("mCUHaltToolStripMenuItem").Enabled));

                mark = StandIns.BoardMark;
                app.Menu("mCUHaltToolStripMenuItem");
                // Halting returns the state to PAIRED_AND_FIBEX_LOADED, disables the data panel
                // and enables configuration again, and the board then receives RX 0C.
                Assert.Equal("PAIRED_AND_FIBEX_LOADED", app.State);
                Assert.False(Ui.Run(() => app.Get<Panel>("panelMCUData").Enabled));
                Assert.True(Ui.Run(() => app.Get<ToolStripMenuItem>("mcuConfigureFlexrayControllerToolStripMenuItem").Enabled));
                Ui.WaitFor(() => StandIns.BoardLines(mark).Contains("RX 0C"), "the halt command at the board");

                // Configured again with an FPGA row before a third MCU row: one transmit definition per MCU row.
                app.Click("buttonEditorAddFPGA");
                app.Click("buttonEditorAddMCU");
                mark = StandIns.BoardMark;
                Configure(app);
                Assert.Equal(3, StandIns.BoardLines(mark).Count(l => l.StartsWith("RX 05")));
                // Joining after the second configuration reaches MCU_FR_ACTIVE, just as the
                // coldstart did.
                app.Menu("mCUJoinToolStripMenuItem");
                Ui.WaitFor(() => app.State == "MCU_FR_ACTIVE", "the MCU join");
            }
        }

        [Fact]
        public void ConfiguringTheMcuWithNoMcuRowEndsInWakeupPossible()
        {
            using (var app = Loaded())
            {
                // Only an FPGA row exists, so the MCU has no frames to define.
                app.Click("buttonEditorAddFPGA");
                app.Connect();
                int mark = StandIns.BoardMark;
                Configure(app);
                // Only the first five characters of each line are compared. The sequence holds no
                // RX 05 transmit definition, because there is no MCU row.
                Assert.Equal(new[] { "RX 03", "RX 04", "RX 06", "RX 07" }, StandIns.BoardLines(mark).Where(l => l.StartsWith("RX")).Select(l => l.Substring(0, 5)).ToArray());
            }
        }

        [Fact]
        public void FrameDataForASlotAbove255IsRefusedWhenTooLongOrNotHexAndOtherwiseSentAndMonitored()
        {
            // A unique name in the temp folder keeps separate runs apart, and the finally block
            // deletes the file even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "monitoring-" + Guid.NewGuid() + ".csv");
            try
            {
                using (var app = Paired("300", true))
                {
                    Configure(app);
                    // Several thousand simulated slot 8 rows wait in the queue when the MCU starts.
                    var receiveEight = typeof(EnteringForm).GetMethod("receiveEight", BindingFlags.Instance | BindingFlags.NonPublic);
                    // receiveEight is private, so it is called through reflection, 5000 times with
                    // a null argument. This fills the queue before the MCU starts.
                    for (int i = 0; i < 5000; i++) receiveEight.Invoke(app.Form, new object[] { null });
                    Start(app);
                    var data = app.Get<TextBox>("textBoxMCUDataMonitoring");
                    // The selected frame's payload is 8 bytes, so 10 bytes of hex are too long,
                    // and the refused input leaves the box empty.
                    Assert.Equal("8", Text(app, "labelMCUDataLength"));
                    Assert.Contains("longer than the defined payload length", app.TypeAnswered("textBoxMCUDataMonitoring", "0102030405060708090A"));
                    Assert.Equal("", Ui.Run(() => data.Text));
                    Assert.Contains("non-hexadecimal", app.TypeAnswered("textBoxMCUDataMonitoring", "0A0B0C0G"));

                    int mark = StandIns.BoardMark;
                    // The four bytes typed here are padded with zeros to the 8-byte payload.
                    app.Type("textBoxMCUDataMonitoring", "0A0B0C0D");
                    app.Click("buttonSend");
                    // Slot 300, cycle code 1 from bit 11, four 16-bit words from bit 18, then the 8 payload bytes.
                    Ui.WaitFor(() => StandIns.BoardLines(mark).Contains("RX 09 00 10 09 2C 0A 0B 0C 0D 00 00 00 00"), "the frame data at the board");

                    var grid = app.Get<DataGridView>("dataGridViewMonitoring");
                    DataGridViewRow row = null;
                    // Column 3 holds the slot ID as a string, and Equals compares it by value
                    // because the cell is typed as object.
                    Ui.WaitFor(() => (row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => "300".Equals(x.Cells[3].Value))) != null, "the slot 300 record in the monitoring grid");
                    // Columns 3, 4, 7, 9 and 10 are slot ID, channel, dynamic, payload and ECU, in
                    // the same order as the CSV header below. The ECU column is empty.
                    Assert.Equal("300|A or B|Yes|0A0B0C0D00000000|", Ui.Run(() => string.Join("|", new[] { 3, 4, 7, 9, 10 }.Select(i => row.Cells[i].Value))));

                    // Pausing turns the label to Start, and sampling the row count twice, 1.5 s
                    // apart, shows that no rows are added while paused.
                    app.Click("buttonStartPause");
                    Assert.Equal("Start", Text(app, "labelStartPause"));
                    Thread.Sleep(1500);
                    int count = Ui.Run(() => grid.Rows.Count);
                    Thread.Sleep(1500);
                    Assert.Equal(count, Ui.Run(() => grid.Rows.Count));

                    // Switching to relative time hides column 0 (timestamp) and shows column 1
                    // (delta).
                    app.Click("buttonAbsoluteRelative");
                    Assert.Equal("Delta time|False|True", Text(app, "labelAbsoluteRelative") + "|" + Ui.Run(() => grid.Columns[0].Visible + "|" + grid.Columns[1].Visible));

                    var r = app.ClickBegin("buttonSave");
                    Ui.AnswerFileDialog(file);
                    Ui.End(r);
                    // The file has one header line plus one line per grid row. Every field, the
                    // last one included, is followed by ';', so the empty ECU field makes each
                    // line end in ';;'.
                    var lines = File.ReadAllLines(file);
                    Assert.Equal("TIMESTAMP;DELTA;SLOT STATE;SLOT ID;CHANNEL;NIT;CAS;DYNAMIC;CYCLE;PAYLOAD;ECU;", lines[0]);
                    Assert.Equal(count, lines.Length - 1);
                    Assert.Single(lines, l => l.Contains(";300;A or B;No;No;Yes;") && l.EndsWith(";0A0B0C0D00000000;;"));

                    // Selecting only the slot 300 row makes it the one that buttonDeleteRecord
                    // removes.
                    Ui.Run(() => { grid.ClearSelection(); row.Selected = true; });
                    app.Click("buttonDeleteRecord");
                    Assert.Equal(count - 1, Ui.Run(() => grid.Rows.Count));
                    Assert.DoesNotContain(Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[3].Value).ToArray()), v => "300".Equals(v));

                    // Deleting while monitoring runs, with its thread waiting for the busy UI thread to add rows.
                    app.Click("buttonStartPause");
                    var first = Ui.Run(() => grid.Rows[0]);
                    // A row taken out of the grid has a null DataGridView, and that null is what
                    // the next assertion checks.
                    Ui.End(Ui.Begin(() => { Thread.Sleep(500); grid.ClearSelection(); first.Selected = true; app.Click("buttonDeleteRecord"); }));
                    Assert.Null(Ui.Run(() => first.DataGridView));
                    app.Click("buttonStartPause");

                    // This is the form's private stopwatch. After the reset, its elapsed time must
                    // be below the value read just before.
                    var watch = app.Get<Stopwatch>("stopWatch");
                    long before = watch.ElapsedMilliseconds;
                    app.Click("buttonResetTime");
                    Assert.True(watch.ElapsedMilliseconds < before);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TaskManagerShowsTheTaskListTheBoardSends()
        {
            using (var app = new App())
            {
                app.Connect();
                app.Menu("mCUTaskManagertoolStripMenuItem");
                var tasks = app.Get<TaskManager>("taskManagerForm");
                // The task list arrives from the board after the menu action, so the check waits
                // until three nodes exist.
                Ui.WaitFor(() => tasks.treeViewTasks.Nodes.Count == 3, "the task list");
                Assert.Equal(new[] { "IdleTask", "MonitoringTask", "CommTask" }, Ui.Run(() => tasks.treeViewTasks.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            }
        }

        // ---- driving the window ----

        /// <summary>
        /// The FIBEX file loaded, the Gateway ECU mapped to the MCU, its two frames copied into the transmit grid
        /// (the first one optionally moved to another slot and made the startup frame), and the board paired.
        /// </summary>
        static App Paired(string firstSlot, bool startupFrame)
        {
            var app = Loaded();
            Choose(app, "comboBoxMCUECUMapping", 1);
            app.Click("buttonEditorCopy");
            SelectRow(app, 0);
            // A slot ID is typed only when one is given; otherwise the first frame keeps its slot
            // from the grid.
            if (firstSlot != null) app.Type("textBoxEditorMCUSlotId", firstSlot);
            if (startupFrame) Choose(app, "comboBoxEditorMCUStartupSync", 2);
            app.Connect();
            return app;
        }

        static void Configure(App app)
        {
            int mark = StandIns.BoardMark;
            app.Menu("mcuConfigureFlexrayControllerToolStripMenuItem");
            // Configuring counts as finished only when the state is WAKEUP_POSSIBLE and RX 07, the
            // last command of the sequence, has appeared since the mark.
            Ui.WaitFor(() => app.State == "WAKEUP_POSSIBLE" && StandIns.BoardLines(mark).Contains("RX 07"), "the MCU configuration to end in WAKEUP_POSSIBLE");
        }

        static void Start(App app)
        {
            var panel = app.Get<Panel>("panelMCUData");
            app.Menu("mCUColdstartToolStripMenuItem");
            // Start needs a prior Configure and a startup frame. It waits for both the state and
            // the enabled data panel, because data can only be sent once the panel is enabled.
            Ui.WaitFor(() => app.State == "MCU_FR_ACTIVE" && panel.Enabled, "the MCU start-up");
        }

        /// <summary>The big-endian words after the command byte of a logged "RX ..." line.</summary>
        static uint[] Words(string line)
        {
            // Skip(2) drops "RX" and the command byte, and each remaining token is parsed as hex.
            var bytes = line.Split(' ').Skip(2).Select(b => Convert.ToUInt32(b, 16)).ToArray();
            // For example, "RX 05 0C 05 40 00" gives 0x0C054000. Bytes left over after the last
            // whole word are dropped by the integer division.
            return Enumerable.Range(0, bytes.Length / 4).Select(i => bytes[4 * i] << 24 | bytes[4 * i + 1] << 16 | bytes[4 * i + 2] << 8 | bytes[4 * i + 3]).ToArray();
        }
    }
}
