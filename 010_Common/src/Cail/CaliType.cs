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
            Temp,
            Temperature,
            ConstCurrentCharge,
            ConstCurrentDisCharge,
            ConstVoltageCharge,
            ConstVoltageDisCharge,
            ACV,
            DCV,
            Werr,
        }

        /// <summary>
        /// Voltage types read volts, the others amperes.
        /// </summary>
        public static bool IsVoltType(byte byCaliType)
        {
            return byCaliType == CHG_VOLT || byCaliType == CHG_BAT_VOLT || byCaliType == AUX_BAT_CURR
                || byCaliType == CONT || byCaliType == DCIR_CALI;
        }

        /// <summary>
        /// The step kind a type calibrates: CV charge, CC charge, battery voltage (CV discharge
        /// tables), discharge current; the aux loop and contact voltage read DC voltage.
        /// </summary>
        public static eStepType GetType(byte byCaliType)
        {
            switch (byCaliType)
            {
                case CHG_VOLT:
                    return eStepType.ConstVoltageCharge;
                case CHG_CURR:
                    return eStepType.ConstCurrentCharge;
                case CHG_BAT_VOLT:
                case DCIR_CALI:
                    return eStepType.ConstVoltageDisCharge;
                case CHG_BAT_CURR:
                case DCIR_DISCALI:
                    return eStepType.ConstCurrentDisCharge;
                case AUX_BAT_CURR:
                case CONT:
                    return eStepType.DCV;
                default:
                    return IsVoltType(byCaliType) ? eStepType.eVolt : eStepType.eCurrent;
            }
        }

        /// <summary>
        /// The meter function a type's readings are taken with: voltage types on the DC voltage
        /// function, current types through the shunt.
        /// </summary>
        public static CailEnum.MultType GetMultType(byte byCaliType)
        {
            return IsVoltType(byCaliType) ? CailEnum.MultType.DCMult : CailEnum.MultType.CurrMult;
        }

        public static string Text(eStepType type)
        {
            switch (type)
            {
                case eStepType.eVolt:
                    return Resource.Resource.Voltage;
                case eStepType.eCurrent:
                    return Resource.Resource.Currentt;
                case eStepType.ConstVoltageCharge:
                    return Resource.Resource.CVChg;
                case eStepType.ConstCurrentCharge:
                    return Resource.Resource.CCChg;
                case eStepType.ConstVoltageDisCharge:
                    return Resource.Resource.CVDChg;
                case eStepType.ConstCurrentDisCharge:
                    return Resource.Resource.CCDChg;
                case eStepType.Temp:
                case eStepType.Temperature:
                    return Resource.Resource.Temperature;
                default:
                    return type.ToString();
            }
        }

        /// <summary>
        /// A reading as it is shown: discharge current readings (negative) are shown by their size.
        /// </summary>
        public static double byCaliTypeDisplayValue(byte byCaliType, double value)
        {
            if (byCaliType == CHG_BAT_CURR || byCaliType == DCIR_DISCALI)
            {
                return System.Math.Abs(value);
            }
            return value;
        }

        /// <summary>Charge voltage, as the accuracy check names it.</summary>
        public const byte byCV = CHG_VOLT;
        /// <summary>Charge current.</summary>
        public const byte byCC = CHG_CURR;
        /// <summary>Battery voltage.</summary>
        public const byte byDV = CHG_BAT_VOLT;
        /// <summary>Discharge current.</summary>
        public const byte byDC = CHG_BAT_CURR;
        /// <summary>Aux voltage.</summary>
        public const byte byAuxV = AUX_BAT_CURR;
        /// <summary>Battery voltage of a box without DV support (checked as DV).</summary>
        public const byte byFixedDV = DCIR_CALI;
        /// <summary>Aux temperature, set through the temperature calibration tool.</summary>
        public const byte byTEMP = 36;

        /// <summary>
        /// The type calibrates a charge (CV or CC charge), not a discharge.
        /// </summary>
        public static bool IsRecharge(byte byCaliType)
        {
            eStepType type = GetType(byCaliType);
            return type == eStepType.ConstVoltageCharge || type == eStepType.ConstCurrentCharge;
        }

        /// <summary>
        /// A value as it is shown, with its unit: V for the voltage types, degree C for the
        /// temperature, else A.
        /// </summary>
        public static string byCaliTypeDisplayValue_Unit(byte byCaliType, double value)
        {
            string unit = byCaliType == byTEMP ? "\u2103" : (IsVoltType(byCaliType) ? "V" : "A");
            return byCaliTypeDisplayValue(byCaliType, value).ToString("0.######") + unit;
        }
    }
}
