/*
 * Saves edits made in the form's frame, signal and ECU fields straight into the FlexRay SQL
 * database, and runs the buttons of the transmit-frame editor. A shared flag, DBUpdateAllowed, is
 * raised when a field or grid gains focus and lowered when it loses it. Each TextChanged handler
 * checks that flag before it issues an UPDATE, so text set while the flag is down is never
 * written. Each update opens its own connection and changes the Signals or Frames row whose Id
 * equals the index of the selected tree node. The editor buttons fill the transmit grid and the
 * Triggers table, and they share framesAdded, which supplies the number for new frame names, slot
 * IDs and trigger Ids.
 */
using FlexrRayAnalyzer.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
        /// <summary>
        /// Lowers the shared flag when the check box loses focus, so text changed after focus has
        /// moved on is not written to the database.
        /// </summary>
        private void checkBoxMonitored_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        /// <summary>
        /// While the frame signals grid has focus the flag stays up. Leave lowers it again. The
        /// same Enter/Leave pair repeats below for each ECU text box and for the MCU mapping combo
        /// box.
        /// </summary>
        private void dataGridViewFrameSignals_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }


        private void dataGridViewFrameSignals_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        /// <summary>
        /// WinForms raises TextChanged for any change to Text, including changes made by code, so
        /// this flag is the only thing that limits saves to the time a control holds focus. A new
        /// field that saves on change needs both handlers. Without Enter it never saves, and
        /// without Leave saving stays switched on after focus moves away.
        /// </summary>
        private void textBoxECUMicroPerCycle_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUMicroPerCycle_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUAllowPassiveToActive_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUAllowPassiveToActive_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUListenTimeout_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUListenTimeout_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUWakeupPattern_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUWakeupPattern_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECULatestTx_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECULatestTx_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUMicroInitialOffsetA_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUMicroInitialOffsetA_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUMicroInitialOffsetB_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUMicroInitialOffsetB_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUMacroInitialOffsetA_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUMacroInitialOffsetA_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUMacroInitialOffsetB_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUMacroInitialOffsetB_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUOffsetCorrectionOut_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUOffsetCorrectionOut_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECURateCorrectionOut_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECURateCorrectionOut_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUExternOffsetCorrection_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUExternOffsetCorrection_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUExternRateCorrection_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUExternRateCorrection_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUClusterDriftDamping_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUClusterDriftDamping_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUDecodingCorrection_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUDecodingCorrection_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUAcceptedStartupRange_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUAcceptedStartupRange_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUMaxDrift_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUMaxDrift_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUDelayCompensationA_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUDelayCompensationA_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxECUDelayCompensationB_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxECUDelayCompensationB_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        /// <summary>
        /// Saves the text unchecked as the signal's frame name, including an empty string. One
        /// UPDATE runs for every keystroke.
        /// </summary>
        private void textBoxSignalFrameName_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
                String sqlCommand = "UPDATE Signals SET FrameName = @value WHERE Id = @id";
                SqlCommand myCommand = new SqlCommand(sqlCommand, Connection);
                myCommand.Parameters.Add("@value", SqlDbType.NVarChar).Value = ((TextBox)sender).Text;
                // The Id is the selected node's position among its siblings, not a stored key.
                // Selecting the third child gives Index 2, which updates the row with Id 2. With
                // no node selected, SelectedNode is null and this line throws.
                myCommand.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                Connection.Open();
                myCommand.ExecuteNonQuery();
                Connection.Close();
            }
        }

        /// <summary>
        /// Numeric variant of the save: the text must parse as an int before anything is written.
        /// </summary>
        private void textBoxSignalBitLength_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                // TryParse fails on an empty box, on text such as "12a" and on values past the int
                // range such as "3000000000". Negative text such as "-5" parses and is saved.
                bool convertResult = int.TryParse(((TextBox)sender).Text, out value);
                if (convertResult)
                {
                    SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
                    String sqlCommand = "UPDATE Signals SET BitLength = @value WHERE Id = @id";
                    SqlCommand myCommand = new SqlCommand(sqlCommand, Connection);
                    // SqlClient binds parameters by name, so adding @id before @value does not
                    // matter.
                    myCommand.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    myCommand.Parameters.Add("@value", SqlDbType.Int).Value = value;
                    Connection.Open();
                    myCommand.ExecuteNonQuery();
                    Connection.Close();
                }
                else
                {
                    // Clearing the box to type a new number lands here first. The message is
                    // shown, the text becomes "0", and that assignment raises TextChanged again.
                    // With the flag still up, "0" parses and 0 is written.
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Same parse, warn and reset cycle as the bit length, this time for the signal's bit
        /// position.
        /// </summary>
        private void textBoxSignalBitPosition_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool convertResult = int.TryParse(((TextBox)sender).Text, out value);
                if (convertResult)
                {
                    SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
                    String sqlCommand = "UPDATE Signals SET BitPosition = @value WHERE Id = @id";
                    SqlCommand myCommand = new SqlCommand(sqlCommand, Connection);
                    myCommand.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    myCommand.Parameters.Add("@value", SqlDbType.Int).Value = value;
                    Connection.Open();
                    myCommand.ExecuteNonQuery();
                    Connection.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Coding is stored as free text with no check, unlike the numeric signal fields.
        /// </summary>
        private void textBoxSignalCoding_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
                String sqlCommand = "UPDATE Signals SET Coding = @value WHERE Id = @id";
                SqlCommand myCommand = new SqlCommand(sqlCommand, Connection);
                myCommand.Parameters.Add("@value", SqlDbType.NVarChar).Value = ((TextBox)sender).Text;
                myCommand.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                Connection.Open();
                myCommand.ExecuteNonQuery();
                Connection.Close();
            }
        }

        /// <summary>
        /// The frame fields follow the same pattern as the signal fields but update the Frames
        /// table. The row is again picked by the selected node's index.
        /// </summary>
        private void textBoxFrameShortName_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
                String sqlCommand = "UPDATE Frames SET ShortName = @value WHERE Id = @id";
                SqlCommand myCommand = new SqlCommand(sqlCommand, Connection);
                myCommand.Parameters.Add("@value", SqlDbType.NVarChar).Value = ((TextBox)sender).Text;
                myCommand.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                Connection.Open();
                myCommand.ExecuteNonQuery();
                Connection.Close();
            }
        }

        /// <summary>
        /// Frame type is written as text as it stands. No list of allowed values is checked here.
        /// </summary>
        private void textBoxFrameFrameType_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
                String sqlCommand = "UPDATE Frames SET FrameType = @value WHERE Id = @id";
                SqlCommand myCommand = new SqlCommand(sqlCommand, Connection);
                myCommand.Parameters.Add("@value", SqlDbType.NVarChar).Value = ((TextBox)sender).Text;
                myCommand.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                Connection.Open();
                myCommand.ExecuteNonQuery();
                Connection.Close();
            }
        }

        /// <summary>
        /// Byte length must parse as an int. Otherwise the box is reset to "0", and that value is
        /// then saved.
        /// </summary>
        private void textBoxFrameByteLength_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool convertResult = int.TryParse(((TextBox)sender).Text, out value);
                if (convertResult)
                {
                    SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
                    String sqlCommand = "UPDATE Frames SET ByteLength = @value WHERE Id = @id";
                    SqlCommand myCommand = new SqlCommand(sqlCommand, Connection);
                    myCommand.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    myCommand.Parameters.Add("@value", SqlDbType.Int).Value = value;
                    Connection.Open();
                    myCommand.ExecuteNonQuery();
                    Connection.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// The slot ID saved here is what the Copy button later compares with the number of static
        /// slots, to tell static frames from dynamic ones.
        /// </summary>
        private void textBoxFrameSlotID_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool convertResult = int.TryParse(((TextBox)sender).Text, out value);
                if (convertResult)
                {
                    SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
                    String sqlCommand = "UPDATE Frames SET SlotId = @value WHERE Id = @id";
                    SqlCommand myCommand = new SqlCommand(sqlCommand, Connection);
                    myCommand.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    myCommand.Parameters.Add("@value", SqlDbType.Int).Value = value;
                    Connection.Open();
                    myCommand.ExecuteNonQuery();
                    Connection.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// The source ECU is stored as plain text.
        /// </summary>
        private void textBoxFrameSourceECU_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
                String sqlCommand = "UPDATE Frames SET SourceECU = @value WHERE Id = @id";
                SqlCommand myCommand = new SqlCommand(sqlCommand, Connection);
                myCommand.Parameters.Add("@value", SqlDbType.NVarChar).Value = ((TextBox)sender).Text;
                myCommand.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                Connection.Open();
                myCommand.ExecuteNonQuery();
                Connection.Close();
            }
        }

        /// <summary>
        /// Base cycle takes any int, with no range check beyond parsing.
        /// </summary>
        private void textBoxFrameBaseCycle_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool convertResult = int.TryParse(((TextBox)sender).Text, out value);
                if (convertResult)
                {
                    SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
                    String sqlCommand = "UPDATE Frames SET BaseCycle = @value WHERE Id = @id";
                    SqlCommand myCommand = new SqlCommand(sqlCommand, Connection);
                    myCommand.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    myCommand.Parameters.Add("@value", SqlDbType.Int).Value = value;
                    Connection.Open();
                    myCommand.ExecuteNonQuery();
                    Connection.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Cycle period takes any int that parses, with the same reset to "0" on bad input.
        /// </summary>
        private void textBoxFrameCyclePeriod_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool convertResult = int.TryParse(((TextBox)sender).Text, out value);
                if (convertResult)
                {
                    SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
                    String sqlCommand = "UPDATE Frames SET CyclePeriod = @value WHERE Id = @id";
                    SqlCommand myCommand = new SqlCommand(sqlCommand, Connection);
                    myCommand.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    myCommand.Parameters.Add("@value", SqlDbType.Int).Value = value;
                    Connection.Open();
                    myCommand.ExecuteNonQuery();
                    Connection.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Lets mapping changes made through the combo box be saved while it holds focus.
        /// </summary>
        private void comboBoxMCUECUMapping_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void comboBoxMCUECUMapping_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        /// <summary>
        /// Rebuilds the transmit list and the Triggers table from the frame nodes under the fourth
        /// top-level tree node. Triggers is emptied first, so its rows then match only the FPGA
        /// frames re-added here. The grid is cleared and framesAdded reset to 0, then set past
        /// every trigger Id and slot ID copied, so later Add clicks continue numbering after the
        /// copied frames.
        /// </summary>
        private void buttonEditorCopy_Click(object sender, EventArgs e)
        {
            // Populate list from frame DB
            int nodesCount = treeView1.Nodes["Frames"].Nodes.Count;
            // Names of the FPGA frames are collected while reading and inserted into Triggers only
            // after all reads. A SqlConnection without multiple active result sets cannot run
            // another command while a reader is open on it.
            List<String> framesInserted = new List<string>();
            // Starting at -1 means that when no row is read, framesAdded ends at Math.Max(0, 0) =
            // 0.
            int highestSlotId = -1;

            dataGridViewTransmitFrames.Rows.Clear();
            framesAdded = 0;

            // Clear Triggers DB
            SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
            // This removes every trigger, including those left by earlier Add FPGA clicks, before
            // the copied frames are written back.
            String deleteAll = "DELETE from Triggers";
            SqlCommand myCommand = new SqlCommand(deleteAll, Connection);
            try
            {
                Connection.Open();
                myCommand.ExecuteNonQuery();

                // Copy frames to Triggers
                String selectFrames = "SELECT ExtendedName,ByteLength,SlotId,CyclePeriod,BaseCycle,Mapping,MappingType FROM Frames WHERE ExtendedName = @name \r\n" +
                                "                            AND Mapping <> 'None'";
                myCommand = new SqlCommand(selectFrames, Connection);

                for (int i = 0; i < nodesCount; i++)
                {
                    // The parameters are cleared on each pass so the command carries a single
                    // @name for each query.
                    myCommand.Parameters.Clear();
                    myCommand.Parameters.Add("@name", SqlDbType.NVarChar).Value = treeView1.Nodes["Frames"].Nodes[i].Text;
                    // Frames whose Mapping is 'None' are never returned. A node name matching
                    // several rows adds one grid row per match.
                    SqlDataReader readFrame = myCommand.ExecuteReader();
                    while (readFrame.Read())
                    {
                        int slotID = readFrame.GetInt32(2);
                        int numOfStaticSlots;
                        // When the static-slot box does not parse, numOfStaticSlots stays 0, so
                        // every slot above 0 counts as dynamic and FPGA frames in those slots are
                        // skipped.
                        int.TryParse(textBoxNumberOfStaticSlots.Text, out numOfStaticSlots);
                        // With 60 static slots, an FPGA frame in slot 75 is skipped, while an MCU
                        // frame in slot 75 is added with "Yes" in the dynamic-segment column. Slot
                        // 60 itself counts as static.
                        if (readFrame.GetString(6).Equals("FPGA") && slotID > numOfStaticSlots)
                            continue;
                        // The values must follow the grid's column order. Column 1 holds the
                        // mapping, which the Delete button reads back from that column.
                        dataGridViewTransmitFrames.Rows.Add(
                            readFrame.GetString(0), // Name
                            readFrame.GetString(5), // Mapping
                            readFrame.GetInt32(2),  // Slot ID
                            "Both",
                            readFrame.GetInt32(4),  // Base cyle
                            readFrame.GetInt32(3),  // Cyle period
                            "No",                   // Strict Slot
                            slotID > numOfStaticSlots ? "Yes" : "No",     // Dynamic Segment
                            readFrame.GetInt32(1),  // Length
                            "",                     // Bits to Flip
                            "Yes");                 // Enable CRC
                        // MCU rows count toward the highest slot too, so later added frames avoid
                        // their slots as well.
                        highestSlotId = Math.Max(highestSlotId, slotID);
                        if (readFrame.GetString(6).Equals("FPGA"))
                            framesInserted.Add(readFrame.GetString(0));
                    }
                    // Each reader is closed before the next node's query, because the next
                    // ExecuteReader needs the connection free.
                    readFrame.Close();
                }
                // Trigger Ids come from framesAdded, which restarts at 0 above, so the Ids run 0, 1, 2
                // and so on in the order the frames were read. After this loop framesAdded equals the
                // number of FPGA frames copied; it is then moved past the highest slot ID in the grid,
                // so that added frames take neither a used trigger Id nor a used slot.
                String insertTrigger = "INSERT INTO Triggers (Id,FrameName,TriggerType,Timestamp,Macrotick,Cycle) \r\n" +
                                        "                            VALUES (@Id,@FrameName,@TriggerType,@Timestamp,@Macrotick,@Cycle)";
                SqlCommand insertTriggerCommand = new SqlCommand(insertTrigger, Connection);
                foreach (String insertFrame in framesInserted)
                {
                    insertTriggerCommand.Parameters.Clear();
                    insertTriggerCommand.Parameters.Add("@Id", SqlDbType.Int).Value = framesAdded++;
                    insertTriggerCommand.Parameters.Add("@FrameName", SqlDbType.NVarChar).Value = insertFrame;
                    insertTriggerCommand.Parameters.Add("@TriggerType", SqlDbType.NVarChar).Value = "Immediately";
                    insertTriggerCommand.Parameters.Add("@Timestamp", SqlDbType.BigInt).Value = 0;
                    insertTriggerCommand.Parameters.Add("@Macrotick", SqlDbType.Int).Value = 0;
                    insertTriggerCommand.Parameters.Add("@Cycle", SqlDbType.Int).Value = 0;
                    insertTriggerCommand.ExecuteNonQuery();
                }
                // With FPGA frames in slots 1, 5 and 9 and an MCU frame in slot 20, the triggers
                // get Ids 0, 1 and 2 and framesAdded becomes 3. It then becomes Math.Max(3, 21) =
                // 21, so the next Add makes Frame21 in slot 21.
                framesAdded = Math.Max(framesAdded, highestSlotId + 1);
            }
            finally
            {
                // The connection opened before the delete stays open across the delete, the reads
                // and the inserts, and is closed only here, also when one of them throws.
                Connection.Close();
            }
            // Mono raises SelectionChanged while a row is added, before it holds its values, so
            // the editor is filled for the current row once the rows are in.
            dataGridViewTransmitFrames_SelectionChanged(sender, e);
        }

        /// <summary>
        /// Clicking the box resets its background to white, clearing any other colour set on it.
        /// The three handlers below do the same for their boxes.
        /// </summary>
        private void textBoxECUAllowPassiveToActive_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        private void textBoxECUListenTimeout_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        private void textBoxECUMicroInitialOffsetA_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        private void textBoxECUMicroInitialOffsetB_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        private void buttonEditorDelete_Click(object sender, EventArgs e)
        {
            // Handles each selected row on its own. A refused MCU row does not stop the other
            // selected rows from being removed.
            foreach (DataGridViewRow row in dataGridViewTransmitFrames.SelectedRows)
            {
                // Cells[1] is the mapping column. MCU rows can be removed only while
                // panelEditorMCU is enabled.
                if (row.Cells[1].Value.ToString().Equals("MCU") && !panelEditorMCU.Enabled)
                {
                    MessageBox.Show("Cannot delete an MCU frame after configuring the target!", "Forbidden Action", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    continue;
                }
                // Only the grid row is removed. Any trigger row with the same frame name stays in
                // the Triggers table.
                dataGridViewTransmitFrames.Rows.RemoveAt(row.Index);
            }
        }

        private void buttonEditorAddFPGA_Click(object sender, EventArgs e)
        {
            int numOfStaticSlots = 0;
            // The static-slot count is needed to judge the new slot, so adding is refused until it
            // parses.
            bool convertResult = int.TryParse(textBoxNumberOfStaticSlots.Text, out numOfStaticSlots);

            if (!convertResult)
            {
                MessageBox.Show("Number of static slots not defined!", "Cannot add frames", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // The new frame takes slot framesAdded. With 60 static slots, framesAdded 60 is
            // allowed and lands in slot 60, while 61 is refused. This is the same greater-than
            // rule Copy uses to skip dynamic FPGA frames.
            if (framesAdded > numOfStaticSlots)
            {
                MessageBox.Show("The FPGA FlexRay controller doesn't support sending in the dynamic segment!", "Not supported", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // The frame name, slot ID and (below) trigger Id all use the current framesAdded. A
            // grid row and its trigger share the name "Frame" plus that number.
            dataGridViewTransmitFrames.Rows.Add(
                "Frame" + framesAdded,  // Name
                "None",                 // Mapping
                framesAdded,            // Slot ID
                "Both",
                0,                      // Base cycle
                1,                      // Cycle period
                "No",                   // Strict Slot
                "No",                   // Dynamic Segment
                2,                      // Length
                ""                      // Bits to Flip
                );

            // Unlike Copy, this opens a short connection just for the single insert.
            SqlConnection Connection = new SqlConnection(Settings.Default.FlexRayDBConnectionString);
            Connection.Open();
            String insertTrigger = "INSERT INTO Triggers (Id,FrameName,TriggerType,Timestamp,Macrotick,Cycle) \r\n" +
                                    "                            VALUES (@Id,@FrameName,@TriggerType,@Timestamp,@Macrotick,@Cycle)";
            SqlCommand insertTriggerCommand = new SqlCommand(insertTrigger, Connection);
            // The trigger Id equals the slot number. After Copy, framesAdded sits past both the
            // used Ids and the used slots, so the new Id does not repeat one already inserted.
            insertTriggerCommand.Parameters.Add("@Id", SqlDbType.Int).Value = framesAdded;
            insertTriggerCommand.Parameters.Add("@FrameName", SqlDbType.NVarChar).Value = "Frame" + framesAdded;
            insertTriggerCommand.Parameters.Add("@TriggerType", SqlDbType.NVarChar).Value = "Immediately";
            insertTriggerCommand.Parameters.Add("@Timestamp", SqlDbType.BigInt).Value = 0;
            insertTriggerCommand.Parameters.Add("@Macrotick", SqlDbType.Int).Value = 0;
            insertTriggerCommand.Parameters.Add("@Cycle", SqlDbType.Int).Value = 0;
            insertTriggerCommand.ExecuteNonQuery();
            Connection.Close();
            // The counter moves on only after the row and the trigger have both used the same
            // value.
            framesAdded++;
            // As after Copy: the editor is filled once the row and its trigger are in.
            dataGridViewTransmitFrames_SelectionChanged(sender, e);
        }

        private void buttonEditorAddMCU_Click(object sender, EventArgs e)
        {
            int numOfStaticSlots = 0;
            // The parsed count is used only to mark the dynamic-segment column. A failed parse
            // stops the add.
            bool convertResult = int.TryParse(textBoxNumberOfStaticSlots.Text, out numOfStaticSlots);

            if (!convertResult)
            {
                MessageBox.Show("Number of static slots not defined!", "Cannot add frames", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // MCU frames have no dynamic-segment limit. With 60 static slots, framesAdded 61 gives
            // "Yes". No Triggers row is written, just as Copy inserts triggers only for FPGA
            // frames.
            dataGridViewTransmitFrames.Rows.Add(
                "Frame" + framesAdded,  // Name
                "MCU",                  // Mapping
                framesAdded,            // Slot ID
                "Both",
                0,                      // Base cycle
                1,                      // Cycle period
                "No",                   // Strict Slot
                framesAdded > numOfStaticSlots ? "Yes" : "No",        // Dynamic Segment
                2,                      // Length
                "",                     // Bits to Flip
                "Yes");                 // Enable CRC
            // The counter moves on so that the next added frame, FPGA or MCU, takes the following
            // slot and name number.
            framesAdded++;
            // As after Copy: the editor is filled once the row is in.
            dataGridViewTransmitFrames_SelectionChanged(sender, e);
        }
    }
}
