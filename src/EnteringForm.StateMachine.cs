/*
 * Tracks the GUI's progress through loading a FIBEX file, pairing with the hardware and bringing
 * up the MCU's FlexRay controller, using a table-driven state machine. It also declares the
 * delegate types the form uses to hand work back to the GUI thread, plus a few static fields
 * shared by every EnteringForm. The nested StateMachine keeps one current state. Each call to
 * ProcessEvent looks up the handler for that state and event in a two-dimensional table, and the
 * handler only assigns the next state. Pairing can run with or without a loaded file, and the two
 * paths merge at PAIRED_AND_FIBEX_LOADED before MCU configuration begins.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;                // for Debug 

namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
            // Set up delegates so we can dispatch back to the GUI thread
        public delegate void statusStripUpdateCallback();
        public delegate void addTaskNodeCallback(string s);
        public delegate void deleteTaskNodes();
        public delegate void updateTestConsoleCallback(string s);
        /// <summary>
        /// Each inner string array is one row of values, so several rows can be added in one call
        /// to the GUI thread.
        /// </summary>
        public delegate void AddMonitoringRow(string[][] rows);
        public delegate void ClearFpgaControllerNodes();
        public delegate void AddFpgaControllerNode(string s);
        public delegate void EnableMCUControls();
        public delegate void DisableMCUControls();
        public delegate void SetMcuConnectionOffline();
        public delegate void SetMcuConnectionOnline();
        public delegate void EnableAndDisableControlsAfterPairing();
        /// <summary>
        /// Returns the selected index as an int, so a worker thread can read a control's value
        /// through the GUI thread instead of only pushing updates.
        /// </summary>
        public delegate int MCUInterfaceSelectedIndex();

        //Fast hex string generation
        private static readonly uint[] _lookup32 = CreateLookup32();

        /// <summary>
        /// Static, so all instances of the form share these counters; both start at zero.
        /// </summary>
        static byte eightCycle = 0;
        static byte nineCycle = 0;

        #region FSM Class
        /// <summary>
        /// Knows nothing about the form or the hardware; callers report what has happened, and the
        /// class only records where in the sequence they are.
        /// </summary>
        private class StateMachine
        {
            /// <summary>
            /// The numeric value of each event is its column index in the fsm table, so reordering
            /// or inserting members shifts every column.
            /// </summary>
            public enum Events
            {
                loadFibex,                  // 0
                fpgaReadoutRequestSent,     // 1
                supportedCommandsRequestSent,// 2
                supportedCommandsReceived,   // 3
                mcuFrConfigConfRec,         // 4
                mcuSlotDefConfRec,          // 5
                mcuFramesDefConfRec,        // 6
                mcuFrActivate,              // 7
                startupSuccess,             // 8
                startupFail,                // 9
                haltOrFreeze,               // 10
                txDataSent,                  // 11
            };
            /// <summary>
            /// The numeric value of each state is its row index in the fsm table, so this order
            /// must match the row order there.
            /// </summary>
            public enum States
            {
                IDLE,
                AWAITING_FPGA_READOUT,
                AWAITING_SUPPORTED_COMMANDS,
                AWAITING_FPGA_READOUT_FIBEX,
                AWAITING_SUPPORTED_COMMANDS_FIBEX,
                FIBEX_LOADED,
                PAIRED,
                PAIRED_AND_FIBEX_LOADED,
                MCU_FR_CONFIGURED,
                SLOTS_DEFINED,
                AWAITING_PARTIAL_CONF,
                WAKEUP_POSSIBLE,
                AWAITING_STARTUP,
                MCU_FR_ACTIVE,
            };
            /// <summary>
            /// Indexed as [state, event]; a null cell marks an event that is not accepted in that
            /// state.
            /// </summary>
            Action[,] fsm;

            private States currentState;

            public StateMachine()
            {
                // There are 14 rows for the 14 states and 12 columns for the 12 events. Without
                // the file, pairing runs IDLE to AWAITING_FPGA_READOUT to
                // AWAITING_SUPPORTED_COMMANDS to PAIRED; the _FIBEX rows mirror this path once a
                // file is loaded.
                fsm = new Action[,] {
                    { LoadFibexFromIdle, fpgaReadoutRequestSent, null, null, null, null, null, null, null, null, null, null },                 // Idle
                    { LoadFibexFromAFR, null, CommandsRequestSent, null, null, null, null, null, null, null, null, null },                      // Awaiting FPGA Readout
                    { LoadFibexFromASC, null, null, SupportedCommandsReceived, null, null, null, null, null, null, null, null },                // Awaiting Supported Commands
                    { null, null, CommandsRequestSentFibex, null, null, null, null, null, null, null, null, null },                             // State 3: AWAITING_FPGA_READOUT_FIBEX
                    { null, null, null, SupportedCommandsReceivedFibex, null, null, null, null, null, null, null, null },                       // State 4: Awaiting Supported Commands after Fibex Loading
                    { loadFibexFromFibexLoaded, fpgaReadoutRequestSentFibex, null, null, null, null, null, null, null, null, null, null },      // State 5: Fibex Loaded
                    { LoadFibexFromPaired, null, null, null, null, null, null, null, null, null, null, null },                                  // State 6: Paired
                    { null, null, null, null, McuFrConfigure, null, null, null, null, null, null, null },                                       // State 7: PAIRED_AND_FIBEX_LOADED
                    { null, null, null, null, null, McuSlotDefConfRec, null, null, null, null, null, null },                                    // State 8: MCU_FR_CONFIGURED
                    { null, null, null, null, null, null, null, null, null, null, null, McuFramesFirstDefSent },                                // State 9: SLOTS_DEFINED
                    { null, null, null, null, null, null, McuFramesConfRec, null, null, null, null, null },                                     // State 10: AWAITING_PARTIAL_CONF
                    { null, null, null, null, null, null, null, McuFrStart, null, null, null, null },                                           // State 11: WakeupPossible
                    { null, null, null, null, null, null, null, null, McuStartupSuccess, McuStartupFail, null, null },                          // State 12: AWAITING_STARTUP
                    { null, null, null, null, null, null, null, null, null, null, McuFrHaltOrFreeze, null }                                     // State 13: MCU_FR_ACTIVE
                };
                // Start in row 0, where only loadFibex and fpgaReadoutRequestSent are accepted.
                State = States.IDLE;
            }

            /// <summary>
            /// The setter also lets callers place the machine in any state directly, outside the
            /// table and its handlers.
            /// </summary>
            public States State
            {
                get { return currentState; }
                set { currentState = value; }
            }

            public void ProcessEvent(Events theEvent)
            {
                // Invoking a null cell throws NullReferenceException, so callers may raise only
                // events the current state accepts. For example, from IDLE the events loadFibex,
                // fpgaReadoutRequestSent, supportedCommandsRequestSent and
                // supportedCommandsReceived go through rows 0, 5, 3 and 4 and end in
                // PAIRED_AND_FIBEX_LOADED.
                fsm[(int)State, (int)theEvent]();
            }

            /// <summary>
            /// This is true only while a file is loaded and pairing is still in progress or
            /// complete. It is false from MCU_FR_CONFIGURED onward, even though a file was loaded
            /// to get there, until halt or freeze falls back to PAIRED_AND_FIBEX_LOADED.
            /// </summary>
            public bool FibexLoaded()
            {
                // PAIRED alone returns false, because in that state no file has been loaded yet.
                if (State == States.AWAITING_FPGA_READOUT_FIBEX ||
                    State == States.AWAITING_SUPPORTED_COMMANDS_FIBEX ||
                    State == States.FIBEX_LOADED||
                    State == States.PAIRED_AND_FIBEX_LOADED)
                    return true;
                return false;
            }
                
            
            /// <summary>
            /// Each handler only assigns the next state and does nothing else, so every transition
            /// is fully described by the table.
            /// </summary>
            private void LoadFibexFromIdle() { State = States.FIBEX_LOADED; }
            private void fpgaReadoutRequestSent() { State = States.AWAITING_FPGA_READOUT; }
            private void CommandsRequestSent() { State = States.AWAITING_SUPPORTED_COMMANDS; }
            private void LoadFibexFromAFR() { State = States.AWAITING_FPGA_READOUT_FIBEX; }
            private void SupportedCommandsReceived() { State = States.PAIRED; }
            private void LoadFibexFromASC() { State = States.AWAITING_SUPPORTED_COMMANDS_FIBEX; }
            /// <summary>
            /// Loading a file after pairing goes straight to the state where McuFrConfigure becomes
            /// possible.
            /// </summary>
            private void LoadFibexFromPaired() { State = States.PAIRED_AND_FIBEX_LOADED; }
            private void fpgaReadoutRequestSentFibex() { State = States.AWAITING_FPGA_READOUT_FIBEX; }
            /// <summary>
            /// Loading another file while one is loaded leaves the state unchanged.
            /// </summary>
            private void loadFibexFromFibexLoaded() { State = States.FIBEX_LOADED; }
            private void CommandsRequestSentFibex() { State = States.AWAITING_SUPPORTED_COMMANDS_FIBEX; }
            private void SupportedCommandsReceivedFibex() { State = States.PAIRED_AND_FIBEX_LOADED; }
            private void McuFrConfigure() { State = States.MCU_FR_CONFIGURED; }
            private void McuSlotDefConfRec() { State = States.SLOTS_DEFINED; }
            /// <summary>
            /// Reached only through txDataSent in SLOTS_DEFINED, after which mcuFramesDefConfRec is
            /// awaited.
            /// </summary>
            private void McuFramesFirstDefSent() { State = States.AWAITING_PARTIAL_CONF; }
            private void McuFramesConfRec() { State = States.WAKEUP_POSSIBLE; }
            private void McuFrStart() { State = States.AWAITING_STARTUP; }
            private void McuStartupSuccess() { State = States.MCU_FR_ACTIVE; }
            /// <summary>
            /// Returning to WAKEUP_POSSIBLE lets mcuFrActivate be raised again to retry startup
            /// without configuring again.
            /// </summary>
            private void McuStartupFail() { State = States.WAKEUP_POSSIBLE; }
            /// <summary>
            /// Halt or freeze falls back to PAIRED_AND_FIBEX_LOADED rather than IDLE, so the
            /// controller, slots and frames are configured again before the next start.
            /// </summary>
            private void McuFrHaltOrFreeze() { State = States.PAIRED_AND_FIBEX_LOADED; }
        }
        #endregion
    }
}
