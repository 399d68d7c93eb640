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
            Main,
            MainBox,
            AuxBox,
            CaliAux,
            CaliTool,
            Cobox,
            Aclogger,
            AIO,
            T_80VM_BTS,
            MODE_DMM,
            MODE_AUXBOX,
            MODE_24,
            boxMain,
            AUX,
            Aux,
            VI,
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
        }

        /// <summary>
        /// The meter function a reading is taken with: current through the shunt, or DC voltage.
        /// </summary>
        public enum MultType
        {
            VOLT = 0,
            CURRENT,
            DCMult,
            CurrMult,
            DV,
            VOLT_TYPE,
            CURR_TYPE,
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
            switch (CaliType.GetType(byCaliType))
            {
                case CaliType.eStepType.ConstVoltageCharge:
                    return CaliStype.CV;
                case CaliType.eStepType.ConstCurrentCharge:
                    return CaliStype.CC;
                case CaliType.eStepType.ConstCurrentDisCharge:
                    return CaliStype.DC;
                default:
                    return CaliType.IsVoltType(byCaliType) ? CaliStype.DV : CaliStype.CC;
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
            excel,
            txt,
            pdf,
        }

        /// <summary>
        /// How accuracy check points are chosen: the defaults or the user's own.
        /// </summary>
        public enum SelectType
        {
            Default = 0,
            Custom,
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
    }
}
