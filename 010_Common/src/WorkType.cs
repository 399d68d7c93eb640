using System;

namespace Common
{
    /// <summary>
    /// The work state of a channel. The numbers 0 to 7 are the server's channel states
    /// (BTSPLUS.TChStatus: idle, testing, stop, pause, protected, ready, light, reserve-pause);
    /// the numbers from 8 up are the client's finer states.
    /// </summary>
    public class WorkType
    {
        public enum type : int
        {
            Idle = 0,
            NONE = 0,
            None = 0,
            WRK_IDLE = 0,
            idle = 0,
            CT_RUN = 1,
            RUNNING = 1,
            Run = 1,
            Running = 1,
            TESTING = 1,
            WRK_RUN = 1,
            Working = 1,
            running = 231,
            workRun = 1,
            working = 1,
            CT_STOP = 2,
            STOP = 2,
            Stop = 2,
            WRK_STOP = 2,
            WorkStop = 2,
            stop = 2,
            CT_PAUSE = 3,
            PAUSE = 3,
            Pause = 3,
            WRK_PAUSE = 3,
            WorkPause = 3,
            pause = 3,
            CT_PROTECT = 4,
            PROTECT = 4,
            Protect = 4,
            Protection = 4,
            WRK_PROT = 4,
            WorkProtect = 4,
            protect = 4,
            READY = 5,
            Light = 6,
            WORK_LIGHT = 6,
            lighting = 6,
            CT_RESERVED_PAUSE = 7,
            ReservePause = 7,
            ACimpedence = 8,
            AGReS = 9,
            ALARM = 10,
            Alarm = 11,
            AlarmCheck = 12,
            Alarm_Ing = 13,
            BTSN = 14,
            BUSY = 15,
            Bms = 16,
            CCCV = 17,
            CCCV_CHG = 18,
            CCCycle = 19,
            CCV = 20,
            CC_CHG = 21,
            CC_Charge = 22,
            COM = 23,
            CT_AUX_VERIFY = 24,
            CT_END_VOICE_LIGHT = 25,
            CT_IDL = 26,
            CT_PROTECT_NEX = 27,
            CV = 28,
            Calibrate = 29,
            CapacityTest = 30,
            Capcacity = 31,
            Caping = 32,
            CcGen = 33,
            CellNegative = 34,
            CellPosition = 35,
            CellPrt = 36,
            ChangeFreeStatus = 37,
            Charge = 38,
            CheckDev = 39,
            ClTimeOver = 40,
            Complete = 41,
            ContiRest = 42,
            CriticalErr = 43,
            Cycle = 44,
            DCCVcycleWork = 45,
            DCR = 46,
            DCcycleWork = 47,
            DataErr = 48,
            DcFloat = 49,
            DisCharge = 50,
            ENDED = 51,
            ERROR = 52,
            ErrNotIdle = 53,
            ExFIRE = 54,
            FINISHUPGRADEFIVE = 55,
            FIRE = 56,
            FIRE_PAUSE_WQY_END = 57,
            Fail = 58,
            FireDelay = 59,
            FlowFail = 60,
            Formation = 61,
            FormationCellTemp = 62,
            FreeAlarm = 63,
            FrequencyHalfBox = 64,
            GBProtect = 65,
            HALTONTHEWAY = 66,
            ICReS = 67,
            IRN = 68,
            ImpactProtect = 69,
            Loop = 70,
            LvCur = 71,
            MACHINE_CALIBRATION_STATUS = 72,
            MACHINE_CHECKING_STATUS = 73,
            MACHINE_END_STATUS = 74,
            MACHINE_ERROR_AUX_STATUS = 75,
            MACHINE_ERROR_SETTING_STATUS = 76,
            MACHINE_ERROR_STATUS = 77,
            MACHINE_ERROR_STEP_STATUS = 78,
            MACHINE_JUMPING_STATUS = 79,
            MACHINE_MICROSTEP_JUMP_STATUS = 80,
            MACHINE_MICROSTEP_PAUSE_STATUS = 81,
            MACHINE_NOT_LOGGED_STATUS = 82,
            MACHINE_OFFLINE_STATUS = 83,
            MACHINE_PAUSE_STATUS = 84,
            MACHINE_PREPARE_STATUS = 85,
            MACHINE_START_STATUS = 86,
            MACHINE_WAIT_STATUS = 87,
            MACHINE_WAIT_STEP_STATUS = 88,
            MANUAL_PREPAREING = 89,
            Maintain = 90,
            ModelTest = 91,
            MutilChaDisCycleWork = 92,
            NACK = 93,
            NEW_UPGRADE = 94,
            NOTEST = 95,
            NOT_INITIALIZED_STATUS = 96,
            NULL = 97,
            NeedProtect = 98,
            NoUsed = 99,
            NonRunning = 100,
            Normal = 0,
            OCV = 102,
            Ok = 103,
            PAUSED = 104,
            PRERESERVED = 105,
            PRO = 106,
            PROTECT_NO_DELETE = 107,
            PRT = 108,
            PauseAhead = 109,
            PauseFree = 110,
            Pauseing = 111,
            Pausing = 112,
            PreCondition = 113,
            Preset_Formation = 114,
            Pro = 4,
            ProtectCheckCheck = 116,
            Prt = 117,
            PrtBattery = 118,
            PrtWithTemp = 119,
            PrtWithVolt = 120,
            PtchCycleWork = 121,
            REST = 122,
            ReservePauseStatus = 123,
            Rest = 124,
            RunLowFreq = 125,
            RunLowFreqFor9S = 126,
            SHELVED = 127,
            START = 128,
            SamePoint = 129,
            Sample = 130,
            SelfProtected = 131,
            ShortingMeasureC = 132,
            ShortingMeasureS = 133,
            ShutPause = 134,
            Start = 135,
            StaticPressureRun = 4,
            TEST = 137,
            TESTED = 138,
            TaskError = 139,
            TemperatureS = 140,
            TestBtnStart = 4,
            TestPower = 142,
            TestSpecialCheck = 143,
            TestTemp = 144,
            UPGRADE = 145,
            UPGRADED_FAIL = 146,
            UPGRADING = 147,
            UnUseFormation = 148,
            Unknown = 149,
            Video = 150,
            WAIT = 151,
            WAITFORSTART = 152,
            WDCMix = 153,
            WRK_BARRIER = 154,
            WRK_ERR = 155,
            WRK_PAUSE_REAL = 156,
            WSafeDCMix = 157,
            WaitStart = 158,
            WaitingForStart = 159,
            WaitingReservePause = 160,
            Work = 161,
            WorkCapJump = 162,
            WorkCyleJump = 163,
            WorkEngJump = 164,
            WorkFinishShelve = 165,
            WorkFinishWithShelveNoAdjV = 166,
            WorkModelDelay = 167,
            WorkNormal = 168,
            WorkRegEndJump = 169,
            WorkRegStartJump = 170,
            WorkRest = 171,
            WorkShelve = 172,
            WorkShelving = 173,
            WorkSysPause = 174,
            XRFRun = 175,
            aging_auto = 176,
            bant = 177,
            bantForwardStatus = 178,
            cycle = 179,
            cycle_do = 180,
            eRestTest = 181,
            eRestTestBIS = 182,
            end = 183,
            err = 184,
            finish = 185,
            jam = 186,
            leakageRate = 187,
            leakage_rate = 188,
            ligth = 189,
            maintaining = 190,
            maintaining_finish = 191,
            ng_stop = 192,
            normal = 0,
            occXwj = 194,
            occ_xwj = 195,
            offline = 196,
            pause_single = 197,
            powderPressing = 198,
            powderRelease = 199,
            pressINS = 200,
            pressureCO = 201,
            pressureN = 202,
            pressureS = 203,
            prtICPause = 204,
            prtIc = 205,
            prtPause = 206,
            release = 207,
            repaired = 208,
            safety = 209,
            split = 210,
            synCtrl = 211,
            syncOn = 212,
            tempChl = 213,
            vacuum = 214,
            vacuum_machine = 215,
            waitStart = 216,
            waitTimeOut = 217,
            wait_start = 218,
            wait_time_out = 219,
            waiting = 220,
            waitting = 221,
            work = 222,
            workProtect = 223,
            workStart = 224,
            wtDCR = 225,
            wtJQDCR = 226,
            Ready = 5,
            Finish = 185,
            BarcodePosScan = 227,
            PrtJudgeTest = 228,
            PrtAnnealTest = 229,
            Free = 230,
        }

