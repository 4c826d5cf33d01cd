/*
 * Holds one snapshot of cluster and controller settings as public fields and copies it between
 * itself and an EnteringForm in both directions. saveParameters pulls each value out of the form
 * through its getters, and loadParameters pushes the same values back through matching setters. A
 * snapshot taken from the form can therefore later restore it. The four FIFO flags are booleans,
 * bit rate and mapping are integers, and every other setting is kept as the text the form
 * supplies, with no parsing or range checking done here.
 */
using FlexrRayAnalyzer;

namespace FlexrRayAnalyzer
{
    /// <summary>
    /// There is no logic beyond the two copy methods. A new instance holds false, zero and empty
    /// strings, so loading a fresh instance into a form writes those values into every field the
    /// form exposes here.
    /// </summary>
    public class ClusterAndMcuParams 
    {

        /// <summary>
        /// The four FIFO flags are the only boolean settings. Each maps to exactly one form setter
        /// in loadParameters and one getter in saveParameters.
        /// </summary>
        public bool FifoRejectStaticSegment = false;
        public bool FifoRejectNullFrames = false;
        public bool FifoChannelA = false;
        public bool FifoChannelB = false;

        /// <summary>
        /// BitRate and ECUMapping are the only integer settings. They are written last in
        /// loadParameters and read last in saveParameters, after all string fields.
        /// </summary>
        public int BitRate = 0;

        public int ECUMapping = 0;


        /// <summary>
        /// Each string field keeps whatever text the form returns, including empty text. Because
        /// nothing converts it here, text that is not a number stays as entered until some other
        /// code reads it.
        /// </summary>
        public string MacroPerCycle = "";
        public string Macrotick = "";
        public string ActionPointOffset = "";
        public string TSSTransmitter = "";
        public string MaxWithoutClockCorrectionPassive = "";
        public string MaxWithoutClockCorrectionFatal = "";
        public string NetworkManagmentVectorLength = "";
        public string SyncNodeMax = "";
        public string OffsetCorrectionStart = "";
        public string StaticSlot = "";
        public string NumberOfStaticSlots = "";
        public string PayloadLengthStatic = "";
        public string Minislot = "";
        public string NumberOfMinislots = "";
        public string MinislotActionPointOffset = "";
        public string DynamicSlotIdlePhase = "";
        public string SymbolWindow = "";
        public string NIT = "";
        public string ColdStartAttempts = "";
        public string ListenNoise = "";
        public string WakeupSymbolRxWindow = "";
        public string WakeupSymbolRxIdle = "";
        public string WakeupSymbolRxLow = "";
        public string WakeupSymbolTxIdle = "";
        public string WakeupSymbolTxLow = "";
        public string MicroPerCycle = "";
        public string AllowPassiveToActive = "";
        public string ListenTimeOut = "";
        public string CASRxLowMax = "";
        public string WakeupPattern = "";
        public string LatestTx = "";
        public string MicroInitialOffsetA = "";
        public string MicroInitialOffsetB = "";
        public string MacroInitialOffsetA = "";
        public string MacroInitialOffsetB = "";
        public string OffsetCorrectionOut = "";
        public string RateCorrectionOut = "";
        public string ExternOffsetCorrection = "";
        public string ExternRateCorrection = "";
        public string ClusterDriftDamping = "";
        public string DecodingCorrection = "";
        public string AcceptedStartupRange = "";
        public string MaxDrift = "";
        public string DelayCompesationA = "";
        public string DelayCompesationB = "";
        /// <summary>
        /// These three filter fields pair with the form's FIFO filter accessors: FrameIDFilter with
        /// setFifoFrameFilter, CycleCounterFilter with setFifoCycleCounterFilter, and
        /// MaskFrameIDFilter with setFifoMaskFrameIdFilter.
        /// </summary>
        public string FrameIDFilter = "";
        public string CycleCounterFilter = "";
        public string MaskFrameIDFilter = "";



