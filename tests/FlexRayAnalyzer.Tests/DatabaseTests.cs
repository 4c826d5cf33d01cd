/*
 * Drives the analyzer's main window through the UI-thread helpers and checks both the controls and
 * the SQL Server tables after each step. The constructor runs StandIns.Database before every test,
 * and most tests then load Data/network.xml through the menu and the file dialog via Loaded; their
 * later steps depend on that loaded state. Control changes go through Use, Choose and
 * TypeRejected, which raise the enter, leave and validated events around the change. Reads go
 * through Text, Boxes, Nodes and Grid, and database checks go through Rows. Each reader flattens
 * its values into pipe-joined strings, so they compare directly with constants such as Gateway,
 * Brake and Frames.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FlexrRayAnalyzer.Tests
{
    /// <summary>FIBEX import, tree, edits, ECU mapping, transmit editor.</summary>
    public class DatabaseTests
    {
        /// <summary>
        /// The folder of the test assembly. The Data files that Loaded and the other tests open are
        /// read from its Data subfolder.
        /// </summary>
        static readonly string Bin = Path.GetDirectoryName(typeof(DatabaseTests).Assembly.Location);

        // Data/network.xml as stored: cluster text boxes, ECUs rows (Id first) and Frames rows.
        const string Cluster = "MacroPerCycle=5000 Macrotick=1 ActionPointOffset=4 TSSTransmitter=9 MaxWithoutPassive=10 MaxWithoutFatal=14 " +
            "SyncNodeMax=8 NetworkManagement=2 OffsetCorrectionStart=4981 StaticSlot=50 NumberOfStaticSlots=60 PayloadLengthStatic=16 " +
            "Minislot=7 NumberOfMinislots=250 MinislotActionPointOffset=2 DynamicSlotIdlePhase=1 SymbolWindow=13 NIT=236 ColdstartAttempts=8 " +
            "ListenNoise=2 WakeupSymbolRxIdle=59 WakeupSymbolRxLow=55 WakeupSymbolRxWindow=301 WakeupSymbolTxIdle=180 WakeupSymbolTxLow=60";
        /// <summary>
        /// The first field is the Id, and the remaining 19 follow the order of EcuFields.
        /// Substring(2) drops the "0|" prefix so that the rest compares with the ECU text boxes.
        /// For example, OffsetCorrectionOut is the ninth field after the Id, which is 127.
        /// </summary>
        const string Gateway = "0|200000|5|401202|33|31|31|11|11|127|601|0|0|2|48|212|601|1|1|249";
        /// <summary>
        /// Second ECU row, Id 1. Its OffsetCorrectionOut, MaxDrift and LatestTx are 126, 602 and
        /// 245, and the typing test expects them to stay unchanged while row 0 is edited.
        /// </summary>
        const string Brake = "1|200000|6|401204|40|29|30|12|13|126|602|0|0|1|50|214|602|3|4|245";
        /// <summary>
        /// Columns: Id, short name, tree text, type, byte length, slot, source ECU, cycle period,
        /// base cycle, Mapping, MappingType, Channel, Monitored. The tree text matches the row's
        /// own slot, base cycle and period, for example S[3]_B[0]_P[1] for slot 3, base 0 and
        /// period 1.
        /// </summary>
        static readonly string[] Frames = {
            "0|GatewayStatus|GatewayStatus_S[1]_B[0]_P[1]|APPLICATION|8|1|Gateway|1|0|None|None|Both|No",
            "1|GatewayDiag|GatewayDiag_S[5]_B[1]_P[4]|APPLICATION|16|5|Gateway|4|1|None|None|Both|No",
            "2|BrakeStatus|BrakeStatus_S[3]_B[0]_P[1]|APPLICATION|8|3|BrakeControl|1|0|None|None|Both|No",
            "3|WheelSpeeds|WheelSpeeds_S[7]_B[0]_P[2]|APPLICATION|16|7|BrakeControl|2|0|None|None|Both|No" };
        // The ECU/MCU/FPGA text boxes in the column order of the ECUs table (FPGA boxes have no LatestTx).
        static readonly string[] EcuFields = { "MicroPerCycle", "AllowPassiveToActive", "ListenTimeout", "WakeupPattern", "MicroInitialOffsetA",
            "MicroInitialOffsetB", "MacroInitialOffsetA", "MacroInitialOffsetB", "OffsetCorrectionOut", "RateCorrectionOut", "ExternOffsetCorrection",
            "ExternRateCorrection", "ClusterDriftDamping", "DecodingCorrection", "AcceptedStartupRange", "MaxDrift", "DelayCompensationA",
            "DelayCompensationB", "LatestTx" };

        /// <summary>
        /// xUnit builds a new instance for every Fact, so StandIns.Database runs before each test
        /// and no test sees another test's rows.
        /// </summary>
        public DatabaseTests()
        {
            StandIns.Database();
        }

        [Fact]
        public void LoadFibexFillsTheClusterTheNitTheTablesTheTreeAndTheMappingCombos()
        {
            using (var app = Loaded())
            {
                // Rebuilds Cluster by reading the textBox for each key, for example
                // textBoxMacroPerCycle. The rebuilt string equals Cluster only if every box shows
                // exactly the value listed there.
                Assert.Equal(Cluster, string.Join(" ", Cluster.Split(' ').Select(p => p.Split('=')[0]).Select(k => k + "=" + Text(app, "textBox" + k))));
                Assert.Equal("4764", Text(app, "textBoxNITMCU"));
                // Rows returns each row as a pipe-joined string, so whole ECU rows compare with
                // the Gateway and Brake constants.
                Assert.Equal(new[] { Gateway, Brake }, Rows("SELECT * FROM ECUs ORDER BY Id"));
                Assert.Equal(Frames, Rows("SELECT * FROM Frames ORDER BY Id"));
                Assert.Equal(new[] { "0|VehicleSpeed|GatewayStatus|16|0|UInt16", "1|GatewayState|GatewayStatus|8|16|UInt8", "2|BrakePressure|BrakeStatus|12|0|UInt12",
                    "3|BrakeLightOn|BrakeStatus|1|12|Boolean", "4|DiagCounter|GatewayDiag|8|0|UInt8", "5|WheelSpeedFL|WheelSpeeds|16|0|UInt16",
                    "6|WheelSpeedFR|WheelSpeeds|16|16|UInt16" }, Rows("SELECT * FROM Signals ORDER BY Id"));
                // The Frames nodes show the tree-text column (index 2) of each row, in Id order.
                Assert.Equal(Frames.Select(f => f.Split('|')[2]), Nodes(app, "Frames"));
                Assert.Equal(new[] { "VehicleSpeed", "GatewayState", "BrakePressure", "BrakeLightOn", "DiagCounter", "WheelSpeedFL", "WheelSpeedFR" }, Nodes(app, "Signals"));
                Assert.Equal(new[] { "Gateway", "BrakeControl" }, Nodes(app, "ECUs"));
                // Both combos list "None" before the ECU names, so index 1 is Gateway and index 2
                // is BrakeControl. The mapping tests use these indexes.
                foreach (var combo in new[] { "comboBoxMCUECUMapping", "comboBoxFPGAECUMapping" })
                    Assert.Equal(new[] { "None", "Gateway", "BrakeControl" }, Ui.Run(() => app.Get<ComboBox>(combo).Items.Cast<object>().Select(o => o.ToString()).ToArray()));
                Assert.Equal("FIBEX_LOADED", app.State);

                // Cancelling the file dialog of a second load keeps all of it.
                var r = app.MenuBegin("loadFibexToolStripMenuItem");
                // MenuBegin does not wait for the menu handler. The handler is still blocked in
                // this dialog until Cancel is pressed and Ui.End waits for the handler to return.
                var dialog = Ui.WaitForWindow(f => f.GetType().Name == "DialogForm", "a file dialog");
                Ui.Run(() => dialog.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick());
                Ui.End(r);
                Assert.Equal(new[] { Gateway, Brake }, Rows("SELECT * FROM ECUs ORDER BY Id"));
                Assert.Equal(Frames, Rows("SELECT * FROM Frames ORDER BY Id"));
                Assert.Equal(7, Rows("SELECT Id FROM Signals").Count);
                // Counts of tree nodes under Frames, Signals and ECUs, in that order, after the
                // cancelled load.
                Assert.Equal(new[] { 4, 7, 2 }, new[] { "Frames", "Signals", "ECUs" }.Select(g => Nodes(app, g).Length));
                // Three items means "None" plus the two ECUs, with no duplicates added by the
                // second load.
                Assert.Equal(3, Ui.Run(() => app.Get<ComboBox>("comboBoxMCUECUMapping").Items.Count));
            }
        }

        [Fact]
        public void SignalGroupsLoadEveryOrderedSignalOneAfterAnotherWithAndWithoutPdus()
        {
            // Data/network.xml with the two signals of WheelSpeeds sent as one signal group, once
            // with the signal instances in the frame and once in a PDU the frame carries.
            string xml = File.ReadAllText(Path.Combine(Bin, "Data", "network.xml"));
            // Replace needs an exact text match, including the newline. If the data file's
            // formatting changes, these edits silently do nothing. The FL instance is dropped, and
            // the FR instance becomes a single group instance at bit 0.
            xml = xml.Replace("<fx:SIGNAL-INSTANCE ID=\"SI_WHEEL_SPEED_FL\"><fx:BIT-POSITION>0</fx:BIT-POSITION><fx:SIGNAL-REF ID-REF=\"SIG_WHEEL_SPEED_FL\"/></fx:SIGNAL-INSTANCE>\n", "")
                .Replace("<fx:SIGNAL-INSTANCE ID=\"SI_WHEEL_SPEED_FR\"><fx:BIT-POSITION>16</fx:BIT-POSITION><fx:SIGNAL-REF ID-REF=\"SIG_WHEEL_SPEED_FR\"/>",
                    "<fx:SIGNAL-INSTANCE ID=\"SI_WHEEL_SPEEDS\"><fx:BIT-POSITION>0</fx:BIT-POSITION><fx:SIGNAL-GROUP-REF ID-REF=\"SG_WHEEL_SPEEDS\"/>")
                .Replace("</fx:SIGNALS>", "</fx:SIGNALS>\n  <fx:SIGNAL-GROUPS><fx:SIGNAL-GROUP ID=\"SG_WHEEL_SPEEDS\"><ho:SHORT-NAME>WheelSpeeds</ho:SHORT-NAME><fx:ORDERED-SIGNALS>" +
                    "<fx:ORDERED-SIGNAL><fx:SIGNAL-REF ID-REF=\"SIG_WHEEL_SPEED_FL\"/></fx:ORDERED-SIGNAL><fx:ORDERED-SIGNAL><fx:SIGNAL-REF ID-REF=\"SIG_WHEEL_SPEED_FR\"/></fx:ORDERED-SIGNAL>" +
                    "</fx:ORDERED-SIGNALS></fx:SIGNAL-GROUP></fx:SIGNAL-GROUPS>");
            // A second variant is built from the edited text. Each frame's signal instances move
            // into a new PDU, and the frame then refers to that PDU at bit 0.
            var pdus = new System.Xml.XmlDocument();
            pdus.LoadXml(xml);
            var ns = new System.Xml.XmlNamespaceManager(pdus.NameTable);
            ns.AddNamespace("fx", "http://www.asam.net/xml/fbx");
            var pduList = pdus.CreateElement("fx", "PDUS", "http://www.asam.net/xml/fbx");
            pdus.SelectSingleNode("//fx:ELEMENTS", ns).AppendChild(pduList);
            foreach (System.Xml.XmlElement frame in pdus.SelectNodes("//fx:FRAME", ns))
            {
                var pdu = (System.Xml.XmlElement)pduList.AppendChild(pdus.CreateElement("fx", "PDU", "http://www.asam.net/xml/fbx"));
                pdu.SetAttribute("ID", "PDU_" + frame.GetAttribute("ID"));
                // AppendChild of a node that already has a parent removes it from that parent, so
                // the frame loses its SIGNAL-INSTANCES here.
                pdu.AppendChild(frame.SelectSingleNode("fx:SIGNAL-INSTANCES", ns));
                var instances = frame.AppendChild(pdus.CreateElement("fx", "PDU-INSTANCES", "http://www.asam.net/xml/fbx"));
                var instance = instances.AppendChild(pdus.CreateElement("fx", "PDU-INSTANCE", "http://www.asam.net/xml/fbx"));
                instance.AppendChild(pdus.CreateElement("fx", "BIT-POSITION", "http://www.asam.net/xml/fbx")).InnerText = "0";
                ((System.Xml.XmlElement)instance.AppendChild(pdus.CreateElement("fx", "PDU-REF", "http://www.asam.net/xml/fbx"))).SetAttribute("ID-REF", pdu.GetAttribute("ID"));
            }
            // Both variants must give the same result. The group's ordered signals are placed one
            // after another: FL is 16 bits long at position 0, so FR starts at 16.
            foreach (string file in new[] { xml, pdus.OuterXml })
            {
                // A unique temporary file per variant. The finally block deletes it even when an
                // assertion fails.
                string path = Path.Combine(Path.GetTempPath(), "network-" + Guid.NewGuid() + ".xml");
                File.WriteAllText(path, file);
                try
                {
                    // A fresh App instead of Loaded, because this test loads the temporary file
                    // rather than Data/network.xml.
                    using (var app = new App())
                    {
                        var r = app.MenuBegin("loadFibexToolStripMenuItem");
                        Ui.AnswerFileDialog(path);
                        Ui.End(r);
                        Assert.Equal(new[] { "WheelSpeedFL|WheelSpeeds|16|0|UInt16", "WheelSpeedFR|WheelSpeeds|16|16|UInt16" },
                            Rows("SELECT ShortName, FrameName, BitLength, BitPosition, Coding FROM Signals WHERE FrameName = 'WheelSpeeds' ORDER BY Id"));
                        // The group adds no extra rows, and the other frames' signals are still
                        // loaded, for seven rows in total.
                        Assert.Equal(7, Rows("SELECT Id FROM Signals").Count);
                        Assert.Equal(new[] { "VehicleSpeed", "GatewayState", "BrakePressure", "BrakeLightOn", "DiagCounter", "WheelSpeedFL", "WheelSpeedFR" }, Nodes(app, "Signals"));
                    }
                }
                finally { File.Delete(path); }
            }
        }

        [Fact]
        public void LoadFibexWithAMissingClusterFieldShowsTheParseErrorAndWritesNoRows()
        {
            using (var app = new App())
            {
                var r = app.MenuBegin("loadFibexToolStripMenuItem");
                // The error box is answered while the menu handler is still running, before Ui.End
                // waits for it.
                Ui.AnswerFileDialog(Path.Combine(Bin, "Data", "missing-field.xml"));
                Assert.Contains("Error while parsing LISTEN-NOISE", Ui.AnswerMessageBox());
                Ui.End(r);
                // A single row holding the three table counts. "0|0|0" means the failed parse
                // wrote nothing to any table.
                Assert.Equal("0|0|0", Rows("SELECT (SELECT COUNT(*) FROM ECUs), (SELECT COUNT(*) FROM Frames), (SELECT COUNT(*) FROM Signals)").Single());
                Assert.Empty(Nodes(app, "ECUs").Concat(Nodes(app, "Frames")).Concat(Nodes(app, "Signals")));
                // The failed load leaves the window in IDLE, not FIBEX_LOADED.
                Assert.Equal("IDLE", app.State);
            }
        }

        [Fact]
        public void SelectingEcuFrameAndSignalNodesShowsTheirStoredValues()
        {
            using (var app = Loaded())
            {
                Select(app, "ECUs", 1);
                Assert.True(Ui.Run(() => app.Get<Panel>("panelECUs").Visible));
                // ECU index 1 is BrakeControl, so the boxes must show the Brake row without its
                // Id.
                Assert.Equal(Brake.Substring(2), Boxes(app, "textBoxECU", EcuFields));

                Select(app, "Frames", 2);
                Assert.True(Ui.Run(() => app.Get<Panel>("panelFrame").Visible));
                Assert.Equal("BrakeStatus|APPLICATION|8|3|BrakeControl|1|0|Both", Boxes(app, "textBoxFrame", "ShortName", "FrameType", "ByteLength", "SlotID", "SourceECU", "CyclePeriod", "BaseCycle")
                    + "|" + Text(app, "comboBoxFrameChannel"));
                Assert.False(Ui.Run(() => app.Get<CheckBox>("checkBoxMonitored").Checked));
                // Only the four leading columns are read: name, bit length, bit position and
                // coding. Just the two signals of BrakeStatus are listed.
                Assert.Equal(new[] { "BrakePressure|12|0|UInt12", "BrakeLightOn|1|12|Boolean" }, Grid(app, "dataGridViewFrameSignals", 4));

                Select(app, "Signals", 6);
                Assert.True(Ui.Run(() => app.Get<Panel>("panelSignal").Visible));
                // Signal 6 is WheelSpeedFR. Its source-frame combo shows the frame's short name,
                // not the tree text.
                Assert.Equal("WheelSpeedFR|16|16|UInt16|WheelSpeeds", Boxes(app, "textBoxSignal", "ShortName", "BitLength", "BitPosition", "Coding") + "|" + Text(app, "comboBoxSignalSourceFrames"));
            }
        }

        [Fact]
        public void TypedEcuFpgaFrameAndSignalValuesAreWrittenToTheSelectedRowAndNonNumericInputBecomesZero()
        {
            using (var app = Loaded())
            {
                Select(app, "ECUs", 0);
                // ECU 0 is Gateway, so these edits go to ECUs row Id 0.
                app.Type("textBoxECULatestTx", "240");
                app.Type("textBoxECUOffsetCorrectionOut", "120");
                // "6O1" contains a letter O, so the box warns, shows 0 and stores 0 in pdMaxDrift.
                Assert.Contains("must be numerical", TypeRejected(app, "textBoxECUMaxDrift", "6O1"));
                Assert.Equal("0", Text(app, "textBoxECUMaxDrift"));
                // Gateway's 127, 601 and 249 become 120, 0 and 240, while BrakeControl's 126, 602
                // and 245 are left untouched.
                Assert.Equal(new[] { "120|0|240", "126|602|245" }, Rows("SELECT pOffsetCorrectionOut, pdMaxDrift, pLatestTx FROM ECUs ORDER BY Id"));
                Select(app, "ECUs", 1);
                // Moving away and back reloads the boxes from the table, which proves the values
                // were stored and not just left in the boxes.
                Select(app, "ECUs", 0);
                Assert.Equal("120|0|240", Boxes(app, "textBoxECU", "OffsetCorrectionOut", "MaxDrift", "LatestTx"));

                Select(app, "Frames", 3);
                app.Type("textBoxFrameByteLength", "32");
                Assert.Contains("must be numerical", TypeRejected(app, "textBoxFrameBaseCycle", "one"));
                Assert.Equal("32|0", Rows("SELECT ByteLength, BaseCycle FROM Frames WHERE Id = 3").Single());

                Select(app, "Signals", 3);
                app.Type("textBoxSignalBitPosition", "13");
                app.Type("textBoxSignalCoding", "Bit");
                // BitPosition changes from 12 to 13. Coding is stored as free text, so "Bit" is
                // accepted.
                Assert.Equal("BrakeLightOn|1|13|Bit", Rows("SELECT ShortName, BitLength, BitPosition, Coding FROM Signals WHERE Id = 3").Single());
                Select(app, "Frames", 3);
                Select(app, "Signals", 3);
                Assert.Equal("13|Bit", Boxes(app, "textBoxSignal", "BitPosition", "Coding"));

                // The test creates the FPGA nodes itself through FpgaControllers before it selects
                // one.
                FpgaControllers(app);
                Select(app, "FPGAControllers", 1);
                app.Type("textBoxFPGAMaxDrift", "650");
                // FPGA node index 1 writes to FPGAs row Id 1.
                Assert.Equal("650", Rows("SELECT pdMaxDrift FROM FPGAs WHERE Id = 1").Single());
            }
        }

        [Fact]
        public void MappingAnEcuToTheMcuOrAnFpgaControllerLoadsItsValuesAndMapsItsFrames()
        {
            using (var app = Loaded())
            {
                // Index 2 is BrakeControl. Its frames, Ids 2 and 3, get the MCU mapping.
                Choose(app, "comboBoxMCUECUMapping", 2);
                Assert.Equal(Brake.Substring(2), Boxes(app, "textBoxMCU", EcuFields));
                Assert.Equal(new[] { "None|None", "None|None", "MCU|MCU", "MCU|MCU" }, Rows("SELECT Mapping, MappingType FROM Frames ORDER BY Id"));

                // Switching the MCU to Gateway moves the mapping: Gateway's frames become MCU, and
                // BrakeControl's frames return to None.
                Choose(app, "comboBoxMCUECUMapping", 1);
                Assert.Equal(Gateway.Substring(2), Boxes(app, "textBoxMCU", EcuFields));
                Assert.Equal(new[] { "MCU|MCU", "MCU|MCU", "None|None", "None|None" }, Rows("SELECT Mapping, MappingType FROM Frames ORDER BY Id"));

                FpgaControllers(app);
                Select(app, "FPGAControllers", 0);
                Choose(app, "comboBoxFPGAECUMapping", 2);
                // FPGA boxes have no LatestTx. Take(18) drops that field, and the Substring cuts
                // both the "1|" Id prefix and the last field, 245.
                Assert.Equal(Brake.Substring(2, Brake.LastIndexOf('|') - 2), Boxes(app, "textBoxFPGA", EcuFields.Take(18).ToArray()));
                // The stored ECUMapping is the combo index, 2, not the ECU name.
                Assert.Equal("2", Rows("SELECT ECUMapping FROM FPGAs WHERE Id = 0").Single());
                // Node index 0 is FPGA_Controller1, so BrakeControl's frames now carry that
                // controller name with MappingType FPGA.
                Assert.Equal(new[] { "MCU|MCU", "MCU|MCU", "FPGA_Controller1|FPGA", "FPGA_Controller1|FPGA" }, Rows("SELECT Mapping, MappingType FROM Frames ORDER BY Id"));
            }
        }

        [Fact]
        public void TransmitEditorCopiesMappedFramesAddsFramesStoresTriggerTypesAndDeletes()
        {
            using (var app = Loaded())
            {
                // Gateway goes to the MCU and BrakeControl to FPGA_Controller2, so Copy sees
                // frames for both kinds of controller.
                Choose(app, "comboBoxMCUECUMapping", 1);
                FpgaControllers(app);
                Select(app, "FPGAControllers", 1);
                Choose(app, "comboBoxFPGAECUMapping", 2);

                // The Transmit Frames tab is not shown here, so the grid has no window yet (see the next test).
                app.Click("buttonEditorCopy");
                // Nine columns are read per row: name, controller, slot, channel, base, period,
                // two Yes/No columns and length. The order follows the frame rows.
                Assert.Equal(new[] { "GatewayStatus_S[1]_B[0]_P[1]|MCU|1|Both|0|1|No|No|8", "GatewayDiag_S[5]_B[1]_P[4]|MCU|5|Both|1|4|No|No|16",
                    "BrakeStatus_S[3]_B[0]_P[1]|FPGA_Controller2|3|Both|0|1|No|No|8", "WheelSpeeds_S[7]_B[0]_P[2]|FPGA_Controller2|7|Both|0|2|No|No|16" },
                    Grid(app, "dataGridViewTransmitFrames", 9));
                // Only the two frames copied to an FPGA controller get a trigger row, each
                // defaulting to Immediately with zeros.
                Assert.Equal(new[] { "0|BrakeStatus_S[3]_B[0]_P[1]|Immediately|0|0|0", "1|WheelSpeeds_S[7]_B[0]_P[2]|Immediately|0|0|0" }, Rows("SELECT * FROM Triggers ORDER BY Id"));

                // Added frames are numbered past the highest copied slot (7), so no slot or name is taken twice.
                app.Click("buttonEditorAddFPGA");
                // The new row is appended at index 4, and slot 8 is the highest copied slot, 7,
                // plus one. Its controller column shows None.
                Assert.Equal("Frame8|None|8|Both|0|1|No|No|2", Grid(app, "dataGridViewTransmitFrames", 9)[4]);
                // The trigger row is added together with the FPGA frame.
                Assert.Equal("8|Frame8|Immediately|0|0|0", Rows("SELECT * FROM Triggers WHERE FrameName = 'Frame8'").Single());

                SelectRow(app, 4);
                // The FPGA editor panel shows the selected row's name, slot, Dynamic flag and
                // length.
                Assert.Equal("Frame8|8|No|2", Boxes(app, "textBoxEditorFPGA", "FrameName", "SlotId", "Dynamic", "Length"));
                Assert.True(Ui.Run(() => app.Get<RadioButton>("radioButtonTriggerImmediately").Checked));
                Use<RadioButton>(app, "radioButtonTriggerEveryOdd", b => b.Checked = true);
                // Checking a radio button stores the trigger type text at once.
                Assert.Equal("Every Odd Cycle", Rows("SELECT TriggerType FROM Triggers WHERE FrameName = 'Frame8'").Single());
                Use<RadioButton>(app, "radioButtonTriggerMacroAndCycle", b => b.Checked = true);
                app.Type("textBoxTriggerMacrotick", "1200");
                app.Type("textBoxTriggerCycle", "5");
                // Macrotick and Cycle are stored once they are typed under the Macrotick and Cycle
                // type.
                Assert.Equal("Macrotick and Cycle|1200|5", Rows("SELECT TriggerType, Macrotick, Cycle FROM Triggers WHERE FrameName = 'Frame8'").Single());
                // Text that is no number is refused with a warning and stores nothing.
                Assert.Contains("Error while parsing Macrotick", TypeRejected(app, "textBoxTriggerMacrotick", ""));
                Assert.Contains("Error while parsing Cycle", TypeRejected(app, "textBoxTriggerCycle", "x"));
                Assert.Equal("Macrotick and Cycle|1200|5", Rows("SELECT TriggerType, Macrotick, Cycle FROM Triggers WHERE FrameName = 'Frame8'").Single());

                // Moving to another row and back shows the stored trigger again and writes nothing.
                SelectRow(app, 2);
                Assert.True(Ui.Run(() => app.Get<RadioButton>("radioButtonTriggerImmediately").Checked));
                SelectRow(app, 4);
                Assert.True(Ui.Run(() => app.Get<RadioButton>("radioButtonTriggerMacroAndCycle").Checked));
                Assert.Equal("1200|5", Boxes(app, "textBoxTrigger", "Macrotick", "Cycle"));
                // The round trip leaves all three trigger rows as they were, so selecting rows
                // does not write.
                Assert.Equal(new[] { "Immediately|0|0", "Immediately|0|0", "Macrotick and Cycle|1200|5" }, Rows("SELECT TriggerType, Macrotick, Cycle FROM Triggers ORDER BY Id"));

                app.Click("buttonEditorAddMCU");
                // The MCU add takes the next slot, 9, past Frame8's 8, and shows MCU as its
                // controller.
                Assert.Equal("Frame9|MCU|9|Both|0|1|No|No|2", Grid(app, "dataGridViewTransmitFrames", 9)[5]);
                // Column 2 of every row gives slots 1, 5, 3, 7, 8 and 9, with none repeated.
                Assert.Equal(new[] { "1", "5", "3", "7", "8", "9" }, Grid(app, "dataGridViewTransmitFrames", 3).Select(row => row.Split('|')[2]));
                // Adding an MCU frame creates no trigger row, so the count stays at three.
                Assert.Equal(3, Rows("SELECT Id FROM Triggers").Count);
                SelectRow(app, 5);
                Assert.Equal("Frame9|9|No", Boxes(app, "textBoxEditorMCU", "FrameName", "SlotId", "Dynamic"));
                // Delete removes the current row, 5, which is Frame9. The other five rows keep
                // their order.
                app.Click("buttonEditorDelete");
                Assert.Equal(new[] { "GatewayStatus_S[1]_B[0]_P[1]", "GatewayDiag_S[5]_B[1]_P[4]", "BrakeStatus_S[3]_B[0]_P[1]", "WheelSpeeds_S[7]_B[0]_P[2]", "Frame8" },
                    Grid(app, "dataGridViewTransmitFrames", 1));
            }
        }

        [Fact]
        public void CopyOnTheShownTransmitTabFillsTheGridAndShowsTheCurrentRowInTheEditor()
        {
            // As a user does it: Copy is clicked on the shown Transmit Frames tab, so the grid has a window.
            using (var app = Loaded())
            {
                Choose(app, "comboBoxMCUECUMapping", 1);
                // Showing the tab creates the grid's window before Copy. Without that the grid has
                // no window, as in the previous test.
                Ui.Run(() => { app.Get<TabControl>("tabControlMain").SelectedTab = app.Get<TabPage>("tabPageTransmitFrames"); });
                app.Click("buttonEditorCopy");
                Assert.Equal(new[] { "GatewayStatus_S[1]_B[0]_P[1]|MCU", "GatewayDiag_S[5]_B[1]_P[4]|MCU" }, Grid(app, "dataGridViewTransmitFrames", 2));
                // With a window, Copy also selects row 0, so the MCU editor shows GatewayStatus at
                // slot 1.
                Assert.True(Ui.Run(() => app.Get<Panel>("panelEditorMCU").Visible));
                Assert.Equal("GatewayStatus_S[1]_B[0]_P[1]|1", Boxes(app, "textBoxEditorMCU", "FrameName", "SlotId"));
            }
        }

        [Fact]
        public void FrameChannelAndMonitoredChoicesAreWrittenToTheSelectedFrameOnly()
        {
            using (var app = Loaded())
            {
                Select(app, "Frames", 1);
                // Index 0 stores Channel "A". Checking Monitored stores "Yes". Both changes go to
                // frame Id 1 only.
                Use<ComboBox>(app, "comboBoxFrameChannel", c => c.SelectedIndex = 0);
                Use<CheckBox>(app, "checkBoxMonitored", c => c.Checked = true);
                Assert.Equal(new[] { "Both|No", "A|Yes", "Both|No", "Both|No" }, Rows("SELECT Channel, Monitored FROM Frames ORDER BY Id"));

                // Showing another frame sets both controls in code; that must not write to either row.
                Select(app, "Frames", 0);
                // Frame 0 still shows its own stored Both and unchecked values, so the code-driven
                // changes did not write to either row.
                Assert.Equal("Both|False", Text(app, "comboBoxFrameChannel") + "|" + Ui.Run(() => app.Get<CheckBox>("checkBoxMonitored").Checked));
                Select(app, "Frames", 1);
                Assert.Equal("A|True", Text(app, "comboBoxFrameChannel") + "|" + Ui.Run(() => app.Get<CheckBox>("checkBoxMonitored").Checked));
                // Index 1 stores "B", and unchecking stores "No".
                Use<ComboBox>(app, "comboBoxFrameChannel", c => c.SelectedIndex = 1);
                Use<CheckBox>(app, "checkBoxMonitored", c => c.Checked = false);
                Assert.Equal(new[] { "Both|No", "B|No", "Both|No", "Both|No" }, Rows("SELECT Channel, Monitored FROM Frames ORDER BY Id"));
            }
        }

        // ---- driving the window ----

        internal static App Loaded()
        {
            // The caller owns the returned App and disposes it, as each using block does.
            var app = new App();
            // The menu handler blocks in the file dialog until AnswerFileDialog fills it in.
            // Ui.End then waits for the load to finish.
            var r = app.MenuBegin("loadFibexToolStripMenuItem");
            Ui.AnswerFileDialog(Path.Combine(Bin, "Data", "network.xml"));
            Ui.End(r);
            return app;
        }

        /// <summary>What the board's NUMBER_OF_FPGAS_IN_SYSTEM reply does (EnteringFormComm.cs): two unmapped FPGA controllers.</summary>
        internal static void FpgaControllers(App app)
        {
            Rows("UPDATE FPGAs SET ECUMapping = 0"); // the stored mapping would otherwise be preselected silently
            // Sets the private previousECUFPGAIndex field to one 0 per controller, so both
            // controllers start unmapped.
            app.Set("previousECUFPGAIndex", new List<int> { 0, 0 });
            // The nodes are cleared first, so that FPGA node indexes 0 and 1, used by Select, are
            // exactly these two controllers in this order.
            app.Call("clearFpgaControllerNodes");
            app.Call("addFpgaControllerNode", "FPGA_Controller1");
            app.Call("addFpgaControllerNode", "FPGA_Controller2");
        }

        internal static void Select(App app, string group, int index)
        {
            var tree = app.Get<TreeView>("treeView1");
            // Nodes[group] finds the group node by its key. Setting SelectedNode raises the tree's
            // selection handling, which shows the matching panel.
            Ui.Run(() => { tree.SelectedNode = tree.Nodes[group].Nodes[index]; });
        }

        internal static void SelectRow(App app, int row)
        {
            var grid = app.Get<DataGridView>("dataGridViewTransmitFrames");
            // Making the first cell current moves the grid's current row, and the editor panels
            // follow that row.
            Ui.Run(() => { grid.CurrentCell = grid.Rows[row].Cells[0]; });
        }

        /// <summary>A user focusing a control, changing it and moving on.</summary>
        internal static void Use<T>(App app, string name, Action<T> change) where T : Control
        {
            var c = app.Get<T>(name);
            // Handlers that depend on focus or validation run as they would for a user: enter
            // first, then the change, then leave and validated.
            Ui.Raise(c, "OnEnter");
            Ui.Run(() => change(c));
            Ui.Raise(c, "OnLeave");
            Ui.Raise(c, "OnValidated");
        }

        /// <summary>
        /// Selects a combo item through Use, so the mapping handlers run with the full enter, leave
        /// and validated sequence.
        /// </summary>
        internal static void Choose(App app, string combo, int index) { Use<ComboBox>(app, combo, c => c.SelectedIndex = index); }

        /// <summary>Types text that the box refuses; returns the warning after answering it.</summary>
        static string TypeRejected(App app, string name, string text)
        {
            var c = app.Get<Control>(name);
            Ui.Raise(c, "OnEnter");
            // Begin does not wait, because setting the text shows a modal warning. The warning is
            // read and answered before End waits for the change to finish.
            var r = Ui.Begin(() => c.Text = text);
            string box = Ui.AnswerMessageBox();
            Ui.End(r);
            Ui.Raise(c, "OnLeave");
            Ui.Raise(c, "OnValidated");
            return box;
        }

        // ---- reading the window and the database ----

        internal static string Text(App app, string name) { var c = app.Get<Control>(name); return Ui.Run(() => c.Text); }

        /// <summary>
        /// Reads the boxes named prefix plus each field, in order, joined with "|" so the result
        /// compares with row strings.
        /// </summary>
        static string Boxes(App app, string prefix, params string[] fields) { return string.Join("|", fields.Select(f => Text(app, prefix + f))); }

        internal static string[] Nodes(App app, string group)
        {
            var tree = app.Get<TreeView>("treeView1");
            // Returns the node texts under one group in display order. It returns an empty array
            // when the load added nothing.
            return Ui.Run(() => tree.Nodes[group].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
        }

        internal static string[] Grid(App app, string name, int columns)
        {
            var grid = app.Get<DataGridView>(name);
            // Reads only the first `columns` cells of each row. A null cell value joins as an
            // empty string.
            return Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", Enumerable.Range(0, columns).Select(i => r.Cells[i].Value))).ToArray());
        }

        internal static List<string> Rows(string sql)
        {
            var rows = new List<string>();
            // Opens a new connection per call with the application's connection string, so every
            // call sees committed data.
            using (var con = new SqlConnection(Properties.Settings.Default.FlexRayDBConnectionString))
            {
                con.Open();
                // Runs any SQL. An UPDATE returns no rows, so FpgaControllers gets an empty list
                // back. A DBNull value joins as an empty string.
                using (var r = new SqlCommand(sql, con).ExecuteReader())
                    while (r.Read()) rows.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(r.GetValue)));
            }
            return rows;
        }
    }
}
