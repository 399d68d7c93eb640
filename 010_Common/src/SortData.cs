namespace Common
{
    /// <summary>
    /// One channel's values for the capacity sort: where its test is (server, channel, test,
    /// tables) and the values the sort view reads from the test's data.
    /// </summary>
    public class SortData
    {
        public SortData(Channel chl)
        {
            SvrIP = chl.SvrIP;
            DevType = chl.DevType;
            DevID = chl.DevID;
            UnitID = chl.UnitID;
            ChlID = chl.ChlID;
            TestID = chl.TestID;
        }

        public string SvrIP { get; set; }
        public DevType.type DevType { get; set; }
        public ushort DevID { get; set; }
        public byte UnitID { get; set; }
        public int ChlID { get; set; }
        public uint TestID { get; set; }
        public string FirstTable { get; set; } = string.Empty;
        public string SecondTable { get; set; } = string.Empty;
        public float CurrRange { get; set; }

        public double DchgCap { get; set; }
        public float DchgCapRange { get; set; }
        public uint DchgCapSeqID { get; set; }
        public int DchgCapCycleID { get; set; }
        public int DchgCapStepID { get; set; }
        public double DchgTime { get; set; }

        public double PlatCap1 { get; set; }
        public double PlatCap2 { get; set; }
        public double PlatCap3 { get; set; }
        public float PlatRange1 { get; set; }
        public float PlatRange2 { get; set; }
        public float PlatRange3 { get; set; }
        public double PlatTime1 { get; set; }
        public double PlatTime2 { get; set; }
        public double PlatTime3 { get; set; }

        public double OpenVolt { get; set; }
        public double MidVolt { get; set; }
        public double EndVolt { get; set; }
        public double RecveryVolt { get; set; }
        public double CcchgTime { get; set; }
        public double ChgdchgEfficiency { get; set; }
        public double StdDev { get; set; }

        /// <summary>
        /// The channel as the user names it: device, unit and channel numbers, unit and channel
        /// counted from 1 (as Channel.devUnitChl_ID_ToString).
        /// </summary>
        public string devUnitChl_ID_ToString()
        {
            return string.Format("{0}-{1}-{2}", DevID, UnitID + 1, ChlID + 1);
        }
    }
}