        /// <summary>
        /// The state a reported number stands for.
        /// </summary>
        public static type ToType(uint n)
        {
            return (type)n;
        }

        public static type ToType(int n)
        {
            return (type)n;
        }

        public static string Text(type t)
        {
            return t.ToString();
        }

        static bool IsState(type t, int state)
        {
            return (int)t == state;
        }

        /// <summary>
        /// The state a Plus device reports (BTSPLUS.TChStatus numbers, which the states 0 to 7
        /// keep).
        /// </summary>
        public static type ToPlusType(uint n)
        {
            return (type)n;
        }

        /// <summary>
        /// A test may be stopped while it runs, waits to run or waits in a reserved pause.
        /// </summary>
        public static bool AllowStop(type t)
        {
            return IsState(t, 1) || IsState(t, 5) || IsState(t, 7);
        }

        /// <summary>
        /// As AllowStop; a paused test may also be stopped when the setting allows it.
        /// </summary>
        public static bool AllowStop(type t, DevType.type devType, bool allowStopWhenPause)
        {
            return AllowStop(t) || (allowStopWhenPause && IsState(t, 3));
        }

        /// <summary>
        /// A running or paused test may jump to another step.
        /// </summary>
        public static bool AllowJump(type t)
        {
            return IsState(t, 1) || IsState(t, 3);
        }

