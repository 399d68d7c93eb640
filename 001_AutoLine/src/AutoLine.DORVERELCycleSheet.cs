namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A cycle row of the DORVEREL cycle sheet (as text): channel, barcode, cycle, charge and
        /// discharge capacity and the discharge capacity's decay rate.
        /// </summary>
        public class DORVERELCycleSheet
        {
            public string Chl { get; set; }

            public string Barcode { get; set; }

            public string CycleNumber { get; set; }

            public string ChargingCapacity { get; set; }

            public string DischargeCapacity { get; set; }

            public string DischargeCapacityDecayRate { get; set; }
        }
    }
}
