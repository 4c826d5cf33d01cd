using System;

namespace FlexrRayAnalyzer
{
    /// <summary>
    /// State of one FPGA FlexRay controller, driven by the replies the FPGA manager receives.
    /// A controller starts PAIRED, as the board is already paired when the manager opens.
    /// </summary>
    public class FPGAStateMachine
    {
        /// <summary>
        /// The numeric values are used as column indexes in the transition table.
        /// </summary>
        public enum Events
        {
            paramsConfReceived,         // 0
            bufferConfigConfReceived,   // 1
            testStartConfReceived,      // 2
            activeConfReceived,         // 3
            testDoneReceived,           // 4
        };

        /// <summary>
        /// The numeric values are used as row indexes in the transition table.
        /// </summary>
        public enum States
        {
            PAIRED,
            PARAMS_CONFIGURED,
            CONFIGURING_TX_BUFFERS,
            ACTIVE,
            RUNNING_TEST,
        };

        /// <summary>
        /// Rows are indexed by States and columns by Events. A null cell means the event is not
        /// allowed in that state.
        /// </summary>
        Action[,] fsm;

        private States currentState;

        public FPGAStateMachine()
        {
            fsm = new Action[,] {
                { ParamsConfigured, null, null, null, null },           // PAIRED
                { null, BuffersConfigured, TestStarted, null, null },   // PARAMS_CONFIGURED
                { null, null, null, Activated, null },                  // CONFIGURING_TX_BUFFERS
                { null, null, null, null, null },                       // ACTIVE
                { null, null, null, null, TestDone }                    // RUNNING_TEST
            };
            currentState = States.PAIRED;
        }

        public States State
        {
            get { return currentState; }
        }

        public void ProcessEvent(Events theEvent)
        {
            fsm[(int)State, (int)theEvent]();
        }

        private void ParamsConfigured() { currentState = States.PARAMS_CONFIGURED; }
        private void BuffersConfigured() { currentState = States.CONFIGURING_TX_BUFFERS; }
        private void TestStarted() { currentState = States.RUNNING_TEST; }
        private void Activated() { currentState = States.ACTIVE; }
        private void TestDone() { currentState = States.PARAMS_CONFIGURED; }
    }
}
