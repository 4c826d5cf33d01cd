/*
 * Declares the byte codes of the board protocol and the state the other parts of EnteringForm
 * share. That state covers the TCP client, the configuration objects, the monitoring queue with
 * its Mutex, two thread-pool timers, worker threads, child windows and counters. None of these
 * fields is set in this part, so each one keeps its default value (null, 0 or false) until the
 * form's other code assigns it.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
        // Command bytes the application uses; the firmware's list of supported commands is
        // checked against them (0x14, FPGA_RUN_TEST, is written as a literal where it is used).
        private const byte CONFIG_READOUT_REQUEST = 1;
        private const byte SUPPORTED_COMMANDS_AND_VERSION_REQUEST = 2;
        private const byte MCU_FR_CONFIG = 3;
        private const byte MCU_SLOT_DEFINITION = 4;
        private const byte MCU_TX_DATA_DEFINITION = 5;
        private const byte MCU_TX_DATA_DEFINITION_DONE = 6;
        private const byte MCU_GO_TO_READY = 7;
        private const byte MCU_SEND_WAKEUP = 8;
        private const byte MCU_TX_FRAME_DATA_UPDATE = 9;
        private const byte MCU_COLDSTART = 10;
        private const byte MCU_JOIN = 11;
        private const byte MCU_HALT = 12;
        private const byte MCU_FREEZE = 13;
        /// <summary>
        /// The internal codes can also be read by other classes in this assembly, while the private
        /// ones are visible only inside EnteringForm.
        /// </summary>
        internal const byte FPGA_FR_CONFIG = 14;
        internal const byte FPGA_TX_FRAME_DATA_DEFINITION = 15;
        private const byte FPGA_TX_FRAME_DATA_UPDATE = 16;
        internal const byte FPGA_COLDSTART = 17;
        internal const byte FPGA_JOIN = 18;
        internal const byte FPGA_HALT = 19;
        /// <summary>
        /// Code 20 is skipped because 0x14, noted above, is 20 in decimal and fills the gap between
        /// 19 and 21.
        /// </summary>
        private const byte AVAILABLE_TASKS_REQUEST = 21;
        private const byte RUN_TASK = 22;
        private const byte SUSPEND_TASK = 23;
        private const byte SEND_FPGA_DESIGN_START = 24;
        private const byte LOAD_FPGA_DESIGN_FROM_FLASH = 25;
        private const byte SEND_FPGA_DESIGN_DATA = 26;

        private bool DBUpdateAllowed;
        private bool EditorUpdateAllowed;
        public Client clientTCP;
        private Configuration config;
        private ClusterAndMcuParams clusterAndMcuParams;
        /// <summary>
        /// Queue&lt;T&gt; is not thread-safe, so if more than one thread uses this queue, every
        /// access must hold a shared lock.
        /// </summary>
        private Queue<string[]> monitoringReceiveBuffer;
        /// <summary>
        /// A Mutex has thread affinity: only the thread that acquired it may release it.
        /// </summary>
        private Mutex monitoringProtection;
        private Stopwatch stopWatch;
        private Thread MonitoringThread;
        private Dictionary<int, string> slotIdToECUMapping;
        /// <summary>
        /// The name is fully qualified because System.Windows.Forms also defines a Timer; this one
        /// runs its callbacks on thread-pool threads, which must not touch controls directly.
        /// </summary>
        private System.Threading.Timer eightTimer;
        private System.Threading.Timer nineTimer;
        private int previousECUMCUIndex;
        private List<int> previousECUFPGAIndex;
        private int framesAdded;
        private TaskManager taskManagerForm;
        private FPGAStatusForm statusForm;
        private int rowToSend;
        private int rowCount;
        /// <summary>
        /// Each Set releases exactly one waiting thread, and the event then resets itself.
        /// </summary>
        private AutoResetEvent fibexSendNext;
        private bool designFail;
        private Dictionary<byte, string> commands;
        private List<byte> commandList;
        private StateMachine stateMachine;
        private long lastAddedTime;
        private int staticSlots;
        private LoadingWindow loadingWindow;
        private Thread updateTestConsoleThread;
    }
}
