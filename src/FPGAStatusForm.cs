/*
 * Lets the user pick one of the configured FPGA controllers and send it commands over the parent
 * form's TCP client, while one state machine per controller tracks how far that controller has
 * got. The execute handler builds each command as a byte array: a command byte, the controller
 * index, then big-endian 32-bit words and, for frames, the payload. It reads these values from the
 * parent form's text boxes, its transmit-frames grid and two SQL Server tables, and it checks the
 * selected controller's state before acting. Replies arrive through fpgaDispatcher, which advances
 * the state machine, updates the status label through Invoke and sets buffSendNext so the
 * frame-sending loop can send its next buffer. The constructor must run first, because it builds
 * the state machine list whose indexes match the combobox items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace FlexrRayAnalyzer
{
    // For managing an individual FPGA controller and it's status
    public partial class FPGAStatusForm : Form
    {
        /// <summary>
        /// Disable the close of the fpga status window
        /// </summary>

        protected override CreateParams CreateParams
        {
            // Keeps every base creation parameter and ORs in class style 0x200, the Win32 no-close
            // class style, so the title bar's close box is disabled and the user cannot close the
            // status window from there.
            get
            {
                const int CP_NOCLOSE_BUTTON = 0x200;
                CreateParams myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }
        /// <summary>
        /// The owning EnteringForm. Its numeric text boxes, bitrate combobox, transmit-frames grid,
        /// frame-selection combobox, data panel and clientTCP are read and changed directly by the
        /// handlers below.
        /// </summary>
        private EnteringForm parentForm;
        /// <summary>
        /// Shared configuration. numFpgaControllers sets how many controllers are listed, and
        /// selectedForTestingIndex is written by the "Select for testing" action and read by
        /// updateStatus.
        /// </summary>
        Configuration config;
        /// <summary>
        /// One state machine per controller. Entry i belongs to combobox item i and to the
        /// controller id byte that is sent as buff[1] and received back as cmd.data[0].
        /// </summary>
        List<FPGAStateMachine> stateMachines;
        /// <summary>
        /// Auto-reset, so each Set releases a single WaitOne in the frame loop; a Set that happens
        /// while nothing is waiting stays pending until the next wait.
        /// </summary>
        private AutoResetEvent buffSendNext;             // setted when a confirmation is received for buffer sending
        private AutoResetEvent colorAndTextUpdateSync;  // setted when it's finished to update te label text and color, from an other thread
        /// <summary>
        /// Matches updateTextAndColor so the label change can be passed to Control.Invoke with an
        /// object array of the text and the color.
        /// </summary>
        public delegate void UpdateTextAndColor(String s, Color c);

        /// <summary>
        /// Needs numFpgaControllers to be at least 1, because selecting index 0 in an empty
        /// combobox throws ArgumentOutOfRangeException.
        /// </summary>
        public FPGAStatusForm(EnteringForm pf, ref Configuration cf)
        {
            InitializeComponent();
            parentForm = pf;
            config = cf;

            // Initialize a state machine per FPGA controller
            stateMachines = new List<FPGAStateMachine>(config.numFpgaControllers);
            for (int i = 0; i < config.numFpgaControllers; i++)
            {
                // Names are 1-based: i = 0 gives "FGPA_Controller1". Grid column 1 is compared
                // with this text, so the grid must use exactly these names.
                addFpgaController("FGPA_Controller" + (i + 1));
                stateMachines.Add(new FPGAStateMachine());
            }
            // Runs after the loop because setting the selection raises SelectedIndexChanged, which
            // reads stateMachines[0]; that entry must already exist.
            setSelectedFpgaController(0);            

            // Add choices to combobox
            comboBoxFPGAActionSelection.Items.Add("Configure Parameters");
            comboBoxFPGAActionSelection.Items.Add("Configure Frames");
            comboBoxFPGAActionSelection.Items.Add("Coldstart");
            comboBoxFPGAActionSelection.Items.Add("Join");
            comboBoxFPGAActionSelection.Items.Add("Halt");
            comboBoxFPGAActionSelection.Items.Add("Select for testing");
            // The order of these six items fixes the case numbers 0 to 5 in
            // buttonExecuteFPGACommand_Click, so inserting or reordering items changes which
            // action runs.
            comboBoxFPGAActionSelection.SelectedIndex = 0;

            // Initialize buffers
            buffSendNext = new AutoResetEvent(false);
            // Both events start unsignaled, so the first WaitOne in the frame loop blocks until a
            // reply 23 arrives or two seconds pass.
            colorAndTextUpdateSync = new AutoResetEvent(false);                        
        }

        // Call the FPGA controller action activated by the user
        private void buttonExecuteFPGACommand_Click(object sender, EventArgs e)
        {
            // The 0-based controller index serves as the FPGAs row Id in the database and as byte
            // 1 of every command. Convert.ToByte throws if it is negative or above 255.
            int index = comboBoxFPGASelection.SelectedIndex;
                        
            // With nothing selected, SelectedIndex is -1 and only the prompt below is shown.
            if(comboBoxFPGAActionSelection.SelectedIndex > -1)
            {
                // Each case number is the position of the matching text in the action combobox, as
                // filled in the constructor.
                switch (comboBoxFPGAActionSelection.SelectedIndex)
                {
                    case 0:  // Configure FPGA Controller Parameters
                        {
                            // Fetch parameters from the DB
                            SqlConnection myConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                            // GetInt32 ordinals below follow this column list: 0 ECUMapping, 1
                            // pMicroPerCycle, 2 pAllowPassiveToActive, up to 19
                            // pDelayCompensationB. Adding or moving a column shifts every ordinal
                            // after it.
                            string selectQuery = "SELECT ECUMapping, pMicroPerCycle,pAllowPassiveToActive,pdListenTimeout,pdCASRxLowMax,pWakeupPattern,\r\n                                 pMicroInitialOffsetA,pMicroInitialOffsetB,pMacroInitialOffsetA,pMacroInitialOffsetB,pOffsetCorrectionOut,\r\n                                 pRateCorrectionOut,pExternOffsetCorrection,pExternRateCorrection,pClusterDriftDamping,pDecodingCorrection,\r\n                                pdAcceptedStartupRange,pdMaxDrift,pDelayCompensationA,pDelayCompensationB FROM FPGAs WHERE Id = @id";

                            SqlCommand mySqlCommand = new SqlCommand(selectQuery, myConnection);
                            // Controller 1 in the combobox (index 0) is looked up as Id 0, so the
                            // FPGAs table is keyed by the 0-based position.
                            mySqlCommand.Parameters.Add("@id", SqlDbType.Int).Value = index;

                            myConnection.Open();
                            SqlDataReader fpgaConfigurations = mySqlCommand.ExecuteReader();
                            
                            // The result of Read is not checked. If no row has this Id, the
                            // GetInt32 call that follows throws.
                            fpgaConfigurations.Read();                                                      

                            // An ECUMapping of 0 means the controller has no mapping. The reader
                            // and the connection are closed before the break, and nothing is sent.
                            if (fpgaConfigurations.GetInt32(0) == 0)
                            {
                                MessageBox.Show("Selected controller doesn't have a ECU mapping.", "No ECU Mapping", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                fpgaConfigurations.Close();
                                myConnection.Close();
                                break;
                            }

                            // Parameters are only sent while the controller is PAIRED or
                            // PARAMS_CONFIGURED, so a configured controller can take new
                            // parameters again. In any other state nothing is sent and no message
                            // is shown; the reader and the connection are only closed.
                            if (stateMachines[comboBoxFPGASelection.SelectedIndex].State.Equals(FPGAStateMachine.States.PAIRED)
                                || stateMachines[comboBoxFPGASelection.SelectedIndex].State.Equals(FPGAStateMachine.States.PARAMS_CONFIGURED))
                            {
                                // The command    
                                List<uint> configurations = new List<uint>();

                                // Get the consistency parameters
                                uint pMicroPerCycle = EnteringForm.tBNumValue(parentForm.textBoxActionPointOffset);
                                // These five values, together with the one above, become words 0
                                // to 4 of the command in the order added below. The locals are
                                // named after their word slots, not after the text boxes:
                                // textBoxActionPointOffset feeds the pMicroPerCycle slot, and
                                // textBoxStaticSlot feeds pMicroInitialOffsetA.
                                uint pMicroInitialOffsetA = EnteringForm.tBNumValue(parentForm.textBoxStaticSlot);
                                uint pMacroPerCycle = EnteringForm.tBNumValue(parentForm.textBoxMacroPerCycle);
                                uint pNumberOfStaticSlots = EnteringForm.tBNumValue(parentForm.textBoxNumberOfStaticSlots);
                                uint pOffsetCorrectionStart = EnteringForm.tBNumValue(parentForm.textBoxOffsetCorrectionStart);

                                // Solve the bitrate conversion issue
                                uint pdMicrotick;
                                uint gdBit;
                                // Bitrate index 0 gives microtick 1 and gdBit 2, index 1 gives 2
                                // and 4, index 2 gives 4 and 7. Any other index, including -1 for
                                // no selection, falls back to the index 0 pair.
                                if (parentForm.comboBoxBitRate.SelectedIndex == 0)
                                {
                                    pdMicrotick = 1;
                                    gdBit = 2;  // in macroticks
                                }
                                else if (parentForm.comboBoxBitRate.SelectedIndex == 1)
                                {
                                    pdMicrotick = 2;
                                    gdBit = 4;
                                }
                                else if (parentForm.comboBoxBitRate.SelectedIndex == 2)
                                {
                                    pdMicrotick = 4;
                                    gdBit = 7;
                                }
                                else
                                {
                                    pdMicrotick = 1;
                                    gdBit = 2;
                                }

                                // The remaining text box values fill the wakeup, coldstart and
                                // clock-correction slots. gListenNoise is taken from
                                // textBoxMaxWithoutPassive.
                                uint gdTSSTransmitter = EnteringForm.tBNumValue(parentForm.textBoxTSSTransmitter);
                                uint gdWakeupSymbolTxLow = EnteringForm.tBNumValue(parentForm.textBoxWakeupSymbolTxLow);
                                uint gdWakeupSymbolTxIdle = EnteringForm.tBNumValue(parentForm.textBoxWakeupSymbolTxIdle);
                                uint gdWakeupSymbolRxLow = EnteringForm.tBNumValue(parentForm.textBoxWakeupSymbolRxLow);
                                uint gdWakeupSymbolRxIdle = EnteringForm.tBNumValue(parentForm.textBoxWakeupSymbolRxIdle);
                                uint gdWakeupSymbolRxWindow = EnteringForm.tBNumValue(parentForm.textBoxWakeupSymbolRxWindow);
                                uint gColdstartAttempts = EnteringForm.tBNumValue(parentForm.textBoxColdstartAttempts);
                                uint gListenNoise = EnteringForm.tBNumValue(parentForm.textBoxMaxWithoutPassive);
                                uint gMaxWithoutClockCorrectionFatal = EnteringForm.tBNumValue(parentForm.textBoxMaxWithoutFatal);

                                // Fetch the data from the DB
                                uint pMicroPerMacroNom = Convert.ToUInt32(fpgaConfigurations.GetInt32(1));
                                uint pAllowPassiveToActive = Convert.ToUInt32(fpgaConfigurations.GetInt32(2));
                                uint pdListenTimeout = Convert.ToUInt32(fpgaConfigurations.GetInt32(3));
                                uint pdCASRxLowMax = Convert.ToUInt32(fpgaConfigurations.GetInt32(4));
                                uint pWakeupPattern = Convert.ToUInt32(fpgaConfigurations.GetInt32(5));
                                // Ordinals are read out of order here (7 before 6, 13 before 12,
                                // 17 before 15 and 16). That is harmless, because each value lands
                                // in its own local. Convert.ToUInt32 throws OverflowException on a
                                // negative column value, and GetInt32 throws on NULL, so every
                                // column must hold a non-negative integer.
                                uint pMicroInitialOffsetB = Convert.ToUInt32(fpgaConfigurations.GetInt32(7));
                                uint pMicroInitialOffsetAStatic = Convert.ToUInt32(fpgaConfigurations.GetInt32(6));
                                uint pMacroInitialOffsetA = Convert.ToUInt32(fpgaConfigurations.GetInt32(8));
                                uint pMacroInitialOffsetB = Convert.ToUInt32(fpgaConfigurations.GetInt32(9));
                                uint pOffsetCorrectionOut = Convert.ToUInt32(fpgaConfigurations.GetInt32(10));
                                uint pRateCorrectionOut = Convert.ToUInt32(fpgaConfigurations.GetInt32(11));
                                uint pExternRateCorrection = Convert.ToUInt32(fpgaConfigurations.GetInt32(13));
                                uint pExternOffsetCorrection = Convert.ToUInt32(fpgaConfigurations.GetInt32(12));
                                uint pClusterDriftDamping = Convert.ToUInt32(fpgaConfigurations.GetInt32(14));
                                uint pdMaxDrift = Convert.ToUInt32(fpgaConfigurations.GetInt32(17));
                                uint pDecodingCorrection = Convert.ToUInt32(fpgaConfigurations.GetInt32(15));
                                uint pdAcceptedStartupRange = Convert.ToUInt32(fpgaConfigurations.GetInt32(16));
                                uint pDelayCompensationA = Convert.ToUInt32(fpgaConfigurations.GetInt32(18));
                                uint pDelayCompensationB = Convert.ToUInt32(fpgaConfigurations.GetInt32(19));


                                // Closed here, after all twenty columns have been read and before
                                // the bytes are built. Any new GetInt32 call must come before this
                                // line.
                                fpgaConfigurations.Close();
                                myConnection.Close();
                                           
                                // The order of these Add calls is the wire order: 35 words,
                                // starting with pMicroPerCycle as word 0 and ending with
                                // pExternRateCorrection as word 34.
                                configurations.Add(pMicroPerCycle);
                                configurations.Add(pMicroInitialOffsetA);
                                configurations.Add(pMacroPerCycle);
                                configurations.Add(pNumberOfStaticSlots);
                                configurations.Add(pOffsetCorrectionStart);
                                configurations.Add(pdMaxDrift);
                                configurations.Add(pdAcceptedStartupRange);
                                configurations.Add(pMacroInitialOffsetA);
                                configurations.Add(pMacroInitialOffsetB);
                                configurations.Add(pMicroPerMacroNom);
                                configurations.Add(pOffsetCorrectionOut);
                                configurations.Add(pRateCorrectionOut);
                                configurations.Add(pdMicrotick);
                                configurations.Add(pClusterDriftDamping);
                                configurations.Add(gdTSSTransmitter);
                                configurations.Add(pMicroInitialOffsetB);
                                configurations.Add(pMicroInitialOffsetAStatic);
                                configurations.Add(pDecodingCorrection);
                                configurations.Add(pDelayCompensationA);
                                configurations.Add(pDelayCompensationB);
                                configurations.Add(gdBit);
                                configurations.Add(pdCASRxLowMax);
                                configurations.Add(gdWakeupSymbolTxLow);
                                configurations.Add(gdWakeupSymbolTxIdle);
                                configurations.Add(gdWakeupSymbolRxLow);
                                configurations.Add(gdWakeupSymbolRxIdle);
                                configurations.Add(gdWakeupSymbolRxWindow);
                                configurations.Add(pWakeupPattern);
                                configurations.Add(pdListenTimeout);
                                configurations.Add(gColdstartAttempts);
                                configurations.Add(gListenNoise);
                                configurations.Add(gMaxWithoutClockCorrectionFatal);
                                configurations.Add(pAllowPassiveToActive);
                                configurations.Add(pExternOffsetCorrection);
                                configurations.Add(pExternRateCorrection);

                                int j = 2;   // first two values are for the command
                                // 35 words times 4 bytes, plus the 2 header bytes, gives a
                                // 142-byte buffer.
                                byte[] buff = new byte[(configurations.Count) * 4 + 2];
                                buff[0] = EnteringForm.FPGA_FR_CONFIG;
                                // Byte 1 carries the controller index, so the board knows which
                                // controller the parameters are for.
                                buff[1] = Convert.ToByte(index);
                                foreach (uint value in configurations)
                                {
                                    // On a little-endian host, HostToNetworkOrder reverses the
                                    // bytes, so BitConverter writes each word big-endian;
                                    // 0x00000102 goes out as 00 00 01 02. The cast to int keeps
                                    // the bit pattern in the default unchecked context.
                                    int n = IPAddress.HostToNetworkOrder((int)value);
                                    BitConverter.GetBytes(n).CopyTo(buff, j);   // UInt32 is 4 bytes wide

                                    j += 4;  // move next 4 bytes              
                                }
                                                                
                                // Without a TCP client nothing is sent and no message is shown.
                                // Either way the state is not changed here; it changes only when
                                // reply 8 reaches fpgaDispatcher.
                                if (parentForm.clientTCP != null)
                                {
                                    parentForm.clientTCP.SendData(buff);
                                }                                
                            }
                            else
                            {
                                fpgaConfigurations.Close();
                                myConnection.Close();
                            }
                            
                        }
                        break;

                    case 1:  // Configure data and buffers in the host FPGA controller
                        {
                            // The state is checked once before the loop, so replies that arrive
                            // while rows are being sent do not stop the loop.
                            if (stateMachines[index].State.Equals(FPGAStateMachine.States.PARAMS_CONFIGURED))
                            {
                                int count = 0;
                                // Grid columns used: 0 frame name, 1 controller name, 2
                                // identifier, 3 channel, 6 sync role, 8 payload length, 9 payload
                                // hex. Calling ToString on a cell whose Value is null throws.
                                foreach (DataGridViewRow row in parentForm.dataGridViewTransmitFrames.Rows)
                                {
                                    // Rows belong to a controller by name, so only rows whose
                                    // column 1 text equals the selected combobox text are sent.
                                    if (row.Cells[1].Value.ToString().Equals(comboBoxFPGASelection.Text))
                                    {
                                        // Counts the rows sent to this controller, so the end of
                                        // the loop can tell "configured" apart from "no frames
                                        // defined".
                                        count++;
                                        List<uint> configurations = new List<uint>();
                                        byte[] buff;

                                        // First build the buffer setting command, the last bytes will be the data
                                        uint rowReg = 0;

                                        // is the identifier (Word 0)
                                        uint.TryParse(row.Cells[2].Value.ToString(), out rowReg);

                                        uint payloadLength = 0;
                                        uint.TryParse(row.Cells[8].Value.ToString(), out payloadLength);
                                        // Word 0 layout: bits 0-15 identifier, 16-23 payload
                                        // length, 24-25 sync code, 26-27 channel, 28-31 trigger
                                        // code. Text that fails to parse leaves 0. An identifier
                                        // above 16 bits or a length above 8 bits spills into the
                                        // next field. Example: id 5, length 8, Startup & Sync,
                                        // channel A, Every Cycle gives 0x1B080005.
                                        rowReg = rowReg | (payloadLength << 16);    // insert the payload length (Word 0)

                                        // Set the communication channel (Word 0)
                                        uint channelMask = 0;
                                        // "A" sets mask 0x2 and "B" sets 0x1. Any other text, such
                                        // as both channels, sets 0x3.
                                        if (row.Cells[3].Value.ToString().Equals("A"))
                                        {
                                            channelMask = 0x2;
                                        }
                                        else if (row.Cells[3].Value.ToString().Equals("B"))
                                        {
                                            channelMask = 0x1;
                                        }
                                        else
                                        {
                                            channelMask = 0x3;
                                        }
                                        rowReg = rowReg | (channelMask << 26);

                                        uint code = 0;
                                        // "Startup & Sync" gives sync code 3 and "Only Sync" gives
                                        // 2. Anything else gives 0, meaning no sync role.
                                        if (row.Cells[6].Value.ToString().Equals("Startup & Sync"))
                                        {
                                            code = 0x3;
                                        }
                                        else if (row.Cells[6].Value.ToString().Equals("Only Sync"))
                                        {
                                            code = 0x2;
                                        }
                                        else
                                        {
                                            code = 0x0;
                                        }
                                        rowReg = rowReg | (code << 24);

                                        // Find in the DB the rest of the data
                                        SqlConnection myConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                                        // One query is made per matching row, looked up by the
                                        // frame name in column 0.
                                        string selectQuery = "SELECT FrameName,TriggerType,Timestamp,Macrotick,Cycle FROM Triggers WHERE FrameName = @name";

                                        SqlCommand mySqlCommand = new SqlCommand(selectQuery, myConnection);
                                        mySqlCommand.Parameters.Add("@name", SqlDbType.NVarChar).Value = row.Cells[0].Value;

                                        myConnection.Open();
                                        SqlDataReader triggerConfigurations = mySqlCommand.ExecuteReader();

                                        // The result of Read is not checked, so a frame with no
                                        // row in Triggers makes GetString throw. One connection is
                                        // opened per sent row and closed once its words are read.
                                        triggerConfigurations.Read();

                                        // Check triggertype cases and build the command accordingly                                        
                                        switch (triggerConfigurations.GetString(1))
                                        {
                                            case "Timestamp":
                                                {                                               
                                                    // The size is the 2 header bytes, plus 4 bytes per
                                                    // configuration word, plus the payload bytes. The
                                                    // Timestamp trigger has 3 words, so payloadLength + 14. This
                                                    // needs the hex data in column 9 to be exactly payloadLength
                                                    // bytes long, or the CopyTo below overruns or leaves
                                                    // trailing zeros.
                                                    buff = new byte[payloadLength + 14];
                                                    // The trigger code goes into bits 28-31 of word 0:
                                                    // Every Cycle 1, Every Odd Cycle 2, Every Even Cycle
                                                    // 3, Timestamp 4, Macrotick 5, Macrotick and Cycle
                                                    // 6. Immediately leaves 0.
                                                    code = 4;
                                                    rowReg = rowReg | (code << 28);
                                                    configurations.Add(rowReg);
                                                    // The 64-bit timestamp is split into two words: low
                                                    // 32 bits first, then high 32 bits. Example:
                                                    // 0x100000005 gives word 1 = 5 and word 2 = 1. A
                                                    // negative timestamp makes the high-word conversion
                                                    // throw.
                                                    rowReg = Convert.ToUInt32(triggerConfigurations.GetInt64(2) & 0x00000000ffffffff);  // lsb's
                                                    configurations.Add(rowReg);
                                                    rowReg = Convert.ToUInt32(triggerConfigurations.GetInt64(2) >> 32);  // msb's
                                                    configurations.Add(rowReg);                                                    
                                                    break;
                                                }
                                            case "Macrotick":
                                                {
                                                    // The Macrotick trigger has 2 words (the header word
                                                    // plus the macrotick), so payloadLength + 10.
                                                    buff = new byte[payloadLength + 10];
                                                    code = 5;
                                                    rowReg = rowReg | (code << 28);
                                                    configurations.Add(rowReg);
                                                    // Word 1 is the macrotick from column 3. A negative
                                                    // value makes Convert.ToUInt32 throw.
                                                    rowReg = Convert.ToUInt32(triggerConfigurations.GetInt32(3));
                                                    configurations.Add(rowReg);
                                                    break;
                                                }
                                            case "Macrotick and Cycle":
                                                {
                                                    buff = new byte[payloadLength + 10];
                                                    code = 6;
                                                    rowReg = rowReg | (code << 28);
                                                    configurations.Add(rowReg);
                                                    rowReg = Convert.ToUInt32(triggerConfigurations.GetInt32(3));                                                    
                                                    // Macrotick goes in the low half and cycle in the
                                                    // high half, so the macrotick must fit in 16 bits.
                                                    // Example: macrotick 100 and cycle 3 give
                                                    // 0x00030064.
                                                    rowReg = rowReg | (Convert.ToUInt32(triggerConfigurations.GetInt32(4)) << 16);
                                                    configurations.Add(rowReg);                                                    
                                                    break;
                                                }
                                            case "Every Cycle":
                                                {
                                                    // These triggers have only the header word, so payloadLength
                                                    // + 6.
                                                    buff = new byte[payloadLength + 6];
                                                    code = 1;
                                                    rowReg = rowReg | (code << 28);
                                                    configurations.Add(rowReg);
                                                    break;                                                    
                                                }
                                            case "Every Odd Cycle":
                                                {
                                                    // Same single-word layout as Every Cycle; only the
                                                    // trigger code differs.
                                                    buff = new byte[payloadLength + 6];
                                                    code = 2;
                                                    rowReg = rowReg | (code << 28);
                                                    configurations.Add(rowReg);
                                                    break;
                                                }                                                
                                            case "Every Even Cycle":
                                                {                                                    
                                                    buff = new byte[payloadLength + 6];
                                                    code = 3;
                                                    rowReg = rowReg | (code << 28);
                                                    configurations.Add(rowReg);
                                                    break;                                                    
                                                }
                                            case "Immediately":
                                                {
                                                    // Word 0 is sent with trigger code 0 in its top four
                                                    // bits.
                                                    buff = new byte[payloadLength + 6];
                                                    configurations.Add(rowReg);
                                                    break;
                                                }
                                            default:
                                                {
                                                    // An unknown trigger text returns from the whole
                                                    // handler, so the rows after it are not sent and
                                                    // neither the status label nor the "no frames"
                                                    // message is shown.
                                                    triggerConfigurations.Close();
                                                    myConnection.Close();
                                                    MessageBox.Show("Unrecognized trigger type!", "Critical error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);                                                   
                                                    return;
                                                }                                            
                                        }
                                        // Closed after every trigger column has been read; the
                                        // rest of this row's command is built from the collected
                                        // words alone.
                                        triggerConfigurations.Close();
                                        myConnection.Close();

                                        // Build the frame configuration command
                                        
                                        buff[0] = EnteringForm.FPGA_TX_FRAME_DATA_DEFINITION;
                                        // Same two-byte header as the parameter command: command
                                        // code first, then the controller index.
                                        buff[1] = Convert.ToByte(index);                                        
                                        
                                        // After the loop, j points at the first payload byte,
                                        // which is 2 plus 4 per word; for Timestamp, 2 + 12 = 14.
                                        int j = 2;   // first two values are for the command
                                        foreach (uint value in configurations)
                                        {
                                            int n = IPAddress.HostToNetworkOrder((int)value);
                                            BitConverter.GetBytes(n).CopyTo(buff, j);   // UInt32 is 4 bytes wide

                                            j += 4;  // move next 4 bytes                     
                                        }

                                        // Get the string from the grid and transform it to bytes
                                        string payloadHex = EnteringForm.dGVtBStringValue(row.Cells[9]);
                                        // The hex text in column 9 becomes the payload bytes
                                        // copied in after the words.
                                        byte[] payloadBytes = EnteringForm.ConvertHexStringToByteArray(payloadHex);
                                        payloadBytes.CopyTo(buff, j);

                                        // Without a TCP client nothing is sent, but the wait below
                                        // still runs and ends in the timeout message.
                                        if (parentForm.clientTCP != null)
                                        {
                                            parentForm.clientTCP.SendData(buff);
                                        }


                                        // Each row waits up to 2 seconds for fpgaDispatcher to
                                        // receive reply 23 and set buffSendNext, so rows go out
                                        // one at a time. This runs on the UI thread, so the form
                                        // does not respond during the wait. On timeout the handler
                                        // returns and the status label is left unchanged. A reply
                                        // 23 that arrived earlier leaves the event set and ends
                                        // this wait at once.
                                        if (!buffSendNext.WaitOne(new TimeSpan(0, 0, 2), false))
                                        {
                                            MessageBox.Show("Target not responding. Frame configuration failed", "Frame configuration error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                            return;
                                        }

                                    }
                                }
                                // The label is set directly because this runs on the UI thread.
                                // The state machine itself changes only through fpgaDispatcher.
                                if (count > 0)
                                {
                                    updateTextAndColor("Parameters and Frames Configured", Color.Gold);
                                }
                                else
                                {
                                    // Shown when no grid row names the selected controller, so
                                    // nothing was sent.
                                    MessageBox.Show("There are no frames defined for this controller!", "No frames defined", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                // Any state other than PARAMS_CONFIGURED, including one where
                                // frames were already sent, ends here.
                                MessageBox.Show("Parameters must be sent before configuring frames!", "Send configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }

                        }
                        break;

                    case 2: // Coldstart
                        {
                            // Coldstart needs frames to have been configured, which the code
                            // tracks as the CONFIGURING_TX_BUFFERS state.
                            if (stateMachines[index].State.Equals(FPGAStateMachine.States.CONFIGURING_TX_BUFFERS))
                            {
                                bool foundStartupFrame = false;
                                String startupFrameName = String.Empty;

                                // Now a buffer from this Controller must have a StartupSync associated,
                                // get this buffer name from the grid
                                foreach (DataGridViewRow row in parentForm.dataGridViewTransmitFrames.Rows)
                                {
                                    // The first row of this controller with a "Startup & Sync"
                                    // role is used; break stops the search there.
                                    if (row.Cells[1].Value.ToString().Equals(comboBoxFPGASelection.Text)) // Find it
                                    {
                                        if (row.Cells[6].Value.ToString().Equals("Startup & Sync"))
                                        {
                                            startupFrameName = row.Cells[0].Value.ToString();
                                            foundStartupFrame = true;
                                            break;
                                        }
                                    }
                                }

                                // If the buffer is found check it's Trigger type
                                if (!foundStartupFrame)
                                {
                                    MessageBox.Show("No startup frame is defined for the selected controller!", "No startup frame", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                }
                                else
                                {
                                    SqlConnection myConnection = new SqlConnection(FlexrRayAnalyzer.Properties.Settings.Default.FlexRayDBConnectionString);
                                    // Only the trigger type of the startup frame is needed for the
                                    // check below.
                                    string selectQuery = "SELECT TriggerType FROM Triggers WHERE FrameName = @name";

                                    SqlCommand mySqlCommand = new SqlCommand(selectQuery, myConnection);
                                    mySqlCommand.Parameters.Add("@name", SqlDbType.NVarChar).Value = startupFrameName;

                                    myConnection.Open();
                                    SqlDataReader triggerConfigurations = mySqlCommand.ExecuteReader();

                                    // As elsewhere, the result of Read is not checked, so a
                                    // startup frame with no Triggers row makes GetString throw.
                                    triggerConfigurations.Read();

                                    // The startup frame must use the "Every Cycle" trigger,
                                    // otherwise command 17 is not sent.
                                    if (!triggerConfigurations.GetString(0).Equals("Every Cycle"))
                                    {
                                        MessageBox.Show("The defined startup frame doesn't have the necessary Every Cycle trigger type!", "Wrong trigger type", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    }
                                    else
                                    {
                                        // Coldstart is a bare two-byte command: code and
                                        // controller index, with no words.
                                        byte[] buff = new byte[2];
                                        buff[0] = EnteringForm.FPGA_COLDSTART;
                                        buff[1] = Convert.ToByte(index);

                                        if (parentForm.clientTCP != null)
                                        {
                                            parentForm.clientTCP.SendData(buff);
                                        }
                                    }
                                    // Reached on both branches, so the reader and the connection
                                    // are closed whether or not the command was sent.
                                    triggerConfigurations.Close();
                                    myConnection.Close();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Frame configuration must be sent before trying to coldstart!", "Send frame configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                // The data panel is left as it is; its frame list is filled when
                                // the board confirms a start (fpgaDispatcher, reply 18).
                            }
                        }
                        break;

                    case 3: // Join
                        {
                            // Join needs the same state as Coldstart but does not look for a
                            // startup frame.
                            if (stateMachines[index].State.Equals(FPGAStateMachine.States.CONFIGURING_TX_BUFFERS))
                            {
                                byte[] buff = new byte[2];
                                buff[0] = EnteringForm.FPGA_JOIN;
                                buff[1] = Convert.ToByte(index);

                                if (parentForm.clientTCP != null)
                                {
                                    parentForm.clientTCP.SendData(buff);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Frame configuration must be sent before trying to integrate!", "Send frame configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);                                
                            }
                            
                        }
                        break;

                    case 4: // Halt
                        {
                            // Halt is only sent while the controller is ACTIVE, the state entered
                            // on reply 18.
                            if (stateMachines[index].State.Equals(FPGAStateMachine.States.ACTIVE))
                            {
                                byte[] buff = new byte[2];
                                buff[0] = EnteringForm.FPGA_HALT; 
                                buff[1] = Convert.ToByte(index);

                                if (parentForm.clientTCP != null)
                                {
                                    // The frame list and the label are changed right after
                                    // sending, without waiting for a reply. The state machine is
                                    // not changed here.
                                    parentForm.clientTCP.SendData(buff);
                                }

                                // Remove the choices in the data transmit panel                                
                                foreach (DataGridViewRow row in parentForm.dataGridViewTransmitFrames.Rows)
                                {
                                    // Removes the frame names that reply 18 added for this
                                    // controller. Items.Remove does nothing for a name that is not
                                    // in the list.
                                    if (row.Cells[1].Value.ToString().Equals(comboBoxFPGASelection.Text)) // Find it
                                    {
                                        // Remove the buffer names in the data transmit panel
                                        parentForm.comboBoxFPGAFrameSelection.Items.Remove(row.Cells[0].Value);
                                    }
                                }

                                // With no frames left, the data panel is disabled and the
                                // selection cleared. Otherwise the first remaining frame is
                                // selected, so the index stays valid.
                                if (parentForm.comboBoxFPGAFrameSelection.Items.Count == 0)   // index protection
                                {
                                    parentForm.panelFPGAData.Enabled = false;
                                    parentForm.comboBoxFPGAFrameSelection.SelectedIndex = -1; 
                                }
                                else
                                {
                                    parentForm.comboBoxFPGAFrameSelection.SelectedIndex = 0; // change index if more than one
                                }

                                // Only the label shows the stop; the state machine still reports
                                // ACTIVE as far as this handler goes.
                                labelFPGAControllerStatus.Text = "Stopped";
                                labelFPGAControllerStatus.ForeColor = Color.Olive;
                            }
                            else
                            {
                                // Even when the node is not active, this controller's frames are
                                // removed from the parent's frame list as in the ACTIVE branch.
                                MessageBox.Show("Only an active node can be halted!", "Node not active", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                // Remove the choices in the data transmit panel
                                foreach (DataGridViewRow row in parentForm.dataGridViewTransmitFrames.Rows)
                                {
                                    if (row.Cells[1].Value.ToString().Equals(comboBoxFPGASelection.Text)) // Find it
                                    {
                                        // Remove the buffer names in the data transmit panel
                                        parentForm.comboBoxFPGAFrameSelection.Items.Remove(row.Cells[0].Value);
                                    }
                                }

                                if (parentForm.comboBoxFPGAFrameSelection.Items.Count == 0)   // index protection
                                {
                                    parentForm.panelFPGAData.Enabled = false;
                                    parentForm.comboBoxFPGAFrameSelection.SelectedIndex = -1;
                                }
                                else
                                {
                                    parentForm.comboBoxFPGAFrameSelection.SelectedIndex = 0; // change index if more than one
                                }
                            }
                        }
                        break;

                    case 5:  // Select for testing
                        {
                            // Records the selected controller as the test target in the shared
                            // configuration; updateStatus compares against this value.
                            config.selectedForTestingIndex = comboBoxFPGASelection.SelectedIndex;
                        }
                        break;

                    default:
                        {
                            // Reached only for an action index that has no case above.
                            MessageBox.Show("No Action Selected!", "Select an action", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        }
                        break;
                }
            }
            else
            {
                // Shown when no action is selected.
                MessageBox.Show("Select an action!");
            }
        }

        /// <summary>
        /// Shows the stored state of the newly selected controller, using the same text and color
        /// pairs that fpgaDispatcher and the click handler use. It also runs when the constructor
        /// selects index 0.
        /// </summary>
        private void comboBoxFPGASelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A state without a case leaves the label as it was.
            switch (stateMachines[comboBoxFPGASelection.SelectedIndex].State)
            {
                case FPGAStateMachine.States.PAIRED:
                    {
                        labelFPGAControllerStatus.Text = "Connected - Unconfigured";
                        labelFPGAControllerStatus.ForeColor = Color.Red;
                    }
                    break;

                case FPGAStateMachine.States.PARAMS_CONFIGURED:
                    {
                        labelFPGAControllerStatus.Text = "Parameters Configured";
                        labelFPGAControllerStatus.ForeColor = Color.Orange;
                    }
                    break;

                case FPGAStateMachine.States.RUNNING_TEST:
                    {
                        labelFPGAControllerStatus.Text = "Running a Test";
                        labelFPGAControllerStatus.ForeColor = Color.Green;
                    }
                    break;

                case FPGAStateMachine.States.CONFIGURING_TX_BUFFERS:
                    {
                        labelFPGAControllerStatus.Text = "Parameters and Frames Configured";
                        labelFPGAControllerStatus.ForeColor = Color.Gold;
                    }
                    break;

                case FPGAStateMachine.States.ACTIVE:
                    {
                        labelFPGAControllerStatus.Text = "Active";
                        labelFPGAControllerStatus.ForeColor = Color.Green;
                    }
                    break;
            }
        }

        // Handles the FPGA controller state changes
        public void fpgaDispatcher(Command cmd)
        {
            // the first data byte is always the controller id
            if (cmd.data == null || cmd.data.Length == 0)
            {
                // A reply with no data bytes carries no controller id, so it is dropped.
                return;
            }
            // The first data byte is the 0-based controller index, the same value sent as byte 1
            // of each command.
            byte index = cmd.data[0];
            // An id with no state machine is dropped silently.
            if (index >= stateMachines.Count)
            {
                return;
            }

                
            // The reply codes accepted depend on the current state: PAIRED takes 8;
            // PARAMS_CONFIGURED takes 8, 23 and 20; CONFIGURING_TX_BUFFERS takes 23, 18 and 19;
            // RUNNING_TEST takes 15. There is no case for ACTIVE, so every reply in that state is
            // ignored.
            switch (stateMachines[index].State)
            {
                case FPGAStateMachine.States.PAIRED:
                    {
                                                                        
                        // Reply 8 confirms that the parameters were received.
                        if (cmd.command == 8)  // optional parameters process
                        {                                                     
                            stateMachines[index].ProcessEvent(FPGAStateMachine.Events.paramsConfReceived);
                            
                            // Change the state name of the status panel
                            UpdateTextAndColor u = new UpdateTextAndColor(updateTextAndColor);
                            object[] args = { "Parameters Configured", Color.Orange };
                            // Invoke runs updateTextAndColor on the form's UI thread and waits for
                            // it. The label changes even when the reply is for a controller other
                            // than the one selected.
                            this.Invoke(u, args);
                        }                        
                        else
                        {
                            // Any other code in this state is only reported; the state does not
                            // change.
                            MessageBox.Show("Error:Received an unexpected message in the FPGA " + stateMachines[index].State + "! Message received: " + cmd.command,"State Machine Error",MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                        
                    }                    
                    break;

                case FPGAStateMachine.States.PARAMS_CONFIGURED:
                    {
                        
                        // A repeat reply 8 is accepted and ignored, so sending the parameters
                        // again raises no error.
                        if (cmd.command == 8)  // optional parameters synchronization
                        {
                            
                        }
                        else if (cmd.command == 23)  // buffer config
                        {                            
                            // The first buffer confirmation changes the state, then releases the
                            // frame loop waiting in the click handler.
                            stateMachines[index].ProcessEvent(FPGAStateMachine.Events.bufferConfigConfReceived);
                            buffSendNext.Set();
                            
                        }
                        else if (cmd.command == 20)
                        {
                            // Reply 20 means a test started on this controller.
                            stateMachines[index].ProcessEvent(FPGAStateMachine.Events.testStartConfReceived);

                            // Change the label to let the user know the test is running
                            UpdateTextAndColor u = new UpdateTextAndColor(updateTextAndColor);
                            object[] args = { "Running a Test", Color.Green };
                            this.Invoke(u, args);

                        }
                        else
                        {
                            MessageBox.Show("Error:Received an unexpected message in the FPGA " + stateMachines[index].State + "! Message received: " + cmd.command,"State Machine Error",MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                        
                    }                    
                    break;

                case FPGAStateMachine.States.CONFIGURING_TX_BUFFERS:       // FPGA is configured and frame configured
                    // Later buffer confirmations only release the frame loop; the state has
                    // already moved on.
                    if (cmd.command == 23)  // additional buffer config
                    {
                        buffSendNext.Set();
                    }                                            
                    else if (cmd.command == 18)  // Coldstart
                    {
                        // Reply code 18 marks a successful start into ACTIVE. The loop and the
                        // combobox updates change parentForm controls, so they run on the UI
                        // thread through Invoke.
                        stateMachines[index].ProcessEvent(FPGAStateMachine.Events.activeConfReceived);
                        
                        // Change comboBoxFPGAFrameSelection value appending the frames associated with the controller
                        parentForm.Invoke((MethodInvoker)delegate
                        {
                            foreach (DataGridViewRow row in parentForm.dataGridViewTransmitFrames.Rows)
                            {
                                // The rows are matched against the controller identified by
                                // index, whichever controller is selected in this form now.
                                if (row.Cells[1].Value.ToString().Equals(comboBoxFPGASelection.Items[index].ToString())) // Find it
                                {
                                    // Add the buffer names in the data transmit panel
                                    parentForm.comboBoxFPGAFrameSelection.Items.Add(row.Cells[0].Value);
                                }
                            }
                            // Selects the first frame only when there is one, keeping the index
                            // valid.
                            if (parentForm.comboBoxFPGAFrameSelection.Items.Count > 0)   // index protection
                            {
                                parentForm.comboBoxFPGAFrameSelection.SelectedIndex = 0; // change index if more than one
                            }
                            // The data panel is enabled even when no frame was added.
                            parentForm.panelFPGAData.Enabled = true;
                        });

                        // Change the state name of the status panel                        
                        UpdateTextAndColor u = new UpdateTextAndColor(updateTextAndColor);
                        object[] args = { "Active", Color.Green };
                        // The label is set to "Active" after the frame list has been updated.
                        this.Invoke(u, args);
                    }
                    else if (cmd.command == 19) // Coldstart failed
                    {
                        // Change the state name of the status panel                        
                        UpdateTextAndColor u = new UpdateTextAndColor(updateTextAndColor);
                        // On failure the state does not change, so Coldstart or Join can be tried
                        // again. Only the label is reset.
                        object[] args = { "Parameters and Frames Configured", Color.Gold };
                        this.Invoke(u, args);

                        // The message shows the 1-based controller number, so index 0 is reported
                        // as controller 1.
                        MessageBox.Show("The startup of FPGA FlexRay controller " + (index + 1) + " failed", "Startup failed", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageBox.Show("Error:Received an unexpected message in the FPGA " + stateMachines[index].State + "! Message received: " + cmd.command,"State Machine Error",MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    break;
                
                case FPGAStateMachine.States.RUNNING_TEST:
                    // Reply 15 ends the test, and the label goes back to the parameters-configured
                    // text.
                    if (cmd.command == 15)  // Test completed
                    {
                        // change the state
                        stateMachines[index].ProcessEvent(FPGAStateMachine.Events.testDoneReceived);
                        
                        // Change the state name of the status panel
                        UpdateTextAndColor u = new UpdateTextAndColor(updateTextAndColor);
                        object[] args = { "Parameters Configured", Color.Orange };
                        this.Invoke(u, args);
                    }
                    else
                    {
                        MessageBox.Show("Error:Received an unexpected message in the FPGA " + stateMachines[index].State + "! Message received: " + cmd.command,"State Machine Error",MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }                    
                    break;                                    
            }                                                                              
        }

        /// <summary>
        /// Sets the label to "Parameters Configured" only when the selected controller is the one
        /// chosen for testing; the state machine is not touched.
        /// </summary>
        public void updateStatus()
        {
            // The -1 check keeps a form with nothing selected from matching a
            // selectedForTestingIndex of -1.
            if (comboBoxFPGASelection.SelectedIndex > -1 && comboBoxFPGASelection.SelectedIndex == config.selectedForTestingIndex)
            {
                labelFPGAControllerStatus.Text = "Parameters Configured";
                labelFPGAControllerStatus.ForeColor = Color.Orange;
            }
        }

        // Changes the text in the labelFPGAControllerStatus label 
        public void updateTextAndColor(String s, Color c)
        {
            // Changes the control directly, so it must run on the UI thread. fpgaDispatcher
            // reaches it through Invoke, and the click handler calls it directly.
            labelFPGAControllerStatus.Text = s;
            labelFPGAControllerStatus.ForeColor = c;
        }

        public void addFpgaController(String s)
        {
            // Item positions must stay aligned with stateMachines, so each controller added here
            // needs a matching state machine at the same index.
            comboBoxFPGASelection.Items.Add(s);
        }

        public void setSelectedFpgaController(int index)
        {
            // If the index changes, this raises SelectedIndexChanged, which reads stateMachines at
            // the new index. An index outside the item range throws.
            comboBoxFPGASelection.SelectedIndex = index;
        }
    }
}
