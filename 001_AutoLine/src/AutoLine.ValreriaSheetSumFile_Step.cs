namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A step of a channel in the Valreria summary file (all as text): name, time, open and end
        /// voltage, cut-off current, charge and discharge capacity, energy.
        /// </summary>
        public class ValreriaSheetSumFile_Step
        {
            public string StepName { get; set; }

            public string Time { get; set; }

            public string OpenVoltage { get; set; }

            public string EndVoltage { get; set; }

            public string OffCurrent { get; set; }

            public string ChargingCapacity { get; set; }

            public string DischargeCapacity { get; set; }

            public string Electricity { get; set; }
        }
    }
}
