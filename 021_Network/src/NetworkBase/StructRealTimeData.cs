namespace NetworkBase
{
    /// <summary>
    /// The real-time data of one channel as the API pushes it: channel (unit * 1000 + channel),
    /// status, times in seconds, cycle, flow and step, voltage (mV), current (mA), temperature,
    /// capacity (mAh), energy (mWh), resistance, alarm words, cycle sums, the flow's GUID and the
    /// channel's extra parameters (1024 characters).
    /// </summary>
    public struct StructRealTimeData
    {
        public short ChnlIndex;
        public int Status;
        public double StartTime;
        public double TimeCost;
        public double TotalTime;
        public int CircleIndex;
        public int FlowIndex;
        public int StepIndex;
        public int StepName;
        public double FlowBatteriesVol;
        public double Current;
        public double FlowBatteriesTem;
        public double Capacity;
        public double Energy;
        public double InterResis;
        public long ACWaring;
        public long DCWaring;
        public double CircleChargeCap;
        public double CircleChargeEnergy;
        public double CircleDisChargeCap;
        public double CircleDisChargeEnergy;
        public char[] FlowGuid;
        public char[] ParaList;
    }
}
