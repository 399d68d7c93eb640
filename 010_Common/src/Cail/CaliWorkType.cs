namespace Common.Cail
{
    /// <summary>
    /// What a channel is set to do while a calibration point is taken, and the step kind a
    /// calibration row is taken as.
    /// </summary>
    public class CaliWorkType
    {
        /// <summary>
        /// The work a channel is set to: charge or discharge at constant current or voltage. The
        /// names the callers give one kind share its value.
        /// </summary>
        public enum WorkProcessType
        {
            None = 0,
            constCurrentCharge = 1,
            constCurrentDisCharge = 2,
            constVoltageCharge = 3,
            constVoltageDishcharge = 4,
            /// <summary>The channel outputs a standard value for the tool's wiring check.</summary>
            WT_SetStandard = 5,
            /// <summary>The channel outputs a stage for the wiring sequence check.</summary>
            OutPutStage = 6,
            CHARGING_VOLTAGE = constVoltageCharge,
            Voltage = constVoltageCharge,
            DISCHARGE_CURRENT = constCurrentDisCharge,
        }

        /// <summary>
        /// Sets the row's step kind from its calibration type (CaliType.GetType) and the work the
        /// channel is set to for it: charge types charge, discharge types discharge, at constant
        /// voltage for the voltage types and constant current for the others.
        /// </summary>
        public static void GetStepAndMeterMode(ref CaliGridDate caliGridDate)
        {
            byte byCaliType = caliGridDate.byCaliType;
            caliGridDate.RowType = CaliType.GetType(byCaliType);
            bool bVolt = CaliType.IsVoltType(byCaliType);
            if (CaliType.IsRecharge(byCaliType))
            {
                caliGridDate.cmdMode = bVolt ? WorkProcessType.constVoltageCharge : WorkProcessType.constCurrentCharge;
            }
            else
            {
                caliGridDate.cmdMode = bVolt ? WorkProcessType.constVoltageDishcharge : WorkProcessType.constCurrentDisCharge;
            }
        }
    }
}