        /// <summary>
        /// Writes every field into the form, one setter call per field, in a fixed order. The
        /// method only reads this object and returns nothing, so whatever a setter does with its
        /// value happens inside the form.
        /// </summary>
        public void loadParameters(EnteringForm form)
        {

            // Null frames are set before static segment here, while the declarations list static
            // segment first. Each flag still goes to its own setter, so this order only matters if
            // the form's setters depend on each other.
            form.setRejectnullframes(FifoRejectNullFrames);
            form.setRejectStatic(FifoRejectStaticSegment);
            form.setFifoChannelA(FifoChannelA);
            form.setFifoChannelB(FifoChannelB);
            // From here on, each string field is handed over unchanged. For example, an empty
            // MacroPerCycle from a fresh instance reaches setMacroPerCycle as an empty string.
            form.setMacroPerCycle(MacroPerCycle);
            form.setMacrotick(Macrotick);
            form.setActionPointOffset(ActionPointOffset);
            form.setTSSTransmitter(TSSTransmitter);
            form.setMaxWithoutClockCorrectionPassive(MaxWithoutClockCorrectionPassive);
            form.setMaxWithoutClockCorrectionFatal(MaxWithoutClockCorrectionFatal);
            form.setNetworkManagementVectorLength(NetworkManagmentVectorLength);
            form.setSyncNodeMax(SyncNodeMax);
            form.setOffsetCorrectionStart(OffsetCorrectionStart);
            form.setStaticSlot(StaticSlot);
            form.setNumberOfStaticSlots(NumberOfStaticSlots);
            form.setPayloadLengthStatic(PayloadLengthStatic);
            form.setMinislot(Minislot);
            form.setNumberOfMinislots(NumberOfMinislots);
            form.setMinislotActionPointOffset(MinislotActionPointOffset);
            form.setDynamicSlotidlePhase(DynamicSlotIdlePhase);
            form.setSymbolWindow(SymbolWindow);
            form.setNIT(NIT);
            form.setColdstartAttempts(ColdStartAttempts);
            form.setListenNoise(ListenNoise);
            form.setWakeUpSymbolRXWindow(WakeupSymbolRxWindow);
            form.setWakeUpsymbolRXIdle(WakeupSymbolRxIdle);
            form.setWakeUpSymbolRXLow(WakeupSymbolRxLow);
            form.setWakeUpSymbolTXIdle(WakeupSymbolTxIdle);
            form.setWakeUpSymbolTXLow(WakeupSymbolTxLow);
            form.setMicroPerCycle(MicroPerCycle);
            form.setAllowPassiveToActive(AllowPassiveToActive);
            form.setListenTimeout(ListenTimeOut);
            form.setCASRXLowMax(CASRxLowMax);
            form.setWakeUpPattern(WakeupPattern);
            form.setLatestTx(LatestTx);
            form.setMicroInitialOffsetA(MicroInitialOffsetA);
            form.setMicroInitialOffsetB(MicroInitialOffsetB);
            form.setMacroInitialOffsetA(MacroInitialOffsetA);
            form.setMacroInitialOffsetB(MacroInitialOffsetB);
            form.setOffsetCorrectionOut(OffsetCorrectionOut);
            form.setRateCorrectionOut(RateCorrectionOut);
            form.setExternOffsetCorrection(ExternOffsetCorrection);
            form.setExternRateCorrection(ExternRateCorrection);
            form.setClusterDriftDamping(ClusterDriftDamping);
            form.setDecodingCorrection(DecodingCorrection);
            form.setAcceptedStartupRange(AcceptedStartupRange);
            form.setMaxDrift(MaxDrift);
            form.setDelayCompensationA(DelayCompesationA);
            form.setDelayCompensationB(DelayCompesationB);
            form.setFifoFrameFilter(FrameIDFilter);
            form.setFifoCycleCounterFilter(CycleCounterFilter);
            form.setFifoMaskFrameIdFilter(MaskFrameIDFilter);
            // The integer settings follow the strings. A BitRate still at its default of 0 is
            // written back to the form as 0.
            form.setBitRate(BitRate);
            form.setMapping(ECUMapping);

        }



