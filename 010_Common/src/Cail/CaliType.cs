namespace Common.Cail
{
    /// <summary>
    /// The calibration types (by number) and the step kinds they belong to.
    /// </summary>
    public class CaliType
    {
        /// <summary>Charge voltage (CV).</summary>
        public const byte CHG_VOLT = 17;
        /// <summary>Charge current (CC).</summary>
        public const byte CHG_CURR = 18;
        /// <summary>Battery voltage (DV).</summary>
        public const byte CHG_BAT_VOLT = 19;
        /// <summary>Battery (discharge) current (DC); its readings are negative.</summary>
        public const byte CHG_BAT_CURR = 20;
        /// <summary>Aux loop, calibrated on the DV set.</summary>
        public const byte AUX_BAT_CURR = 33;
        /// <summary>Contact voltage.</summary>
        public const byte CONT = 34;
        /// <summary>DCIR discharge.</summary>
        public const byte DCIR_DISCALI = 49;
        /// <summary>DCIR voltage.</summary>
        public const byte DCIR_CALI = 50;

        /// <summary>
        /// The step kind a calibration row belongs to.
        /// </summary>
        public enum eStepType
        {
            eVolt = 0,
            eCurrent,
            eBoxVolt,
            eBoxCurrent,
            eBoxTemp,
        }

        /// <summary>
        /// Voltage types read volts, the others amperes.
        /// </summary>
        public static bool IsVoltType(byte byCaliType)
        {
            return byCaliType == CHG_VOLT || byCaliType == CHG_BAT_VOLT || byCaliType == AUX_BAT_CURR
                || byCaliType == CONT || byCaliType == DCIR_CALI;
        }

        public static eStepType GetType(byte byCaliType)
        {
            return IsVoltType(byCaliType) ? eStepType.eVolt : eStepType.eCurrent;
        }

        public static string Text(eStepType type)
        {
            switch (type)
            {
                case eStepType.eVolt:
                    return Resource.Resource.Voltage;
                case eStepType.eCurrent:
                    return Resource.Resource.Currentt;
                default:
                    return type.ToString();
            }
        }
    }
}
