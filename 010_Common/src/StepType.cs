/*
 * Converts step types between their numbers, the names they are shown by and the groups they fall
 * into. The enum gives most numbers many alias names, and every lookup here works on the number,
 * so any alias of a number behaves the same. Text and GetStepType turn a type into its shown name
 * and back through the _text table, with the enum's own names as a fallback. IsCharge and
 * IsDisCharge test membership in two fixed number lists, and the Display lists choose which types
 * each device line's editor offers. DcirSteps filters DisplayStepType through the charge and
 * discharge tests, and DefaultStepType copies DisplayStepType when the class is first set up.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Step types. The numbers below 30 are the protocol's step types (BTSPLUS.TStepType: 1 CC
    /// charge, 2 CC discharge, 3 CV charge, 4 rest, 5 cycle, 6 end, 7 CCCV charge ... 21 control);
    /// they are what the server runs. The types from 30 up are the editor's own steps, and the
    /// types from CtrlSlcdCap up are the newest control steps.
    /// </summary>
    public partial class StepType
    {
        /// <summary>
        /// An int-based enum in which many names share one number, so comparisons and casts only
        /// see the number. Value 0 means no step: GetStepType returns it for blank or unknown text,
        /// and IsZwjStep rejects it.
        /// </summary>
        public enum type : int
        {
            Empty = 0,
            NONE = 0,
            NoType = 0,
            None = 0,
            Null = 0,
            STEP_INVALID = 0,
            STEP_UNDEFINED = 0,
            StepNull = 0,
            TypeNull = 0,
            Unindexed = 0,
            eUndef = 0,
            unknown = 0,
            CC = 1,
            CCCharge = 1,
            CCChg = 1,
            CCChgtype = 1,
            CC_CHARGE = 1,
            CC_CHG = 1,
            CC_CHG_STEP = 1,
            CC_Chg = 1,
            ConstCC = 1,
            StepCCchg = 1,
            StepTypeCCChg = 1,
            cc = 1,
            cc_chg = 1,
            CCD = 2,
            CCDC = 2,
            CCD_DISCHARGE = 20,
            CCDch = 2,
            CC_DCHG = 2,
            CC_DChg = 2,
            CC_DISCHARGE = 2,
            STEP_CC_DCHG = 2,
            StepCCdsg = 2,
            StepTypeCCDchg = 2,
            cc_dchg = 2,
            cc_dischg = 2,
            CV = 3,
            CVCharge = 3,
            CVChgtype = 3,
            CV_CHARGE = 3,
            CV_CHG = 3,
            CV_Chg = 3,
            StepCVchg = 3,
            StepTypeCVChg = 3,
            constVolt = 3,
            cv = 3,
            cv_chg = 3,
            REST = 4,
            REST_T = 4,
            Rest = 4,
            STEP_REST = 4,
            Standing = 4,
            Stay = 4,
            StepRest = 4,
            StepTypeRest = 4,
            rest = 4,
            CYCLE = 5,
            C_CYCLE = 5,
            Cycle = 5,
            Loop = 5,
            STCycle = 5,
            STEP_CYCLE = 5,
            STLoop = 5,
            StepTypeCycle = 5,
            cycle = 5,
            loop = 5,
            END = 6,
            END_STEP = 6,
            End = 6,
            STEP_END = 6,
            STEnd = 6,
            StepEnd = 6,
            StepTypeEnd = 6,
            end = 6,
            CCCV = 7,
            CCCVCharge = 7,
            CCCVChg = 7,
            CCCVChgtype = 7,
            CCCV_CHARGE = 7,
            CCCV_CHG = 7,
            CCCV_Chg = 7,
            CC_CV_CHG = 7,
            StepCCCVchg = 7,
            StepTypeCCCVChg = 7,
            cccv = 7,
            cccv_chg = 7,
            CPD = 8,
            CP_DC = 8,
            CP_DCHG = 8,
            CP_DChg = 8,
            CP_DISCHARGE = 8,
            StepCPdsg = 8,
            StepTypeCPDchg = 8,
            cp_dchg = 8,
            CPC = 9,
            CP_CHARGE = 9,
            CP_CHG = 9,
            CP_Chg = 9,
            StepCPchg = 9,
            StepTypeCPChg = 9,
            cp_chg = 9,
            CRD = 10,
            CR_DC = 10,
            CR_DCHG = 10,
            StepTypeCRDchg = 10,
            PAUSE = 13,
            Pause = 13,
            StepPause = 13,
            StepTypePause = 13,
            pause = 13,
            suspend = 13,
            PULSE = 16,
            Pulse = 16,
            STPulse = 16,
            StepPulse = 16,
            StepTypePulse = 16,
            pulse = 16,
            SIM = 17,
            SIMULATION = 17,
            SimStep = 17,
            Simulate = 17,
            StepSim = 17,
            StepTypeSim = 17,
            sim = 17,
            // the step editor's names of the same steps (StepListPanel reads a SimStepParam for it, as for sim)
            STSimulationStart = 17,
            simulation = 17,
            PCCCV = 18,
            PCC_CV_CHG = 18,
            pcccv = 18,
            pcccv_chg = 18,
            CV_DC = 19,
            CV_DCHG = 19,
            CV_DChg = 19,
            STEP_CV_DCHG = 19,
            StepCVdsg = 19,
            cv_dchg = 19,
            CCCVDch = 20,
            CCCV_DCHG = 20,
            CCCV_DChg = 20,
            CCCV_DISCHARGE = 20,
            CC_CV_DC = 20,
            StepCCCVdsg = 20,
            StepTypeCCCVDChg = 20,
            cccv_dchg = 20,
            CTRL = 21,
            Ctrl = 21,
            control = 21,
            // the control step; a control row is STIPCtrl or above STSetEx, as a control step is Ctrl or from CtrlSlcdCap up (RefreshStepID, ProtoStep)
            STIPCtrl = 21,
            OCV = 22,
            SUB_STEP = 23,
            _SubStep = 23,
            // the sub-step row (StepListPanel reads a SubStepParam for it)
            STCSubStart = 23,
            FOLLOW = 24,
            Follow = 24,
            STFollow = 24,
            SLOPE = 25,
            STSlope = 25,
            Slope = 25,
            SlopeStepType = 25,
            StepSlope = 25,
            slope = 25,
            StepTypeCPCVDchg = 26,
            cpcv_dchg = 26,
            CPCV_CHG = 27,
            StepTypeCPCVChg = 27,
            cpcv_chg = 27,
            AUX_TIMER = 30,
            BAT_CYCLE = 31,
            BAT_CYCLE5 = 32,
            BAT_CYCLE_NEW = 33,
            BUZZER = 34,
            C = 35,
            CCCD = 36,
            // the step list's name of the CC discharge step (its colouring and unlocked cells)
            CCD_CHG = 2,
            CCIR_Chg = 38,
            CCIR_DChg = 39,
            CCP_CHARGE = 40,
            CCP_DISCHARGE = 41,
            CCVChg = 42,
            CCVDischg = 43,
            CCV_CHARGE = 44,
            CD_DISCHARGE = 45,
            CONFIG_STEPTYPE = 46,
            CP = 47,
            CPCV = 48,
            CP_Change = 49,
            CP_DataChange = 50,
            CR = 51,
            CRC = 52,
            CRCV = 53,
            CR_CHG = 54,
            CR_Change = 55,
            CR_Chg = 56,
            CR_DataChange = 57,
            CVDch = 58,
            CV_STEP = 59,
            CW_DCIR = 60,
            CY = 61,
            CYS = 62,
            Char_DCR = 63,
            Charge = 64,
            Chg = 65,
            Chl_SIMTest = 66,
            // the step list's end-marker row, numbered above OPTION_M so the list colours it as a
            // control-type row whose type cell stays open for the next step, and below the control
            // steps' numbers (VfComp's control types from 165, types above VoltageCurveGenerator)
            ClearData = 156,
            ConstPDsch = 68,
            Cs = 69,
            DC = 70,
            DCC = 71,
            DCCharge = 72,
            DCD = 73,
            DCDV = 74,
            DCDischarge = 75,
            DCF = 76,
            DCHG_STEP = 77,
            DCIR = 78,
            DCIR_DchgLimitCap = 79,
            DCR = 80,
            DChg = 81,
            DChg_DCR = 82,
            DHP = 83,
            DM = 84,
            DP = 85,
            DPDV = 86,
            DR = 87,
            DRDV = 88,
            DV = 89,
            Data = 90,
            Delimit = 91,
            DisCap = 92,
            Discharge = 93,
            Dischg = 94,
            Dynamic_CC_Chg = 95,
            Dynamic_CC_DChg = 96,
            Dynamic_CV_Chg = 97,
            END_DECIDE = 98,
            Endless = 99,
            FalseChk = 100,
            Finish_CV = 101,
            Formation = 102,
            GOTO = 103,
            GROUP = 104,
            Goto = 105,
            Holder = 106,
            IDLE = 107,
            IR = 108,
            IRTestEnd = 109,
            IRTestStart = 110,
            Idle = 111,
            JC_JudgNG = 112,
            JMP = 113,
            JUMP = 114,
            Jump = 115,
            JumpLineByControl = 116,
            JumpLineByTestTimes = 117,
            LABEL = 118,
            LXH_CHG = 119,
            LY_CHG = 120,
            Label = 121,
            LabelUnitStart = 122,
            Log = 123,
            MANUAL = 124,
            MIR = 125,
            MOCIR = 126,
            MPOWER_CHARGE_POINT = 127,
            MPOWER_DISCHARGE_POINT = 128,
            MultiCurrentRest = 129,
            NExt = 130,
            NOT_OPERATE_STORAGE = 131,
            OCIR = 132,
            OPERATION = 133,
            OPTION_M = 134,
            OriginalOCV_3 = 135,
            PATT_CHARGE = 136,
            PDRelatL = 137,
            PDValueL = 138,
            POWER_CHARGE_POINT = 139,
            POWER_DISCHARGE_POINT = 140,
            Parallel = 141,
            Power = 142,
            PowerControl = 143,
            PreCycle = 144,
            PressurizeStep = 145,
            PressurizeTemp = 146,
            R = 147,
            ReservePause = 148,
            RestAfterJump = 149,
            RestTimeCheck = 150,
            RpVlChk = 151,
            RunFuncSimTable = 152,
            SIM_CC = 153,
            SIM_PV = 154,
            STATIC = 155,
            STCutoffConti = 157,
            STEP_CHG = 158,
            STEP_CHGTODCHG = 159,
            STEP_CUTOFF = 160,
            STEP_DCHG = 161,
            STEP_DCHGTOCHG = 162,
            STEP_SAFETY_POINT = 163,
            STEP_SAMPLING_CTRL = 164,
            STEP_WAIT_SAMPLING = 165,
            STEP_WAIT_START_POINT = 166,
            STEP_WAIT_TRIGGER = 167,
            STGotoAux = 168,
            STIDLE = 169,
            STJump = 171,
            STOutputAux = 172,
            STWaitAux = 175,
            STWaitCV = 176,
            STWaitDCCV = 177,
            ST_ALL_IDLE = 178,
            ST_IDLE = 179,
            SYSTEM = 180,
            SetPress = 181,
            Set_Curr_Cccv = 182,
            SimWork = 183,
            Start = 184,
            StartSign = 185,
            StepAcEng = 186,
            StepCCCVchgEx = 187,
            StepCir = 188,
            StepCustom = 189,
            StepFinish = 190,
            StepImpedance = 191,
            StepJump = 192,
            StepNewBtsReset = 193,
            StepPulseCur = 194,
            StepPulseStep = 195,
            StepShelveEnd = 196,
            StepTypeCRChg = 197,
            StepTypeCutoff = 198,
            StepTypeIR = 199,
            StepTypeJump = 200,
            Step_Reserv10 = 201,
            Step_Reserv11 = 202,
            Stop = 203,
            SubLoop = 204,
            TrueChk = 205,
            TypeControlStep = 206,
            TypeTestEnd = 207,
            VSetPoint = 208,
            VfComp = 209,
            VoltBetweenStepTime = 210,
            VoltageCurveGenerator = 211,
            W0 = 212,
            WHILE_DECIDE = 213,
            bms = 214,
            cc_disv = 215,
            cc_exit = 216,
            cccd = 217,
            chg = 218,
            chg_bms = 219,
            cp = 220,
            cr = 221,
            cr_chg = 222,
            custom = 223,
            cutOff = 224,
            cv_dischg = 225,
            cv_disv = 226,
            dc = 227,
            dchg_bms = 228,
            dcir = 229,
            dcr = 230,
            divedeSubList = 231,
            dp = 232,
            dr = 233,
            dsg = 234,
            dv = 235,
            eStepDummy = 236,
            endall = 237,
            extCharge = 238,
            idle = 239,
            info = 240,
            millivoltCharge = 241,
            platecontrol = 242,
            pressTestEnd = 243,
            pressTestStart = 244,
            pwr_dischg = 245,
            running = 246,
            shelve = 247,
            slope_chg = 248,
            slope_dchg = 249,
            smbus = 250,
            start = 251,
            tempBetweenStepTime = 252,
            wait = 253,
            waitTemperature = 254,
            wx_cal = 255,
            // the last type that is not a control step: the newest control steps follow it
            STSetEx = 999,
            CtrlSlcdCap = 1000,
            /// <summary>
            /// These members are aliases of the protocol numbers (1, 3, 4, 7, 19, 20 and so on), or
            /// new numbers from 1001 up that sit above CtrlSlcdCap.
            /// </summary>
            CCCV充电 = 7,
            CC充电 = 1,
            CV充电 = 3,
            充电搁置 = 1001,
            分选NOP = 1002,
            反向恒流恒压放电 = 1003,
            反向恒流放电 = 1004,
            恒压充 = 3,
            恒压放 = 19,
            恒流充 = 1,
            恒流充电 = 1,
            恒流恒压充 = 7,
            恒流恒压放 = 20,
            恒流放 = 2,
            恒流放电 = 2,
            搁置直到时间 = 4,
            放电搁置 = 1005,
            混合 = 1006,
            组放 = 1007,
            结束 = 6,
            静置 = 4,
        }

        /// <summary>
        /// The shown names of 23 protocol step numbers. GetStepType searches these names in
        /// reverse, so each name must stay unique; a repeated name would map to whichever entry the
        /// loop reaches first.
        /// </summary>
        static readonly Dictionary<type, string> _text = new Dictionary<type, string>
        {
            { (type)1, "CC_Chg" },
            { (type)2, "CC_DChg" },
            { (type)3, "CV_Chg" },
            { (type)4, "Rest" },
            { (type)5, "Cycle" },
            { (type)6, "End" },
            { (type)7, "CCCV_Chg" },
            { (type)8, "CP_DChg" },
            { (type)9, "CP_Chg" },
            { (type)10, "CR_DChg" },
            { (type)13, "Pause" },
            { (type)16, "Pulse" },
            { (type)17, "Sim" },
            { (type)18, "PCCCV_Chg" },
            { (type)19, "CV_DChg" },
            { (type)20, "CCCV_DChg" },
            { (type)21, "Ctrl" },
            { (type)22, "OCV" },
            { (type)23, "SubStep" },
            { (type)24, "Follow" },
            { (type)25, "Slope" },
            { (type)26, "CPCV_DChg" },
            { (type)27, "CPCV_Chg" },
        };

        /// <summary>
        /// The charge step numbers, tested by number. Every alias of a listed number counts as a
        /// charge, so IsCharge(type.cc_chg) is true because cc_chg is 1.
        /// </summary>
        static readonly List<type> _charge = new List<type> { (type)1, (type)3, (type)7, (type)9, (type)18, (type)27, (type)29, (type)37, (type)38, (type)40, (type)42, (type)44, (type)54, (type)56, (type)64, (type)65, (type)72, (type)95, (type)97, (type)119, (type)120, (type)127, (type)136, (type)139, (type)158, (type)187, (type)197, (type)218, (type)219, (type)222, (type)238, (type)241, (type)248 };

        /// <summary>
        /// The discharge step numbers, tested the same way as _charge. For example, StepCCCVdsg and
        /// 恒流恒压放 are both 20, so both count as discharge.
        /// </summary>
        static readonly List<type> _disCharge = new List<type> { (type)2, (type)8, (type)10, (type)19, (type)20, (type)26, (type)28, (type)39, (type)41, (type)43, (type)45, (type)58, (type)73, (type)75, (type)77, (type)79, (type)81, (type)82, (type)93, (type)94, (type)96, (type)128, (type)140, (type)159, (type)161, (type)162, (type)215, (type)225, (type)226, (type)228, (type)234, (type)245, (type)249 };

        /// <summary>
        /// The step types the step editor offers, in menu order.
        /// </summary>
        public static readonly List<type> DisplayStepType = new List<type>
        {
            (type)1, (type)2, (type)3, (type)7, (type)20, (type)19, (type)9, (type)8, (type)27, (type)26, (type)10,
            (type)4, (type)13, (type)16, (type)17, (type)25, (type)24, (type)22, (type)21, (type)5, (type)6,
            type.cc_exit,
        };

        /// <summary>
        /// The step types a 9S device runs.
        /// </summary>
        public static readonly List<type> DisplayStepType9s = new List<type>
        {
            (type)1, (type)2, (type)3, (type)7, (type)20, (type)19, (type)9, (type)8, (type)10,
            (type)4, (type)13, (type)16, (type)17, (type)5, (type)6,
        };

        /// <summary>
        /// The step types of the MiniCell352, LG and WX line configurations.
        /// </summary>
        public static readonly List<type> DisplayStepTypeMiniCell352 = new List<type>
        {
            (type)1, (type)2, (type)3, (type)7, (type)4, (type)5, (type)6,
        };

        /// <summary>
        /// The step types of the LG line, in its menu order, with OCV (22) and without CV charge.
        /// </summary>
        public static readonly List<type> DisplayStepTypeLg = new List<type>
        {
            (type)1, (type)2, (type)7, (type)20, (type)4, (type)22, (type)5, (type)6,
        };

        /// <summary>
        /// The step types of the WX line, in its menu order, with Pause (13) and without OCV.
        /// </summary>
        public static readonly List<type> DisplayStepTypeWX = new List<type>
        {
            (type)1, (type)2, (type)3, (type)7, (type)4, (type)13, (type)5, (type)6,
        };

        /// <summary>
        /// The name a step type is shown by.
        /// </summary>
        public static string Text(type t)
        {
            // The out variable is filled only when the number has an entry in _text.
            string s;
            // Every protocol number listed in _text returns its fixed name here, whatever alias
            // the caller used. For example, Text(type.STEP_REST) gives "Rest".
            if (_text.TryGetValue(t, out s))
                return s;
            // The fallback for numbers missing from _text. When several names share the number,
            // .NET does not specify which one Enum.ToString returns. A number with no name at all,
            // such as ToType(11), comes back as its digits, "11".
            return t.ToString();
        }

        /// <summary>
        /// The step type a name shown by Text stands for; unknown text gives type 0 (no step).
        /// </summary>
        public static type GetStepType(string text)
        {
            // Null, empty or white-space text means no step, so it returns 0 instead of throwing.
            if (string.IsNullOrWhiteSpace(text))
                return (type)0;
            // Trimming first lets a padded cell value such as " Rest " still match.
            string s = text.Trim();
            // The shown names are tried first, as an exact and case-sensitive match, so "CCCV_Chg"
            // gives 7.
            foreach (KeyValuePair<type, string> item in _text)
            {
                if (item.Value == s)
                    return item.Key;
            }
            type t;
            // Text that is not a shown name falls back to the enum's own names, still
            // case-sensitive (ignoreCase is false). For example, "cccv" and "恒流充" give 7 and 1.
            // Numeric text also parses, so "4" gives Rest, and "11" gives (type)11 even though 11
            // has no name.
            if (Enum.TryParse(s, false, out t))
                return t;
            // Any other text gives 0, the same as blank text, so callers cannot tell "unknown"
            // apart from "empty".
            return (type)0;
        }

        /// <summary>
        /// A list lookup by number, so a type that is neither charge nor discharge, such as Rest
        /// (4), gives false here and in IsDisCharge.
        /// </summary>
        public static bool IsCharge(type t)
        {
            // Contains runs a linear search of about 30 numbers with the default enum equality.
            return _charge.Contains(t);
        }

        /// <summary>
        /// The discharge test that matches IsCharge. DcirSteps combines both tests with the rest
        /// step to filter the editor's menu.
        /// </summary>
        public static bool IsDisCharge(type t)
        {
            // Contains checks the number against the _disCharge list.
            return _disCharge.Contains(t);
        }

        /// <summary>
        /// A step the server's lower machine runs: one of the protocol's step types.
        /// </summary>
        public static bool IsZwjStep(type t)
        {
            // The range test covers the protocol numbers 1 to 29. For example, Rest (4) and
            // CPCV_Chg (27) pass, while None (0), AUX_TIMER (30) and every editor or control type
            // above 30 fail.
            return (int)t > 0 && (int)t < 30;
        }

        /// <summary>
        /// The step type a data record's step type byte stands for.
        /// </summary>
        public static type ToType(byte b)
        {
            // A plain cast, so every byte value 0 to 255 gives a type, even a number the enum does
            // not name. Text then shows such a number as digits.
            return (type)b;
        }

        /// <summary>
        /// The short name of a step type in exported reports: its shown name with the charge
        /// direction as one letter (CC_Chg -> CCC, CC_DChg -> CCD, CCCV_Chg -> CCCVC); names without
        /// a direction (Rest, Cycle ...) stay as they are.
        /// </summary>
        public static string TextShorthand(type t)
        {
            // The replacements are case-sensitive and apply to the name Text returns. For example,
            // CV_DChg becomes "CVD" and CPCV_Chg becomes "CPCVC". Fallback enum names such as
            // "CCCV_CHG" contain neither substring, so they stay unchanged. "_Chg" never occurs
            // inside "_DChg", so the two replacements cannot interfere with each other.
            return Text(t).Replace("_DChg", "D").Replace("_Chg", "C");
        }

        /// <summary>
        /// The step types a new configuration shows (the line presets reset their list to it):
        /// those shown by default.
        /// </summary>
        public static readonly List<type> DefaultStepType = new List<type>(DisplayStepType);
    }
}
