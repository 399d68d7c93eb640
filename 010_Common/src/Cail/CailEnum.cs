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
