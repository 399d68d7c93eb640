/*
 * Names every value a test step can carry, and gives each its display text, its unit and the step
 * types whose protection panel offers it. The enum assigns one number per value and lets later
 * names alias an earlier number; MakeNames builds, once at class load, a map from each number to
 * one declared name, and Name, Text and TextToType work from that map, Text translating through
 * the resource strings. UnitType and IsVisableInStep decide by keyword searches in the lowercased
 * names, so renaming a value can change its unit or where it shows. The arrays and lists fix which
 * values the step list, protection panels and report use, and in what order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The values a step may carry (limits, cut-offs, records, protections ...): the columns of
    /// the step list, the rows of its protection panel and the columns of the step report. Which
    /// of them the step list shows as columns is SystemSet.ListSysStepLimit.
    /// </summary>
    public static class SysStepLimit
    {
        /// <summary>
        /// The step values. Two names stand for one value where the step list writes a column
        /// under one name (StepListPanel's grid filling) and reads it back under the other
        /// (StepListPanel's grid reading): both touch the same field of the step's limit or
        /// protection (limitVolt = LIMIT_VOLT, cutoffVolt = CUTOFF_VOLT ...).
        /// </summary>
        public enum type
        {
            /// <summary>
            /// Primary names take the numbers 0 to 492 in order; the aliases after 恒流恒压_步长类型 take
            /// no new numbers but reuse these, so an alias and its target are one value in
            /// comparisons, dictionary keys and casts.
            /// </summary>
            AC1_NUM = 0,
            AC2_NUM = 1,
            AC_CYCLE_COUNT = 2,
            AC_CYCLE_NUM = 3,
            AC_Enable = 4,
            ACIRMARTEST = 5,
            adj_vlimit1 = 6,
            adj_vlimit2 = 7,
            ATTENU = 8,
            /// <summary>
            /// IsVisableInStep reads this name as "auxchargeoffset", which contains "charge", so
            /// the protection panel offers it only in charging steps; charge_offset goes the same
            /// way.
            /// </summary>
            aux_charge_offset = 9,
            AUX_COUNT = 10,
            AUX_EXPRESSION = 11,
            aux_hold_temp = 12,
            aux_hold_volt = 13,
            AUX_LIMIT_TEMP_H = 14,
            AUX_LIMIT_TEMP_L = 15,
            AUX_LIMIT_VOLT = 16,
            AUX_LIMIT_VOLT_H = 17,
            AUX_LIMIT_VOLT_L = 18,
            AUX_PRT_DIFF_VOLT = 19,
            AUX_PRT_TEMP_H = 20,
            AUX_PRT_TEMP_L = 21,
            AUX_PRT_VOLT_H = 22,
            AUX_PRT_VOLT_L = 23,
            AUX_RECORD_TEMP = 24,
            AUX_RECORD_TIME = 25,
            AUX_RECORD_VOLT = 26,
            aux_temp = 27,
            aux_temp_diff = 28,
            AUX_TEMP_RANGE = 29,
            AUX_TYPE = 30,
            AUX_VOLT = 31,
            aux_volt = 32,
            aux_volt_diff = 33,
            AuxChlDiffVoltCND = 34,
            auxCondition = 35,
            AuxCondTemp1 = 36,
            AuxCondTemp2 = 37,
            bat_capa = 38,
            BEEP_TYPE = 39,
            bfgsVolt = 40,
            BMS_COMM_TIME = 41,
            bms_comm_time = 42,
            bms_limit = 43,
            bms_prt = 44,
            BMS_PRT_PRESS_HIGH = 45,
            BMS_PRT_PRESS_LOW = 46,
            BMS_PRT_TEMP_HIGH = 47,
            BMS_PRT_TEMP_LOW = 48,
            BMSCommTime = 49,
            BMSLimit = 50,
            BMSPrtSetValue = 51,
            CAL_DCR = 52,
            CAL_EVERY = 53,
            CAL_MUT = 54,
            CAL_POINT = 55,
            CAN = 56,
            CAN_LOAD_METHOD = 57,
            CAN_LOAD_MFTSET = 58,
            CAN_MODE = 59,
            canCondition = 60,
            /// <summary>
            /// UnitType gives Cap: "cap" passes the no-unit words and the time, temperature,
            /// pressure, voltage and current tests before matching "cap".
            /// </summary>
            CAP = 61,
            CAP_COUNT_ENABLE = 62,
            CAP_LIMIT_MAX = 63,
            /// <summary>
            /// The lowercased name "cc" matches no keyword of UnitType and is caught by the exact
            /// name test, giving Curr; that test holds only while CC has no alias, since the joined
            /// names would then no longer equal "cc".
            /// </summary>
            CC = 64,
            CC1 = 65,
            CCCV1 = 66,
            ccd_return_step = 67,
            ccd_wait_chl = 68,
            CCTURN = 69,
            CCTURN_CUR = 70,
            charge_offset = 71,
            CHG_DCHG_START_VOLT_RATE = 72,
            /// <summary>
            /// Lowercased without underscores this reads "chgdchgtimeprt", the same as its alias
            /// ChgDchgTimePrt, so IsVisableInStep offers it in both charging and discharging steps
            /// whichever name Name returns.
            /// </summary>
            CHG_DCHG_TIME_PRT = 73,
            CLimit = 74,
            COLUMN_END = 75,
            COLUMN_START = 76,
            Cond11AuxTempRel = 77,
            Cond11AuxVoltRel = 78,
            Cond12AuxVolt = 79,
            Cond12Temp = 80,
            Cond22T = 81,
            Cond23ACurr = 82,
            Cond24T = 83,
            Cond3Curr = 84,
            Cond3Temp = 85,
            Cond3Volt = 86,
            Cond4Curr = 87,
            Cond4Temp = 88,
            Cond4Volt = 89,
            Cond7AuxVolt = 90,
            Cond7Volt = 91,
            Cond8AuxCurrRel = 92,
            cond_expression = 93,
            continueAuxTempH = 94,
            continueAuxTempL = 95,
            /// <summary>
            /// Shares 96 with the alias LimitTimeGoTo; TimeToType.COUNTER, though named alike,
            /// belongs to another enum and has the number 0.
            /// </summary>
            COUNTER = 96,
            CR_MAX_SAFE_ENABLE = 97,
            CRATE = 98,
            CUR = 99,
            CUR_DIV_SET = 100,
            CUR_MAX = 101,
            CUR_MAX_SAFE_ENABLE = 102,
            CURR = 103,
            curr = 104,
            CURR_INTERVAL = 105,
            CURR_RANGE = 106,
            current = 107,
            curveRecordCur = 108,
            curveRecordTime = 109,
            curveRecordVol = 110,
            CUSTOM = 111,
            customVarCondition = 112,
            CUT_CRATE = 113,
            CUT_CUR = 114,
            CUT_CURR = 115,
            CUT_CURR_RATE = 116,
            CUT_DV = 117,
            CUT_VOLT = 118,
            CUT_VOLT_LOW = 119,
            CUT_VOLT_UP = 120,
            CUTOFF_CURR = 121,
            CUTOFF_DV = 122,
            CUTOFF_RATE = 123,
            CUTOFF_SOC = 124,
            CUTOFF_VOLT = 125,
            cutoffCapacity = 126,
            cutoffCondition = 127,
            cutoffCurrent = 128,
            cutoffEnergy = 129,
            cutoffPower = 130,
            cutoffVoltage = 131,
            CYCLE_C_CAP_CHANGE = 132,
            CYCLE_CAP_ENABLE = 133,
            CYCLE_CAPACITY_ENABLE = 134,
            CYCLE_D_CAP_CHANGE = 135,
            CYCLE_END_C_CAP = 136,
            CYCLE_IR = 137,
            CYCLE_PROTECT = 138,
            DATASTEP = 139,
            DCIRMARTEST = 140,
            DCR = 141,
            DCR1 = 142,
            DCRsoc = 143,
            DCRTEST = 144,
            DELAY_CONTINUE = 145,
            DELAY_MAIN_AUX = 146,
            DELAY_STEP = 147,
            DELAY_TIME = 148,
            DELTA_I_LOWER = 149,
            DELTA_I_UPPER = 150,
            DELTA_V_LOWER = 151,
            DELTA_V_UPPER = 152,
            deltaIBeginDelayTime = 153,
            deltaILower = 154,
            deltaIUpper = 155,
            deltaVLower = 156,
            deltaVUpper = 157,
            DEV_SET = 158,
            DEVICE = 159,
            DHP_TEMP = 160,
            DIFF_TIME = 161,
            DIV = 162,
            divCapL = 163,
            DQDV = 164,
            DRDY_DELAY = 165,
            DRDY_DEVICE = 166,
            DRDY_PORT = 167,
            DRDYCHK = 168,
            END = 169,
            EndCondVolt = 170,
            endPrtVoltH = 171,
            endPrtVoltL = 172,
            EndVoltageSetTimePause = 173,
            EXCHG_KEEP_ENABLE = 174,
            EXPECTED_NEXT_REG = 175,
            EXPECTED_NEXT_VALUE = 176,
            EXPECTED_NEXT_VALUE_H = 177,
            EXPECTED_NEXT_VALUE_L = 178,
            EXPECTED_REG = 179,
            EXPECTED_VALUE = 180,
            EXPECTED_VALUE_H = 181,
            EXPECTED_VALUE_L = 182,
            expression = 183,
            FAIL_GOTO = 184,
            FIFO_MODE = 185,
            FLOAT_PARA1 = 186,
            FLOAT_PARA2 = 187,
            FLOAT_PARA3 = 188,
            FLOAT_PARA4 = 189,
            FLOAT_PARA5 = 190,
            flow = 191,
            flowless_volt_delta = 192,
            formula = 193,
            dbcCondition = 194,
            gotoStep = 195,
            HBCT = 196,
            HBRQ = 197,
            HBTQ = 198,
            health_aux_t_end_capa = 199,
            health_aux_t_start_capa = 200,
            health_aux_v_end_capa = 201,
            health_aux_v_start_capa = 202,
            health_i_end_capa = 203,
            health_i_start_capa = 204,
            health_v_end_capa = 205,
            health_v_start_capa = 206,
            HOBBIT_INI = 207,
            hold_curr = 208,
            hold_volt = 209,
            imp = 210,
            INCAP_VALUE = 211,
            inner_limit_curr = 212,
            INPUT = 213,
            INPUT_CURRENT = 214,
            INPUT_VOLTAGE = 215,
            INPUTGROUP = 216,
            INT_PARA1 = 217,
            INT_PARA2 = 218,
            INT_PARA3 = 219,
            INT_PARA4 = 220,
            INT_PARA5 = 221,
            jumpEndString = 222,
            jumpTimeGoTo = 223,
            Limit1 = 224,
            LIMIT_AUXILIARY_TEMP_LOWER = 225,
            LIMIT_AUXILIARY_TEMP_UPPER = 226,
            LIMIT_AUXILIARY_VOLT_LOWER = 227,
            LIMIT_AUXILIARY_VOLT_UPPER = 228,
            LIMIT_BMS = 229,
            LIMIT_CAP = 230,
            LIMIT_CURR = 231,
            LIMIT_CURR_RATE = 232,
            LIMIT_ENG = 233,
            LIMIT_IR = 234,
            LIMIT_POW = 235,
            LIMIT_PRESSURE = 236,
            LIMIT_RATE = 237,
            LIMIT_RECORD1 = 238,
            LIMIT_RECORD2 = 239,
            LIMIT_TIME = 240,
            LIMIT_VOLT = 241,
            LIST_NUM = 242,
            LIST_STEP_TYPE = 243,
            LOOP_TYPE = 244,
            lowerCapacity = 245,
            lowerCurrent = 246,
            lowerPower = 247,
            lowerVoltage = 248,
            MAIN_EXPRESSION = 249,
            MAX_CAP = 250,
            MAX_ENG = 251,
            MAX_PULSE_COUNT = 252,
            MUT = 253,
            NONE = 254,
            NT = 255,
            /// <summary>
            /// NULL (256) and Null (257) are different values; TextToType returns Null, not NULL,
            /// for text that names nothing.
            /// </summary>
            NULL = 256,
            Null = 257,
            OSR = 258,
            OTHER_CONDITION = 259,
            OUTPUT = 260,
            OVERFLOW = 261,
            OVERSAMPLES = 262,
            pbus_volt = 263,
            PLATVOLT = 264,
            PLATVOLT2 = 265,
            PLATVOLT3 = 266,
            PORT = 267,
            port_aux_temp = 268,
            port_aux_volt = 269,
            port_ocp_confirm_time = 270,
            port_ocp_recovery_time = 271,
            port_ovp_confirm_time = 272,
            port_volt = 273,
            pow_cycle_up = 274,
            pow_cycle_wait = 275,
            power = 276,
            PRESET_RESERVE_TIMEPAUSE = 277,
            protectCondition = 278,
            PROTECTCUT = 279,
            Prt9RecordType = 280,
            PRT_BFGS = 281,
            prt_bms = 282,
            PRT_CAP_H = 283,
            PRT_CAPACITY_L = 284,
            PRT_CURR_H = 285,
            PRT_CURR_L = 286,
            PRT_CV_DELTAI_DELAY = 287,
            PRT_DESCRIPTION = 288,
            PRT_END_VOLT_H = 289,
            PRT_END_VOLT_L = 290,
            PRT_SAMPLE_AUXILIARY = 291,
            PRT_SAMPLE_STANDARD = 292,
            PRT_VOLT_H = 293,
            PRT_VOLT_L = 294,
            PRT_VOLT_L_CONTINUE_DELAY_TIME = 295,
            PrtCapH = 296,
            PrtCurr = 297,
            PrtCurrH = 298,
            PrtCurrL = 299,
            prtDelay = 300,
            prtDelayContinue = 301,
            prtDelayMainAux = 302,
            prtDelayStep = 303,
            PrtEngH = 304,
            prtEngH = 305,
            PrtParam = 306,
            PrtSingleVoltH = 307,
            prtSingleVoltH = 308,
            PrtSingleVoltL = 309,
            prtSingleVoltL = 310,
            prtStepCapH = 311,
            prtStepChargeTime = 312,
            prtStepCurrH = 313,
            prtStepCurrL = 314,
            prtStepPowerH = 315,
            prtStepSingleVoltH = 316,
            prtStepSingleVoltL = 317,
            prtStepTempHight = 318,
            prtStepTempLow = 319,
            prtStepVoltH = 320,
            prtStepVoltL = 321,
            prtTemperHeatH = 322,
            prtTemperHeatL = 323,
            prtTemperPressH = 324,
            prtTemperPressL = 325,
            PrtTempH = 326,
            prtTempH = 327,
            PrtTempL = 328,
            prtTempL = 329,
            PrtVoltDn = 330,
            PrtVoltH = 331,
            PrtVoltL = 332,
            prtVoltLongtime = 333,
            PrtVoltUp = 334,
            PULSE_COUNT = 335,
            pulseTime1 = 336,
            pulseTime2 = 337,
            RamupSlopeLimit = 338,
            RamupVLimit = 339,
            rangeCur = 340,
            RATEMODE = 341,
            RECORD1 = 342,
            record1Cnd = 343,
            RECORD2 = 344,
            record2Cnd = 345,
            RECORD3 = 346,
            record3Cnd = 347,
            RECORD_CURR = 348,
            RECORD_DTIME = 349,
            RECORD_TIME = 350,
            RECORD_VOLT = 351,
            recordCapacity = 352,
            recordCli1 = 353,
            recordCli2 = 354,
            recordCli3 = 355,
            recordCondition = 356,
            RecordCurr = 357,
            recordCurrent = 358,
            recordEnergy = 359,
            recordLowTime = 360,
            recordPower = 361,
            RecordStepElasTime = 362,
            RecordStepMaxCurr = 363,
            RecordStepMaxVolt = 364,
            RecordTime = 365,
            RecordVolt = 366,
            recordVoltage = 367,
            REG_OPTION = 368,
            REL = 369,
            Remark = 370,
            remark = 371,
            Reserve1 = 372,
            resistance = 373,
            rmPrtCurrRange = 374,
            Safe = 375,
            Safe1 = 376,
            SafeCheckCurrDn = 377,
            SafeCheckCurrUp = 378,
            SafeCheckDnVolt = 379,
            SafeCheckTempDn = 380,
            SafeCheckTempUp = 381,
            SafeCheckUpVolt = 382,
            SafeCheckVoltDn = 383,
            SafeCheckVoltUp = 384,
            SafeDelay = 385,
            SEC_TIME = 386,
            SELF_DEFINE_STEP_PARAM = 387,
            SEQNO = 388,
            SETVALUE_BMS = 389,
            SIGNAL_DISABLE = 390,
            smbusCondition = 391,
            soc_grant = 392,
            start_sim_v = 393,
            startCondVolt = 394,
            STEP_BEGIN_CURR_JUMP = 395,
            STEP_BEGIN_VOLT_JUMP = 396,
            STEP_CC_CHG_TIME = 397,
            STEP_CC_DCR_TIME = 398,
            STEP_CC_DISCHG_TIME = 399,
            STEP_CP_CHG_TIME = 400,
            STEP_CP_DCR_TIME = 401,
            STEP_CP_DISCHG_TIME = 402,
            STEP_CR_CHG_TIME = 403,
            STEP_CR_DCR_TIME = 404,
            STEP_CR_DISCHG_TIME = 405,
            STEP_CV_CHG_TIME = 406,
            STEP_CV_DCR_TIME = 407,
            STEP_CV_DISCHG_TIME = 408,
            STEP_NUMBER = 409,
            STEP_PULSE_TIME = 410,
            STEP_TIME = 411,
            STEP_TYPE = 412,
            StepBFGSFullPass = 413,
            StepChaFromCur = 414,
            StepChaFromVolt = 415,
            StepCheckDTDT = 416,
            StepCheckVoltIntervalCheck10ms = 417,
            /// <summary>
            /// IsVisableInStep sees "stepdischafromcur", which contains both "discha" and
            /// "chafrom"; because the discharge test runs first, it is offered in discharging steps
            /// only.
            /// </summary>
            StepDisChaFromCur = 418,
            StepDisChaFromVolt = 419,
            StepDbcAuxCmpInt32s = 420,
            StepID = 421,
            StepOnceCapEnable = 422,
            StepPowerOnRecording = 423,
            StepRecordCycleEnable = 424,
            StepRecordCycleIR = 425,
            StepSingleChgDchgSettlement = 426,
            StepUnknow = 427,
            StepVIRec = 428,
            StepVIStart = 429,
            StepVIStop = 430,
            SUB_CURR_RECORD_DIFF_VALUE = 431,
            SUB_CURR_RECORD_SAMPLE = 432,
            SUB_CURR_RECORD_TIME = 433,
            SUB_PULSE_CYCLE_IR = 434,
            SUB_VOLT_DIFF_SAMPLE = 435,
            SUB_VOLT_DIFF_TIME = 436,
            SUB_VOLT_INTERVAL_DIFF = 437,
            SWITCH_AUX_ELECTRODE = 438,
            SwitchAuxElectrode = 439,
            sysEndString = 440,
            TelletiaTempDiffAndInterval = 441,
            TEMP_CONTINUE_H = 442,
            TEMP_CONTINUE_L = 443,
            TIME = 444,
            time = 445,
            TIME_GOTO = 446,
            TYPE = 447,
            Unknown = 448,
            UnknownFifth = 449,
            UnknownSeventh = 450,
            UnknownThird = 451,
            upperCapacity = 452,
            upperCurrent = 453,
            upperPower = 454,
            upperVoltage = 455,
            USEDEVICE = 456,
            user_max_aux_t = 457,
            user_max_aux_v = 458,
            user_max_cell_t = 459,
            user_max_cell_v = 460,
            user_max_i = 461,
            user_max_v = 462,
            user_min_aux_t = 463,
            user_min_aux_v = 464,
            user_min_cell_t = 465,
            user_min_cell_v = 466,
            user_min_i = 467,
            user_min_v = 468,
            vlot1 = 469,
            VOLT = 470,
            Volt = 471,
            volt = 472,
            VOLT_CHANGE = 473,
            VOLT_INSPECT = 474,
            VOLT_INSPECT_CND = 475,
            VOLT_INTERVAL = 476,
            VOLT_INTERVALS_DIFF = 477,
            VOLT_JUMP = 478,
            voltage = 479,
            VQ = 480,
            WAIT_MODE = 481,
            waitTime = 482,
            water_cooler = 483,
            WATERCOOLER = 484,
            waterCooler = 485,
            WATT_LIMIT_MAX = 486,
            WORK_DIR = 487,
            zBASE = 488,
            zBASE_H = 489,
            充电或搁置_步长类型 = 490,
            恒流_步长类型 = 491,
            恒流恒压_步长类型 = 492,
            /// <summary>
            /// From here on each name is an alias assigned an earlier member, so it adds a name to
            /// that value without adding a value: UnitType and GetMap see both names, while Name
            /// keeps only one.
            /// </summary>
            步骤名称 = STEP_TYPE,
            /// <summary>
            /// limitTime shares 444 with TIME; UnitType joins the names into "time limittime" (in
            /// either order), which contains "time", so the value is in time units.
            /// </summary>
            limitTime = TIME,
            LimitTimeGoTo = COUNTER,
            LimitExpression1 = AUX_EXPRESSION,
            LimitExpression2 = MAIN_EXPRESSION,
            WaterCooler = WATERCOOLER,
            BmsLimit = LIMIT_BMS,
            BmsPrtValue = SETVALUE_BMS,
            BmsCommTime = BMS_COMM_TIME,
            /// <summary>
            /// limitVolt and LIMIT_VOLT are both 241; UnitType's joined name "limit_volt limitvolt"
            /// skips every no-unit word and the time, temperature and pressure tests, then matches
            /// "volt" and gives Volt.
            /// </summary>
            limitVolt = LIMIT_VOLT,
            cutoffVolt = CUTOFF_VOLT,
            FormationPressure = LIMIT_PRESSURE,
            limitCurr = LIMIT_CURR,
            /// <summary>
            /// limitCap aliases MAX_CAP (250), not LIMIT_CAP (230); the step list's capacity column
            /// and the report's LIMIT_CAP column are thus different values.
            /// </summary>
            limitCap = MAX_CAP,
            limitEng = MAX_ENG,
            cutoffDV = CUTOFF_DV,
            limitPow = LIMIT_POW,
            limitIr = LIMIT_IR,
            cutoffCurr = CUTOFF_CURR,
            auxLimitVoltH = AUX_LIMIT_VOLT_H,
            auxLimitVoltL = AUX_LIMIT_VOLT_L,
            auxLimitTempH = AUX_LIMIT_TEMP_H,
            auxLimitTempL = AUX_LIMIT_TEMP_L,
            auxLimitVolt = AUX_LIMIT_VOLT,
            LimitRate = LIMIT_RATE,
            CutoffRate = CUTOFF_RATE,
            cutoffSOC = CUTOFF_SOC,
            recordTime = RECORD_TIME,
            recordVolt = RECORD_VOLT,
            recordCurr = RECORD_CURR,
            auxRecordTime = AUX_RECORD_TIME,
            auxRecordVolt = AUX_RECORD_VOLT,
            auxRecordTemp = AUX_RECORD_TEMP,
            record1 = RECORD1,
            record2 = RECORD2,
            record3 = RECORD3,
            prtVoltL = PRT_VOLT_L,
            prtVoltH = PRT_VOLT_H,
            prtEndVoltL = PRT_END_VOLT_L,
            prtCVDeltaIDelay = PRT_CV_DELTAI_DELAY,
            prtEndVoltH = PRT_END_VOLT_H,
            prtCurrL = PRT_CURR_L,
            prtCurrH = PRT_CURR_H,
            prtCapH = PRT_CAP_H,
            prtCapL = PRT_CAPACITY_L,
            delayTime = DELAY_TIME,
            auxPrtVoltL = AUX_PRT_VOLT_L,
            auxPrtVoltH = AUX_PRT_VOLT_H,
            auxPrtTempL = AUX_PRT_TEMP_L,
            auxPrtTempH = AUX_PRT_TEMP_H,
            auxPrtDiffVolt = AUX_PRT_DIFF_VOLT,
            delayStep = DELAY_STEP,
            delayContinue = DELAY_CONTINUE,
            delayMainAux = DELAY_MAIN_AUX,
            auxTempContinueH = TEMP_CONTINUE_H,
            auxTempContinueL = TEMP_CONTINUE_L,
            TempBoxTempH = BMS_PRT_TEMP_HIGH,
            TempBoxTempL = BMS_PRT_TEMP_LOW,
            TempBoxPressH = BMS_PRT_PRESS_HIGH,
            TempBoxPressL = BMS_PRT_PRESS_LOW,
            voltJumpValue = VOLT_JUMP,
            voltInspect = VOLT_INSPECT,
            voltInspectCnd = VOLT_INSPECT_CND,
            /// <summary>
            /// PrtVoltLContinueDelayTime shares 295 with PRT_VOLT_L_CONTINUE_DELAY_TIME; because
            /// UnitType tests "delay" and "time" before "volt", this value is in time units
            /// although its names also contain "volt".
            /// </summary>
            PrtVoltLContinueDelayTime = PRT_VOLT_L_CONTINUE_DELAY_TIME,
            DeltaVUpper = DELTA_V_UPPER,
            DeltaVLower = DELTA_V_LOWER,
            DeltaIUpper = DELTA_I_UPPER,
            DeltaILower = DELTA_I_LOWER,
            PresetReserveTimePause = PRESET_RESERVE_TIMEPAUSE,
            VoltIntervalDiff = VOLT_INTERVALS_DIFF,
            StepStartVoltDelay = STEP_BEGIN_VOLT_JUMP,
            StepStartCurrDelay = STEP_BEGIN_CURR_JUMP,
            ChgDchgTimePrt = CHG_DCHG_TIME_PRT,
            ChgDchgStartVoltRate = CHG_DCHG_START_VOLT_RATE,
            CycleCCapChange = CYCLE_C_CAP_CHANGE,
            CycleDCapChange = CYCLE_D_CAP_CHANGE,
            CycleEndCCap = CYCLE_END_C_CAP,
            platVolt1 = PLATVOLT,
            platVolt2 = PLATVOLT2,
            platVolt3 = PLATVOLT3,
            CurrRange = CURR_RANGE,
            CycleCapEnable = CYCLE_CAP_ENABLE,
            CapCountEnable = CAP_COUNT_ENABLE,
            /// <summary>
            /// SamplingEnable shares 288 with PRT_DESCRIPTION; the joined names contain "enable"
            /// and "description", so UnitType gives it no unit.
            /// </summary>
            SamplingEnable = PRT_DESCRIPTION,
        }

        /// <summary>
        /// Where the time of a step's timer goes: it is the step's plain time limit (COUNTER), or
        /// it moves on to the next step as a variable condition (NEXT_STEP).
        /// </summary>
        public enum TimeToType
        {
            /// <summary>
            /// COUNTER is 0, so default(TimeToType) and the fallback of TextToTimeToType agree on
            /// the plain time limit.
            /// </summary>
            COUNTER = 0,
            NEXT_STEP = 1,
        }

        /// <summary>
        /// Every value the step list can show as a column besides the step number and type: what its
        /// "other" cell gathers when a value has no column of its own (StepListPanel.SetOtherStepValue).
        /// </summary>
        public static readonly type[] AllType = new type[]
        {
            type.limitCap, type.limitEng, type.cutoffDV, type.limitPow, type.limitIr, type.cutoffCurr,
            type.cutoffVolt, type.auxLimitVoltH, type.auxLimitVoltL, type.auxLimitTempH, type.auxLimitTempL, type.auxLimitVolt,
            type.FormationPressure, type.cutoffSOC, type.WaterCooler, type.BmsLimit, type.BmsPrtValue, type.BmsCommTime,
            type.LimitExpression2, type.LimitExpression1,
        };

        /// <summary>
        /// The protection and record values of a step, in the order its protection panel lists them
        /// (OtherValue.SetPrtValue).
        /// </summary>
        public static readonly type[] AllPrtType = new type[]
        {
            type.record1, type.record2, type.record3, type.recordCli1, type.recordCli2, type.recordCli3,
            type.record1Cnd, type.record2Cnd, type.record3Cnd, type.prtVoltL, type.prtVoltLongtime, type.prtVoltH,
            type.endPrtVoltL, type.endPrtVoltH, type.deltaIBeginDelayTime, type.prtCurrL, type.prtCurrH, type.prtCapH,
            type.divCapL, type.prtDelay, type.auxPrtVoltL, type.auxPrtVoltH, type.auxPrtTempL, type.auxPrtTempH,
            type.auxPrtDiffVolt, type.prtDelayStep, type.prtDelayContinue, type.prtDelayMainAux, type.continueAuxTempH, type.continueAuxTempL,
            type.bfgsVolt, type.SwitchAuxElectrode, type.prtTemperHeatH, type.prtTemperHeatL, type.prtTemperPressH, type.prtTemperPressL,
            type.voltJumpValue, type.voltInspect, type.voltInspectCnd, type.deltaVUpper, type.deltaVLower, type.deltaIUpper,
            type.deltaILower, type.AuxChlDiffVoltCND, type.TelletiaTempDiffAndInterval, type.VoltIntervalDiff, type.EndVoltageSetTimePause, type.platVolt1,
            type.platVolt2, type.platVolt3, type.StepStartVoltDelay, type.StepStartCurrDelay, type.ChgDchgTimePrt, type.ChgDchgStartVoltRate,
            type.CycleCCapChange, type.CycleDCapChange, type.CycleEndCCap, type.rangeCur, type.CycleCapEnable, type.CapCountEnable,
            type.Remark,
        };

        /// <summary>
        /// The protection and record values of a 9-series step (OtherValue9).
        /// </summary>
        public static readonly type[] AllPrtType9 = new type[]
        {
            type.RecordStepElasTime, type.RecordStepMaxVolt, type.RecordStepMaxCurr, type.prtStepVoltH, type.prtStepVoltL, type.prtStepCurrH,
            type.prtStepCurrL, type.prtStepCapH, type.prtStepPowerH, type.prtStepTempHight, type.prtStepTempLow, type.prtStepSingleVoltH,
            type.prtStepSingleVoltL,
        };

        /// <summary>
        /// The columns of the step table in a report (WinDCIR), in their order.
        /// </summary>
        public static readonly type[] ReportType = new type[]
        {
            type.LIST_NUM, type.LIST_STEP_TYPE, type.LIMIT_TIME, type.LIMIT_VOLT, type.LIMIT_CURR_RATE, type.LIMIT_CURR,
            type.CUT_CURR_RATE, type.CUT_CURR, type.LIMIT_ENG, type.CUT_DV, type.LIMIT_POW, type.LIMIT_IR,
            type.LIMIT_CAP, type.PRT_SAMPLE_STANDARD, type.PRT_SAMPLE_AUXILIARY, type.LIMIT_AUXILIARY_VOLT_UPPER, type.LIMIT_AUXILIARY_VOLT_LOWER, type.LIMIT_AUXILIARY_TEMP_UPPER,
            type.LIMIT_AUXILIARY_TEMP_LOWER, type.LIMIT_RECORD1, type.LIMIT_RECORD2,
        };

        /// <summary>
        /// The columns a new configuration shows: the columns of the plain step window (StepListWnd:
        /// time, voltage, current, cut-off voltage, cut-off current, capacity). The callers give the
        /// line and product configurations below no columns of their own: they start from these.
        /// </summary>
        public static readonly List<type> DefaultShowLimitType = new List<type>
        {
            type.limitTime, type.limitVolt, type.limitCurr, type.cutoffVolt, type.cutoffCurr, type.limitCap,
        };

        /// <summary>
        /// Each of these lists is a separate copy of DefaultShowLimitType taken when the class
        /// loads, so changing one leaves the others and the default untouched. Static initializers
        /// run in declaration order, so DefaultShowLimitType has to stay above these copies;
        /// declared below them it would still be null and the copy constructor would throw.
        /// </summary>
        public static readonly List<type> DefaultShowLimitTypeN2 = new List<type>(DefaultShowLimitType);

        public static readonly List<type> DefaultShowLimitTypeMiniCell352 = new List<type>(DefaultShowLimitType);

        public static readonly List<type> DefaultShowLimitTypeWX = new List<type>(DefaultShowLimitType);

        public static readonly List<type> DefaultQuaviLorShowLimitType = new List<type>(DefaultShowLimitType);

        /// <summary>
        /// Protection values that are switches or text rather than values, which a whole step file
        /// cannot be required to set: the record conditions, the enables, the range, the switch
        /// of the auxiliary electrode and the remark.
        /// </summary>
        public static readonly List<type> NotSetInGloble = new List<type>
        {
            type.record1Cnd, type.record2Cnd, type.record3Cnd, type.CycleCapEnable, type.CapCountEnable,
            type.rangeCur, type.SwitchAuxElectrode, type.Remark,
        };

        /// <summary>
        /// What the timer column of a step offers.
        /// </summary>
        public static readonly List<TimeToType> DefaultTimeGoToType = new List<TimeToType>
        {
            TimeToType.COUNTER, TimeToType.NEXT_STEP,
        };

        /// <summary>
        /// Filled once, when the class is initialized, and only read afterwards; Name, Text and
        /// TextToType all rest on it.
        /// </summary>
        private static readonly Dictionary<type, string> _name = MakeNames();

        /// <summary>
        /// The first name each value is declared by.
        /// </summary>
        private static Dictionary<type, string> MakeNames()
        {
            // Keyed by number, so each value gets one entry however many names it has.
            Dictionary<type, string> dic = new Dictionary<type, string>();
            // The public static fields of an enum type are exactly its named constants, aliases
            // included; the instance field that holds an enum's value is left out by these binding
            // flags.
            foreach (System.Reflection.FieldInfo field in typeof(type).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                // GetValue(null) reads the constant; for limitVolt it gives 241, the same as for
                // LIMIT_VOLT.
                type t = (type)field.GetValue(null);
                // The first name met for a number is kept and later ones skipped, so for an
                // aliased value Name reports whichever of its names reflection returns first; Add
                // without this check would throw on the second name.
                if (!dic.ContainsKey(t))
                {
                    dic.Add(t, field.Name);
                }
            }
            return dic;
        }

        /// <summary>
        /// The name a value is declared by.
        /// </summary>
        public static string Name(type t)
        {
            string name;
            // Every named value is in the map; a number outside it, such as (type)600, falls back
            // to ToString, which gives the digits "600".
            return _name.TryGetValue(t, out name) ? name : t.ToString();
        }

        /// <summary>
        /// The text a value is shown by (and its column named by): the resource string of its name
        /// in the current language, else its name.
        /// </summary>
        public static string Text(type t)
        {
            // Looks up the resource string under the value's chosen name; aliases have no separate
            // text, since Name returns one name per number.
            return ResourceText(Name(t));
        }

        public static string Text(TimeToType t)
        {
            // TimeToType has no aliases, so ToString gives its declared name, COUNTER or
            // NEXT_STEP, as the resource key.
            return ResourceText(t.ToString());
        }

        private static string ResourceText(string name)
        {
            // Resource.Culture selects the language; when it is null, ResourceManager uses the
            // current UI culture.
            string text = Common.Resource.Resource.ResourceManager.GetString(name, Common.Resource.Resource.Culture);
            // A missing or empty resource string gives the key itself, so Text never returns null
            // or empty for a named value, and TextToType can match an untranslated name in its
            // first pass.
            return string.IsNullOrEmpty(text) ? name : text;
        }

        /// <summary>
        /// The value a text (as Text gives it, or any of the value's names) stands for; Null for a
        /// text that names none.
        /// </summary>
        public static type TextToType(string text)
        {
            // Compares against each value's translated text, built by a resource lookup for every
            // entry on every call; if two values share one text, the first the dictionary yields
            // wins.
            foreach (KeyValuePair<type, string> item in _name)
            {
                if (Text(item.Key) == text)
                {
                    return item.Key;
                }
            }
            type t;
            // Reached for names the first pass misses, chiefly the alias names Name did not
            // choose. IsDefined with a string matches declared names only and case-sensitively, so
            // "limitVolt" gives 241 while "limitvolt" and a digit string such as "241" give Null;
            // null and empty are stopped first, since IsDefined throws on null.
            if (!string.IsNullOrEmpty(text) && Enum.IsDefined(typeof(type), text) && Enum.TryParse(text, false, out t))
            {
                return t;
            }
            return type.Null;
        }

        /// <summary>
        /// Where a timer text sends the time; a text that names nothing is the plain time limit.
        /// </summary>
        public static TimeToType TextToTimeToType(string text)
        {
            // Only the two entries of DefaultTimeGoToType are tried, each by translated text and
            // by enum name, so "NEXT_STEP" matches even when a translation exists.
            foreach (TimeToType t in DefaultTimeGoToType)
            {
                if (Text(t) == text || t.ToString() == text)
                {
                    return t;
                }
            }
            // Null, empty and unknown text all give COUNTER, the plain time limit.
            return TimeToType.COUNTER;
        }

        /// <summary>
        /// The unit a value is entered and shown in, from the quantity its names name. A rate, a
        /// count, an enable, a type, an expression or a text has no unit (UNIT_MAX): the step
        /// report then writes the name alone ("(C)" for the current rates).
        /// </summary>
        public static Unit.type UnitType(type t)
        {
            // Joins every name of the value, aliases included, and lowercases it, so a keyword in
            // either name counts; e.g. 295 gives "prt_volt_l_continue_delay_time
            // prtvoltlcontinuedelaytime". Each call parses all names of the enum to find them.
            string name = string.Join(" ", Enum.GetNames(typeof(type)).Where(n => (type)Enum.Parse(typeof(type), n) == t)).ToLowerInvariant();
            // Checked before any quantity, so a name holding both a no-unit word and a quantity
            // has no unit: LIMIT_CURR_RATE contains "rate" as well as "curr" and gives UNIT_MAX.
            string[] none = { "rate", "count", "enable", "num", "type", "expression", "remark", "description", "cnd", "condition", "goto", "mode", "watercooler", "formula", "flag" };
            foreach (string word in none)
            {
                if (name.Contains(word))
                {
                    return Unit.type.UNIT_MAX;
                }
            }
            // A match on "time", "delay" or "counter" wins over every later quantity; e.g.
            // RECORD_TIME with its alias recordTime gives Time.
            if (name.Contains("time") || name.Contains("delay") || name.Contains("counter"))
            {
                return Unit.type.Time;
            }
            // Checked before voltage and current; e.g. TEMP_CONTINUE_H with its alias
            // auxTempContinueH gives Temp.
            if (name.Contains("temp") || name.Contains("temper"))
            {
                return Unit.type.Temp;
            }
            // e.g. LIMIT_PRESSURE with its alias FormationPressure reads "limit_pressure
            // formationpressure" and gives Pressure.
            if (name.Contains("press"))
            {
                return Unit.type.Pressure;
            }
            // Besides "volt", the short keys "dv" and "vq" catch CUT_DV, CUTOFF_DV with cutoffDV,
            // and VQ, and "vlot" catches vlot1.
            if (name.Contains("volt") || name.Contains("vlot") || name.Contains("dv") || name.Contains("vq"))
            {
                return Unit.type.Volt;
            }
            // "cur" also takes names such as rangeCur and CUT_CUR; "cc" counts only as the whole
            // joined name, since a substring test for it would catch any name containing those two
            // letters.
            if (name.Contains("curr") || name.Contains("cur") || name.Contains("deltai") || name.Contains("delta_i") || name == "cc")
            {
                return Unit.type.Curr;
            }
            // Capacity comes after current; e.g. MAX_CAP with limitCap reads "max_cap limitcap"
            // and gives Cap.
            if (name.Contains("cap"))
            {
                return Unit.type.Cap;
            }
            // e.g. MAX_ENG with limitEng gives Energy.
            if (name.Contains("eng") || name.Contains("energy"))
            {
                return Unit.type.Energy;
            }
            // e.g. LIMIT_POW with limitPow, and WATT_LIMIT_MAX, give Power.
            if (name.Contains("pow") || name.Contains("watt"))
            {
                return Unit.type.Power;
            }
            // Resistance is tried last; e.g. LIMIT_IR with limitIr, DCR, imp and resistance give
            // IR.
            if (name.Contains("ir") || name.Contains("dcr") || name.Contains("imp") || name.Contains("resist"))
            {
                return Unit.type.IR;
            }
            // Names that match nothing, such as DEVICE or PORT, have no unit either.
            return Unit.type.UNIT_MAX;
        }

        /// <summary>
        /// Whether the protection panel offers a value for a step type: values whose names are of
        /// charging only (Chg) show in charging steps, of discharging only (Dchg) in discharging
        /// steps, of both (ChgDchg) and the constant-voltage current delay in either; the others in
        /// every step.
        /// </summary>
        public static bool IsVisableInStep(type t, StepType.type stepType, DevType.type devType)
        {
            // Only the name Name chose is examined, lowercased and stripped of underscores so that
            // PRT_CV_DELTAI_DELAY and prtCVDeltaIDelay both read "prtcvdeltaidelay"; unlike
            // UnitType, other aliases of the value are not consulted.
            string name = Name(t).ToLowerInvariant().Replace("_", "");
            // Tested first because "chgdchg" also contains "dchg" and "chg": without this order
            // CHG_DCHG_TIME_PRT would fall to discharging steps only. The CV current delay and
            // deltaIBeginDelayTime join this group.
            bool chgDchg = name.Contains("chgdchg") || name.Contains("cvdeltai") || name.Contains("deltaibegin");
            if (chgDchg)
            {
                // A step type for which neither StepType.IsCharge nor StepType.IsDisCharge holds
                // does not get these values.
                return StepType.IsCharge(stepType) || StepType.IsDisCharge(stepType);
            }
            // Discharge is tested before charge because "discharge" contains "charge", and names
            // such as StepDisChaFromVolt also contain "chafrom".
            if (name.Contains("dischg") || name.Contains("dchg") || name.Contains("discha") || name.Contains("discharge"))
            {
                return StepType.IsDisCharge(stepType);
            }
            // e.g. charge_offset ("chargeoffset") and StepChaFromCur ("stepchafromcur") show only
            // in charging steps.
            if (name.Contains("chg") || name.Contains("charge") || name.Contains("chafrom"))
            {
                return StepType.IsCharge(stepType);
            }
            // Any other value, such as prtVoltH ("prtvolth"), is offered in every step type.
            return true;
        }

        /// <summary>
        /// The value's number and all its names, as the developer view shows them beside a column.
        /// </summary>
        public static string GetMap(type t)
        {
            // Collects every declared name of the value by parsing each enum name and comparing
            // numbers, so aliases appear too; LIMIT_VOLT gives 241 with LIMIT_VOLT and limitVolt
            // joined by "/", in the order GetNames lists them.
            List<string> names = Enum.GetNames(typeof(type)).Where(n => (type)Enum.Parse(typeof(type), n) == t).ToList();
            // A number with no name has an empty list and shows only its number, e.g. "(600:)".
            return string.Format("({0}:{1})", (int)t, string.Join("/", names));
        }
    }
}
