namespace Common.Cail
{
    /// <summary>
    /// One calibration reading (a row of the calibration grid): the channel, the type, range and
    /// segment, and the set value, the channel's shown value and the meter's value.
    /// </summary>
    public class CaliGridDate
    {
        public CaliChannel caliChl { get; set; }

        /// <summary>The tool box the reading was taken through.</summary>
        public CailBox toolBox { get; set; }

        public byte byCaliType { get; set; }

        public int nRangeIndex { get; set; }

        public int segIndex { get; set; }

        public CaliType.eStepType RowType { get; set; }

        public double SetValue { get; set; }

        public double ShowValue { get; set; }

        public double MeterValue { get; set; }

        /// <summary>
        /// The reading is out of tolerance (set by the accuracy check).
        /// </summary>
        public bool bError { get; set; }

        /// <summary>
        /// The channel the row belongs to, as text (rows are grouped by it).
        /// </summary>
        public string CaliGridDateText()
        {
            return caliChl == null ? string.Empty : caliChl.ToString();
        }

        /// <summary>The multimeter box the reading was taken through.</summary>
        public CailBox multiBox { get; set; }

        /// <summary>The check point's index (accuracy check).</summary>
        public int precIndex { get; set; }

        /// <summary>The work the channel is set to for the point (set from the type).</summary>
        public CaliWorkType.WorkProcessType cmdMode { get; set; }

        /// <summary>The value the channel is actually set to (the set value unless it is limited).</summary>
        public double ActualReleaseValue { get; set; }

        public System.DateTime StartTime { get; set; }

        public System.DateTime EndTime { get; set; }

        /// <summary>Why the point failed ("" when it passed).</summary>
        public string strErr { get; set; } = "";

        /// <summary>Every reading of the point: the channel's and the meter's.</summary>
        public System.Collections.Generic.List<double> listshowValue { get; set; } = new System.Collections.Generic.List<double>();

        public System.Collections.Generic.List<double> listMeterValue { get; set; } = new System.Collections.Generic.List<double>();

        /// <summary>The channel's voltage, aux voltage and current as sampled (wiring checks).</summary>
        public double VolSampleValue { get; set; }

        public double AuxVolSampleValue { get; set; }

        public double CurrSampleValue { get; set; }

        /// <summary>The voltage sampled on each channel of the box, by channel ID.</summary>
        public System.Collections.Generic.Dictionary<int, double> DicChlId2Value { get; set; } = new System.Collections.Generic.Dictionary<int, double>();

        /// <summary>
        /// The point as a key: channel, type, range and check point (a point measured again keeps its row).
        /// </summary>
        public string AutoPrecToString()
        {
            return string.Format("{0}|{1}|{2}|{3}", CaliGridDateText(), byCaliType, nRangeIndex, precIndex);
        }

        /// <summary>The point of a two-point calibration segment the row is (calibration).</summary>
        public CailEnum.PointLoc loc { get; set; }

        /// <summary>The segment's low point set value, held by its high point row.</summary>
        public double SetValue_Low { get; set; }

        /// <summary>
        /// The segment as a key: channel, type, range and segment (its low and high rows share it).
        /// </summary>
        public string EquipAdjustToString()
        {
            return string.Format("{0}|{1}|{2}|{3}", CaliGridDateText(), byCaliType, nRangeIndex, segIndex);
        }

        /// <summary>
        /// The point of a segment as a key (a point measured again keeps its row).
        /// </summary>
        public string EquipAdjustToString_PointLoc()
        {
            return EquipAdjustToString() + "|" + loc;
        }

        /// <summary>The device the row's channel belongs to.</summary>
        public ushort Dev
        {
            get { return caliChl == null ? (ushort)0 : caliChl.DevID; }
        }

        /// <summary>The row's channel number in its box.</summary>
        public int ChlID
        {
            get { return caliChl == null ? 0 : caliChl.ChlID; }
        }

        /// <summary>The full-scale value of the row's range (0 when the channel has no box).</summary>
        public double nRangeVal
        {
            get { return caliChl == null || caliChl.Box == null ? 0 : Calculate.BoxCalc.GetRangeVal(caliChl.Box, nRangeIndex, byCaliType); }
        }

        /// <summary>The full-scale value of the row's range, as the lab export names it (nRangeVal).</summary>
        public double dRangeVal
        {
            get { return nRangeVal; }
        }
    }
}