        /// <summary>
        /// Mirrors loadParameters by overwriting every field from the form's getters. A save
        /// followed by a load shows the form the values it had at save time, as long as each getter
        /// returns what its setter was given. Any field added to the class needs a line in both
        /// methods, or it will not round-trip.
        /// </summary>
        public void saveParameters(EnteringForm form)
        {
            // Every earlier value in this object is replaced. Nothing is merged with or kept from
            // a previous save.
            FifoRejectNullFrames = form.getRejectnullframes();
            FifoRejectStaticSegment = form.getRejectStatic();
            FifoChannelA = form.getFifoChannelA();
            FifoChannelB = form.getFifoChannelB();
            MacroPerCycle = form.getMacroPerCycle();
            Macrotick = form.getMacrotick();
            ActionPointOffset = form.getActionPointOffset();
            TSSTransmitter = form.getTSSTransmitter();
            MaxWithoutClockCorrectionPassive = form.getMaxWithoutClockCorrectionPassive();
            MaxWithoutClockCorrectionFatal = form.getMaxWithoutClockCorrectionFatal();
            NetworkManagmentVectorLength = form.getNetworkManagementVectorLength();
            SyncNodeMax = form.getSyncNodeMax();
            OffsetCorrectionStart = form.getOffsetCorrectionStart();
            StaticSlot = form.getStaticSlot();
            NumberOfStaticSlots = form.getNumberOfStaticSlots();
            PayloadLengthStatic = form.getPayloadLengthStatic();
            Minislot = form.getMinislot();
            NumberOfMinislots = form.getNumberOfMinislots();
            MinislotActionPointOffset = form.getMinislotActionPointOffset();
            DynamicSlotIdlePhase = form.getDynamicSlotidlePhase();
            SymbolWindow = form.getSymbolWindow();
            NIT = form.getNIT();
            ColdStartAttempts = form.getColdstartAttempts();
            ListenNoise = form.getListenNoise();
            WakeupSymbolRxWindow = form.getWakeUpSymbolRXWindow();
            WakeupSymbolRxIdle = form.getWakeUpsymbolRXIdle();
            WakeupSymbolRxLow = form.getWakeUpSymbolRXLow();
            WakeupSymbolTxIdle = form.getWakeUpSymbolTXIdle();
            WakeupSymbolTxLow = form.getWakeUpSymbolTXLow();
            MicroPerCycle = form.getMicroPerCycle();
            AllowPassiveToActive = form.getAllowPassiveToActive();
            ListenTimeOut = form.getListenTimeout();
            CASRxLowMax = form.getCASRXLowMax();
            WakeupPattern = form.getWakeUpPattern();
            LatestTx = form.getLatestTx();
            MicroInitialOffsetA = form.getMicroInitialOffsetA();
            MicroInitialOffsetB = form.getMicroInitialOffsetB();
            MacroInitialOffsetA = form.getMacroInitialOffsetA();
            MacroInitialOffsetB = form.getMacroInitialOffsetB();
            OffsetCorrectionOut = form.getOffsetCorrectionOut();
            RateCorrectionOut = form.getRateCorrectionOut();
            ExternOffsetCorrection = form.getExternOffsetCorrection();
            ExternRateCorrection = form.getExternRateCorrection();
            ClusterDriftDamping = form.getClusterDriftDamping();
            DecodingCorrection = form.getDecodingCorrection();
            AcceptedStartupRange = form.getAcceptedStartupRange();
            MaxDrift = form.getMaxDrift();
            DelayCompesationA = form.getDelayCompensationA();
            DelayCompesationB = form.getDelayCompensationB();
            FrameIDFilter = form.getFifoFrameFilter();
            CycleCounterFilter = form.getFifoCycleCounterFilter();
            MaskFrameIDFilter = form.getFifoMaskFrameIdFilter();
            // BitRate and ECUMapping take the form's integer values directly. No conversion from
            // text happens here, unlike a parse of the string fields would need.
            BitRate = form.getBitRate();
            ECUMapping = form.getMapping();

        }
    }

}
