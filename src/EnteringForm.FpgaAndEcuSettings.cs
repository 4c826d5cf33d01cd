/*
 * Stores each edit from numeric text boxes into one integer column of the FPGAs or ECUs table, and
 * lets the user change the target IP address and port held in config. Each TextChanged handler
 * follows the same path. It checks DBUpdateAllowed, parses the box text with Int32.TryParse, then
 * opens a fresh SqlConnection from the FlexRayDBConnectionString setting and runs a parameterised
 * UPDATE whose Id is treeView1.SelectedNode.Index. When parsing fails, the handler warns and
 * writes "0" back into the box, which raises TextChanged again and stores 0. The handlers share
 * only the DBUpdateAllowed flag, the tree selection and the connection string, so they can fire in
 * any order.
 */
using System;
using System.Data;
using System.Net;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
        /// <summary>
        /// Writes the box's integer into pdCASRxLowMax of the FPGAs row whose Id equals the
        /// selected node's position among its siblings. For example, the third child of a parent
        /// has Index 2, so row Id 2 is updated. Each keystroke that leaves a parsable text issues
        /// its own UPDATE, so typing "45" writes 4 and then 45.
        /// </summary>
        private void textBoxFPGACASRxLowMax_TextChanged(object sender, EventArgs e)
        {
            // When DBUpdateAllowed is false the edit is neither parsed nor stored and no warning
            // appears, so the box can then show text that differs from the row.
            if (DBUpdateAllowed)
            {
                int number;
                // TryParse with default settings accepts surrounding whitespace and one leading
                // sign, and nothing else but digits. So " 12 " gives 12, while "1.5", "1,000", ""
                // and "2147483648" (one past Int32.MaxValue) all fail and take the warning branch.
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pdCASRxLowMax = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    // SelectedNode must be non-null here, otherwise a NullReferenceException is
                    // thrown before any SQL runs. Index is a position in the tree rather than a
                    // stored key, so inserting or reordering sibling nodes changes which row later
                    // edits reach.
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    // The number travels as a typed Int parameter, so the box text never becomes
                    // part of the SQL string.
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    // A new connection is opened and closed for each keystroke. If ExecuteNonQuery
                    // throws, the finally below still closes it.
                    try
                    {
                        dbConnection.Open();
                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        dbConnection.Close();
                    }
                }
                else
                {
                    // The user is warned first, and the box is set to "0" after the dialog closes.
                    // That assignment raises TextChanged again, and the nested call parses "0" and
                    // writes 0, so clearing the box ends with pdCASRxLowMax at 0 for this row.
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Same flow for pWakeupPattern in FPGAs. The ECU wake-up handler further down writes a
        /// column of the same name in ECUs, so the two boxes never overwrite each other.
        /// </summary>
        private void textBoxFPGAWakeupPattern_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pWakeupPattern = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    // ExecuteNonQuery's affected-row count is discarded. If no FPGAs row has this
                    // Id, the UPDATE changes nothing and the user gets no message.
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    // Same reset as elsewhere: the nested TextChanged caused by the "0" assignment
                    // stores 0 in pWakeupPattern, provided DBUpdateAllowed is still true.
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pMicroInitialOffsetA. When a negative value is typed starting with "-", the lone
        /// "-" fails TryParse, so the box is reset to "0" and 0 is stored before any digit arrives.
        /// </summary>
        private void textBoxFPGAMicroInitialOffsetA_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pMicroInitialOffsetA = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    // After the reset the box holds "0", which parses. Later keystrokes therefore
                    // go straight to the update branch without another warning.
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pMicroInitialOffsetB of the same FPGAs row. The A and B boxes are independent, so
        /// an edit here leaves pMicroInitialOffsetA unchanged.
        /// </summary>
        private void textBoxFPGAMicroInitialOffsetB_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                // TryParse sets number to 0 when it fails, but only the success branch reads
                // number.
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pMicroInitialOffsetB = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pMacroInitialOffsetA. Leading zeros are dropped by the parse, so "007" stores 7
        /// while the box keeps showing "007".
        /// </summary>
        private void textBoxFPGAMacroInitialOffsetA_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pMacroInitialOffsetA = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pMacroInitialOffsetB. An explicit plus sign parses, so "+5" stores 5.
        /// </summary>
        private void textBoxFPGAMacroInitialOffsetB_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pMacroInitialOffsetB = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    // The Id is read at each keystroke. If the tree selection changes between
                    // edits, the next keystroke goes to the row of the newly selected node.
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pOffsetCorrectionOut. Each call builds its own connection and command from the
        /// settings string and holds nothing afterwards, so repeated edits do not depend on earlier
        /// calls.
        /// </summary>
        private void textBoxFPGAOffsetCorrectionOut_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    // The connection string is read from application settings on every call, so a
                    // changed setting takes effect on the next keystroke.
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pOffsetCorrectionOut = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pRateCorrectionOut. Pasting "abc" gives one warning and then one UPDATE with 0
        /// from the nested call triggered by the reset.
        /// </summary>
        private void textBoxFPGARateCorrectionOut_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pRateCorrectionOut = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }
        /// <summary>
        /// Writes pExternOffsetCorrection. No range is checked beyond Int32 itself, so any value
        /// from -2147483648 to 2147483647 is stored as typed.
        /// </summary>
        private void textBoxFPGAExternOffsetCorrection_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pExternOffsetCorrection = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    // Overflowing input such as "99999999999" fails TryParse rather than wrapping,
                    // so it lands here and the column becomes 0.
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pExternRateCorrection with the same parse-then-update path. Deleting the last
        /// digit leaves "", which fails and resets the column to 0.
        /// </summary>
        private void textBoxFPGAExternRateCorrection_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pExternRateCorrection = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pClusterDriftDamping. Like the other FPGA handlers, it stores whatever integer
        /// parses, including negatives.
        /// </summary>
        private void textBoxFPGAClusterDriftDamping_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection( FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pClusterDriftDamping = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pDecodingCorrection. Typing "12" into an empty box issues two updates, 1 and then
        /// 12.
        /// </summary>
        private void textBoxFPGADecodingCorrection_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pDecodingCorrection = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pdAcceptedStartupRange. Replacing "30" with "40" by selecting all and typing goes
        /// through one TextChanged with "4", then one with "40", so 4 is stored briefly.
        /// </summary>
        private void textBoxFPGAAcceptedStartupRange_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pdAcceptedStartupRange = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pdMaxDrift. A trailing space as in "8 " still parses to 8, so the stored value
        /// can match even though the box text differs.
        /// </summary>
        private void textBoxFPGAMaxDrift_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pdMaxDrift = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pDelayCompensationA for the selected FPGAs row.
        /// </summary>
        private void textBoxFPGADelayCompensationA_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pDelayCompensationA = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pDelayCompensationB. It is kept separate from the A handler, so each box updates
        /// only its own column.
        /// </summary>
        private void textBoxFPGADelayCompensationB_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE FPGAs SET pDelayCompensationB = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("Value must be numerical! Default value of 0 used.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }


        /// <summary>
        /// Lets the user edit the target endpoint kept in config. The current IP and port are
        /// copied into locals because ref arguments need variables. The dialog starts from those
        /// values, and whatever it leaves in them after ShowDialog returns is written back to
        /// config. No database row is touched.
        /// </summary>
        private void configTargetIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IPAddressForm IPForm = new IPAddressForm();
            
            Int32 targetPort = config.targetPort;
            IPAddress targetIP = config.targetIP;
            // Both values are written back after the dialog returns, whatever the dialog leaves in
            // the two variables, so config ends up holding exactly what the dialog left behind.
            IPForm.ShowDialog(ref targetIP, ref targetPort);
            config.targetIP = targetIP;
            config.targetPort = targetPort;
        }

        /// <summary>
        /// Writes pMicroPerCycle of the ECUs row with Id equal to the selected node's Index. The
        /// FPGA handlers use the same Index, so one node position selects both an FPGAs row and an
        /// ECUs row, depending on which box fires.
        /// </summary>
        private void textBoxECUMicroPerCycle_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE ECUs SET pMicroPerCycle = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    // The ECU warning omits the default-value note, but the box is still reset to
                    // "0" and the nested TextChanged stores 0.
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pAllowPassiveToActive as a plain integer. Any parsable value is accepted, not
        /// only 0 or 1, so "2" is stored as 2.
        /// </summary>
        private void textBoxECUAllowPassiveToActive_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE ECUs SET pAllowPassiveToActive = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pdListenTimeout. An input that fails to parse is replaced by 0, which the nested
        /// call then stores.
        /// </summary>
        private void textBoxECUListenTimeout_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE ECUs SET pdListenTimeout = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pWakeupPattern in ECUs, not FPGAs. Editing this box leaves the FPGA wake-up
        /// column unchanged.
        /// </summary>
        private void textBoxECUWakeupPattern_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE ECUs SET pWakeupPattern = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pLatestTx. Every intermediate text that parses is stored, so typing "150" writes
        /// 1, 15 and then 150 in turn.
        /// </summary>
        private void textBoxECULatestTx_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE ECUs SET pLatestTx = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pMicroInitialOffsetA in ECUs. This is separate from the FPGA column of the same
        /// name, though both handlers use SelectedNode.Index as the Id.
        /// </summary>
        private void textBoxECUMicroInitialOffsetA_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE ECUs SET pMicroInitialOffsetA = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes pMicroInitialOffsetB in ECUs. Clearing the box gives a warning, resets it to "0"
        /// and stores 0 through the nested TextChanged.
        /// </summary>
        private void textBoxECUMicroInitialOffsetB_TextChanged(object sender, EventArgs e)
        {
            if (DBUpdateAllowed)
            {
                int number;
                bool result = Int32.TryParse(((TextBox)sender).Text, out number);
                if (result)
                {
                    SqlConnection dbConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                    string query = "UPDATE ECUs SET pMicroInitialOffsetB = @value WHERE Id = @id";
                    SqlCommand cmd = new SqlCommand(query, dbConnection);
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = treeView1.SelectedNode.Index;
                    cmd.Parameters.Add("@value", SqlDbType.Int).Value = number;
                    dbConnection.Open();
                    cmd.ExecuteNonQuery();
                    dbConnection.Close();
                }
                else
                {
                    MessageBox.Show("The value must be numerical!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    ((TextBox)sender).Text = "0";
                }
            }
        }
    }
}
