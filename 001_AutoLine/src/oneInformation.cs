namespace AutoLine
{
    /// <summary>
    /// One record of a channel's data file as the line exports and judges it.
    /// </summary>
    public class oneInformation
    {
        public int recordingID { get; set; }

        public int cycleID { get; set; }

        public int stepID { get; set; }

        /// <summary>
        /// Step type as the file stores it.
        /// </summary>
        public byte steptype { get; set; }

        /// <summary>
        /// Step type text.
        /// </summary>
        public string Stepstatu { get; set; }

        /// <summary>
        /// Sequence of the constant-current step the record belongs to (-1: none).
        /// </summary>
        public int ccSeqID { get; set; }

        public double Current { get; set; }

        public double Voltage { get; set; }

        public double LineVoltage { get; set; }

        public double capacity { get; set; }

        public double energy { get; set; }

        public string Processtime { get; set; }

        public string steptime { get; set; }

        /// <summary>
        /// Step time in ms.
        /// </summary>
        public long ulsteptime { get; set; }

        public string samplingtime { get; set; }

        public double Temperature { get; set; }

        public double[] ManyTemperat { get; set; }

        public double MaxTemperat { get; set; }

        public double MinTemperat { get; set; }

        public double AvgTemperat { get; set; }

        public double pressure { get; set; }

        public double CurPressure { get; set; }

        public double SetPressure { get; set; }

        /// <summary>
        /// Record's warning code ("254" marks a record that does not count).
        /// </summary>
        public string caveat { get; set; }

        /// <summary>
        /// Record's absolute time, as "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public string AbsTime { get; set; }
    }
}
