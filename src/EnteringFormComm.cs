/*
 * Handles every command that arrives from the target board and builds the configuration packages
 * sent back to it. callStateMachine first checks for a reported state machine error, then sends
 * status and diagnostic commands to statusForm in any state, and accepts the remaining commands
 * only in the stateMachine states listed for them. The path runs from the FPGA count through the
 * supported-commands check and pairing to the MCU controller configuration, the slot
 * configuration, the row-by-row slot definitions, startup and monitoring. The menu handler sets
 * config.staticTotal and config.dynamicTotal, which the slot package reads later, and rowToSend
 * and rowCount carry the row-by-row send across several calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Data.SqlClient;

namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
        /// <summary>
        /// Dispatches one received command in two levels: first by command for the few that are
        /// valid in any state, then by the current stateMachine.State and, inside that, by command.
        /// A command that the current state does not expect gets a message box naming the state and
        /// the response code, and no state change. Message boxes are shown directly and block this
        /// call until the user closes them, while control changes go through Invoke.
        /// </summary>
        public void callStateMachine(Command arg)
        {
            //after every command from a target we start with checking whether the target reports a state machine error
            //if the target reports a state machine error we reflect it back to the user
            //this way we will se a state machine state mismatch if the command stream is not synchronized
            if (arg.command == (byte)device_2_host_commands.STATE_MACHINE_ERROR)
            {
                // The state is forced to IDLE before the message appears, so the board and the
                // host both restart the sequence from the beginning rather than carrying on in a
                // state that no longer matches.
                stateMachine.State = StateMachine.States.IDLE;
                MessageBox.Show("Target board reported a state machine error!", "State Machine Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // These five commands are checked before the state switch, so they are never
                // reported as unexpected, whatever state the machine is in.
                switch (arg.command)
                {
                    //commands which arrivals could appear in any state of the state machine
                    case (byte)device_2_host_commands.MCU_SENDS_STACK_USAGE:
                    case (byte)device_2_host_commands.FPGA_STATUS_REPORT:
                    case (byte)device_2_host_commands.MCU_SENDS_TASK_LIST:
                    case (byte)device_2_host_commands.MCU_SENDS_ERROR_COUNTERS:
                    case (byte)device_2_host_commands.FPGA_SENDS_DIAGNOSTICS:
                        // When no status form is open, these commands are dropped without any
                        // message.
                        if (statusForm != null)
                            statusForm.fpgaDispatcher(arg);
                        break;
                    default:
                        // Each state accepts only its own commands and falls to its own default
                        // message for anything else. A state with no case here reaches the outer
                        // default, which shows the unknown-state message.
                        switch (stateMachine.State)
                        {
                            //State: The interfacing software is trying to identify the controller board it was initiaed to connect to. Following commands are processed.
                            case StateMachine.States.AWAITING_FPGA_READOUT:
                            case StateMachine.States.AWAITING_FPGA_READOUT_FIBEX:
                                switch (arg.command)
                                {
                                    case (byte)device_2_host_commands.NUMBER_OF_FPGAS_IN_SYSTEM:
                                        // The count is the first data byte, so it ranges from 0 to
                                        // 255. A count of 0 leaves previousECUFPGAIndex empty and
                                        // the tree with no controller nodes.
                                        int numFPGAcontrollers = arg.data[0];
                                        config.numFpgaControllers = numFPGAcontrollers;
                                        // previousECUFPGAIndex gets exactly one zero entry per
                                        // reported controller, so an index from 0 up to count
                                        // minus 1 is valid afterwards.
                                        previousECUFPGAIndex = new List<int>(numFPGAcontrollers);
                                        for (int i = 0; i < numFPGAcontrollers; i++) { previousECUFPGAIndex.Add(0); }
                                        // The nodes are cleared first so that a repeated count
                                        // report replaces the tree instead of adding to it. The
                                        // nodes are numbered from 1, so a count of 3 gives
                                        // FGPA_Controller1, FGPA_Controller2 and FGPA_Controller3.
                                        this.Invoke(new ClearFpgaControllerNodes(clearFpgaControllerNodes));
                                        for (int i = 0; i < numFPGAcontrollers; i++)
                                        {
                                            this.Invoke(new AddFpgaControllerNode(addFpgaControllerNode), new Object[] { "FGPA_Controller" + (i + 1).ToString() });
                                        }
                                        // Without a client there is nothing to send the next
                                        // request over, so the connection is shown as offline and
                                        // the handshake stops here with no state event.
                                        if (clientTCP == null)
                                        {
                                            this.Invoke(new SetMcuConnectionOffline(setMcuConnectionOffline));
                                            MessageBox.Show("Connection attempt failed!");
                                        }
                                        else
                                        {
                                            //After successfully connecting request the supported commands, the result will allow us to know which features are supported.
                                            byte[] send = { (byte)host_2_device_commands.HOST_REQUEST_SUPPORTED_COMMANDS };
                                            // The request is one command byte with no payload. The
                                            // reply, SUPPORTED_COMMANDS, is only accepted in the
                                            // AWAITING_SUPPORTED_COMMANDS states handled below, so
                                            // the state event that follows must be processed for
                                            // that reply to be recognised.
                                            clientTCP.SendData(send);
                                            stateMachine.ProcessEvent(StateMachine.Events.supportedCommandsRequestSent);
                                        }
                                        break;
                                    default:
                                        // This same message pattern is repeated in every state's
                                        // default branch, so any wording change has to be made in
                                        // all of them.
                                        MessageBox.Show("Error:Received an unexpected message in the " + stateMachine.State.ToString() + "! Message received response code: " + arg.command, "State Machine Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        break;
                                }
                                break;
                            //State: The interfacing software is checking which commands are supported by the target. Following commands are processed.
                            case StateMachine.States.AWAITING_SUPPORTED_COMMANDS:
                            case StateMachine.States.AWAITING_SUPPORTED_COMMANDS_FIBEX:

                                switch (arg.command)
                                {
                                    //This response contains the information about which firmware version is present, this is used to ensure correct software version matching
                                    //the response to the request for the supported commands is also here and by comparing it to the implemented commands the user is informed about missing features
                                    case (byte)device_2_host_commands.SUPPORTED_COMMANDS:
                                        // The first two data bytes carry the firmware version.
                                        // Byte 2 is the count of command codes the firmware
                                        // reports, and the codes themselves start at byte 3.
                                        int firmwareMajorVersion = arg.data[0];
                                        int firmwareMinorVersion = arg.data[1];
                                        // The count is capped by the bytes actually present, so a
                                        // short packet cannot read past the end. For example, 7
                                        // data bytes with data[2] = 10 give Math.Min(10, 4) = 4
                                        // codes, taken from bytes 3 to 6.
                                        int numCommands = Math.Min(arg.data[2], arg.data.Count() - 3);
                                        StringBuilder commandsStringBuilder = new StringBuilder();
                                        for (int i = 0; i < numCommands; i++)
                                        {
                                            // commandList is changed in place: each code the
                                            // firmware reports is removed, so what remains
                                            // afterwards are the commands the host knows that the
                                            // firmware did not report. Codes the host does not
                                            // know are ignored by Remove.
                                            commandList.Remove(arg.data[i + 3]);
                                        }
                                        // Only version 1.0 counts as a match. A mismatch with
                                        // every command reported shows no message at all, and a
                                        // mismatch with commands missing shows the list as
                                        // information.
                                        if ((firmwareMajorVersion != 1) || (firmwareMinorVersion != 0))
                                        {
                                            commandsStringBuilder.Append("The firmware version doesn't match the application version.\n");
                                            if (commandList.Count > 0)
                                            {
                                                commandsStringBuilder.Append("Following commands are not supported by the firmware:\n");
                                                foreach (byte missingCommand in commandList)
                                                {
                                                    // Each missing command is shown by the text that
                                                    // commands holds for its byte, one per line.
                                                    commandsStringBuilder.Append(commands[missingCommand] + "\n");
                                                }
                                                MessageBox.Show(commandsStringBuilder.ToString(), "Unsupported commands", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                            }
                                        }
                                        else
                                        {
                                            // When the versions match but commands are still left
                                            // over, the same list is shown under a critical-error
                                            // title. The connection still goes online afterwards.
                                            if (commandList.Count > 0)
                                            {
                                                commandsStringBuilder.Append("Critical error! The versions match but not all commands are supported.\n");
                                                commandsStringBuilder.Append("Following commands are not supported by the firmware:\n");
                                                foreach (byte missingCommand in commandList)
                                                {
                                                    commandsStringBuilder.Append(commands[missingCommand] + "\n");
                                                }
                                                MessageBox.Show(commandsStringBuilder.ToString(), "Critical Error - Unsupported commands", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                            }
                                        }
                                        // Pairing completes after either outcome of the version
                                        // check: the connection is shown online, the state event
                                        // is processed, and only then are the controls switched
                                        // for the paired state.
                                        this.Invoke(new SetMcuConnectionOnline(setMcuConnectionOnline));
                                        stateMachine.ProcessEvent(StateMachine.Events.supportedCommandsReceived);
                                        this.Invoke(new EnableAndDisableControlsAfterPairing(enableAndDisableControlsAfterPairing));

                                        break;
                                    default:
                                        MessageBox.Show("Error:Received an unexpected message in the " + stateMachine.State.ToString() + "! Message received response code: " + arg.command, "State Machine Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        break;
                                }
                                break;
                            //State: The interfacing software successfully connected to the controller board. Following commands are processed. 
                            //The basic commands to download the .fibex file and to interrogate the FPGA controller arrangement are available
                            case StateMachine.States.PAIRED:
                                switch (arg.command)
                                {
                                    // designFail is written before the signal so that it already
                                    // holds the outcome of the last FIBEX transfer step when
                                    // fibexSendNext is set.
                                    case (byte)device_2_host_commands.FIBEX_SENDING_SUCCESS:
                                        designFail = false;
                                        fibexSendNext.Set();
                                        break;
                                    case (byte)device_2_host_commands.FIBEX_SENDING_FAIL:
                                        designFail = true;
                                        fibexSendNext.Set();
                                        break;
                                    case (byte)device_2_host_commands.NUMBER_OF_FPGA_CONTROLLERS:
                                        // This report rebuilds only the controller nodes and
                                        // config.numFpgaControllers; it sends nothing and changes
                                        // no state.
                                        int numFPGAcontrollers = arg.data[0];
                                        config.numFpgaControllers = numFPGAcontrollers;
                                        this.Invoke(new ClearFpgaControllerNodes(clearFpgaControllerNodes));
                                        for (int i = 0; i < numFPGAcontrollers; i++)
                                        {
                                            this.Invoke(new AddFpgaControllerNode(addFpgaControllerNode), new Object[] { "FGPA_Controller" + (i + 1).ToString() });
                                        }
                                        break;
                                    default:
                                        MessageBox.Show("Error:Received an unexpected message in the " + stateMachine.State.ToString() + "! Message received response code: " + arg.command, "State Machine Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        break;
                                }
                                break;
                            //State: The focus of the analyzer is the MCU, hence this stage also allows manipulation of the MCU. Following commands are processed.
                            case StateMachine.States.PAIRED_AND_FIBEX_LOADED:
                                switch (arg.command)
                                {
                                    case (byte)device_2_host_commands.HOST_SENT_DEVICE_CONFIGURATION_PACKAGE:
                                        // The board's confirmation of the controller configuration
                                        // moves the state machine on and locks the MCU controls
                                        // before the slot configuration package is built from the
                                        // database and the transmit table.
                                        stateMachine.ProcessEvent(StateMachine.Events.mcuFrConfigConfRec);
                                        this.Invoke(new DisableMCUControls(disableMCUControls));
                                        List<UInt32> configList = new List<UInt32>();
                                        // The selected interface index is read on the UI thread
                                        // through Invoke, and the boxed result is cast back to
                                        // int.
                                        int configRow = (int)this.Invoke(new MCUInterfaceSelectedIndex(mcuInterfaceSelectedIndex));
                                        // The first word puts the interface number (index plus 1)
                                        // in bits 8 and up and the slot total from the last
                                        // controller configuration in the low bits. For index 0,
                                        // staticTotal 3 and dynamicTotal 2 this gives (1 << 8) | 5
                                        // = 261.
                                        UInt32 config1 = Convert.ToUInt32((configRow + 1) << 8);
                                        UInt32 config2 = Convert.ToUInt32(config.staticTotal + config.dynamicTotal);
                                        configList.Add(config1 | config2);

                                        //the above builds "Total pre-defined slots", remaining slots will be dynamic

                                        SqlConnection conn = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                                        conn.Open();
                                        string query = @"SELECT SlotId,ByteLength,BaseCycle,CyclePeriod,Channel FROM Frames WHERE Monitored = 'Yes'";
                                        SqlCommand cmd = new SqlCommand(query, conn);
                                        SqlDataReader dataReader = cmd.ExecuteReader();
                                        while (dataReader.Read())
                                        {
                                            UInt32 config4;
                                            // The slot id forms the low bits of the word, bits 0
                                            // to 10.
                                            config4 = int32ToUint32(dataReader.GetInt32(0)); //configuration of slot index
                                            // The byte length is turned into a count of two-byte
                                            // words, rounded up: 8 bytes give (8 + 1) / 2 = 4 and
                                            // 5 bytes give 3. The count goes in from bit 11.
                                            config4 |= int32ToUint32(((dataReader.GetInt32(1) + 1) / 2)) << 11; //configuration of payload length
                                            string channel = dataReader.GetString(4);
                                            byte channelSelector;
                                            // The channel text maps A to 1 and B to 2; any other
                                            // text, including an empty one, maps to 3.
                                            if (channel.Equals("A"))
                                            {
                                                channelSelector = 1;
                                            }
                                            else if (channel.Equals("B"))
                                            {
                                                channelSelector = 2;
                                            }
                                            else
                                            {
                                                channelSelector = 3;
                                            }
                                            config4 |= int32ToUint32(channelSelector) << 18; //configuration of channel selector
                                            int baseCycleInt = dataReader.GetInt32(2); //configuration of cycle code
                                            int cyclePeriodInt = dataReader.GetInt32(3);
                                            int cycleCodeInt;
                                            // The cycle code is the sum of base cycle and cycle
                                            // period. Convert.ToByte throws OverflowException for
                                            // any value outside 0 to 255, and that ends the whole
                                            // package build.
                                            try
                                            {
                                                byte bc = Convert.ToByte(baseCycleInt);
                                                byte pc = Convert.ToByte(cyclePeriodInt);
                                                cycleCodeInt = bc + pc;
                                            }
                                            catch (OverflowException)
                                            {
                                                // The reader and the connection are closed before
                                                // returning, and no slot package is sent.
                                                MessageBox.Show("Cycle code conversion to byte failed!");
                                                dataReader.Close();
                                                conn.Close();
                                                return;
                                            }

                                            // A full example: slot 5, 8 bytes, channel A, base 0,
                                            // period 4 gives 5 | (4 << 11) | (1 << 18) | (4 << 20)
                                            // = 5 + 8192 + 262144 + 4194304 = 4464645.
                                            config4 |= int32ToUint32(cycleCodeInt) << 20; //configuration of cycle code
                                            // Bit 27 stays 0 for database frames; transmit rows
                                            // from the MCU set it to 1 below. This is how the two
                                            // kinds of entry are told apart in the package.
                                            config4 |= int32ToUint32(0) << 27; //configuration of monitored slot index
                                            configList.Add(config4);
                                        }
                                        dataReader.Close();
                                        conn.Close();

                                        // Only rows whose controller column reads MCU add entries,
                                        // and they follow all of the database entries in the
                                        // package.
                                        foreach (DataGridViewRow dgvr in dataGridViewTransmitFrames.Rows)
                                        {
                                            if (dgvr.Cells[1].Value.ToString().Equals("MCU"))
                                            {
                                                // A cell that does not parse leaves the value at 0,
                                                // so a row with a blank slot cell is sent with slot
                                                // 0 instead of being skipped.
                                                int.TryParse(dgvr.Cells[2].Value.ToString(), out int slotIndex);
                                                UInt32 config5;
                                                config5 = int32ToUint32(slotIndex); // configuration of slot index
                                                int.TryParse(dgvr.Cells[8].Value.ToString(), out int payloadLength);
                                                config5 |= int32ToUint32((payloadLength + 1) / 2) << 11; // configuration of payload length
                                                byte channelSelector;
                                                // The same channel mapping as for database frames
                                                // applies, so Both, like any other unrecognised
                                                // text, becomes 3.
                                                if (dgvr.Cells[3].Value.ToString().Equals("A"))
                                                {
                                                    channelSelector = 1;
                                                }
                                                else if (dgvr.Cells[3].Value.ToString().Equals("B"))
                                                {
                                                    channelSelector = 2;
                                                }
                                                else
                                                {
                                                    channelSelector = 3;
                                                }
                                                config5 |= int32ToUint32(channelSelector) << 18; // configuration of channel selector
                                                int.TryParse(dgvr.Cells[4].Value.ToString(), out int baseCycle);
                                                int.TryParse(dgvr.Cells[5].Value.ToString(), out int cycleRepetition);
                                                int cycleCode;
                                                try
                                                {
                                                    byte bc = Convert.ToByte(baseCycle);
                                                    byte cr = Convert.ToByte(cycleRepetition);
                                                    cycleCode = bc + cr;
                                                }
                                                catch (OverflowException)
                                                {
                                                    MessageBox.Show("Cycle code conversion to byte failed!");
                                                    // A transmit row whose cycle values do not fit into
                                                    // a byte stops the build after the database reader
                                                    // is already closed, so nothing is sent.
                                                    return;
                                                }
                                                config5 |= int32ToUint32(cycleCode) << 20; // configuration of cycle code
                                                config5 |= int32ToUint32(1) << 27; // configuration of monitored slot index
                                                // Bit 28 is set only when the frame type cell reads
                                                // exactly Startup & Sync; every other value leaves
                                                // it 0.
                                                config5 |= int32ToUint32(dgvr.Cells[6].Value.ToString().Equals("Startup & Sync") ? 1 : 0) << 28; // configuration whether it is startup or sync frame
                                                configList.Add(config5);
                                            }
                                        }

                                        // The packet is one command byte followed by four bytes
                                        // for each word, so m1 starts at 1. Three words give a
                                        // 13-byte packet.
                                        int m1 = 1;
                                        byte[] send1 = new byte[configList.Count * 4 + 1];
                                        send1[0] = (byte)host_2_device_commands.HOST_SENDING_SLOT_CONFIGURATION_PACKAGE;
                                        foreach (uint i in configList)
                                        {
                                            // HostToNetworkOrder and then BitConverter together
                                            // write each word most significant byte first on any
                                            // host, so 261 goes out as 00 00 01 05.
                                            int network1 = System.Net.IPAddress.HostToNetworkOrder((int)i);
                                            BitConverter.GetBytes(network1).CopyTo(send1, m1);
                                            m1 += 4;
                                        }
                                        // If the client is missing, the slot package is lost, but
                                        // the state event and the disabled controls above have
                                        // already taken effect.
                                        if (clientTCP != null)
                                        {
                                            clientTCP.SendData(send1);
                                        }
                                        else
                                        {
                                            this.Invoke(new SetMcuConnectionOffline(setMcuConnectionOffline));
                                            MessageBox.Show("No target connection!");
                                        }

                                        break;
                                    case (byte)device_2_host_commands.FIBEX_SENDING_SUCCESS:
                                        designFail = false;
                                        fibexSendNext.Set();
                                        break;
                                    case (byte)device_2_host_commands.FIBEX_SENDING_FAIL:
                                        designFail = true;
                                        fibexSendNext.Set();
                                        break;
                                    case (byte)device_2_host_commands.NUMBER_OF_FPGA_CONTROLLERS:
                                        int numFPGAcontrollers = arg.data[0];
                                        config.numFpgaControllers = numFPGAcontrollers;

                                        this.Invoke(new ClearFpgaControllerNodes(clearFpgaControllerNodes));
                                        for (int i = 0; i < numFPGAcontrollers; i++)
                                        {
                                            this.Invoke(new AddFpgaControllerNode(addFpgaControllerNode), new Object[] { "FGPA_Controller" + (i + 1).ToString() });
                                        }
                                        break;
                                    // Record updates arriving before startup are dropped silently
                                    // in this state, not reported as unexpected.
                                    case (byte)device_2_host_commands.RECORD_STATE_UPDATE:
                                        break;
                                    default:
                                        MessageBox.Show("Error:Received an unexpected message in the " + stateMachine.State.ToString() + "! Message received response code: " + arg.command, "State Machine Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        break;
                                }
                                break;
                            //State: MCU controller has been configured. Following commands are processed.
                            case StateMachine.States.MCU_FR_CONFIGURED:
                                switch (arg.command)
                                {
                                    case (byte)device_2_host_commands.HOST_REQUESTS_DEVICE_SLOT_DEFINITIONS:
                                        //This is a start of a send, so the first one is sent and then the remaining are picked up in the receive
                                        rowCount = dataGridViewTransmitFrames.RowCount;
                                        // rowCount and rowToSend are fields, so the position
                                        // survives between this request and the acknowledgements
                                        // handled in AWAITING_PARTIAL_CONF. rowCount is read once
                                        // here, so rows added to the table later are not sent.
                                        rowToSend = 0;
                                        // Only MCU rows are sent, so the rows of other controllers are passed over.
                                        while (rowToSend < rowCount && !dataGridViewTransmitFrames.Rows[rowToSend].Cells[1].Value.ToString().Equals("MCU")) rowToSend++;
                                        // The event is processed before anything is sent, so that
                                        // the board's first acknowledgement is handled in the next
                                        // state.
                                        stateMachine.ProcessEvent(StateMachine.Events.mcuSlotDefConfRec);
                                        if (rowToSend < rowCount)
                                        {
                                            //send the first one, the rest are taken care of in the cases where we receive the 'slot constructed' messge
                                            //note that we still increment the rowToSend beofre the call!
                                            sendOneRow(rowToSend++);
                                            // rowToSend already points past the row just sent, so
                                            // the next acknowledgement carries on from the
                                            // following row.
                                            stateMachine.ProcessEvent(StateMachine.Events.txDataSent);
                                        }
                                        else
                                        {
                                            //This sends an indication to the board that there are no defined slots and to pass over the stage to the regular monitoring.
                                            //the microcontroller is sent the information about the end of data transmit. No more messages with frame data will come and the MCU should start with monitoring.
                                            byte[] send2 = { (byte)host_2_device_commands.HOST_SENT_NO_SLOT_DEFINITIONS };
                                            // For a table with no MCU rows, the single
                                            // no-definitions byte replaces the whole row-by-row
                                            // exchange.
                                            if (clientTCP != null)
                                            {
                                                clientTCP.SendData(send2);
                                                // With no MCU rows the board answers at once with
                                                // ALL_MCU_SLOTS_REPORTED_TO_HOST, which is handled in
                                                // AWAITING_PARTIAL_CONF as after the last row.
                                                stateMachine.ProcessEvent(StateMachine.Events.txDataSent);
                                            }
                                            else
                                            {
                                                this.Invoke(new SetMcuConnectionOffline(setMcuConnectionOffline));
                                                MessageBox.Show("No target connection!");
                                            }
                                        }
                                        break;
                                    default:
                                        MessageBox.Show("Error:Received an unexpected message in the " + stateMachine.State.ToString() + "! Message received response code: " + arg.command, "State Machine Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        break;
                                }
                                break;
                            //State: Pre-monitoring phase for the MCU. Following commands are processed.
                            case StateMachine.States.AWAITING_PARTIAL_CONF:
                                switch (arg.command)
                                {
                                    case (byte)device_2_host_commands.ALL_MCU_SLOTS_REPORTED_TO_HOST:
                                        //The MCU has sent all the information it originally had.
                                        //so we can move to the monitoring state
                                        stateMachine.ProcessEvent(StateMachine.Events.mcuFramesDefConfRec);

                                        // The combo box is filled from the same MCU rows, so its
                                        // order matches the transmit table order. This runs on the
                                        // receive thread, so the controls change through Invoke.
                                        this.Invoke((MethodInvoker)delegate
                                        {
                                            // The selection list is rebuilt from scratch with
                                            // column 0 of each MCU row, and the first entry is
                                            // selected only when there is at least one.
                                            comboBoxMCUFrameSelection.Items.Clear();
                                            foreach (DataGridViewRow dgvr in dataGridViewTransmitFrames.Rows)
                                            {
                                                if (dgvr.Cells[1].Value.ToString().Equals("MCU"))
                                                {
                                                    comboBoxMCUFrameSelection.Items.Add(dgvr.Cells[0].Value);
                                                }
                                            }
                                            if (comboBoxMCUFrameSelection.Items.Count > 0)
                                            {
                                                comboBoxMCUFrameSelection.SelectedIndex = 0;
                                            }
                                        });

                                        //This sends an indication to the board that there are no more slot information to be sent.
                                        //the microcontroller is then informed of the end of data transmit. No more messages with frame data will come and the MCU should start with monitoring.
                                        byte[] send1 = { (byte)host_2_device_commands.HOST_SENT_LAST_SLOT_DEFINITION };
                                        // This byte closes the slot-definition exchange after the
                                        // board has reported all of its MCU slots.
                                        if (clientTCP != null)
                                        {
                                            clientTCP.SendData(send1);
                                        }
                                        else
                                        {
                                            this.Invoke(new SetMcuConnectionOffline(setMcuConnectionOffline));
                                            MessageBox.Show("No target connection!");
                                        }
                                        break;
                                    case (byte)device_2_host_commands.CONSTRUCTED_FIRST_FMCU_SLOTS:
                                        // Each acknowledgement sends the next MCU row until all
                                        // rowCount rows are passed, then tells the board there are
                                        // no more.
                                        while (rowToSend < rowCount && !dataGridViewTransmitFrames.Rows[rowToSend].Cells[1].Value.ToString().Equals("MCU")) rowToSend++;
                                        // Example with rows MCU, FPGA, MCU: the request sends row
                                        // 0 and leaves rowToSend at 1. The first acknowledgement
                                        // skips row 1 and sends row 2, and the next finds 3 not
                                        // below 3, so it sends the no-definitions byte.
                                        if (rowToSend < rowCount)
                                        {
                                            sendOneRow(rowToSend++);
                                        }
                                        else
                                        {
                                            //This sends an indication to the board that there are no more slot information to be sent.
                                            byte[] send2 = { (byte)host_2_device_commands.HOST_SENT_NO_SLOT_DEFINITIONS };
                                            if (clientTCP != null)
                                            {
                                                clientTCP.SendData(send2);
                                            }
                                            else
                                            {
                                                this.Invoke(new SetMcuConnectionOffline(setMcuConnectionOffline));
                                                MessageBox.Show("No target connection!");
                                            }
                                        }
                                        break;
                                    default:
                                        MessageBox.Show("Error:Received an unexpected message in the " + stateMachine.State.ToString() + "! Message received response code: " + arg.command, "State Machine Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        break;
                                }
                                break;

                            //State: The start-up of the MCU is in progress. Following commands are processed.
                            //Monitoring is possible when the start-up was succesfull
                            case StateMachine.States.AWAITING_STARTUP:
                                switch (arg.command)
                                {
                                    case (byte)device_2_host_commands.MCU_STARTUP_SUCCESSFUL:
                                        // The state event comes first, and the monitoring controls
                                        // and menu items then change together in one Invoke. Halt
                                        // and freeze become available, while coldstart, join and
                                        // wakeup are locked.
                                        stateMachine.ProcessEvent(StateMachine.Events.startupSuccess);
                                        // The monitoring controls, the panel and the menu items
                                        // change on the UI thread.
                                        this.Invoke((MethodInvoker)delegate
                                        {
                                            activateMonitoring();
                                            panelMCUData.Enabled = true;
                                            mCUColdstartToolStripMenuItem.Enabled = false;
                                            mCUJoinToolStripMenuItem.Enabled = false;
                                            mCUHaltToolStripMenuItem.Enabled = true;
                                            mCUFreezeToolStripMenuItem.Enabled = true;
                                            mCUSendWakeupToolStripMenuItem.Enabled = false;
                                        });
                                        break;
                                    case (byte)device_2_host_commands.MCU_STARTUP_FAIL:
                                        // A failed startup only processes the event and informs
                                        // the user; the menus are left as they are for another
                                        // attempt.
                                        stateMachine.ProcessEvent(StateMachine.Events.startupFail);
                                        MessageBox.Show("Startup attempt failed! You may try again.", "Startup Failure", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        break;
                                    case (byte)device_2_host_commands.RECORD_STATE_UPDATE:
                                        // Interlocked.Exchange stores the new timestamp and
                                        // returns the old one in one atomic step, so diff is the
                                        // time in milliseconds since the previously recorded
                                        // update. For the first record it is measured from
                                        // whatever lastAddedTime held before.
                                        long timestamp = stopWatch.ElapsedMilliseconds;
                                        long diff = timestamp - System.Threading.Interlocked.Exchange(ref lastAddedTime, timestamp);

                                        // The slot state is the low six bits of the first byte;
                                        // the two high bits are dropped.
                                        byte slotState = (byte)(arg.data[0] & 0x3F); // get the slot status bits directly, host knows the protocol

                                        // Bits 8 to 10 of the slot id are the low three bits
                                        // of data[2], and the low part comes from data[1].
                                        int recordSlotId = (((arg.data[2] & 0x07) << 8) | arg.data[1]); // bits 0-7 in data[1], 8-10 in data[2]

                                        // calculate channel, will be value A, B or A or B for the rare case:
                                        string channel;
                                        // Byte 2 packs several fields: the low three bits belong
                                        // to the slot id, 0x10 is B, 0x20 is A, 0x40 is nit and
                                        // 0x80 is cas. For example, data[1] = 0x2C and data[2] =
                                        // 0x21 give slot (1 << 8) | 44 = 300 on channel A, with
                                        // nit and cas No.
                                        if ((arg.data[2] & 0x20) == 0x20 && (arg.data[2] & 0x10) == 0x10)
                                        {
                                            channel = "A or B";
                                        }
                                        else if ((arg.data[2] & 0x10) == 0x10)
                                        {
                                            channel = "B";
                                        }
                                        else if ((arg.data[2] & 0x20) == 0x20)
                                        {
                                            channel = "A";
                                        }
                                        else
                                        {
                                            // With neither channel bit set, the column shows Error
                                            // instead of rejecting the record.
                                            channel = "Error";
                                        }

                                        // Each flag is shown as Yes or No text, since the row is
                                        // stored as strings only.
                                        string nit = (arg.data[2] & 0x40) == 0x40 ? "Yes" : "No";
                                        string cas = (arg.data[2] & 0x80) == 0x80 ? "Yes" : "No";
                                        int cycleCount = arg.data[3];
                                        // The first four data bytes are decoded above; 4 is passed
                                        // to ByteArrayToHexViaLookup32 together with the data to
                                        // produce the payload text.
                                        string payLoad = ByteArrayToHexViaLookup32(arg.data, 4);

                                        // The array order is the column order of the record, col0
                                        // to col10. Column 7 is Yes only for slot ids strictly
                                        // greater than staticSlots, so a slot equal to staticSlots
                                        // shows No.
                                        string[] monitoringValue = {
                                        timestamp.ToString(), //col0
                                        diff.ToString(), //col1
                                        slotState.ToString(), //col2
                                        recordSlotId.ToString(), //col3
                                        channel, //col4
                                        nit, //col5
                                        cas, //col6
                                        (recordSlotId > staticSlots) ? "Yes" : "No", //col7
                                        cycleCount.ToString(), //col8
                                        payLoad, //col9
                                        ecuForSlotId(recordSlotId) //col10
                                    };

                                        // The buffer is locked on itself, so any code that takes
                                        // records out of monitoringReceiveBuffer has to lock the
                                        // same object for the queue to stay consistent.
                                        lock (monitoringReceiveBuffer) monitoringReceiveBuffer.Enqueue(monitoringValue);
                                        break;
                                    default:
                                        MessageBox.Show("Error:Received an unexpected message in the " + stateMachine.State.ToString() + "! Message received response code: " + arg.command, "State Machine Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        break;
                                }
                                break;
                            //State: MCU controller is active. Following commands are processed.
                            case StateMachine.States.MCU_FR_ACTIVE:
                                switch (arg.command)
                                {
                                    // This decoding repeats the AWAITING_STARTUP branch field for
                                    // field; any change to the record layout has to be made in
                                    // both places.
                                    case (byte)device_2_host_commands.RECORD_STATE_UPDATE:
                                        long timestamp = stopWatch.ElapsedMilliseconds;
                                        long diff = timestamp - System.Threading.Interlocked.Exchange(ref lastAddedTime, timestamp);

                                        byte slotState = (byte)(arg.data[0] & 0x3F); // get the slot status bits directly, host knows the protocol

                                        int recordSlotId = (((arg.data[2] & 0x07) << 8) | arg.data[1]); // bits 0-7 in data[1], 8-10 in data[2]

                                        // calculate channel, will be value A, B or A or B for the rare case:
                                        string channel;
                                        if ((arg.data[2] & 0x20) == 0x20 && (arg.data[2] & 0x10) == 0x10)
                                        {
                                            channel = "A or B";
                                        }
                                        else if ((arg.data[2] & 0x10) == 0x10)
                                        {
                                            channel = "B";
                                        }
                                        else if ((arg.data[2] & 0x20) == 0x20)
                                        {
                                            channel = "A";
                                        }
                                        else
                                        {
                                            channel = "Error";
                                        }

                                        string nit = (arg.data[2] & 0x40) == 0x40 ? "Yes" : "No";
                                        string cas = (arg.data[2] & 0x80) == 0x80 ? "Yes" : "No";
                                        int cycleCount = arg.data[3];
                                        string payLoad = ByteArrayToHexViaLookup32(arg.data, 4);

                                        string[] monitoringValue = {
                                        timestamp.ToString(), //col0
                                        diff.ToString(), //col1
                                        slotState.ToString(), //col2
                                        recordSlotId.ToString(), //col3
                                        channel, //col4
                                        nit, //col5
                                        cas, //col6
                                        (recordSlotId > staticSlots) ? "Yes" : "No", //col7
                                        cycleCount.ToString(), //col8
                                        payLoad, //col9
                                        ecuForSlotId(recordSlotId) //col10
                                    };

                                        lock (monitoringReceiveBuffer) monitoringReceiveBuffer.Enqueue(monitoringValue);


                                        break;
                                    default:
                                        MessageBox.Show("Error:Received an unexpected message in the " + stateMachine.State.ToString() + "! Message received response code: " + arg.command, "State Machine Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        break;
                                }
                                break;
                            // Any state without its own case here, for example one entered before
                            // the FPGA readout begins, ends up here for every non-status command.
                            default:
                                MessageBox.Show("Error: Unknown state!");
                                break;
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Builds the MCU FlexRay controller configuration from the form and sends it to the target
        /// </summary>
        private void mcuConfigureFlexrayControllerToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Builds the controller configuration as a list of 32-bit words, each packing form
            // values at fixed bit positions, sends it in one packet, and records the static and
            // dynamic slot totals that the later slot configuration package reads. The menu items
            // switch to the next stage only if a client exists.
            List<UInt32> configList = new List<UInt32>();
            //frame status set to default, only when it's in either data gridview, it can be set to 1
            uint hasStartup = 0, hasSync = 0, hasA = 0, hasB = 0;
            // The flags begin at 0 and are only ever set to 1, so a single MCU row marked as
            // startup or on a channel sets that flag for the whole controller.
            foreach (DataGridViewRow dgvr in dataGridViewTransmitFrames.Rows)
            {
                if (dgvr.Cells[1].Value.ToString().Equals("MCU"))
                {
                    if (dgvr.Cells[6].Value.ToString().Equals("Startup & Sync"))
                    {
                        hasStartup = 1;
                        hasSync = 1;
                    }
                    else if (dgvr.Cells[6].Value.ToString().Equals("Only Sync"))
                    {
                        hasSync = 1;
                    }

                    if (dgvr.Cells[3].Value.ToString().Equals("Both"))
                    {
                        hasA = 1;
                        hasB = 1;
                    }
                    else if (dgvr.Cells[3].Value.ToString().Equals("A"))
                    {
                        hasA = 1;
                    }
                    else if (dgvr.Cells[3].Value.ToString().Equals("B"))
                    {
                        hasB = 1;
                    }
                }
            }

            // Word 1 layout: startup at bit 8, sync at bit 9, coldstart attempts from bit 11,
            // passive-to-active from bit 16, channel A at bit 26 and channel B at bit 27.
            UInt32 config1 = 0;
            config1 |= (hasStartup << 8);
            config1 |= (hasSync << 9);
            config1 |= (tBNumValue(textBoxColdstartAttempts) << 11);
            config1 |= (tBNumValue(textBoxMCUAllowPassiveToActive) << 16);
            config1 |= (hasA << 26);
            config1 |= (hasB << 27);

            // Words are sent in the order they are added, so the order of these Add calls sets the
            // layout the target receives; inserting or moving a word shifts every word that
            // follows.
            configList.Add(config1);
            // Each following word takes one field in its low bits and ORs the others in at fixed
            // shifts. Nothing masks a value to its width, so an entered value that is too large
            // spills into the next field.
            UInt32 config2 = tBNumValue(textBoxMCUListenTimeout);
            config2 |= (tBNumValue(textBoxListenNoise) << 24);
            configList.Add(config2);
            UInt32 config3 = tBNumValue(textBoxMaxWithoutPassive);
            config3 |= (tBNumValue(textBoxMaxWithoutFatal) << 4);
            configList.Add(config3);
            UInt32 config4 = tBNumValue(textBoxNetworkManagement);
            configList.Add(config4);
            UInt32 config5 = tBNumValue(textBoxTSSTransmitter);
            config5 |= (tBNumValue(textBoxMCUCASRxLowMax) << 4);
            // The bit rate is the one value here taken from a combo box, through cBValue; it goes
            // in at bit 14.
            config5 |= (cBValue(comboBoxBitRate) << 14);
            config5 |= (tBNumValue(textBoxWakeupSymbolRxWindow) << 16);
            config5 |= (tBNumValue(textBoxMCUWakeupPattern) << 26);
            configList.Add(config5);
            UInt32 config6 = tBNumValue(textBoxWakeupSymbolRxIdle);
            config6 |= (tBNumValue(textBoxWakeupSymbolRxLow) << 8);
            config6 |= (tBNumValue(textBoxWakeupSymbolTxIdle) << 16);
            config6 |= (tBNumValue(textBoxWakeupSymbolTxLow) << 24);
            configList.Add(config6);
            //configuration item: Payload length static / latest transmit
            UInt32 config7 = tBNumValue(textBoxPayloadLengthStatic);
            config7 |= (tBNumValue(textBoxMCULatestTx) << 16);
            configList.Add(config7);
            UInt32 config10 = tBNumValue(textBoxMCUMicroPerCycle);
            configList.Add(config10);
            UInt32 config11 = tBNumValue(textBoxMacroPerCycle);
            config11 |= (tBNumValue(textBoxSyncNodeMax) << 16);
            configList.Add(config11);
            UInt32 config12 = tBNumValue(textBoxMCUMicroInitialOffsetA);
            config12 |= (tBNumValue(textBoxMCUMicroInitialOffsetB) << 8);
            config12 |= (tBNumValue(textBoxMCUMacroInitialOffsetA) << 16);
            config12 |= (tBNumValue(textBoxMCUMacroInitialOffsetB) << 24);
            configList.Add(config12);
            UInt32 config13 = tBNumValue(textBoxNIT);
            config13 |= (tBNumValue(textBoxOffsetCorrectionStart) << 16);
            configList.Add(config13);
            UInt32 config14 = tBNumValue(textBoxMCUDelayCompensationA);
            config14 |= (tBNumValue(textBoxMCUDelayCompensationB) << 8);
            config14 |= (tBNumValue(textBoxMCUClusterDriftDamping) << 16);
            config14 |= (tBNumValue(textBoxMCUDecodingCorrection) << 24);
            configList.Add(config14);
            UInt32 config15 = tBNumValue(textBoxMCUAcceptedStartupRange);
            config15 |= (tBNumValue(textBoxMCUMaxDrift) << 16);
            configList.Add(config15);
            //configuration item: Static slot / no. of static slots
            UInt32 config16 = tBNumValue(textBoxStaticSlot);
            config16 |= (tBNumValue(textBoxNumberOfStaticSlots) << 16);
            configList.Add(config16);
            //Minislot / No. of minislots
            UInt32 config17 = tBNumValue(textBoxMinislot);
            config17 |= (tBNumValue(textBoxNumberOfMinislots) << 16);
            configList.Add(config17);
            UInt32 config18 = tBNumValue(textBoxActionPointOffset);
            config18 |= (tBNumValue(textBoxMinislotActionPointOffset) << 8);
            config18 |= (tBNumValue(textBoxDynamicSlotIdlePhase) << 16);
            configList.Add(config18);
            UInt32 config19 = tBNumValue(textBoxMCUOffsetCorrectionOut);
            config19 |= (tBNumValue(textBoxMCURateCorrectionOut) << 16);
            configList.Add(config19);
            // Word 20 leaves its low 16 bits at 0; its two values sit from bit 16 and from bit 24.
            UInt32 config20 = tBNumValue(textBoxMCUExternOffsetCorrection) << 16;
            config20 |= (tBNumValue(textBoxMCUExternRateCorrection) << 24);
            configList.Add(config20);

            // The static slot count is needed to split slots into static and dynamic, so without a
            // number nothing is sent, even though the words above are already built.
            bool parseSuccess = int.TryParse(textBoxNumberOfStaticSlots.Text, out int numberOfStaticSlots);
            if (parseSuccess == false)
            {
                MessageBox.Show("Number of static slots not defined. Cannot send configuration!",
                "Missing Number of Static Slots",
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1);
                return;
            }
            int staticSlotCounter = 0;
            int dynamicSlotCounter = 0;
            SqlConnection conn2 = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
            conn2.Open();
            String query = @"SELECT SlotId FROM Frames WHERE Monitored = 'Yes'";
            SqlCommand cmd = new SqlCommand(query, conn2);
            SqlDataReader dataReader = cmd.ExecuteReader();
            while (dataReader.Read())
            {
                int slotIndex = dataReader.GetInt32(0);

                // A slot id equal to the static slot count still counts as static. With 10 static
                // slots, slot 10 is static and slot 11 is dynamic.
                if (slotIndex > numberOfStaticSlots)
                {
                    dynamicSlotCounter++;
                }
                else
                {
                    staticSlotCounter++;
                }
            }
            dataReader.Close();
            conn2.Close();
            // MCU transmit rows are counted on top of the monitored database frames, the same two
            // sources that later make up the slot configuration package.
            foreach (DataGridViewRow dgvr in dataGridViewTransmitFrames.Rows)
            {
                if (dgvr.Cells[1].Value.ToString().Equals("MCU"))
                {
                    int.TryParse(dgvr.Cells[2].Value.ToString(), out int slotId);
                    if (slotId > numberOfStaticSlots)
                    {
                        dynamicSlotCounter++;
                    }
                    else
                    {
                        staticSlotCounter++;
                    }
                }
            }
            // These totals are kept in config, because the slot package built after the board
            // confirms this configuration puts their sum into its first word.
            config.staticTotal = staticSlotCounter;
            config.dynamicTotal = dynamicSlotCounter;
            UInt32 staticTotalFinal = Convert.ToUInt32(staticSlotCounter);
            UInt32 dynamicTotalFinal = Convert.ToUInt32(dynamicSlotCounter);
            UInt32 fifoTotalFinal = 0;

            UInt32 cfg1;
            // The low byte of this word is 129 when there are no dynamic slots, and otherwise the
            // static count, where the dynamic slots start.
            if (dynamicTotalFinal == 0)
            {
                cfg1 = 129;
            }
            else
            {
                UInt32 dynamicStart = staticTotalFinal;
                cfg1 = dynamicStart;
            }

            if (fifoTotalFinal == 0)
            {
                // 0b1000000100000000 is 0x8100, which places 129 into bits 8 to 15.
                cfg1 |= 0b1000000100000000;
            }
            else
            {
                UInt32 fifoStart = staticTotalFinal + dynamicTotalFinal;
                cfg1 |= fifoStart << 8;
            }

            // The last index is the total slot count minus one, placed from bit 16. With 3 static
            // and 2 dynamic slots the word is 3 | 0x8100 | (4 << 16) = 295171.
            UInt32 dynamicEnd = (staticTotalFinal + dynamicTotalFinal + fifoTotalFinal - 1);
            cfg1 |= (dynamicEnd << 16);
            configList.Add(cfg1);

            // cfg 2
            UInt32 config21 = chBValue(checkBoxFIFOChannelA);
            config21 |= chBValue(checkBoxFIFOChannelB) << 1;
            // XOR with 3 flips the two channel bits. If chBValue gives 1 for A and 0 for B, 0b01
            // becomes 0b10, so a checked box ends up as 0 in the word.
            config21 ^= 3;
            // The frame ID filter goes in from bit 2, the cycle counter filter from bit 16, and
            // the reject-static and reject-null flags at bits 23 and 24.
            config21 |= tBNumValue(textBoxFrameIDFilter) << 2;
            config21 |= tBNumValue(textBoxCycleCounterFilter) << 16;
            config21 |= chBValue(checkBoxRejectStatic) << 23;
            config21 |= chBValue(checkBoxRejectNull) << 24;
            configList.Add(config21);
            // The mask is shifted by 2 like the frame ID filter above, so the two stay aligned bit
            // for bit.
            UInt32 config22 = tBNumValue(textBoxMaskFrameIdFilter) << 2;
            configList.Add(config22);

            int m = 1;
            // There are 21 words in total, so the packet is 21 * 4 + 1 = 85 bytes, with the
            // command byte first and the words written most significant byte first from index 1.
            byte[] send = new byte[configList.Count * 4 + 1]; // +1 is for command byte
            send[0] = (byte)host_2_device_commands.HOST_SENDING_DEVICE_CONFIGURATION_PACKAGE;
            foreach (uint i in configList)
            {
                int network = System.Net.IPAddress.HostToNetworkOrder((int)i);
                BitConverter.GetBytes(network).CopyTo(send, m);
                m += 4;
            }
            if (clientTCP != null)
            {
                // After sending, configuring again and loading a configuration are locked, while
                // join, coldstart and wakeup become available; the board's confirmation is handled
                // in PAIRED_AND_FIBEX_LOADED.
                clientTCP.SendData(send);
                mcuConfigureFlexrayControllerToolStripMenuItem.Enabled = false;
                mCUJoinToolStripMenuItem.Enabled = true;
                mCUColdstartToolStripMenuItem.Enabled = true;
                mCUSendWakeupToolStripMenuItem.Enabled = true;
                loadMCUConfigToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.Invoke(new SetMcuConnectionOffline(setMcuConnectionOffline));
                MessageBox.Show("No target connection!");
            }
        }

        /// <summary>
        /// Opens TaskManager and Shows it, also adds default "- No tasks defined -"
        /// </summary>
        private void mCUTaskManagertoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one task manager is created and kept in taskManagerForm; later clicks only show
            // it again.
            if (taskManagerForm == null)
            {
                // The client is passed by ref, and a placeholder node is added before any task
                // list is received.
                taskManagerForm = new TaskManager(this, ref clientTCP);

                string noTasksMessage = "- No tasks defined -";
                taskManagerForm.addNode(noTasksMessage);
                taskManagerForm.Show();

                // The stack usage request is sent only when the form is first created, so
                // reopening the form does not ask the target again.
                byte[] send = { (byte)host_2_device_commands.HOST_GIVES_STACK_USAGE };
                if (clientTCP != null)
                {
                    clientTCP.SendData(send);
                }
                else
                {
                    this.Invoke(new SetMcuConnectionOffline(setMcuConnectionOffline));
                    MessageBox.Show("No target connection!");
                }
            }
            else
            {
                taskManagerForm.Show(); // open form
            }
        }

        /// <summary>
        /// Additional information about FlexRayAnalyzer
        /// </summary>
        private void generalInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the form that GeneralInformation.GetForm returns for these arguments; nothing
            // is sent to the target.
            GeneralInformation.GetForm(1,0).Show();
        }

        //returns the ECU mapped to the reported slot id, or an empty string if the slot id has no mapping
        private string ecuForSlotId(int slotId)
        {
            // The filter covers array, list and dictionary lookups, so the result is an empty
            // string whatever collection slotIdToECUMapping is, as long as the id is simply
            // missing. Any other exception still propagates to the caller.
            try
            {
                return slotIdToECUMapping[slotId];
            }
            catch (Exception ex) when (ex is IndexOutOfRangeException || ex is ArgumentOutOfRangeException || ex is KeyNotFoundException)
            {
                return string.Empty;
            }
        }

        //for converting general data to bytes
        public static byte[] ConvertHexStringToByteArray(string hexString)
        {
            // The length is halved with integer division, so a trailing odd character is ignored:
            // "ABC" gives one byte, 0xAB. A null string throws here, before the try block, and an
            // empty string gives an empty array.
            byte[] returnBytes = new byte[hexString.Length / 2];
            try
            {
                for (int i = 0; i < returnBytes.Length; i++)
                {
                    string byteValue = hexString.Substring(i * 2, 2);
                    // Each pair of characters is parsed as hex, upper or lower case, so "0a1F"
                    // gives 0x0A and 0x1F.
                    returnBytes[i] = byte.Parse(byteValue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);

                }
            }
            catch (Exception)
            {
                // Any pair that is not valid hex makes the whole result null rather than a partly
                // filled array, so callers have to check for null.
                return null;
            }
            return returnBytes;
        }
    }
}
