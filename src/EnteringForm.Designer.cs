namespace FlexrRayAnalyzer
{
    partial class EnteringForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("General Settings");
            treeNode1.Name = "GeneralSettings";
            treeNode1.Text = "General Settings";
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Cycle Segments");
            treeNode2.Name = "CycleSegments";
            treeNode2.Text = "Cycle Segments";
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Startup and Wakeup");
            treeNode3.Name = "StartupAndWakeup";
            treeNode3.Text = "Startup and Wakeup";
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Cluster", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            treeNode4.Name = "Cluster";
            treeNode4.Text = "Cluster";
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Local Settings");
            treeNode5.Name = "LocalSettings";
            treeNode5.Text = "Local Settings";
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("FIFO Settings");
            treeNode6.Name = "FIFOSettings";
            treeNode6.Text = "FIFO Settings";
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("MCU", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6});
            treeNode7.Name = "MCU";
            treeNode7.Text = "MCU";
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("FPGA Controllers");
            treeNode8.Name = "FPGAControllers";
            treeNode8.Text = "FPGA Controllers";
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Frames");
            treeNode9.Name = "Frames";
            treeNode9.Text = "Frames";
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Signals");
            treeNode10.Name = "Signals";
            treeNode10.Text = "Signals";
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("ECUs");
            treeNode11.Name = "ECUs";
            treeNode11.Text = "ECUs";
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Wake-up Symbol Test");
            treeNode12.Name = "WakeUpSymbolTest";
            treeNode12.Text = "Wake-up Symbol Test";
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.PanelGeneralSettings = new System.Windows.Forms.Panel();
            this.textBoxMacroPerCycle = new System.Windows.Forms.TextBox();
            this.textBoxMacrotick = new System.Windows.Forms.TextBox();
            this.textBoxTSSTransmitter = new System.Windows.Forms.TextBox();
            this.textBoxMaxWithoutPassive = new System.Windows.Forms.TextBox();
            this.textBoxMaxWithoutFatal = new System.Windows.Forms.TextBox();
            this.textBoxNetworkManagement = new System.Windows.Forms.TextBox();
            this.textBoxSyncNodeMax = new System.Windows.Forms.TextBox();
            this.comboBoxBitRate = new System.Windows.Forms.ComboBox();
            this.PanelCycleSegments = new System.Windows.Forms.Panel();
            this.textBoxActionPointOffset = new System.Windows.Forms.TextBox();
            this.textBoxOffsetCorrectionStart = new System.Windows.Forms.TextBox();
            this.textBoxStaticSlot = new System.Windows.Forms.TextBox();
            this.textBoxNumberOfStaticSlots = new System.Windows.Forms.TextBox();
            this.textBoxPayloadLengthStatic = new System.Windows.Forms.TextBox();
            this.textBoxMinislot = new System.Windows.Forms.TextBox();
            this.textBoxNumberOfMinislots = new System.Windows.Forms.TextBox();
            this.textBoxMinislotActionPointOffset = new System.Windows.Forms.TextBox();
            this.textBoxDynamicSlotIdlePhase = new System.Windows.Forms.TextBox();
            this.textBoxSymbolWindow = new System.Windows.Forms.TextBox();
            this.textBoxNIT = new System.Windows.Forms.TextBox();
            this.textBoxNITMCU = new System.Windows.Forms.TextBox();
            this.PanelStartup = new System.Windows.Forms.Panel();
            this.textBoxColdstartAttempts = new System.Windows.Forms.TextBox();
            this.textBoxListenNoise = new System.Windows.Forms.TextBox();
            this.textBoxWakeupSymbolRxIdle = new System.Windows.Forms.TextBox();
            this.textBoxWakeupSymbolRxLow = new System.Windows.Forms.TextBox();
            this.textBoxWakeupSymbolRxWindow = new System.Windows.Forms.TextBox();
            this.textBoxWakeupSymbolTxIdle = new System.Windows.Forms.TextBox();
            this.textBoxWakeupSymbolTxLow = new System.Windows.Forms.TextBox();
            this.PanelFifo = new System.Windows.Forms.Panel();
            this.checkBoxRejectNull = new System.Windows.Forms.CheckBox();
            this.checkBoxRejectStatic = new System.Windows.Forms.CheckBox();
            this.checkBoxFIFOChannelA = new System.Windows.Forms.CheckBox();
            this.checkBoxFIFOChannelB = new System.Windows.Forms.CheckBox();
            this.textBoxFrameIDFilter = new System.Windows.Forms.TextBox();
            this.textBoxCycleCounterFilter = new System.Windows.Forms.TextBox();
            this.textBoxMaskFrameIdFilter = new System.Windows.Forms.TextBox();
            this.panelLocalSettings = new System.Windows.Forms.Panel();
            this.comboBoxMCUECUMapping = new System.Windows.Forms.ComboBox();
            this.comboBoxMCUInterfaceMapping = new System.Windows.Forms.ComboBox();
            this.textBoxMCUMicroPerCycle = new System.Windows.Forms.TextBox();
            this.textBoxMCUAllowPassiveToActive = new System.Windows.Forms.TextBox();
            this.textBoxMCUListenTimeout = new System.Windows.Forms.TextBox();
            this.textBoxMCUCASRxLowMax = new System.Windows.Forms.TextBox();
            this.textBoxMCUWakeupPattern = new System.Windows.Forms.TextBox();
            this.textBoxMCULatestTx = new System.Windows.Forms.TextBox();
            this.textBoxMCUMicroInitialOffsetA = new System.Windows.Forms.TextBox();
            this.textBoxMCUMicroInitialOffsetB = new System.Windows.Forms.TextBox();
            this.textBoxMCUMacroInitialOffsetA = new System.Windows.Forms.TextBox();
            this.textBoxMCUMacroInitialOffsetB = new System.Windows.Forms.TextBox();
            this.textBoxMCUOffsetCorrectionOut = new System.Windows.Forms.TextBox();
            this.textBoxMCURateCorrectionOut = new System.Windows.Forms.TextBox();
            this.textBoxMCUExternOffsetCorrection = new System.Windows.Forms.TextBox();
            this.textBoxMCUExternRateCorrection = new System.Windows.Forms.TextBox();
            this.textBoxMCUClusterDriftDamping = new System.Windows.Forms.TextBox();
            this.textBoxMCUDecodingCorrection = new System.Windows.Forms.TextBox();
            this.textBoxMCUAcceptedStartupRange = new System.Windows.Forms.TextBox();
            this.textBoxMCUMaxDrift = new System.Windows.Forms.TextBox();
            this.textBoxMCUDelayCompensationA = new System.Windows.Forms.TextBox();
            this.textBoxMCUDelayCompensationB = new System.Windows.Forms.TextBox();
            this.panelFPGAControllerSettings = new System.Windows.Forms.Panel();
            this.comboBoxFPGAECUMapping = new System.Windows.Forms.ComboBox();
            this.comboBoxFPGAInterfaceMapping = new System.Windows.Forms.ComboBox();
            this.textBoxFPGAMicroPerCycle = new System.Windows.Forms.TextBox();
            this.textBoxFPGAAllowPassiveToActive = new System.Windows.Forms.TextBox();
            this.textBoxFPGAListenTimeout = new System.Windows.Forms.TextBox();
            this.textBoxFPGACASRxLowMax = new System.Windows.Forms.TextBox();
            this.textBoxFPGAWakeupPattern = new System.Windows.Forms.TextBox();
            this.textBoxFPGAMicroInitialOffsetA = new System.Windows.Forms.TextBox();
            this.textBoxFPGAMicroInitialOffsetB = new System.Windows.Forms.TextBox();
            this.textBoxFPGAMacroInitialOffsetA = new System.Windows.Forms.TextBox();
            this.textBoxFPGAMacroInitialOffsetB = new System.Windows.Forms.TextBox();
            this.textBoxFPGAOffsetCorrectionOut = new System.Windows.Forms.TextBox();
            this.textBoxFPGARateCorrectionOut = new System.Windows.Forms.TextBox();
            this.textBoxFPGAExternOffsetCorrection = new System.Windows.Forms.TextBox();
            this.textBoxFPGAExternRateCorrection = new System.Windows.Forms.TextBox();
            this.textBoxFPGAClusterDriftDamping = new System.Windows.Forms.TextBox();
            this.textBoxFPGADecodingCorrection = new System.Windows.Forms.TextBox();
            this.textBoxFPGAAcceptedStartupRange = new System.Windows.Forms.TextBox();
            this.textBoxFPGAMaxDrift = new System.Windows.Forms.TextBox();
            this.textBoxFPGADelayCompensationA = new System.Windows.Forms.TextBox();
            this.textBoxFPGADelayCompensationB = new System.Windows.Forms.TextBox();
            this.labelSelectedFPGAController = new System.Windows.Forms.Label();
            this.panelECUs = new System.Windows.Forms.Panel();
            this.textBoxECUMicroPerCycle = new System.Windows.Forms.TextBox();
            this.textBoxECUAllowPassiveToActive = new System.Windows.Forms.TextBox();
            this.textBoxECUListenTimeout = new System.Windows.Forms.TextBox();
            this.textBoxECUWakeupPattern = new System.Windows.Forms.TextBox();
            this.textBoxECULatestTx = new System.Windows.Forms.TextBox();
            this.textBoxECUMicroInitialOffsetA = new System.Windows.Forms.TextBox();
            this.textBoxECUMicroInitialOffsetB = new System.Windows.Forms.TextBox();
            this.textBoxECUMacroInitialOffsetA = new System.Windows.Forms.TextBox();
            this.textBoxECUMacroInitialOffsetB = new System.Windows.Forms.TextBox();
            this.textBoxECUOffsetCorrectionOut = new System.Windows.Forms.TextBox();
            this.textBoxECURateCorrectionOut = new System.Windows.Forms.TextBox();
            this.textBoxECUExternOffsetCorrection = new System.Windows.Forms.TextBox();
            this.textBoxECUExternRateCorrection = new System.Windows.Forms.TextBox();
            this.textBoxECUClusterDriftDamping = new System.Windows.Forms.TextBox();
            this.textBoxECUDecodingCorrection = new System.Windows.Forms.TextBox();
            this.textBoxECUAcceptedStartupRange = new System.Windows.Forms.TextBox();
            this.textBoxECUMaxDrift = new System.Windows.Forms.TextBox();
            this.textBoxECUDelayCompensationA = new System.Windows.Forms.TextBox();
            this.textBoxECUDelayCompensationB = new System.Windows.Forms.TextBox();
            this.panelFrame = new System.Windows.Forms.Panel();
            this.textBoxFrameShortName = new System.Windows.Forms.TextBox();
            this.textBoxFrameFrameType = new System.Windows.Forms.TextBox();
            this.textBoxFrameByteLength = new System.Windows.Forms.TextBox();
            this.textBoxFrameSlotID = new System.Windows.Forms.TextBox();
            this.textBoxFrameSourceECU = new System.Windows.Forms.TextBox();
            this.textBoxFrameCyclePeriod = new System.Windows.Forms.TextBox();
            this.textBoxFrameBaseCycle = new System.Windows.Forms.TextBox();
            this.checkBoxMonitored = new System.Windows.Forms.CheckBox();
            this.comboBoxFrameChannel = new System.Windows.Forms.ComboBox();
            this.dataGridViewFrameSignals = new System.Windows.Forms.DataGridView();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.textBoxSignalShortName = new System.Windows.Forms.TextBox();
            this.textBoxSignalBitLength = new System.Windows.Forms.TextBox();
            this.textBoxSignalBitPosition = new System.Windows.Forms.TextBox();
            this.textBoxSignalCoding = new System.Windows.Forms.TextBox();
            this.comboBoxSignalSourceFrames = new System.Windows.Forms.ComboBox();
            this.dataGridViewTransmitFrames = new System.Windows.Forms.DataGridView();
            this.buttonEditorCopy = new System.Windows.Forms.Button();
            this.buttonEditorAddMCU = new System.Windows.Forms.Button();
            this.buttonEditorAddFPGA = new System.Windows.Forms.Button();
            this.buttonEditorDelete = new System.Windows.Forms.Button();
            this.panelEditorMCU = new System.Windows.Forms.Panel();
            this.textBoxEditorMCUSlotId = new System.Windows.Forms.TextBox();
            this.textBoxEditorMCUFrameName = new System.Windows.Forms.TextBox();
            this.textBoxEditorMCUBaseCycle = new System.Windows.Forms.TextBox();
            this.textBoxEditorMCUDynamic = new System.Windows.Forms.TextBox();
            this.textBoxEditorMCULength = new System.Windows.Forms.TextBox();
            this.textBoxEditorMCUData = new System.Windows.Forms.TextBox();
            this.comboBoxEditorMCUCyclePeriod = new System.Windows.Forms.ComboBox();
            this.comboBoxEditorMCUStartupSync = new System.Windows.Forms.ComboBox();
            this.comboBoxEditorMCUChannel = new System.Windows.Forms.ComboBox();
            this.labelEditorMCUCyclePeriod = new System.Windows.Forms.Label();
            this.labelEditorMCUBaseCycle = new System.Windows.Forms.Label();
            this.radioButtonContinuous = new System.Windows.Forms.RadioButton();
            this.radioButtonOneShot = new System.Windows.Forms.RadioButton();
            this.panelEditorFPGA = new System.Windows.Forms.Panel();
            this.textBoxEditorFPGASlotId = new System.Windows.Forms.TextBox();
            this.textBoxEditorFPGAFrameName = new System.Windows.Forms.TextBox();
            this.textBoxEditorFPGADynamic = new System.Windows.Forms.TextBox();
            this.textBoxEditorFPGALength = new System.Windows.Forms.TextBox();
            this.textBoxEditorFPGAData = new System.Windows.Forms.TextBox();
            this.textBoxTriggerTimestamp = new System.Windows.Forms.TextBox();
            this.textBoxTriggerMacrotick = new System.Windows.Forms.TextBox();
            this.textBoxTriggerCycle = new System.Windows.Forms.TextBox();
            this.comboBoxEditorFPGAStartupSync = new System.Windows.Forms.ComboBox();
            this.comboBoxEditorFPGAChannel = new System.Windows.Forms.ComboBox();
            this.comboBoxFPGASourceController = new System.Windows.Forms.ComboBox();
            this.labelTrigger64BitTimestamp = new System.Windows.Forms.Label();
            this.labelTriggerMacrotick = new System.Windows.Forms.Label();
            this.labelTriggerCycle = new System.Windows.Forms.Label();
            this.radioButtonTriggerTimeStamp = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerMacroTick = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerMacroAndCycle = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerEveryCycle = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerEveryOdd = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerEveryEven = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerImmediately = new System.Windows.Forms.RadioButton();
            this.dataGridViewMonitoring = new System.Windows.Forms.DataGridView();
            this.buttonStartPause = new System.Windows.Forms.Button();
            this.buttonAbsoluteRelative = new System.Windows.Forms.Button();
            this.buttonResetTime = new System.Windows.Forms.Button();
            this.buttonDeleteRecord = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelStartPause = new System.Windows.Forms.Label();
            this.labelAbsoluteRelative = new System.Windows.Forms.Label();
            this.panelMCUData = new System.Windows.Forms.Panel();
            this.comboBoxMCUFrameSelection = new System.Windows.Forms.ComboBox();
            this.textBoxMCUDataMonitoring = new System.Windows.Forms.TextBox();
            this.labelMCUDataLength = new System.Windows.Forms.Label();
            this.buttonSend = new System.Windows.Forms.Button();
            this.panelFPGAData = new System.Windows.Forms.Panel();
            this.comboBoxFPGAFrameSelection = new System.Windows.Forms.ComboBox();
            this.textBoxFPGADataMonitoring = new System.Windows.Forms.TextBox();
            this.labelFPGADataLength = new System.Windows.Forms.Label();
            this.buttonFPGASend = new System.Windows.Forms.Button();
            this.treeViewTests = new System.Windows.Forms.TreeView();
            this.buttonRunTest = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonTestConnect = new System.Windows.Forms.Button();
            this.richTextBoxTestConsole = new System.Windows.Forms.RichTextBox();
            this.loadFibexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadMCUConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMCUConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configTargetIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mcuConfigureFlexrayControllerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCUTaskManagertoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCUSendWakeupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCUColdstartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCUJoinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCUHaltToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCUFreezeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fPGASendConfigFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fPGALoadConfigFromFlash = new System.Windows.Forms.ToolStripMenuItem();
            this.showFpgaManagertoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tutorialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generalInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabelMCUStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageConfiguration = new System.Windows.Forms.TabPage();
            this.tabPageTransmitFrames = new System.Windows.Forms.TabPage();
            this.tabPageMonitoring = new System.Windows.Forms.TabPage();
            this.tabPageTests = new System.Windows.Forms.TabPage();
            this.panelSettingsHost = new System.Windows.Forms.Panel();
            this.groupBoxTrigger = new System.Windows.Forms.GroupBox();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fPGAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label115 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.label131 = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.label133 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.label136 = new System.Windows.Forms.Label();
            this.label137 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.label139 = new System.Windows.Forms.Label();
            this.PanelGeneralSettings.SuspendLayout();
            this.PanelCycleSegments.SuspendLayout();
            this.PanelStartup.SuspendLayout();
            this.PanelFifo.SuspendLayout();
            this.panelLocalSettings.SuspendLayout();
            this.panelFPGAControllerSettings.SuspendLayout();
            this.panelECUs.SuspendLayout();
            this.panelFrame.SuspendLayout();
            this.panelSignal.SuspendLayout();
            this.panelEditorMCU.SuspendLayout();
            this.panelEditorFPGA.SuspendLayout();
            this.panelMCUData.SuspendLayout();
            this.panelFPGAData.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageConfiguration.SuspendLayout();
            this.tabPageTransmitFrames.SuspendLayout();
            this.tabPageMonitoring.SuspendLayout();
            this.tabPageTests.SuspendLayout();
            this.panelSettingsHost.SuspendLayout();
            this.groupBoxTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFrameSignals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTransmitFrames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMonitoring)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageList = this.imageListTree;
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(260, 600);
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11});
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            // 
            // PanelGeneralSettings
            // 
            this.PanelGeneralSettings.AutoScroll = true;
            this.PanelGeneralSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelGeneralSettings.Controls.Add(this.label1);
            this.PanelGeneralSettings.Controls.Add(this.label2);
            this.PanelGeneralSettings.Controls.Add(this.textBoxMacroPerCycle);
            this.PanelGeneralSettings.Controls.Add(this.label3);
            this.PanelGeneralSettings.Controls.Add(this.textBoxMacrotick);
            this.PanelGeneralSettings.Controls.Add(this.label4);
            this.PanelGeneralSettings.Controls.Add(this.textBoxTSSTransmitter);
            this.PanelGeneralSettings.Controls.Add(this.label5);
            this.PanelGeneralSettings.Controls.Add(this.textBoxMaxWithoutPassive);
            this.PanelGeneralSettings.Controls.Add(this.label6);
            this.PanelGeneralSettings.Controls.Add(this.textBoxMaxWithoutFatal);
            this.PanelGeneralSettings.Controls.Add(this.label7);
            this.PanelGeneralSettings.Controls.Add(this.textBoxNetworkManagement);
            this.PanelGeneralSettings.Controls.Add(this.label8);
            this.PanelGeneralSettings.Controls.Add(this.textBoxSyncNodeMax);
            this.PanelGeneralSettings.Controls.Add(this.label9);
            this.PanelGeneralSettings.Controls.Add(this.comboBoxBitRate);
            this.PanelGeneralSettings.Name = "PanelGeneralSettings";
            // 
            // textBoxMacroPerCycle
            // 
            this.textBoxMacroPerCycle.Location = new System.Drawing.Point(210, 40);
            this.textBoxMacroPerCycle.Size = new System.Drawing.Size(170, 20);
            this.textBoxMacroPerCycle.Name = "textBoxMacroPerCycle";
            // 
            // textBoxMacrotick
            // 
            this.textBoxMacrotick.Location = new System.Drawing.Point(210, 68);
            this.textBoxMacrotick.Size = new System.Drawing.Size(170, 20);
            this.textBoxMacrotick.Name = "textBoxMacrotick";
            // 
            // textBoxTSSTransmitter
            // 
            this.textBoxTSSTransmitter.Location = new System.Drawing.Point(210, 96);
            this.textBoxTSSTransmitter.Size = new System.Drawing.Size(170, 20);
            this.textBoxTSSTransmitter.Name = "textBoxTSSTransmitter";
            // 
            // textBoxMaxWithoutPassive
            // 
            this.textBoxMaxWithoutPassive.Location = new System.Drawing.Point(210, 124);
            this.textBoxMaxWithoutPassive.Size = new System.Drawing.Size(170, 20);
            this.textBoxMaxWithoutPassive.Name = "textBoxMaxWithoutPassive";
            // 
            // textBoxMaxWithoutFatal
            // 
            this.textBoxMaxWithoutFatal.Location = new System.Drawing.Point(210, 152);
            this.textBoxMaxWithoutFatal.Size = new System.Drawing.Size(170, 20);
            this.textBoxMaxWithoutFatal.Name = "textBoxMaxWithoutFatal";
            // 
            // textBoxNetworkManagement
            // 
            this.textBoxNetworkManagement.Location = new System.Drawing.Point(210, 180);
            this.textBoxNetworkManagement.Size = new System.Drawing.Size(170, 20);
            this.textBoxNetworkManagement.Name = "textBoxNetworkManagement";
            // 
            // textBoxSyncNodeMax
            // 
            this.textBoxSyncNodeMax.Location = new System.Drawing.Point(210, 208);
            this.textBoxSyncNodeMax.Size = new System.Drawing.Size(170, 20);
            this.textBoxSyncNodeMax.Name = "textBoxSyncNodeMax";
            // 
            // comboBoxBitRate
            // 
            this.comboBoxBitRate.Location = new System.Drawing.Point(210, 236);
            this.comboBoxBitRate.Size = new System.Drawing.Size(170, 21);
            this.comboBoxBitRate.FormattingEnabled = true;
            this.comboBoxBitRate.Items.AddRange(new object[] {
            "10 Mbit/s",
            "5 Mbit/s",
            "2.5 Mbit/s"});
            this.comboBoxBitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBitRate.Name = "comboBoxBitRate";
            // 
            // PanelCycleSegments
            // 
            this.PanelCycleSegments.AutoScroll = true;
            this.PanelCycleSegments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelCycleSegments.Controls.Add(this.label10);
            this.PanelCycleSegments.Controls.Add(this.label11);
            this.PanelCycleSegments.Controls.Add(this.textBoxActionPointOffset);
            this.PanelCycleSegments.Controls.Add(this.label12);
            this.PanelCycleSegments.Controls.Add(this.textBoxOffsetCorrectionStart);
            this.PanelCycleSegments.Controls.Add(this.label13);
            this.PanelCycleSegments.Controls.Add(this.textBoxStaticSlot);
            this.PanelCycleSegments.Controls.Add(this.label14);
            this.PanelCycleSegments.Controls.Add(this.textBoxNumberOfStaticSlots);
            this.PanelCycleSegments.Controls.Add(this.label15);
            this.PanelCycleSegments.Controls.Add(this.textBoxPayloadLengthStatic);
            this.PanelCycleSegments.Controls.Add(this.label16);
            this.PanelCycleSegments.Controls.Add(this.textBoxMinislot);
            this.PanelCycleSegments.Controls.Add(this.label17);
            this.PanelCycleSegments.Controls.Add(this.textBoxNumberOfMinislots);
            this.PanelCycleSegments.Controls.Add(this.label18);
            this.PanelCycleSegments.Controls.Add(this.textBoxMinislotActionPointOffset);
            this.PanelCycleSegments.Controls.Add(this.label19);
            this.PanelCycleSegments.Controls.Add(this.textBoxDynamicSlotIdlePhase);
            this.PanelCycleSegments.Controls.Add(this.label20);
            this.PanelCycleSegments.Controls.Add(this.textBoxSymbolWindow);
            this.PanelCycleSegments.Controls.Add(this.label21);
            this.PanelCycleSegments.Controls.Add(this.textBoxNIT);
            this.PanelCycleSegments.Controls.Add(this.label22);
            this.PanelCycleSegments.Controls.Add(this.textBoxNITMCU);
            this.PanelCycleSegments.Name = "PanelCycleSegments";
            // 
            // textBoxActionPointOffset
            // 
            this.textBoxActionPointOffset.Location = new System.Drawing.Point(210, 40);
            this.textBoxActionPointOffset.Size = new System.Drawing.Size(170, 20);
            this.textBoxActionPointOffset.Name = "textBoxActionPointOffset";
            // 
            // textBoxOffsetCorrectionStart
            // 
            this.textBoxOffsetCorrectionStart.Location = new System.Drawing.Point(210, 68);
            this.textBoxOffsetCorrectionStart.Size = new System.Drawing.Size(170, 20);
            this.textBoxOffsetCorrectionStart.Name = "textBoxOffsetCorrectionStart";
            // 
            // textBoxStaticSlot
            // 
            this.textBoxStaticSlot.Location = new System.Drawing.Point(210, 96);
            this.textBoxStaticSlot.Size = new System.Drawing.Size(170, 20);
            this.textBoxStaticSlot.Name = "textBoxStaticSlot";
            // 
            // textBoxNumberOfStaticSlots
            // 
            this.textBoxNumberOfStaticSlots.Location = new System.Drawing.Point(210, 124);
            this.textBoxNumberOfStaticSlots.Size = new System.Drawing.Size(170, 20);
            this.textBoxNumberOfStaticSlots.Name = "textBoxNumberOfStaticSlots";
            // 
            // textBoxPayloadLengthStatic
            // 
            this.textBoxPayloadLengthStatic.Location = new System.Drawing.Point(210, 152);
            this.textBoxPayloadLengthStatic.Size = new System.Drawing.Size(170, 20);
            this.textBoxPayloadLengthStatic.Name = "textBoxPayloadLengthStatic";
            // 
            // textBoxMinislot
            // 
            this.textBoxMinislot.Location = new System.Drawing.Point(210, 180);
            this.textBoxMinislot.Size = new System.Drawing.Size(170, 20);
            this.textBoxMinislot.Name = "textBoxMinislot";
            // 
            // textBoxNumberOfMinislots
            // 
            this.textBoxNumberOfMinislots.Location = new System.Drawing.Point(210, 208);
            this.textBoxNumberOfMinislots.Size = new System.Drawing.Size(170, 20);
            this.textBoxNumberOfMinislots.Name = "textBoxNumberOfMinislots";
            // 
            // textBoxMinislotActionPointOffset
            // 
            this.textBoxMinislotActionPointOffset.Location = new System.Drawing.Point(210, 236);
            this.textBoxMinislotActionPointOffset.Size = new System.Drawing.Size(170, 20);
            this.textBoxMinislotActionPointOffset.Name = "textBoxMinislotActionPointOffset";
            // 
            // textBoxDynamicSlotIdlePhase
            // 
            this.textBoxDynamicSlotIdlePhase.Location = new System.Drawing.Point(210, 264);
            this.textBoxDynamicSlotIdlePhase.Size = new System.Drawing.Size(170, 20);
            this.textBoxDynamicSlotIdlePhase.Name = "textBoxDynamicSlotIdlePhase";
            // 
            // textBoxSymbolWindow
            // 
            this.textBoxSymbolWindow.Location = new System.Drawing.Point(210, 292);
            this.textBoxSymbolWindow.Size = new System.Drawing.Size(170, 20);
            this.textBoxSymbolWindow.Name = "textBoxSymbolWindow";
            this.textBoxSymbolWindow.Validated += new System.EventHandler(this.textBoxSymbolWindow_Validated);
            // 
            // textBoxNIT
            // 
            this.textBoxNIT.Location = new System.Drawing.Point(210, 320);
            this.textBoxNIT.Size = new System.Drawing.Size(170, 20);
            this.textBoxNIT.Name = "textBoxNIT";
            this.textBoxNIT.Validated += new System.EventHandler(this.textBoxNIT_Validated);
            // 
            // textBoxNITMCU
            // 
            this.textBoxNITMCU.Location = new System.Drawing.Point(210, 348);
            this.textBoxNITMCU.Size = new System.Drawing.Size(170, 20);
            this.textBoxNITMCU.ReadOnly = true;
            this.textBoxNITMCU.Name = "textBoxNITMCU";
            // 
            // PanelStartup
            // 
            this.PanelStartup.AutoScroll = true;
            this.PanelStartup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelStartup.Controls.Add(this.label23);
            this.PanelStartup.Controls.Add(this.label24);
            this.PanelStartup.Controls.Add(this.textBoxColdstartAttempts);
            this.PanelStartup.Controls.Add(this.label25);
            this.PanelStartup.Controls.Add(this.textBoxListenNoise);
            this.PanelStartup.Controls.Add(this.label26);
            this.PanelStartup.Controls.Add(this.textBoxWakeupSymbolRxIdle);
            this.PanelStartup.Controls.Add(this.label27);
            this.PanelStartup.Controls.Add(this.textBoxWakeupSymbolRxLow);
            this.PanelStartup.Controls.Add(this.label28);
            this.PanelStartup.Controls.Add(this.textBoxWakeupSymbolRxWindow);
            this.PanelStartup.Controls.Add(this.label29);
            this.PanelStartup.Controls.Add(this.textBoxWakeupSymbolTxIdle);
            this.PanelStartup.Controls.Add(this.label30);
            this.PanelStartup.Controls.Add(this.textBoxWakeupSymbolTxLow);
            this.PanelStartup.Name = "PanelStartup";
            // 
            // textBoxColdstartAttempts
            // 
            this.textBoxColdstartAttempts.Location = new System.Drawing.Point(210, 40);
            this.textBoxColdstartAttempts.Size = new System.Drawing.Size(170, 20);
            this.textBoxColdstartAttempts.Name = "textBoxColdstartAttempts";
            // 
            // textBoxListenNoise
            // 
            this.textBoxListenNoise.Location = new System.Drawing.Point(210, 68);
            this.textBoxListenNoise.Size = new System.Drawing.Size(170, 20);
            this.textBoxListenNoise.Name = "textBoxListenNoise";
            // 
            // textBoxWakeupSymbolRxIdle
            // 
            this.textBoxWakeupSymbolRxIdle.Location = new System.Drawing.Point(210, 96);
            this.textBoxWakeupSymbolRxIdle.Size = new System.Drawing.Size(170, 20);
            this.textBoxWakeupSymbolRxIdle.Name = "textBoxWakeupSymbolRxIdle";
            // 
            // textBoxWakeupSymbolRxLow
            // 
            this.textBoxWakeupSymbolRxLow.Location = new System.Drawing.Point(210, 124);
            this.textBoxWakeupSymbolRxLow.Size = new System.Drawing.Size(170, 20);
            this.textBoxWakeupSymbolRxLow.Name = "textBoxWakeupSymbolRxLow";
            // 
            // textBoxWakeupSymbolRxWindow
            // 
            this.textBoxWakeupSymbolRxWindow.Location = new System.Drawing.Point(210, 152);
            this.textBoxWakeupSymbolRxWindow.Size = new System.Drawing.Size(170, 20);
            this.textBoxWakeupSymbolRxWindow.Name = "textBoxWakeupSymbolRxWindow";
            // 
            // textBoxWakeupSymbolTxIdle
            // 
            this.textBoxWakeupSymbolTxIdle.Location = new System.Drawing.Point(210, 180);
            this.textBoxWakeupSymbolTxIdle.Size = new System.Drawing.Size(170, 20);
            this.textBoxWakeupSymbolTxIdle.Name = "textBoxWakeupSymbolTxIdle";
            // 
            // textBoxWakeupSymbolTxLow
            // 
            this.textBoxWakeupSymbolTxLow.Location = new System.Drawing.Point(210, 208);
            this.textBoxWakeupSymbolTxLow.Size = new System.Drawing.Size(170, 20);
            this.textBoxWakeupSymbolTxLow.Name = "textBoxWakeupSymbolTxLow";
            // 
            // PanelFifo
            // 
            this.PanelFifo.AutoScroll = true;
            this.PanelFifo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelFifo.Controls.Add(this.label31);
            this.PanelFifo.Controls.Add(this.checkBoxRejectNull);
            this.PanelFifo.Controls.Add(this.checkBoxRejectStatic);
            this.PanelFifo.Controls.Add(this.checkBoxFIFOChannelA);
            this.PanelFifo.Controls.Add(this.checkBoxFIFOChannelB);
            this.PanelFifo.Controls.Add(this.label32);
            this.PanelFifo.Controls.Add(this.textBoxFrameIDFilter);
            this.PanelFifo.Controls.Add(this.label33);
            this.PanelFifo.Controls.Add(this.textBoxCycleCounterFilter);
            this.PanelFifo.Controls.Add(this.label34);
            this.PanelFifo.Controls.Add(this.textBoxMaskFrameIdFilter);
            this.PanelFifo.Name = "PanelFifo";
            // 
            // checkBoxRejectNull
            // 
            this.checkBoxRejectNull.Location = new System.Drawing.Point(210, 40);
            this.checkBoxRejectNull.AutoSize = true;
            this.checkBoxRejectNull.Text = "Reject Null";
            this.checkBoxRejectNull.Name = "checkBoxRejectNull";
            // 
            // checkBoxRejectStatic
            // 
            this.checkBoxRejectStatic.Location = new System.Drawing.Point(210, 68);
            this.checkBoxRejectStatic.AutoSize = true;
            this.checkBoxRejectStatic.Text = "Reject Static";
            this.checkBoxRejectStatic.Name = "checkBoxRejectStatic";
            // 
            // checkBoxFIFOChannelA
            // 
            this.checkBoxFIFOChannelA.Location = new System.Drawing.Point(210, 96);
            this.checkBoxFIFOChannelA.AutoSize = true;
            this.checkBoxFIFOChannelA.Text = "FIFO Channel A";
            this.checkBoxFIFOChannelA.Name = "checkBoxFIFOChannelA";
            // 
            // checkBoxFIFOChannelB
            // 
            this.checkBoxFIFOChannelB.Location = new System.Drawing.Point(210, 124);
            this.checkBoxFIFOChannelB.AutoSize = true;
            this.checkBoxFIFOChannelB.Text = "FIFO Channel B";
            this.checkBoxFIFOChannelB.Name = "checkBoxFIFOChannelB";
            // 
            // textBoxFrameIDFilter
            // 
            this.textBoxFrameIDFilter.Location = new System.Drawing.Point(210, 152);
            this.textBoxFrameIDFilter.Size = new System.Drawing.Size(170, 20);
            this.textBoxFrameIDFilter.Name = "textBoxFrameIDFilter";
            // 
            // textBoxCycleCounterFilter
            // 
            this.textBoxCycleCounterFilter.Location = new System.Drawing.Point(210, 180);
            this.textBoxCycleCounterFilter.Size = new System.Drawing.Size(170, 20);
            this.textBoxCycleCounterFilter.Name = "textBoxCycleCounterFilter";
            // 
            // textBoxMaskFrameIdFilter
            // 
            this.textBoxMaskFrameIdFilter.Location = new System.Drawing.Point(210, 208);
            this.textBoxMaskFrameIdFilter.Size = new System.Drawing.Size(170, 20);
            this.textBoxMaskFrameIdFilter.Name = "textBoxMaskFrameIdFilter";
            // 
            // panelLocalSettings
            // 
            this.panelLocalSettings.AutoScroll = true;
            this.panelLocalSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLocalSettings.Controls.Add(this.label35);
            this.panelLocalSettings.Controls.Add(this.label36);
            this.panelLocalSettings.Controls.Add(this.comboBoxMCUECUMapping);
            this.panelLocalSettings.Controls.Add(this.label37);
            this.panelLocalSettings.Controls.Add(this.comboBoxMCUInterfaceMapping);
            this.panelLocalSettings.Controls.Add(this.label38);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUMicroPerCycle);
            this.panelLocalSettings.Controls.Add(this.label39);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUAllowPassiveToActive);
            this.panelLocalSettings.Controls.Add(this.label40);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUListenTimeout);
            this.panelLocalSettings.Controls.Add(this.label41);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUCASRxLowMax);
            this.panelLocalSettings.Controls.Add(this.label42);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUWakeupPattern);
            this.panelLocalSettings.Controls.Add(this.label43);
            this.panelLocalSettings.Controls.Add(this.textBoxMCULatestTx);
            this.panelLocalSettings.Controls.Add(this.label44);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUMicroInitialOffsetA);
            this.panelLocalSettings.Controls.Add(this.label45);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUMicroInitialOffsetB);
            this.panelLocalSettings.Controls.Add(this.label46);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUMacroInitialOffsetA);
            this.panelLocalSettings.Controls.Add(this.label47);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUMacroInitialOffsetB);
            this.panelLocalSettings.Controls.Add(this.label48);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUOffsetCorrectionOut);
            this.panelLocalSettings.Controls.Add(this.label49);
            this.panelLocalSettings.Controls.Add(this.textBoxMCURateCorrectionOut);
            this.panelLocalSettings.Controls.Add(this.label50);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUExternOffsetCorrection);
            this.panelLocalSettings.Controls.Add(this.label51);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUExternRateCorrection);
            this.panelLocalSettings.Controls.Add(this.label52);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUClusterDriftDamping);
            this.panelLocalSettings.Controls.Add(this.label53);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUDecodingCorrection);
            this.panelLocalSettings.Controls.Add(this.label54);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUAcceptedStartupRange);
            this.panelLocalSettings.Controls.Add(this.label55);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUMaxDrift);
            this.panelLocalSettings.Controls.Add(this.label56);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUDelayCompensationA);
            this.panelLocalSettings.Controls.Add(this.label57);
            this.panelLocalSettings.Controls.Add(this.textBoxMCUDelayCompensationB);
            this.panelLocalSettings.Name = "panelLocalSettings";
            // 
            // comboBoxMCUECUMapping
            // 
            this.comboBoxMCUECUMapping.Location = new System.Drawing.Point(210, 40);
            this.comboBoxMCUECUMapping.Size = new System.Drawing.Size(170, 21);
            this.comboBoxMCUECUMapping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMCUECUMapping.Name = "comboBoxMCUECUMapping";
            this.comboBoxMCUECUMapping.SelectedIndexChanged += new System.EventHandler(this.comboBoxMCUECUMapping_SelectedIndexChanged);
            this.comboBoxMCUECUMapping.Enter += new System.EventHandler(this.comboBoxMCUECUMapping_Enter);
            this.comboBoxMCUECUMapping.Leave += new System.EventHandler(this.comboBoxMCUECUMapping_Leave);
            // 
            // comboBoxMCUInterfaceMapping
            // 
            this.comboBoxMCUInterfaceMapping.Location = new System.Drawing.Point(210, 68);
            this.comboBoxMCUInterfaceMapping.Size = new System.Drawing.Size(170, 21);
            this.comboBoxMCUInterfaceMapping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMCUInterfaceMapping.Name = "comboBoxMCUInterfaceMapping";
            // 
            // textBoxMCUMicroPerCycle
            // 
            this.textBoxMCUMicroPerCycle.Location = new System.Drawing.Point(210, 96);
            this.textBoxMCUMicroPerCycle.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUMicroPerCycle.Name = "textBoxMCUMicroPerCycle";
            // 
            // textBoxMCUAllowPassiveToActive
            // 
            this.textBoxMCUAllowPassiveToActive.Location = new System.Drawing.Point(210, 124);
            this.textBoxMCUAllowPassiveToActive.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUAllowPassiveToActive.Name = "textBoxMCUAllowPassiveToActive";
            // 
            // textBoxMCUListenTimeout
            // 
            this.textBoxMCUListenTimeout.Location = new System.Drawing.Point(210, 152);
            this.textBoxMCUListenTimeout.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUListenTimeout.Name = "textBoxMCUListenTimeout";
            // 
            // textBoxMCUCASRxLowMax
            // 
            this.textBoxMCUCASRxLowMax.Location = new System.Drawing.Point(210, 180);
            this.textBoxMCUCASRxLowMax.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUCASRxLowMax.Name = "textBoxMCUCASRxLowMax";
            this.textBoxMCUCASRxLowMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxMCUCASRxLowMax_MouseClick);
            // 
            // textBoxMCUWakeupPattern
            // 
            this.textBoxMCUWakeupPattern.Location = new System.Drawing.Point(210, 208);
            this.textBoxMCUWakeupPattern.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUWakeupPattern.Name = "textBoxMCUWakeupPattern";
            // 
            // textBoxMCULatestTx
            // 
            this.textBoxMCULatestTx.Location = new System.Drawing.Point(210, 236);
            this.textBoxMCULatestTx.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCULatestTx.Name = "textBoxMCULatestTx";
            // 
            // textBoxMCUMicroInitialOffsetA
            // 
            this.textBoxMCUMicroInitialOffsetA.Location = new System.Drawing.Point(210, 264);
            this.textBoxMCUMicroInitialOffsetA.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUMicroInitialOffsetA.Name = "textBoxMCUMicroInitialOffsetA";
            // 
            // textBoxMCUMicroInitialOffsetB
            // 
            this.textBoxMCUMicroInitialOffsetB.Location = new System.Drawing.Point(210, 292);
            this.textBoxMCUMicroInitialOffsetB.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUMicroInitialOffsetB.Name = "textBoxMCUMicroInitialOffsetB";
            // 
            // textBoxMCUMacroInitialOffsetA
            // 
            this.textBoxMCUMacroInitialOffsetA.Location = new System.Drawing.Point(210, 320);
            this.textBoxMCUMacroInitialOffsetA.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUMacroInitialOffsetA.Name = "textBoxMCUMacroInitialOffsetA";
            // 
            // textBoxMCUMacroInitialOffsetB
            // 
            this.textBoxMCUMacroInitialOffsetB.Location = new System.Drawing.Point(210, 348);
            this.textBoxMCUMacroInitialOffsetB.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUMacroInitialOffsetB.Name = "textBoxMCUMacroInitialOffsetB";
            // 
            // textBoxMCUOffsetCorrectionOut
            // 
            this.textBoxMCUOffsetCorrectionOut.Location = new System.Drawing.Point(210, 376);
            this.textBoxMCUOffsetCorrectionOut.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUOffsetCorrectionOut.Name = "textBoxMCUOffsetCorrectionOut";
            // 
            // textBoxMCURateCorrectionOut
            // 
            this.textBoxMCURateCorrectionOut.Location = new System.Drawing.Point(210, 404);
            this.textBoxMCURateCorrectionOut.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCURateCorrectionOut.Name = "textBoxMCURateCorrectionOut";
            // 
            // textBoxMCUExternOffsetCorrection
            // 
            this.textBoxMCUExternOffsetCorrection.Location = new System.Drawing.Point(610, 40);
            this.textBoxMCUExternOffsetCorrection.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUExternOffsetCorrection.Name = "textBoxMCUExternOffsetCorrection";
            // 
            // textBoxMCUExternRateCorrection
            // 
            this.textBoxMCUExternRateCorrection.Location = new System.Drawing.Point(610, 68);
            this.textBoxMCUExternRateCorrection.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUExternRateCorrection.Name = "textBoxMCUExternRateCorrection";
            // 
            // textBoxMCUClusterDriftDamping
            // 
            this.textBoxMCUClusterDriftDamping.Location = new System.Drawing.Point(610, 96);
            this.textBoxMCUClusterDriftDamping.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUClusterDriftDamping.Name = "textBoxMCUClusterDriftDamping";
            // 
            // textBoxMCUDecodingCorrection
            // 
            this.textBoxMCUDecodingCorrection.Location = new System.Drawing.Point(610, 124);
            this.textBoxMCUDecodingCorrection.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUDecodingCorrection.Name = "textBoxMCUDecodingCorrection";
            // 
            // textBoxMCUAcceptedStartupRange
            // 
            this.textBoxMCUAcceptedStartupRange.Location = new System.Drawing.Point(610, 152);
            this.textBoxMCUAcceptedStartupRange.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUAcceptedStartupRange.Name = "textBoxMCUAcceptedStartupRange";
            // 
            // textBoxMCUMaxDrift
            // 
            this.textBoxMCUMaxDrift.Location = new System.Drawing.Point(610, 180);
            this.textBoxMCUMaxDrift.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUMaxDrift.Name = "textBoxMCUMaxDrift";
            // 
            // textBoxMCUDelayCompensationA
            // 
            this.textBoxMCUDelayCompensationA.Location = new System.Drawing.Point(610, 208);
            this.textBoxMCUDelayCompensationA.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUDelayCompensationA.Name = "textBoxMCUDelayCompensationA";
            // 
            // textBoxMCUDelayCompensationB
            // 
            this.textBoxMCUDelayCompensationB.Location = new System.Drawing.Point(610, 236);
            this.textBoxMCUDelayCompensationB.Size = new System.Drawing.Size(170, 20);
            this.textBoxMCUDelayCompensationB.Name = "textBoxMCUDelayCompensationB";
            // 
            // panelFPGAControllerSettings
            // 
            this.panelFPGAControllerSettings.AutoScroll = true;
            this.panelFPGAControllerSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFPGAControllerSettings.Controls.Add(this.label58);
            this.panelFPGAControllerSettings.Controls.Add(this.label59);
            this.panelFPGAControllerSettings.Controls.Add(this.comboBoxFPGAECUMapping);
            this.panelFPGAControllerSettings.Controls.Add(this.label60);
            this.panelFPGAControllerSettings.Controls.Add(this.comboBoxFPGAInterfaceMapping);
            this.panelFPGAControllerSettings.Controls.Add(this.label61);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAMicroPerCycle);
            this.panelFPGAControllerSettings.Controls.Add(this.label62);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAAllowPassiveToActive);
            this.panelFPGAControllerSettings.Controls.Add(this.label63);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAListenTimeout);
            this.panelFPGAControllerSettings.Controls.Add(this.label64);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGACASRxLowMax);
            this.panelFPGAControllerSettings.Controls.Add(this.label65);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAWakeupPattern);
            this.panelFPGAControllerSettings.Controls.Add(this.label66);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAMicroInitialOffsetA);
            this.panelFPGAControllerSettings.Controls.Add(this.label67);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAMicroInitialOffsetB);
            this.panelFPGAControllerSettings.Controls.Add(this.label68);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAMacroInitialOffsetA);
            this.panelFPGAControllerSettings.Controls.Add(this.label69);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAMacroInitialOffsetB);
            this.panelFPGAControllerSettings.Controls.Add(this.label70);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAOffsetCorrectionOut);
            this.panelFPGAControllerSettings.Controls.Add(this.label71);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGARateCorrectionOut);
            this.panelFPGAControllerSettings.Controls.Add(this.label72);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAExternOffsetCorrection);
            this.panelFPGAControllerSettings.Controls.Add(this.label73);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAExternRateCorrection);
            this.panelFPGAControllerSettings.Controls.Add(this.label74);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAClusterDriftDamping);
            this.panelFPGAControllerSettings.Controls.Add(this.label75);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGADecodingCorrection);
            this.panelFPGAControllerSettings.Controls.Add(this.label76);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAAcceptedStartupRange);
            this.panelFPGAControllerSettings.Controls.Add(this.label77);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGAMaxDrift);
            this.panelFPGAControllerSettings.Controls.Add(this.label78);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGADelayCompensationA);
            this.panelFPGAControllerSettings.Controls.Add(this.label79);
            this.panelFPGAControllerSettings.Controls.Add(this.textBoxFPGADelayCompensationB);
            this.panelFPGAControllerSettings.Controls.Add(this.labelSelectedFPGAController);
            this.panelFPGAControllerSettings.Name = "panelFPGAControllerSettings";
            // 
            // comboBoxFPGAECUMapping
            // 
            this.comboBoxFPGAECUMapping.Location = new System.Drawing.Point(210, 40);
            this.comboBoxFPGAECUMapping.Size = new System.Drawing.Size(170, 21);
            this.comboBoxFPGAECUMapping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFPGAECUMapping.Name = "comboBoxFPGAECUMapping";
            this.comboBoxFPGAECUMapping.SelectedIndexChanged += new System.EventHandler(this.comboBoxFPGAECUMapping_SelectedIndexChanged);
            this.comboBoxFPGAECUMapping.Enter += new System.EventHandler(this.comboBoxFPGAECUMapping_Enter);
            this.comboBoxFPGAECUMapping.Leave += new System.EventHandler(this.comboBoxFPGAECUMapping_Leave);
            // 
            // comboBoxFPGAInterfaceMapping
            // 
            this.comboBoxFPGAInterfaceMapping.Location = new System.Drawing.Point(210, 68);
            this.comboBoxFPGAInterfaceMapping.Size = new System.Drawing.Size(170, 21);
            this.comboBoxFPGAInterfaceMapping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFPGAInterfaceMapping.Name = "comboBoxFPGAInterfaceMapping";
            this.comboBoxFPGAInterfaceMapping.SelectedIndexChanged += new System.EventHandler(this.comboBoxFPGAInterfaceMapping_SelectedIndexChanged);
            this.comboBoxFPGAInterfaceMapping.Enter += new System.EventHandler(this.comboBoxFPGAInterfaceMapping_Enter);
            this.comboBoxFPGAInterfaceMapping.Leave += new System.EventHandler(this.comboBoxFPGAInterfaceMapping_Leave);
            // 
            // textBoxFPGAMicroPerCycle
            // 
            this.textBoxFPGAMicroPerCycle.Location = new System.Drawing.Point(210, 96);
            this.textBoxFPGAMicroPerCycle.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAMicroPerCycle.Name = "textBoxFPGAMicroPerCycle";
            this.textBoxFPGAMicroPerCycle.TextChanged += new System.EventHandler(this.textBoxFPGAMicroPerCycle_TextChanged);
            this.textBoxFPGAMicroPerCycle.Enter += new System.EventHandler(this.textBoxFPGAMicroPerCycle_Enter);
            this.textBoxFPGAMicroPerCycle.Leave += new System.EventHandler(this.textBoxFPGAMicroPerCycle_Leave);
            // 
            // textBoxFPGAAllowPassiveToActive
            // 
            this.textBoxFPGAAllowPassiveToActive.Location = new System.Drawing.Point(210, 124);
            this.textBoxFPGAAllowPassiveToActive.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAAllowPassiveToActive.Name = "textBoxFPGAAllowPassiveToActive";
            this.textBoxFPGAAllowPassiveToActive.TextChanged += new System.EventHandler(this.textBoxFPGAAllowPassiveToActive_TextChanged);
            this.textBoxFPGAAllowPassiveToActive.Enter += new System.EventHandler(this.textBoxFPGAAllowPassiveToActive_Enter);
            this.textBoxFPGAAllowPassiveToActive.Leave += new System.EventHandler(this.textBoxFPGAAllowPassiveToActive_Leave);
            // 
            // textBoxFPGAListenTimeout
            // 
            this.textBoxFPGAListenTimeout.Location = new System.Drawing.Point(210, 152);
            this.textBoxFPGAListenTimeout.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAListenTimeout.Name = "textBoxFPGAListenTimeout";
            this.textBoxFPGAListenTimeout.TextChanged += new System.EventHandler(this.textBoxFPGAListenTimeout_TextChanged);
            this.textBoxFPGAListenTimeout.Enter += new System.EventHandler(this.textBoxFPGAListenTimeout_Enter);
            this.textBoxFPGAListenTimeout.Leave += new System.EventHandler(this.textBoxFPGAListenTimeout_Leave);
            // 
            // textBoxFPGACASRxLowMax
            // 
            this.textBoxFPGACASRxLowMax.Location = new System.Drawing.Point(210, 180);
            this.textBoxFPGACASRxLowMax.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGACASRxLowMax.Name = "textBoxFPGACASRxLowMax";
            this.textBoxFPGACASRxLowMax.TextChanged += new System.EventHandler(this.textBoxFPGACASRxLowMax_TextChanged);
            this.textBoxFPGACASRxLowMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxFPGACASRxLowMax_MouseClick);
            this.textBoxFPGACASRxLowMax.Enter += new System.EventHandler(this.textBoxFPGACASRxLowMax_Enter);
            this.textBoxFPGACASRxLowMax.Leave += new System.EventHandler(this.textBoxFPGACASRxLowMax_Leave);
            // 
            // textBoxFPGAWakeupPattern
            // 
            this.textBoxFPGAWakeupPattern.Location = new System.Drawing.Point(210, 208);
            this.textBoxFPGAWakeupPattern.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAWakeupPattern.Name = "textBoxFPGAWakeupPattern";
            this.textBoxFPGAWakeupPattern.TextChanged += new System.EventHandler(this.textBoxFPGAWakeupPattern_TextChanged);
            this.textBoxFPGAWakeupPattern.Enter += new System.EventHandler(this.textBoxFPGAWakeupPattern_Enter);
            this.textBoxFPGAWakeupPattern.Leave += new System.EventHandler(this.textBoxFPGAWakeupPattern_Leave);
            // 
            // textBoxFPGAMicroInitialOffsetA
            // 
            this.textBoxFPGAMicroInitialOffsetA.Location = new System.Drawing.Point(210, 236);
            this.textBoxFPGAMicroInitialOffsetA.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAMicroInitialOffsetA.Name = "textBoxFPGAMicroInitialOffsetA";
            this.textBoxFPGAMicroInitialOffsetA.TextChanged += new System.EventHandler(this.textBoxFPGAMicroInitialOffsetA_TextChanged);
            this.textBoxFPGAMicroInitialOffsetA.Enter += new System.EventHandler(this.textBoxFPGAMicroInitialOffsetA_Enter);
            this.textBoxFPGAMicroInitialOffsetA.Leave += new System.EventHandler(this.textBoxFPGAMicroInitialOffsetA_Leave);
            // 
            // textBoxFPGAMicroInitialOffsetB
            // 
            this.textBoxFPGAMicroInitialOffsetB.Location = new System.Drawing.Point(210, 264);
            this.textBoxFPGAMicroInitialOffsetB.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAMicroInitialOffsetB.Name = "textBoxFPGAMicroInitialOffsetB";
            this.textBoxFPGAMicroInitialOffsetB.TextChanged += new System.EventHandler(this.textBoxFPGAMicroInitialOffsetB_TextChanged);
            this.textBoxFPGAMicroInitialOffsetB.Enter += new System.EventHandler(this.textBoxFPGAMicroInitialOffsetB_Enter);
            this.textBoxFPGAMicroInitialOffsetB.Leave += new System.EventHandler(this.textBoxFPGAMicroInitialOffsetB_Leave);
            // 
            // textBoxFPGAMacroInitialOffsetA
            // 
            this.textBoxFPGAMacroInitialOffsetA.Location = new System.Drawing.Point(210, 292);
            this.textBoxFPGAMacroInitialOffsetA.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAMacroInitialOffsetA.Name = "textBoxFPGAMacroInitialOffsetA";
            this.textBoxFPGAMacroInitialOffsetA.TextChanged += new System.EventHandler(this.textBoxFPGAMacroInitialOffsetA_TextChanged);
            this.textBoxFPGAMacroInitialOffsetA.Enter += new System.EventHandler(this.textBoxFPGAMacroInitialOffsetA_Enter);
            this.textBoxFPGAMacroInitialOffsetA.Leave += new System.EventHandler(this.textBoxFPGAMacroInitialOffsetA_Leave);
            // 
            // textBoxFPGAMacroInitialOffsetB
            // 
            this.textBoxFPGAMacroInitialOffsetB.Location = new System.Drawing.Point(210, 320);
            this.textBoxFPGAMacroInitialOffsetB.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAMacroInitialOffsetB.Name = "textBoxFPGAMacroInitialOffsetB";
            this.textBoxFPGAMacroInitialOffsetB.TextChanged += new System.EventHandler(this.textBoxFPGAMacroInitialOffsetB_TextChanged);
            this.textBoxFPGAMacroInitialOffsetB.Enter += new System.EventHandler(this.textBoxFPGAMacroInitialOffsetB_Enter);
            this.textBoxFPGAMacroInitialOffsetB.Leave += new System.EventHandler(this.textBoxFPGAMacroInitialOffsetB_Leave);
            // 
            // textBoxFPGAOffsetCorrectionOut
            // 
            this.textBoxFPGAOffsetCorrectionOut.Location = new System.Drawing.Point(210, 348);
            this.textBoxFPGAOffsetCorrectionOut.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAOffsetCorrectionOut.Name = "textBoxFPGAOffsetCorrectionOut";
            this.textBoxFPGAOffsetCorrectionOut.TextChanged += new System.EventHandler(this.textBoxFPGAOffsetCorrectionOut_TextChanged);
            this.textBoxFPGAOffsetCorrectionOut.Enter += new System.EventHandler(this.textBoxFPGAOffsetCorrectionOut_Enter);
            this.textBoxFPGAOffsetCorrectionOut.Leave += new System.EventHandler(this.textBoxFPGAOffsetCorrectionOut_Leave);
            // 
            // textBoxFPGARateCorrectionOut
            // 
            this.textBoxFPGARateCorrectionOut.Location = new System.Drawing.Point(210, 376);
            this.textBoxFPGARateCorrectionOut.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGARateCorrectionOut.Name = "textBoxFPGARateCorrectionOut";
            this.textBoxFPGARateCorrectionOut.TextChanged += new System.EventHandler(this.textBoxFPGARateCorrectionOut_TextChanged);
            this.textBoxFPGARateCorrectionOut.Enter += new System.EventHandler(this.textBoxFPGARateCorrectionOut_Enter);
            this.textBoxFPGARateCorrectionOut.Leave += new System.EventHandler(this.textBoxFPGARateCorrectionOut_Leave);
            // 
            // textBoxFPGAExternOffsetCorrection
            // 
            this.textBoxFPGAExternOffsetCorrection.Location = new System.Drawing.Point(210, 404);
            this.textBoxFPGAExternOffsetCorrection.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAExternOffsetCorrection.Name = "textBoxFPGAExternOffsetCorrection";
            this.textBoxFPGAExternOffsetCorrection.TextChanged += new System.EventHandler(this.textBoxFPGAExternOffsetCorrection_TextChanged);
            this.textBoxFPGAExternOffsetCorrection.Enter += new System.EventHandler(this.textBoxFPGAExternOffsetCorrection_Enter);
            this.textBoxFPGAExternOffsetCorrection.Leave += new System.EventHandler(this.textBoxFPGAExternOffsetCorrection_Leave);
            // 
            // textBoxFPGAExternRateCorrection
            // 
            this.textBoxFPGAExternRateCorrection.Location = new System.Drawing.Point(610, 40);
            this.textBoxFPGAExternRateCorrection.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAExternRateCorrection.Name = "textBoxFPGAExternRateCorrection";
            this.textBoxFPGAExternRateCorrection.TextChanged += new System.EventHandler(this.textBoxFPGAExternRateCorrection_TextChanged);
            this.textBoxFPGAExternRateCorrection.Enter += new System.EventHandler(this.textBoxFPGAExternRateCorrection_Enter);
            this.textBoxFPGAExternRateCorrection.Leave += new System.EventHandler(this.textBoxFPGAExternRateCorrection_Leave);
            // 
            // textBoxFPGAClusterDriftDamping
            // 
            this.textBoxFPGAClusterDriftDamping.Location = new System.Drawing.Point(610, 68);
            this.textBoxFPGAClusterDriftDamping.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAClusterDriftDamping.Name = "textBoxFPGAClusterDriftDamping";
            this.textBoxFPGAClusterDriftDamping.TextChanged += new System.EventHandler(this.textBoxFPGAClusterDriftDamping_TextChanged);
            this.textBoxFPGAClusterDriftDamping.Enter += new System.EventHandler(this.textBoxFPGAClusterDriftDamping_Enter);
            this.textBoxFPGAClusterDriftDamping.Leave += new System.EventHandler(this.textBoxFPGAClusterDriftDamping_Leave);
            // 
            // textBoxFPGADecodingCorrection
            // 
            this.textBoxFPGADecodingCorrection.Location = new System.Drawing.Point(610, 96);
            this.textBoxFPGADecodingCorrection.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGADecodingCorrection.Name = "textBoxFPGADecodingCorrection";
            this.textBoxFPGADecodingCorrection.TextChanged += new System.EventHandler(this.textBoxFPGADecodingCorrection_TextChanged);
            this.textBoxFPGADecodingCorrection.Enter += new System.EventHandler(this.textBoxFPGADecodingCorrection_Enter);
            this.textBoxFPGADecodingCorrection.Leave += new System.EventHandler(this.textBoxFPGADecodingCorrection_Leave);
            // 
            // textBoxFPGAAcceptedStartupRange
            // 
            this.textBoxFPGAAcceptedStartupRange.Location = new System.Drawing.Point(610, 124);
            this.textBoxFPGAAcceptedStartupRange.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAAcceptedStartupRange.Name = "textBoxFPGAAcceptedStartupRange";
            this.textBoxFPGAAcceptedStartupRange.TextChanged += new System.EventHandler(this.textBoxFPGAAcceptedStartupRange_TextChanged);
            this.textBoxFPGAAcceptedStartupRange.Enter += new System.EventHandler(this.textBoxFPGAAcceptedStartupRange_Enter);
            this.textBoxFPGAAcceptedStartupRange.Leave += new System.EventHandler(this.textBoxFPGAAcceptedStartupRange_Leave);
            // 
            // textBoxFPGAMaxDrift
            // 
            this.textBoxFPGAMaxDrift.Location = new System.Drawing.Point(610, 152);
            this.textBoxFPGAMaxDrift.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGAMaxDrift.Name = "textBoxFPGAMaxDrift";
            this.textBoxFPGAMaxDrift.TextChanged += new System.EventHandler(this.textBoxFPGAMaxDrift_TextChanged);
            this.textBoxFPGAMaxDrift.Enter += new System.EventHandler(this.textBoxFPGAMaxDrift_Enter);
            this.textBoxFPGAMaxDrift.Leave += new System.EventHandler(this.textBoxFPGAMaxDrift_Leave);
            // 
            // textBoxFPGADelayCompensationA
            // 
            this.textBoxFPGADelayCompensationA.Location = new System.Drawing.Point(610, 180);
            this.textBoxFPGADelayCompensationA.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGADelayCompensationA.Name = "textBoxFPGADelayCompensationA";
            this.textBoxFPGADelayCompensationA.TextChanged += new System.EventHandler(this.textBoxFPGADelayCompensationA_TextChanged);
            this.textBoxFPGADelayCompensationA.Enter += new System.EventHandler(this.textBoxFPGADelayCompensationA_Enter);
            this.textBoxFPGADelayCompensationA.Leave += new System.EventHandler(this.textBoxFPGADelayCompensationA_Leave);
            // 
            // textBoxFPGADelayCompensationB
            // 
            this.textBoxFPGADelayCompensationB.Location = new System.Drawing.Point(610, 208);
            this.textBoxFPGADelayCompensationB.Size = new System.Drawing.Size(170, 20);
            this.textBoxFPGADelayCompensationB.Name = "textBoxFPGADelayCompensationB";
            this.textBoxFPGADelayCompensationB.TextChanged += new System.EventHandler(this.textBoxFPGADelayCompensationB_TextChanged);
            this.textBoxFPGADelayCompensationB.Enter += new System.EventHandler(this.textBoxFPGADelayCompensationB_Enter);
            this.textBoxFPGADelayCompensationB.Leave += new System.EventHandler(this.textBoxFPGADelayCompensationB_Leave);
            // 
            // labelSelectedFPGAController
            // 
            this.labelSelectedFPGAController.Location = new System.Drawing.Point(410, 236);
            this.labelSelectedFPGAController.AutoSize = true;
            this.labelSelectedFPGAController.Text = "FPGA Controller";
            this.labelSelectedFPGAController.Name = "labelSelectedFPGAController";
            // 
            // panelECUs
            // 
            this.panelECUs.AutoScroll = true;
            this.panelECUs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelECUs.Controls.Add(this.label80);
            this.panelECUs.Controls.Add(this.label81);
            this.panelECUs.Controls.Add(this.textBoxECUMicroPerCycle);
            this.panelECUs.Controls.Add(this.label82);
            this.panelECUs.Controls.Add(this.textBoxECUAllowPassiveToActive);
            this.panelECUs.Controls.Add(this.label83);
            this.panelECUs.Controls.Add(this.textBoxECUListenTimeout);
            this.panelECUs.Controls.Add(this.label84);
            this.panelECUs.Controls.Add(this.textBoxECUWakeupPattern);
            this.panelECUs.Controls.Add(this.label85);
            this.panelECUs.Controls.Add(this.textBoxECULatestTx);
            this.panelECUs.Controls.Add(this.label86);
            this.panelECUs.Controls.Add(this.textBoxECUMicroInitialOffsetA);
            this.panelECUs.Controls.Add(this.label87);
            this.panelECUs.Controls.Add(this.textBoxECUMicroInitialOffsetB);
            this.panelECUs.Controls.Add(this.label88);
            this.panelECUs.Controls.Add(this.textBoxECUMacroInitialOffsetA);
            this.panelECUs.Controls.Add(this.label89);
            this.panelECUs.Controls.Add(this.textBoxECUMacroInitialOffsetB);
            this.panelECUs.Controls.Add(this.label90);
            this.panelECUs.Controls.Add(this.textBoxECUOffsetCorrectionOut);
            this.panelECUs.Controls.Add(this.label91);
            this.panelECUs.Controls.Add(this.textBoxECURateCorrectionOut);
            this.panelECUs.Controls.Add(this.label92);
            this.panelECUs.Controls.Add(this.textBoxECUExternOffsetCorrection);
            this.panelECUs.Controls.Add(this.label93);
            this.panelECUs.Controls.Add(this.textBoxECUExternRateCorrection);
            this.panelECUs.Controls.Add(this.label94);
            this.panelECUs.Controls.Add(this.textBoxECUClusterDriftDamping);
            this.panelECUs.Controls.Add(this.label95);
            this.panelECUs.Controls.Add(this.textBoxECUDecodingCorrection);
            this.panelECUs.Controls.Add(this.label96);
            this.panelECUs.Controls.Add(this.textBoxECUAcceptedStartupRange);
            this.panelECUs.Controls.Add(this.label97);
            this.panelECUs.Controls.Add(this.textBoxECUMaxDrift);
            this.panelECUs.Controls.Add(this.label98);
            this.panelECUs.Controls.Add(this.textBoxECUDelayCompensationA);
            this.panelECUs.Controls.Add(this.label99);
            this.panelECUs.Controls.Add(this.textBoxECUDelayCompensationB);
            this.panelECUs.Name = "panelECUs";
            // 
            // textBoxECUMicroPerCycle
            // 
            this.textBoxECUMicroPerCycle.Location = new System.Drawing.Point(210, 40);
            this.textBoxECUMicroPerCycle.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUMicroPerCycle.Name = "textBoxECUMicroPerCycle";
            this.textBoxECUMicroPerCycle.TextChanged += new System.EventHandler(this.textBoxECUMicroPerCycle_TextChanged);
            this.textBoxECUMicroPerCycle.Enter += new System.EventHandler(this.textBoxECUMicroPerCycle_Enter);
            this.textBoxECUMicroPerCycle.Leave += new System.EventHandler(this.textBoxECUMicroPerCycle_Leave);
            // 
            // textBoxECUAllowPassiveToActive
            // 
            this.textBoxECUAllowPassiveToActive.Location = new System.Drawing.Point(210, 68);
            this.textBoxECUAllowPassiveToActive.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUAllowPassiveToActive.Name = "textBoxECUAllowPassiveToActive";
            this.textBoxECUAllowPassiveToActive.TextChanged += new System.EventHandler(this.textBoxECUAllowPassiveToActive_TextChanged);
            this.textBoxECUAllowPassiveToActive.Enter += new System.EventHandler(this.textBoxECUAllowPassiveToActive_Enter);
            this.textBoxECUAllowPassiveToActive.Leave += new System.EventHandler(this.textBoxECUAllowPassiveToActive_Leave);
            this.textBoxECUAllowPassiveToActive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxECUAllowPassiveToActive_MouseClick);
            // 
            // textBoxECUListenTimeout
            // 
            this.textBoxECUListenTimeout.Location = new System.Drawing.Point(210, 96);
            this.textBoxECUListenTimeout.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUListenTimeout.Name = "textBoxECUListenTimeout";
            this.textBoxECUListenTimeout.TextChanged += new System.EventHandler(this.textBoxECUListenTimeout_TextChanged);
            this.textBoxECUListenTimeout.Enter += new System.EventHandler(this.textBoxECUListenTimeout_Enter);
            this.textBoxECUListenTimeout.Leave += new System.EventHandler(this.textBoxECUListenTimeout_Leave);
            this.textBoxECUListenTimeout.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxECUListenTimeout_MouseClick);
            // 
            // textBoxECUWakeupPattern
            // 
            this.textBoxECUWakeupPattern.Location = new System.Drawing.Point(210, 124);
            this.textBoxECUWakeupPattern.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUWakeupPattern.Name = "textBoxECUWakeupPattern";
            this.textBoxECUWakeupPattern.TextChanged += new System.EventHandler(this.textBoxECUWakeupPattern_TextChanged);
            this.textBoxECUWakeupPattern.Enter += new System.EventHandler(this.textBoxECUWakeupPattern_Enter);
            this.textBoxECUWakeupPattern.Leave += new System.EventHandler(this.textBoxECUWakeupPattern_Leave);
            // 
            // textBoxECULatestTx
            // 
            this.textBoxECULatestTx.Location = new System.Drawing.Point(210, 152);
            this.textBoxECULatestTx.Size = new System.Drawing.Size(170, 20);
            this.textBoxECULatestTx.Name = "textBoxECULatestTx";
            this.textBoxECULatestTx.TextChanged += new System.EventHandler(this.textBoxECULatestTx_TextChanged);
            this.textBoxECULatestTx.Enter += new System.EventHandler(this.textBoxECULatestTx_Enter);
            this.textBoxECULatestTx.Leave += new System.EventHandler(this.textBoxECULatestTx_Leave);
            // 
            // textBoxECUMicroInitialOffsetA
            // 
            this.textBoxECUMicroInitialOffsetA.Location = new System.Drawing.Point(210, 180);
            this.textBoxECUMicroInitialOffsetA.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUMicroInitialOffsetA.Name = "textBoxECUMicroInitialOffsetA";
            this.textBoxECUMicroInitialOffsetA.TextChanged += new System.EventHandler(this.textBoxECUMicroInitialOffsetA_TextChanged);
            this.textBoxECUMicroInitialOffsetA.Enter += new System.EventHandler(this.textBoxECUMicroInitialOffsetA_Enter);
            this.textBoxECUMicroInitialOffsetA.Leave += new System.EventHandler(this.textBoxECUMicroInitialOffsetA_Leave);
            this.textBoxECUMicroInitialOffsetA.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxECUMicroInitialOffsetA_MouseClick);
            // 
            // textBoxECUMicroInitialOffsetB
            // 
            this.textBoxECUMicroInitialOffsetB.Location = new System.Drawing.Point(210, 208);
            this.textBoxECUMicroInitialOffsetB.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUMicroInitialOffsetB.Name = "textBoxECUMicroInitialOffsetB";
            this.textBoxECUMicroInitialOffsetB.TextChanged += new System.EventHandler(this.textBoxECUMicroInitialOffsetB_TextChanged);
            this.textBoxECUMicroInitialOffsetB.Enter += new System.EventHandler(this.textBoxECUMicroInitialOffsetB_Enter);
            this.textBoxECUMicroInitialOffsetB.Leave += new System.EventHandler(this.textBoxECUMicroInitialOffsetB_Leave);
            this.textBoxECUMicroInitialOffsetB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxECUMicroInitialOffsetB_MouseClick);
            // 
            // textBoxECUMacroInitialOffsetA
            // 
            this.textBoxECUMacroInitialOffsetA.Location = new System.Drawing.Point(210, 236);
            this.textBoxECUMacroInitialOffsetA.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUMacroInitialOffsetA.Name = "textBoxECUMacroInitialOffsetA";
            this.textBoxECUMacroInitialOffsetA.TextChanged += new System.EventHandler(this.textBoxECUMacroInitialOffsetA_TextChanged);
            this.textBoxECUMacroInitialOffsetA.Enter += new System.EventHandler(this.textBoxECUMacroInitialOffsetA_Enter);
            this.textBoxECUMacroInitialOffsetA.Leave += new System.EventHandler(this.textBoxECUMacroInitialOffsetA_Leave);
            // 
            // textBoxECUMacroInitialOffsetB
            // 
            this.textBoxECUMacroInitialOffsetB.Location = new System.Drawing.Point(210, 264);
            this.textBoxECUMacroInitialOffsetB.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUMacroInitialOffsetB.Name = "textBoxECUMacroInitialOffsetB";
            this.textBoxECUMacroInitialOffsetB.TextChanged += new System.EventHandler(this.textBoxECUMacroInitialOffsetB_TextChanged);
            this.textBoxECUMacroInitialOffsetB.Enter += new System.EventHandler(this.textBoxECUMacroInitialOffsetB_Enter);
            this.textBoxECUMacroInitialOffsetB.Leave += new System.EventHandler(this.textBoxECUMacroInitialOffsetB_Leave);
            // 
            // textBoxECUOffsetCorrectionOut
            // 
            this.textBoxECUOffsetCorrectionOut.Location = new System.Drawing.Point(210, 292);
            this.textBoxECUOffsetCorrectionOut.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUOffsetCorrectionOut.Name = "textBoxECUOffsetCorrectionOut";
            this.textBoxECUOffsetCorrectionOut.TextChanged += new System.EventHandler(this.textBoxECUOffsetCorrectionOut_TextChanged);
            this.textBoxECUOffsetCorrectionOut.Enter += new System.EventHandler(this.textBoxECUOffsetCorrectionOut_Enter);
            this.textBoxECUOffsetCorrectionOut.Leave += new System.EventHandler(this.textBoxECUOffsetCorrectionOut_Leave);
            // 
            // textBoxECURateCorrectionOut
            // 
            this.textBoxECURateCorrectionOut.Location = new System.Drawing.Point(210, 320);
            this.textBoxECURateCorrectionOut.Size = new System.Drawing.Size(170, 20);
            this.textBoxECURateCorrectionOut.Name = "textBoxECURateCorrectionOut";
            this.textBoxECURateCorrectionOut.TextChanged += new System.EventHandler(this.textBoxECURateCorrectionOut_TextChanged);
            this.textBoxECURateCorrectionOut.Enter += new System.EventHandler(this.textBoxECURateCorrectionOut_Enter);
            this.textBoxECURateCorrectionOut.Leave += new System.EventHandler(this.textBoxECURateCorrectionOut_Leave);
            // 
            // textBoxECUExternOffsetCorrection
            // 
            this.textBoxECUExternOffsetCorrection.Location = new System.Drawing.Point(210, 348);
            this.textBoxECUExternOffsetCorrection.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUExternOffsetCorrection.Name = "textBoxECUExternOffsetCorrection";
            this.textBoxECUExternOffsetCorrection.TextChanged += new System.EventHandler(this.textBoxECUExternOffsetCorrection_TextChanged);
            this.textBoxECUExternOffsetCorrection.Enter += new System.EventHandler(this.textBoxECUExternOffsetCorrection_Enter);
            this.textBoxECUExternOffsetCorrection.Leave += new System.EventHandler(this.textBoxECUExternOffsetCorrection_Leave);
            // 
            // textBoxECUExternRateCorrection
            // 
            this.textBoxECUExternRateCorrection.Location = new System.Drawing.Point(210, 376);
            this.textBoxECUExternRateCorrection.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUExternRateCorrection.Name = "textBoxECUExternRateCorrection";
            this.textBoxECUExternRateCorrection.TextChanged += new System.EventHandler(this.textBoxECUExternRateCorrection_TextChanged);
            this.textBoxECUExternRateCorrection.Enter += new System.EventHandler(this.textBoxECUExternRateCorrection_Enter);
            this.textBoxECUExternRateCorrection.Leave += new System.EventHandler(this.textBoxECUExternRateCorrection_Leave);
            // 
            // textBoxECUClusterDriftDamping
            // 
            this.textBoxECUClusterDriftDamping.Location = new System.Drawing.Point(210, 404);
            this.textBoxECUClusterDriftDamping.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUClusterDriftDamping.Name = "textBoxECUClusterDriftDamping";
            this.textBoxECUClusterDriftDamping.TextChanged += new System.EventHandler(this.textBoxECUClusterDriftDamping_TextChanged);
            this.textBoxECUClusterDriftDamping.Enter += new System.EventHandler(this.textBoxECUClusterDriftDamping_Enter);
            this.textBoxECUClusterDriftDamping.Leave += new System.EventHandler(this.textBoxECUClusterDriftDamping_Leave);
            // 
            // textBoxECUDecodingCorrection
            // 
            this.textBoxECUDecodingCorrection.Location = new System.Drawing.Point(610, 40);
            this.textBoxECUDecodingCorrection.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUDecodingCorrection.Name = "textBoxECUDecodingCorrection";
            this.textBoxECUDecodingCorrection.TextChanged += new System.EventHandler(this.textBoxECUDecodingCorrection_TextChanged);
            this.textBoxECUDecodingCorrection.Enter += new System.EventHandler(this.textBoxECUDecodingCorrection_Enter);
            this.textBoxECUDecodingCorrection.Leave += new System.EventHandler(this.textBoxECUDecodingCorrection_Leave);
            // 
            // textBoxECUAcceptedStartupRange
            // 
            this.textBoxECUAcceptedStartupRange.Location = new System.Drawing.Point(610, 68);
            this.textBoxECUAcceptedStartupRange.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUAcceptedStartupRange.Name = "textBoxECUAcceptedStartupRange";
            this.textBoxECUAcceptedStartupRange.TextChanged += new System.EventHandler(this.textBoxECUAcceptedStartupRange_TextChanged);
            this.textBoxECUAcceptedStartupRange.Enter += new System.EventHandler(this.textBoxECUAcceptedStartupRange_Enter);
            this.textBoxECUAcceptedStartupRange.Leave += new System.EventHandler(this.textBoxECUAcceptedStartupRange_Leave);
            // 
            // textBoxECUMaxDrift
            // 
            this.textBoxECUMaxDrift.Location = new System.Drawing.Point(610, 96);
            this.textBoxECUMaxDrift.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUMaxDrift.Name = "textBoxECUMaxDrift";
            this.textBoxECUMaxDrift.TextChanged += new System.EventHandler(this.textBoxECUMaxDrift_TextChanged);
            this.textBoxECUMaxDrift.Enter += new System.EventHandler(this.textBoxECUMaxDrift_Enter);
            this.textBoxECUMaxDrift.Leave += new System.EventHandler(this.textBoxECUMaxDrift_Leave);
            // 
            // textBoxECUDelayCompensationA
            // 
            this.textBoxECUDelayCompensationA.Location = new System.Drawing.Point(610, 124);
            this.textBoxECUDelayCompensationA.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUDelayCompensationA.Name = "textBoxECUDelayCompensationA";
            this.textBoxECUDelayCompensationA.TextChanged += new System.EventHandler(this.textBoxECUDelayCompensationA_TextChanged);
            this.textBoxECUDelayCompensationA.Enter += new System.EventHandler(this.textBoxECUDelayCompensationA_Enter);
            this.textBoxECUDelayCompensationA.Leave += new System.EventHandler(this.textBoxECUDelayCompensationA_Leave);
            // 
            // textBoxECUDelayCompensationB
            // 
            this.textBoxECUDelayCompensationB.Location = new System.Drawing.Point(610, 152);
            this.textBoxECUDelayCompensationB.Size = new System.Drawing.Size(170, 20);
            this.textBoxECUDelayCompensationB.Name = "textBoxECUDelayCompensationB";
            this.textBoxECUDelayCompensationB.TextChanged += new System.EventHandler(this.textBoxECUDelayCompensationB_TextChanged);
            this.textBoxECUDelayCompensationB.Enter += new System.EventHandler(this.textBoxECUDelayCompensationB_Enter);
            this.textBoxECUDelayCompensationB.Leave += new System.EventHandler(this.textBoxECUDelayCompensationB_Leave);
            // 
            // panelFrame
            // 
            this.panelFrame.AutoScroll = true;
            this.panelFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFrame.Controls.Add(this.label100);
            this.panelFrame.Controls.Add(this.label101);
            this.panelFrame.Controls.Add(this.textBoxFrameShortName);
            this.panelFrame.Controls.Add(this.label102);
            this.panelFrame.Controls.Add(this.textBoxFrameFrameType);
            this.panelFrame.Controls.Add(this.label103);
            this.panelFrame.Controls.Add(this.textBoxFrameByteLength);
            this.panelFrame.Controls.Add(this.label104);
            this.panelFrame.Controls.Add(this.textBoxFrameSlotID);
            this.panelFrame.Controls.Add(this.label105);
            this.panelFrame.Controls.Add(this.textBoxFrameSourceECU);
            this.panelFrame.Controls.Add(this.label106);
            this.panelFrame.Controls.Add(this.textBoxFrameCyclePeriod);
            this.panelFrame.Controls.Add(this.label107);
            this.panelFrame.Controls.Add(this.textBoxFrameBaseCycle);
            this.panelFrame.Controls.Add(this.checkBoxMonitored);
            this.panelFrame.Controls.Add(this.label108);
            this.panelFrame.Controls.Add(this.comboBoxFrameChannel);
            this.panelFrame.Controls.Add(this.dataGridViewFrameSignals);
            this.panelFrame.Name = "panelFrame";
            // 
            // textBoxFrameShortName
            // 
            this.textBoxFrameShortName.Location = new System.Drawing.Point(210, 40);
            this.textBoxFrameShortName.Size = new System.Drawing.Size(170, 20);
            this.textBoxFrameShortName.Name = "textBoxFrameShortName";
            this.textBoxFrameShortName.Enter += new System.EventHandler(this.textBoxFrameShortName_Enter);
            this.textBoxFrameShortName.Leave += new System.EventHandler(this.textBoxFrameShortName_Leave);
            this.textBoxFrameShortName.TextChanged += new System.EventHandler(this.textBoxFrameShortName_TextChanged);
            // 
            // textBoxFrameFrameType
            // 
            this.textBoxFrameFrameType.Location = new System.Drawing.Point(210, 68);
            this.textBoxFrameFrameType.Size = new System.Drawing.Size(170, 20);
            this.textBoxFrameFrameType.Name = "textBoxFrameFrameType";
            this.textBoxFrameFrameType.Enter += new System.EventHandler(this.textBoxFrameFrameType_Enter);
            this.textBoxFrameFrameType.Leave += new System.EventHandler(this.textBoxFrameFrameType_Leave);
            this.textBoxFrameFrameType.TextChanged += new System.EventHandler(this.textBoxFrameFrameType_TextChanged);
            // 
            // textBoxFrameByteLength
            // 
            this.textBoxFrameByteLength.Location = new System.Drawing.Point(210, 96);
            this.textBoxFrameByteLength.Size = new System.Drawing.Size(170, 20);
            this.textBoxFrameByteLength.Name = "textBoxFrameByteLength";
            this.textBoxFrameByteLength.Enter += new System.EventHandler(this.textBoxFrameByteLength_Enter);
            this.textBoxFrameByteLength.Leave += new System.EventHandler(this.textBoxFrameByteLength_Leave);
            this.textBoxFrameByteLength.TextChanged += new System.EventHandler(this.textBoxFrameByteLength_TextChanged);
            // 
            // textBoxFrameSlotID
            // 
            this.textBoxFrameSlotID.Location = new System.Drawing.Point(210, 124);
            this.textBoxFrameSlotID.Size = new System.Drawing.Size(170, 20);
            this.textBoxFrameSlotID.Name = "textBoxFrameSlotID";
            this.textBoxFrameSlotID.Enter += new System.EventHandler(this.textBoxFrameSlotID_Enter);
            this.textBoxFrameSlotID.Leave += new System.EventHandler(this.textBoxFrameSlotID_Leave);
            this.textBoxFrameSlotID.TextChanged += new System.EventHandler(this.textBoxFrameSlotID_TextChanged);
            // 
            // textBoxFrameSourceECU
            // 
            this.textBoxFrameSourceECU.Location = new System.Drawing.Point(210, 152);
            this.textBoxFrameSourceECU.Size = new System.Drawing.Size(170, 20);
            this.textBoxFrameSourceECU.Name = "textBoxFrameSourceECU";
            this.textBoxFrameSourceECU.Enter += new System.EventHandler(this.textBoxFrameSourceECU_Enter);
            this.textBoxFrameSourceECU.Leave += new System.EventHandler(this.textBoxFrameSourceECU_Leave);
            this.textBoxFrameSourceECU.TextChanged += new System.EventHandler(this.textBoxFrameSourceECU_TextChanged);
            // 
            // textBoxFrameCyclePeriod
            // 
            this.textBoxFrameCyclePeriod.Location = new System.Drawing.Point(210, 180);
            this.textBoxFrameCyclePeriod.Size = new System.Drawing.Size(170, 20);
            this.textBoxFrameCyclePeriod.Name = "textBoxFrameCyclePeriod";
            this.textBoxFrameCyclePeriod.Enter += new System.EventHandler(this.textBoxFrameCyclePeriod_Enter);
            this.textBoxFrameCyclePeriod.Leave += new System.EventHandler(this.textBoxFrameCyclePeriod_Leave);
            this.textBoxFrameCyclePeriod.TextChanged += new System.EventHandler(this.textBoxFrameCyclePeriod_TextChanged);
            // 
            // textBoxFrameBaseCycle
            // 
            this.textBoxFrameBaseCycle.Location = new System.Drawing.Point(210, 208);
            this.textBoxFrameBaseCycle.Size = new System.Drawing.Size(170, 20);
            this.textBoxFrameBaseCycle.Name = "textBoxFrameBaseCycle";
            this.textBoxFrameBaseCycle.Enter += new System.EventHandler(this.textBoxFrameBaseCycle_Enter);
            this.textBoxFrameBaseCycle.Leave += new System.EventHandler(this.textBoxFrameBaseCycle_Leave);
            this.textBoxFrameBaseCycle.TextChanged += new System.EventHandler(this.textBoxFrameBaseCycle_TextChanged);
            // 
            // checkBoxMonitored
            // 
            this.checkBoxMonitored.Location = new System.Drawing.Point(210, 236);
            this.checkBoxMonitored.AutoSize = true;
            this.checkBoxMonitored.Text = "Monitored";
            this.checkBoxMonitored.Name = "checkBoxMonitored";
            this.checkBoxMonitored.Enter += new System.EventHandler(this.checkBoxMonitored_Enter);
            this.checkBoxMonitored.Leave += new System.EventHandler(this.checkBoxMonitored_Leave);
            this.checkBoxMonitored.CheckedChanged += new System.EventHandler(this.checkBoxMonitored_CheckedChanged);
            // 
            // comboBoxFrameChannel
            // 
            this.comboBoxFrameChannel.Location = new System.Drawing.Point(210, 264);
            this.comboBoxFrameChannel.Size = new System.Drawing.Size(170, 21);
            this.comboBoxFrameChannel.FormattingEnabled = true;
            this.comboBoxFrameChannel.Items.AddRange(new object[] {
            "A",
            "B",
            "Both"});
            this.comboBoxFrameChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrameChannel.Name = "comboBoxFrameChannel";
            this.comboBoxFrameChannel.Enter += new System.EventHandler(this.comboBoxFrameChannel_Enter);
            this.comboBoxFrameChannel.Leave += new System.EventHandler(this.comboBoxFrameChannel_Leave);
            this.comboBoxFrameChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxFrameChannel_SelectedIndexChanged);
            // 
            // dataGridViewFrameSignals
            // 
            this.dataGridViewFrameSignals.Location = new System.Drawing.Point(10, 302);
            this.dataGridViewFrameSignals.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewFrameSignals.AllowUserToAddRows = false;
            this.dataGridViewFrameSignals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFrameSignals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dataGridViewFrameSignals.ReadOnly = true;
            this.dataGridViewFrameSignals.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFrameSignals.Name = "dataGridViewFrameSignals";
            this.dataGridViewFrameSignals.Enter += new System.EventHandler(this.dataGridViewFrameSignals_Enter);
            this.dataGridViewFrameSignals.Leave += new System.EventHandler(this.dataGridViewFrameSignals_Leave);
            // 
            // panelSignal
            // 
            this.panelSignal.AutoScroll = true;
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSignal.Controls.Add(this.label109);
            this.panelSignal.Controls.Add(this.label110);
            this.panelSignal.Controls.Add(this.textBoxSignalShortName);
            this.panelSignal.Controls.Add(this.label111);
            this.panelSignal.Controls.Add(this.textBoxSignalBitLength);
            this.panelSignal.Controls.Add(this.label112);
            this.panelSignal.Controls.Add(this.textBoxSignalBitPosition);
            this.panelSignal.Controls.Add(this.label113);
            this.panelSignal.Controls.Add(this.textBoxSignalCoding);
            this.panelSignal.Controls.Add(this.label114);
            this.panelSignal.Controls.Add(this.comboBoxSignalSourceFrames);
            this.panelSignal.Name = "panelSignal";
            // 
            // textBoxSignalShortName
            // 
            this.textBoxSignalShortName.Location = new System.Drawing.Point(210, 40);
            this.textBoxSignalShortName.Size = new System.Drawing.Size(170, 20);
            this.textBoxSignalShortName.Name = "textBoxSignalShortName";
            this.textBoxSignalShortName.TextChanged += new System.EventHandler(this.textBoxSignalShortName_TextChanged);
            this.textBoxSignalShortName.Enter += new System.EventHandler(this.textBoxSignalShortName_Enter);
            this.textBoxSignalShortName.Leave += new System.EventHandler(this.textBoxSignalShortName_Leave);
            // 
            // textBoxSignalBitLength
            // 
            this.textBoxSignalBitLength.Location = new System.Drawing.Point(210, 68);
            this.textBoxSignalBitLength.Size = new System.Drawing.Size(170, 20);
            this.textBoxSignalBitLength.Name = "textBoxSignalBitLength";
            this.textBoxSignalBitLength.Enter += new System.EventHandler(this.textBoxSignalBitLength_Enter);
            this.textBoxSignalBitLength.Leave += new System.EventHandler(this.textBoxSignalBitLength_Leave);
            this.textBoxSignalBitLength.TextChanged += new System.EventHandler(this.textBoxSignalBitLength_TextChanged);
            // 
            // textBoxSignalBitPosition
            // 
            this.textBoxSignalBitPosition.Location = new System.Drawing.Point(210, 96);
            this.textBoxSignalBitPosition.Size = new System.Drawing.Size(170, 20);
            this.textBoxSignalBitPosition.Name = "textBoxSignalBitPosition";
            this.textBoxSignalBitPosition.Enter += new System.EventHandler(this.textBoxSignalBitPosition_Enter);
            this.textBoxSignalBitPosition.Leave += new System.EventHandler(this.textBoxSignalBitPosition_Leave);
            this.textBoxSignalBitPosition.TextChanged += new System.EventHandler(this.textBoxSignalBitPosition_TextChanged);
            // 
            // textBoxSignalCoding
            // 
            this.textBoxSignalCoding.Location = new System.Drawing.Point(210, 124);
            this.textBoxSignalCoding.Size = new System.Drawing.Size(170, 20);
            this.textBoxSignalCoding.Name = "textBoxSignalCoding";
            this.textBoxSignalCoding.Enter += new System.EventHandler(this.textBoxSignalCoding_Enter);
            this.textBoxSignalCoding.Leave += new System.EventHandler(this.textBoxSignalCoding_Leave);
            this.textBoxSignalCoding.TextChanged += new System.EventHandler(this.textBoxSignalCoding_TextChanged);
            // 
            // comboBoxSignalSourceFrames
            // 
            this.comboBoxSignalSourceFrames.Location = new System.Drawing.Point(210, 152);
            this.comboBoxSignalSourceFrames.Size = new System.Drawing.Size(170, 21);
            this.comboBoxSignalSourceFrames.Name = "comboBoxSignalSourceFrames";
            // 
            // dataGridViewTransmitFrames
            // 
            this.dataGridViewTransmitFrames.AllowUserToAddRows = false;
            this.dataGridViewTransmitFrames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTransmitFrames.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15});
            this.dataGridViewTransmitFrames.ReadOnly = true;
            this.dataGridViewTransmitFrames.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTransmitFrames.Location = new System.Drawing.Point(10, 10);
            this.dataGridViewTransmitFrames.Size = new System.Drawing.Size(1140, 300);
            this.dataGridViewTransmitFrames.Name = "dataGridViewTransmitFrames";
            this.dataGridViewTransmitFrames.SelectionChanged += new System.EventHandler(this.dataGridViewTransmitFrames_SelectionChanged);
            // 
            // buttonEditorCopy
            // 
            this.buttonEditorCopy.Location = new System.Drawing.Point(10, 320);
            this.buttonEditorCopy.Size = new System.Drawing.Size(120, 25);
            this.buttonEditorCopy.Text = "Copy from DB";
            this.buttonEditorCopy.UseVisualStyleBackColor = true;
            this.buttonEditorCopy.Name = "buttonEditorCopy";
            this.buttonEditorCopy.Click += new System.EventHandler(this.buttonEditorCopy_Click);
            // 
            // buttonEditorAddMCU
            // 
            this.buttonEditorAddMCU.Location = new System.Drawing.Point(140, 320);
            this.buttonEditorAddMCU.Size = new System.Drawing.Size(120, 25);
            this.buttonEditorAddMCU.Text = "Add MCU Frame";
            this.buttonEditorAddMCU.UseVisualStyleBackColor = true;
            this.buttonEditorAddMCU.Name = "buttonEditorAddMCU";
            this.buttonEditorAddMCU.Click += new System.EventHandler(this.buttonEditorAddMCU_Click);
            // 
            // buttonEditorAddFPGA
            // 
            this.buttonEditorAddFPGA.Location = new System.Drawing.Point(270, 320);
            this.buttonEditorAddFPGA.Size = new System.Drawing.Size(120, 25);
            this.buttonEditorAddFPGA.Text = "Add FPGA Frame";
            this.buttonEditorAddFPGA.UseVisualStyleBackColor = true;
            this.buttonEditorAddFPGA.Name = "buttonEditorAddFPGA";
            this.buttonEditorAddFPGA.Click += new System.EventHandler(this.buttonEditorAddFPGA_Click);
            // 
            // buttonEditorDelete
            // 
            this.buttonEditorDelete.Location = new System.Drawing.Point(400, 320);
            this.buttonEditorDelete.Size = new System.Drawing.Size(120, 25);
            this.buttonEditorDelete.Text = "Delete";
            this.buttonEditorDelete.UseVisualStyleBackColor = true;
            this.buttonEditorDelete.Name = "buttonEditorDelete";
            this.buttonEditorDelete.Click += new System.EventHandler(this.buttonEditorDelete_Click);
            // 
            // panelEditorMCU
            // 
            this.panelEditorMCU.Location = new System.Drawing.Point(10, 355);
            this.panelEditorMCU.Size = new System.Drawing.Size(1140, 330);
            this.panelEditorMCU.Visible = false;
            this.panelEditorMCU.Controls.Add(this.label115);
            this.panelEditorMCU.Controls.Add(this.label116);
            this.panelEditorMCU.Controls.Add(this.textBoxEditorMCUSlotId);
            this.panelEditorMCU.Controls.Add(this.label117);
            this.panelEditorMCU.Controls.Add(this.textBoxEditorMCUFrameName);
            this.panelEditorMCU.Controls.Add(this.labelEditorMCUBaseCycle);
            this.panelEditorMCU.Controls.Add(this.textBoxEditorMCUBaseCycle);
            this.panelEditorMCU.Controls.Add(this.label118);
            this.panelEditorMCU.Controls.Add(this.textBoxEditorMCUDynamic);
            this.panelEditorMCU.Controls.Add(this.label119);
            this.panelEditorMCU.Controls.Add(this.textBoxEditorMCULength);
            this.panelEditorMCU.Controls.Add(this.label120);
            this.panelEditorMCU.Controls.Add(this.textBoxEditorMCUData);
            this.panelEditorMCU.Controls.Add(this.labelEditorMCUCyclePeriod);
            this.panelEditorMCU.Controls.Add(this.comboBoxEditorMCUCyclePeriod);
            this.panelEditorMCU.Controls.Add(this.label121);
            this.panelEditorMCU.Controls.Add(this.comboBoxEditorMCUStartupSync);
            this.panelEditorMCU.Controls.Add(this.label122);
            this.panelEditorMCU.Controls.Add(this.comboBoxEditorMCUChannel);
            this.panelEditorMCU.Controls.Add(this.radioButtonContinuous);
            this.panelEditorMCU.Controls.Add(this.radioButtonOneShot);
            this.panelEditorMCU.Name = "panelEditorMCU";
            // 
            // textBoxEditorMCUSlotId
            // 
            this.textBoxEditorMCUSlotId.Location = new System.Drawing.Point(160, 40);
            this.textBoxEditorMCUSlotId.Size = new System.Drawing.Size(200, 20);
            this.textBoxEditorMCUSlotId.Name = "textBoxEditorMCUSlotId";
            this.textBoxEditorMCUSlotId.Validated += new System.EventHandler(this.textBoxEditorMCUSlotId_Validated);
            this.textBoxEditorMCUSlotId.Enter += new System.EventHandler(this.textBoxEditorMCUSlotId_Enter);
            this.textBoxEditorMCUSlotId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEditorMCUSlotId_KeyPress);
            // 
            // textBoxEditorMCUFrameName
            // 
            this.textBoxEditorMCUFrameName.Location = new System.Drawing.Point(160, 68);
            this.textBoxEditorMCUFrameName.Size = new System.Drawing.Size(200, 20);
            this.textBoxEditorMCUFrameName.Name = "textBoxEditorMCUFrameName";
            this.textBoxEditorMCUFrameName.Validated += new System.EventHandler(this.textBoxEditorMCUFrameName_Validated);
            this.textBoxEditorMCUFrameName.Enter += new System.EventHandler(this.textBoxEditorMCUFrameName_Enter);
            this.textBoxEditorMCUFrameName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEditorMCUFrameName_KeyPress);
            // 
            // textBoxEditorMCUBaseCycle
            // 
            this.textBoxEditorMCUBaseCycle.Location = new System.Drawing.Point(160, 96);
            this.textBoxEditorMCUBaseCycle.Size = new System.Drawing.Size(200, 20);
            this.textBoxEditorMCUBaseCycle.Name = "textBoxEditorMCUBaseCycle";
            this.textBoxEditorMCUBaseCycle.Validated += new System.EventHandler(this.textBoxEditorMCUBaseCycle_Validated);
            this.textBoxEditorMCUBaseCycle.Enter += new System.EventHandler(this.textBoxEditorMCUBaseCycle_Enter);
            this.textBoxEditorMCUBaseCycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEditorMCUBaseCycle_KeyPress);
            // 
            // textBoxEditorMCUDynamic
            // 
            this.textBoxEditorMCUDynamic.Location = new System.Drawing.Point(160, 124);
            this.textBoxEditorMCUDynamic.Size = new System.Drawing.Size(200, 20);
            this.textBoxEditorMCUDynamic.ReadOnly = true;
            this.textBoxEditorMCUDynamic.Name = "textBoxEditorMCUDynamic";
            // 
            // textBoxEditorMCULength
            // 
            this.textBoxEditorMCULength.Location = new System.Drawing.Point(160, 152);
            this.textBoxEditorMCULength.Size = new System.Drawing.Size(200, 20);
            this.textBoxEditorMCULength.Name = "textBoxEditorMCULength";
            this.textBoxEditorMCULength.Validated += new System.EventHandler(this.textBoxEditorMCULength_Validated);
            this.textBoxEditorMCULength.Enter += new System.EventHandler(this.textBoxEditorMCULength_Enter);
            this.textBoxEditorMCULength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEditorMCULength_KeyPress);
            // 
            // textBoxEditorMCUData
            // 
            this.textBoxEditorMCUData.Location = new System.Drawing.Point(540, 40);
            this.textBoxEditorMCUData.Size = new System.Drawing.Size(200, 20);
            this.textBoxEditorMCUData.Name = "textBoxEditorMCUData";
            this.textBoxEditorMCUData.Validated += new System.EventHandler(this.textBoxEditorMCUData_Validated);
            this.textBoxEditorMCUData.Enter += new System.EventHandler(this.textBoxEditorMCUData_Enter);
            this.textBoxEditorMCUData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEditorMCUData_KeyPress);
            // 
            // comboBoxEditorMCUCyclePeriod
            // 
            this.comboBoxEditorMCUCyclePeriod.Location = new System.Drawing.Point(540, 68);
            this.comboBoxEditorMCUCyclePeriod.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEditorMCUCyclePeriod.FormattingEnabled = true;
            this.comboBoxEditorMCUCyclePeriod.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64"});
            this.comboBoxEditorMCUCyclePeriod.Name = "comboBoxEditorMCUCyclePeriod";
            this.comboBoxEditorMCUCyclePeriod.Validated += new System.EventHandler(this.comboBoxEditorMCUCyclePeriod_Validated);
            this.comboBoxEditorMCUCyclePeriod.Enter += new System.EventHandler(this.comboBoxEditorMCUCyclePeriod_Enter);
            this.comboBoxEditorMCUCyclePeriod.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditorMCUCyclePeriod_SelectedIndexChanged);
            // 
            // comboBoxEditorMCUStartupSync
            // 
            this.comboBoxEditorMCUStartupSync.Location = new System.Drawing.Point(540, 96);
            this.comboBoxEditorMCUStartupSync.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEditorMCUStartupSync.FormattingEnabled = true;
            this.comboBoxEditorMCUStartupSync.Items.AddRange(new object[] {
            "No",
            "Only Sync",
            "Startup & Sync"});
            this.comboBoxEditorMCUStartupSync.Name = "comboBoxEditorMCUStartupSync";
            this.comboBoxEditorMCUStartupSync.Validated += new System.EventHandler(this.comboBoxEditorMCUStartupSync_Validated);
            this.comboBoxEditorMCUStartupSync.Enter += new System.EventHandler(this.comboBoxEditorMCUStartupSync_Enter);
            this.comboBoxEditorMCUStartupSync.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditorMCUStartupSync_SelectedIndexChanged);
            // 
            // comboBoxEditorMCUChannel
            // 
            this.comboBoxEditorMCUChannel.Location = new System.Drawing.Point(540, 124);
            this.comboBoxEditorMCUChannel.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEditorMCUChannel.FormattingEnabled = true;
            this.comboBoxEditorMCUChannel.Items.AddRange(new object[] {
            "A",
            "B",
            "Both"});
            this.comboBoxEditorMCUChannel.Name = "comboBoxEditorMCUChannel";
            this.comboBoxEditorMCUChannel.Validated += new System.EventHandler(this.comboBoxEditorMCUChannel_Validated);
            this.comboBoxEditorMCUChannel.Enter += new System.EventHandler(this.comboBoxEditorMCUChannel_Enter);
            this.comboBoxEditorMCUChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditorMCUChannel_SelectedIndexChanged);
            // 
            // labelEditorMCUCyclePeriod
            // 
            this.labelEditorMCUCyclePeriod.Location = new System.Drawing.Point(390, 71);
            this.labelEditorMCUCyclePeriod.AutoSize = true;
            this.labelEditorMCUCyclePeriod.Text = "Cycle Period";
            this.labelEditorMCUCyclePeriod.Name = "labelEditorMCUCyclePeriod";
            // 
            // labelEditorMCUBaseCycle
            // 
            this.labelEditorMCUBaseCycle.Location = new System.Drawing.Point(10, 99);
            this.labelEditorMCUBaseCycle.AutoSize = true;
            this.labelEditorMCUBaseCycle.Text = "Base Cycle";
            this.labelEditorMCUBaseCycle.Name = "labelEditorMCUBaseCycle";
            // 
            // radioButtonContinuous
            // 
            this.radioButtonContinuous.Location = new System.Drawing.Point(10, 190);
            this.radioButtonContinuous.AutoSize = true;
            this.radioButtonContinuous.Text = "Continuous";
            this.radioButtonContinuous.Name = "radioButtonContinuous";
            this.radioButtonContinuous.CheckedChanged += new System.EventHandler(this.transmitMode_CheckedChanged);
            // 
            // radioButtonOneShot
            // 
            this.radioButtonOneShot.Location = new System.Drawing.Point(140, 190);
            this.radioButtonOneShot.AutoSize = true;
            this.radioButtonOneShot.Text = "One-shot";
            this.radioButtonOneShot.Name = "radioButtonOneShot";
            this.radioButtonOneShot.CheckedChanged += new System.EventHandler(this.transmitMode_CheckedChanged);
            // 
            // panelEditorFPGA
            // 
            this.panelEditorFPGA.Location = new System.Drawing.Point(10, 355);
            this.panelEditorFPGA.Size = new System.Drawing.Size(1140, 330);
            this.panelEditorFPGA.Visible = false;
            this.panelEditorFPGA.Controls.Add(this.label123);
            this.panelEditorFPGA.Controls.Add(this.label124);
            this.panelEditorFPGA.Controls.Add(this.textBoxEditorFPGASlotId);
            this.panelEditorFPGA.Controls.Add(this.label125);
            this.panelEditorFPGA.Controls.Add(this.textBoxEditorFPGAFrameName);
            this.panelEditorFPGA.Controls.Add(this.label126);
            this.panelEditorFPGA.Controls.Add(this.textBoxEditorFPGADynamic);
            this.panelEditorFPGA.Controls.Add(this.label127);
            this.panelEditorFPGA.Controls.Add(this.textBoxEditorFPGALength);
            this.panelEditorFPGA.Controls.Add(this.label128);
            this.panelEditorFPGA.Controls.Add(this.textBoxEditorFPGAData);
            this.panelEditorFPGA.Controls.Add(this.label129);
            this.panelEditorFPGA.Controls.Add(this.comboBoxEditorFPGAStartupSync);
            this.panelEditorFPGA.Controls.Add(this.label130);
            this.panelEditorFPGA.Controls.Add(this.comboBoxEditorFPGAChannel);
            this.panelEditorFPGA.Controls.Add(this.label131);
            this.panelEditorFPGA.Controls.Add(this.comboBoxFPGASourceController);
            this.panelEditorFPGA.Controls.Add(this.groupBoxTrigger);
            this.panelEditorFPGA.Name = "panelEditorFPGA";
            // 
            // textBoxEditorFPGASlotId
            // 
            this.textBoxEditorFPGASlotId.Location = new System.Drawing.Point(160, 40);
            this.textBoxEditorFPGASlotId.Size = new System.Drawing.Size(200, 20);
            this.textBoxEditorFPGASlotId.Name = "textBoxEditorFPGASlotId";
            this.textBoxEditorFPGASlotId.Enter += new System.EventHandler(this.textBoxEditorFPGASlotId_Enter);
            this.textBoxEditorFPGASlotId.Validated += new System.EventHandler(this.textBoxEditorFPGASlotId_Validated);
            this.textBoxEditorFPGASlotId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEditorFPGASlotId_KeyPress);
            // 
            // textBoxEditorFPGAFrameName
            // 
            this.textBoxEditorFPGAFrameName.Location = new System.Drawing.Point(160, 68);
            this.textBoxEditorFPGAFrameName.Size = new System.Drawing.Size(200, 20);
            this.textBoxEditorFPGAFrameName.Name = "textBoxEditorFPGAFrameName";
            this.textBoxEditorFPGAFrameName.Validated += new System.EventHandler(this.textBoxEditorFPGAFrameName_Validated);
            this.textBoxEditorFPGAFrameName.Enter += new System.EventHandler(this.textBoxEditorFPGAFrameName_Enter);
            this.textBoxEditorFPGAFrameName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEditorFPGAFrameName_KeyPress);
            // 
            // textBoxEditorFPGADynamic
            // 
            this.textBoxEditorFPGADynamic.Location = new System.Drawing.Point(160, 96);
            this.textBoxEditorFPGADynamic.Size = new System.Drawing.Size(200, 20);
            this.textBoxEditorFPGADynamic.ReadOnly = true;
            this.textBoxEditorFPGADynamic.Name = "textBoxEditorFPGADynamic";
            this.textBoxEditorFPGADynamic.Validated += new System.EventHandler(this.textBoxEditorFPGADynamic_Validated);
            this.textBoxEditorFPGADynamic.Enter += new System.EventHandler(this.textBoxEditorFPGADynamic_Enter);
            // 
            // textBoxEditorFPGALength
            // 
            this.textBoxEditorFPGALength.Location = new System.Drawing.Point(160, 124);
            this.textBoxEditorFPGALength.Size = new System.Drawing.Size(200, 20);
            this.textBoxEditorFPGALength.Name = "textBoxEditorFPGALength";
            this.textBoxEditorFPGALength.Validated += new System.EventHandler(this.textBoxEditorFPGALength_Validated);
            this.textBoxEditorFPGALength.Enter += new System.EventHandler(this.textBoxEditorFPGALength_Enter);
            this.textBoxEditorFPGALength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEditorFPGALength_KeyPress);
            // 
            // textBoxEditorFPGAData
            // 
            this.textBoxEditorFPGAData.Location = new System.Drawing.Point(540, 40);
            this.textBoxEditorFPGAData.Size = new System.Drawing.Size(200, 20);
            this.textBoxEditorFPGAData.Name = "textBoxEditorFPGAData";
            this.textBoxEditorFPGAData.Enter += new System.EventHandler(this.textBoxEditorFPGAData_Enter);
            this.textBoxEditorFPGAData.Validated += new System.EventHandler(this.textBoxEditorFPGAData_Validated);
            this.textBoxEditorFPGAData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEditorFPGAData_KeyPress);
            // 
            // textBoxTriggerTimestamp
            // 
            this.textBoxTriggerTimestamp.Location = new System.Drawing.Point(15, 115);
            this.textBoxTriggerTimestamp.Size = new System.Drawing.Size(200, 20);
            this.textBoxTriggerTimestamp.Visible = false;
            this.textBoxTriggerTimestamp.Name = "textBoxTriggerTimestamp";
            this.textBoxTriggerTimestamp.TextChanged += new System.EventHandler(this.textBoxTriggerTimestamp_TextChanged);
            this.textBoxTriggerTimestamp.Validated += new System.EventHandler(this.textBoxTriggerTimestamp_Validated);
            this.textBoxTriggerTimestamp.Enter += new System.EventHandler(this.textBoxTriggerTimestamp_Enter);
            // 
            // textBoxTriggerMacrotick
            // 
            this.textBoxTriggerMacrotick.Location = new System.Drawing.Point(260, 115);
            this.textBoxTriggerMacrotick.Size = new System.Drawing.Size(200, 20);
            this.textBoxTriggerMacrotick.Visible = false;
            this.textBoxTriggerMacrotick.Name = "textBoxTriggerMacrotick";
            this.textBoxTriggerMacrotick.TextChanged += new System.EventHandler(this.textBoxTriggerMacrotick_TextChanged);
            this.textBoxTriggerMacrotick.Validated += new System.EventHandler(this.textBoxTriggerMacrotick_Validated);
            this.textBoxTriggerMacrotick.Enter += new System.EventHandler(this.textBoxTriggerMacrotick_Enter);
            // 
            // textBoxTriggerCycle
            // 
            this.textBoxTriggerCycle.Location = new System.Drawing.Point(505, 115);
            this.textBoxTriggerCycle.Size = new System.Drawing.Size(200, 20);
            this.textBoxTriggerCycle.Visible = false;
            this.textBoxTriggerCycle.Name = "textBoxTriggerCycle";
            this.textBoxTriggerCycle.TextChanged += new System.EventHandler(this.textBoxTriggerCycle_TextChanged);
            this.textBoxTriggerCycle.Validated += new System.EventHandler(this.textBoxTriggerCycle_Validated);
            this.textBoxTriggerCycle.Enter += new System.EventHandler(this.textBoxTriggerCycle_Enter);
            // 
            // comboBoxEditorFPGAStartupSync
            // 
            this.comboBoxEditorFPGAStartupSync.Location = new System.Drawing.Point(540, 68);
            this.comboBoxEditorFPGAStartupSync.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEditorFPGAStartupSync.FormattingEnabled = true;
            this.comboBoxEditorFPGAStartupSync.Items.AddRange(new object[] {
            "No",
            "Only Sync",
            "Startup & Sync"});
            this.comboBoxEditorFPGAStartupSync.Name = "comboBoxEditorFPGAStartupSync";
            this.comboBoxEditorFPGAStartupSync.Validated += new System.EventHandler(this.comboBoxEditorFPGAStartupSync_Validated);
            this.comboBoxEditorFPGAStartupSync.Enter += new System.EventHandler(this.comboBoxEditorFPGAStartupSync_Enter);
            this.comboBoxEditorFPGAStartupSync.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditorFPGAStartupSync_SelectedIndexChanged);
            // 
            // comboBoxEditorFPGAChannel
            // 
            this.comboBoxEditorFPGAChannel.Location = new System.Drawing.Point(540, 96);
            this.comboBoxEditorFPGAChannel.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEditorFPGAChannel.FormattingEnabled = true;
            this.comboBoxEditorFPGAChannel.Items.AddRange(new object[] {
            "A",
            "B",
            "Both"});
            this.comboBoxEditorFPGAChannel.Name = "comboBoxEditorFPGAChannel";
            this.comboBoxEditorFPGAChannel.Validated += new System.EventHandler(this.comboBoxEditorFPGAChannel_Validated);
            this.comboBoxEditorFPGAChannel.Enter += new System.EventHandler(this.comboBoxEditorFPGAChannel_Enter);
            this.comboBoxEditorFPGAChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditorFPGAChannel_SelectedIndexChanged);
            // 
            // comboBoxFPGASourceController
            // 
            this.comboBoxFPGASourceController.Location = new System.Drawing.Point(540, 124);
            this.comboBoxFPGASourceController.Size = new System.Drawing.Size(200, 20);
            this.comboBoxFPGASourceController.Name = "comboBoxFPGASourceController";
            this.comboBoxFPGASourceController.Enter += new System.EventHandler(this.comboBoxFPGASourceController_Enter);
            this.comboBoxFPGASourceController.Validated += new System.EventHandler(this.comboBoxFPGASourceController_Validated);
            this.comboBoxFPGASourceController.SelectedIndexChanged += new System.EventHandler(this.comboBoxFPGASourceController_SelectedIndexChanged);
            // 
            // labelTrigger64BitTimestamp
            // 
            this.labelTrigger64BitTimestamp.Location = new System.Drawing.Point(15, 95);
            this.labelTrigger64BitTimestamp.AutoSize = true;
            this.labelTrigger64BitTimestamp.Text = "64 Bit Timestamp";
            this.labelTrigger64BitTimestamp.Visible = false;
            this.labelTrigger64BitTimestamp.Name = "labelTrigger64BitTimestamp";
            // 
            // labelTriggerMacrotick
            // 
            this.labelTriggerMacrotick.Location = new System.Drawing.Point(260, 95);
            this.labelTriggerMacrotick.AutoSize = true;
            this.labelTriggerMacrotick.Text = "Macrotick";
            this.labelTriggerMacrotick.Visible = false;
            this.labelTriggerMacrotick.Name = "labelTriggerMacrotick";
            // 
            // labelTriggerCycle
            // 
            this.labelTriggerCycle.Location = new System.Drawing.Point(505, 95);
            this.labelTriggerCycle.AutoSize = true;
            this.labelTriggerCycle.Text = "Cycle";
            this.labelTriggerCycle.Visible = false;
            this.labelTriggerCycle.Name = "labelTriggerCycle";
            // 
            // radioButtonTriggerTimeStamp
            // 
            this.radioButtonTriggerTimeStamp.Location = new System.Drawing.Point(15, 25);
            this.radioButtonTriggerTimeStamp.AutoSize = true;
            this.radioButtonTriggerTimeStamp.Text = "Timestamp";
            this.radioButtonTriggerTimeStamp.Name = "radioButtonTriggerTimeStamp";
            this.radioButtonTriggerTimeStamp.CheckedChanged += new System.EventHandler(this.radioButtonTrigger_CheckedChanged);
            this.radioButtonTriggerTimeStamp.Validated += new System.EventHandler(this.radioButtonTriggerTimeStamp_Validated);
            this.radioButtonTriggerTimeStamp.Enter += new System.EventHandler(this.radioButtonTriggerTimeStamp_Enter);
            // 
            // radioButtonTriggerMacroTick
            // 
            this.radioButtonTriggerMacroTick.Location = new System.Drawing.Point(195, 25);
            this.radioButtonTriggerMacroTick.AutoSize = true;
            this.radioButtonTriggerMacroTick.Text = "Macrotick";
            this.radioButtonTriggerMacroTick.Name = "radioButtonTriggerMacroTick";
            this.radioButtonTriggerMacroTick.CheckedChanged += new System.EventHandler(this.radioButtonTrigger_CheckedChanged);
            this.radioButtonTriggerMacroTick.Validated += new System.EventHandler(this.radioButtonTriggerMacroTick_Validated);
            this.radioButtonTriggerMacroTick.Enter += new System.EventHandler(this.radioButtonTriggerMacroTick_Enter);
            // 
            // radioButtonTriggerMacroAndCycle
            // 
            this.radioButtonTriggerMacroAndCycle.Location = new System.Drawing.Point(375, 25);
            this.radioButtonTriggerMacroAndCycle.AutoSize = true;
            this.radioButtonTriggerMacroAndCycle.Text = "Macrotick and Cycle";
            this.radioButtonTriggerMacroAndCycle.Name = "radioButtonTriggerMacroAndCycle";
            this.radioButtonTriggerMacroAndCycle.CheckedChanged += new System.EventHandler(this.radioButtonTrigger_CheckedChanged);
            this.radioButtonTriggerMacroAndCycle.Validated += new System.EventHandler(this.radioButtonTriggerMacroAndCycle_Validated);
            this.radioButtonTriggerMacroAndCycle.Enter += new System.EventHandler(this.radioButtonTriggerMacroAndCycle_Enter);
            // 
            // radioButtonTriggerEveryCycle
            // 
            this.radioButtonTriggerEveryCycle.Location = new System.Drawing.Point(555, 25);
            this.radioButtonTriggerEveryCycle.AutoSize = true;
            this.radioButtonTriggerEveryCycle.Text = "Every Cycle";
            this.radioButtonTriggerEveryCycle.Name = "radioButtonTriggerEveryCycle";
            this.radioButtonTriggerEveryCycle.CheckedChanged += new System.EventHandler(this.radioButtonTrigger_CheckedChanged);
            this.radioButtonTriggerEveryCycle.Validated += new System.EventHandler(this.radioButtonTriggerEveryCycle_Validated);
            this.radioButtonTriggerEveryCycle.Enter += new System.EventHandler(this.radioButtonTriggerEveryCycle_Enter);
            // 
            // radioButtonTriggerEveryOdd
            // 
            this.radioButtonTriggerEveryOdd.Location = new System.Drawing.Point(15, 53);
            this.radioButtonTriggerEveryOdd.AutoSize = true;
            this.radioButtonTriggerEveryOdd.Text = "Every Odd Cycle";
            this.radioButtonTriggerEveryOdd.Name = "radioButtonTriggerEveryOdd";
            this.radioButtonTriggerEveryOdd.CheckedChanged += new System.EventHandler(this.radioButtonTrigger_CheckedChanged);
            this.radioButtonTriggerEveryOdd.Validated += new System.EventHandler(this.radioButtonTriggerEveryOdd_Validated);
            this.radioButtonTriggerEveryOdd.Enter += new System.EventHandler(this.radioButtonTriggerEveryOdd_Enter);
            // 
            // radioButtonTriggerEveryEven
            // 
            this.radioButtonTriggerEveryEven.Location = new System.Drawing.Point(195, 53);
            this.radioButtonTriggerEveryEven.AutoSize = true;
            this.radioButtonTriggerEveryEven.Text = "Every Even Cycle";
            this.radioButtonTriggerEveryEven.Name = "radioButtonTriggerEveryEven";
            this.radioButtonTriggerEveryEven.CheckedChanged += new System.EventHandler(this.radioButtonTrigger_CheckedChanged);
            this.radioButtonTriggerEveryEven.Validated += new System.EventHandler(this.radioButtonTriggerEveryEven_Validated);
            this.radioButtonTriggerEveryEven.Enter += new System.EventHandler(this.radioButtonTriggerEveryEven_Enter);
            // 
            // radioButtonTriggerImmediately
            // 
            this.radioButtonTriggerImmediately.Location = new System.Drawing.Point(375, 53);
            this.radioButtonTriggerImmediately.AutoSize = true;
            this.radioButtonTriggerImmediately.Text = "Immediately";
            this.radioButtonTriggerImmediately.Name = "radioButtonTriggerImmediately";
            this.radioButtonTriggerImmediately.CheckedChanged += new System.EventHandler(this.radioButtonTrigger_CheckedChanged);
            this.radioButtonTriggerImmediately.Validated += new System.EventHandler(this.radioButtonTriggerImmediately_Validated);
            this.radioButtonTriggerImmediately.Enter += new System.EventHandler(this.radioButtonTriggerImmediately_Enter);
            // 
            // dataGridViewMonitoring
            // 
            this.dataGridViewMonitoring.AllowUserToAddRows = false;
            this.dataGridViewMonitoring.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMonitoring.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn26});
            this.dataGridViewMonitoring.ReadOnly = true;
            this.dataGridViewMonitoring.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMonitoring.Location = new System.Drawing.Point(10, 10);
            this.dataGridViewMonitoring.Size = new System.Drawing.Size(1140, 380);
            this.dataGridViewMonitoring.Name = "dataGridViewMonitoring";
            // 
            // buttonStartPause
            // 
            this.buttonStartPause.Location = new System.Drawing.Point(10, 400);
            this.buttonStartPause.Size = new System.Drawing.Size(40, 40);
            this.buttonStartPause.UseVisualStyleBackColor = true;
            this.buttonStartPause.Image = global::FlexrRayAnalyzer.Properties.Resources.play2smaller;
            this.buttonStartPause.Name = "buttonStartPause";
            this.buttonStartPause.Click += new System.EventHandler(this.buttonStartPause_Click);
            // 
            // buttonAbsoluteRelative
            // 
            this.buttonAbsoluteRelative.Location = new System.Drawing.Point(190, 400);
            this.buttonAbsoluteRelative.Size = new System.Drawing.Size(40, 40);
            this.buttonAbsoluteRelative.UseVisualStyleBackColor = true;
            this.buttonAbsoluteRelative.Image = global::FlexrRayAnalyzer.Properties.Resources.absolute;
            this.buttonAbsoluteRelative.Name = "buttonAbsoluteRelative";
            this.buttonAbsoluteRelative.Click += new System.EventHandler(this.buttonAbsoluteRelative_Click);
            // 
            // buttonResetTime
            // 
            this.buttonResetTime.Location = new System.Drawing.Point(370, 408);
            this.buttonResetTime.Size = new System.Drawing.Size(110, 25);
            this.buttonResetTime.Text = "Reset Time";
            this.buttonResetTime.UseVisualStyleBackColor = true;
            this.buttonResetTime.Name = "buttonResetTime";
            this.buttonResetTime.Click += new System.EventHandler(this.buttonResetTime_Click);
            // 
            // buttonDeleteRecord
            // 
            this.buttonDeleteRecord.Location = new System.Drawing.Point(490, 408);
            this.buttonDeleteRecord.Size = new System.Drawing.Size(110, 25);
            this.buttonDeleteRecord.Text = "Delete Record";
            this.buttonDeleteRecord.UseVisualStyleBackColor = true;
            this.buttonDeleteRecord.Name = "buttonDeleteRecord";
            this.buttonDeleteRecord.Click += new System.EventHandler(this.buttonDeleteRecord_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(610, 408);
            this.buttonSave.Size = new System.Drawing.Size(110, 25);
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelStartPause
            // 
            this.labelStartPause.Location = new System.Drawing.Point(55, 412);
            this.labelStartPause.AutoSize = true;
            this.labelStartPause.Text = "Start";
            this.labelStartPause.Name = "labelStartPause";
            // 
            // labelAbsoluteRelative
            // 
            this.labelAbsoluteRelative.Location = new System.Drawing.Point(235, 412);
            this.labelAbsoluteRelative.AutoSize = true;
            this.labelAbsoluteRelative.Text = "Absolute time";
            this.labelAbsoluteRelative.Name = "labelAbsoluteRelative";
            // 
            // panelMCUData
            // 
            this.panelMCUData.Location = new System.Drawing.Point(10, 450);
            this.panelMCUData.Size = new System.Drawing.Size(560, 150);
            this.panelMCUData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMCUData.Controls.Add(this.label132);
            this.panelMCUData.Controls.Add(this.label133);
            this.panelMCUData.Controls.Add(this.comboBoxMCUFrameSelection);
            this.panelMCUData.Controls.Add(this.label134);
            this.panelMCUData.Controls.Add(this.textBoxMCUDataMonitoring);
            this.panelMCUData.Controls.Add(this.label135);
            this.panelMCUData.Controls.Add(this.labelMCUDataLength);
            this.panelMCUData.Controls.Add(this.buttonSend);
            this.panelMCUData.Name = "panelMCUData";
            // 
            // comboBoxMCUFrameSelection
            // 
            this.comboBoxMCUFrameSelection.Location = new System.Drawing.Point(120, 37);
            this.comboBoxMCUFrameSelection.Size = new System.Drawing.Size(200, 21);
            this.comboBoxMCUFrameSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMCUFrameSelection.Name = "comboBoxMCUFrameSelection";
            this.comboBoxMCUFrameSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxMCUFrameSelection_SelectedIndexChanged);
            // 
            // textBoxMCUDataMonitoring
            // 
            this.textBoxMCUDataMonitoring.Location = new System.Drawing.Point(120, 67);
            this.textBoxMCUDataMonitoring.Size = new System.Drawing.Size(420, 20);
            this.textBoxMCUDataMonitoring.Name = "textBoxMCUDataMonitoring";
            this.textBoxMCUDataMonitoring.Validated += new System.EventHandler(this.textBoxMCUDataMonitoring_Validated);
            this.textBoxMCUDataMonitoring.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMCUDataMonitoring_KeyPress);
            // 
            // labelMCUDataLength
            // 
            this.labelMCUDataLength.Location = new System.Drawing.Point(120, 100);
            this.labelMCUDataLength.AutoSize = true;
            this.labelMCUDataLength.Text = "0";
            this.labelMCUDataLength.Name = "labelMCUDataLength";
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(440, 95);
            this.buttonSend.Size = new System.Drawing.Size(100, 25);
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // panelFPGAData
            // 
            this.panelFPGAData.Location = new System.Drawing.Point(580, 450);
            this.panelFPGAData.Size = new System.Drawing.Size(560, 150);
            this.panelFPGAData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFPGAData.Controls.Add(this.label136);
            this.panelFPGAData.Controls.Add(this.label137);
            this.panelFPGAData.Controls.Add(this.comboBoxFPGAFrameSelection);
            this.panelFPGAData.Controls.Add(this.label138);
            this.panelFPGAData.Controls.Add(this.textBoxFPGADataMonitoring);
            this.panelFPGAData.Controls.Add(this.label139);
            this.panelFPGAData.Controls.Add(this.labelFPGADataLength);
            this.panelFPGAData.Controls.Add(this.buttonFPGASend);
            this.panelFPGAData.Name = "panelFPGAData";
            // 
            // comboBoxFPGAFrameSelection
            // 
            this.comboBoxFPGAFrameSelection.Location = new System.Drawing.Point(120, 37);
            this.comboBoxFPGAFrameSelection.Size = new System.Drawing.Size(200, 21);
            this.comboBoxFPGAFrameSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFPGAFrameSelection.Name = "comboBoxFPGAFrameSelection";
            this.comboBoxFPGAFrameSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxFPGAFrameSelection_SelectedIndexChanged);
            // 
            // textBoxFPGADataMonitoring
            // 
            this.textBoxFPGADataMonitoring.Location = new System.Drawing.Point(120, 67);
            this.textBoxFPGADataMonitoring.Size = new System.Drawing.Size(420, 20);
            this.textBoxFPGADataMonitoring.Name = "textBoxFPGADataMonitoring";
            this.textBoxFPGADataMonitoring.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFPGADataMonitoring_KeyPress);
            this.textBoxFPGADataMonitoring.Validated += new System.EventHandler(this.textBoxFPGADataMonitoring_Validated);
            // 
            // labelFPGADataLength
            // 
            this.labelFPGADataLength.Location = new System.Drawing.Point(120, 100);
            this.labelFPGADataLength.AutoSize = true;
            this.labelFPGADataLength.Text = "0";
            this.labelFPGADataLength.Name = "labelFPGADataLength";
            // 
            // buttonFPGASend
            // 
            this.buttonFPGASend.Location = new System.Drawing.Point(440, 95);
            this.buttonFPGASend.Size = new System.Drawing.Size(100, 25);
            this.buttonFPGASend.Text = "Send";
            this.buttonFPGASend.UseVisualStyleBackColor = true;
            this.buttonFPGASend.Name = "buttonFPGASend";
            this.buttonFPGASend.Click += new System.EventHandler(this.buttonFPGASend_Click);
            // 
            // treeViewTests
            // 
            this.treeViewTests.Location = new System.Drawing.Point(10, 10);
            this.treeViewTests.Size = new System.Drawing.Size(260, 300);
            this.treeViewTests.HideSelection = false;
            this.treeViewTests.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode12});
            this.treeViewTests.Name = "treeViewTests";
            // 
            // buttonRunTest
            // 
            this.buttonRunTest.Location = new System.Drawing.Point(10, 320);
            this.buttonRunTest.Size = new System.Drawing.Size(85, 25);
            this.buttonRunTest.Text = "Run Test";
            this.buttonRunTest.UseVisualStyleBackColor = true;
            this.buttonRunTest.Name = "buttonRunTest";
            this.buttonRunTest.Click += new System.EventHandler(this.buttonRunTest_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(100, 320);
            this.buttonClear.Size = new System.Drawing.Size(85, 25);
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonTestConnect
            // 
            this.buttonTestConnect.Location = new System.Drawing.Point(190, 320);
            this.buttonTestConnect.Size = new System.Drawing.Size(85, 25);
            this.buttonTestConnect.Text = "Test Connect";
            this.buttonTestConnect.UseVisualStyleBackColor = true;
            this.buttonTestConnect.Name = "buttonTestConnect";
            this.buttonTestConnect.Click += new System.EventHandler(this.buttonTestConnect_Click);
            // 
            // richTextBoxTestConsole
            // 
            this.richTextBoxTestConsole.Location = new System.Drawing.Point(280, 10);
            this.richTextBoxTestConsole.Size = new System.Drawing.Size(870, 600);
            this.richTextBoxTestConsole.ReadOnly = true;
            this.richTextBoxTestConsole.Name = "richTextBoxTestConsole";
            // 
            // loadFibexToolStripMenuItem
            // 
            this.loadFibexToolStripMenuItem.Name = "loadFibexToolStripMenuItem";
            this.loadFibexToolStripMenuItem.Text = "Load FIBEX...";
            this.loadFibexToolStripMenuItem.Click += new System.EventHandler(this.loadFibexToolStripMenuItem_Click);
            // 
            // loadMCUConfigToolStripMenuItem
            // 
            this.loadMCUConfigToolStripMenuItem.Name = "loadMCUConfigToolStripMenuItem";
            this.loadMCUConfigToolStripMenuItem.Text = "Load MCU Config...";
            this.loadMCUConfigToolStripMenuItem.Click += new System.EventHandler(this.loadMCUConfigToolStripMenuItem_Click);
            // 
            // saveMCUConfigToolStripMenuItem
            // 
            this.saveMCUConfigToolStripMenuItem.Name = "saveMCUConfigToolStripMenuItem";
            this.saveMCUConfigToolStripMenuItem.Text = "Save MCU Config...";
            this.saveMCUConfigToolStripMenuItem.Click += new System.EventHandler(this.saveMCUConfigToolStripMenuItem_Click);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // configTargetIPToolStripMenuItem
            // 
            this.configTargetIPToolStripMenuItem.Name = "configTargetIPToolStripMenuItem";
            this.configTargetIPToolStripMenuItem.Text = "Config Target IP";
            this.configTargetIPToolStripMenuItem.Click += new System.EventHandler(this.configTargetIPToolStripMenuItem_Click);
            // 
            // mcuConfigureFlexrayControllerToolStripMenuItem
            // 
            this.mcuConfigureFlexrayControllerToolStripMenuItem.Name = "mcuConfigureFlexrayControllerToolStripMenuItem";
            this.mcuConfigureFlexrayControllerToolStripMenuItem.Text = "Configure FlexRay Controller";
            this.mcuConfigureFlexrayControllerToolStripMenuItem.Click += new System.EventHandler(this.mcuConfigureFlexrayControllerToolStripMenuItem_Click);
            // 
            // mCUTaskManagertoolStripMenuItem
            // 
            this.mCUTaskManagertoolStripMenuItem.Name = "mCUTaskManagertoolStripMenuItem";
            this.mCUTaskManagertoolStripMenuItem.Text = "Task Manager";
            this.mCUTaskManagertoolStripMenuItem.Click += new System.EventHandler(this.mCUTaskManagertoolStripMenuItem_Click);
            // 
            // mCUSendWakeupToolStripMenuItem
            // 
            this.mCUSendWakeupToolStripMenuItem.Name = "mCUSendWakeupToolStripMenuItem";
            this.mCUSendWakeupToolStripMenuItem.Text = "Send Wakeup";
            this.mCUSendWakeupToolStripMenuItem.Click += new System.EventHandler(this.mCUSendWakeupToolStripMenuItem_Click);
            // 
            // mCUColdstartToolStripMenuItem
            // 
            this.mCUColdstartToolStripMenuItem.Name = "mCUColdstartToolStripMenuItem";
            this.mCUColdstartToolStripMenuItem.Text = "Coldstart";
            this.mCUColdstartToolStripMenuItem.Click += new System.EventHandler(this.mCUColdstartToolStripMenuItem_Click);
            // 
            // mCUJoinToolStripMenuItem
            // 
            this.mCUJoinToolStripMenuItem.Name = "mCUJoinToolStripMenuItem";
            this.mCUJoinToolStripMenuItem.Text = "Join";
            this.mCUJoinToolStripMenuItem.Click += new System.EventHandler(this.mCUJoinToolStripMenuItem_Click);
            // 
            // mCUHaltToolStripMenuItem
            // 
            this.mCUHaltToolStripMenuItem.Name = "mCUHaltToolStripMenuItem";
            this.mCUHaltToolStripMenuItem.Text = "Halt";
            this.mCUHaltToolStripMenuItem.Click += new System.EventHandler(this.mCUHaltToolStripMenuItem_Click);
            // 
            // mCUFreezeToolStripMenuItem
            // 
            this.mCUFreezeToolStripMenuItem.Name = "mCUFreezeToolStripMenuItem";
            this.mCUFreezeToolStripMenuItem.Text = "Freeze";
            this.mCUFreezeToolStripMenuItem.Click += new System.EventHandler(this.mCUFreezeToolStripMenuItem_Click);
            // 
            // fPGASendConfigFileToolStripMenuItem
            // 
            this.fPGASendConfigFileToolStripMenuItem.Name = "fPGASendConfigFileToolStripMenuItem";
            this.fPGASendConfigFileToolStripMenuItem.Text = "Send Config File...";
            this.fPGASendConfigFileToolStripMenuItem.Click += new System.EventHandler(this.fPGASendConfigFileToolStripMenuItem_Click);
            // 
            // fPGALoadConfigFromFlash
            // 
            this.fPGALoadConfigFromFlash.Name = "fPGALoadConfigFromFlash";
            this.fPGALoadConfigFromFlash.Text = "Load Config From Flash";
            this.fPGALoadConfigFromFlash.Click += new System.EventHandler(this.fPGALoadConfigFromFlash_Click);
            // 
            // showFpgaManagertoolStripMenuItem
            // 
            this.showFpgaManagertoolStripMenuItem.Name = "showFpgaManagertoolStripMenuItem";
            this.showFpgaManagertoolStripMenuItem.Text = "FPGA Manager";
            this.showFpgaManagertoolStripMenuItem.Click += new System.EventHandler(this.showFpgaManagertoolStripMenuItem_Click);
            // 
            // tutorialToolStripMenuItem
            // 
            this.tutorialToolStripMenuItem.Name = "tutorialToolStripMenuItem";
            this.tutorialToolStripMenuItem.Text = "Tutorial";
            this.tutorialToolStripMenuItem.Click += new System.EventHandler(this.tutorialToolStripMenuItem_Click);
            // 
            // generalInformationToolStripMenuItem
            // 
            this.generalInformationToolStripMenuItem.Name = "generalInformationToolStripMenuItem";
            this.generalInformationToolStripMenuItem.Text = "General Information";
            this.generalInformationToolStripMenuItem.Click += new System.EventHandler(this.generalInformationToolStripMenuItem_Click);
            // 
            // toolStripStatusLabelMCUStatus
            // 
            this.toolStripStatusLabelMCUStatus.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelMCUStatus.Name = "toolStripStatusLabelMCUStatus";
            this.toolStripStatusLabelMCUStatus.Text = "Offline";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.targetToolStripMenuItem,
            this.mCUToolStripMenuItem,
            this.fPGAToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1184, 24);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelMCUStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 698);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1184, 22);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Controls.Add(this.tabPageConfiguration);
            this.tabControlMain.Controls.Add(this.tabPageTransmitFrames);
            this.tabControlMain.Controls.Add(this.tabPageMonitoring);
            this.tabControlMain.Controls.Add(this.tabPageTests);
            // 
            // tabPageConfiguration
            // 
            this.tabPageConfiguration.Name = "tabPageConfiguration";
            this.tabPageConfiguration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConfiguration.Text = "Configuration";
            this.tabPageConfiguration.UseVisualStyleBackColor = true;
            this.tabPageConfiguration.Controls.Add(this.panelSettingsHost);
            this.tabPageConfiguration.Controls.Add(this.treeView1);
            // 
            // tabPageTransmitFrames
            // 
            this.tabPageTransmitFrames.Name = "tabPageTransmitFrames";
            this.tabPageTransmitFrames.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTransmitFrames.Text = "Transmit Frames";
            this.tabPageTransmitFrames.UseVisualStyleBackColor = true;
            this.tabPageTransmitFrames.Controls.Add(this.dataGridViewTransmitFrames);
            this.tabPageTransmitFrames.Controls.Add(this.buttonEditorCopy);
            this.tabPageTransmitFrames.Controls.Add(this.buttonEditorAddMCU);
            this.tabPageTransmitFrames.Controls.Add(this.buttonEditorAddFPGA);
            this.tabPageTransmitFrames.Controls.Add(this.buttonEditorDelete);
            this.tabPageTransmitFrames.Controls.Add(this.panelEditorMCU);
            this.tabPageTransmitFrames.Controls.Add(this.panelEditorFPGA);
            // 
            // tabPageMonitoring
            // 
            this.tabPageMonitoring.Name = "tabPageMonitoring";
            this.tabPageMonitoring.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMonitoring.Text = "Monitoring";
            this.tabPageMonitoring.UseVisualStyleBackColor = true;
            this.tabPageMonitoring.Controls.Add(this.dataGridViewMonitoring);
            this.tabPageMonitoring.Controls.Add(this.buttonStartPause);
            this.tabPageMonitoring.Controls.Add(this.labelStartPause);
            this.tabPageMonitoring.Controls.Add(this.buttonAbsoluteRelative);
            this.tabPageMonitoring.Controls.Add(this.labelAbsoluteRelative);
            this.tabPageMonitoring.Controls.Add(this.buttonResetTime);
            this.tabPageMonitoring.Controls.Add(this.buttonDeleteRecord);
            this.tabPageMonitoring.Controls.Add(this.buttonSave);
            this.tabPageMonitoring.Controls.Add(this.panelMCUData);
            this.tabPageMonitoring.Controls.Add(this.panelFPGAData);
            // 
            // tabPageTests
            // 
            this.tabPageTests.Name = "tabPageTests";
            this.tabPageTests.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTests.Text = "Tests";
            this.tabPageTests.UseVisualStyleBackColor = true;
            this.tabPageTests.Controls.Add(this.treeViewTests);
            this.tabPageTests.Controls.Add(this.buttonRunTest);
            this.tabPageTests.Controls.Add(this.buttonClear);
            this.tabPageTests.Controls.Add(this.buttonTestConnect);
            this.tabPageTests.Controls.Add(this.richTextBoxTestConsole);
            // 
            // panelSettingsHost
            // 
            this.panelSettingsHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettingsHost.Name = "panelSettingsHost";
            this.panelSettingsHost.Controls.Add(this.PanelGeneralSettings);
            this.panelSettingsHost.Controls.Add(this.PanelCycleSegments);
            this.panelSettingsHost.Controls.Add(this.PanelStartup);
            this.panelSettingsHost.Controls.Add(this.PanelFifo);
            this.panelSettingsHost.Controls.Add(this.panelLocalSettings);
            this.panelSettingsHost.Controls.Add(this.panelFPGAControllerSettings);
            this.panelSettingsHost.Controls.Add(this.panelECUs);
            this.panelSettingsHost.Controls.Add(this.panelFrame);
            this.panelSettingsHost.Controls.Add(this.panelSignal);
            // 
            // groupBoxTrigger
            // 
            this.groupBoxTrigger.Location = new System.Drawing.Point(10, 160);
            this.groupBoxTrigger.Size = new System.Drawing.Size(760, 160);
            this.groupBoxTrigger.Name = "groupBoxTrigger";
            this.groupBoxTrigger.TabStop = false;
            this.groupBoxTrigger.Text = "Trigger";
            this.groupBoxTrigger.Controls.Add(this.radioButtonTriggerTimeStamp);
            this.groupBoxTrigger.Controls.Add(this.radioButtonTriggerMacroTick);
            this.groupBoxTrigger.Controls.Add(this.radioButtonTriggerMacroAndCycle);
            this.groupBoxTrigger.Controls.Add(this.radioButtonTriggerEveryCycle);
            this.groupBoxTrigger.Controls.Add(this.radioButtonTriggerEveryOdd);
            this.groupBoxTrigger.Controls.Add(this.radioButtonTriggerEveryEven);
            this.groupBoxTrigger.Controls.Add(this.radioButtonTriggerImmediately);
            this.groupBoxTrigger.Controls.Add(this.labelTrigger64BitTimestamp);
            this.groupBoxTrigger.Controls.Add(this.textBoxTriggerTimestamp);
            this.groupBoxTrigger.Controls.Add(this.labelTriggerMacrotick);
            this.groupBoxTrigger.Controls.Add(this.textBoxTriggerMacrotick);
            this.groupBoxTrigger.Controls.Add(this.labelTriggerCycle);
            this.groupBoxTrigger.Controls.Add(this.textBoxTriggerCycle);
            // 
            // imageListTree
            // 
            this.imageListTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTree.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTree.Images.Add("ECU.ico", new System.Drawing.Bitmap(16, 16));
            this.imageListTree.Images.Add("frame.ico", new System.Drawing.Bitmap(16, 16));
            this.imageListTree.Images.Add("signal.ico", new System.Drawing.Bitmap(16, 16));
            this.imageListTree.Images.Add("fpga.ico", new System.Drawing.Bitmap(16, 16));
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFibexToolStripMenuItem,
            this.loadMCUConfigToolStripMenuItem,
            this.saveMCUConfigToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // targetToolStripMenuItem
            // 
            this.targetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configTargetIPToolStripMenuItem,
            this.connectToolStripMenuItem});
            this.targetToolStripMenuItem.Name = "targetToolStripMenuItem";
            this.targetToolStripMenuItem.Text = "Target";
            // 
            // mCUToolStripMenuItem
            // 
            this.mCUToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mcuConfigureFlexrayControllerToolStripMenuItem,
            this.mCUSendWakeupToolStripMenuItem,
            this.mCUColdstartToolStripMenuItem,
            this.mCUJoinToolStripMenuItem,
            this.mCUHaltToolStripMenuItem,
            this.mCUFreezeToolStripMenuItem,
            this.mCUTaskManagertoolStripMenuItem});
            this.mCUToolStripMenuItem.Name = "mCUToolStripMenuItem";
            this.mCUToolStripMenuItem.Text = "MCU";
            // 
            // fPGAToolStripMenuItem
            // 
            this.fPGAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showFpgaManagertoolStripMenuItem,
            this.fPGASendConfigFileToolStripMenuItem,
            this.fPGALoadConfigFromFlash});
            this.fPGAToolStripMenuItem.Name = "fPGAToolStripMenuItem";
            this.fPGAToolStripMenuItem.Text = "FPGA";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tutorialToolStripMenuItem,
            this.generalInformationToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Text = "General Settings";
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 43);
            this.label2.Text = "Macro Per Cycle";
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 71);
            this.label3.Text = "Macrotick";
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 99);
            this.label4.Text = "TSS Transmitter";
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 127);
            this.label5.Text = "Max Without Passive";
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 155);
            this.label6.Text = "Max Without Fatal";
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 183);
            this.label7.Text = "Network Management";
            this.label7.Name = "label7";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 211);
            this.label8.Text = "Sync Node Max";
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 239);
            this.label9.Text = "Bit Rate";
            this.label9.Name = "label9";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 10);
            this.label10.Text = "Cycle Segments";
            this.label10.Name = "label10";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 43);
            this.label11.Text = "Action Point Offset";
            this.label11.Name = "label11";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 71);
            this.label12.Text = "Offset Correction Start";
            this.label12.Name = "label12";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 99);
            this.label13.Text = "Static Slot";
            this.label13.Name = "label13";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 127);
            this.label14.Text = "Number Of Static Slots";
            this.label14.Name = "label14";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 155);
            this.label15.Text = "Payload Length Static";
            this.label15.Name = "label15";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 183);
            this.label16.Text = "Minislot";
            this.label16.Name = "label16";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 211);
            this.label17.Text = "Number Of Minislots";
            this.label17.Name = "label17";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 239);
            this.label18.Text = "Minislot Action Point Offset";
            this.label18.Name = "label18";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 267);
            this.label19.Text = "Dynamic Slot Idle Phase";
            this.label19.Name = "label19";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 295);
            this.label20.Text = "Symbol Window";
            this.label20.Name = "label20";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 323);
            this.label21.Text = "NIT";
            this.label21.Name = "label21";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 351);
            this.label22.Text = "NITMCU";
            this.label22.Name = "label22";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 10);
            this.label23.Text = "Startup and Wakeup";
            this.label23.Name = "label23";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 43);
            this.label24.Text = "Coldstart Attempts";
            this.label24.Name = "label24";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 71);
            this.label25.Text = "Listen Noise";
            this.label25.Name = "label25";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 99);
            this.label26.Text = "Wakeup Symbol Rx Idle";
            this.label26.Name = "label26";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 127);
            this.label27.Text = "Wakeup Symbol Rx Low";
            this.label27.Name = "label27";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 155);
            this.label28.Text = "Wakeup Symbol Rx Window";
            this.label28.Name = "label28";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 183);
            this.label29.Text = "Wakeup Symbol Tx Idle";
            this.label29.Name = "label29";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 211);
            this.label30.Text = "Wakeup Symbol Tx Low";
            this.label30.Name = "label30";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 10);
            this.label31.Text = "FIFO Settings";
            this.label31.Name = "label31";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 155);
            this.label32.Text = "ID Filter";
            this.label32.Name = "label32";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 183);
            this.label33.Text = "Cycle Counter Filter";
            this.label33.Name = "label33";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 211);
            this.label34.Text = "Mask Frame Id Filter";
            this.label34.Name = "label34";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 10);
            this.label35.Text = "Local (MCU) Settings";
            this.label35.Name = "label35";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 43);
            this.label36.Text = "MCUECU Mapping";
            this.label36.Name = "label36";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 71);
            this.label37.Text = "MCU Interface Mapping";
            this.label37.Name = "label37";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 99);
            this.label38.Text = "Micro Per Cycle";
            this.label38.Name = "label38";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 127);
            this.label39.Text = "Allow Passive To Active";
            this.label39.Name = "label39";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 155);
            this.label40.Text = "Listen Timeout";
            this.label40.Name = "label40";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(10, 183);
            this.label41.Text = "CAS Rx Low Max";
            this.label41.Name = "label41";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(10, 211);
            this.label42.Text = "Wakeup Pattern";
            this.label42.Name = "label42";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 239);
            this.label43.Text = "Latest Tx";
            this.label43.Name = "label43";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 267);
            this.label44.Text = "Micro Initial Offset A";
            this.label44.Name = "label44";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 295);
            this.label45.Text = "Micro Initial Offset B";
            this.label45.Name = "label45";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 323);
            this.label46.Text = "Macro Initial Offset A";
            this.label46.Name = "label46";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 351);
            this.label47.Text = "Macro Initial Offset B";
            this.label47.Name = "label47";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(10, 379);
            this.label48.Text = "Offset Correction Out";
            this.label48.Name = "label48";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 407);
            this.label49.Text = "Rate Correction Out";
            this.label49.Name = "label49";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(410, 43);
            this.label50.Text = "Extern Offset Correction";
            this.label50.Name = "label50";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(410, 71);
            this.label51.Text = "Extern Rate Correction";
            this.label51.Name = "label51";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(410, 99);
            this.label52.Text = "Cluster Drift Damping";
            this.label52.Name = "label52";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(410, 127);
            this.label53.Text = "Decoding Correction";
            this.label53.Name = "label53";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(410, 155);
            this.label54.Text = "Accepted Startup Range";
            this.label54.Name = "label54";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(410, 183);
            this.label55.Text = "Max Drift";
            this.label55.Name = "label55";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(410, 211);
            this.label56.Text = "Delay Compensation A";
            this.label56.Name = "label56";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(410, 239);
            this.label57.Text = "Delay Compensation B";
            this.label57.Name = "label57";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(10, 10);
            this.label58.Text = "FPGA Controller Settings";
            this.label58.Name = "label58";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(10, 43);
            this.label59.Text = "FPGAECU Mapping";
            this.label59.Name = "label59";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(10, 71);
            this.label60.Text = "FPGA Interface Mapping";
            this.label60.Name = "label60";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(10, 99);
            this.label61.Text = "Micro Per Cycle";
            this.label61.Name = "label61";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(10, 127);
            this.label62.Text = "Allow Passive To Active";
            this.label62.Name = "label62";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(10, 155);
            this.label63.Text = "Listen Timeout";
            this.label63.Name = "label63";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(10, 183);
            this.label64.Text = "CAS Rx Low Max";
            this.label64.Name = "label64";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(10, 211);
            this.label65.Text = "Wakeup Pattern";
            this.label65.Name = "label65";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(10, 239);
            this.label66.Text = "Micro Initial Offset A";
            this.label66.Name = "label66";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(10, 267);
            this.label67.Text = "Micro Initial Offset B";
            this.label67.Name = "label67";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(10, 295);
            this.label68.Text = "Macro Initial Offset A";
            this.label68.Name = "label68";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(10, 323);
            this.label69.Text = "Macro Initial Offset B";
            this.label69.Name = "label69";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(10, 351);
            this.label70.Text = "Offset Correction Out";
            this.label70.Name = "label70";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(10, 379);
            this.label71.Text = "Rate Correction Out";
            this.label71.Name = "label71";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(10, 407);
            this.label72.Text = "Extern Offset Correction";
            this.label72.Name = "label72";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(410, 43);
            this.label73.Text = "Extern Rate Correction";
            this.label73.Name = "label73";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(410, 71);
            this.label74.Text = "Cluster Drift Damping";
            this.label74.Name = "label74";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(410, 99);
            this.label75.Text = "Decoding Correction";
            this.label75.Name = "label75";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(410, 127);
            this.label76.Text = "Accepted Startup Range";
            this.label76.Name = "label76";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(410, 155);
            this.label77.Text = "Max Drift";
            this.label77.Name = "label77";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(410, 183);
            this.label78.Text = "Delay Compensation A";
            this.label78.Name = "label78";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(410, 211);
            this.label79.Text = "Delay Compensation B";
            this.label79.Name = "label79";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(10, 10);
            this.label80.Text = "ECU Settings";
            this.label80.Name = "label80";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(10, 43);
            this.label81.Text = "Micro Per Cycle";
            this.label81.Name = "label81";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(10, 71);
            this.label82.Text = "Allow Passive To Active";
            this.label82.Name = "label82";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(10, 99);
            this.label83.Text = "Listen Timeout";
            this.label83.Name = "label83";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(10, 127);
            this.label84.Text = "Wakeup Pattern";
            this.label84.Name = "label84";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(10, 155);
            this.label85.Text = "Latest Tx";
            this.label85.Name = "label85";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(10, 183);
            this.label86.Text = "Micro Initial Offset A";
            this.label86.Name = "label86";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(10, 211);
            this.label87.Text = "Micro Initial Offset B";
            this.label87.Name = "label87";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(10, 239);
            this.label88.Text = "Macro Initial Offset A";
            this.label88.Name = "label88";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(10, 267);
            this.label89.Text = "Macro Initial Offset B";
            this.label89.Name = "label89";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(10, 295);
            this.label90.Text = "Offset Correction Out";
            this.label90.Name = "label90";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(10, 323);
            this.label91.Text = "Rate Correction Out";
            this.label91.Name = "label91";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(10, 351);
            this.label92.Text = "Extern Offset Correction";
            this.label92.Name = "label92";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(10, 379);
            this.label93.Text = "Extern Rate Correction";
            this.label93.Name = "label93";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(10, 407);
            this.label94.Text = "Cluster Drift Damping";
            this.label94.Name = "label94";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(410, 43);
            this.label95.Text = "Decoding Correction";
            this.label95.Name = "label95";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(410, 71);
            this.label96.Text = "Accepted Startup Range";
            this.label96.Name = "label96";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(410, 99);
            this.label97.Text = "Max Drift";
            this.label97.Name = "label97";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(410, 127);
            this.label98.Text = "Delay Compensation A";
            this.label98.Name = "label98";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(410, 155);
            this.label99.Text = "Delay Compensation B";
            this.label99.Name = "label99";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(10, 10);
            this.label100.Text = "Frame";
            this.label100.Name = "label100";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(10, 43);
            this.label101.Text = "Short Name";
            this.label101.Name = "label101";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(10, 71);
            this.label102.Text = "Frame Type";
            this.label102.Name = "label102";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(10, 99);
            this.label103.Text = "Byte Length";
            this.label103.Name = "label103";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(10, 127);
            this.label104.Text = "Slot ID";
            this.label104.Name = "label104";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(10, 155);
            this.label105.Text = "Source ECU";
            this.label105.Name = "label105";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(10, 183);
            this.label106.Text = "Cycle Period";
            this.label106.Name = "label106";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(10, 211);
            this.label107.Text = "Base Cycle";
            this.label107.Name = "label107";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(10, 267);
            this.label108.Text = "Frame Channel";
            this.label108.Name = "label108";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(10, 10);
            this.label109.Text = "Signal";
            this.label109.Name = "label109";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(10, 43);
            this.label110.Text = "Short Name";
            this.label110.Name = "label110";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(10, 71);
            this.label111.Text = "Bit Length";
            this.label111.Name = "label111";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(10, 99);
            this.label112.Text = "Bit Position";
            this.label112.Name = "label112";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(10, 127);
            this.label113.Text = "Coding";
            this.label113.Name = "label113";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(10, 155);
            this.label114.Text = "Signal Source Frames";
            this.label114.Name = "label114";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Short Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Bit Length";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Bit Position";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Coding";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Name";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Mapping";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Slot ID";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Channel";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Base Cycle";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Cycle Period";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Startup/Sync";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "Dynamic";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.HeaderText = "Length";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "Data";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "Continuous";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.HeaderText = "Timestamp";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.HeaderText = "Delta";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.Visible = false;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.HeaderText = "Slot State";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.HeaderText = "Slot ID";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.HeaderText = "Channel";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.HeaderText = "NIT";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.HeaderText = "CAS";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.HeaderText = "Dynamic";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.HeaderText = "Cycle";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.HeaderText = "Payload";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.HeaderText = "ECU";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(10, 10);
            this.label115.Text = "MCU Frame";
            this.label115.Name = "label115";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(10, 43);
            this.label116.Text = "Slot Id";
            this.label116.Name = "label116";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(10, 71);
            this.label117.Text = "Frame Name";
            this.label117.Name = "label117";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(10, 127);
            this.label118.Text = "Dynamic";
            this.label118.Name = "label118";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(10, 155);
            this.label119.Text = "Length";
            this.label119.Name = "label119";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(390, 43);
            this.label120.Text = "Data";
            this.label120.Name = "label120";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(390, 99);
            this.label121.Text = "Startup Sync";
            this.label121.Name = "label121";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(390, 127);
            this.label122.Text = "Channel";
            this.label122.Name = "label122";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(10, 10);
            this.label123.Text = "FPGA Frame";
            this.label123.Name = "label123";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(10, 43);
            this.label124.Text = "Slot Id";
            this.label124.Name = "label124";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(10, 71);
            this.label125.Text = "Frame Name";
            this.label125.Name = "label125";
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(10, 99);
            this.label126.Text = "Dynamic";
            this.label126.Name = "label126";
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(10, 127);
            this.label127.Text = "Length";
            this.label127.Name = "label127";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(390, 43);
            this.label128.Text = "Data";
            this.label128.Name = "label128";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(390, 71);
            this.label129.Text = "Startup Sync";
            this.label129.Name = "label129";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(390, 99);
            this.label130.Text = "Channel";
            this.label130.Name = "label130";
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(390, 127);
            this.label131.Text = "FPGA Source Controller";
            this.label131.Name = "label131";
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(10, 10);
            this.label132.Text = "MCU Data";
            this.label132.Name = "label132";
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(10, 40);
            this.label133.Text = "Frame";
            this.label133.Name = "label133";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(10, 70);
            this.label134.Text = "Data (hex)";
            this.label134.Name = "label134";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(10, 100);
            this.label135.Text = "Length (bytes)";
            this.label135.Name = "label135";
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(10, 10);
            this.label136.Text = "FPGA Data";
            this.label136.Name = "label136";
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(10, 40);
            this.label137.Text = "Frame";
            this.label137.Name = "label137";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(10, 70);
            this.label138.Text = "Data (hex)";
            this.label138.Name = "label138";
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(10, 100);
            this.label139.Text = "Length (bytes)";
            this.label139.Name = "label139";
            // 
            // EnteringForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 720);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "EnteringForm";
            this.Text = "FlexRay Analyzer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EnteringForm_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFrameSignals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTransmitFrames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMonitoring)).EndInit();
            this.PanelGeneralSettings.ResumeLayout(false);
            this.PanelGeneralSettings.PerformLayout();
            this.PanelCycleSegments.ResumeLayout(false);
            this.PanelCycleSegments.PerformLayout();
            this.PanelStartup.ResumeLayout(false);
            this.PanelStartup.PerformLayout();
            this.PanelFifo.ResumeLayout(false);
            this.PanelFifo.PerformLayout();
            this.panelLocalSettings.ResumeLayout(false);
            this.panelLocalSettings.PerformLayout();
            this.panelFPGAControllerSettings.ResumeLayout(false);
            this.panelFPGAControllerSettings.PerformLayout();
            this.panelECUs.ResumeLayout(false);
            this.panelECUs.PerformLayout();
            this.panelFrame.ResumeLayout(false);
            this.panelFrame.PerformLayout();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            this.panelEditorMCU.ResumeLayout(false);
            this.panelEditorMCU.PerformLayout();
            this.panelEditorFPGA.ResumeLayout(false);
            this.panelEditorFPGA.PerformLayout();
            this.panelMCUData.ResumeLayout(false);
            this.panelMCUData.PerformLayout();
            this.panelFPGAData.ResumeLayout(false);
            this.panelFPGAData.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageConfiguration.ResumeLayout(false);
            this.tabPageConfiguration.PerformLayout();
            this.tabPageTransmitFrames.ResumeLayout(false);
            this.tabPageTransmitFrames.PerformLayout();
            this.tabPageMonitoring.ResumeLayout(false);
            this.tabPageMonitoring.PerformLayout();
            this.tabPageTests.ResumeLayout(false);
            this.tabPageTests.PerformLayout();
            this.panelSettingsHost.ResumeLayout(false);
            this.groupBoxTrigger.ResumeLayout(false);
            this.groupBoxTrigger.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel PanelGeneralSettings;
        public System.Windows.Forms.TextBox textBoxMacroPerCycle;
        private System.Windows.Forms.TextBox textBoxMacrotick;
        public System.Windows.Forms.TextBox textBoxTSSTransmitter;
        public System.Windows.Forms.TextBox textBoxMaxWithoutPassive;
        public System.Windows.Forms.TextBox textBoxMaxWithoutFatal;
        private System.Windows.Forms.TextBox textBoxNetworkManagement;
        private System.Windows.Forms.TextBox textBoxSyncNodeMax;
        public System.Windows.Forms.ComboBox comboBoxBitRate;
        private System.Windows.Forms.Panel PanelCycleSegments;
        public System.Windows.Forms.TextBox textBoxActionPointOffset;
        public System.Windows.Forms.TextBox textBoxOffsetCorrectionStart;
        public System.Windows.Forms.TextBox textBoxStaticSlot;
        public System.Windows.Forms.TextBox textBoxNumberOfStaticSlots;
        private System.Windows.Forms.TextBox textBoxPayloadLengthStatic;
        private System.Windows.Forms.TextBox textBoxMinislot;
        private System.Windows.Forms.TextBox textBoxNumberOfMinislots;
        private System.Windows.Forms.TextBox textBoxMinislotActionPointOffset;
        private System.Windows.Forms.TextBox textBoxDynamicSlotIdlePhase;
        private System.Windows.Forms.TextBox textBoxSymbolWindow;
        private System.Windows.Forms.TextBox textBoxNIT;
        private System.Windows.Forms.TextBox textBoxNITMCU;
        private System.Windows.Forms.Panel PanelStartup;
        public System.Windows.Forms.TextBox textBoxColdstartAttempts;
        private System.Windows.Forms.TextBox textBoxListenNoise;
        public System.Windows.Forms.TextBox textBoxWakeupSymbolRxIdle;
        public System.Windows.Forms.TextBox textBoxWakeupSymbolRxLow;
        public System.Windows.Forms.TextBox textBoxWakeupSymbolRxWindow;
        public System.Windows.Forms.TextBox textBoxWakeupSymbolTxIdle;
        public System.Windows.Forms.TextBox textBoxWakeupSymbolTxLow;
        private System.Windows.Forms.Panel PanelFifo;
        private System.Windows.Forms.CheckBox checkBoxRejectNull;
        private System.Windows.Forms.CheckBox checkBoxRejectStatic;
        private System.Windows.Forms.CheckBox checkBoxFIFOChannelA;
        private System.Windows.Forms.CheckBox checkBoxFIFOChannelB;
        private System.Windows.Forms.TextBox textBoxFrameIDFilter;
        private System.Windows.Forms.TextBox textBoxCycleCounterFilter;
        private System.Windows.Forms.TextBox textBoxMaskFrameIdFilter;
        private System.Windows.Forms.Panel panelLocalSettings;
        private System.Windows.Forms.ComboBox comboBoxMCUECUMapping;
        private System.Windows.Forms.ComboBox comboBoxMCUInterfaceMapping;
        private System.Windows.Forms.TextBox textBoxMCUMicroPerCycle;
        private System.Windows.Forms.TextBox textBoxMCUAllowPassiveToActive;
        private System.Windows.Forms.TextBox textBoxMCUListenTimeout;
        private System.Windows.Forms.TextBox textBoxMCUCASRxLowMax;
        private System.Windows.Forms.TextBox textBoxMCUWakeupPattern;
        private System.Windows.Forms.TextBox textBoxMCULatestTx;
        private System.Windows.Forms.TextBox textBoxMCUMicroInitialOffsetA;
        private System.Windows.Forms.TextBox textBoxMCUMicroInitialOffsetB;
        private System.Windows.Forms.TextBox textBoxMCUMacroInitialOffsetA;
        private System.Windows.Forms.TextBox textBoxMCUMacroInitialOffsetB;
        private System.Windows.Forms.TextBox textBoxMCUOffsetCorrectionOut;
        private System.Windows.Forms.TextBox textBoxMCURateCorrectionOut;
        private System.Windows.Forms.TextBox textBoxMCUExternOffsetCorrection;
        private System.Windows.Forms.TextBox textBoxMCUExternRateCorrection;
        private System.Windows.Forms.TextBox textBoxMCUClusterDriftDamping;
        private System.Windows.Forms.TextBox textBoxMCUDecodingCorrection;
        private System.Windows.Forms.TextBox textBoxMCUAcceptedStartupRange;
        private System.Windows.Forms.TextBox textBoxMCUMaxDrift;
        private System.Windows.Forms.TextBox textBoxMCUDelayCompensationA;
        private System.Windows.Forms.TextBox textBoxMCUDelayCompensationB;
        private System.Windows.Forms.Panel panelFPGAControllerSettings;
        private System.Windows.Forms.ComboBox comboBoxFPGAECUMapping;
        private System.Windows.Forms.ComboBox comboBoxFPGAInterfaceMapping;
        private System.Windows.Forms.TextBox textBoxFPGAMicroPerCycle;
        private System.Windows.Forms.TextBox textBoxFPGAAllowPassiveToActive;
        private System.Windows.Forms.TextBox textBoxFPGAListenTimeout;
        private System.Windows.Forms.TextBox textBoxFPGACASRxLowMax;
        private System.Windows.Forms.TextBox textBoxFPGAWakeupPattern;
        private System.Windows.Forms.TextBox textBoxFPGAMicroInitialOffsetA;
        private System.Windows.Forms.TextBox textBoxFPGAMicroInitialOffsetB;
        private System.Windows.Forms.TextBox textBoxFPGAMacroInitialOffsetA;
        private System.Windows.Forms.TextBox textBoxFPGAMacroInitialOffsetB;
        private System.Windows.Forms.TextBox textBoxFPGAOffsetCorrectionOut;
        private System.Windows.Forms.TextBox textBoxFPGARateCorrectionOut;
        private System.Windows.Forms.TextBox textBoxFPGAExternOffsetCorrection;
        private System.Windows.Forms.TextBox textBoxFPGAExternRateCorrection;
        private System.Windows.Forms.TextBox textBoxFPGAClusterDriftDamping;
        private System.Windows.Forms.TextBox textBoxFPGADecodingCorrection;
        private System.Windows.Forms.TextBox textBoxFPGAAcceptedStartupRange;
        private System.Windows.Forms.TextBox textBoxFPGAMaxDrift;
        private System.Windows.Forms.TextBox textBoxFPGADelayCompensationA;
        private System.Windows.Forms.TextBox textBoxFPGADelayCompensationB;
        private System.Windows.Forms.Label labelSelectedFPGAController;
        private System.Windows.Forms.Panel panelECUs;
        private System.Windows.Forms.TextBox textBoxECUMicroPerCycle;
        private System.Windows.Forms.TextBox textBoxECUAllowPassiveToActive;
        private System.Windows.Forms.TextBox textBoxECUListenTimeout;
        private System.Windows.Forms.TextBox textBoxECUWakeupPattern;
        private System.Windows.Forms.TextBox textBoxECULatestTx;
        private System.Windows.Forms.TextBox textBoxECUMicroInitialOffsetA;
        private System.Windows.Forms.TextBox textBoxECUMicroInitialOffsetB;
        private System.Windows.Forms.TextBox textBoxECUMacroInitialOffsetA;
        private System.Windows.Forms.TextBox textBoxECUMacroInitialOffsetB;
        private System.Windows.Forms.TextBox textBoxECUOffsetCorrectionOut;
        private System.Windows.Forms.TextBox textBoxECURateCorrectionOut;
        private System.Windows.Forms.TextBox textBoxECUExternOffsetCorrection;
        private System.Windows.Forms.TextBox textBoxECUExternRateCorrection;
        private System.Windows.Forms.TextBox textBoxECUClusterDriftDamping;
        private System.Windows.Forms.TextBox textBoxECUDecodingCorrection;
        private System.Windows.Forms.TextBox textBoxECUAcceptedStartupRange;
        private System.Windows.Forms.TextBox textBoxECUMaxDrift;
        private System.Windows.Forms.TextBox textBoxECUDelayCompensationA;
        private System.Windows.Forms.TextBox textBoxECUDelayCompensationB;
        private System.Windows.Forms.Panel panelFrame;
        private System.Windows.Forms.TextBox textBoxFrameShortName;
        private System.Windows.Forms.TextBox textBoxFrameFrameType;
        private System.Windows.Forms.TextBox textBoxFrameByteLength;
        private System.Windows.Forms.TextBox textBoxFrameSlotID;
        private System.Windows.Forms.TextBox textBoxFrameSourceECU;
        private System.Windows.Forms.TextBox textBoxFrameCyclePeriod;
        private System.Windows.Forms.TextBox textBoxFrameBaseCycle;
        private System.Windows.Forms.CheckBox checkBoxMonitored;
        private System.Windows.Forms.ComboBox comboBoxFrameChannel;
        private System.Windows.Forms.DataGridView dataGridViewFrameSignals;
        private System.Windows.Forms.Panel panelSignal;
        private System.Windows.Forms.TextBox textBoxSignalShortName;
        private System.Windows.Forms.TextBox textBoxSignalBitLength;
        private System.Windows.Forms.TextBox textBoxSignalBitPosition;
        private System.Windows.Forms.TextBox textBoxSignalCoding;
        private System.Windows.Forms.ComboBox comboBoxSignalSourceFrames;
        public System.Windows.Forms.DataGridView dataGridViewTransmitFrames;
        private System.Windows.Forms.Button buttonEditorCopy;
        private System.Windows.Forms.Button buttonEditorAddMCU;
        private System.Windows.Forms.Button buttonEditorAddFPGA;
        private System.Windows.Forms.Button buttonEditorDelete;
        private System.Windows.Forms.Panel panelEditorMCU;
        private System.Windows.Forms.TextBox textBoxEditorMCUSlotId;
        private System.Windows.Forms.TextBox textBoxEditorMCUFrameName;
        private System.Windows.Forms.TextBox textBoxEditorMCUBaseCycle;
        private System.Windows.Forms.TextBox textBoxEditorMCUDynamic;
        private System.Windows.Forms.TextBox textBoxEditorMCULength;
        private System.Windows.Forms.TextBox textBoxEditorMCUData;
        private System.Windows.Forms.ComboBox comboBoxEditorMCUCyclePeriod;
        private System.Windows.Forms.ComboBox comboBoxEditorMCUStartupSync;
        private System.Windows.Forms.ComboBox comboBoxEditorMCUChannel;
        private System.Windows.Forms.Label labelEditorMCUCyclePeriod;
        private System.Windows.Forms.Label labelEditorMCUBaseCycle;
        private System.Windows.Forms.RadioButton radioButtonContinuous;
        private System.Windows.Forms.RadioButton radioButtonOneShot;
        private System.Windows.Forms.Panel panelEditorFPGA;
        private System.Windows.Forms.TextBox textBoxEditorFPGASlotId;
        private System.Windows.Forms.TextBox textBoxEditorFPGAFrameName;
        private System.Windows.Forms.TextBox textBoxEditorFPGADynamic;
        private System.Windows.Forms.TextBox textBoxEditorFPGALength;
        private System.Windows.Forms.TextBox textBoxEditorFPGAData;
        private System.Windows.Forms.TextBox textBoxTriggerTimestamp;
        private System.Windows.Forms.TextBox textBoxTriggerMacrotick;
        private System.Windows.Forms.TextBox textBoxTriggerCycle;
        private System.Windows.Forms.ComboBox comboBoxEditorFPGAStartupSync;
        private System.Windows.Forms.ComboBox comboBoxEditorFPGAChannel;
        private System.Windows.Forms.ComboBox comboBoxFPGASourceController;
        private System.Windows.Forms.Label labelTrigger64BitTimestamp;
        private System.Windows.Forms.Label labelTriggerMacrotick;
        private System.Windows.Forms.Label labelTriggerCycle;
        private System.Windows.Forms.RadioButton radioButtonTriggerTimeStamp;
        private System.Windows.Forms.RadioButton radioButtonTriggerMacroTick;
        private System.Windows.Forms.RadioButton radioButtonTriggerMacroAndCycle;
        private System.Windows.Forms.RadioButton radioButtonTriggerEveryCycle;
        private System.Windows.Forms.RadioButton radioButtonTriggerEveryOdd;
        private System.Windows.Forms.RadioButton radioButtonTriggerEveryEven;
        private System.Windows.Forms.RadioButton radioButtonTriggerImmediately;
        private System.Windows.Forms.DataGridView dataGridViewMonitoring;
        private System.Windows.Forms.Button buttonStartPause;
        private System.Windows.Forms.Button buttonAbsoluteRelative;
        private System.Windows.Forms.Button buttonResetTime;
        private System.Windows.Forms.Button buttonDeleteRecord;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelStartPause;
        private System.Windows.Forms.Label labelAbsoluteRelative;
        private System.Windows.Forms.Panel panelMCUData;
        private System.Windows.Forms.ComboBox comboBoxMCUFrameSelection;
        private System.Windows.Forms.TextBox textBoxMCUDataMonitoring;
        private System.Windows.Forms.Label labelMCUDataLength;
        private System.Windows.Forms.Button buttonSend;
        public System.Windows.Forms.Panel panelFPGAData;
        public System.Windows.Forms.ComboBox comboBoxFPGAFrameSelection;
        private System.Windows.Forms.TextBox textBoxFPGADataMonitoring;
        private System.Windows.Forms.Label labelFPGADataLength;
        private System.Windows.Forms.Button buttonFPGASend;
        private System.Windows.Forms.TreeView treeViewTests;
        private System.Windows.Forms.Button buttonRunTest;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonTestConnect;
        private System.Windows.Forms.RichTextBox richTextBoxTestConsole;
        private System.Windows.Forms.ToolStripMenuItem loadFibexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadMCUConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMCUConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configTargetIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mcuConfigureFlexrayControllerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mCUTaskManagertoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mCUSendWakeupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mCUColdstartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mCUJoinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mCUHaltToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mCUFreezeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fPGASendConfigFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fPGALoadConfigFromFlash;
        private System.Windows.Forms.ToolStripMenuItem showFpgaManagertoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tutorialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generalInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMCUStatus;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageConfiguration;
        private System.Windows.Forms.TabPage tabPageTransmitFrames;
        private System.Windows.Forms.TabPage tabPageMonitoring;
        private System.Windows.Forms.TabPage tabPageTests;
        private System.Windows.Forms.Panel panelSettingsHost;
        private System.Windows.Forms.GroupBox groupBoxTrigger;
        private System.Windows.Forms.ImageList imageListTree;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem targetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mCUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fPGAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Label label139;
    }
}
