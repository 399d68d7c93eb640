using System.Runtime.InteropServices;

namespace Common.Ndc
{
    /// <summary>
    /// A record of the server's data as the download session sends it for 80-series devices
    /// (decompressed blocks of these): flag (0x55 data, 0xAA repeat), aux channel, sequence number,
    /// cycle, step, step type and change count, step time (ms), voltage and current (0.1 mV,
    /// 0.1 mA), internal resistance, temperature (0.1 degree C), capacities and energies, the
    /// record's calendar time and the current range of its step.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SvrDF80
    {
        public byte btDataFlag;
        public byte btAuxChlID;
        public uint dwTestSn;
        public uint dwCycle;
        public byte wStepID;
        public byte btStepType;
        public byte btStepChgCount;
        public ulong dwTestTime;
        public int dwVolt;
        public int dwCurr;
        public uint wInterRes;
        public ushort wTempature;
        public long nCCap;
        public long nDCCap;
        public long nCEng;
        public long nDCEng;
        public ushort wATimeYear;
        public byte btATimeMon;
        public byte btATimeDay;
        public byte btATimeHour;
        public byte btATimeMin;
        public byte btATimeSec;
        public uint dwCurStepRange;
    }
}
