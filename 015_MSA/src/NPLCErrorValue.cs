/*
 * One NPLC row; MultUncer uses the first row whose nPLC matches the configuration.
 */
namespace MSA
{
    public class NPLCErrorValue
    {
        public double nPLC { get; set; }
        public double MedianImpact { get; set; }
        public double ReadNPLC { get; set; }

        public double RangeNPLC { get; set; }

        public double Fixation { get; set; }

        public bool IsVolt { get; set; } = true;


    }
}
