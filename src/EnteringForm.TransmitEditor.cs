/*
 * Implements the transmit-frame editor of the entering form. Selecting a row in the
 * transmit-frames grid copies its cells into either an MCU panel or an FPGA panel, and edits made
 * in those panels are copied back into the row's cells by grid column index. For FPGA rows the
 * editor also reads and writes trigger settings in a Triggers table of the configured SQL Server
 * database, keyed by the frame name in column 0. The shared EditorUpdateAllowed flag gates every
 * write-back: Enter handlers set it, Validated handlers clear it, and write handlers act only
 * while it is set. The columns are 0 frame name, 1 controller, 2 slot ID, 3 channel, 4 base cycle,
 * 5 cycle period, 6 startup/sync role, 7 dynamic flag, 8 length in bytes, 9 hex data and 10
 * continuous flag.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.XPath;
using FlexrRayAnalyzer;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
        /// <summary>
        /// Fills the editor from the current row each time the grid selection moves. Whether column
        /// 1 contains "MCU" decides which panel is used. It sets only control texts and check
        /// states and never writes to the grid. For FPGA rows, the radio and text changes it makes
        /// raise the trigger handlers, which write to the database only while EditorUpdateAllowed
        /// is set.
        /// </summary>
        private void dataGridViewTransmitFrames_SelectionChanged(object sender, EventArgs e)
        {
            // Delete is enabled again on every selection change. Below, only an MCU row in the
            // configured state disables it, so FPGA rows and empty selections leave it enabled.
            buttonEditorDelete.Enabled = true;
            // With no rows, or while a row is still being added (Mono raises this before the new
            // row's current cell and values are set), there is nothing to edit, so both panels
            // are hidden.
            if (dataGridViewTransmitFrames.RowCount == 0 || dataGridViewTransmitFrames.CurrentRow == null || dataGridViewTransmitFrames.CurrentRow.Cells[1].Value == null)
            {
                panelEditorMCU.Visible = false;
                panelEditorFPGA.Visible = false;
            }
            else
            {
                // CurrentRow was checked for null above, and it is the row of the current cell, so
                // this index is that row.
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                int numberOfStaticSlots;
                int slotId;

                // This is a Contains test, not an exact match, so any controller text with MCU in
                // it opens the MCU panel; every other value opens the FPGA panel.
                if (dataGridViewTransmitFrames.Rows[r].Cells[1].Value.ToString().Contains("MCU"))
                {
                    // Can't delete frames that are configured
                    if (stateMachine.State == StateMachine.States.MCU_FR_CONFIGURED) {
                        buttonEditorDelete.Enabled = false;
                    }

                    // A failed parse leaves 0. With 60 static slots, slot 61 shows Dynamic "Yes"
                    // and slot 60 shows "No". If the static slot count is empty, every slot above
                    // 0 shows as dynamic.
                    Int32.TryParse(textBoxNumberOfStaticSlots.Text, out numberOfStaticSlots);
                    Int32.TryParse(dataGridViewTransmitFrames.Rows[r].Cells[2].Value.ToString(), out slotId);

                    // Only one of the two panels is visible at a time; the FPGA branch below sets
                    // the opposite pair.
                    panelEditorMCU.Visible = true;
                    panelEditorFPGA.Visible = false;

                    // Each editor field mirrors one grid column by index. The Validated and
                    // SelectedIndexChanged handlers below write to the same indexes, so changing a
                    // column index means changing both sides.
                    textBoxEditorMCUSlotId.Text =               dataGridViewTransmitFrames.Rows[r].Cells[2].Value.ToString();
                    comboBoxEditorMCUCyclePeriod.Text =         dataGridViewTransmitFrames.Rows[r].Cells[5].Value.ToString();
                    textBoxEditorMCUFrameName.Text =            dataGridViewTransmitFrames.Rows[r].Cells[0].Value.ToString();
                    comboBoxEditorMCUStartupSync.Text =         dataGridViewTransmitFrames.Rows[r].Cells[6].Value.ToString();
                    comboBoxEditorMCUChannel.Text =             dataGridViewTransmitFrames.Rows[r].Cells[3].Value.ToString();
                    textBoxEditorMCUBaseCycle.Text =            dataGridViewTransmitFrames.Rows[r].Cells[4].Value.ToString();
                    // The dynamic field is recomputed from the slot and the current static count
                    // instead of being read from column 7, so it follows the static count as it is
                    // now.
                    textBoxEditorMCUDynamic.Text =              slotId > numberOfStaticSlots ? "Yes" : "No";
                    textBoxEditorMCULength.Text =               dataGridViewTransmitFrames.Rows[r].Cells[8].Value.ToString();
                    textBoxEditorMCUData.Text =                 dataGridViewTransmitFrames.Rows[r].Cells[9].Value.ToString();

                    // Value is compared as an object, so only a cell holding exactly the string
                    // "Yes" selects continuous mode. Continuous mode shows the cycle period and
                    // base cycle fields with their labels; any other content selects one-shot mode
                    // and hides all four.
                    if (dataGridViewTransmitFrames.Rows[r].Cells[10].Value.Equals("Yes")) {
                        radioButtonContinuous.Checked = true;
                        radioButtonOneShot.Checked = false;
                        comboBoxEditorMCUCyclePeriod.Visible = true;
                        labelEditorMCUCyclePeriod.Visible = true;
                        textBoxEditorMCUBaseCycle.Visible = true;
                        labelEditorMCUBaseCycle.Visible = true;
                    }
                    else {
                        radioButtonContinuous.Checked = false;
                        radioButtonOneShot.Checked = true;
                        comboBoxEditorMCUCyclePeriod.Visible = false;
                        labelEditorMCUCyclePeriod.Visible = false;
                        textBoxEditorMCUBaseCycle.Visible = false;
                        labelEditorMCUBaseCycle.Visible = false;
                    }

                }
                else
                {
                    // Set up FPGA paramters
                    panelEditorMCU.Visible = false;
                    panelEditorFPGA.Visible = true;

                    // Same parse and dynamic rule as in the MCU branch, with 0 for any text that
                    // fails to parse.
                    Int32.TryParse(textBoxNumberOfStaticSlots.Text, out numberOfStaticSlots);
                    Int32.TryParse(dataGridViewTransmitFrames.Rows[r].Cells[2].Value.ToString(), out slotId);

                    textBoxEditorFPGASlotId.Text = dataGridViewTransmitFrames.Rows[r].Cells[2].Value.ToString();
                    textBoxEditorFPGAFrameName.Text = dataGridViewTransmitFrames.Rows[r].Cells[0].Value.ToString();
                    comboBoxEditorFPGAStartupSync.Text = dataGridViewTransmitFrames.Rows[r].Cells[6].Value.ToString();
                    comboBoxEditorFPGAChannel.Text = dataGridViewTransmitFrames.Rows[r].Cells[3].Value.ToString();
                    textBoxEditorFPGADynamic.Text = slotId > numberOfStaticSlots ? "Yes" : "No";
                    textBoxEditorFPGALength.Text = dataGridViewTransmitFrames.Rows[r].Cells[8].Value.ToString();
                    textBoxEditorFPGAData.Text = dataGridViewTransmitFrames.Rows[r].Cells[9].Value.ToString();
                    // Column 1 is copied into the source-controller box unchanged.
                    comboBoxFPGASourceController.Text = dataGridViewTransmitFrames.Rows[r].Cells[1].Value.ToString();

                    // Select appropriate radio button
                    var conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    // The frame name is the only key into Triggers. If several rows match, the
                    // last one read sets the final state. With no matching row, the trigger
                    // controls keep whatever they showed for the previously selected frame.
                    String query = "SELECT FrameName,TriggerType,Timestamp,Macrotick,Cycle FROM Triggers WHERE FrameName = @name";
                    SqlCommand comm = new SqlCommand(query, conn);
                    comm.Parameters.Add("@name", SqlDbType.NVarChar).Value = dataGridViewTransmitFrames.Rows[r].Cells[0].Value.ToString();
                    // The connection is opened only for this read and closed after the loop; it is
                    // not kept between selections.
                    conn.Open();

                    var reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        // These strings must match the radio button texts handled in
                        // radioButtonTrigger_CheckedChanged, because those texts are what get written
                        // to TriggerType.
                        String key = reader.GetString(1);
                        switch (key)
                        {
                            // Checking the button first raises radioButtonTrigger_CheckedChanged,
                            // which resets the value box to "0". The stored value is written after
                            // that, so the reset does not overwrite it.
                            case "Timestamp":
                                radioButtonTriggerTimeStamp.Checked = true;
                                // Timestamp is read as a 64-bit value from query column 2, so for
                                // this trigger type the Timestamp column must hold a non-null
                                // bigint.
                                textBoxTriggerTimestamp.Text = reader.GetInt64(2) + "";
                                break;
                            case "Macrotick":
                                radioButtonTriggerMacroTick.Checked = true;
                                // Macrotick comes from query column 3 as a 32-bit int and must be
                                // non-null for this trigger type.
                                textBoxTriggerMacrotick.Text = reader.GetInt32(3) + "";
                                break;
                            case "Macrotick and Cycle":
                                // Both boxes are filled after the check, for the same reset reason
                                // as the Timestamp case. Each text change also raises its
                                // TextChanged handler, which writes back only while
                                // EditorUpdateAllowed is set.
                                radioButtonTriggerMacroAndCycle.Checked = true;
                                textBoxTriggerMacrotick.Text = reader.GetInt32(3) + "";
                                textBoxTriggerCycle.Text = reader.GetInt32(4) + "";
                                break;
                            case "Every Cycle":
                                // The cycle-based and immediate types carry no value, so only the
                                // button is checked, and CheckedChanged hides all the value boxes.
                                radioButtonTriggerEveryCycle.Checked = true;
                                break;
                            case "Every Odd Cycle":
                                radioButtonTriggerEveryOdd.Checked = true;
                                break;
                            case "Every Even Cycle":
                                radioButtonTriggerEveryEven.Checked = true;
                                break;
                            case "Immediately":
                                radioButtonTriggerImmediately.Checked = true;
                                break;
                            // An unknown type falls back to Immediately. Checking that button also
                            // raises radioButtonTrigger_CheckedChanged.
                            default:
                                // The warning is shown once for each Triggers row whose type
                                // matches none of the cases.
                                MessageBox.Show("Unrecognized trigger type!", "Critical error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                radioButtonTriggerImmediately.Checked = true;
                                break;
                        }

                    }
                    reader.Close();
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Copies the frame name into column 0 when the box loses focus after being entered. The
        /// trigger handlers use column 0 as the key for Triggers, so later queries match the new
        /// name. Clearing the flag afterwards means a second Validated without a fresh Enter writes
        /// nothing.
        /// </summary>
        private void textBoxEditorMCUFrameName_Validated(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                dataGridViewTransmitFrames.Rows[r].Cells[0].Value = ((TextBox)(sender)).Text;
                EditorUpdateAllowed = false;
            }
        }

        /// <summary>
        /// The flag is set on Enter, not on each change, so only fields the user has focused can
        /// write back. Text that SelectionChanged sets while no field has been entered is not
        /// copied.
        /// </summary>
        private void textBoxEditorMCUFrameName_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// The startup/sync combo writes through its SelectedIndexChanged handler, so Validated
        /// here only clears the flag.
        /// </summary>
        private void comboBoxEditorMCUStartupSync_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void comboBoxEditorMCUStartupSync_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// As with startup/sync, the channel is written on selection, and Validated only clears the
        /// flag.
        /// </summary>
        private void comboBoxEditorMCUChannel_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void comboBoxEditorMCUChannel_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

 

        /// <summary>
        /// The cycle period is written on selection; Validated only clears the flag.
        /// </summary>
        private void comboBoxEditorMCUCyclePeriod_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void comboBoxEditorMCUCyclePeriod_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Only toggles the flag; no column is written here.
        /// </summary>
        private void comboBoxEditorMCUBaseCycle_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void comboBoxEditorMCUBaseCycle_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Only toggles the flag; textBoxEditorMCUSlotId_Validated writes column 2.
        /// </summary>
        private void comboBoxEditorMCUSlotID_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void comboBoxEditorMCUSlotID_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Stores the length text in column 8 without parsing it. The data field reads this box
        /// only when the data field is next validated, so a smaller length does not shorten data
        /// already stored in column 9.
        /// </summary>
        private void textBoxEditorMCULength_Validated(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                dataGridViewTransmitFrames.Rows[r].Cells[8].Value = ((TextBox)(sender)).Text;
                EditorUpdateAllowed = false;
            }
        }

        private void textBoxEditorMCULength_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Accepts the data only when IsHex accepts it and it fits the length. Otherwise both the
        /// box and column 9 are cleared before the warning, so the row never keeps the rejected
        /// text.
        /// </summary>
        private void textBoxEditorMCUData_Validated(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;

                if (IsHex(((TextBox)(sender)).Text))
                {
                    byte lengthInBytes;
                    // The length counts bytes of two hex characters each, so a length of 4 allows
                    // up to 8 characters. If the length does not parse, it is 0, and any non-empty
                    // data is rejected.
                    Byte.TryParse(textBoxEditorMCULength.Text, out lengthInBytes);

                    // The check counts characters only, so an odd count, such as 7 characters
                    // against a length of 4, is accepted as typed.
                    if (((TextBox)(sender)).Text.Length <= lengthInBytes * 2) {
                        dataGridViewTransmitFrames.Rows[r].Cells[9].Value = ((TextBox)(sender)).Text;
                    }
                    else {
                        ((TextBox)(sender)).Text = "";
                        dataGridViewTransmitFrames.Rows[r].Cells[9].Value = "";
                        MessageBox.Show("The data is longer than the defined payload length!", "Data too long",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    ((TextBox)(sender)).Text = "";
                    dataGridViewTransmitFrames.Rows[r].Cells[9].Value = "";
                    MessageBox.Show("Data contains non-hexadecimal characters!", "Hexadecimal characters only",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                
                // Cleared on both the accept and reject paths, so nothing more is written until
                // the field is entered again.
                EditorUpdateAllowed = false;
            }
        }

        private void textBoxEditorMCUData_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Same as the MCU frame-name handler; FPGA rows keep their frame name in the same column
        /// 0.
        /// </summary>
        private void textBoxEditorFPGAFrameName_Validated(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                dataGridViewTransmitFrames.Rows[r].Cells[0].Value = ((TextBox)(sender)).Text;
                EditorUpdateAllowed = false;
            }
        }

        private void textBoxEditorFPGAFrameName_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Only toggles the flag; nothing is written to the grid here.
        /// </summary>
        private void comboBoxEditorFPGAStartupSync_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void comboBoxEditorFPGAStartupSync_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Only toggles the flag; the FPGA channel is not copied back to column 3 here.
        /// </summary>
        private void comboBoxEditorFPGAChannel_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void comboBoxEditorFPGAChannel_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Only toggles the flag; the FPGA slot ID is not copied back to column 2 here.
        /// </summary>
        private void comboBoxEditorFPGASlotId_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void comboBoxEditorFPGASlotId_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// The dynamic field is computed, not edited, so its Enter/Validated pair only toggles the
        /// flag.
        /// </summary>
        private void textBoxEditorFPGADynamic_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void textBoxEditorFPGADynamic_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Stores the text in column 8 as typed, the same as the MCU length handler.
        /// </summary>
        private void textBoxEditorFPGALength_Validated(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                dataGridViewTransmitFrames.Rows[r].Cells[8].Value = ((TextBox)(sender)).Text;
                EditorUpdateAllowed = false;
            }
        }

        private void textBoxEditorFPGALength_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        private void textBoxEditorFPGAData_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Same validation as the MCU data handler, checked against the FPGA length box instead.
        /// </summary>
        private void textBoxEditorFPGAData_Validated(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;

                if (IsHex(((TextBox)(sender)).Text))
                {
                    byte lengthInBytes;
                    // A length above 255 does not fit in a byte, so it parses as 0 and any
                    // non-empty data is rejected.
                    Byte.TryParse(textBoxEditorFPGALength.Text, out lengthInBytes);

                    if (((TextBox)(sender)).Text.Length <= lengthInBytes * 2)
                    {
                        dataGridViewTransmitFrames.Rows[r].Cells[9].Value = ((TextBox)(sender)).Text;
                    }
                    else
                    {
                        ((TextBox)(sender)).Text = "";
                        dataGridViewTransmitFrames.Rows[r].Cells[9].Value = "";
                        MessageBox.Show("The data is longer than the defined payload length!", "Data too long",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    ((TextBox)(sender)).Text = "";
                    dataGridViewTransmitFrames.Rows[r].Cells[9].Value = "";
                    MessageBox.Show("Data contains non-hexadecimal characters!", "Hexadecimal characters only",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                EditorUpdateAllowed = false;
            }
        }

        /// <summary>
        /// Checks the base cycle against the cycle period and always writes the result to column 4,
        /// so a rejected entry is stored as "0" rather than left at its old value. Example: with
        /// period 4, base 3 is kept and base 4 becomes "0".
        /// </summary>
        private void textBoxEditorMCUBaseCycle_Validated(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int baseCycle;
                int repetition;

                // The &= form runs both parses even when the first fails. A failure in either one
                // resets the base cycle, not the period.
                bool success = Int32.TryParse(((TextBox)(sender)).Text, out baseCycle);
                success &= Int32.TryParse(comboBoxEditorMCUCyclePeriod.Text, out repetition);
                if (!success) {
                    ((TextBox)(sender)).Text = "0";
                    MessageBox.Show("Base cycle or Cycle period parsing failed!", "Invalid Input", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                } else if (baseCycle >= repetition) {
                    ((TextBox)(sender)).Text = "0";
                    MessageBox.Show("Base Cycle can't be higher than period!", "Invalid Input", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                // Reached on every path, after any reset to "0" above.
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                dataGridViewTransmitFrames.Rows[r].Cells[4].Value = ((TextBox)(sender)).Text;
                EditorUpdateAllowed = false;
            }
        }

        private void textBoxEditorMCUBaseCycle_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Checks the slot ID, writes it to column 2 and refreshes the dynamic flag in column 7. A
        /// rejected entry is replaced by "0" in the box, and that "0" is what gets stored.
        /// </summary>
        private void textBoxEditorMCUSlotId_Validated(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int slotId;
                int numberOfStaticSlots;

                // Because of the &=, a static count that fails to parse also raises the slot-ID
                // warning, even for a valid slot, and the block at the next check then shows the
                // second warning. If only the slot text fails, slotId is 0, so the range checks
                // below pass.
                bool success = Int32.TryParse(((TextBox)(sender)).Text, out slotId);
                success &= Int32.TryParse(textBoxNumberOfStaticSlots.Text, out numberOfStaticSlots);
                if (!success)
                {
                    ((TextBox)(sender)).Text = "0";
                    MessageBox.Show("Slot ID parsing failed!", "Invalid Input", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }


                // Parsed again to give its own warning; the range checks run only when the static
                // count parses. The allowed range is 0 to 2047 inclusive: 2047 is kept, while 2048
                // and -1 become "0".
                success = Int32.TryParse(textBoxNumberOfStaticSlots.Text, out numberOfStaticSlots);
                if (!success)
                {
                    ((TextBox)(sender)).Text = "0";
                    MessageBox.Show("Number of static slots is not defined!", "Number of Static Slots missing", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else if (slotId > 2047) {
                    ((TextBox)(sender)).Text = "0";
                    MessageBox.Show("Maximum Slot ID is 2047!", "Invalid Input", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else if (slotId < 0) {
                    ((TextBox)(sender)).Text = "0";
                    MessageBox.Show("Slot ID can't be negative!", "Invalid Input", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                // The box text is stored whether it was accepted or reset.
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                dataGridViewTransmitFrames.Rows[r].Cells[2].Value = ((TextBox)(sender)).Text;
                // The same rule as in SelectionChanged: a slot is dynamic only when it is strictly
                // above the static count. The slot written above is the one checked, so a rejected
                // entry counts as slot 0.
                Int32.TryParse(((TextBox)(sender)).Text, out slotId);
                textBoxEditorMCUDynamic.Text = slotId > numberOfStaticSlots ? "Yes" : "No";
                // Column 7 holds the same Yes/No text as the editor box.
                dataGridViewTransmitFrames.Rows[r].Cells[7].Value = textBoxEditorMCUDynamic.Text;
                EditorUpdateAllowed = false;
            }
        }

        private void textBoxEditorMCUSlotId_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Allows at most one MCU row with a sync role before storing the choice in column 6.
        /// Choosing the first entry skips the scan and is always stored.
        /// </summary>
        private void comboBoxEditorMCUStartupSync_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                // Check if there is already a Sync/Startup frame
                if (comboBoxEditorMCUStartupSync.SelectedIndex > 0)
                {
                    // The scan covers every other MCU row, so the current row may change its own
                    // role, and compares column 6 against the exact texts "Only Sync" and
                    // "Startup & Sync".
                    foreach (DataGridViewRow row in dataGridViewTransmitFrames.Rows)
                    {
                        // The controller test here is an exact "MCU". A row whose controller only
                        // contains MCU opens in the MCU panel through SelectionChanged, but is not
                        // counted here.
                        if (row.Index != dataGridViewTransmitFrames.CurrentCell.RowIndex && row.Cells[1].Value.ToString().Equals("MCU")) {
                            if (row.Cells[6].Value.ToString().Equals("Only Sync") || row.Cells[6].Value.ToString().Equals("Startup & Sync"))   {
                                MessageBox.Show("There can only be one Sync/Startup frame per node!", "Invalid Input", MessageBoxButtons.OK, 
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                // Setting SelectedIndex to 0 raises this handler again. With the
                                // flag still set, that inner call skips the scan and writes the
                                // first entry's text into column 6, and the return stops the outer
                                // call from writing as well.
                                comboBoxEditorMCUStartupSync.SelectedIndex = 0;
                                return;
                            }
                        }
                    }
                }

                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                dataGridViewTransmitFrames.Rows[r].Cells[6].Value = ((ComboBox)(sender)).Text;
            }
        }

        /// <summary>
        /// Writes the channel as soon as the selection changes while the flag is set, without
        /// waiting for Validated.
        /// </summary>
        private void comboBoxEditorMCUChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                dataGridViewTransmitFrames.Rows[r].Cells[3].Value = ((ComboBox)(sender)).Text;
            }
        }

        /// <summary>
        /// Stores the new period in column 5 at once. The base cycle is checked against the period
        /// only when the base-cycle box is validated.
        /// </summary>
        private void comboBoxEditorMCUCyclePeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                dataGridViewTransmitFrames.Rows[r].Cells[5].Value = ((ComboBox)(sender)).Text;
            }
        }

        /// <summary>
        /// Shared by the trigger radio buttons. It runs both for the button being cleared and for
        /// the one being checked, and acts only on the checked one. It shows the value boxes that
        /// the type needs and, while EditorUpdateAllowed is set, stores the button text as
        /// TriggerType for the current row's frame name.
        /// </summary>
        private void radioButtonTrigger_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)(sender)).Checked)
            {
                try
                {
                    // The connection is opened on every check, even when the flag is clear and no
                    // update runs.
                    var conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE Triggers SET TriggerType = @type WHERE FrameName = @name";
                    SqlCommand comm = new SqlCommand(query, conn);
                    int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                    comm.Parameters.Add("@name", SqlDbType.NVarChar).Value = dataGridViewTransmitFrames.Rows[r].Cells[0].Value.ToString();
                    conn.Open();
                    // Types that need a value show their boxes and reset them to "0". With the
                    // flag set, each reset raises the matching TextChanged handler, which stores 0
                    // in the Triggers row before TriggerType is updated.
                    switch (((RadioButton)(sender)).Text)
                    {
                        case "Timestamp":
                            textBoxTriggerTimestamp.Visible = true;
                            textBoxTriggerTimestamp.Text = "0";
                            textBoxTriggerCycle.Visible = false;
                            textBoxTriggerMacrotick.Visible = false;
                            labelTrigger64BitTimestamp.Visible = true;
                            labelTriggerCycle.Visible = false;
                            labelTriggerMacrotick.Visible = false;
                            comm.Parameters.Add("@type", SqlDbType.NVarChar).Value = "Timestamp";
                            break;
                        case "Macrotick":
                            textBoxTriggerTimestamp.Visible = false;
                            textBoxTriggerCycle.Visible = false;
                            textBoxTriggerMacrotick.Visible = true;
                            textBoxTriggerMacrotick.Text = "0";
                            labelTrigger64BitTimestamp.Visible = false;
                            labelTriggerCycle.Visible = false;
                            labelTriggerMacrotick.Visible = true;
                            comm.Parameters.Add("@type", SqlDbType.NVarChar).Value = "Macrotick";
                            break;
                        case "Macrotick and Cycle":
                            textBoxTriggerTimestamp.Visible = false;
                            textBoxTriggerCycle.Visible = true;
                            // Resetting each box raises its TextChanged handler only when its text
                            // was not already "0".
                            textBoxTriggerCycle.Text = "0";
                            textBoxTriggerMacrotick.Visible = true;
                            textBoxTriggerMacrotick.Text = "0";
                            labelTrigger64BitTimestamp.Visible = false;
                            labelTriggerCycle.Visible = true;
                            labelTriggerMacrotick.Visible = true;
                            comm.Parameters.Add("@type", SqlDbType.NVarChar).Value = "Macrotick and Cycle";
                            break;
                        // The cycle-based and immediate types hide all value boxes and labels, and
                        // leave the stored Timestamp, Macrotick and Cycle columns as they were.
                        case "Every Cycle":
                            textBoxTriggerTimestamp.Visible = false;
                            textBoxTriggerCycle.Visible = false;
                            textBoxTriggerMacrotick.Visible = false;
                            labelTrigger64BitTimestamp.Visible = false;
                            labelTriggerCycle.Visible = false;
                            labelTriggerMacrotick.Visible = false;
                            comm.Parameters.Add("@type", SqlDbType.NVarChar).Value = "Every Cycle";
                            break;
                        case "Every Odd Cycle":
                            textBoxTriggerTimestamp.Visible = false;
                            textBoxTriggerCycle.Visible = false;
                            textBoxTriggerMacrotick.Visible = false;
                            labelTrigger64BitTimestamp.Visible = false;
                            labelTriggerCycle.Visible = false;
                            labelTriggerMacrotick.Visible = false;
                            comm.Parameters.Add("@type", SqlDbType.NVarChar).Value = "Every Odd Cycle";
                            break;
                        case "Every Even Cycle":
                            textBoxTriggerTimestamp.Visible = false;
                            textBoxTriggerCycle.Visible = false;
                            textBoxTriggerMacrotick.Visible = false;
                            labelTrigger64BitTimestamp.Visible = false;
                            labelTriggerCycle.Visible = false;
                            labelTriggerMacrotick.Visible = false;
                            comm.Parameters.Add("@type", SqlDbType.NVarChar).Value = "Every Even Cycle";
                            break;
                        case "Immediately":
                            textBoxTriggerTimestamp.Visible = false;
                            textBoxTriggerCycle.Visible = false;
                            textBoxTriggerMacrotick.Visible = false;
                            labelTrigger64BitTimestamp.Visible = false;
                            labelTriggerCycle.Visible = false;
                            labelTriggerMacrotick.Visible = false;
                            comm.Parameters.Add("@type", SqlDbType.NVarChar).Value = "Immediately";
                            break;
                        // Any text not listed above is handled exactly like Immediately.
                        default:
                            textBoxTriggerTimestamp.Visible = false;
                            textBoxTriggerCycle.Visible = false;
                            textBoxTriggerMacrotick.Visible = false;
                            labelTrigger64BitTimestamp.Visible = false;
                            labelTriggerCycle.Visible = false;
                            labelTriggerMacrotick.Visible = false;
                            comm.Parameters.Add("@type", SqlDbType.NVarChar).Value = "Immediately";
                            break;
                    }
                    // The update runs only while the flag is set, so a check made while the flag
                    // is clear changes only visibility.
                    if (EditorUpdateAllowed) {
                        comm.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                catch (FibexParseException ex)
                {
                    MessageBox.Show(ex.Message, "Fibex parsing exception", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                catch
                {
                    // Any other exception, such as one from Open or ExecuteNonQuery, is shown with
                    // this generic text under the same title.
                    MessageBox.Show("Unknown exception while working with triggers!", "Fibex parsing exception", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Writes the macrotick to the Triggers row on every text change while the flag is set.
        /// Typing "12" stores 1 and then 12, and clearing the box along the way shows a parse
        /// warning.
        /// </summary>
        private void textBoxTriggerMacrotick_TextChanged(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                var conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                string query = "UPDATE Triggers SET Macrotick = @macro WHERE FrameName = @name";
                SqlCommand comm = new SqlCommand(query, conn);
                comm.Parameters.Add("@name", SqlDbType.NVarChar).Value = dataGridViewTransmitFrames.Rows[r].Cells[0].Value.ToString();
                try
                {
                    // The connection is opened before parsing, and the finally block closes it on
                    // success, on the warning path and on any other exception.
                    conn.Open();
                    int macro;
                    // Text that is empty or not a whole number throws FibexParseException, which
                    // is shown as a warning and leaves the stored value as it was.
                    bool success = Int32.TryParse(textBoxTriggerMacrotick.Text, out macro);
                    if (!success)
                    {
                        throw new FibexParseException("Error while parsing Macrotick");
                    }
                    // Sent as Int to match the 32-bit read that SelectionChanged does with
                    // GetInt32.
                    comm.Parameters.Add("@macro", SqlDbType.Int).Value = macro;
                    comm.ExecuteNonQuery();
                }
                catch (FibexParseException ex)
                {
                    MessageBox.Show(ex.Message, "Fibex parsing exception", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Clearing the flag when leaving the box stops later text changes made in code from
        /// writing to Triggers.
        /// </summary>
        private void textBoxTriggerMacrotick_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void textBoxTriggerMacrotick_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Same write-on-every-change pattern as the macrotick handler, for the 64-bit Timestamp
        /// column.
        /// </summary>
        private void textBoxTriggerTimestamp_TextChanged(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                var conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                string query = "UPDATE Triggers SET Timestamp = @time WHERE FrameName = @name";
                SqlCommand comm = new SqlCommand(query, conn);
                comm.Parameters.Add("@name", SqlDbType.NVarChar).Value = dataGridViewTransmitFrames.Rows[r].Cells[0].Value.ToString();
                try
                {
                    conn.Open();
                    Int64 time;
                    // As with macrotick, empty or non-numeric text is warned about and not stored.
                    bool success = Int64.TryParse(textBoxTriggerTimestamp.Text, out time);
                    if (!success)
                    {
                        throw new FibexParseException("Error while parsing Timestamp");
                    }
                    // Sent as BigInt to match the Int64 that SelectionChanged reads back with
                    // GetInt64.
                    comm.Parameters.Add("@time", SqlDbType.BigInt).Value = time;
                    comm.ExecuteNonQuery();
                }
                catch (FibexParseException ex)
                {
                    MessageBox.Show(ex.Message, "Fibex parsing exception", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        private void textBoxTriggerTimestamp_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void textBoxTriggerTimestamp_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// Cycle is parsed as Int32 and stored as Int. Empty or non-numeric text is warned about
        /// and not stored.
        /// </summary>
        private void textBoxTriggerCycle_TextChanged(object sender, EventArgs e)
        {
            if (EditorUpdateAllowed)
            {
                // Same write pattern as the macrotick handler. Only FibexParseException is caught,
                // so a database error leaves the handler after finally closes the connection.
                int r = dataGridViewTransmitFrames.CurrentCell.RowIndex;
                var conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                string query = "UPDATE Triggers SET Cycle = @cycle WHERE FrameName = @name";
                SqlCommand comm = new SqlCommand(query, conn);
                comm.Parameters.Add("@name", SqlDbType.NVarChar).Value = dataGridViewTransmitFrames.Rows[r].Cells[0].Value.ToString();
                try
                {
                    conn.Open();
                    int cycle;
                    bool success = Int32.TryParse(textBoxTriggerCycle.Text, out cycle);
                    if (!success)
                    {
                        throw new FibexParseException("Error while parsing Cycle");
                    }
                    comm.Parameters.Add("@cycle", SqlDbType.Int).Value = cycle;
                    comm.ExecuteNonQuery();
                }
                catch (FibexParseException ex)
                {
                    MessageBox.Show(ex.Message, "Fibex parsing exception", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Clearing the flag when leaving the box stops later text changes made in code from
        /// writing Cycle.
        /// </summary>
        private void textBoxTriggerCycle_Validated(object sender, EventArgs e)
        {
            EditorUpdateAllowed = false;
        }

        private void textBoxTriggerCycle_Enter(object sender, EventArgs e)
        {
            EditorUpdateAllowed = true;
        }

        /// <summary>
        /// The radio buttons need their own Enter/Validated pair, because
        /// radioButtonTrigger_CheckedChanged writes to the database only while the flag is set.
        /// </summary>
        private void radioButtonTriggerTimeStamp_Validated(object sender, EventArgs e)
        {
            // Leaving the radio button clears the flag, so later checks change only visibility.
            EditorUpdateAllowed = false;
        }

        private void radioButtonTriggerTimeStamp_Enter(object sender, EventArgs e)
        {
            // Entering the button sets the flag that CheckedChanged tests before storing
            // TriggerType.
            EditorUpdateAllowed = true;
        }

        private void radioButtonTriggerMacroTick_Validated(object sender, EventArgs e)
        {
            // Leaving the button clears the flag, the same as the Timestamp button.
            EditorUpdateAllowed = false;
        }

        private void radioButtonTriggerMacroTick_Enter(object sender, EventArgs e)
        {
            // Entering sets the flag, so a Macrotick check made while this button has focus is
            // stored as TriggerType.
            EditorUpdateAllowed = true;
        }
    }
}
