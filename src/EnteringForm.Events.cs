using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Net;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Threading;
using System.Drawing;

namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
        #region formEvents

        #region Editor events

        /// <summary>
        /// Enter sets EditorUpdateAllowed and Validated clears it on each trigger radio button, so
        /// only changes the user makes while focused write back to the grid. Changes made in code
        /// while a row loads are left out.
        /// </summary>
        private void radioButtonTriggerMacroAndCycle_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void radioButtonTriggerMacroAndCycle_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        private void radioButtonTriggerEveryCycle_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void radioButtonTriggerEveryCycle_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        private void radioButtonTriggerEveryOdd_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void radioButtonTriggerEveryOdd_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        private void radioButtonTriggerEveryEven_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void radioButtonTriggerEveryEven_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        private void radioButtonTriggerImmediately_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void radioButtonTriggerImmediately_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Writes the chosen Startup/Sync kind into column 6 of the current frame row. It allows
        /// only one Sync or Startup frame per node, with the node name taken from column 1.
        /// </summary>
        private void comboBoxEditorFPGAStartupSync_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int currentRow = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                // Index 0 is the entry that needs no uniqueness check. Any other entry is compared
                // against the other rows of the same node.
                if (comboBoxEditorFPGAStartupSync.SelectedIndex > 0)
                {
                    string currentNode = dataGridViewTransmitFrames.SelectedRows[0].Cells[1].Value.ToString();

                    foreach (DataGridViewRow row in dataGridViewTransmitFrames.Rows)
                    {
                        if (row.Index != currentRow)
                        {
                            if (row.Cells[1].Value.ToString().Equals(currentNode))
                            {
                                if (row.Cells[6].Value.ToString().Equals("Only Sync") || row.Cells[6].Value.ToString().Equals("Startup & Sync"))
                                {
                                    MessageBox.Show("There can only be one Sync/Startup frame per node!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    // Resetting to index 0 fires this handler again. Since index 0
                                    // skips the check, that second call writes the text of the
                                    // first entry into column 6.
                                    comboBoxEditorFPGAStartupSync.SelectedIndex = 0;
                                    return;
                                }
                            }
                        }
                    }
                }

                // Column 6 holds the display text rather than the index, so the later string
                // comparisons against "Only Sync" and "Startup & Sync" depend on the combo box
                // item texts.
                dataGridViewTransmitFrames.Rows[currentRow].Cells[6].Value = ((ComboBox)sender).Text;
            }
        }

        private void comboBoxEditorFPGAChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int currentRow = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                // Column 3 of the current row takes the channel text as shown in the combo box.
                dataGridViewTransmitFrames.Rows[currentRow].Cells[3].Value = ((ComboBox)sender).Text;
            }
        }

        private void textBoxEditorFPGASlotId_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Checks the slot id typed by the user and stores it in column 2 of the current frame row.
        /// The value must be 0..2047, which fits in 11 bits, and must not exceed the number of
        /// static slots.
        /// </summary>
        private void textBoxEditorFPGASlotId_Validated(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int newValue;
                bool parseSuccess = int.TryParse(((TextBox)sender).Text, out newValue);
                // When parsing fails, newValue is left at 0, so the checks below run with slot 0.
                if (!parseSuccess)
                {
                    ((TextBox)sender).Text = "0";
                    MessageBox.Show("Slot ID parsing failed!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                int numOfStatSlots;
                parseSuccess = int.TryParse(textBoxNumberOfStaticSlots.Text, out numOfStatSlots);
                // When the static slot count does not parse, numOfStatSlots stays 0 and the box is
                // reset to 0, so slot 0 is stored further down.
                if (!parseSuccess)
                {
                    ((TextBox)sender).Text = "0";
                    MessageBox.Show("Number of static slots is not defined!", "Missing Number of Static Slots", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else if (newValue > 2047)
                {
                    ((TextBox)sender).Text = "0";
                    MessageBox.Show("Maximum Slot ID is 2047!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else if (newValue < 0)
                {
                    ((TextBox)sender).Text = "0";
                    MessageBox.Show("Slot ID can't be negative!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                int currentRow = dataGridViewTransmitFrames.CurrentCell.RowIndex;

                // Slots above the static slot count lie in the dynamic segment. The id is clamped
                // to the last static slot, e.g. 40 with 30 static slots becomes 30. The id checked
                // is the one in the box, so a rejected entry counts as slot 0.
                int.TryParse(((TextBox)sender).Text, out newValue);
                if (newValue > numOfStatSlots)
                {
                    dataGridViewTransmitFrames.Rows[currentRow].Cells[2].Value = numOfStatSlots.ToString();
                    ((TextBox)sender).Text = numOfStatSlots.ToString();
                    MessageBox.Show("The FPGA FlexRay controller doesn't support sending in the dynamic segment!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    dataGridViewTransmitFrames.Rows[currentRow].Cells[2].Value = ((TextBox)sender).Text;
                }

                // Clears the flag so that later changes made in code to the text box do not write
                // back until the box is entered again.
                EditorUpdateAllowed = false;
            }
        }

        #endregion
        #region Monitoring Events

        /// <summary>
        /// Function addMonitoringRow adds rows to the monitoring gather. Should ONLY be called from the monitoringThread through an invoke call, no other calls allowed.
        /// invoke ensures that the function has exclusive access to all FormElements
        /// </summary>

        /// <summary>
        /// Add monitoring row. This callback function exists for UI element access, since the access of UI elements from the Form class is too easy to get running into an exception by accident. This function is to
        /// be called only with Invoke().
        /// </summary>
        /// <param name="rows">Row data</param>
        private void addMonitoringRow(string[][] rows)
        {
            // Runs on the UI thread through Invoke from monitoringThread. Each row array must
            // follow the monitoring column order used in receiveEight. The rows go in with one
            // AddRange, and their text cells are built without the grid, because on Mono both
            // Rows.Add and CreateCells get slower the more rows the grid holds.
            DataGridViewRow[] gridRows = new DataGridViewRow[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                gridRows[i] = new DataGridViewRow();
                foreach (string value in rows[i])
                    gridRows[i].Cells.Add(new DataGridViewTextBoxCell { Value = value });
            }
            dataGridViewMonitoring.Rows.AddRange(gridRows);
        }

        /// <summary>
        /// This is a wrapper function which creates an artificial received message with information about the necessary details in the EightTransmission object send earlier.
        /// This function adds the message to the monitoringReceiveBuffer, thus it is ensured that this function has only sequential access to this globally
        /// shared buffer
        /// </summary>
        private void receiveEight(object state)
        {
            // lastAddedTime is shared by receiveEight and receiveNine, so the delta column is the
            // gap to whichever row was generated last, not to the previous row of slot 8. The
            // callbacks run at the same time on pool threads, so it is swapped in one step.
            long currentTime = stopWatch.ElapsedMilliseconds;
            long timeDelta = currentTime - Interlocked.Exchange(ref lastAddedTime, currentTime);

            // save cycle numbers in local variables. This is done to prevent possible conflicts between the value of eight/nineCycle and the actual received cycle number
            byte tempEightCycle = eightCycle;
            // The FlexRay cycle counter runs 0..63 and wraps, e.g. 63 becomes 0. The row keeps the
            // value from before the increment.
            eightCycle = (byte) ((eightCycle + 1) % 64);        // moving the actual global value forward, done this way due to concurrent access from other threads

            int slotId = 8;
            string startup = "A";                   // Should be 'A' due to sync command active, value doesn't actually matter, since it is unused
            string sync = "Yes";
            string channel = "Yes";
            int length = 32;
            string data = "f34e50adfefc2a8a00c2b657d44669fcce067c7a3edebf94457c1209076e3ff7";

            // Column order: absolute ms, delta ms, cycle, slot id, startup, sync, channel, a fixed
            // "No", payload length, hex data, ECU name looked up for the slot.
            string[] monitoringRow = { currentTime.ToString(), timeDelta.ToString(), tempEightCycle.ToString(), slotId.ToString(), startup, sync, channel, "No", length.ToString(), data, slotIdToECUMapping[slotId] };
            
            bool locked = false;
            try
            {
                // Monitor.Enter with ref locked sets locked only once the lock is really held, so
                // the finally block exits only a lock that was taken.
                Monitor.Enter((monitoringReceiveBuffer), ref locked);      // protecting the monitoringReceiveBuffer from access by other threads
                monitoringReceiveBuffer.Enqueue(monitoringRow);
            }
            finally
            {
                if (locked) Monitor.Exit(monitoringReceiveBuffer);
            }
        }

        /// <summary>
        /// Same as receiveEight but for SlotId 9
        /// </summary>
        private void receiveNine(object state)
        {
            long currentTime = stopWatch.ElapsedMilliseconds;
            long timeDelta = currentTime - Interlocked.Exchange(ref lastAddedTime, currentTime);

            // save cycle numbers in local variables. This is done to prevent possible conflicts between the value of eight/nineCycle and the actual received cycle number
            byte tempNineCycle = nineCycle;
            nineCycle = (byte)((nineCycle + 1) % 64);        // moving the actual global value forward, done this way due to concurrent access from other threads

            int slotId = 9;
            string startup = "A";                   // Should be 'A' due to sync command active, value doesn't actually matter, since it is unused
            string sync = "Yes";
            string channel = "Yes";
            int length = 32;
            string data = "d769a090d9881b0d8166a637c3437200c0f72f77c002e4ede0f7254b6cec5225";

            string[] monitoringRow = { currentTime.ToString(), timeDelta.ToString(), tempNineCycle.ToString(), slotId.ToString(), startup, sync, channel, "No", length.ToString(), data, slotIdToECUMapping[slotId] };

            // Takes the same lock on monitoringReceiveBuffer as receiveEight, so the two enqueues
            // never overlap.
            lock (this.monitoringReceiveBuffer)
            {
                monitoringReceiveBuffer.Enqueue(monitoringRow);
            }
        }


        /// <summary>
        /// This thread is responsible for making the data, that is added to the monitoringReceiveBuffer, visible on the monitoring table. Since every access should be sequential,
        /// the buffer is implemented as FIFO queue. With the monitoringProtection the queue is protected from concurrent access. This thread is the only one allowed to read/remove data
        /// from the queue, other threads are allowed to call enqueue. With the construct copy-add all queued msgs and if successfull dequeue them from main thread and enqueue from other threads, no
        /// stale data shouldn't be a problem.
        /// </summary>
        private void monitoringThread()
        {
            while (true)
            {
                if (config.monitoringActive)
                {
                    if (monitoringReceiveBuffer.Count > 0)
                    {
                        // The mutex is also taken by buttonDeleteRecord_Click. This keeps a row
                        // deletion from happening between the count taken before Invoke and the
                        // count checked after it.
                        monitoringProtection.WaitOne();
                        try
                        {
                            // Copy rather than Dequeue: the rows stay queued until they are shown
                            // in the grid, so a failed add is retried on the next pass. All rows
                            // queued so far go in with one Invoke.
                            string[][] monitoringRows;
                            lock (monitoringReceiveBuffer) monitoringRows = monitoringReceiveBuffer.ToArray();
                            int numOfRows = dataGridViewMonitoring.Rows.Count;
                            this.Invoke(new AddMonitoringRow(addMonitoringRow), new object[] { monitoringRows });
                            numOfRows += monitoringRows.Length;
                            // The grid must have exactly as many more rows as were copied.
                            // Otherwise the entries stay in the queue.
                            if (numOfRows == dataGridViewMonitoring.Rows.Count)   // check whether the data has sucessfully been added
                            {
                                // Only the copied rows leave the queue; a pause may have cleared it
                                // during the Invoke.
                                lock (monitoringReceiveBuffer)
                                    for (int i = 0; i < monitoringRows.Length && monitoringReceiveBuffer.Count > 0 && monitoringReceiveBuffer.Peek() == monitoringRows[i]; i++) monitoringReceiveBuffer.Dequeue();
                            }
                        }
                        finally
                        {                       // make sure that mutex is released in any case
                            monitoringProtection.ReleaseMutex();
                            // Giving other threads, and the UI thread's painting of the grid
                            // (slow on Mono once it holds many rows), time between batches.
                            Thread.Sleep(100);
                        }
                    }
                    else
                    {
                        if (!(stateMachine.State == StateMachine.States.MCU_FR_ACTIVE))
                        {
                            // Outside MCU_FR_ACTIVE, an empty buffer makes the loop wait a second
                            // between checks instead of polling every pass.
                            Thread.Sleep(1000);   // made Sure that the asynchronous receive thread actually gets enough execution time to receive data
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This callback method is responsible for starting and stopping the monitoring and artificial receiving of data
        /// </summary>
        private void buttonStartPause_Click(object sender, EventArgs e)
        {
            if (!config.monitoringActive)
            {
                activateMonitoring();
            }
            else
            {
                deactivateMonitoring();
            }
        }

        /// <summary>
        /// switches label/button/columns between absolute and delta meassuring mode
        /// </summary>
        private void buttonAbsoluteRelative_Click(object sender, EventArgs e)
        {
            // The label text doubles as the mode flag. Column 0 is absolute time and column 1 is
            // delta time, and exactly one of them is visible.
            if (labelAbsoluteRelative.Text.Equals("Absolute time"))
            {
                labelAbsoluteRelative.Text = "Delta time";
                buttonAbsoluteRelative.Image = FlexrRayAnalyzer.Properties.Resources.delta;
                dataGridViewMonitoring.Columns[1].Visible = true;
                dataGridViewMonitoring.Columns[0].Visible = false;
            }
            else
            {
                labelAbsoluteRelative.Text = "Absolute time";
                buttonAbsoluteRelative.Image = FlexrRayAnalyzer.Properties.Resources.absolute;
                dataGridViewMonitoring.Columns[0].Visible = true;
                dataGridViewMonitoring.Columns[1].Visible = false;
            }
        }

        #endregion
        #region MCU Control Events

        /// <summary>
        /// This is triggered by the send button. It transmits the frame data defined in the comboboxes as well as the dataTextBox.
        /// To do so it first looks through the gathered frames list until the frame is found, then it loads the needed values into
        /// an array of bytes. The message structure to transmit this data is specified in TCPServer.cs. After this, the 
        /// ReceiveCallback will evaluate the sent message and peform the necessary actions.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {      
            if (comboBoxMCUFrameSelection.SelectedItem != null)
            {
                string selectedItem = comboBoxMCUFrameSelection.SelectedItem.ToString();
                foreach (DataGridViewRow row in dataGridViewTransmitFrames.Rows)
                {
                    // Frames are matched by the name in column 0. Every row whose name equals the
                    // selection is sent.
                    if (row.Cells[0].Value.ToString().Equals(selectedItem))
                    {
                        int slotId;
                        // Column 2 holds the slot id as stored by
                        // textBoxEditorMCUSlotId_Validated. It fills bits 0..10 of the config
                        // word.
                        int.TryParse(row.Cells[2].Value.ToString(), out slotId);
                        

                        uint transmitConfigParameter = int32ToUint32(slotId);

                        int baseCycle, cyclePeriod;
                        int.TryParse(row.Cells[4].Value.ToString(), out baseCycle);
                        int.TryParse(row.Cells[5].Value.ToString(), out cyclePeriod);

                        try
                        {
                            // Convert.ToByte throws OverflowException for values outside 0..255,
                            // which aborts the send.
                            byte baseCycleByte = Convert.ToByte(baseCycle);
                            byte cyclePeriodByte = Convert.ToByte(cyclePeriod);
                            // The cycle code is the sum of the column 4 and column 5 values,
                            // placed from bit 11 upward.
                            int cycleCode = baseCycleByte + cyclePeriodByte;
                            transmitConfigParameter |= int32ToUint32(cycleCode) << 11;
                        }
                        catch (System.OverflowException)
                        {
                            MessageBox.Show("Cycle code conversion to byte failed!", "Data update aborted", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        int byteLength;
                        int.TryParse(row.Cells[8].Value.ToString(), out byteLength);
                        // The payload length goes in from bit 18 as a count of 16-bit words,
                        // rounded up: 5 bytes gives (5+1)/2 = 3. Example with slot 8, code 3 and
                        // 32 bytes: 8 | 3<<11 | 16<<18 = 4200456.
                        transmitConfigParameter |= int32ToUint32(((byteLength + 1) / 2)) << 18;

                        // Layout: byte 0 is the command, bytes 1..4 are the config word, and the
                        // payload starts at byte 5.
                        byte[] sendBuffer = new byte[byteLength + 5];

                        string payload = textBoxMCUDataMonitoring.Text;

                        // Two hex characters make one byte, so the text may hold at most 2 *
                        // byteLength characters. Shorter payloads leave the remaining bytes zero.
                        if ((payload.Length / 2) <= byteLength)
                        {
                            sendBuffer[0] = MCU_TX_FRAME_DATA_UPDATE;
                            // The config word goes out in network byte order (big-endian)
                            // regardless of the host.
                            int networkConfigParameter = IPAddress.HostToNetworkOrder((int)(transmitConfigParameter));
                            BitConverter.GetBytes(networkConfigParameter).CopyTo(sendBuffer, 1);

                            byte[] payloadBytes = ConvertHexStringToByteArray(payload);

                            payloadBytes.CopyTo(sendBuffer, 5);

                            if (clientTCP != null)
                            {
                                clientTCP.SendData(sendBuffer);                // send  data frame
                            }
                            else
                            {
                                this.Invoke(new SetMcuConnectionOffline(setMcuConnectionOffline));
                                MessageBox.Show("No target connection!");
                            }
                        }
                        else
                        {
                            MessageBox.Show("The data is longer than the defined payload!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("No frame selected!", "Select a frame", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }           
        }       

        /// <summary>
        /// Delete the selected Monitoring record. Triggered by the Delete Buttion
        /// </summary>
        private void buttonDeleteRecord_Click(object sender, EventArgs e)
        {
            // Holds the same mutex as monitoringThread, so its before/after row-count check is not
            // disturbed by rows removed here. monitoringThread holds it while it waits in Invoke for
            // this thread, so the wait lets queued Invokes run instead of blocking them.
            while (!monitoringProtection.WaitOne(10)) Application.DoEvents();
            foreach (DataGridViewRow dr in dataGridViewMonitoring.SelectedRows)
            {
                dataGridViewMonitoring.Rows.RemoveAt(dr.Index);
            }
            monitoringProtection.ReleaseMutex();
        }

        /// <summary>
        /// Stores the current record in order to enable saving of the record.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "CSV file|*.csv";
            save.Title = "Save the network traffic record";
            save.ShowDialog();
            // An aborted dialog leaves FileName empty, and nothing is written in that case.
            if (save.FileName != "")          // check if the file has a name in order to prevent crash when you aborted the save dialog.
            {
                StreamWriter sw;
                sw = new StreamWriter(save.FileName);

                foreach (DataGridViewColumn column in dataGridViewMonitoring.Columns)
                {
                    // Fields are separated by ';' and every field, including the last one, is
                    // followed by a separator. Headers are written in upper case.
                    sw.Write(column.HeaderText.ToUpper() + ";");    // complete control over formatting of each name, prevents breaking of csv file through non-standard column names
                }
                sw.WriteLine();

                foreach (DataGridViewRow row in dataGridViewMonitoring.Rows)     // write the data from each cell to the file adding the separator at the end
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Empty cells still get a separator, so the columns stay aligned with the
                        // header.
                        if (cell.Value != null)
                        {
                            sw.Write(cell.Value + ";");
                        }
                        else
                        {
                            sw.Write(";");
                        }
                    }
                    sw.WriteLine();
                }
                sw.Close();
            }
        }

        /// <summary>
        /// enables monitoring of data and writes in the monitoring table
        /// </summary>
        private void activateMonitoring()
        {
            if (!config.monitoringActive)
            {
                labelStartPause.Text = "Pause";
                buttonStartPause.Image = FlexrRayAnalyzer.Properties.Resources.Pause4smaller;
                // The flag is set last. monitoringThread polls it and starts moving queued rows
                // once it is true.
                config.monitoringActive = true;
            }
        }

        /// <summary>
        /// disables monitoring of data
        /// </summary>
        private void deactivateMonitoring()
        {
            if (config.monitoringActive)
            {
                config.monitoringActive = false;
                labelStartPause.Text = "Start";
                buttonStartPause.Image = FlexrRayAnalyzer.Properties.Resources.play2smaller;
                // Clearing on pause drops rows that arrived while paused, so they do not appear
                // when monitoring resumes.
                lock (monitoringReceiveBuffer) monitoringReceiveBuffer.Clear();
            }
        }

        /// <summary>
        /// A coldstart needs the WAKEUP_POSSIBLE state and at least one MCU frame marked "Startup
        /// &amp; Sync".
        /// </summary>
        private void mCUColdstartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool foundStartupFrame = false;
            if (stateMachine.State == StateMachine.States.WAKEUP_POSSIBLE)
            {
                foreach (DataGridViewRow row in dataGridViewTransmitFrames.Rows)    // checks for a startup frame
                {
                    if (row.Cells[1].Value.ToString().Equals("MCU"))
                    {

                        if (row.Cells[6].Value.ToString().Equals("Startup & Sync"))
                        {
                            foundStartupFrame = true;
                            break;
                        }
                    }
                }

                if (!foundStartupFrame)
                {
                    MessageBox.Show("A startup frame needs to be defined in order to coldstart a network!", "Missing startup frame", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    byte[] sendBuffer = new byte[1];
                    sendBuffer[0] = MCU_COLDSTART;
                    
                    

                    if (clientTCP != null)
                    {
                        // The stopwatch is restarted so that monitoring timestamps count from this
                        // coldstart.
                        if (stopWatch.IsRunning)
                        {
                            stopWatch.Restart();
                        }
                        else
                        {
                            stopWatch.Start();
                        }

                        // staticSlots is used to mark monitored frames as static or dynamic. A
                        // value of 0 marks all of them as dynamic.
                        bool parseSuccess = int.TryParse(textBoxNumberOfStaticSlots.Text, out staticSlots);
                        if (!parseSuccess)
                        {
                            staticSlots = 0;
                            MessageBox.Show("Number of static slots not defined. All frames in monitoring will be marked as dynamic!", "Missing Number of Static Slots", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        }

                        // The state machine is moved to the active event before the command is
                        // sent, so replies that arrive at once are handled in the new state.
                        stateMachine.ProcessEvent(StateMachine.Events.mcuFrActivate);
                        clientTCP.SendData(sendBuffer);                // send Coldstart command
                    }
                    else
                    {
                        this.Invoke(new SetMcuConnectionOffline(setMcuConnectionOffline));
                        MessageBox.Show("No target connection!");
                    }
                }
            }
            else
            {
                MessageBox.Show("Coldstart can only be attempted in the WAKEUP_POSSIBLE state!", "Invalid state", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// creates and connects to a client which listens for incoming messages
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The receiver is started before the first command is sent, so the state reply is not
            // missed. A client from an earlier attempt is closed first. The constructor throws when
            // the target can't be reached, which leaves clientTCP null.
            if (clientTCP != null) clientTCP.Dispose();
            clientTCP = null;
            try
            {
                clientTCP = new Client(config.targetIP, config.targetPort, this);
                clientTCP.DataReceived += new EventHandler<Command>(tcpReceiveCallback);
                clientTCP.StartReceiver();
            }
            catch (SocketException) { }


            if (clientTCP == null)           // only beeing peformed when connection failed
            {
                setMcuConnectionOffline();
                MessageBox.Show("Connection attempt failed!", "Connection Attempt Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                byte[] sendBuffer = { CONFIG_READOUT_REQUEST };
                // Command 1 requests a state readout. The state machine is told that this
                // request is pending before it is sent, so a quick reply finds the awaiting state.
                stateMachine.ProcessEvent(StateMachine.Events.fpgaReadoutRequestSent);
                clientTCP.SendData(sendBuffer);            // upon connection a state readout is requested

                buttonRunTest.Enabled = true;
            }

        }

        /// <summary>
        /// Asynchronuously changing a label is not allowed. This function is therefore called via an Invoke function.
        /// </summary>
        /// <param name="s">string that shall be displayed.</param>
        public void setFPGAStatusLabel(string s)    // Changing this UI element from the receive thread is prohibited, this function is executed in main thread to allow this
        {
            // Must run on the UI thread, so callers on the receive thread reach it through Invoke.
            labelSelectedFPGAController.Text = s;
        }

        /// <summary>
        /// Establish a network connection to the target. Send the command.
        /// </summary>
        private void mCUJoinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (stateMachine.State == StateMachine.States.WAKEUP_POSSIBLE)
            {
                // Command 11 is the join command. It needs the same WAKEUP_POSSIBLE state as the
                // coldstart.
                byte[] sendBuffer = { MCU_JOIN };
                

                if (clientTCP != null)
                {
                    // The stopwatch is restarted so that monitoring timestamps count from this
                    // join.
                    if (stopWatch.IsRunning)
                    {
                        stopWatch.Restart();
                    }
                    else
                    {
                        stopWatch.Start();
                    }

                    bool parseSuccess = int.TryParse(textBoxNumberOfStaticSlots.Text, out staticSlots);
                    if (!parseSuccess)
                    {
                        staticSlots = 0;
                        MessageBox.Show("Number of static slots not defined. All frames in monitoring will be marked as dynamic!", "Missing Number of Static Slots", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }

                    // The state machine is moved to the active event before the command is sent,
                    // as with the coldstart.
                    stateMachine.ProcessEvent(StateMachine.Events.mcuFrActivate);
                    clientTCP.SendData(sendBuffer);                // send Join command
                }
                else
                {
                    this.Invoke(new SetMcuConnectionOffline(setMcuConnectionOffline));
                    MessageBox.Show("No target connection!");
                }
            }
            else
            {
                MessageBox.Show("State error! Joining a network can only be attempted in the WAKEUP_POSSIBLE state.");
            }
        }

        /// <summary>
        /// loads the data of a frame to the controls when the frame is selected
        /// </summary>
        private void comboBoxMCUFrameSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMCUFrameSelection.Items.Count > 0)
            {
                string selectedItem = comboBoxMCUFrameSelection.Text;
                foreach (DataGridViewRow row in dataGridViewTransmitFrames.Rows)
                {
                    if (row.Cells[0].Value.ToString().Equals(selectedItem))
                    {
                        // Column 9 holds the frame data and column 8 its byte length. Only the
                        // first row with a matching name is loaded.
                        textBoxMCUDataMonitoring.Text = row.Cells[9].Value.ToString();
                        labelMCUDataLength.Text = row.Cells[8].Value.ToString();
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// update the database so that it holds the last chosen monitoring setting
        /// </summary>
        private void checkBoxMonitored_CheckedChanged(object sender, EventArgs e)
        {
            // DBUpdateAllowed keeps changes made in code to the check box from being written to
            // the database.
            if (DBUpdateAllowed)
            {
                SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                String query = "UPDATE Frames SET Monitored = @value WHERE Id = @id";
                SqlCommand command = new SqlCommand(query, conn);
                // The row id is the index of the selected tree node among its siblings.
                command.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                // Monitored is stored as the text "Yes" or "No", not as a bit.
                command.Parameters.Add("@value", SqlDbType.NVarChar).Value = (((CheckBox)sender))
.Checked ? "Yes" : "No";

                conn.Open();
                command.ExecuteNonQuery();
                conn.Close();
            }
        }

        #endregion
        #region General Events

        /// <summary>
        /// Only for testing purpose (and because of laziness). This button connects to the staticaly defined test end.
        /// </summary>
        private void buttonTestConnect_Click(object sender, EventArgs e)
        {
            try
            {
                clientTCP = new Client(config.targetIP, config.targetPort, this);
                clientTCP.DataReceived += new EventHandler<Command>(tcpReceiveCallback);
            }
            catch (SocketException) { clientTCP = null; }
            if (clientTCP == null)           // only beeing peformed when connection failed
            {
                MessageBox.Show("Connection attempt failed!");
            }
        }

        /// <summary>
        /// This is the Callback used whenever a client receives a message
        /// There are two possibilities, a StateMachine event or a task info.
        /// </summary>
        /// <param name="sender">The client of the received message.</param>
        /// <param name="arg">The received message including data and a command to determine the kind of message.</param>
        public void tcpReceiveCallback(Object sender, Command arg)
        {
            // identify whether it is a state machine event or a task
            if (arg.command == (byte)device_2_host_commands.MCU_SENDS_TASK_LIST)
            {
                // This runs on the receive thread, so the task tree is cleared and filled only
                // through Invoke.
                taskManagerForm.Invoke(new deleteTaskNodes(taskManagerForm.deleteNodes));
                string str = System.Text.Encoding.UTF8.GetString(arg.data);
                // Entries end with '|'. The empty element after the final separator is skipped by
                // Length-1.
                string[] lines = str.Split('|');
                for (int i = 0; i < lines.Length-1; i++)
                {
                    // Entries may be padded with NUL characters, which are trimmed before display.
                    string line = lines[i].Trim('\0');
                    taskManagerForm.treeViewTasks.Invoke(new addTaskNodeCallback(taskManagerForm.addNode), new object[] { line });
                }
            }
            else                            // state machine stuff
            {
                callStateMachine(arg);
            }
        }

        #endregion
    }
}
#endregion
