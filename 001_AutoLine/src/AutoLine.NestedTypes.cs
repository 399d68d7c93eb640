namespace AutoLine
{
    using Common;

    /// <summary>
    /// Types the engine's callers name as AutoLine.AutoLine.X (the line's config, the MiniCell
    /// settings windows) that no file of the engine declares.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// What a fixture (or the whole line) does: formation, capacity grading, or one of the
        /// fixture layouts the settings choose from.
        /// </summary>
        public enum FORM_TYPE
        {
            FORM = 1,
            CAP,
            FIX,
            Long,
            FORM_FORMTION,
            C_FIXTURE_SINGLE,
            C_FIXTURE_SINGLE_24,
            // The settings window's names for FORM and CAP.
            Form = FORM,
            Capacity = CAP,
        }

        /// <summary>
        /// How the MES address is set: one address or a prefix, for the whole line or per region,
        /// or the customer's own forms.
        /// </summary>
        public enum MesUrlConfigType
        {
            urlPrefix,
            urlDetailed,
            regionUrlPrefix,
            regionUrlDetailed,
            HandWriting,
            RegionalWriting,
            RegionalPort,
            RegionalDetailed,
            mileren,
            尼奥投光MES,
            框体区域,
            框体机台区域,
        }

        /// <summary>
        /// The MES services whose addresses the line's config keeps (AutoLineSysConfig.DirSelectMesUrl).
        /// </summary>
        public enum MesUrlType
        {
            CellTestIntegration,
            start,
            postICResult,
            miDataCollectForProcessLotForEach,
            ctiGetSortingInfo,
            MachineIntegration,
            CtiGetProcessFilePathAndStepByTrayId,
            CompleteProcess,
            validate,
            processLotStart,
            getOCVValue,
            getOCVTime,
            getChannelStatus,
            dataCollectForResource,
            getCellListByTrayId,
        }

        /// <summary>
        /// Lock state of a fixture's storage location (FixtureStatus.StorageLockStatus).
        /// </summary>
        public enum eLockStatus
        {
            None,
            Normal,
            正常,
            NoLock,
            unLock,
            inLock,
            outLock,
            outInLock,
        }

        /// <summary>
        /// The MES operation a fixture's results are analysed and posted for.
        /// </summary>
        public enum eMesOpera
        {
            FORM,
            FORM_3PT,
            SOC,
            N2,
            CAPAC3,
            CAPAC4,
            CAPAC5,
            AG_3PT_BASE,
            DG_3PT_BASE,
            C2_AG,
            C2_BG,
            C2_CG,
            C2_DG,
            L52_IC,
            L52_AG,
            L52_BG,
            L52_CG,
            L52_DG,
            QH_FORM,
            QH_AG,
            QH_DG,
            Shorting_IC,
            Shorting_AG,
            Shorting_BG,
            Shorting_CG,
            Shorting_DG,
            FormationEquipment,
            ApAgeGCELLsStep,
            ApAgeGCELLsStepInGetBatIn,
            ApAgeGCELLsStepInOutGetBatRes,
            ApAgeGCELLsStepOut,
            AutoLineAgeGetBatteryResFirstIn,
            AutoLinePackTightnBatteryResFirstIn,
            BackVacuumResFirstIn,
            BackVacuumResFirstIn02,
            BackVacuumResSelect,
            GelMilDOBackVacuumResFirstIn01,
            NewApAgeStepInFlow,
            NewApAgeStepInGetBatInFlow,
            NewApAgeStepInOut,
            NewApAgeStepInOutGetBatRes,
            PackPresureInCollectWayPointFlow,
            PackTightnessStepInRes,
            PackTightnessStepInResult,
        }

        /// <summary>
        /// A message the engine (or a part it drives) raises for a fixture, with its log level.
        /// </summary>
        public class EventTip : System.EventArgs
        {
            public EventTip()
            {
            }

            public EventTip(int fixID, Common.Log.Leaver tipLeaver, string msg)
            {
                FixID = fixID;
                TipLeaver = tipLeaver;
                Msg = msg;
            }

            /// <summary>
            /// Fixture the message is about.
            /// </summary>
            public int FixID { get; set; }

            /// <summary>
            /// Log level.
            /// </summary>
            public Common.Log.Leaver TipLeaver { get; set; }

            /// <summary>
            /// Message text.
            /// </summary>
            public string Msg { get; set; }

            /// <summary>
            /// Whether the message also goes to the common log (the DPL and fire-alarm tips set it).
            /// </summary>
            public bool CommonLog { get; set; }
        }

        /// <summary>
        /// Handler of the engine's messages (Tip, MesTip, DplTip, FireAlarmInfoTip).
        /// </summary>
        public delegate void TipEventHandle(object sender, EventTip e);

        /// <summary>
        /// Whether the dispatch service reported a channel good to start.
        /// </summary>
        public enum chlStartStatus
        {
            Undefine,
            Good,
            Failed,
        }

        /// <summary>
        /// Direction of the last capacity or energy step when capacities are added up across steps.
        /// </summary>
        public enum ChargeType
        {
            eUndef,
            eCharge,
            eDisCharge,
            // The names an older copy of the adding-up code uses for the same two directions.
            FORWARD = eCharge,
            BACK = eDisCharge,
        }

        /// <summary>
        /// A channel's finished-test result as it is reported to the dispatch service: the
        /// configured result code, its text and the data sent as the channel's status.
        /// </summary>
        [System.Serializable]
        public class chlTestResult
        {
            public chlTestResult(int resultStatus, string resultValue, object objData)
            {
                this.resultStatus = resultStatus;
                this.resultValue = resultValue;
                this.objData = objData;
            }

            /// <summary>
            /// Result code (from AutoLineSysConfig.DicJudgResults).
            /// </summary>
            public int resultStatus { get; set; }

            /// <summary>
            /// Result text.
            /// </summary>
            public string resultValue { get; set; }

            /// <summary>
            /// Data sent as the channel's status ("1" marks invalid data).
            /// </summary>
            public object objData { get; set; }
        }

        /// <summary>
        /// What a process type posts to the MES: the operation (station) and the bits of the
        /// parameters it needs (0 = none).
        /// </summary>
        public class MesPostStru
        {
            public MesPostStru()
            {
            mesOperator = string.Empty;
            }

            public MesPostStru(string mesOperator, long needParam)
            {
            this.mesOperator = mesOperator;
            this.needParam = needParam;
            }

            /// <summary>
            /// MES operation (station) name.
            /// </summary>
            [IniConventionalAttributes]
            public string mesOperator { get; set; }

            /// <summary>
            /// Bits of the parameters posted.
            /// </summary>
            [IniConventionalAttributes]
            public long needParam { get; set; }
        }
    }
}