        /// <summary>
        /// A paused, protected or reserve-paused test may continue.
        /// </summary>
        public static bool AllowContinue(type t)
        {
            return IsState(t, 3) || IsState(t, 4) || IsState(t, 7);
        }

        /// <summary>
        /// A channel's light may be switched while no test runs on it.
        /// </summary>
        public static bool AllowLight(type t)
        {
            return AllowStart(t) || IsState(t, 6);
        }

        /// <summary>
        /// A test may start on a channel that is idle, stopped or protected (not while it runs,
        /// pauses, waits to run or lights).
        /// </summary>
        public static bool AllowStart(type t)
        {
            return IsState(t, 0) || IsState(t, 2) || IsState(t, 4);
        }

        /// <summary>The state of a channel that holds no test.</summary>
        public const type Empty = type.Idle;

        public const type FORMATION = type.Formation;

        /// <summary>The state of a channel that ended with its voice and light alarm on.</summary>
        public const type VOICE_ALARM = type.CT_END_VOICE_LIGHT;

        public const type PrtJudgeTest = type.PrtJudgeTest;

        public const type PrtAnnealTest = type.PrtAnnealTest;

        /// <summary>
        /// A controller may be upgraded or restored under a channel that holds no active test
        /// (idle, stopped or protected).
        /// </summary>
        public static bool AllowUpdate(type t)
        {
            return AllowStart(t);
        }

        /// <summary>
        /// The flag of a test may be cleared when no test is active on the channel; withPause:
        /// a paused test's flag may be cleared too.
        /// </summary>
        public static bool AllowClearFlag(type t, bool withPause)
        {
            return AllowStart(t) || (withPause && IsState(t, 3));
        }

        /// <summary>
        /// As AllowContinue, for the 9-series devices.
        /// </summary>
        public static bool AllowContinue9s(type t)
        {
            return AllowContinue(t);
        }

        /// <summary>
        /// A test may be continued from its history data only on a channel no test is active on.
        /// </summary>
        public static bool AllowHisContinue(type t)
        {
            return AllowStart(t);
        }

        /// <summary>
        /// As AllowJump, for the 9-series devices.
        /// </summary>
        public static bool AllowJump9(type t)
        {
            return AllowJump(t);
        }

        /// <summary>
        /// A channel's map may be changed while no test is active on it.
        /// </summary>
        public static bool AllowMap(type t)
        {
            return AllowStart(t);
        }

        /// <summary>
        /// A test may be moved away from a channel where it holds still: stopped, paused or
        /// protected.
        /// </summary>
        public static bool AllowMoveFrom(type t)
        {
            return IsState(t, 2) || IsState(t, 3) || IsState(t, 4);
        }

        /// <summary>
        /// A test may be moved onto a channel that is idle or stopped.
        /// </summary>
        public static bool AllowMoveTo(type t)
        {
            return IsState(t, 0) || IsState(t, 2);
        }

        public static bool AllowMoveFrom9s(type t)
        {
            return AllowMoveFrom(t);
        }

        public static bool AllowMoveTo9s(type t)
        {
            return AllowMoveTo(t);
        }

        /// <summary>
        /// A reserved pause may be set on a running test.
        /// </summary>
        public static bool AllowReservePause(type t)
        {
            return IsState(t, 1);
        }

        /// <summary>
        /// An alarm may be reset on a protected channel.
        /// </summary>
        public static bool AllowResetAlarm(type t)
        {
            return IsState(t, 4);
        }

        /// <summary>
        /// The steps of a test may be reset while it runs or pauses.
        /// </summary>
        public static bool AllowResetStep(type t)
        {
            return IsState(t, 1) || IsState(t, 3);
        }

        public static bool AllowResetStep9s(type t)
        {
            return AllowResetStep(t);
        }
    }
}
