/*
 * Holds one auxiliary record for a cycle and step: temperature, pressure and main voltage, each
 * zero until set.
 */
namespace AutoLineLogistics.Process.Export.Customize
{
    public class TempPress
    {
        public int cycID { get; set; } = default(int);
        public int StepID { get; set; } = default(int);
        public double Temp { get; set; } = default(double);
        public double Press { get; set; } = default(double);
        public double volt { get; set; } = default(double);
    }
}
