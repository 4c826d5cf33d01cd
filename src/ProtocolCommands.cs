namespace FlexrRayAnalyzer
{
    /// <summary>
    /// Command bytes the host sends to the test board. The values agree with the command
    /// constants of EnteringForm, which the board's list of supported commands is checked against.
    /// </summary>
    public enum host_2_device_commands : byte
    {
        HOST_REQUEST_SUPPORTED_COMMANDS = 2,            // SUPPORTED_COMMANDS_AND_VERSION_REQUEST
        HOST_SENDING_DEVICE_CONFIGURATION_PACKAGE = 3,  // MCU_FR_CONFIG
        HOST_SENDING_SLOT_CONFIGURATION_PACKAGE = 4,    // MCU_SLOT_DEFINITION
        HOST_SENT_NO_SLOT_DEFINITIONS = 6,              // MCU_TX_DATA_DEFINITION_DONE
        HOST_SENT_LAST_SLOT_DEFINITION = 7,             // MCU_GO_TO_READY
        HOST_GIVES_STACK_USAGE = 21,                    // AVAILABLE_TASKS_REQUEST
    }

    /// <summary>
    /// Command bytes of the FPGA design upload and the FPGA frame data update.
    /// </summary>
    public enum ToServerProtocol : byte
    {
        sendClusterFrame = 16,              // FPGA_TX_FRAME_DATA_UPDATE
        initiateFpgaConfigFileRecept = 24,  // SEND_FPGA_DESIGN_START
        loadFlexRayConfig = 25,             // LOAD_FPGA_DESIGN_FROM_FLASH
        sendFpgaConfigFilePayload = 26,     // SEND_FPGA_DESIGN_DATA
    }

    /// <summary>
    /// Reply bytes the test board sends to the host. The first five are accepted in any state and
    /// go to the FPGA manager, which reads the FPGA controller replies 8 (parameters confirmed),
    /// 23 (buffer configured), 18 (start succeeded) and 19 (start failed); 9 is the task list,
    /// which tcpReceiveCallback takes before the state machine. The others depend on the state.
    /// </summary>
    public enum device_2_host_commands : byte
    {
        NUMBER_OF_FPGAS_IN_SYSTEM = 1,
        SUPPORTED_COMMANDS = 2,
        HOST_SENT_DEVICE_CONFIGURATION_PACKAGE = 3,
        HOST_REQUESTS_DEVICE_SLOT_DEFINITIONS = 4,
        CONSTRUCTED_FIRST_FMCU_SLOTS = 5,
        ALL_MCU_SLOTS_REPORTED_TO_HOST = 6,
        MCU_SENDS_STACK_USAGE = 8,
        MCU_SENDS_TASK_LIST = 9,
        MCU_STARTUP_SUCCESSFUL = 10,
        MCU_STARTUP_FAIL = 11,
        RECORD_STATE_UPDATE = 12,
        NUMBER_OF_FPGA_CONTROLLERS = 13,
        MCU_SENDS_ERROR_COUNTERS = 18,
        FPGA_SENDS_DIAGNOSTICS = 19,
        FPGA_STATUS_REPORT = 23,
        FIBEX_SENDING_SUCCESS = 24,
        FIBEX_SENDING_FAIL = 25,
        STATE_MACHINE_ERROR = 0xFF,
    }
}
