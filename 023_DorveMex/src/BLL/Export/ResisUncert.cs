namespace DorveMex.BLL.Export
{
    /// <summary>
    /// A line of a shunt's specification: the current it holds for, and the stability, temperature
    /// coefficient and power coefficient at it.
    /// </summary>
    public class ResisUncert
    {
        /// <summary>Shunt current (A).</summary>
        public double Range { get; set; }

        public double Stablity { get; set; }

        public double TempCo { get; set; }

        public double PowerCo { get; set; }
    }
}
