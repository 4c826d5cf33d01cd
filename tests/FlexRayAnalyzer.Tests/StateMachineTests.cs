/*
 * Checks the private StateMachine nested in EnteringForm through reflection, and the public
 * FPGAStateMachine directly. After replays a list of event names into a new machine, and the tests
 * compare the resulting state and FibexLoaded. An event that is not allowed throws
 * NullReferenceException and leaves the state as it was; through reflection, the exception arrives
 * wrapped in TargetInvocationException.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace FlexrRayAnalyzer.Tests
{
    /// <summary>The rules of the main window's state machine and of the FPGA controller state machine.</summary>
    public class StateMachineTests
    {
        /// <summary>
        /// The nested type is non-public, so BindingFlags.NonPublic is needed to find it.
        /// </summary>
        static readonly Type Machine = typeof(EnteringForm).GetNestedType("StateMachine", BindingFlags.NonPublic);

        /// <summary>A new main window state machine after the given events (names separated by spaces).</summary>
        static object After(string events)
        {
            var sm = Activator.CreateInstance(Machine);
            // RemoveEmptyEntries lets an empty string stand for no events, so After("") returns
            // the initial state. A name that is not in Events makes Enum.Parse throw.
            foreach (var e in events.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                Machine.GetMethod("ProcessEvent").Invoke(sm, new[] { Enum.Parse(Machine.GetNestedType("Events"), e) });
            return sm;
        }

        static string State(object sm) { return Machine.GetProperty("State").GetValue(sm).ToString(); }
        static bool FibexLoaded(object sm) { return (bool)Machine.GetMethod("FibexLoaded").Invoke(sm, null); }

        /// <summary>
        /// McuConfiguration begins with a space so it can be appended straight after Pairing.
        /// </summary>
        const string Pairing = "fpgaReadoutRequestSent supportedCommandsRequestSent supportedCommandsReceived";
        const string McuConfiguration = " mcuFrConfigConfRec mcuSlotDefConfRec txDataSent mcuFramesDefConfRec";

        [Fact]
        public void PairingLoadingFibexAndTheMcuPathsReachTheirStates()
        {
            // loadFibex may come before, during or after pairing, even twice, and the machine
            // still ends in PAIRED_AND_FIBEX_LOADED. startupFail returns to WAKEUP_POSSIBLE, and
            // haltOrFreeze goes back to PAIRED_AND_FIBEX_LOADED.
            var paths = new[,] {
                { Pairing, "PAIRED" },
                { Pairing + " loadFibex", "PAIRED_AND_FIBEX_LOADED" },
                { "loadFibex loadFibex " + Pairing, "PAIRED_AND_FIBEX_LOADED" },
                { "fpgaReadoutRequestSent loadFibex", "AWAITING_FPGA_READOUT_FIBEX" },
                { "fpgaReadoutRequestSent supportedCommandsRequestSent loadFibex supportedCommandsReceived", "PAIRED_AND_FIBEX_LOADED" },
                { "loadFibex " + Pairing + McuConfiguration, "WAKEUP_POSSIBLE" },
                { "loadFibex " + Pairing + McuConfiguration + " mcuFrActivate startupFail", "WAKEUP_POSSIBLE" },
                { "loadFibex " + Pairing + McuConfiguration + " mcuFrActivate startupSuccess", "MCU_FR_ACTIVE" },
                { "loadFibex " + Pairing + McuConfiguration + " mcuFrActivate startupSuccess haltOrFreeze", "PAIRED_AND_FIBEX_LOADED" } };
            // The path is put on both sides of the comparison, so a failure shows which path
            // broke.
            for (int i = 0; i < paths.GetLength(0); i++)
                Assert.Equal(paths[i, 0] + " -> " + paths[i, 1], paths[i, 0] + " -> " + State(After(paths[i, 0])));

            // FibexLoaded is true after loadFibex, even in the middle of pairing. It is false
            // without loadFibex, and false again once MCU configuration has begun.
            Assert.Equal(new[] { false, true, true, true, false, false }, new[] { "", "loadFibex", "loadFibex fpgaReadoutRequestSent",
                Pairing + " loadFibex", Pairing, "loadFibex " + Pairing + " mcuFrConfigConfRec" }.Select(p => FibexLoaded(After(p))));
        }

        [Fact]
        public void AnEventNotAllowedInAStateThrowsAndLeavesTheStateUnchanged()
        {
            // Each case is a path followed by an event not allowed after it: pairing's last step
            // from the start, MCU configuration without FIBEX, loadFibex during MCU configuration,
            // and startupSuccess without mcuFrActivate.
            var cases = new[,] { { "", "supportedCommandsReceived" }, { Pairing, "mcuFrConfigConfRec" },
                { "loadFibex " + Pairing + " mcuFrConfigConfRec", "loadFibex" }, { "loadFibex " + Pairing + McuConfiguration, "startupSuccess" } };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                var sm = After(cases[i, 0]);
                string before = State(sm);
                var e = Assert.Throws<TargetInvocationException>(() => Machine.GetMethod("ProcessEvent").Invoke(sm, new[] { Enum.Parse(Machine.GetNestedType("Events"), cases[i, 1]) }));
                // MethodInfo.Invoke wraps whatever the method throws, so the inner exception is
                // the one checked.
                Assert.IsType<NullReferenceException>(e.InnerException);
                Assert.Equal(before, State(sm));
            }
        }

        [Fact]
        public void FpgaControllerGoesFromPairedThroughParametersAndBuffersToActiveAndLoopsThroughTests()
        {
            var sm = new FPGAStateMachine();
            Assert.Equal(FPGAStateMachine.States.PAIRED, sm.State);
            // Called directly, the exception is not wrapped. A buffer confirmation before any
            // parameters is refused, and the state stays PAIRED.
            Assert.Throws<NullReferenceException>(() => sm.ProcessEvent(FPGAStateMachine.Events.bufferConfigConfReceived));
            Assert.Equal(FPGAStateMachine.States.PAIRED, sm.State);

            var steps = new[] {
                FPGAStateMachine.Events.paramsConfReceived, FPGAStateMachine.Events.testStartConfReceived, FPGAStateMachine.Events.testDoneReceived,
                FPGAStateMachine.Events.bufferConfigConfReceived, FPGAStateMachine.Events.activeConfReceived };
            // testDoneReceived returns to PARAMS_CONFIGURED, so tests can run again before the
            // buffers are configured.
            Assert.Equal(new[] { FPGAStateMachine.States.PARAMS_CONFIGURED, FPGAStateMachine.States.RUNNING_TEST, FPGAStateMachine.States.PARAMS_CONFIGURED,
                FPGAStateMachine.States.CONFIGURING_TX_BUFFERS, FPGAStateMachine.States.ACTIVE }, steps.Select(e => { sm.ProcessEvent(e); return sm.State; }).ToArray());

            // In ACTIVE every event of the enum is refused, so the machine stays there.
            foreach (FPGAStateMachine.Events e in Enum.GetValues(typeof(FPGAStateMachine.Events)))
                Assert.Throws<NullReferenceException>(() => sm.ProcessEvent(e));
            Assert.Equal(FPGAStateMachine.States.ACTIVE, sm.State);
        }
    }
}
