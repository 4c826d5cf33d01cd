/*
 * Exposes the form's MCU timing and FIFO filter text boxes and two combo box indexes through plain
 * getters and setters, and loads or saves the cluster and MCU parameters as XML by passing the
 * form itself to the parameter object's loadParameters and saveParameters. It also streams an RBF
 * design file to the target over clientTCP, sends a flash-load command and sends single cluster
 * frames built from the transmit grid. The file transfer and flash-load handlers all follow one
 * pattern: clear designFail, send, block on fibexSendNext with a timeout, then treat a signal with
 * designFail set as a rejection. The data monitoring boxes hold hex payloads that are checked
 * against the byte length shown in a label, and the MCU box also writes its text back into column
 * 9 of the matching transmit grid row. Long operations show a LoadingWindow that disposes itself
 * on the next Application.Idle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
        /// <summary>
        /// Each getter in this group returns the raw text of its box without parsing or range
        /// checks, so any conversion to a number and any handling of empty or malformed text is
        /// left to the caller.
        /// </summary>
        public string getWakeUpPattern()
        {
            return textBoxMCUWakeupPattern.Text;
        }

        public string getLatestTx()
        {
            return textBoxMCULatestTx.Text;
        }

        public string getMicroInitialOffsetA()
        {
            return textBoxMCUMicroInitialOffsetA.Text;
        }

        public string getMicroInitialOffsetB()
        {
            return textBoxMCUMicroInitialOffsetB.Text;
        }

        public string getMacroInitialOffsetA()
        {
            return textBoxMCUMacroInitialOffsetA.Text;
        }

        public string getMacroInitialOffsetB()
        {
            return textBoxMCUMacroInitialOffsetB.Text;
        }

        public string getOffsetCorrectionOut()
        {
            return textBoxMCUOffsetCorrectionOut.Text;
        }

        public string getRateCorrectionOut()
        {
            return textBoxMCURateCorrectionOut.Text;
        }

        public string getExternOffsetCorrection()
        {
            return textBoxMCUExternOffsetCorrection.Text;
        }

        public string getExternRateCorrection()
        {
            return textBoxMCUExternRateCorrection.Text;
        }

        public string getClusterDriftDamping()
        {
            return textBoxMCUClusterDriftDamping.Text;
        }

        public string getDecodingCorrection()
        {
            return textBoxMCUDecodingCorrection.Text;
        }

        public string getAcceptedStartupRange()
        {
            return textBoxMCUAcceptedStartupRange.Text;
        }

        public string getMaxDrift()
        {
            return textBoxMCUMaxDrift.Text;
        }

        public string getDelayCompensationA()
        {
            return textBoxMCUDelayCompensationA.Text;
        }

        public string getDelayCompensationB()
        {
            return textBoxMCUDelayCompensationB.Text;
        }

        /// <summary>
        /// The three FIFO filter getters read the frame ID, cycle counter and mask boxes, which sit
        /// outside the MCU parameter group but are returned in the same unparsed form.
        /// </summary>
        public string getFifoFrameFilter()
        {
            return textBoxFrameIDFilter.Text;
        }

        public string getFifoCycleCounterFilter()
        {
            return textBoxCycleCounterFilter.Text;
        }

        public string getFifoMaskFrameIdFilter()
        {
            return textBoxMaskFrameIdFilter.Text;
        }

        /// <summary>
        /// Setting SelectedIndex outside -1 to Items.Count - 1 throws ArgumentOutOfRangeException;
        /// the empty catch discards it, so a bad stored index leaves the current selection
        /// unchanged.
        /// </summary>
        public void setBitRate(int index)
        {
            try
            {
                comboBoxBitRate.SelectedIndex = index;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same guarded assignment as setBitRate, applied to the ECU mapping combo box.
        /// </summary>
        public void setMapping(int index)
        {
            try
            {
                comboBoxMCUECUMapping.SelectedIndex = index;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns -1 when no bit rate is selected, which is also the value setBitRate accepts to
        /// clear the selection.
        /// </summary>
        public int getBitRate()
        {
            return comboBoxBitRate.SelectedIndex;
        }

        public int getMapping()
        {
            return comboBoxMCUECUMapping.SelectedIndex;
        }

        /// <summary>
        /// The deserializer is built from the runtime type of the current clusterAndMcuParams, so
        /// that field must already hold an instance; a null there throws inside the try and is
        /// reported like a read error.
        /// </summary>
        private void loadMCUConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Stream myStream = null;

            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "XML (*.xml)|*.xml";
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if ((myStream = openFileDialog1.OpenFile()) != null)
                    {
                        XmlSerializer deserializer = new XmlSerializer(clusterAndMcuParams.GetType());
                        // The assignment only happens after Deserialize succeeds, so a malformed
                        // file leaves the previous parameter object in place.
                        clusterAndMcuParams = (ClusterAndMcuParams)deserializer.Deserialize(myStream);
                        // The order matters: the new values are pushed into the form first, and
                        // only then does calculateDerivedMCUValue recompute the derived fields
                        // from them.
                        clusterAndMcuParams.loadParameters(this);
                        myStream.Close();
                        calculateDerivedMCUValue();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Could not read file from disk", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                finally
                {
                    // Closing a stream that is already closed has no effect, so this second close
                    // after a successful load is harmless.
                    if (myStream != null)
                        myStream.Close();
                }
            }
        }

        /// <summary>
        /// saveParameters runs before Serialize so the object written to disk reflects what is
        /// currently typed in the form rather than what was last loaded.
        /// </summary>
        private void saveMCUConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Stream myStream;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "XML (*.xml)|*.xml";
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    XmlSerializer serializer = new XmlSerializer(clusterAndMcuParams.GetType());
                    clusterAndMcuParams.saveParameters(this);
                    serializer.Serialize(myStream, clusterAndMcuParams);
                    myStream.Close();
                }
            }

        }

        private void buttonResetTime_Click(object sender, EventArgs e)
        {
            // Restart only applies to a running stopwatch; a stopped one is left alone, so this
            // button never starts timing by itself.
            if (stopWatch.IsRunning)
            {
                stopWatch.Restart();
            }
        }

        private void tutorialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tutorial.GetForm.Show();
        }

        /// <summary>
        /// The box is checked for hex characters first, and then its length is compared with twice
        /// the payload byte count from the label, since each byte takes two hex digits: a length of
        /// 8 allows up to 16 characters.
        /// </summary>
        private void textBoxMCUDataMonitoring_Validated(object sender, EventArgs e)
        {
            if (IsHex(((TextBox)sender).Text))
            {
                byte dataLength;
                // If the label does not parse, TryParse leaves dataLength at 0, so any non-empty
                // text is rejected as too long.
                byte.TryParse(labelMCUDataLength.Text, out dataLength);
                if (((TextBox)sender).Text.Length > dataLength * 2)
                {
                    ((TextBox)sender).Text = "";
                    MessageBox.Show("The data is longer than the defined payload length!", "Data too long", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    string frameName = comboBoxMCUFrameSelection.Text;
                    // Valid data is written into column 9 of the first transmit row whose name in
                    // column 0 matches the selected frame, which keeps the grid as the store for
                    // MCU payloads.
                    foreach (DataGridViewRow transmitRow in dataGridViewTransmitFrames.Rows)
                        if (transmitRow.Cells[0].Value.ToString().Equals(frameName))
                        {
                            transmitRow.Cells[9].Value = textBoxMCUDataMonitoring.Text;
                            break;
                        }
                }
            }
            else
            {
                ((TextBox)sender).Text = "";
                MessageBox.Show("Data contains non-hexadecimal characters!", "Hexadecimal characters only", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }


        private void textBoxMCUDataMonitoring_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is swallowed so the box does not beep, and focus moves to the parent so the
            // box loses focus and its Validated handler runs.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                (sender as TextBox).Parent.Focus();
            }
        }

        private void textBoxFPGADataMonitoring_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                (sender as TextBox).Parent.Focus();
            }
        }

        /// <summary>
        /// Same checks as the MCU box, but nothing is written back to the grid; buttonFPGASend
        /// reads this box's text directly.
        /// </summary>
        private void textBoxFPGADataMonitoring_Validated(object sender, EventArgs e)
        {
            if (IsHex(((TextBox)sender).Text))
            {
                byte dataLength;
                byte.TryParse(labelFPGADataLength.Text, out dataLength);
                if (((TextBox)sender).Text.Length > dataLength * 2)
                {
                    ((TextBox)sender).Text = "";
                    MessageBox.Show("The data is longer than the defined payload length!", "Data too long", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                ((TextBox)sender).Text = "";
                MessageBox.Show("Data contains non-hexadecimal characters!", "Hexadecimal characters only", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void fPGASendConfigFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "RBF Files (*.rbf)|*.rbf";
            
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //read the config file and send it to the fpga
                FileStream fpgaFileStream = null;
                try
                {
                    // Any open status form is closed and cleared before the transfer, so
                    // showFpgaManager can create a fresh one afterwards.
                    if (statusForm != null)
                    {
                        statusForm.Close();
                        statusForm = null;
                    }

                    ShowLoadingWindow("Sending File. Please Wait...");
                    fpgaFileStream = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                    UInt32 lengthOfFile = Convert.ToUInt32(fpgaFileStream.Length);
                    // The packet count rounds up to whole 256-byte packets: a 1000-byte file gives
                    // 1000 / 256 = 3.90625, so 4 packets are sent. Convert.ToUInt16 throws above
                    // 65535 packets, and the catch below reports that.
                    UInt16 numPackets = Convert.ToUInt16(Math.Ceiling(Convert.ToDouble(fpgaFileStream.Length) / 256.0));
                    // The start message is one command byte, then the file length in bytes 1 to 4
                    // and the packet count in bytes 5 and 6, both big-endian.
                    byte[] startMessage = new byte[7];
                    startMessage[0] = (byte)ToServerProtocol.initiateFpgaConfigFileRecept;
                    // HostToNetworkOrder swaps the value on a little-endian host, and BitConverter
                    // then writes it in host order, so the bytes end up most significant first.
                    int fileLengthBigEndian = System.Net.IPAddress.HostToNetworkOrder((int)lengthOfFile);
                    BitConverter.GetBytes(fileLengthBigEndian).CopyTo(startMessage, 1);
                    Int16 packetCountBigEndian = System.Net.IPAddress.HostToNetworkOrder((Int16)numPackets);
                    BitConverter.GetBytes(packetCountBigEndian).CopyTo(startMessage, 5);

                    // designFail is cleared before sending so the check after the wait only sees a
                    // failure reported for this message.
                    designFail = false;
                    // With no connection nothing is sent, and the wait below times out after two
                    // seconds with a "not responding" message.
                    if (clientTCP != null)
                        clientTCP.SendData(startMessage);

                    // This wait blocks the UI thread for up to two seconds, until fibexSendNext is
                    // signalled as the target's acknowledgement.
                    if(!fibexSendNext.WaitOne(new TimeSpan(0,0,2),false))
                    {
                        MessageBox.Show("Target not responding. Sending Failed","Sending error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
                        // Returning here skips fpgaFileStream.Close(); the finally below closes
                        // the file.
                        return;
                    }
                    else
                    {
                        if (designFail)
                        {
                            MessageBox.Show("Target reported corrupted data!", "Sending error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                    //send file
                    Int32 remainingBytes = (int)fpgaFileStream.Length;
                    byte[] buff = null;
                    // remainingBytes shrinks only when more than 256 bytes are left. For 1000
                    // bytes, packets 1 to 3 carry 256 bytes each (744, 488 and 232 remaining), and
                    // packet 4 carries the last 232. For 512 bytes, the second packet takes the
                    // else branch and sends 256.
                    for (int i = 0; i < numPackets; i++)
                    {
                        int toSend;
                        if (remainingBytes > 256)
                        {
                            toSend = 256;
                            remainingBytes -= toSend;
                        }
                        else
                        {
                            toSend = remainingBytes;
                        }

                        // Each packet is the payload command byte, a big-endian packet number that
                        // starts at 1, and up to 256 file bytes from offset 3.
                        buff = new byte[toSend + 3];
                        buff[0] = (byte)ToServerProtocol.sendFpgaConfigFilePayload;                        
                        
                        // add packet position with 2 bytes
                        UInt16 packetNumber = Convert.ToUInt16(i + 1);
                        Int16 packetNumberBigEndian = System.Net.IPAddress.HostToNetworkOrder((Int16)packetNumber);
                        BitConverter.GetBytes(packetNumberBigEndian).CopyTo(buff, 1);
                        
                        fpgaFileStream.Read(buff, 3, toSend);

                        // Every packet must be acknowledged before the next one is read and sent,
                        // so the transfer stops at the first timeout or reported failure.
                        clientTCP.SendData(buff);

                        //wait for the received confirmation
                        if (!fibexSendNext.WaitOne(new TimeSpan(0, 0, 2), false))
                        {
                            MessageBox.Show("Target not responding. Sending Failed", "Sending error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        else
                        {
                            if (designFail)
                            {
                                MessageBox.Show("Target reported corrupted data!", "Sending error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                return;
                            }
                        }
                    }
                    fpgaFileStream.Close();
                }
                catch
                {
                    // Any exception in the transfer, including the packet count overflow, ends up
                    // here as a generic read error; the loading window is still removed by its
                    // Idle handler.
                    MessageBox.Show("Unknown error reading a design file!", "File reading Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                finally
                {
                    if (fpgaFileStream != null)
                        fpgaFileStream.Close();
                }
            }
        }

        //This function opens the loading window with the given message, unless one is already open.
        protected void ShowLoadingWindow(string s)
        {
            // Returns early while a loading window is still open, so nested calls do not stack
            // windows.
            if (loadingWindow != null && !loadingWindow.IsDisposed)
                return;
            loadingWindow = new LoadingWindow(s);
            loadingWindow.TopMost = true;
            loadingWindow.StartPosition = FormStartPosition.CenterScreen;
            loadingWindow.Show();
            // Refresh paints the window right away, because the calling handler keeps the UI
            // thread busy. The 700 ms sleep keeps it visible for at least that long.
            loadingWindow.Refresh();
            System.Threading.Thread.Sleep(700);
            // The window closes on the next idle of the message loop, which normally comes after
            // the calling handler returns or while a message box it opened is waiting.
            Application.Idle += new EventHandler(OnLoaded);
        }
        private void OnLoaded(object sender, EventArgs e)
        {
            // Unsubscribing first makes the disposal run once. A new delegate with the same target
            // and method compares equal, so this removes the handler added in ShowLoadingWindow.
            Application.Idle -= new EventHandler(OnLoaded);
            // Dispose rather than Close: Mono raises Idle inside a message box's modal loop, which
            // disables this window, and a disabled window ignores Close.
            loadingWindow.Dispose();
        }
        /// <summary>
        /// After pairing, connect and target IP configuration are locked, and the MCU and FPGA
        /// configuration, manager and file items become available.
        /// </summary>
        private void enableAndDisableControlsAfterPairing()
        {
            connectToolStripMenuItem.Enabled = false;
            configTargetIPToolStripMenuItem.Enabled = false;
            mcuConfigureFlexrayControllerToolStripMenuItem.Enabled = true;
            mCUTaskManagertoolStripMenuItem.Enabled = true;
            showFpgaManagertoolStripMenuItem.Enabled = true;
            fPGASendConfigFileToolStripMenuItem.Enabled = true;
            fPGALoadConfigFromFlash.Enabled = true;
        }

        private void showFpgaManagertoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one status form exists at a time, and it is created only when the configuration
            // reports at least one FPGA controller.
            if (statusForm == null)
            {
                if (config.numFpgaControllers > 0)
                {
                    statusForm = new FPGAStatusForm(this,ref config);
                    statusForm.Show();
                }
                else
                {
                    MessageBox.Show("There are no FlexRay controllers in the FPGA!", "No controllers defined", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void fPGALoadConfigFromFlash_Click(object sender, EventArgs e)
        {
            // Loading from flash gets a ten-second wait instead of the two seconds used per
            // packet, and the same designFail check decides between success and a configuration
            // failure.
            ShowLoadingWindow("Loading the File. Please Wait...");
            byte[] loadMessage = new byte[1];
            loadMessage[0] = (byte)ToServerProtocol.loadFlexRayConfig;
            designFail = false;
            if (clientTCP != null)
            {
                clientTCP.SendData(loadMessage);
                // The status form is closed only when the command was actually sent; without a
                // connection the handler still waits the full ten seconds.
                if (statusForm != null)
                {
                    statusForm.Close();
                    statusForm = null;
                }
            }
            if (!fibexSendNext.WaitOne(new TimeSpan(0, 0, 10), false))
            {
                MessageBox.Show("Target not responding. Loading configuration failed.", "Configuration error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (designFail)
                {
                    MessageBox.Show("Target reported configuration failure!", "Configuration error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void comboBoxFPGAFrameSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The box and label are filled from columns 9 and 8 of the matching transmit row, so
            // the FPGA payload and its length always come from the grid entry for the selected
            // frame.
            if (comboBoxFPGAFrameSelection.Items.Count > 0)
            {
                string frameName = comboBoxFPGAFrameSelection.Text;
                foreach (DataGridViewRow transmitRow in dataGridViewTransmitFrames.Rows)
                    if (transmitRow.Cells[0].Value.ToString().Equals(frameName))
                    {
                        textBoxFPGADataMonitoring.Text = transmitRow.Cells[9].Value.ToString();
                        labelFPGADataLength.Text = transmitRow.Cells[8].Value.ToString();
                        break;
                    }
            }
        }

        private void buttonFPGASend_Click(object sender, EventArgs e)
        {
            if (comboBoxFPGAFrameSelection.SelectedItem != null)
            {
                string frameName = comboBoxFPGAFrameSelection.SelectedItem.ToString();
                UInt32 frameId;
                UInt32 dataSize, headerWord;
                // The loop has no break after a match, so each row with the selected name sends
                // its own frame.
                foreach (DataGridViewRow transmitRow in dataGridViewTransmitFrames.Rows)
                    if (transmitRow.Cells[0].Value.ToString().Equals(frameName))
                    {
                        UInt32.TryParse(transmitRow.Cells[2].Value.ToString(), out frameId);
                        headerWord = frameId;
                        UInt32.TryParse(transmitRow.Cells[8].Value.ToString(), out dataSize);
                        // The header puts the frame ID in the low bits and the data size from bit
                        // 11 up: frame 5 with 8 bytes gives 5 | (8 << 11) = 16389.
                        headerWord |= dataSize << 11; // Data frame data size
                        // The interface byte is the index of the frame's source controller
                        // (column 1) in the status form's selector, so statusForm must be open.
                        byte fpgaInterface = Convert.ToByte(statusForm.comboBoxFPGASelection.FindString(transmitRow.Cells[1].Value.ToString()));
                        // The buffer is six header bytes plus the full payload size: command,
                        // interface, a 4-byte big-endian header word, then data. A shorter hex
                        // string leaves its trailing bytes zero.
                        byte[] buffer = new byte[dataSize + 6];
                        string hex = textBoxFPGADataMonitoring.Text;
                        // hex.Length / 2 is integer division, so with a size of 8, a 17-character
                        // string still passes (17 / 2 = 8).
                        if (hex.Length/2 <= dataSize)
                        {
                            buffer[0] = (byte)ToServerProtocol.sendClusterFrame;
                            buffer[1] = fpgaInterface;
                            int networkData = System.Net.IPAddress.HostToNetworkOrder((int)headerWord);
                            BitConverter.GetBytes(networkData).CopyTo(buffer, 2);
                            byte[] payload = ConvertHexStringToByteArray(hex);
                            payload.CopyTo(buffer, 6);
                            if (clientTCP != null)
                                clientTCP.SendData(buffer);
                            else
                                MessageBox.Show("No target connection!");
                        }
                        else
                        {
                            MessageBox.Show("The data is longer than the defined payload!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
            }
            else
            {
                MessageBox.Show("No frame selected!", "Select a frame", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private int mcuInterfaceSelectedIndex()
        {
            // Returns -1 when no MCU interface is selected.
            return comboBoxMCUInterfaceMapping.SelectedIndex;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit dispose, and the
            // base form disposes its own resources after that.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
