/*
 * Drives a settings editor for a FlexRay setup. Picking a node in treeView1 shows one of nine
 * panels. For children of the FPGAControllers, ECUs, Frames and Signals nodes, it also reads that
 * row from the SQL Server database named by the FlexRayDBConnectionString setting into the panel's
 * controls. Edits to FPGA controls flow the other way, with each handler writing one column
 * through an UPDATE, but only while DBUpdateAllowed is true. The selected node's Index doubles as
 * the row Id for FPGAs and ECUs, so every handler assumes treeView1 still has the edited FPGA
 * selected. Choosing an ECU for an FPGA copies that ECU's parameters into the FPGA fields and
 * rewrites the Mapping columns of Frames, with previousECUFPGAIndex remembering the last choice
 * per FPGA.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using System.Data.SqlClient;

namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
        /// <summary>
        /// Returns 0 both when the child node named by the XPath is missing and when its
        /// inner text is not an integer. A missing node makes SelectSingleNode return null, so the
        /// InnerText access throws and lands in the catch.
        /// </summary>
        private int parseNodeForInt(XmlNode node, string xpath)
        {
            // Only NullReferenceException is caught; any other exception, such as one from a
            // malformed XPath expression, still reaches the caller.
            try
            {
                int retVal;
                // TryParse accepts surrounding whitespace and a sign but no decimals or extra
                // text: inner text "42" gives 42, while "4.2" or "" gives 0. A null node argument
                // also throws NullReferenceException here, so it too returns 0.
                return int.TryParse(node.SelectSingleNode(xpath).InnerText, out retVal) ? retVal : 0;
            }
            catch (NullReferenceException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Closing this form ends the whole application: Application.Exit tells every message loop
        /// to stop and closes all the application's windows.
        /// </summary>
        private void EnteringForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Not the best way to do this, but it works...
            // Ultra MEGA sloppy!
            Application.Exit();
        }
        /// <summary>
        /// Panel choice runs in two stages. The switch handles nodes whose own Name is a category
        /// or a settings page, then returns. Any other node is classified by its parent's Name. A
        /// node that matches no case and no parent name leaves the panels as they were. Because
        /// Parent.Name is read after the switch, every node not listed in the switch must have a
        /// parent, or a NullReferenceException follows.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // If Item is a general settings
            switch (treeView1.SelectedNode.Name)
            {
                //Show General tab panel
                case "Cluster":
                // Cluster and GeneralSettings both open the general panel; likewise MCU and
                // LocalSettings share the local panel below.
                case "GeneralSettings":
                    PanelGeneralSettings.Show();
                    PanelCycleSegments.Hide();
                    PanelStartup.Hide();
                    PanelFifo.Hide();
                    panelLocalSettings.Hide();
                    panelFPGAControllerSettings.Hide();
                    panelECUs.Hide();
                    panelFrame.Hide();
                    panelSignal.Hide();
                    return;
                case "CycleSegments":
                    PanelGeneralSettings.Hide();
                    PanelCycleSegments.Show();
                    PanelStartup.Hide();
                    PanelFifo.Hide();
                    panelLocalSettings.Hide();
                    panelFPGAControllerSettings.Hide();
                    panelECUs.Hide();
                    panelFrame.Hide();
                    panelSignal.Hide();
                    return;
                case "FIFOSettings":
                    PanelGeneralSettings.Hide();
                    PanelCycleSegments.Hide();
                    PanelStartup.Hide();
                    PanelFifo.Show();
                    panelLocalSettings.Hide();
                    panelFPGAControllerSettings.Hide();
                    panelECUs.Hide();
                    panelFrame.Hide();
                    panelSignal.Hide();
                    return;
                case "StartupAndWakeup":
                    PanelGeneralSettings.Hide();
                    PanelCycleSegments.Hide();
                    PanelStartup.Show();
                    PanelFifo.Hide();
                    panelLocalSettings.Hide();
                    panelFPGAControllerSettings.Hide();
                    panelECUs.Hide();
                    panelFrame.Hide();
                    panelSignal.Hide();
                    return;
                case "MCU":
                case "LocalSettings":
                    PanelGeneralSettings.Hide();
                    PanelCycleSegments.Hide();
                    PanelStartup.Hide();
                    PanelFifo.Hide();
                    panelLocalSettings.Show();
                    panelFPGAControllerSettings.Hide();
                    panelECUs.Hide();
                    panelFrame.Hide();
                    panelSignal.Hide();
                    return;
                // The four category nodes (Frames, FPGAControllers, Signals, ECUs) hide every
                // panel, so picking a category shows nothing until one of its children is chosen;
                // those children are handled after the switch.
                case "Frames":
                    PanelGeneralSettings.Hide();
                    PanelCycleSegments.Hide();
                    PanelStartup.Hide();
                    PanelFifo.Hide();
                    panelLocalSettings.Hide();
                    panelFPGAControllerSettings.Hide();
                    panelECUs.Hide();
                    panelFrame.Hide();
                    panelSignal.Hide();
                    return;
                case "FPGAControllers":
                    PanelGeneralSettings.Hide();
                    PanelCycleSegments.Hide();
                    PanelStartup.Hide();
                    PanelFifo.Hide();
                    panelLocalSettings.Hide();
                    panelFPGAControllerSettings.Hide();
                    panelECUs.Hide();
                    panelFrame.Hide();
                    panelSignal.Hide();
                    return;
                case "Signals":
                    PanelGeneralSettings.Hide();
                    PanelCycleSegments.Hide();
                    PanelStartup.Hide();
                    PanelFifo.Hide();
                    panelLocalSettings.Hide();
                    panelFPGAControllerSettings.Hide();
                    panelECUs.Hide();
                    panelFrame.Hide();
                    panelSignal.Hide();
                    return;
                case "ECUs":
                    PanelGeneralSettings.Hide();
                    PanelCycleSegments.Hide();
                    PanelStartup.Hide();
                    PanelFifo.Hide();
                    panelLocalSettings.Hide();
                    panelFPGAControllerSettings.Hide();
                    panelECUs.Hide();
                    panelFrame.Hide();
                    panelSignal.Hide();
                    return;
            }

            //Check case if about FPGA controller settings
            if(treeView1.SelectedNode.Parent.Name.Equals("FPGAControllers"))
            {
                // The panel is shown before loading, so it stays visible with the previous values
                // even if the query finds no row.
                PanelGeneralSettings.Hide();
                PanelCycleSegments.Hide();
                PanelStartup.Hide();
                PanelFifo.Hide();
                panelLocalSettings.Hide();
                panelECUs.Hide();
                panelFPGAControllerSettings.Show();
                panelFrame.Hide();
                panelSignal.Hide();

                SqlConnection conn = new SqlConnection(Properties.Settings.Default.FlexRayDBConnectionString);
                string query = "SELECT pMicroPerCycle,ECUMapping,InterfaceMapping,pAllowPassiveToActive,pdListenTimeout,pdCASRxLowMax,pWakeupPattern,\r\n" +
                                " pMicroInitialOffsetA,pMicroInitialOffsetB,pMacroInitialOffsetA,pMacroInitialOffsetB,pOffsetCorrectionOut,\r\n" +
                                " pRateCorrectionOut,pExternOffsetCorrection,pExternRateCorrection,pClusterDriftDamping,pDecodingCorrection,\r\n" +
                                "pdAcceptedStartupRange,pdMaxDrift,pDelayCompensationA,pDelayCompensationB FROM FPGAs WHERE Id = @id";
                SqlCommand cmd = new SqlCommand(query, conn);
                // The node's position among its siblings serves as the row Id, so FPGAs rows must
                // be numbered from 0 in the same order as the tree's FPGA children. For example,
                // the third FPGA node has Index 2 and loads WHERE Id = 2.
                cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;

                // Display parameter data from FPGA selected
                try
                {
                    conn.Open();
                    // Columns are read by ordinal in SELECT-list order, and GetInt32 throws for a
                    // NULL or a non-int column, so each of the 21 selected columns must hold a
                    // non-null int.
                    SqlDataReader reader = cmd.ExecuteReader();
                    // With a unique Id at most one row arrives; if none matches, the fields keep
                    // whatever the previous selection put there.
                    while (reader.Read())
                    {
                        //Populate tab fields for FPGA
                        //Note that FPGAs values are accessed as ints
                        textBoxFPGAMicroPerCycle.Text = reader.GetInt32(0).ToString();
                        // The stored ECU mapping is shown only once a FIBEX file is loaded; before
                        // that the combo is forced to index 0. SelectedIndex must lie within the
                        // combo's item count, or WinForms throws ArgumentOutOfRangeException. A
                        // new index raises SelectedIndexChanged, so if
                        // comboBoxFPGAECUMapping_SelectedIndexChanged is attached and
                        // DBUpdateAllowed is true, that handler's writes run in the middle of this
                        // load.
                        if (stateMachine.FibexLoaded())
                        {
                            comboBoxFPGAECUMapping.SelectedIndex = reader.GetInt32(1);         
                        }
                        else
                        {
                            comboBoxFPGAECUMapping.SelectedIndex = 0;
                        }
                        // The same range rule applies to the interface combo, and a change of
                        // index here raises its SelectedIndexChanged as well.
                        comboBoxFPGAInterfaceMapping.SelectedIndex = reader.GetInt32(2);
                        textBoxFPGAAllowPassiveToActive.Text = reader.GetInt32(3).ToString();
                        textBoxFPGAListenTimeout.Text = reader.GetInt32(4).ToString();
                        textBoxFPGACASRxLowMax.Text = reader.GetInt32(5).ToString();
                        textBoxFPGAWakeupPattern.Text = reader.GetInt32(6).ToString();
                        textBoxFPGAMicroInitialOffsetA.Text = reader.GetInt32(7).ToString();
                        textBoxFPGAMicroInitialOffsetB.Text = reader.GetInt32(8).ToString();
                        textBoxFPGAMacroInitialOffsetA.Text = reader.GetInt32(9).ToString();
                        textBoxFPGAMacroInitialOffsetB.Text = reader.GetInt32(10).ToString();
                        textBoxFPGAOffsetCorrectionOut.Text = reader.GetInt32(11).ToString();
                        textBoxFPGARateCorrectionOut.Text = reader.GetInt32(12).ToString();
                        textBoxFPGAExternOffsetCorrection.Text = reader.GetInt32(13).ToString();
                        textBoxFPGAExternRateCorrection.Text = reader.GetInt32(14).ToString();
                        textBoxFPGAClusterDriftDamping.Text = reader.GetInt32(15).ToString();
                        textBoxFPGADecodingCorrection.Text = reader.GetInt32(16).ToString();
                        textBoxFPGAAcceptedStartupRange.Text = reader.GetInt32(17).ToString();
                        textBoxFPGAMaxDrift.Text = reader.GetInt32(18).ToString();
                        textBoxFPGADelayCompensationA.Text = reader.GetInt32(19).ToString();
                        textBoxFPGADelayCompensationB.Text = reader.GetInt32(20).ToString();

                    }
                    reader.Close();
                }
                finally
                {
                    // The finally closes the connection even when a read or a SelectedIndex
                    // assignment throws; the exception itself still leaves the event handler.
                    conn.Close();
                }
            }
            else if(treeView1.SelectedNode.Parent.Name.Equals("ECUs"))
            {

                PanelGeneralSettings.Hide();
                PanelCycleSegments.Hide();
                PanelStartup.Hide();
                PanelFifo.Hide();
                panelLocalSettings.Hide();
                panelFPGAControllerSettings.Hide();
                panelECUs.Show();
                panelFrame.Hide();
                panelSignal.Hide();
                
                SqlConnection conn = new SqlConnection(Properties.Settings.Default.FlexRayDBConnectionString);
                // This query has 19 columns and leaves out ECUMapping, InterfaceMapping and
                // pdCASRxLowMax, so its ordinals do not line up with the FPGA query. For example,
                // pAllowPassiveToActive is ordinal 1 here, not 3, and pLatestTx is 18.
                string query = "SELECT pMicroPerCycle,pAllowPassiveToActive,pdListenTimeout,pWakeupPattern,\r\n" +
                                " pMicroInitialOffsetA,pMicroInitialOffsetB,pMacroInitialOffsetA,pMacroInitialOffsetB,pOffsetCorrectionOut,\r\n" +
                                " pRateCorrectionOut,pExternOffsetCorrection,pExternRateCorrection,pClusterDriftDamping,pDecodingCorrection,\r\n" +
                                "pdAcceptedStartupRange,pdMaxDrift,pDelayCompensationA,pDelayCompensationB,pLatestTx FROM ECUs WHERE Id = @id";
                SqlCommand cmd = new SqlCommand(query, conn);
                // As with FPGAs, the ECU node's Index is the row Id, so ECU rows must be numbered
                // from 0 in tree order.
                cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;

                // Display parameter data from ECU selected
                conn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    //Populate tab fields for ECU
                    //Note that ECU values are accessed as ints
                    textBoxECUMicroPerCycle.Text = reader.GetInt32(0).ToString();
                    textBoxECUAllowPassiveToActive.Text = reader.GetInt32(1).ToString();
                    textBoxECUListenTimeout.Text = reader.GetInt32(2).ToString();
                    textBoxECUWakeupPattern.Text = reader.GetInt32(3).ToString();
                    textBoxECUMicroInitialOffsetA.Text = reader.GetInt32(4).ToString();
                    textBoxECUMicroInitialOffsetB.Text = reader.GetInt32(5).ToString();
                    textBoxECUMacroInitialOffsetA.Text = reader.GetInt32(6).ToString();
                    textBoxECUMacroInitialOffsetB.Text = reader.GetInt32(7).ToString();
                    textBoxECUOffsetCorrectionOut.Text = reader.GetInt32(8).ToString();
                    textBoxECURateCorrectionOut.Text = reader.GetInt32(9).ToString();
                    textBoxECUExternOffsetCorrection.Text = reader.GetInt32(10).ToString();
                    textBoxECUExternRateCorrection.Text = reader.GetInt32(11).ToString();
                    textBoxECUClusterDriftDamping.Text = reader.GetInt32(12).ToString();
                    textBoxECUDecodingCorrection.Text = reader.GetInt32(13).ToString();
                    textBoxECUAcceptedStartupRange.Text = reader.GetInt32(14).ToString();
                    textBoxECUMaxDrift.Text = reader.GetInt32(15).ToString();
                    textBoxECUDelayCompensationA.Text = reader.GetInt32(16).ToString();
                    textBoxECUDelayCompensationB.Text = reader.GetInt32(17).ToString();
                    textBoxECULatestTx.Text = reader.GetInt32(18).ToString();
                }
                reader.Close();
                conn.Close();

            }
            else if(treeView1.SelectedNode.Parent.Name.Equals("Frames")) //Load all frame info from frame selection
            {
                PanelGeneralSettings.Hide();
                PanelCycleSegments.Hide();
                PanelStartup.Hide();
                PanelFifo.Hide();
                panelLocalSettings.Hide();
                panelFPGAControllerSettings.Hide();
                panelECUs.Hide();
                panelFrame.Show();
                panelSignal.Hide();

                // Clear all rows from data grid prior to refilling
                dataGridViewFrameSignals.Rows.Clear();
                
                // One connection serves both queries in this branch: the signal grid is filled by
                // frame name prefix, then the frame details by the full node text.
                SqlConnection conn = new SqlConnection(Properties.Settings.Default.FlexRayDBConnectionString);
                try
                {
                    conn.Open();

                    // Fill in Signal data table
                    string query = "SELECT ShortName,BitLength,BitPosition,Coding FROM Signals WHERE FrameName = @frameName";
                    SqlCommand cmd = new SqlCommand(query, conn);

                    //Trim to frame name from tree node. All node text concat with "_S[##]"
                    string nodeText = treeView1.SelectedNode.Text;
                    // Node text must contain "_S[": for "Engine_S[12]", IndexOf returns 6 and
                    // frameName becomes "Engine". Without the marker, IndexOf returns -1 and
                    // Substring throws ArgumentOutOfRangeException, which passes through the
                    // finally after the connection is closed.
                    int index = nodeText.IndexOf("_S[");
                    string frameName = nodeText.Substring(0, index);

                    cmd.Parameters.Add("@frameName", System.Data.SqlDbType.NVarChar).Value = frameName; //we only need the main part because we are searching. repeat occurance will have more frames
                    SqlDataReader reader = cmd.ExecuteReader();

                    // Each signal becomes one grid row, with the four values in the grid's column
                    // order. GetString and GetInt32 throw on NULL, so these Signals columns must
                    // be filled.
                    while (reader.Read())
                    {
                        // Populate dataGridView with rows from table
                        dataGridViewFrameSignals.Rows.Add(reader.GetString(0),
                                                         reader.GetInt32(1),
                                                         reader.GetInt32(2),
                                                         reader.GetString(3));
                    }
                    reader.Close();

                    //Fill in frame details
                    query = "SELECT ShortName,FrameType,ByteLength,SlotId,SourceECU,CyclePeriod,BaseCycle,Monitored,Channel FROM Frames WHERE ExtendedName = @name";
                    // A fresh command is built because the first one already holds @frameName. The
                    // first reader has to be closed before this ExecuteReader, since a
                    // SqlConnection allows only one open reader unless MARS is enabled.
                    cmd = new SqlCommand(query, conn);

                    //Set command parameter
                    cmd.Parameters.Add("@name", System.Data.SqlDbType.NVarChar).Value = treeView1.SelectedNode.Text;
                    // Frames are matched on ExtendedName using the untrimmed node text, such as
                    // "Engine_S[12]", while the grid above used only the part before "_S[".
                    reader = cmd.ExecuteReader();
                    while(reader.Read())
                    {
                        textBoxFrameShortName.Text = reader.GetString(0);
                        textBoxFrameFrameType.Text = reader.GetString(1);
                        textBoxFrameByteLength.Text = reader.GetInt32(2).ToString();
                        textBoxFrameSlotID.Text = reader.GetInt32(3).ToString();
                        textBoxFrameSourceECU.Text = reader.GetString(4);
                        textBoxFrameCyclePeriod.Text = reader.GetInt32(5).ToString();
                        textBoxFrameBaseCycle.Text = reader.GetInt32(6).ToString();
                        // Monitored is a text column; only the exact, case-sensitive value "Yes"
                        // ticks the box, and any other value clears it.
                        checkBoxMonitored.Checked = reader.GetString(7).Equals("Yes");
                        // The channel is applied through Text, so it is matched as a string rather
                        // than by item position.
                        comboBoxFrameChannel.Text = reader.GetString(8);
                    }
                    reader.Close();
                }
                finally
                {
                    conn.Close();
                }
            }
            else if(treeView1.SelectedNode.Parent.Name.Equals("Signals")) //Load all node info from node selection
            {
                PanelGeneralSettings.Hide();
                PanelCycleSegments.Hide();
                PanelStartup.Hide();
                PanelFifo.Hide();
                panelLocalSettings.Hide();
                panelFPGAControllerSettings.Hide();
                panelECUs.Hide();
                panelFrame.Hide();
                panelSignal.Show();
    
                // Fill in Signal data table
                SqlConnection conn = new SqlConnection(Properties.Settings.Default.FlexRayDBConnectionString);
                // A signal name can appear in several frames, so this query may return several
                // rows, one per frame that carries the signal.
                string query = "SELECT ShortName,FrameName,BitLength,BitPosition,Coding FROM Signals WHERE ShortName = @ShortName";
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.Add("@ShortName", System.Data.SqlDbType.NVarChar).Value = treeView1.SelectedNode.Text;
                conn.Open();
                
                SqlDataReader reader = cmd.ExecuteReader();

                // We need to limit the first section and loop through to check the source frame of the signal
                int first = 0;
                // The frame list is rebuilt on each selection, so frames from the previous signal
                // do not remain.
                comboBoxSignalSourceFrames.Items.Clear();


                while (reader.Read())
                {
                    // Only the first row fills the text fields, but every row adds its FrameName.
                    // A signal found in 3 frames therefore gives 3 combo items, while the fields
                    // show the first row's values.
                    if (first == 0)
                    {
                        textBoxSignalShortName.Text = reader.GetString(0);
                        comboBoxSignalSourceFrames.Items.Add(reader.GetString(1));
                        textBoxSignalBitLength.Text = reader.GetInt32(2).ToString();
                        textBoxSignalBitPosition.Text = reader.GetInt32(3).ToString();
                        textBoxSignalCoding.Text = reader.GetString(4);
                        first++;
                    }
                    else
                    {
                        comboBoxSignalSourceFrames.Items.Add(reader.GetString(1));
                    }               
                }

                // At least one row must match: with an empty combo, setting SelectedIndex to 0
                // throws ArgumentOutOfRangeException.
                comboBoxSignalSourceFrames.SelectedIndex = 0;
                reader.Close();
                conn.Close();
            }

        }

        /// <summary>
        /// Only a node named WakeUpSymbolTest starts anything; any other selected test does
        /// nothing. With no test selected, SelectedNode is null, so reading Name throws
        /// NullReferenceException and the catch shows the prompt. The bare catch turns any other
        /// failure in this block, such as a thread failing to start, into the same prompt.
        /// </summary>
        private void buttonRunTest_Click(object sender, EventArgs e)
        {
            // Function used to run selected test

            try
            {
                // Check test node tree name
                if(treeViewTests.SelectedNode.Name.Equals("WakeUpSymbolTest"))
                {
                    // The console thread is stored in the updateTestConsoleThread field, replacing
                    // any earlier reference, while the status strip thread is started without
                    // being kept anywhere.
                    updateTestConsoleThread = new System.Threading.Thread(startUpdateTestConsoleThread);
                    updateTestConsoleThread.Start();
                    new System.Threading.Thread(startStatusStripUpdateThread).Start();
                }

            }
            catch
            {
                // Pop-up if invalid selection
                MessageBox.Show("Please select a test!", "Select a Test",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                 MessageBoxDefaultButton.Button1);
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            richTextBoxTestConsole.Clear(); //Wipe clean
        }

        /// <summary>
        /// Fires on every change to the text, so typing "123" writes 1, 12 and 123 in turn, each
        /// through its own connection and UPDATE. Each write targets the FPGA row whose Id is the
        /// selected node's Index, so that node must be the FPGA being edited.
        /// </summary>
        private void textBoxFPGAMicroPerCycle_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int result;
                // int.TryParse accepts a leading sign and surrounding whitespace, so " -5" stores
                // -5. Letters, decimals, values beyond the Int32 range and an empty box all fail.
                bool validEntry = int.TryParse(((TextBox)sender).Text, out result);

                // Invalid text, including the empty box left after every digit is deleted, shows
                // the warning and resets the text to "0". That assignment raises TextChanged on
                // the same box, so this handler runs again, parses 0 and writes 0 to the database.
                if (validEntry)
                {
                    // Change values in database
                    SqlConnection conn = new SqlConnection(Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pMicroPerCycle = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = result;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    // Display error pop-up for non-numerical characters
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1);

                    ((TextBox)sender).Text = "0"; // Set default value
                }
            }
        }

        /// <summary>
        /// Runs only when database updates are allowed and a FIBEX file is loaded. Combo item k
        /// stands for ECU row k - 1 and for the ECUs tree child at position k - 1; item 0 means no
        /// ECU. The steps run in a fixed order: store the mapping, copy the ECU values into the
        /// FPGA fields, remap the frames, then remember the key in previousECUFPGAIndex.
        /// </summary>
        private void comboBoxFPGAECUMapping_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed  && stateMachine.FibexLoaded())
            {  
                // Change FPGA -> ECU Mapping for SELECTED FPGA
                int key = ((ComboBox)sender).SelectedIndex;
                SqlConnection conn = new SqlConnection(Properties.Settings.Default.FlexRayDBConnectionString);
                string query1 = "UPDATE FPGAs SET ECUMapping = @value WHERE Id = @id";
                SqlCommand cmd = new SqlCommand(query1, conn);
                // The FPGA row is addressed by the selected node's Index here too, so the FPGA
                // node must be selected when the mapping changes.
                cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                cmd.Parameters.Add("@value", SqlDbType.Int).Value = key;
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();

                // These are the ECU panel's columns without pLatestTx, so ordinals 0 to 17 mean
                // the same as in that panel's query.
                string query2 = "SELECT pMicroPerCycle,pAllowPassiveToActive,pdListenTimeout,pWakeupPattern,\r\n" +
                            "pMicroInitialOffsetA,pMicroInitialOffsetB,pMacroInitialOffsetA,pMacroInitialOffsetB,pOffsetCorrectionOut,\r\n" +
                            "pRateCorrectionOut,pExternOffsetCorrection,pExternRateCorrection,pClusterDriftDamping,pDecodingCorrection,\r\n" +
                        "pdAcceptedStartupRange,pdMaxDrift,pDelayCompensationA,pDelayCompensationB FROM ECUs WHERE Id = @id";
                SqlCommand cmd2 = new SqlCommand(query2, conn);


                // Display parameter data from ECU selected
                conn.Open();

                // Example: key 3 copies ECU row Id 2 into the FPGA fields and uses the text of
                // treeView1.Nodes["ECUs"].Nodes[2] as the ECU name.
                if (key > 0)// IF A VALID ECU IS SELECTED CHANGE VALUES
                {
                    cmd2.Parameters.Add("@id", SqlDbType.Int).Value = key - 1;

                    // Assigning the FPGA text boxes below raises TextChanged. If the FPGA
                    // TextChanged handlers are attached, each copied value is also written to the
                    // FPGA row, since DBUpdateAllowed is true inside this block. pdCASRxLowMax has
                    // no ECU column and keeps its value.
                    SqlDataReader reader = cmd2.ExecuteReader();
                    while (reader.Read())
                    {
                        //Populate tab fields for ECU
                        //Note that ECU values are accessed as int
                        textBoxFPGAMicroPerCycle.Text = reader.GetInt32(0).ToString();
                        textBoxFPGAAllowPassiveToActive.Text = reader.GetInt32(1).ToString();
                        textBoxFPGAListenTimeout.Text = reader.GetInt32(2).ToString();
                        textBoxFPGAWakeupPattern.Text = reader.GetInt32(3).ToString();
                        textBoxFPGAMicroInitialOffsetA.Text = reader.GetInt32(4).ToString();
                        textBoxFPGAMicroInitialOffsetB.Text = reader.GetInt32(5).ToString();
                        textBoxFPGAMacroInitialOffsetA.Text = reader.GetInt32(6).ToString();
                        textBoxFPGAMacroInitialOffsetB.Text = reader.GetInt32(7).ToString();
                        textBoxFPGAOffsetCorrectionOut.Text = reader.GetInt32(8).ToString();
                        textBoxFPGARateCorrectionOut.Text = reader.GetInt32(9).ToString();
                        textBoxFPGAExternOffsetCorrection.Text = reader.GetInt32(10).ToString();
                        textBoxFPGAExternRateCorrection.Text = reader.GetInt32(11).ToString();
                        textBoxFPGAClusterDriftDamping.Text = reader.GetInt32(12).ToString();
                        textBoxFPGADecodingCorrection.Text = reader.GetInt32(13).ToString();
                        textBoxFPGAAcceptedStartupRange.Text = reader.GetInt32(14).ToString();
                        textBoxFPGAMaxDrift.Text = reader.GetInt32(15).ToString();
                        textBoxFPGADelayCompensationA.Text = reader.GetInt32(16).ToString();
                        textBoxFPGADelayCompensationB.Text = reader.GetInt32(17).ToString();

                    }
                    reader.Close();// IF ECU SELECTED IS NOT NONE update the frames accordingly

                    //Change the frame mapping info for any frame that is the sourceECU
                    query2 = "UPDATE Frames SET Mapping = @map, MappingType = @type WHERE SourceECU = @ecu";
                    // Frames whose SourceECU is the chosen ECU are mapped to this FPGA, recorded
                    // as the FPGA node's Text with type "FPGA". The ECU name comes from the ECUs
                    // tree child at key - 1, so tree order must match both the combo items and the
                    // ECU row Ids.
                    cmd2 = new SqlCommand(query2, conn);
                    cmd2.Parameters.Add("@map", SqlDbType.NVarChar).Value = treeView1.SelectedNode.Text;
                    cmd2.Parameters.Add("@type", SqlDbType.NVarChar).Value = "FPGA";


                    cmd2.Parameters.Add("@ecu", SqlDbType.NVarChar).Value = treeView1.Nodes["ECUs"].Nodes[key-1].Text;
                    cmd2.ExecuteNonQuery();

                    //change any frame that isnt but is the previous selected to none
                    query2 = "UPDATE Frames SET Mapping = @newmap, MappingType = @type WHERE Mapping = @oldmap and SourceECU <> @ecu";
                    // Frames that still carry this FPGA's name in Mapping but come from a
                    // different SourceECU, such as those left by an earlier ECU choice, are reset
                    // to "None".
                    cmd2 = new SqlCommand(query2, conn);
                    cmd2.Parameters.Add("@newmap", SqlDbType.NVarChar).Value = "None";
                    cmd2.Parameters.Add("@oldmap", SqlDbType.NVarChar).Value = treeView1.SelectedNode.Text;
                    cmd2.Parameters.Add("@type", SqlDbType.NVarChar).Value = "None";


                    cmd2.Parameters.Add("@ecu", SqlDbType.NVarChar).Value = treeView1.Nodes["ECUs"].Nodes[key - 1].Text;
                    cmd2.ExecuteNonQuery();
                }
                else    // THE ECU IS SET TO NONE
                {
                    //change any frame that is the previous selected to none
                    query2 = "UPDATE Frames SET Mapping = @map, MappingType = @type WHERE SourceECU = @ecu";
                    // With no ECU chosen, frames whose SourceECU is the previously chosen ECU are
                    // reset to "None", whichever FPGA they were mapped to. The previous key comes
                    // from previousECUFPGAIndex for this FPGA, and a stored 0 is treated as 1. So
                    // a stored 3 picks ECU node 2, and a stored 0 or 1 both pick ECU node 0. A key
                    // of -1, from a cleared selection, also lands here.
                    cmd2 = new SqlCommand(query2, conn);
                    cmd2.Parameters.Add("@map", SqlDbType.NVarChar).Value = "None";
                    cmd2.Parameters.Add("@type", SqlDbType.NVarChar).Value = "None";
                    cmd2.Parameters.Add("@ecu", SqlDbType.NVarChar).Value = treeView1.Nodes["ECUs"].Nodes[(previousECUFPGAIndex[treeView1.SelectedNode.Index] == 0? 1: previousECUFPGAIndex[treeView1.SelectedNode.Index]) - 1 ].Text;                 
                    cmd2.ExecuteNonQuery();
                }

                conn.Close();
                // Focused is true only while the combo holds keyboard focus, so an index set from
                // code while another control such as the tree has focus changes no colour.
                // pdCASRxLowMax is the only FPGA text field this handler does not overwrite from
                // the ECU row.
                if(((ComboBox)sender).Focused)
                    textBoxFPGACASRxLowMax.BackColor = System.Drawing.Color.Yellow; //Set field to yellow to indicate change in value
                // Recorded after all writes, so that a later switch to None for this FPGA knows
                // which ECU's frames to clear. previousECUFPGAIndex is indexed by FPGA node Index
                // and needs an entry for every FPGA node.
                previousECUFPGAIndex[treeView1.SelectedNode.Index] = key;
            }
        }

        /// <summary>
        /// Stores the combo's SelectedIndex as the FPGA's InterfaceMapping with no range check, so
        /// a cleared selection stores -1. Unlike the ECU mapping, it does not need a FIBEX file and
        /// touches no other table.
        /// </summary>
        private void comboBoxFPGAInterfaceMapping_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                // Change Interface -> FPGA Mapping for SELECTED FPGA

                int key = ((ComboBox)sender).SelectedIndex;
                SqlConnection conn = new SqlConnection(Properties.Settings.Default.FlexRayDBConnectionString);
                string query1 = "UPDATE FPGAs SET InterfaceMapping = @value WHERE Id = @id";
                SqlCommand cmd = new SqlCommand(query1, conn);
                cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                cmd.Parameters.Add("@value", SqlDbType.Int).Value = key;
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
            }

        }

        /// <summary>
        /// Follows the same per-keystroke pattern as the micro-per-cycle box, writing
        /// pAllowPassiveToActive. Invalid text is reset to "0", which re-enters this handler and
        /// stores 0.
        /// </summary>
        private void textBoxFPGAAllowPassiveToActive_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int result;
                bool validEntry = int.TryParse(((TextBox)sender).Text, out result);

                if (validEntry)
                {
                    // Change values in database
                    SqlConnection conn = new SqlConnection(Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pAllowPassiveToActive = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = result;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    // Display error pop-up for non-numerical characters
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1);

                    ((TextBox)sender).Text = "0"; // Set default value
                }
            }
        }

        /// <summary>
        /// Follows the same pattern for pdListenTimeout: every valid change is written at once to
        /// the FPGA row at the selected node's Index, and invalid text is replaced by "0" and
        /// stored as 0.
        /// </summary>
        private void textBoxFPGAListenTimeout_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int result;
                bool validEntry = int.TryParse(((TextBox)sender).Text, out result);

                if (validEntry)
                {
                    // Change values in database
                    SqlConnection conn = new SqlConnection(Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pdListenTimeout = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = result;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    // Display error pop-up for non-numerical characters
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1);

                    ((TextBox)sender).Text = "0"; // Set default value
                }
            }
        }
    }
}
