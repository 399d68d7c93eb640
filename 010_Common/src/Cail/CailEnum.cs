namespace Common.Cail
{
    /// <summary>
    /// The enumerations of the calibration part.
    /// </summary>
    public class CailEnum
    {
        /// <summary>
        /// The answer a calibration command gets: accepted, refused, or none within the wait.
        /// </summary>
        public enum Reply
        {
            Yes = 1,
            No = 2,
            Rep_Timeout = 3,
            /// <summary>The board answered the command (acknowledged).</summary>
            ack = Yes,
            /// <summary>The board refused the command.</summary>
            nack = No,
        }

        /// <summary>
        /// State of a channel's K/B set: not set up, verified by a calculation, or failed.
        /// </summary>
        public enum KBValueStatus
        {
            UNINIT = 0,
            VER = 1,
            ERR = 2,
        }

        /// <summary>
        /// The converter a K/B pair belongs to: output (DA), measurement (AD), or the bus.
        /// </summary>
        public enum DA_ADType
        {
            DA = 0,
            AD = 1,
            E_BUS = 2,
            GET_DA_REAL_VOLTAGE = 3,
        }

        /// <summary>
        /// A point of a two-point calibration.
        /// </summary>
        public enum PointLoc
        {
            Low = 0,
            High = 1,
        }

        /// <summary>
        /// Kinds of calibration boxes and boards.
        /// </summary>
        public enum BoxType
        {
            CVCC = 0,
            BTNCVCC,
            TYPE_Board,
            CaliAux,
            CaliTool,
            Aclogger,
            AIO,
            T_80VM_BTS,
            MODE_DMM,
            MODE_AUXBOX,
            MODE_24,
            MSA,
            Meter,
            UUT,
            DTa,
            DTb,
            TYPE_Demarcating,
            TYPE_Meter,
            TYPE_PC,
            TYPE_Temperature,
            T_80VP_BTS,
            T_MULTI_BTS,

            // The same kinds under the other names the calibration uses: the main (voltage/current)
            // box, CVCC to the network layer, MainBox when it comes online, Cobox to the
            // adjustment, VI to the accuracy check, Main/boxMain to the exports; and the aux
            // voltage box, Aclogger to the adjustment, Aux/AUX to the accuracy check and sampling,
            // AuxBox when it comes online and to the channel taking.
            Cobox = CVCC,
            VI = CVCC,
            MainBox = CVCC,
            Main = CVCC,
            boxMain = CVCC,
            Aux = Aclogger,
            AUX = Aclogger,
            AuxBox = Aclogger,
        }

        /// <summary>
        /// The converter and quantity a calibration step sets or reads: CV/CC/DV/DC with AD or DA.
        /// </summary>
        public enum StepADType
        {
            CVAD = 0,
            CVDA,
            CCAD,
            CCDA,
            DVAD,
            DVDA,
            DCAD,
            DCDA,
            StepADType_Volt,
            StepADType_Curr,
            StepADType_DC,
            StepADType_CC,
            StepADType_OverlapCurr,
            StepADType_ReducedCurr,
            StepADType_BipolarOverlapCurr,
            StepADType_BipolarReducedCurr,
            StepADType_Volt_net,
            StepADType_Curr_net,
            /// <summary>The segments of a multimeter box's voltage (meter, second meter), simulated and calibrated voltage.</summary>
            MeterU,
            MeterU1,
            SimulateU,
            CalU,
            /// <summary>The segments of a box's current (meter, second meter), simulated and calibrated current.</summary>
            MeterI,
            MeterI2,
            SimulateI,
            CalI,
            /// <summary>The segments of a board read when it comes online: the measurement (AD) segments and the
            /// current, voltage and temperature upper-limit segments of each range.</summary>
            AD,
            CurrUp,
            VoltUp,
            TempWithCurrUpValue,
        }

        /// <summary>
        /// The meter function a reading is taken with: current through the shunt, or DC voltage.
        /// </summary>
        public enum MultType
        {
            VOLT = 0,
            CURRENT = 1,
            /// <summary>The DC voltage function (CaliType.GetMultType gives it to the voltage types).</summary>
            DCMult = VOLT,
            /// <summary>A current read as the shunt's voltage.</summary>
            CurrMult = CURRENT,
            DV = VOLT,
            VOLT_TYPE = VOLT,
            /// <summary>The voltage function as MultimeterImp names it.</summary>
            k = VOLT,
            CURR_TYPE = CURRENT,
        }

        /// <summary>
        /// The set a calibration segment belongs to.
        /// </summary>
        public enum CaliStype
        {
            CV = 0,
            CC,
            DV,
            DC,
        }

        /// <summary>
        /// The segment set a calibration type belongs to: charge voltage, charge current, battery
        /// voltage or discharge current.
        /// </summary>
        public static CaliStype GetCaliStype(byte byCaliType)
        {
            switch (Cail.CaliType.GetType(byCaliType))
            {
                case Cail.CaliType.eStepType.ConstVoltageCharge:
                    return CaliStype.CV;
                case Cail.CaliType.eStepType.ConstCurrentCharge:
                    return CaliStype.CC;
                case Cail.CaliType.eStepType.ConstCurrentDisCharge:
                    return CaliStype.DC;
                default:
                    return Cail.CaliType.IsVoltType(byCaliType) ? CaliStype.DV : CaliStype.CC;
            }
        }

        /// <summary>
        /// Formats a calibration result is exported in.
        /// </summary>
        public enum eExportType
        {
            Excel = 0,
            Txt,
            Pdf,
            csv,
            BtsExcel,
            /// <summary>The same format as Excel, as the adjustment export names it.</summary>
            excel = Excel,
            txt = Txt,
            pdf = Pdf,
        }

        /// <summary>
        /// How accuracy check points are chosen: the defaults or the user's own.
        /// </summary>
        public enum SelectType
        {
            Default = 0,
            Custom,
            /// <summary>The fixed points (the defaults).</summary>
            MANUAL = Default,
            /// <summary>The points of the settings (the custom list).</summary>
            SETTINGS = Custom,
            /// <summary>The standard points (the defaults), as the temperature calibration names them.</summary>
            STD = Default,
            /// <summary>The user's own points (the custom list), as the temperature calibration names them.</summary>
            SELF = Custom,
        }

        /// <summary>
        /// How a custom check point is given: as an absolute value or as a ratio of the range.
        /// </summary>
        public enum SelectValueWay
        {
            Absolute = 0,
            Ratio,
        }

        /// <summary>
        /// Acceptance of a result against its limit with the measurement uncertainty.
        /// </summary>
        public enum eAcceptanceLimit
        {
            Pass = 0,
            Warning2percent,
            NonGauranteed,
            Custom,
        }

        /// <summary>
        /// Test uncertainty ratio required of a calibration.
        /// </summary>
        public enum eTUR
        {
            notreq = 0,
            notreqnotBTS,
            j3,
            j4,
            Custom,
        }

        /// <summary>
        /// Variables a custom export file name may hold.
        /// </summary>
        public enum CustomVariableItem
        {
            BoxID = 0,
            BoxVA,
            CuDebugBoxChlCount,
            CurBoxChlCount,
            Date,
            DateTime,
            DeviceType,
            GUID,
            SerialNumber,
            TaskID,
        }

        /// <summary>
        /// Which probe of the temperature calibration tool gives the reference: the inner or the outer.
        /// </summary>
        public enum TempCaliProbetype
        {
            In = 0,
            Out = 1,
        }

        /// <summary>
        /// Index of the accuracy setting of a calibration type (the type's number).
        /// </summary>
        public enum eCaliPrecIndex : byte
        {
            PREC_17 = 17,
            PREC_18 = 18,
            PREC_19 = 19,
            PREC_20 = 20,
        }
    

        /// <summary>
        /// Reads (Temp) or sets (SetTemp) the auxiliary temperature offsets of a board.
        /// </summary>
        public enum GetOrSetPresureOrTemp : byte
        {
            Temp = 0,
            SetTemp = 1,
        }

        /// <summary>
        /// The kind of a board's fixed information asked for: its GUID (wide), its PSN (narrow) or its
        /// CPN (deep level).
        /// </summary>
        public enum eGetFixInfo : ushort
        {
            GetFixInfo_GUID = 1,
            GetFixInfo_PSN = 2,
            GetFixInfo_CPN = 3,
            wide = GetFixInfo_GUID,
            narrow = GetFixInfo_PSN,
            deepLevel = GetFixInfo_CPN,
        }

        /// <summary>
        /// Type byte of a frame relayed through the server to a device (ZWJ). Requests and their replies
        /// have their own values; the request names the client sends by share one value each.
        /// </summary>
        public enum CaliPacketZWJType
        {
            CALI_PACKET_TRANSMIT = 0x01,
            CAIL_ZWJ_FORWARD_XWJPACKET = CALI_PACKET_TRANSMIT,
            CAL_ZWJ_PRTCL_XWJ_PACKET = CALI_PACKET_TRANSMIT,
            CALI_PACKET_TRANSMIT_RESQ = 0x81,
            XWJProtocol = CALI_PACKET_TRANSMIT_RESQ,
            CALI_PACKET_ZWJ_CHECK_WORK = 0x02,
            CALI_ZWJ_CHECK_WORK = CALI_PACKET_ZWJ_CHECK_WORK,
            CALI_PACKET_ZWJ_CHECK_WORK_RESQ = 0x82,
            Query_WorkStatus_Ack = CALI_PACKET_ZWJ_CHECK_WORK_RESQ,
            CALI_PACKET_ZWJ_OCCUPY = 0x03,
            CALI_ZWJ_CHARGE_OCCUPY = CALI_PACKET_ZWJ_OCCUPY,
            CALI_PACKET_ZWJ_OCCUPY_RESQ = 0x83,
            Occupy_DeviceChannel_Resp = CALI_PACKET_ZWJ_OCCUPY_RESQ,
            CALI_PACKET_ZWJ_CHECK_OCCUPY = 0x04,
            CALI_ZWJ_CHECK_OCCUPY = CALI_PACKET_ZWJ_CHECK_OCCUPY,
            CALI_PACKET_ZWJ_CHECK_OCCUPY_RESQ = 0x84,
            Question_Occupied_Resp = CALI_PACKET_ZWJ_CHECK_OCCUPY_RESQ,
        }

        /// <summary>
        /// Command byte of a calibration-board (XWJ) message, its byte 2. A board answers with the command it
        /// was sent, so the dispatch names (Connect, GetFixInfoResp ...) and the request names
        /// (CALI_XWJ_..., CAL_XWJ_...) of one command share its value. The CALI_XWJ_...Resp kinds
        /// (command + 0x80) name the reply objects the packet factory makes.
        /// </summary>
        public enum CaliXWJPacketType : byte
        {
            Connect = 0x01,
            CALI_XWJ_ConnectReq = Connect,
            CALI_XWJ_CONNECT = Connect,
            CALI_XWJ_ConnectResp = 0x81,
            SetCartonNo = 0x02,
            CALI_XWJ_SetCartonNo = SetCartonNo,
            CALI_XWJ_TO_CARTON_NO = SetCartonNo,
            CALI_XWJ_SetCartonNoResp = 0x82,
            GetBaseInfo = 0x03,
            CALI_XWJ_GetBaseInfo = GetBaseInfo,
            CALI_XWJ_GET_BASE_INFO = GetBaseInfo,
            CALI_XWJ_GetBaseInfoResp = 0x83,
            GetVoltBaseInfo = 0x04,
            CALI_XWJ_GetVoltBaseInfo = GetVoltBaseInfo,
            CALI_XWJ_GET_VOLT_BASE_INFO = GetVoltBaseInfo,
            CALI_XWJ_GetVoltBaseInfoResp = 0x84,
            SetVoltMaxMinLimit = 0x05,
            CALI_XWJ_SetVoltMaxMinLimit = SetVoltMaxMinLimit,
            CALI_XWJ_SET_VOLT_MAX_MIN_LIMIT = SetVoltMaxMinLimit,
            CALI_XWJ_SetVoltMaxMinLimitResp = 0x85,
            GetChgCurrBaseInfo = 0x06,
            CALI_XWJ_GetChgCurrBaseInfo = GetChgCurrBaseInfo,
            CALI_XWJ_GET_CHARG_CURR_BASE_INFO = GetChgCurrBaseInfo,
            CALI_XWJ_GetChgCurrBaseInfoResp = 0x86,
            SetChgCurrMaxMinLimit = 0x07,
            CALI_XWJ_SetChgCurrMaxMinLimit = SetChgCurrMaxMinLimit,
            CAL_XWJ_SET_CHG_CURR_MAX_MIN_LIMIT = SetChgCurrMaxMinLimit,
            CALI_XWJ_SetChgCurrMaxMinLimitResp = 0x87,
            GetDisChgCurrBaseInfo = 0x08,
            CALI_XWJ_GetDisChgCurrBaseInfo = GetDisChgCurrBaseInfo,
            CALI_XWJ_GET_DISCHARG_CURR_BASE_INFO = GetDisChgCurrBaseInfo,
            CALI_XWJ_GetDisChgCurrBaseInfoResp = 0x88,
            SetDisChgCurrMaxMinLimit = 0x09,
            CALI_XWJ_SetDisChgCurrMaxMinLimit = SetDisChgCurrMaxMinLimit,
            CAL_XWJ_SET_DISCHG_CURR_MAX_MIN_LIMIT = SetDisChgCurrMaxMinLimit,
            CALI_XWJ_SetDisChgCurrMaxMinLimitResp = 0x89,
            GetCaliSegment = 0x0A,
            CALI_XWJ_GetCaliSegment = GetCaliSegment,
            CAL_XWJ_GET_CAL_SEGMENT = GetCaliSegment,
            CALI_XWJ_GetCaliSegmentResp = 0x8A,
            GetVoltCurrentData = 0x0B,
            CALI_XWJ_GetVoltCurr = GetVoltCurrentData,
            CAL_XWJ_GET_VOLT_CURR = GetVoltCurrentData,
            CALI_XWJ_GetVoltCurrResp = 0x8B,
            SetCaliSegment = 0x0C,
            CALI_XWJ_SetCaliSegment = SetCaliSegment,
            CAL_XWJ_SET_CAL_SEGMENT = SetCaliSegment,
            CALI_XWJ_SetCaliSegmentResp = 0x8C,
            GetCaliData = 0x0D,
            CALI_XWJ_GetCaliData = GetCaliData,
            CAL_XWJ_GET_CALI_DATA = GetCaliData,
            CALI_XWJ_GetCaliDataResp = 0x8D,
            SetCaliData = 0x0E,
            CALI_XWJ_SetCaliData = SetCaliData,
            CAL_XWJ_SET_CALI_DATA = SetCaliData,
            CALI_XWJ_SetCaliDataResp = 0x8E,
            SetBaseInfo = 0x0F,
            CALI_XWJ_SetCaliBaseInfo = SetBaseInfo,
            CAL_XWJ_SET_CALI_BASEINFO = SetBaseInfo,
            CALI_XWJ_SetCaliBaseInfoResp = 0x8F,
            GetCaliBaseInfo = 0x10,
            CALI_XWJ_GetCaliBaseInfo = GetCaliBaseInfo,
            CAL_XWJ_GET_CALI_BASEINFO = GetCaliBaseInfo,
            CALI_XWJ_GetCaliBaseInfoResp = 0x90,
            SetStepInfo = 0x11,
            CALI_XWJ_SetStepCVReq = SetStepInfo,
            CAL_XWJ_SET_STEP_CV = SetStepInfo,
            CALI_XWJ_SetStepCVResp = 0x91,
            SetStepInfo_V1 = 0x12,
            CALI_XWJ_SetStepDVReq = SetStepInfo_V1,
            CAL_XWJ_SET_STEP_DV = SetStepInfo_V1,
            CALI_XWJ_SetStepDVResp = 0x92,
            SetStepInfo_V2 = 0x13,
            CALI_XWJ_SetStepCCReq = SetStepInfo_V2,
            CAL_XWJ_SET_STEP_CC = SetStepInfo_V2,
            CALI_XWJ_SetStepCCResp = 0x93,
            SetStepInfo_V3 = 0x14,
            CALI_XWJ_SetStepDCReq = SetStepInfo_V3,
            CAL_XWJ_SET_STEP_DC = SetStepInfo_V3,
            CALI_XWJ_SetStepDCResp = 0x94,
            GetSampleInfo = 0x15,
            CALI_XWJ_GetSampleInfo = GetSampleInfo,
            CAL_XWJ_GET_SAMPLE_INFO = GetSampleInfo,
            CALI_XWJ_GetSampleInfoResp = 0x95,
            SetChlShut = 0x16,
            CALI_XWJ_SetChannelShut = SetChlShut,
            CAL_XWJ_SET_CHANNEL_SHUT = SetChlShut,
            CALI_XWJ_SetChannelShutResp = 0x96,
            GetAuxChannelData = 0x17,
            CALI_XWJ_GetAucChannelValue = GetAuxChannelData,
            CAL_XWJ_GET_AUC_CHANNEL_VALUE = GetAuxChannelData,
            CALI_XWJ_GetAucChannelValueResp = 0x97,
            GetTempSensorData = 0x18,
            CALI_XWJ_GetTemperatureValue = GetTempSensorData,
            CAL_XWJ_GET_TEMP_VALUE = GetTempSensorData,
            CALI_XWJ_GetTemperatureValueResp = 0x98,
            CaliXWJSetTResistorTableResp = 0x19,
            CALI_XWJ_SetTresistorTable = CaliXWJSetTResistorTableResp,
            CAL_XWJ_SET_TRESISTOR_TABLE = CaliXWJSetTResistorTableResp,
            CALI_XWJ_SetTresistorTableResp = 0x99,
            CheckOperaResult = 0x1A,
            CALI_XWJ_CheckOperaResult = CheckOperaResult,
            CAL_XWJ_CHECK_OPERA_FLAG_RESULT = CheckOperaResult,
            CALI_XWJ_CheckOperaResultResp = 0x9A,
            StartOrEndCaliResp = 0x1B,
            CALI_XWJ_BeginCali = StartOrEndCaliResp,
            CAL_XWJ_BEGIN_CALI = StartOrEndCaliResp,
            CALI_XWJ_BeginCaliResp = 0x9B,
            StartOrEndCaliExResp = 0x1C,
            CALI_XWJ_EndCali = StartOrEndCaliExResp,
            CAL_XWJ_END_CALI = StartOrEndCaliExResp,
            CALI_XWJ_EndCaliResp = 0x9C,
            InitEEPROMResp = 0x1D,
            CALI_XWJ_InitEEPROM = InitEEPROMResp,
            CAL_XWJ_INIT_M25PXX = InitEEPROMResp,
            CALI_XWJ_InitEEPROMResp = 0x9D,
            CaliXWJSetTempTypeResp = 0x1E,
            CALI_XWJ_SetTempType = CaliXWJSetTempTypeResp,
            CAL_XWJ_SET_TEMP_TYPE = CaliXWJSetTempTypeResp,
            CALI_XWJ_SetTempTypeResp = 0x9E,
            SetValidRangeNumResp = 0x1F,
            CALI_XWJ_SetValidRangeNum = SetValidRangeNumResp,
            CAL_XWJ_SET_VALID_RANGE_NUM = SetValidRangeNumResp,
            CALI_XWJ_SetValidRangeNumResp = 0x9F,
            CaliXWJSetDevConfigResp = 0x20,
            CALI_XWJ_SetDevConfig = CaliXWJSetDevConfigResp,
            CAL_XWJ_SET_DEV_CONFIG = CaliXWJSetDevConfigResp,
            CALI_XWJ_SetDevConfigResp = 0xA0,
            CaliXWJSetDevPsnResp = 0x21,
            CALI_XWJ_SetDevPsn = CaliXWJSetDevPsnResp,
            CALI_XWJ_SetDevPsnResp = 0xA1,
            GetFixInfoResp = 0x22,
            CALI_XWJ_GetFixInfo = GetFixInfoResp,
            CAL_XWJ_GET_HWSWITCH_SAMP_FUNCTION = GetFixInfoResp,
            CALI_XWJ_GetFixInfoResp = 0xA2,
            CaliCtrlPowerResp = 0x23,
            CALI_XWJ_CtrlPower = CaliCtrlPowerResp,
            CAL_XWJ_CTRL_POWER = CaliCtrlPowerResp,
            CALI_XWJ_CtrlPowerResp = 0xA3,
            CaliXWJPeculiarFunctionResp = 0x24,
            CALI_XWJ_PECULIAR_FUNCTION = CaliXWJPeculiarFunctionResp,
            CAL_XWJ_DEVICE_PECULIAR_FUNCTION = CaliXWJPeculiarFunctionResp,
            CALI_XWJ_PECULIAR_FUNCTION_RESP = 0xA4,
            SetToolModeResp = 0x25,
            CALI_XWJ_SetToolMode = SetToolModeResp,
            CAL_XWJ_SET_TOOL_MODE = SetToolModeResp,
            CALI_XWJ_SetToolModeResp = 0xA5,
            SetToolOutPutVoltageResp = 0x26,
            CALI_XWJ_SetToolOutPutVoltage = SetToolOutPutVoltageResp,
            CAL_XWJ_SET_TOOL_OUT_PUT_VOLTAGE = SetToolOutPutVoltageResp,
            CALI_XWJ_SetToolOutPutVoltageResp = 0xA6,
            GetMeterValueResp = 0x27,
            CALI_XWJ_GetMeterValue = GetMeterValueResp,
            CAL_XWJ_GET_METER_VALUE = GetMeterValueResp,
            CALI_XWJ_GetMeterValueResp = 0xA7,
            GetResisValueResp = 0x28,
            CALI_XWJ_GetResisValue = GetResisValueResp,
            CAL_XWJ_GET_IMPEDANCE_VALUE = GetResisValueResp,
            CALI_XWJ_GetResisValueResp = 0xA8,
            SetResisValueResp = 0x29,
            CALI_XWJ_SetResisValue = SetResisValueResp,
            CAL_XWJ_SET_IMPEDANCE_VALUE = SetResisValueResp,
            CALI_XWJ_SetResisValueResp = 0xA9,
            SetGetPresureOrTempResp = 0x2A,
            CALI_XWJ_PresureOrTempSet = SetGetPresureOrTempResp,
            CAL_XWJ_GET_TEMP_PRESURE_VALUE = SetGetPresureOrTempResp,
            CALI_XWJ_PresureOrTempSetRsep = 0xAA,
            CaliXWJUnSupResp = 0x2B,
            CALI_XWJ_UnSupReq = CaliXWJUnSupResp,
            CALI_XWJ_UnSupResp = 0xAB,
        }

        /// <summary>
        /// The kind of temperature probe on a calibration board's auxiliary channels, the byte the
        /// board reports (GetTemperatureValue) and is set to (SetTempType).
        /// </summary>
        public enum AuxTempType : byte
        {
            Thermistor = 0,
            Thermocouple = 1,
        }

        /// <summary>
        /// A board's sample rate setting.
        /// </summary>
        public enum eSampRType : byte
        {
            Normal = 0,
            Fast = 1,
        }

        /// <summary>
        /// The board's AD converter (measurement).
        /// </summary>
        public enum eADtype : byte
        {
            AD16Bit = 0,
            AD24Bit = 1,
        }

        /// <summary>
        /// The board's DA converter (setting).
        /// </summary>
        public enum eDAtype : byte
        {
            DA16Bit = 0,
            DA24Bit = 1,
        }

        /// <summary>
        /// How a tool samples.
        /// </summary>
        public enum eSampleType : byte
        {
            Single = 0,
            Average = 1,
        }

        /// <summary>
        /// A tool with one shunt, or with a shunt per range.
        /// </summary>
        public enum eToolRangeType : byte
        {
            SingleRange = 0,
            MultiRange = 1,
        }

        /// <summary>
        /// Whether the board can discharge at constant voltage.
        /// </summary>
        public enum eIsAupportVolDischarge : byte
        {
            NotSupport = 0,
            Support = 1,
        }

        /// <summary>
        /// How an auto-line calibration task ended, as the line reports it with the fixture's status.
        /// </summary>
        public enum autolineCaliCode
        {
            NO_ERROR = 0,
            None = 0,
            error = 1,
        }

        /// <summary>
        /// How an auto-line calibration ended, as the fixture's error text says it.
        /// </summary>
        public static string Text(autolineCaliCode code)
        {
            return code == autolineCaliCode.NO_ERROR ? string.Empty : "calibration " + code.ToString();
        }

        /// <summary>
        /// The multimeter's DC voltage ranges, lowest first. GetValue gives the range in volts, the
        /// figure the meter is sent (CONF:VOLT:DC / FUNC DCV); the range picked for a reading is the
        /// first one, in the order of defMeterVolRange, at least as large as the voltage expected.
        /// </summary>
        public enum MeterVolRange
        {
            METER_RANGE_1 = 0,
            METER_RANGE_2 = 1,
            METER_RANGE_3 = 2,
            METER_RANGE_4 = 3,
            METER_RANGE_5 = 4,
            /// <summary>The lowest range, as MultimeterImp names it.</summary>
            range1000uV = METER_RANGE_1,
        }

        /// <summary>
        /// The ranges a reading may be taken on, in rising order.
        /// </summary>
        public static readonly MeterVolRange[] defMeterVolRange =
        {
            MeterVolRange.METER_RANGE_1,
            MeterVolRange.METER_RANGE_2,
            MeterVolRange.METER_RANGE_3,
            MeterVolRange.METER_RANGE_4,
            MeterVolRange.METER_RANGE_5,
        };

        /// <summary>
        /// A range's full scale in volts: 0.1, 1, 10, 100, 1000.
        /// </summary>
        public static double GetValue(MeterVolRange range)
        {
            switch (range)
            {
                case MeterVolRange.METER_RANGE_1:
                    return 0.1;
                case MeterVolRange.METER_RANGE_2:
                    return 1;
                case MeterVolRange.METER_RANGE_3:
                    return 10;
                case MeterVolRange.METER_RANGE_4:
                    return 100;
                default:
                    return 1000;
            }
        }

        /// <summary>
        /// The meter's integration time a reading, named by its length at 50 Hz. The longer it is,
        /// the longer a reading is waited for (7000 ms, 2000 ms, else 1200 ms).
        /// </summary>
        public enum MeterPrecision
        {
            M20ms = 0,
            M100ms = 1,
            M500ms = 2,
            /// <summary>The slowest setting, as DireConnMutl names it (waited for like M500ms).</summary>
            METER_PREC_100us = M500ms,
            /// <summary>The middle setting, as DireConnMutl names it (waited for like M100ms).</summary>
            METER_PREC_1M = M100ms,
        }

        /// <summary>
        /// A precision's integration time in power line cycles (NPLC) at 50 Hz: 1, 5, 25.
        /// </summary>
        public static double GetValue(MeterPrecision precision)
        {
            switch (precision)
            {
                case MeterPrecision.M500ms:
                    return 25;
                case MeterPrecision.M100ms:
                    return 5;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// What supplies the voltage an aux box's voltage channel is calibrated with: the main
        /// channel of the same device (charging at constant voltage), or the tool's own output.
        /// </summary>
        public enum AuxAutoCali
        {
            CaliMasterChannel = 0,
            IndependentPowerSupply = 1,
            /// <summary>The main channel supplies it (it is occupied and shut with the aux channel).</summary>
            Auxiliary = CaliMasterChannel,
            AUTO = CaliMasterChannel,
            UUT = CaliMasterChannel,
            /// <summary>The tool outputs it.</summary>
            MANUAL = IndependentPowerSupply,
            Voltage = IndependentPowerSupply,
        }

        /// <summary>
        /// Calibration types by number, where the tool's mode is chosen by type (see CaliType).
        /// </summary>
        public enum CaliType : byte
        {
            /// <summary>Battery voltage.</summary>
            DV = Cail.CaliType.CHG_BAT_VOLT,
            /// <summary>Aux voltage.</summary>
            DCAUX = Cail.CaliType.AUX_BAT_CURR,
            /// <summary>The second aux voltage type.</summary>
            DCAUX_Lasing = Cail.CaliType.CONT,
        }

        /// <summary>
        /// The items of a box's configuration that can be rewritten on the box (ModifyBoxInfo).
        /// </summary>
        public enum eboxConfig
        {
            BoxID = 0,
            VoltRange,
            CurrRange,
            CurrEffectiveRangeNumber,
            ChlVoltSegmOffsSectionNum,
            ChlCurrSegmOffsSectionNum,
            XWJAttribute,
            AuxTemperType,
        }

        /// <summary>
        /// The name of a step's segment kind as a log line gives it.
        /// </summary>
        public static string Text(StepADType type)
        {
            return type.ToString();
        }

        /// <summary>
        /// The kinds of calibration result an export entry writes: the device adjustment, the
        /// accuracy check, the check-adjust-check comparison, the repeatability, the stability,
        /// the uncertainty and the laboratory file.
        /// </summary>
        public enum CaliTestType
        {
            Adjust = 0,
            Cali,
            CaliAdjustCali,
            Repetitive,
            Stability,
            Uncertainty,
            Lab,
        }

        /// <summary>
        /// The name of an export kind as the export tips give it.
        /// </summary>
        public static string Text(CaliTestType type)
        {
            return type.ToString();
        }

        /// <summary>
        /// The file extension of an export format (with its dot).
        /// </summary>
        public static string TextExportSuffix(eExportType type)
        {
            switch (type)
            {
                case eExportType.Txt:
                    return ".txt";
                case eExportType.Pdf:
                    return ".pdf";
                case eExportType.csv:
                    return ".csv";
                default:
                    return ".xlsx";
            }
        }
    }
}
