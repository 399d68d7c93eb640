using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Units of the values the views, the step editor and the protocol exchange. A unit number
    /// carries its family in the bits above the low four (mAh = 51 = 0x33 belongs to the capacity
    /// family 0x30), and its place within the family in the low four bits, which is what the
    /// system settings store per family (SysUnit.Volt = index &amp; 0x0F). Values are held in the
    /// family's base unit (s, V, A, Ah, Wh, W, Ohm, degree C, g, Pa ...) and are scaled to a unit
    /// for display.
    /// </summary>
    public partial class Unit
    {
        /// <summary>
        /// Unit numbers. Several names stand for the same unit: the callers name the base unit
        /// of a family in many ways (Volt, VOLT, VoltIndex, U18 ...).
        /// </summary>
        public enum UnitIndex : int
        {
            All = 0,
            Base = 0,
            Current_Percent = 0,
            FastNum = 0,
            IGW_VARIABLE = 0,
            NONE = 0,
            NULL = 0,
            None = 0,
            无单位 = 0,
            PERCENTAGE = 0,
            PHASE = 0,
            PRC = 0,
            Percentage = 0,
            QY = 0,
            RATIO = 0,
            Rate2 = 0,
            Rate3 = 0,
            Rate4 = 0,
            RateUnchange = 0,
            Sys = 0,
            U_1 = 0,
            Unit_Value = 0,
            Value2Comma = 0,
            m_ = 0,
            m__ = 0,
            u_ = 0,
            DPM_UNIT_TIME_HOUR = 1,
            Hour = 1,
            H = 1,
            Hours = 1,
            TIME_H = 1,
            Time_h = 1,
            idxHourMinute = 1,
            Min = 2,
            Minute = 2,
            TIME_MIN = 2,
            Text_min = 2,
            Unit_Minute = 2,
            min = 2,
            Chg_Time = 3,
            DelayStep = 3,
            IMU_TIMEu0020s = 3,
            ISEC = 3,
            PrtTime = 3,
            ReserveTimeIndex = 3,
            S = 3,
            Sec = 3,
            U_S = 3,
            Sec_3 = 3,
            Second = 3,
            SecondDefault = 3,
            SecondsUnit = 3,
            时间1 = 3,
            时间s_4 = 3,
            Seconds = 3,
            StepTime = 3,
            T = 3,
            TIME = 3,
            TIME_S = 3,
            UNIT_TIME_SECOND = 3,
            T_V_Begin = 3,
            Text_s = 3,
            Time = 3,
            Time3 = 3,
            TimeBegin = 3,
            TimeIndex = 3,
            Time_s = 3,
            time_s = 3,
            UI_Time = 3,
            UNIT_S = 3,
            UNIT_TIME = 3,
            U_TIME = 3,
            U_s = 3,
            Unit_Second = 3,
            UsrTime = 3,
            index_sec_s = 3,
            s = 3,
            sec = 3,
            secM = 3,
            time = 3,
            time_total_safty_prt = 3,
            unitTime = 3,
            unitTimeS = 3,
            EBTSUTimeMS = 4,
            ms = 4,
            Time_d = 5,
            day = 5,
            DD__HH_MM_SS = 8,
            EHTM = 8,
            HHMMSS = 8,
            HH_MM_30S = 8,
            MinuteSecond = 8,
            TimeDisplay = 8,
            dhhmmss = 8,
            hhmmss = 8,
            HHMMSS_CC = 9,
            Time_hmsms = 9,
            hh_mm_ss_sss = 9,
            hhmmssms = 9,
            BOX_VOLT_RANGE = 18,
            DifferenceVoltage = 18,
            EBTSUVolt = 18,
            IV = 18,
            PlatVolt = 18,
            PlatVoltRange = 18,
            PrtVChg = 18,
            PrtVoltH = 18,
            U = 18,
            BMVol = 18,
            U18 = 18,
            UI_V = 18,
            UNIT_DV = 18,
            UNIT_V = 18,
            U_VOLT_LIMIT = 18,
            U_VOLT_RATE = 18,
            Unit_Volt = 18,
            V = 18,
            U_V = 18,
            volt_V = 18,
            VOLT_V = 18,
            VDL = 18,
            VOLT = 18,
            UNIT_BTS_VOLTAGE = 18,
            VOLTAGE = 18,
            VOLT_INDEX = 18,
            V_30V = 18,
            Volt = 18,
            VoltIndex = 18,
            VoltL = 18,
            VoltX5 = 18,
            Volt_5 = 18,
            Volt_v = 18,
            Voltage = 18,
            automaticV = 18,
            idxVoltage = 18,
            unitVoltUser = 18,
            v_V = 18,
            volt = 18,
            MilliV = 19,
            Millivolt = 19,
            VOLT_MV = 19,
            VOLT_mV = 19,
            Volt_mV = 19,
            index_mV_V = 19,
            mV = 19,
            mV_mA = 19,
            TlVoltPlatUV = 20,
            TlVoltUV = 20,
            uV = 20,
            A = 34,
            current_A = 34,
            AMPERE = 34,
            AMPERE_SECOND = 34,
            A_30V = 34,
            Ampere = 34,
            电流电量显示_4 = 34,
            BOX_CURR_RANGE = 34,
            CUR = 34,
            CURR = 34,
            UNIT_BTS_CURRENT = 34,
            CURRENT = 34,
            CURRENT_A = 34,
            CURR_INDEX = 34,
            CurIndex = 34,
            Curr = 34,
            Curr1 = 34,
            Curr_5 = 34,
            Current = 34,
            CurrentIndex = 34,
            Current_Abs = 34,
            EBTSUCurrent = 34,
            I = 34,
            IA = 34,
            IDL = 34,
            IDLA = 34,
            PrtCurr = 34,
            U34 = 34,
            UI_A = 34,
            UNIT_A = 34,
            UNIT_DC = 34,
            U_CURR_LIMIT = 34,
            automaticI = 34,
            curr = 34,
            unitCurrent = 34,
            CURRENT_MA = 35,
            Curr_mA = 35,
            IDLMA = 35,
            MilliA = 35,
            Milliamp = 35,
            UNIT_MA = 35,
            _mA = 35,
            mA = 35,
            U_mA = 35,
            CURR_MA = 35,
            mA_30V = 35,
            uA = 36,
            AH = 50,
            Ah = 50,
            UNIT_BTS_CAPACITY = 50,
            AmpereHourAHh = 50,
            C4 = 50,
            CAP = 50,
            CAPA_INDEX = 50,
            CCUC_Ah = 50,
            Cap = 50,
            CapIndex = 50,
            Cap_5 = 50,
            Capability = 50,
            Capacity = 50,
            EBTSUCap = 50,
            I_CapAh = 50,
            MULTCAP = 50,
            U50 = 50,
            UI_AH = 50,
            U_CAP = 50,
            cap = 50,
            Cap_mAh = 51,
            MilliAh = 51,
            _mAh = 51,
            mAh = 51,
            U_mAh = 51,
            capacity_mAh = 51,
            CAP_MAH = 51,
            Uah = 52,
            EBTSUEnergy = 66,
            ENG = 66,
            Energy = 66,
            EnergyIndex = 66,
            Eng = 66,
            Eng_5 = 66,
            U66 = 66,
            UI_WH = 66,
            WATT_SECOND = 66,
            WH = 66,
            UNIT_BTS_ENERGY = 66,
            automaticE = 66,
            eng = 66,
            Eng_mWh = 67,
            MilliWh = 67,
            mWh = 67,
            U_mWh = 67,
            ENG_MWH = 67,
            FolloPower = 83,
            P = 83,
            PowIndex = 83,
            Power = 83,
            W = 83,
            WATT = 83,
            Pow_mW = 84,
            mW = 84,
            CycleIR = 99,
            DCIR = 99,
            DPM_UNIT_OHM = 99,
            Dcir = 99,
            OHM = 99,
            Ohm = 99,
            R = 99,
            ResIndex = 99,
            Resi = 99,
            ResiResult = 99,
            Resistance = 99,
            UNIT_OHM = 99,
            C = 113,
            CELSIUS = 113,
            Deg = 113,
            Deg_C_7 = 113,
            DeltaTempDegreeCelsius = 113,
            ITEMP = 113,
            StepTemp = 113,
            T1 = 113,
            TE = 113,
            TEMP = 113,
            Temp = 113,
            U_T = 113,
            TempTran = 113,
            Temp_degC = 113,
            Temperature = 113,
            UNIT_TEMPERATURE = 113,
            TemperatureIndex = 113,
            Tmp = 113,
            TrayTemp = 113,
            UI_Deg_C = 113,
            UNIT_DEGREE = 113,
            U_TEMP_START = 113,
            Unit_Temp = 113,
            degC = 113,
            温度5 = 113,
            idxParaTemp = 113,
            tempUnit = 113,
            unitTemp = 113,
            Kg = 129,
            UI_KG = 129,
            U_kg = 129,
            kg = 129,
            BATTERY_MASS = 130,
            MASS = 130,
            MassGramg = 130,
            WeightIndex = 130,
            g = 130,
            eU克 = 130,
            MgAm = 131,
            automass_mg = 131,
            mg = 131,
            ug = 132,
            NPa = 161,
            SmallPressPa = 161,
            Pa = 161,
            gDPa = 161,
            AirPressurekPak = 162,
            BLUEPRESSURE_kPa = 162,
            IPRESSURE = 162,
            IPRESSURE_KPA = 162,
            KPa = 162,
            Press = 162,
            PressIndex = 162,
            Pressure = 162,
            UNIT_BTS_CELL_PRESSURE = 162,
            PressureReal = 162,
            PrtPressureH = 162,
            SafetyValvePressure = 162,
            UI_P = 162,
            UNIT_P_ABS = 162,
            VacuumIndex = 162,
            idxAirPressure = 162,
            kPa = 162,
            U_kPa = 162,
            U_P = 162,
            kp = 162,
            kpa = 162,
            压力1 = 162,
            m = 182,
            mAh_g = 193,
            AhKgAm = 194,
            SpecificCapacityAHkg = 194,
            mAh_mg = 195,
            FollowCutOff = 0xFE00,
            MLAm = 0xFE01,
            MSqAm = 0xFE02,
            StepCycle = 0xFE03,
            U_PRE_START = 0xFE04,
            Unit_WT141WA = 0xFE05,
            UsrDefine = 0xFE06,
            automaticQ = 0xFE07,
            BOX_SPLIT_FLOW = 0xFFF4,
            FlowIndex = 0xFFF4,
            U度 = 113,
            U秒 = 3,
            时间 = 3,
            时间秒 = 3,
            电池容量005 = 50,
            电池能量006 = 66,
            负压 = 162,
            TempRate = 0xFFF7,
            Capacity_mAh = 51,
            Energy_mWh = 67,
            IDX_VOLTAGE_UV = 20,
            Current_mA = 35,
            IDX_CC_DISCHARG_TIME_IN_MSEC = 4,
            IDX_CC_CHARGE_TIME_IN_MSEC = 4,
            IDX_CURRENT_UA = 36,
            IDX_CAPACITY = 50,
            IDX_WORK_TIME = 3,
            IDX_STEP_TOTAL_CAP = 50,
            Temperature5 = 113,
            // The WCF service's units (017's CFunctionInterface, on 014's contracts): degree C, mAh,
            // s, mV, mA, mW, mOhm; Default converts nothing.
            Default = 0,
            U1 = 113,
            U2 = 51,
            U3 = 3,
            U4 = 19,
            U7 = 35,
            U9 = 84,
            U10 = 100,
            eVolt_2 = 18,
            eAmp_2 = 34,
            eAmph_2 = 50,
            eWattHour_2 = 66,
            // the names the WX DCIR view reads its curve in: seconds, clock time, mA, V
            t_s = 3,
            t_hms = 8,
            I_mA = 35,
            V_V = 18,
            // a cycle number, counted with no unit (the DCIR view's X axis)
            CYCLE = 0,
        }

        /// <summary>
        /// Unit families; a family's number is the high bits of its units' numbers.
        /// </summary>
        public enum type : int
        {
            DisplayDateStepTime = 0,
            DisplayTimeUnit = 0,
            Editstep = 0,
            HMS = 0,
            Hour_Min = 0,
            S = 0,
            S_TIME = 0,
            Sec = 0,
            ShortTimeTotalUnitDetail = 0,
            TIME = 0,
            TIME_HHMMSSCC = 0,
            Time = 0,
            TimeFormat = 0,
            Time_Day = 0,
            Time_H_M_S = 0,
            Time_ms = 0,
            TotalTime = 0,
            UNIT_TIME = 0,
            UT__T = 0,
            _CC = 0,
            ati = 0,
            ato = 0,
            sec = 0,
            second = 0,
            time = 0,
            waite = 0,
            DisplayVoltUnit = 16,
            UT__V = 16,
            V = 16,
            VOLT = 16,
            VOLTAGE = 16,
            VRate = 16,
            VV = 16,
            ValueV = 16,
            Vocv = 16,
            Volt = 16,
            Voltage = 16,
            Voltl = 16,
            eHighVolt = 16,
            mV = 16,
            uVoltage = 16,
            v = 16,
            vol = 16,
            volt = 16,
            voltage = 16,
            A = 32,
            Ampere = 32,
            CURR = 32,
            CURRENT = 32,
            ChgCurrLimit = 32,
            Cur = 32,
            Curr = 32,
            CurrPecent = 32,
            Curr_I = 32,
            Current = 32,
            Current_Charge = 32,
            Currl = 32,
            DisplayCurrUnit = 32,
            I = 32,
            MA = 32,
            MilliAmp = 32,
            UT__A = 32,
            ampere = 32,
            cur = 32,
            cur_rt = 32,
            curr = 32,
            current = 32,
            eHighCurr = 32,
            mA = 32,
            n_A = 32,
            Ah = 48,
            CAP = 48,
            CAPACITY = 48,
            CAP_RATE_PWR = 48,
            Cap = 48,
            CapAh = 48,
            CapRatel = 48,
            Capacity = 48,
            Capacity_Charge = 48,
            Capl = 48,
            CapmAh = 48,
            DisplayCapUnit = 48,
            DisplaySpecificCapUnit = 48,
            MAH = 48,
            StateOfCharge = 48,
            UNIT_CAP = 48,
            UT___AH = 48,
            Ucapacity = 48,
            cap = 48,
            capacitance = 48,
            capacity = 48,
            eCap = 48,
            mAH = 48,
            mAh = 48,
            mAh1Percent = 48,
            uAH = 48,
            DisplayEngUnit = 64,
            ENERGY = 64,
            ENG = 64,
            Energy = 64,
            Energy_Charge = 64,
            Energy_Discharge = 64,
            Eng = 64,
            EngWh = 64,
            Engl = 64,
            Engy = 64,
            Joule = 64,
            Uenergy = 64,
            WattHour = 64,
            Wh = 64,
            Wh_AH = 64,
            eEng = 64,
            energy = 64,
            eng = 64,
            mWH = 64,
            mWh = 64,
            DisplayPowUnit = 80,
            POW = 80,
            POWER = 80,
            PWR = 80,
            Pow_W = 80,
            Power = 80,
            Powerl = 80,
            mW = 80,
            power = 80,
            Dcr = 96,
            DcrR = 96,
            DisplayIRUnit = 96,
            IR = 96,
            IRate = 96,
            MicroOhm = 96,
            Ohm = 96,
            Ohm_Ftw = 96,
            RESISTANC = 96,
            RESISTANCE = 96,
            Resistance = 96,
            UT__OHM = 96,
            mOhm = 96,
            mR = 96,
            meg = 96,
            ohm = 96,
            realTimeGrpCh = 96,
            Centigrade = 112,
            DisplayTempUnit = 112,
            FireTem = 112,
            FireTemTH = 112,
            TEMP = 112,
            TEMPER = 112,
            TEMPERATURE = 112,
            Temp = 112,
            TempMomo = 112,
            Temp_Ftw = 112,
            Temperature = 112,
            celsius = 112,
            eTemp = 112,
            temp = 112,
            temperature = 112,
            Unit_CpcMass = 128,
            WEIGHT = 128,
            Weight = 128,
            F = 144,
            AirPressure = 160,
            BarUnit = 160,
            Force = 160,
            KPA = 160,
            KPA2DOMP = 160,
            LoadPress = 160,
            PA = 160,
            Pa = 160,
            Press = 160,
            PressStation = 160,
            Pressure = 160,
            Pressure1000 = 160,
            PressurePa = 160,
            PvDeltaPressure = 160,
            StepPressParam = 160,
            TP100Pressure = 160,
            Vacuum = 160,
            VacuumUnit = 160,
            WorkPress = 160,
            kgf_cm2 = 160,
            pressure = 160,
            vacuum = 160,
            LENGTH = 176,
            Length = 176,
            ABS_YYYYMMDD_HHMMSS = 0xFE00,
            Accustomed = 0xFE01,
            CNG = 0xFE02,
            CycleChgDensity = 0xFE03,
            DisplayConcentration = 0xFE04,
            Percentage = 0xFE06,
            UNIT_MAX = 0xFE07,
            m__ = 0xFE08,
            Humidity = 0xFFF3,
            HumidityCtrl = 0xFFF3,
            DisplayFlowUnit = 0xFFF4,
            Flow = 0xFFF4,
            flow = 0xFFF4,
            VOC = 0xFFF5,
            Voc = 0xFFF5,
            ANY = 0xFFFF,
            Float = 0xFFFF,
            None = 0xFFFF,
            OtherValue = 0xFFFF,
            reserved = 0xFFFF,
            type_NULL = 0xFFFF,
            uUnit = 0xFFFF,
            无 = 0xFFFF,
            电压 = 16,
            电流 = 32,
            T_Current_Charg = 1,
            T_Current_Discrg = 2,
            Count_ = 3,
            TotalCapacity = 49,
        }

        /// <summary>
        /// Text and scale of each unit: display value = base value * scale.
        /// </summary>
        static readonly Dictionary<int, KeyValuePair<string, double>> _units = new Dictionary<int, KeyValuePair<string, double>>
        {
            { 0, new KeyValuePair<string, double>("", 1) },
            { 1, new KeyValuePair<string, double>("h", 1.0 / 3600) },
            { 2, new KeyValuePair<string, double>("min", 1.0 / 60) },
            { 3, new KeyValuePair<string, double>("s", 1) },
            { 4, new KeyValuePair<string, double>("ms", 1000) },
            { 5, new KeyValuePair<string, double>("d", 1.0 / 86400) },
            { 8, new KeyValuePair<string, double>("hh:mm:ss", 1) },
            { 9, new KeyValuePair<string, double>("hh:mm:ss.ms", 1) },
            { 17, new KeyValuePair<string, double>("kV", 0.001) },
            { 18, new KeyValuePair<string, double>("V", 1) },
            { 19, new KeyValuePair<string, double>("mV", 1000) },
            { 20, new KeyValuePair<string, double>("uV", 1000000) },
            { 33, new KeyValuePair<string, double>("kA", 0.001) },
            { 34, new KeyValuePair<string, double>("A", 1) },
            { 35, new KeyValuePair<string, double>("mA", 1000) },
            { 36, new KeyValuePair<string, double>("uA", 1000000) },
            { 49, new KeyValuePair<string, double>("kAh", 0.001) },
            { 50, new KeyValuePair<string, double>("Ah", 1) },
            { 51, new KeyValuePair<string, double>("mAh", 1000) },
            { 52, new KeyValuePair<string, double>("uAh", 1000000) },
            { 65, new KeyValuePair<string, double>("kWh", 0.001) },
            { 66, new KeyValuePair<string, double>("Wh", 1) },
            { 67, new KeyValuePair<string, double>("mWh", 1000) },
            { 68, new KeyValuePair<string, double>("uWh", 1000000) },
            { 82, new KeyValuePair<string, double>("kW", 0.001) },
            { 83, new KeyValuePair<string, double>("W", 1) },
            { 84, new KeyValuePair<string, double>("mW", 1000) },
            { 98, new KeyValuePair<string, double>("kOhm", 0.001) },
            { 99, new KeyValuePair<string, double>("Ohm", 1) },
            { 100, new KeyValuePair<string, double>("mOhm", 1000) },
            { 113, new KeyValuePair<string, double>("℃", 1) },
            { 114, new KeyValuePair<string, double>("℉", 1.8) },
            { 129, new KeyValuePair<string, double>("kg", 0.001) },
            { 130, new KeyValuePair<string, double>("g", 1) },
            { 131, new KeyValuePair<string, double>("mg", 1000) },
            { 132, new KeyValuePair<string, double>("ug", 1000000) },
            { 161, new KeyValuePair<string, double>("Pa", 1000) },
            { 162, new KeyValuePair<string, double>("kPa", 1) },
            { 163, new KeyValuePair<string, double>("MPa", 0.001) },
            { 182, new KeyValuePair<string, double>("m", 1) },
            { 193, new KeyValuePair<string, double>("mAh/g", 1000) },
            { 194, new KeyValuePair<string, double>("Ah/g", 1) },
            { 195, new KeyValuePair<string, double>("mAh/mg", 1) },
            { 0xFFF1, new KeyValuePair<string, double>("dq/dv", 1) },
            { 0xFFF2, new KeyValuePair<string, double>("dqm/dv", 1) },
            { 0xFFF3, new KeyValuePair<string, double>("%", 1) },
            { 0xFFF4, new KeyValuePair<string, double>("cm3/s", 1) },
            { 0xFFF6, new KeyValuePair<string, double>("ppm", 1) },
            { 0xFFF7, new KeyValuePair<string, double>("℃/min", 1) },
        };

        /// <summary>
        /// The family of a unit. Units from 0xFFF1 up are matched one by one; numbers from 0xFE00
        /// up that are not listed have no family; every other unit's family is its high bits.
        /// </summary>
        public static type GetUnitType(UnitIndex u)
        {
            int n = (int)u;
            switch (n)
            {
                case 0xFFF1:
                case 0xFFF2:
                case 0xFFF3:
                case 0xFFF4:
                case 0xFFF5:
                case 0xFFF6:
                    return (type)n;
            }
            if (n < 0 || n >= 0xFE00)
                return (type)0xFFFF;
            return (type)(n & 0xFFF0);
        }

        /// <summary>
        /// Display value = base value * scale. An unknown unit has scale 1.
        /// </summary>
        public static double GetScale(UnitIndex u)
        {
            KeyValuePair<string, double> item;
            if (_units.TryGetValue((int)u, out item))
                return item.Value;
            return 1;
        }

        /// <summary>
        /// Base value to the value in unit u (degree F also moves its zero).
        /// </summary>
        public static double ToUnit(double baseValue, UnitIndex u)
        {
            if ((int)u == 114)
                return baseValue * 1.8 + 32;
            return baseValue * GetScale(u);
        }

        /// <summary>
        /// A value in unit u back to the base value.
        /// </summary>
        public static double ToBase(double value, UnitIndex u)
        {
            if ((int)u == 114)
                return (value - 32) / 1.8;
            return value / GetScale(u);
        }

        /// <summary>
        /// A value from one unit to another of the same family.
        /// </summary>
        public static double Convert(double value, UnitIndex from, UnitIndex to)
        {
            return ToUnit(ToBase(value, from), to);
        }

        /// <summary>
        /// The name of a unit family ("" for none).
        /// </summary>
        public static string Text(type t)
        {
            if ((int)t == 0xFFFF)
                return "";
            return t.ToString();
        }

        /// <summary>
        /// The text shown for a unit, "" for none or an unknown one.
        /// </summary>
        public static string GetUnit(UnitIndex u)
        {
            KeyValuePair<string, double> item;
            if (_units.TryGetValue((int)u, out item))
                return item.Key;
            return "";
        }

        public static string GetUnit(int u)
        {
            return GetUnit((UnitIndex)u);
        }

        /// <summary>
        /// The unit a text names (as GetUnit writes it; case is ignored when nothing matches
        /// exactly). Unknown text gives NONE.
        /// </summary>
        public static UnitIndex GetIndex(string text)
        {
            if (string.IsNullOrEmpty(text))
                return UnitIndex.NONE;
            string s = text.Trim();
            if (s == "°C" || s == "C")
                s = "℃";
            else if (s == "°F" || s == "F")
                s = "℉";
            else if (s == "Ω")
                s = "Ohm";
            else if (s == "mΩ")
                s = "mOhm";
            else if (s == "kΩ")
                s = "kOhm";
            foreach (KeyValuePair<int, KeyValuePair<string, double>> item in _units)
            {
                if (item.Value.Key == s)
                    return (UnitIndex)item.Key;
            }
            foreach (KeyValuePair<int, KeyValuePair<string, double>> item in _units)
            {
                if (item.Key != 0 && string.Equals(item.Value.Key, s, StringComparison.OrdinalIgnoreCase))
                    return (UnitIndex)item.Key;
            }
            return UnitIndex.NONE;
        }

        /// <summary>
        /// The texts of all units of a family, in number order.
        /// </summary>
        public static List<string> GetAllUnitText(type t)
        {
            List<string> list = new List<string>();
            foreach (KeyValuePair<int, KeyValuePair<string, double>> item in _units)
            {
                if (item.Key != 0 && GetUnitType((UnitIndex)item.Key) == t)
                    list.Add(item.Value.Key);
            }
            return list;
        }

        /// <summary>
        /// The unit a Plus device reports a family in: the family's base unit.
        /// </summary>
        public static UnitIndex GetPlusDefaultIndex(type t)
        {
            switch ((int)t)
            {
                case 0x00: return (UnitIndex)3;
                case 0x10: return (UnitIndex)18;
                case 0x20: return (UnitIndex)34;
                case 0x30: return (UnitIndex)50;
                case 0x40: return (UnitIndex)66;
                case 0x50: return (UnitIndex)83;
                case 0x60: return (UnitIndex)99;
                case 0x70: return (UnitIndex)113;
                case 0x80: return (UnitIndex)130;
                case 0xA0: return (UnitIndex)162;
                case 0xB0: return (UnitIndex)182;
                case 0xC0: return (UnitIndex)193;
            }
            return UnitIndex.NONE;
        }

        /// <summary>
        /// Specific capacity and specific energy units (per mass).
        /// </summary>
        public static bool IsRateUnit(UnitIndex u)
        {
            type t = GetUnitType(u);
            return (int)t == 0xC0 || (int)t == 0xD0;
        }

        /// <summary>
        /// A current range as the device gives it, in A. Devices give ranges below 1 A as
        /// negative numbers of mA (-500 is 0.5 A), so that two raw values of the same range
        /// compare equal once they go through here. The float's tail is cut off (9.99999905
        /// gives 10).
        /// </summary>
        public static float GetCurrRange(float range)
        {
            double a = range < 0 ? -range / 1000.0 : range;
            return (float)Math.Round(a, 4);
        }

        public static float GetCurrRange(double range)
        {
            return GetCurrRange((float)range);
        }

        /// <summary>
        /// A current range in A back in the device's form: in mA, negative, for a range given in
        /// mA (milliRange), else in whole A.
        /// </summary>
        public static int GetBaseCurrRange(double range, bool milliRange)
        {
            if (milliRange)
                return -(int)Math.Round(Math.Abs(range) * 1000);
            return (int)Math.Round(range);
        }

        /// <summary>
        /// The factor a device's current (and capacity, energy, power) values carry for a current
        /// range: devices before the Plus series report on a mA range (a negative range) in mA,
        /// so their values are divided by 1000; Plus devices and A ranges report in A.
        /// </summary>
        public static double GetCurrScale(float range, DevType.type devType)
        {
            if (DevType.IsPlus(devType))
                return 1;
            return range < 0 ? 1000 : 1;
        }

        public static double GetCurrScale(double range, DevType.type devType)
        {
            return GetCurrScale((float)range, devType);
        }

        /// <summary>
        /// The decimal places a value shown in unit u needs to keep the resolution of a base
        /// value held in 1/baseScale of its base unit (GetRadio(V, 1000) is 3, GetRadio(mV, 1000)
        /// is 0); never below 0.
        /// </summary>
        public static int GetRadio(UnitIndex u, double baseScale)
        {
            double scale = GetScale(u);
            if (scale <= 0 || baseScale <= 0)
                return 0;
            return Math.Max(0, (int)Math.Ceiling(Math.Log10(baseScale / scale) - 1e-9));
        }

        /// <summary>
        /// A current range given as a whole number in the device's form, in whole A: a negative
        /// (mA) range is divided by 1000, the fraction dropped.
        /// </summary>
        public static int GetCurrRange(int range)
        {
            return range < 0 ? -range / 1000 : range;
        }

        /// <summary>
        /// The unit kinds by the number Unit.type gives their family.
        /// </summary>
        public enum Str
        {
            Temp = 112,
        }

        /// <summary>
        /// The size of one unit `unit` measured in unit `family` (GetScale(Volt, mV) is 0.001):
        /// a value in `family` divided by it is the value in `unit`. `unit` may be given by its
        /// place within the family only (the low four bits, as SystemUnit holds it); it then
        /// belongs to the family of `family`.
        /// </summary>
        public static double GetScale(UnitIndex family, UnitIndex unit)
        {
            int n = (int)unit;
            if (n >= 0 && n < 0x10)
                n |= (int)GetUnitType(family);
            return GetScale(family) / GetScale((UnitIndex)n);
        }
    }
}
