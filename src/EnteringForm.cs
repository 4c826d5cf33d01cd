/*
 * Builds the main form of a FlexRay test tool. The constructor creates the configuration objects,
 * a monitoring queue guarded by a named mutex, and a background monitoring thread. It also starts
 * two timers that simulate traffic in slots 8 and 9, builds the command-code tables and fills the
 * ECU and interface mapping combo boxes. The load handler then shows only the general settings
 * panel and disables the test button and the MCU and FPGA menu items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Hides every panel except general settings, so only one panel is visible at start. It
        /// also disables the test button and all MCU and FPGA menu commands.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            
            PanelGeneralSettings.Show(); // Show first panel 
            PanelCycleSegments.Hide(); // Hide second panel
            PanelStartup.Hide(); // .....
            PanelFifo.Hide();
            panelLocalSettings.Hide();
            panelFPGAControllerSettings.Hide();
            panelECUs.Hide();
            panelFrame.Hide();
            panelSignal.Hide();
            buttonRunTest.Enabled = false;
            mcuConfigureFlexrayControllerToolStripMenuItem.Enabled = false;
            mCUTaskManagertoolStripMenuItem.Enabled = false;
            mCUFreezeToolStripMenuItem.Enabled = false;
            mCUHaltToolStripMenuItem.Enabled = false;
            mCUJoinToolStripMenuItem.Enabled = false;
            mCUColdstartToolStripMenuItem.Enabled = false;
            mCUSendWakeupToolStripMenuItem.Enabled = false;
            fPGASendConfigFileToolStripMenuItem.Enabled = false;
            fPGALoadConfigFromFlash.Enabled = false;
            showFpgaManagertoolStripMenuItem.Enabled = false; // The first panel is the general settings panel

        }

        public EnteringForm()
        {
            InitializeComponent();
            config = new Configuration();
            clusterAndMcuParams = new ClusterAndMcuParams();
            monitoringReceiveBuffer = new Queue<string[]>();
            config.monitoringActive = false;
            // A named mutex is a system-wide object, so any code on the machine that opens the
            // same name shares this lock. Passing false means the constructing thread does not own
            // it on creation.
            monitoringProtection = new System.Threading.Mutex(false, "dataGridViewMonitoringAccessProtection");
            stopWatch = new Stopwatch();
            MonitoringThread = new Thread(monitoringThread); // Creat thread for monitoring of data
            // A background thread, so it does not keep the process alive after the form closes.
            MonitoringThread.IsBackground = true;
            // The thread starts running here, while the constructor is still assigning the fields
            // below.
            MonitoringThread.Start(); // Start thread
            slotIdToECUMapping = new Dictionary<int, string>();
            // A freshly created Stopwatch is not running, so the Start branch is the one taken
            // here.
            if (stopWatch.IsRunning)
            {
                stopWatch.Restart();
            }
            else
            {
                stopWatch.Start();
            }
            // Slot 8 is mapped to ECU2 and slot 9 to ECU4. Adding the same slot key twice would
            // throw ArgumentException.
            slotIdToECUMapping.Add(8, "ECU2");
            slotIdToECUMapping.Add(9, "ECU4");
            // A due time of 0 and a period of 5 ms make each callback fire at once and then every
            // 5 ms on thread-pool threads. This means receiveEight and receiveNine can run at the
            // same time as each other and as the UI thread.
            eightTimer = new System.Threading.Timer(receiveEight, null, 0, 5); //Timers for simulation of slot action from slot 8 and 9
            nineTimer = new System.Threading.Timer(receiveNine, null, 0, 5);
            DBUpdateAllowed = false;
            EditorUpdateAllowed = false;
            previousECUMCUIndex = 0;
            framesAdded = 0;
            clientTCP = null;
            taskManagerForm = null;
            statusForm = null;
            rowToSend = 0;
            panelMCUData.Enabled = false;
            panelFPGAData.Enabled = false;
            fibexSendNext = new AutoResetEvent(false);
            designFail = false;
            // Maps each command byte to its display name. The collection initializer throws
            // ArgumentException if two constants share a value. FPGA_RUN_TEST is keyed by the
            // literal 0x14.
            commands = new Dictionary<byte, string> 
                    {    
                        {CONFIG_READOUT_REQUEST, "CONFIG_READOUT_REQUEST"}, 
                        {SUPPORTED_COMMANDS_AND_VERSION_REQUEST, "SUPPORTED_COMMANDS_AND_VERSION_REQUEST"},
                        {MCU_FR_CONFIG, "MCU_FR_CONFIG"},
                        {MCU_SLOT_DEFINITION, "MCU_SLOT_DEFINITION"},
                        {MCU_TX_DATA_DEFINITION, "MCU_TX_DATA_DEFINITION"},
                        {MCU_TX_DATA_DEFINITION_DONE, "MCU_TX_DATA_DEFINITION_DONE"},
                        {MCU_GO_TO_READY, "MCU_GO_TO_READY"},
                        {MCU_SEND_WAKEUP, "MCU_SEND_WAKEUP"},
                        {MCU_TX_FRAME_DATA_UPDATE, "MCU_TX_FRAME_DATA_UPDATE"},
                        {MCU_COLDSTART, "MCU_COLDSTART"},
                        {MCU_JOIN, "MCU_JOIN"},
                        {MCU_HALT, "MCU_HALT"},
                        {MCU_FREEZE, "MCU_FREEZE"},
                        {FPGA_FR_CONFIG, "FPGA_FR_CONFIG"},
                        {FPGA_TX_FRAME_DATA_DEFINITION, "FPGA_TX_FRAME_DATA_DEFINITION"},
                        {FPGA_TX_FRAME_DATA_UPDATE, "FPGA_TX_FRAME_DATA_UPDATE"},
                        {FPGA_COLDSTART, "FPGA_COLDSTART"},
                        {FPGA_JOIN, "FPGA_JOIN"},
                        {FPGA_HALT, "FPGA_HALT"},
                        {0x14, "FPGA_RUN_TEST"},
                        {AVAILABLE_TASKS_REQUEST, "AVAILABLE_TASKS_REQUEST"},
                        {RUN_TASK, "RUN_TASK"},
                        {SUSPEND_TASK, "SUSPEND_TASK"},
                        {SEND_FPGA_DESIGN_START, "SEND_FPGA_DESIGN_START"},
                        {LOAD_FPGA_DESIGN_FROM_FLASH, "LOAD_FPGA_DESIGN_FROM_FLASH"},
                        {SEND_FPGA_DESIGN_DATA, "SEND_FPGA_DESIGN_DATA"}
                    };
            // The capacity is taken from commands.Count. The list holds the same codes as the
            // dictionary, added in reverse order of its entries, from SEND_FPGA_DESIGN_DATA down
            // to CONFIG_READOUT_REQUEST.
            commandList = new List<byte>(commands.Count); // Creat list for all possible commands
           
            commandList.Add(SEND_FPGA_DESIGN_DATA);
            commandList.Add(LOAD_FPGA_DESIGN_FROM_FLASH);
            commandList.Add(SEND_FPGA_DESIGN_START);
            commandList.Add(SUSPEND_TASK);
            commandList.Add(RUN_TASK);
            commandList.Add(AVAILABLE_TASKS_REQUEST);
            commandList.Add(0x14);
            commandList.Add(FPGA_HALT);
            commandList.Add(FPGA_JOIN);
            commandList.Add(FPGA_COLDSTART);
            commandList.Add(FPGA_TX_FRAME_DATA_UPDATE);
            commandList.Add(FPGA_TX_FRAME_DATA_DEFINITION);
            commandList.Add(FPGA_FR_CONFIG);
            commandList.Add(MCU_FREEZE);
            commandList.Add(MCU_HALT);
            commandList.Add(MCU_JOIN);
            commandList.Add(MCU_COLDSTART);
            commandList.Add(MCU_TX_FRAME_DATA_UPDATE);
            commandList.Add(MCU_SEND_WAKEUP);
            commandList.Add(MCU_GO_TO_READY);
            commandList.Add(MCU_TX_DATA_DEFINITION_DONE);
            commandList.Add(MCU_TX_DATA_DEFINITION);
            commandList.Add(MCU_SLOT_DEFINITION);
            commandList.Add(MCU_FR_CONFIG);
            commandList.Add(SUPPORTED_COMMANDS_AND_VERSION_REQUEST);
            commandList.Add(CONFIG_READOUT_REQUEST);

            // "None" is the first item and is selected, so no ECU is mapped by default.
            comboBoxFPGAECUMapping.Items.Add("None");
            comboBoxFPGAECUMapping.SelectedIndex = 0;
            comboBoxMCUECUMapping.Items.Add("None");
            comboBoxMCUECUMapping.SelectedIndex = 0;

            comboBoxFPGAInterfaceMapping.Items.Clear();
            comboBoxMCUInterfaceMapping.Items.Clear();
            // Adds one entry per interface, numbered from 1. For example, numInterfaces of 2 gives
            // the items 1 and 2.
            for (int i = 0; i < config.numInterfaces; i++)
            {
                comboBoxFPGAInterfaceMapping.Items.Add((i + 1));
                comboBoxMCUInterfaceMapping.Items.Add((i + 1));
            }
            // Selecting index 0 needs at least one item. If numInterfaces is 0 the lists stay
            // empty and this assignment throws ArgumentOutOfRangeException.
            comboBoxMCUInterfaceMapping.SelectedIndex = 0;
            comboBoxFPGAInterfaceMapping.SelectedIndex = 0;
            stateMachine = new StateMachine();
        }     
    }
}
