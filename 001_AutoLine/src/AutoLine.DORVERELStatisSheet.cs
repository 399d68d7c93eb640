/*
 * Plain data holder with no logic or validation: each property is an independent auto-property,
 * and any property never set stays null.
 */
namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A step row of the DORVEREL statistics sheet (as text): channel, cycle, step, status,
        /// voltages, currents, capacity, times, charge/discharge capacities and energies.
        /// </summary>
        public class DORVERELStatisSheet
        {
            public string ChlID { get; set; }

            /// <summary>
            /// The cycle number is text, so sorting rows by it compares characters, putting "10"
            /// before "9"; parse it first when order matters.
            /// </summary>
            public string CycleNumber { get; set; }

            public string strStepID { get; set; }

            public string OriginalStepID { get; set; }

            public string strStatus { get; set; }

            /// <summary>
            /// Voltages, currents and capacities are strings, so arithmetic needs a parse, and
            /// parsing a null or empty value throws.
            /// </summary>
            public string StartVoltage { get; set; }

            public string EndVoltage { get; set; }

            public string StartCurrent { get; set; }

            public string EndCurrent { get; set; }

            public string Capacity { get; set; }

            public string RelativeTime { get; set; }

            public string AbsoluteTime { get; set; }

            public string NetDischargeCapacity { get; set; }

            public string ChargeCapacity { get; set; }

            public string DischargeCapacity { get; set; }

            public string NetDischargeEnergy { get; set; }

            public string ChargeEnergy { get; set; }

            public string DischargeEnergy { get; set; }
        }
    }
}
