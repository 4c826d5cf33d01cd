/*
 * Writes user edits from the ECU and signal text boxes into a SQL Server database, one
 * parameterized UPDATE per text change, and keeps the MCU mapping of frames in step with the combo
 * box that chooses a control unit. The write handlers depend on the shared DBUpdateAllowed flag,
 * which the Enter and Leave handlers at the end open and close around user focus. They also depend
 * on treeView1.SelectedNode, whose sibling Index is used as the row Id. Each database handler
 * builds its own connection from the settings connection string, runs its command and closes the
 * connection. The mapping handler reads one ECUs row into the MCU text boxes, then runs UPDATEs on
 * Frames over the same connection, and stores the choice in previousECUMCUIndex for its next call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each handler from here through DelayCompensationB writes one integer column of the ECUs
        /// row for the selected tree node. The node's Index, which is its position among its
        /// siblings, is used as the row Id, so the tree order must match the Ids. DBUpdateAllowed
        /// blocks writes caused by filling the box from code, because it is true only while an
        /// editing control has focus.
        /// </summary>
        private void textBoxECUMacroInitialOffsetA_TextChanged(object sender, EventArgs e)
        {
            // While the gate is closed the handler does nothing at all: no parse, no warning and
            // no reset, so a non-numeric value loaded from code stays in the box untouched.
            if (DBUpdateAllowed)
            {
                // value is used only when TryParse returns true; on failure it holds 0 but the
                // else branch never writes it.
                int value;
                // An empty box fails TryParse too, so clearing a field shows the warning and puts
                // "0" back.
                bool success = Int32.TryParse(((TextBox)sender).Text, out value);

                // Only a value that parses is written. Out-of-range text such as "99999999999"
                // fails TryParse and is handled like non-numeric text.
                if (success == true)
                {
                    // TextChanged fires on every edit, so typing "123" runs three UPDATEs that
                    // store 1, 12 and 123 in turn, each on a freshly built connection.
                    SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                    // The value and the row Id are sent as parameters; only the column name is
                    // fixed text in the statement.
                    String sql = "UPDATE ECUs SET pMacroInitialOffsetA = @value WHERE Id = @id";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    // Index counts from 0 among the node's siblings, so the first unit under its
                    // parent writes Id 0. The node is read at the moment of writing, so the row
                    // follows whatever node is selected when the text changes.
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = value;

                    // The finally closes the connection even if Open or ExecuteNonQuery throws;
                    // the exception itself is not caught here and leaves the handler.
                    try
                    {
                        // Open takes a connection from the ADO.NET pool when pooling is enabled,
                        // which is the default, so building a new SqlConnection per change does
                        // not mean a new login each time.
                        conn.Open();
                        // The count of affected rows is ignored, so an Id with no matching row
                        // changes nothing and shows no message.
                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        // Close may also run on a connection whose Open failed; it then has no
                        // effect.
                        conn.Close();
                    }
                }
                else
                {
                    // Setting Text to "0" raises TextChanged again while DBUpdateAllowed is still
                    // true, so 0 is then written to the column. A rejected entry ends up stored as
                    // 0.
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Same steps as the pMacroInitialOffsetA handler, writing pMacroInitialOffsetB of the row
        /// chosen by the selected node's Index.
        /// </summary>
        private void textBoxECUMacroInitialOffsetB_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool success = Int32.TryParse(((System.Windows.Forms.TextBox)sender).Text, out value);

                if (success == true)
                {
                    SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                    String sql = "UPDATE ECUs SET pMacroInitialOffsetB = @value WHERE Id = @id";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = value;

                    // If Open throws here, the exception leaves the handler before the UPDATE
                    // runs, and the box keeps the new text although the row was not written.
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    // The modal message box must be dismissed before Text is reset, so the
                    // rejected text stays visible while the warning is shown.
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Int32.TryParse accepts a leading sign, so "-5" is stored as -5 in pOffsetCorrectionOut,
        /// while "5.0" or "1,000" fails and brings up the warning.
        /// </summary>
        private void textBoxECUOffsetCorrectionOut_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool success = Int32.TryParse(((System.Windows.Forms.TextBox)sender).Text, out value);

                if (success == true)
                {
                    SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                    String sql = "UPDATE ECUs SET pOffsetCorrectionOut = @value WHERE Id = @id";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = value;

                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// The default parse style allows leading and trailing white space, so " 42 " is written as
        /// 42 while the box still shows the spaces.
        /// </summary>
        private void textBoxECURateCorrectionOut_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool success = Int32.TryParse(((System.Windows.Forms.TextBox)sender).Text, out value);

                if (success == true)
                {
                    SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                    String sql = "UPDATE ECUs SET pRateCorrectionOut = @value WHERE Id = @id";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = value;

                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Only decimal digits parse here; hexadecimal text such as "1A" is rejected and the box is
        /// reset to "0".
        /// </summary>
        private void textBoxECUExternOffsetCorrection_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool success = Int32.TryParse(((System.Windows.Forms.TextBox)sender).Text, out value);

                if (success == true)
                {
                    SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                    String sql = "UPDATE ECUs SET pExternOffsetCorrection = @value WHERE Id = @id";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = value;

                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// The accepted range is that of Int32, -2147483648 to 2147483647; "2147483648" fails and
        /// is handled the same as letters.
        /// </summary>
        private void textBoxECUExternRateCorrection_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool success = Int32.TryParse(((System.Windows.Forms.TextBox)sender).Text, out value);

                if (success == true)
                {
                    SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                    String sql = "UPDATE ECUs SET pExternRateCorrection = @value WHERE Id = @id";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = value;

                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Because the Id is read from treeView1.SelectedNode on every change, selecting another
        /// node between edits sends the next change to that node's row.
        /// </summary>
        private void textBoxECUClusterDriftDamping_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool success = Int32.TryParse(((System.Windows.Forms.TextBox)sender).Text, out value);

                if (success == true)
                {
                    SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                    String sql = "UPDATE ECUs SET pClusterDriftDamping = @value WHERE Id = @id";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = value;

                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Each handler here runs one UPDATE on one column, so a change in one box never touches
        /// the other columns of the row.
        /// </summary>
        private void textBoxECUDecodingCorrection_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool success = Int32.TryParse(((System.Windows.Forms.TextBox)sender).Text, out value);

                if (success == true)
                {
                    SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                    String sql = "UPDATE ECUs SET pDecodingCorrection = @value WHERE Id = @id";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = value;

                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// The column name carries a pd prefix, pdAcceptedStartupRange, which the box name lacks;
        /// the mapping handler below reads the same column under that spelling.
        /// </summary>
        private void textBoxECUAcceptedStartupRange_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool success = Int32.TryParse(((System.Windows.Forms.TextBox)sender).Text, out value);

                if (success == true)
                {
                    SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                    String sql = "UPDATE ECUs SET pdAcceptedStartupRange = @value WHERE Id = @id";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = value;

                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// pdMaxDrift also has the pd prefix and is ordinal 15 in the mapping handler's SELECT
        /// list.
        /// </summary>
        private void textBoxECUMaxDrift_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool success = Int32.TryParse(((System.Windows.Forms.TextBox)sender).Text, out value);

                if (success == true)
                {
                    SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                    String sql = "UPDATE ECUs SET pdMaxDrift = @value WHERE Id = @id";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = value;

                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// The A and B delay compensations are separate columns, each written only from its own
        /// box.
        /// </summary>
        private void textBoxECUDelayCompensationA_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool success = Int32.TryParse(((System.Windows.Forms.TextBox)sender).Text, out value);

                if (success == true)
                {
                    SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                    String sql = "UPDATE ECUs SET pDelayCompensationA = @value WHERE Id = @id";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = value;

                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Last of the integer handlers covered by the summary above the pMacroInitialOffsetA
        /// handler.
        /// </summary>
        private void textBoxECUDelayCompensationB_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int value;
                bool success = Int32.TryParse(((System.Windows.Forms.TextBox)sender).Text, out value);

                if (success == true)
                {
                    SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                    String sql = "UPDATE ECUs SET pDelayCompensationB = @value WHERE Id = @id";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = value;

                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Selecting the control unit mapped to the microcontroller. Combo position 0 means no
        /// control unit; position n (n &gt; 0) stands for child n-1 of the ECUs tree node, and ECUs.Id n-1
        /// is the row read for it. The handler loads that row into the MCU text boxes, then gives
        /// all frames whose SourceECU is that unit's name the mapping "MCU" and releases every
        /// other frame still mapped to "MCU". previousECUMCUIndex is read before it is overwritten
        /// at the end, so it still holds the earlier selection.
        /// </summary>
        private void comboBoxMCUECUMapping_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                // SelectedIndex is -1 when the combo has no selection; -1 fails the index > 0 test
                // below and so takes the "no unit" branch.
                int index = ((System.Windows.Forms.ComboBox)sender).SelectedIndex;

                SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                // The SELECT names 19 columns, ordinals 0 to 18; the \r\n and spaces inside the
                // string are only white space to SQL Server and do not change the query.
                String sql = "SELECT pMicroPerCycle,pAllowPassiveToActive,pdListenTimeout,pWakeupPattern,\r\n                                 pMicroInitialOffsetA,pMicroInitialOffsetB,pMacroInitialOffsetA,pMacroInitialOffsetB,pOffsetCorrectionOut,\r\n                                 pRateCorrectionOut,pExternOffsetCorrection,pExternRateCorrection,pClusterDriftDamping,pDecodingCorrection,\r\n                                pdAcceptedStartupRange,pdMaxDrift,pDelayCompensationA,pDelayCompensationB,pLatestTx FROM ECUs WHERE Id = @id";

                SqlCommand cmd = new SqlCommand(sql, conn);
                try
                {
                    // One connection serves the SELECT and every UPDATE that follows, so they run
                    // one after another on a single open session.
                    conn.Open();

                    // The combo index is one ahead of the ECU Id, so the @id parameter is added only
                    // in this branch, where index-1 is at least 0. The command built above is never
                    // executed when index is 0.
                    if (index > 0)
                    {
                        cmd.Parameters.Add("@id", SqlDbType.Int).Value = index-1;
                        SqlDataReader reader = cmd.ExecuteReader();
                        // Id selects one row, so this loop fills the boxes once. If no row has that
                        // Id, the MCU boxes keep whatever values they showed before.
                        while (reader.Read())
                        {
                            // Column ordinals follow the SELECT list, so adding, removing or
                            // reordering a column there means renumbering every GetInt32 call below.
                            // GetInt32 throws on a NULL column, so every selected column must hold a
                            // value for this row.
                            textBoxMCUMicroPerCycle.Text = reader.GetInt32(0).ToString();
                            textBoxMCUAllowPassiveToActive.Text = reader.GetInt32(1).ToString();
                            textBoxMCUListenTimeout.Text = reader.GetInt32(2).ToString();
                            textBoxMCUWakeupPattern.Text = reader.GetInt32(3).ToString();
                            textBoxMCUMicroInitialOffsetA.Text = reader.GetInt32(4).ToString();
                            textBoxMCUMicroInitialOffsetB.Text = reader.GetInt32(5).ToString();
                            textBoxMCUMacroInitialOffsetA.Text = reader.GetInt32(6).ToString();
                            textBoxMCUMacroInitialOffsetB.Text = reader.GetInt32(7).ToString();
                            textBoxMCUOffsetCorrectionOut.Text = reader.GetInt32(8).ToString();
                            textBoxMCURateCorrectionOut.Text = reader.GetInt32(9).ToString();
                            textBoxMCUExternOffsetCorrection.Text = reader.GetInt32(10).ToString();
                            textBoxMCUExternRateCorrection.Text = reader.GetInt32(11).ToString();
                            textBoxMCUClusterDriftDamping.Text = reader.GetInt32(12).ToString();
                            textBoxMCUDecodingCorrection.Text = reader.GetInt32(13).ToString();
                            textBoxMCUAcceptedStartupRange.Text = reader.GetInt32(14).ToString();
                            textBoxMCUMaxDrift.Text = reader.GetInt32(15).ToString();
                            textBoxMCUDelayCompensationA.Text = reader.GetInt32(16).ToString();
                            textBoxMCUDelayCompensationB.Text = reader.GetInt32(17).ToString();
                            textBoxMCULatestTx.Text = reader.GetInt32(18).ToString();
                        }
                        // The reader must be closed before the same connection runs the UPDATEs below;
                        // without Multiple Active Result Sets, running a command while a reader is
                        // open on the connection fails.
                        reader.Close();

                        // Frames store their source unit by name, not by Id, so the name is taken from
                        // the tree node with the same index-1 position. The tree order and the combo
                        // order must therefore agree.
                        sql = "UPDATE Frames SET Mapping = @map, MappingType = @type WHERE SourceECU = @ecu";
                        // A fresh SqlCommand is built because the earlier one still carries the
                        // SELECT text and its @id parameter.
                        cmd = new SqlCommand(sql, conn);
                        cmd.Parameters.Add("@map", SqlDbType.NVarChar).Value = "MCU";
                        cmd.Parameters.Add("@type", SqlDbType.NVarChar).Value = "MCU";
                        // Nodes["ECUs"] finds the child by its key, and index-1 is the same
                        // position used as the Id above; for example combo item 2 reads ECUs.Id 1
                        // and takes the name of the second unit node.
                        cmd.Parameters.Add("@ecu", SqlDbType.NVarChar).Value = treeView1.Nodes["ECUs"].Nodes[index-1].Text;
                        // Every frame whose SourceECU equals that name becomes MCU-mapped,
                        // including frames that had another mapping before, since the WHERE tests
                        // only the name.
                        cmd.ExecuteNonQuery();

                        // This UPDATE runs after the first one, so the new unit's frames, just set to
                        // 'MCU', are excluded by SourceECU <> @ecu. Only frames left over from an
                        // earlier mapping are reset to "None". If the two statements were swapped,
                        // stale frames would be cleared just the same, because the new unit's frames
                        // are excluded by name either way.
                        sql = "UPDATE Frames SET Mapping = @map, MappingType = @type WHERE Mapping = 'MCU' and SourceECU <> @ecu";
                        cmd = new SqlCommand(sql, conn);
                        // "None" is written to both Mapping and MappingType, the same pair of
                        // columns the MCU mapping set, so both columns change together.
                        cmd.Parameters.Add("@map", SqlDbType.NVarChar).Value = "None";
                        cmd.Parameters.Add("@type", SqlDbType.NVarChar).Value = "None";
                        cmd.Parameters.Add("@ecu", SqlDbType.NVarChar).Value = treeView1.Nodes["ECUs"].Nodes[index-1].Text;
                        // Example: moving the choice from unit A to unit B first maps B's frames
                        // to MCU, then this statement resets A's frames to None; frames with any
                        // mapping other than MCU are left as they are.
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // With "no unit" chosen, only the frames of the previously chosen unit are
                        // reset. The Count check keeps the indexer from throwing when the tree has no
                        // units at all.
                        if (treeView1.Nodes["ECUs"].Nodes.Count > 0)
                        {
                            // Unlike the branch above, this statement also filters on SourceECU =
                            // @ecu, so only the previous unit's frames are reset and MCU frames of
                            // any other unit keep their mapping.
                            sql = "UPDATE Frames SET Mapping = @map, MappingType = @type WHERE Mapping = 'MCU' and SourceECU = @ecu";
                            cmd = new SqlCommand(sql, conn);
                            cmd.Parameters.Add("@map", SqlDbType.NVarChar).Value = "None";
                            cmd.Parameters.Add("@type", SqlDbType.NVarChar).Value = "None";
                            // If the earlier selection was also 0, the ternary uses 1, so (1)-1 = 0
                            // and child 0 is looked at. For example, previousECUMCUIndex = 3 resets
                            // the frames of child 2. Only frames still mapped to the MCU are reset,
                            // so child 0's frames keep an FPGA mapping when no unit was chosen before.
                            cmd.Parameters.Add("@ecu", SqlDbType.NVarChar).Value = treeView1.Nodes["ECUs"].Nodes[(previousECUMCUIndex == 0?1:previousECUMCUIndex)-1].Text;
                            cmd.ExecuteNonQuery();    
                        }
                    }
                }
                finally
                {
                    // Closing here also covers a failing GetInt32 or UPDATE; the exception then
                    // leaves the handler before the color and previousECUMCUIndex lines below, so
                    // the stored earlier selection stays as it was.
                    conn.Close();
                }
                // The yellow background stays until the box is clicked, where its MouseClick
                // handler turns it white again.
                textBoxMCUCASRxLowMax.BackColor = Color.Yellow;
                // This is stored only after the database work, so the "no unit" branch above still
                // sees the earlier selection.
                previousECUMCUIndex = index;
            }
        }

        /// <summary>
        /// Clicking restores the white background whether or not the text is then changed; neither
        /// MouseClick handler does any database work.
        /// </summary>
        private void textBoxFPGACASRxLowMax_MouseClick(object sender, MouseEventArgs e)
        {
            ( (TextBox)sender).BackColor = Color.White;
        }

        /// <summary>
        /// The sender is cast to TextBox, so this handler and the one above only work when attached
        /// to text boxes; another control type throws InvalidCastException.
        /// </summary>
        private void textBoxMCUCASRxLowMax_MouseClick(object sender, MouseEventArgs e)
        {
            ( (TextBox)sender).BackColor = Color.White;
        }

        /// <summary>
        /// Every change in the text, including an empty string, is written as the signal's
        /// ShortName. Signals are looked up by the selected node's sibling Index, the same way ECUs
        /// are.
        /// </summary>
        private void textBoxSignalShortName_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                // The connection is built only when the gate is open, so text loaded from code
                // causes no database round trip.
                SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);

                String sql = "UPDATE Signals SET ShortName = @value WHERE Id = @id";
                SqlCommand cmd = new SqlCommand(sql, conn);
                // No size is set on the NVarChar parameter, so it is sized from the text; a value
                // longer than the column allows makes ExecuteNonQuery throw, and the finally still
                // closes the connection.
                cmd.Parameters.Add("@value", SqlDbType.NVarChar).Value = ((System.Windows.Forms.TextBox)sender).Text;
                cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                try
                {
                    conn.Open();
                    // Each typed character runs one UPDATE, so the stored name follows the box
                    // keystroke by keystroke.
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// The Enter/Leave pairs below open the write gate only while a user-editable control has
        /// focus. Text set by code while loading a node then does not reach the database.
        /// </summary>
        private void textBoxSignalShortName_Enter(object sender, EventArgs e)
        {
            // One bool serves every editable control, so whichever Enter or Leave ran last decides
            // whether the next text change is written.
            DBUpdateAllowed = true;
        }

        private void textBoxSignalShortName_Leave(object sender, EventArgs e)
        {
            // When focus moves between two edit boxes, the old box's Leave runs before the new
            // box's Enter, so the gate ends up open for the new box.
            DBUpdateAllowed = false;
        }

        private void textBoxSignalFrameName_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxSignalFrameName_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxSignalBitLength_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxSignalBitLength_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxSignalBitPosition_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxSignalBitPosition_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxSignalCoding_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxSignalCoding_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        /// <summary>
        /// Clicking the tree closes the gate before the selection change fills the boxes from code.
        /// </summary>
        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            // This runs on any mouse click in the tree, so even a click on the node already
            // selected closes the gate until another editable control is entered.
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAMicroPerCycle_Enter(object sender, EventArgs e)
        {
            // The FPGA parameter boxes follow the same pairing: each Enter sets DBUpdateAllowed
            // and its matching Leave clears it.
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAMicroPerCycle_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void comboBoxFPGAECUMapping_Enter(object sender, EventArgs e)
        {
            // For combo boxes the gate is open while the combo has focus, so a choice made by the
            // user sees DBUpdateAllowed as true, while a SelectedIndex set from code with focus
            // elsewhere sees it false.
            DBUpdateAllowed = true;
        }

        private void comboBoxFPGAECUMapping_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void comboBoxFPGAInterfaceMapping_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void comboBoxFPGAInterfaceMapping_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAAllowPassiveToActive_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAAllowPassiveToActive_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        /// <summary>
        /// Each pair here holds no other logic; a newly added editable box needs both events wired,
        /// or its changes are either never written or still written after focus has left it.
        /// </summary>
        private void textBoxFPGAListenTimeout_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAListenTimeout_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGACASRxLowMax_Enter(object sender, EventArgs e)
        {
            // Focus entering this box opens the gate; its MouseClick handler separately resets the
            // background, and neither step depends on the other.
            DBUpdateAllowed = true;
        }

        private void textBoxFPGACASRxLowMax_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAWakeupPattern_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAWakeupPattern_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAMicroInitialOffsetA_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAMicroInitialOffsetA_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAMicroInitialOffsetB_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAMicroInitialOffsetB_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAMacroInitialOffsetA_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAMacroInitialOffsetA_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAMacroInitialOffsetB_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAMacroInitialOffsetB_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAOffsetCorrectionOut_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAOffsetCorrectionOut_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGARateCorrectionOut_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGARateCorrectionOut_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAExternOffsetCorrection_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAExternOffsetCorrection_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAExternRateCorrection_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAExternRateCorrection_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAClusterDriftDamping_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAClusterDriftDamping_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGADecodingCorrection_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGADecodingCorrection_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAAcceptedStartupRange_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAAcceptedStartupRange_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGAMaxDrift_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGAMaxDrift_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGADelayCompensationA_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGADelayCompensationA_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFPGADelayCompensationB_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFPGADelayCompensationB_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFrameShortName_Enter(object sender, EventArgs e)
        {
            // The frame property boxes use the same Enter and Leave pairing as the signal and FPGA
            // boxes.
            DBUpdateAllowed = true;
        }

        private void textBoxFrameShortName_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFrameFrameType_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFrameFrameType_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFrameByteLength_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFrameByteLength_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFrameSlotID_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFrameSlotID_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFrameSourceECU_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFrameSourceECU_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void comboBoxFrameStartup_Enter(object sender, EventArgs e)
        {
            // comboBoxFrameStartup opens the gate on focus like the other combo boxes.
            DBUpdateAllowed = true;
        }

        private void comboBoxFrameStartup_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFrameBaseCycle_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFrameBaseCycle_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        private void textBoxFrameCyclePeriod_Enter(object sender, EventArgs e)
        {
            DBUpdateAllowed = true;
        }

        private void textBoxFrameCyclePeriod_Leave(object sender, EventArgs e)
        {
            DBUpdateAllowed = false;
        }

        /// <summary>
        /// Its Leave, which closes the gate again, is checkBoxMonitored_Leave.
        /// </summary>
        private void checkBoxMonitored_Enter(object sender, EventArgs e)
        {
            // Enter runs when the check box takes focus, which a mouse click does on press before
            // the click toggles it, and which Tab also does, so a user toggle finds the flag
            // already set.
            DBUpdateAllowed = true;
        }
    }
}
