/*
 * Helpers for the main form: reading numbers out of WinForms controls, turning bytes into hex
 * text, running a scripted wake-up test console, and keeping the FPGA-controller tree and combo
 * box in step. It also derives the MCU NIT value from the cycle parameter boxes and sends
 * transmit-table rows or one-byte commands to the MCU through clientTCP. Two flags,
 * EditorUpdateAllowed and DBUpdateAllowed, are set when a combo box gets focus and cleared when it
 * is validated or left, so its SelectedIndexChanged handler writes to the grid or database only
 * during user edits. Halt and freeze are accepted only in MCU_FR_ACTIVE and wake-up only in
 * WAKEUP_POSSIBLE. startStatusStripUpdateThread joins updateTestConsoleThread, so that thread must
 * already have been started. A long run of get/set pairs copies text verbatim between parameter
 * text boxes and callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.Data.SqlClient;
using System.Reflection;
using System.Drawing;
using System.Data;


namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
        /// <summary>
        /// Builds lowercase hex text with two characters per byte, so {0x0A, 0xFF} becomes "0aff"
        /// and an empty array becomes "". Any exception, such as a null array failing at
        /// data.Length, yields "". The ref parameter is never reassigned inside the method.
        /// </summary>
        private string ConvertByteArrayToHexString(ref byte[] data)
        {
            try
            {
                StringBuilder hex = new StringBuilder(data.Length * 2); //capacity bytes, 2 characters per byte to fit bytes as characters
                foreach (byte b in data)
                {
                    // The x2 format pads single-digit values with a leading zero, so 5 becomes
                    // "05" and every byte takes exactly two characters.
                    hex.AppendFormat("{0:x2}", b); //lower case
                }

                return hex.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }


        /// <summary>
        /// Parses the box text as an unsigned number, colours the box white on success and red on
        /// failure, and returns 0 on failure. For example, "42" returns 42 on white, while "abc",
        /// "", "-3" or "5000000000" (too large for uint) all return 0 on red. The method is static,
        /// so it can be called without a form instance.
        /// </summary>
        public static uint tBNumValue(TextBox tb)
        {
            // Stays 0 on failure because the assignment below is skipped when Convert.ToUInt32
            // throws.
            uint intValue = 0;
            try
            {
                intValue = Convert.ToUInt32(tb.Text);
                tb.BackColor = System.Drawing.Color.White;
                return intValue;
            }
            catch (Exception)
            {
                tb.BackColor = System.Drawing.Color.Red;
                return intValue;
            }
        }

        /// <summary>
        /// Maps Checked to 1 or 0. Only a null control reaches the catch, which also returns 0.
        /// </summary>
        private uint chBValue(CheckBox chb)
        {
            try
            {
                return Convert.ToUInt32(chb.Checked);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns SelectedIndex as unsigned. With no selection the index is -1, the conversion
        /// throws OverflowException, and the result is 0, the same as selecting the first item.
        /// </summary>
        private uint cBValue(ComboBox cb)
        {
            try
            {
                return Convert.ToUInt32(cb.SelectedIndex);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts the cell value to uint. A null value gives 0 through Convert.ToUInt32(object).
        /// Non-numeric text and negative values throw and are caught, so they also return 0.
        /// </summary>
        private uint DataGridViewCellNumValue(DataGridViewCell c)
        {
            try
            {
                return Convert.ToUInt32(c.Value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the cell value as text, or "" when the value is null and ToString throws.
        /// sendOneRow reads the payload hex string through this method.
        /// </summary>
        public static string dGVtBStringValue(DataGridViewCell c)
        {
            try
            {
                return c.Value.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns 1 only when Convert.ToBoolean accepts the value as true, such as a true bool or
        /// the string "True". Null converts to false, and unparseable text is caught; both give 0.
        /// </summary>
        private uint dGVchBValue(DataGridViewCell c)
        {
            try
            {
                if (Convert.ToBoolean(c.Value))
                    return 1;
                else
                    return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Non-negative values pass through unchanged (7 gives 7). Negative values throw
        /// OverflowException and become 0, so -1 gives 0.
        /// </summary>
        public static uint int32ToUint32(Int32 value)
        {
            try
            {
                return Convert.ToUInt32(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /* Called by delegate after wakeup test has been finished (simulation)
         * 
         */
        public void UpdateTestConsole(string s)
        {
            // Appends to the console control, so it must run on the UI thread; the worker below
            // reaches it only through BeginInvoke.
            richTextBoxTestConsole.Text += s;
        }

        /* Run in separate thread to simulate time needed for network testing 
         * and update console and status bar on-the-fly.
         * 
         */
        private void startUpdateTestConsoleThread()
        {
            // The delegate wraps UpdateTestConsole. BeginInvoke queues each call on the UI thread
            // without waiting, so the lines appear in posting order while this worker thread
            // sleeps between them.
            updateTestConsoleCallback ucb = new updateTestConsoleCallback(UpdateTestConsole);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "This test tried to obtain parameters:\n" });
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "gdWakeupSymbolRxLow\n" });
            // Each 500 ms pause spaces the next line, and there are fifteen pauses in total, so
            // the method takes about 7.5 seconds. The printed values are fixed strings; this
            // method does no network I/O.
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Trying to wake up node with gdWakeupSymbolRxLow = 60\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Trying to wake up node with gdWakeupSymbolRxLow = 59\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Trying to wake up node with gdWakeupSymbolRxLow = 58\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Trying to wake up node with gdWakeupSymbolRxLow = 57\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Trying to wake up node with gdWakeupSymbolRxLow = 56\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Trying to wake up node with gdWakeupSymbolRxLow = 55\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Trying to wake up node with gdWakeupSymbolRxLow = 54\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Trying to wake up node with gdWakeupSymbolRxLow = 53\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Trying to wake up node with gdWakeupSymbolRxLow = 52\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Trying to wake up node with gdWakeupSymbolRxLow = 51\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Trying to wake up node with gdWakeupSymbolRxLow = 50\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Trying to wake up node with gdWakeupSymbolRxLow = 49\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "Device did not detect WUS\n" });
            Thread.Sleep(500);
            richTextBoxTestConsole.BeginInvoke(ucb, new object[] { "gdWakeupSymbolRxLow is: 50 bits\n" });
            Thread.Sleep(500);
        }

        /// <summary>
        /// Runs on the UI thread when startStatusStripUpdateThread queues it through
        /// buttonRunTest.BeginInvoke.
        /// </summary>
        private void UpdateStatusStrip()
        {
        }

        /* Run in separate thread to simulate time needed for network testing 
         * and update console and status bar on-the-fly.
         * 
         */
        private void startStatusStripUpdateThread()
        {
            // Blocks until the console thread ends, so the status strip update is queued only
            // after every console line has been posted. Join throws ThreadStateException if that
            // thread was never started. Calling this method on the UI thread would freeze the form
            // for the whole test.
            updateTestConsoleThread.Join();

            statusStripUpdateCallback usscb = new statusStripUpdateCallback(UpdateStatusStrip);
            // BeginInvoke marshals the callback to the thread that owns buttonRunTest, which is
            // the UI thread.
            buttonRunTest.BeginInvoke(usscb);
        }

        /// <summary>
        /// Adds the name as a child of the tree's "FPGAControllers" root and as a combo entry,
        /// keeping both lists in the same order. If no root node has that key, the indexer returns
        /// null and Add throws. The image keys refer to entries in the tree's image list.
        /// </summary>
        private void addFpgaControllerNode(String s)
        {
            TreeNode tn = new TreeNode(s);
            tn.ImageKey = "fpga.ico";
            tn.SelectedImageKey = "fpga.ico";
            treeView1.Nodes["FPGAControllers"].Nodes.Add(tn);
            comboBoxFPGASourceController.Items.Add(s);
        }

        /// <summary>
        /// Clearing both lists and re-adding "None" guarantees the combo box always keeps that
        /// entry at index 0, even when no controller is known.
        /// </summary>
        private void clearFpgaControllerNodes()
        {
            treeView1.Nodes["FPGAControllers"].Nodes.Clear();
            comboBoxFPGASourceController.Items.Clear();
            comboBoxFPGASourceController.Items.Add("None");
        }

        /// <summary>
        /// Called through Invoke from the send paths when clientTCP is null, as well as directly.
        /// </summary>
        private void setMcuConnectionOnline()
        {
            toolStripStatusLabelMCUStatus.Text = "Online";
            toolStripStatusLabelMCUStatus.ForeColor = Color.Green;
        }

        private void setMcuConnectionOffline()
        {
            toolStripStatusLabelMCUStatus.Text = "Offline";
            toolStripStatusLabelMCUStatus.ForeColor = Color.Red;
        }

        /// <summary>
        /// Entering the combo box marks the start of a user edit, so SelectedIndexChanged may write
        /// to the grid.
        /// </summary>
        private void comboBoxFPGASourceController_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Clearing the flag after validation stops later programmatic index changes, such as
        /// reloading the item list, from overwriting the current row.
        /// </summary>
        private void comboBoxFPGASourceController_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void comboBoxFPGASourceController_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                // Writes the chosen controller name into column 1 of the current transmit row;
                // sendOneRow sends a row only when this column reads "MCU". CurrentCell must not
                // be null here, or RowIndex throws.
                int row = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                dataGridViewTransmitFrames.Rows[row].Cells[1].Value = ((ComboBox)sender).Text;
            }
        }

        /*  
        * This method calculates the value of the NIT. Additionally a verification
        * function for cycle segmentation (number of microticks must be correct)
        * is performed.
        */
        private void calculateDerivedMCUValue()
        {
            // All eight inputs start at 0, but a failed TryParse makes the method return before
            // any of them is used.
            int NIT = 0;
            int numberOfStaticSlots = 0;
            int staticSlot = 0;
            int numberOfMinislots = 0;
            int minislot = 0;
            int minislotActionPointOffset = 0;
            int actionPointOffset = 0;
            int symbolWindow = 0;

            // The inputs are parsed in a fixed order. The first one that is missing or non-numeric
            // shows a warning and returns, leaving textBoxNITMCU unchanged.
            bool success = int.TryParse(textBoxNIT.Text, out NIT);

            if(!success)
            {
                MessageBox.Show("gdNIT not defined. Calculation of NIT for MCU failed!" , 
                                "Missing gdNIT" , 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning, 
                                MessageBoxDefaultButton.Button1);
                return;
            }

            success = int.TryParse(textBoxNumberOfStaticSlots.Text, out numberOfStaticSlots);

            if (!success)
            {
                MessageBox.Show("Number of static slots not defined. Calculation of NIT for MCU failed!",
                                "Missing Number of Static Slots",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                return;
            }

            success = int.TryParse(textBoxStaticSlot.Text, out staticSlot);

            if (!success)
            {
                MessageBox.Show("Length of a static slot not defined. Calculation of NIT for MCU failed!",
                                "Missing StaticSlot",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                return;
            }

            success = int.TryParse(textBoxNumberOfMinislots.Text, out numberOfMinislots);

            if (!success)
            {
                MessageBox.Show("Number of minislots not defined. Calculation of NIT for MCU failed!",
                                "Missing Number of Minislots",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                return;
            }

            success = int.TryParse(textBoxMinislot.Text, out minislot);

            if (!success)
            {
                MessageBox.Show("Length of a minislot not defined. Calculation of NIT for MCU failed!",
                                "Missing Minislot",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                return;
            }

            success = int.TryParse(textBoxMinislotActionPointOffset.Text, out minislotActionPointOffset);

            if (!success)
            {
                MessageBox.Show("Minislot Action Point Offset not defined. " +
                                "Calculation of NIT for MCU failed!",
                                "Missing Minislot Action Point Offset",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                return;
            }

            success = int.TryParse(textBoxActionPointOffset.Text, out actionPointOffset);

            if (!success)
            {
                MessageBox.Show("Action Point Offset not defined. " +
                                "Calculation of NIT for MCU failed!",
                                "Missing Action Point Offset",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                return;
            }

            success = int.TryParse(textBoxSymbolWindow.Text, out symbolWindow);

            if (!success)
            {
                MessageBox.Show("Symbol Window not defined. " +
                                "Calculation of NIT for MCU failed!",
                                "Missing Symbol Window",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                return;
            }

            // Example: 10 static slots of 20 give 200. An action point offset of 5 minus a
            // minislot offset of 3 gives 2. Fifty minislots of 8 give 400. So n = 200 + 2 + 400 −
            // 1 = 601, and with a symbol window of 10 the MCU NIT is 611.
            int staticSlotPartMT = numberOfStaticSlots * staticSlot;
            int dynamicSlot;
            // The difference is clamped at zero, so an action point offset of 2 with a minislot
            // offset of 4 contributes 0, not −2.
            if (actionPointOffset - minislotActionPointOffset > 0)
                dynamicSlot = actionPointOffset - minislotActionPointOffset;
            else
                dynamicSlot = 0;

            int minislotPartMT = numberOfMinislots * minislot;
            int n = staticSlotPartMT + dynamicSlot + minislotPartMT - 1;

            // The parsed gdNIT does not enter this result; it is used only in the segmentation
            // check below.
            int calculatedNITMCU = n + symbolWindow;

            // The result is written before MacroPerCycle is parsed, so it stays displayed even
            // when the check cannot run.
            textBoxNITMCU.Text = calculatedNITMCU.ToString();

            int MacroPerCycle = 0;
            success = int.TryParse(textBoxMacroPerCycle.Text, out MacroPerCycle);

            if (!success)
            {
                MessageBox.Show("MacroPerCycle not defined. Verification of cycle segmentation is not possible!",
                                "Missing MacroPerCycle",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                return;
            }

            // Continuing the example, n = 601, symbol window 10 and NIT 389 sum to 1000, which
            // must equal MacroPerCycle. A mismatch only shows an information box; no field is
            // changed.
            if ((n + symbolWindow + NIT) != MacroPerCycle)
            {
               MessageBox.Show("Cycle segmentation error. n + symbolWindow + NIT != macroPerCycle\n"+
                               "n = " + n + ", symbolWindow = " + symbolWindow +
                               ", NIT = " + NIT + "\nmacroPerCycle = " + MacroPerCycle,
                               "Cycle constants incorrect",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Information,
                               MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Leaving gdNIT or the symbol window box with a valid edit triggers the recalculation.
        /// Setting these boxes through the setters further down does not raise Validated, so it
        /// does not recalculate.
        /// </summary>
        private void textBoxNIT_Validated(object sender, EventArgs e)
        {
            calculateDerivedMCUValue();
        }

        private void textBoxSymbolWindow_Validated(object sender, EventArgs e)
        {
            calculateDerivedMCUValue();
        }

        /// <summary>
        /// Both mode radio buttons share this handler. CheckedChanged fires for the button losing
        /// its check as well as the one gaining it, so the Checked test ignores the former.
        /// </summary>
        private void transmitMode_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                int row = dataGridViewTransmitFrames.CurrentCell.RowIndex;

                // The texts must match exactly. Any other caption changes nothing, and column 10
                // keeps its old value.
                switch (((RadioButton)sender).Text)
                {
                    case "Continuous":
                        comboBoxEditorMCUCyclePeriod.Visible = true;
                        labelEditorMCUCyclePeriod.Visible = true;
                        textBoxEditorMCUBaseCycle.Visible = true;
                        labelEditorMCUBaseCycle.Visible = true;
                        // Column 10 holds "Yes" or "No"; sendOneRow turns it into header byte 0 or
                        // 1.
                        dataGridViewTransmitFrames.Rows[row].Cells[10].Value = "Yes";
                        break;
                    case "One-shot":
                        comboBoxEditorMCUCyclePeriod.Visible = false;
                        labelEditorMCUCyclePeriod.Visible = false;
                        textBoxEditorMCUBaseCycle.Visible = false;
                        labelEditorMCUBaseCycle.Visible = false;
                        dataGridViewTransmitFrames.Rows[row].Cells[10].Value = "No";
                        break;
                }
            }
        }

        private void comboBoxFrameChannel_Enter(object sender, EventArgs e)
        {
            // Focus on the channel box opens an edit window, so index changes now reach the
            // database.
            DBUpdateAllowed = true;
        }

        /* Update Combo Box Channel only on leave event for combo box.
         * When selection in parent node is changed, the child node list
         * is populated and index changed for combo box. Updating the database
         * in this case would be unnecessary.
        */
        private void comboBoxFrameChannel_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void comboBoxFrameChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index changes caused by repopulating the list while the box lacks focus are skipped
            // here.
            if (DBUpdateAllowed)
            {
                //Database update when in edit mode
                // open a connection parameter
                SqlConnection myConnection = new SqlConnection(Properties.Settings.Default.FlexRayDBConnectionString);

                // sql parameters
                string query = "UPDATE Frames SET Channel = @value WHERE Id = @id";
                // The values travel as typed SQL parameters, not as text spliced into the query.
                SqlCommand myCommand = new SqlCommand(query, myConnection);

                // The id is the selected tree node's position among its siblings, so the Frames
                // row updated is the one whose Id equals that position. A null SelectedNode or
                // SelectedItem throws before the connection opens.
                myCommand.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                myCommand.Parameters.Add("@value", SqlDbType.NVarChar).Value = ((ComboBox)sender).SelectedItem.ToString();

                //Open connection to SQL server
                try
                {
                    myConnection.Open();

                    myCommand.ExecuteNonQuery();
                }
                finally
                {
                    // The finally block closes the connection even when Open or ExecuteNonQuery
                    // throws. The exception itself still propagates to the caller.
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Locks the copy and add buttons and the MCU editor panel together; enableMCUControls
        /// reverses exactly these three.
        /// </summary>
        private void disableMCUControls()
        {
            buttonEditorCopy.Enabled = false;
            buttonEditorAddMCU.Enabled = false;
            panelEditorMCU.Enabled = false;
        }

        private void enableMCUControls()
        {
            buttonEditorCopy.Enabled = true;
            buttonEditorAddMCU.Enabled = true;
            panelEditorMCU.Enabled = true;
        }
        
        /* Send one row as a TCP message to MCU. The data could be sent even instatically by a pushbutton, but to keep a proper
        * sending time without any message queue issues, sending is made in a tick event of a Timer (when sending in continuous mode is made)
        * and by a pushbutton (when sending in oneshot mode is made).
        */
        private void sendOneRow(int rowIndex)
        {
            // Rows whose column 1 is not "MCU" are skipped silently. A null value in column 1
            // throws on ToString.
            DataGridViewRow row = dataGridViewTransmitFrames.Rows[rowIndex]; 
            if (row.Cells[1].Value.ToString().Equals("MCU"))
            {
                byte payloadLength;
                // If column 8 is not a number from 0 to 255, TryParse leaves payloadLength at 0,
                // giving a three-byte message with no payload.
                byte.TryParse(row.Cells[8].Value.ToString(), out payloadLength);

                // Layout: byte 0 is the header, byte 1 the payload length, byte 2 the mode, then
                // the payload. Example: length 5 gives an 8-byte array.
                byte[] message = new byte[(payloadLength + 3)]; //length of the message will be the length of the payload + 3 bytes for additional information
                string payloadBytes = EnteringForm.dGVtBStringValue(row.Cells[9]);

                message[0] = MCU_TX_DATA_DEFINITION; //Header0
                // Odd lengths are rounded up, so 5 is sent as 6 and 6 stays 6. For 255 the byte
                // cast wraps the sum to 0.
                message[1] = (payloadLength % 2 == 0) ? payloadLength : (byte)(payloadLength + 1); // Payload length always needs to be even
                // Column 10 holds the "Yes"/"No" value written by transmitMode_CheckedChanged.
                message[2] = (row.Cells[10].Value.Equals("Yes")) ? (byte)0x00 : (byte)0x01; //Header2. 0 for continuous, 1 for one-shot sending.

                byte[] payloadvalue = ConvertHexStringToByteArray(payloadBytes);
                // The payload is copied from offset 3. Payload bytes the converted array does not
                // fill stay zero, and an array longer than payloadLength bytes makes CopyTo throw
                // ArgumentException.
                payloadvalue.CopyTo(message, 3);

                if (clientTCP != null)
                {
                    clientTCP.SendData(message);
                }
                else
                {
                    // Invoke runs setMcuConnectionOffline on the UI thread whichever thread calls
                    // sendOneRow, so a timer tick on a worker thread can update the status label.
                    this.Invoke((MethodInvoker)setMcuConnectionOffline);
                    System.Windows.Forms.MessageBox.Show("No target connection!");
                }
            }
        }
        
        
        private void mCUSendWakeupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the single command byte is sent here; no state-machine event is processed, so
            // the state changes elsewhere.
            if (stateMachine.State == StateMachine.States.WAKEUP_POSSIBLE)
            {
                byte[] outBuffer = new byte[] { MCU_SEND_WAKEUP };

                if (clientTCP != null)
                {
                    clientTCP.SendData(outBuffer);
                }
                else
                {
                    this.Invoke((MethodInvoker)setMcuConnectionOffline);
                    System.Windows.Forms.MessageBox.Show("No target connection!");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("State error! Wakeup can only be performed in the " +
                                                     "WAKEUP_POSSIBLE state.");
            }
        }

        private void mCUHaltToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The order below matters: the halt byte is sent first, then the state machine leaves
            // MCU_FR_ACTIVE, timing and monitoring stop, and configuration becomes possible again.
            // With no connection, none of these state changes happen.
            if (stateMachine.State == StateMachine.States.MCU_FR_ACTIVE)
            {
                byte[] outBuffer = new byte[] { MCU_HALT };

                if (clientTCP != null)
                {
                    clientTCP.SendData(outBuffer);

                    //MCU FlexRay controller active, stop sending in the one shot mode. Freeze or halt can be pushed. 
                    stateMachine.ProcessEvent(StateMachine.Events.haltOrFreeze);
                    //MCU FlexRay controller stopped, stop timer tick
                    stopWatch.Stop();
                    // Stopping the stopwatch and monitoring after the state event means no further
                    // tick handling runs in the halted state.
                    deactivateMonitoring();

                    //Only load configuration and configure after halt or freeze
                    loadMCUConfigToolStripMenuItem.Enabled = true;
                    mcuConfigureFlexrayControllerToolStripMenuItem.Enabled = true;

                    //disable editing of MCU configuration panel
                    panelMCUData.Enabled = false;
                    // Locks the MCU data panel while re-enabling the editor buttons and panel that
                    // disableMCUControls turned off.
                    enableMCUControls();
                }
                else
                {
                    this.Invoke((MethodInvoker)setMcuConnectionOffline);
                    System.Windows.Forms.MessageBox.Show("No target connection!");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("State error! Halt command can only be sent in the " +
                                                     "MCU_FRACTIVE state.");
            }
        }

        private void mCUFreezeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mirrors the halt handler step for step, except that the MCU_FREEZE byte is sent.
            if (stateMachine.State == StateMachine.States.MCU_FR_ACTIVE)
            {
                byte[] outBuffer = new byte[] { MCU_FREEZE };

                if (clientTCP != null)
                {
                    clientTCP.SendData(outBuffer);

                    //MCU FlexRay controller active, stop sending in the one shot mode. Freeze or halt can be pushed. 
                    stateMachine.ProcessEvent(StateMachine.Events.haltOrFreeze);
                    //MCU FlexRay controller stopped, stop timer tick
                    stopWatch.Stop();
                    deactivateMonitoring();

                    //Only load configuration and configure after halt or freeze
                    loadMCUConfigToolStripMenuItem.Enabled = true;
                    mcuConfigureFlexrayControllerToolStripMenuItem.Enabled = true;

                    //disable editing of MCU configuration panel
                    panelMCUData.Enabled = false;
                    enableMCUControls();
                }
                else
                {
                    this.Invoke((MethodInvoker)setMcuConnectionOffline);
                    System.Windows.Forms.MessageBox.Show("No target connection!");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("State error! Freeze command can only be sent in the " +
                                                     "MCU_FRACTIVE state.");
            }
        }

        // Creates a look-up table called '_lookup32' that converts bytes into their hexadecimal character representations
        // e.g. _lookup32[123] gives the two characters "7B" as chars
        private static uint[] CreateLookup32()
        {
            // Each entry packs the two uppercase hex characters of its index: the first in the low
            // 16 bits, the second in the high 16. For 171 ("AB") the entry is 0x41 + (0x42 << 16)
            // = 0x00420041.
            uint[] result = new uint[256];
            for (int i = 0; i < 256; i++)
            {
                string s = i.ToString("X2");
                result[i] = ((uint)s[0]) + ((uint)s[1] << 16);
            }
            return result;
        }

        /// <summary>
        /// Expects _lookup32 to have the layout CreateLookup32 builds. Converts bytes from offset
        /// to the end into uppercase hex, so {0x00, 0x1F, 0xC0} with offset 1 gives "1FC0". An
        /// offset equal to the length gives "", and a larger offset makes the array size negative,
        /// which throws OverflowException.
        /// </summary>
        private static string ByteArrayToHexViaLookup32(byte[] bytes, int offset)
        {
            uint[] lookup32 = _lookup32;
            char[] result = new char[(bytes.Length - offset) * 2];
            for (int i = offset; i < bytes.Length; i++)
            {
                uint val = lookup32[bytes[i]];
                // The low half of the entry is the first character and the shifted high half is
                // the second, so each byte fills two adjacent slots.
                result[2 * (i - offset)] = (char)val;
                result[2 * (i - offset) + 1] = (char)(val >> 16);
            }
            return new string(result);
        }

        /// <summary>
        /// Accepts digits and both letter cases, stops at the first other character, and returns
        /// true for an empty sequence. A null sequence throws in the foreach.
        /// </summary>
        private bool IsHex(IEnumerable<char> chars)
        {
            bool isHex;
            foreach (var c in chars)
            {
                isHex = ((c >= '0' && c <= '9') ||
                         (c >= 'a' && c <= 'f') ||
                         (c >= 'A' && c <= 'F'));

                if (!isHex)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// These checkbox accessors read and write the live Checked state of the receive-filter
        /// options, so callers need no direct access to the controls.
        /// </summary>
        public void setRejectnullframes(Boolean Checked)
        {
            checkBoxRejectNull.Checked = Checked;
        }
        public void setRejectStatic(Boolean Checked)
        {
            checkBoxRejectStatic.Checked = Checked;
        }
        public void setFifoChannelA(Boolean Checked)
        {
            checkBoxFIFOChannelA.Checked = Checked;
        }
        public void setFifoChannelB(Boolean Checked)
        {
            checkBoxFIFOChannelB.Checked = Checked;
        }
        public bool getRejectnullframes()
        {
            return checkBoxRejectNull.Checked;
        }
        public bool getRejectStatic()
        {
            return checkBoxRejectStatic.Checked;
        }
        public bool getFifoChannelA()
        {
            return checkBoxFIFOChannelA.Checked;
        }
        public bool getFifoChannelB()
        {
            return checkBoxFIFOChannelB.Checked;
        }



        /// <summary>
        /// Every setter stores its string verbatim with no validation, so non-numeric text is
        /// accepted and is only caught later, when something parses the box.
        /// </summary>
        public void setMacroPerCycle(string Text)
        {
            textBoxMacroPerCycle.Text = Text;
        }
        public void setMacrotick(string Text)
        {
            textBoxMacrotick.Text = Text;
        }
        public void setActionPointOffset(string Text)
        {
            textBoxActionPointOffset.Text = Text;
        }
        public void setTSSTransmitter(string Text)
        {
            textBoxTSSTransmitter.Text = Text;
        }
        public void setMaxWithoutClockCorrectionPassive(string Text)
        {
            textBoxMaxWithoutPassive.Text = Text;
        }
        public void setMaxWithoutClockCorrectionFatal(string Text)
        {
            textBoxMaxWithoutFatal.Text = Text;
        }
        public void setNetworkManagementVectorLength(string Text)
        {
            textBoxNetworkManagement.Text = Text;
        }
        public void setSyncNodeMax(string Text)
        {
            textBoxSyncNodeMax.Text = Text;
        }
        public void setOffsetCorrectionStart(string Text)
        {
            textBoxOffsetCorrectionStart.Text = Text;
        }
        /// <summary>
        /// The static slot, slot count, minislot, minislot offset, action point offset, symbol
        /// window and NIT boxes set here are the inputs calculateDerivedMCUValue parses.
        /// </summary>
        public void setStaticSlot(string Text)
        {
            textBoxStaticSlot.Text = Text;
        }
        public void setNumberOfStaticSlots(string Text)
        {
            textBoxNumberOfStaticSlots.Text = Text;
        }
        public void setPayloadLengthStatic(string Text)
        {
            textBoxPayloadLengthStatic.Text = Text;
        }
        public void setMinislot(string Text)
        {
            textBoxMinislot.Text = Text;
        }
        public void setNumberOfMinislots(string Text)
        {
            textBoxNumberOfMinislots.Text = Text;
        }
        public void setMinislotActionPointOffset(string Text)
        {
            textBoxMinislotActionPointOffset.Text = Text;
        }
        public void setDynamicSlotidlePhase(string Text)
        {
            textBoxDynamicSlotIdlePhase.Text = Text;
        }
        public void setSymbolWindow(string Text)
        {
            textBoxSymbolWindow.Text = Text;
        }
        /// <summary>
        /// This fills the gdNIT input box, not textBoxNITMCU, which calculateDerivedMCUValue writes
        /// with the derived value.
        /// </summary>
        public void setNIT(string Text)
        {
            textBoxNIT.Text = Text;
        }
        public void setColdstartAttempts(string Text)
        {
            textBoxColdstartAttempts.Text = Text;
        }
        public void setListenNoise(string Text)
        {
            textBoxListenNoise.Text = Text;
        }
        public void setWakeUpSymbolRXWindow(string Text)
        {
            textBoxWakeupSymbolRxWindow.Text = Text;
        }
        public void setWakeUpsymbolRXIdle(string Text)
        {
            textBoxWakeupSymbolRxIdle.Text = Text;
        }
        public void setWakeUpSymbolRXLow(string Text)
        {
            textBoxWakeupSymbolRxLow.Text = Text;
        }
        public void setWakeUpSymbolTXIdle(string Text)
        {
            textBoxWakeupSymbolTxIdle.Text = Text;
        }
        public void setWakeUpSymbolTXLow(string Text)
        {
            textBoxWakeupSymbolTxLow.Text = Text;
        }
        public void setMicroPerCycle(string Text)
        {
            textBoxMCUMicroPerCycle.Text = Text;
        }
        public void setAllowPassiveToActive(string Text)
        {
            textBoxMCUAllowPassiveToActive.Text = Text;
        }
        public void setListenTimeout(string Text)
        {
            textBoxMCUListenTimeout.Text = Text;
        }
        public void setCASRXLowMax(string Text)
        {
            textBoxMCUCASRxLowMax.Text = Text;
        }
        public void setWakeUpPattern(string Text)
        {
            textBoxMCUWakeupPattern.Text = Text;
        }
        public void setLatestTx(string Text)
        {
            textBoxMCULatestTx.Text = Text;
        }
        public void setMicroInitialOffsetA(string Text)
        {
            textBoxMCUMicroInitialOffsetA.Text = Text;
        }
        public void setMicroInitialOffsetB(string Text)
        {
            textBoxMCUMicroInitialOffsetB.Text = Text;
        }
        public void setMacroInitialOffsetA(string Text)
        {
            textBoxMCUMacroInitialOffsetA.Text = Text;
        }
        public void setMacroInitialOffsetB(string Text)
        {
            textBoxMCUMacroInitialOffsetB.Text = Text;
        }
        public void setOffsetCorrectionOut(string Text)
        {
            textBoxMCUOffsetCorrectionOut.Text = Text;
        }
        public void setRateCorrectionOut(string Text)
        {
            textBoxMCURateCorrectionOut.Text = Text;
        }
        public void setExternOffsetCorrection(string Text)
        {
            textBoxMCUExternOffsetCorrection.Text = Text;
        }
        public void setExternRateCorrection(string Text)
        {
            textBoxMCUExternRateCorrection.Text = Text;
        }
        public void setClusterDriftDamping(string Text)
        {
            textBoxMCUClusterDriftDamping.Text = Text;
        }
        public void setDecodingCorrection(string Text)
        {
            textBoxMCUDecodingCorrection.Text = Text;
        }
        public void setAcceptedStartupRange(string Text)
        {
            textBoxMCUAcceptedStartupRange.Text = Text;
        }
        public void setMaxDrift(string Text)
        {
            textBoxMCUMaxDrift.Text = Text;
        }
        public void setDelayCompensationA(string Text)
        {
            textBoxMCUDelayCompensationA.Text = Text;
        }
        public void setDelayCompensationB(string Text)
        {
            textBoxMCUDelayCompensationB.Text = Text;
        }
        //FiFo Frame Filter
        public void setFifoFrameFilter(string Text)
        {
            textBoxFrameIDFilter.Text = Text;
        }
        //FiFo Cycle-Counter Filter
        public void setFifoCycleCounterFilter(string Text)
        {
            textBoxCycleCounterFilter.Text = Text;
        }
        //FiFo Mask Frame ID Filter
        public void setFifoMaskFrameIdFilter(string Text)
        {
            textBoxMaskFrameIdFilter.Text = Text;
        }



        /// <summary>
        /// Each getter returns the raw box text, which may be empty or non-numeric, so callers must
        /// parse it themselves; tBNumValue can do so and mark bad input red.
        /// </summary>
        public string getMacroPerCycle()
        {
            return textBoxMacroPerCycle.Text;
        }
        public string getMacrotick()
        {
            return textBoxMacrotick.Text;
        }
        public string getActionPointOffset()
        {
            return textBoxActionPointOffset.Text;
        }
        public string getTSSTransmitter()
        {
            return textBoxTSSTransmitter.Text;
        }
        public string getMaxWithoutClockCorrectionPassive()
        {
            return textBoxMaxWithoutPassive.Text;
        }
        public string getMaxWithoutClockCorrectionFatal()
        {
            return textBoxMaxWithoutFatal.Text;
        }
        public string getNetworkManagementVectorLength()
        {
            return textBoxNetworkManagement.Text;
        }
        public string getSyncNodeMax()
        {
            return textBoxSyncNodeMax.Text;
        }
        public string getOffsetCorrectionStart()
        {
            return textBoxOffsetCorrectionStart.Text;
        }
        public string getStaticSlot()
        {
            return textBoxStaticSlot.Text;
        }
        public string getNumberOfStaticSlots()
        {
            return textBoxNumberOfStaticSlots.Text;
        }
        public string getPayloadLengthStatic()
        {
            return textBoxPayloadLengthStatic.Text;
        }
        public string getMinislot()
        {
            return textBoxMinislot.Text;
        }
        public string getNumberOfMinislots()
        {
            return textBoxNumberOfMinislots.Text;
        }
        public string getMinislotActionPointOffset()
        {
            return textBoxMinislotActionPointOffset.Text;
        }
        public string getDynamicSlotidlePhase()
        {
            return textBoxDynamicSlotIdlePhase.Text;
        }
        public string getSymbolWindow()
        {
            return textBoxSymbolWindow.Text;
        }
        public string getNIT()
        {
            return textBoxNIT.Text;
        }
        public string getColdstartAttempts()
        {
            return textBoxColdstartAttempts.Text;
        }
        public string getListenNoise()
        {
            return textBoxListenNoise.Text;
        }
        public string getWakeUpSymbolRXWindow()
        {
            return textBoxWakeupSymbolRxWindow.Text;
        }
        public string getWakeUpsymbolRXIdle()
        {
            return textBoxWakeupSymbolRxIdle.Text;
        }
        public string getWakeUpSymbolRXLow()
        {
            return textBoxWakeupSymbolRxLow.Text;
        }
        public string getWakeUpSymbolTXIdle()
        {
            return textBoxWakeupSymbolTxIdle.Text;
        }
        public string getWakeUpSymbolTXLow()
        {
            return textBoxWakeupSymbolTxLow.Text;
        }

        public string getMicroPerCycle()
        {
            return textBoxMCUMicroPerCycle.Text;
        }
        public string getAllowPassiveToActive()
        {
            return textBoxMCUAllowPassiveToActive.Text;
        }
        public string getListenTimeout()
        {
            return textBoxMCUListenTimeout.Text;
        }
        public string getCASRXLowMax()
        {
            return textBoxMCUCASRxLowMax.Text;
        }
    }
}
