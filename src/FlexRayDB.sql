-- FlexRayDB schema: the tables and columns that the SQL in src/*.cs reads and writes.
-- Plain DDL that both SQL Server and SQLite accept (SQLite runs it in the SQL Server stand-in).
-- Types follow the readers: GetInt32 -> INT, GetInt64 -> BIGINT, GetString -> NVARCHAR.

CREATE TABLE ECUs (
    Id                      INT NOT NULL,
    pMicroPerCycle          INT,
    pAllowPassiveToActive   INT,
    pdListenTimeout         INT,
    pWakeupPattern          INT,
    pMicroInitialOffsetA    INT,
    pMicroInitialOffsetB    INT,
    pMacroInitialOffsetA    INT,
    pMacroInitialOffsetB    INT,
    pOffsetCorrectionOut    INT,
    pRateCorrectionOut      INT,
    pExternOffsetCorrection INT,
    pExternRateCorrection   INT,
    pClusterDriftDamping    INT,
    pDecodingCorrection     INT,
    pdAcceptedStartupRange  INT,
    pdMaxDrift              INT,
    pDelayCompensationA     INT,
    pDelayCompensationB     INT,
    pLatestTx               INT
);

CREATE TABLE FPGAs (
    Id                      INT NOT NULL,
    ECUMapping              INT,
    InterfaceMapping        INT,
    pMicroPerCycle          INT,
    pAllowPassiveToActive   INT,
    pdListenTimeout         INT,
    pdCASRxLowMax           INT,
    pWakeupPattern          INT,
    pMicroInitialOffsetA    INT,
    pMicroInitialOffsetB    INT,
    pMacroInitialOffsetA    INT,
    pMacroInitialOffsetB    INT,
    pOffsetCorrectionOut    INT,
    pRateCorrectionOut      INT,
    pExternOffsetCorrection INT,
    pExternRateCorrection   INT,
    pClusterDriftDamping    INT,
    pDecodingCorrection     INT,
    pdAcceptedStartupRange  INT,
    pdMaxDrift              INT,
    pDelayCompensationA     INT,
    pDelayCompensationB     INT
);

CREATE TABLE Frames (
    Id                      INT NOT NULL,
    ShortName               NVARCHAR(100),
    ExtendedName            NVARCHAR(100),
    FrameType               NVARCHAR(100),
    ByteLength              INT,
    SlotId                  INT,
    SourceECU               NVARCHAR(100),
    CyclePeriod             INT,
    BaseCycle               INT,
    Mapping                 NVARCHAR(100),
    MappingType             NVARCHAR(100),
    Channel                 NVARCHAR(100),
    Monitored               NVARCHAR(10) DEFAULT 'No'
);

CREATE TABLE Signals (
    Id                      INT NOT NULL,
    ShortName               NVARCHAR(100),
    FrameName               NVARCHAR(100),
    BitLength               INT,
    BitPosition             INT,
    Coding                  NVARCHAR(100)
);

CREATE TABLE Triggers (
    Id                      INT NOT NULL,
    FrameName               NVARCHAR(100),
    TriggerType             NVARCHAR(100),
    Timestamp               BIGINT,
    Macrotick               INT,
    Cycle                   INT
);

-- Nothing in the program inserts FPGAs rows (it only updates them), so one row of zeros per FPGA controller (the board reports 2).
INSERT INTO FPGAs VALUES (0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO FPGAs VALUES (1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
