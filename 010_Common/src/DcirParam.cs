namespace Common
{
    /// <summary>
    /// One DC internal resistance result: the two measuring points (the end of the earlier step and
    /// a point of the later step of a pair), each with its record, step, time, voltage, current and
    /// power, and the resistance worked out from them (DcirCalculation.MackSingleDcir).
    /// </summary>
    public class DcirParam
    {
        /// <summary>Number of the pair among those found, from 0.</summary>
        public int Index;

        public uint SeqID1;
        public uint StepID1;
        public StepType.type StepType1;
        public double Time1;
        public double Volt1;
        public double Curr1;
        public double P1;

        public uint SeqID2;
        public uint StepID2;
        public StepType.type StepType2;
        public double Time2;
        public double Volt2;
        public double Curr2;
        public double P2;

        public double DCIR;
    }
}
