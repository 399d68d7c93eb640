namespace Common.Cail
{
    /// <summary>
    /// What a calibration command was sent for (its step kind, range and segment), kept with the
    /// command so that the reply can be stored in the right place.
    /// </summary>
    public class CailMessage
    {
        public CailEnum.StepADType stepADType { get; set; }

        public int nRangeIndex { get; set; }

        public int nSegIndex { get; set; }

        /// <summary>
        /// The session of the relay frame sent; a reply of another session is not this command's.
        /// </summary>
        public uint SessionID { get; set; }

        public CailEnum.CaliPacketZWJType zwjPackType { get; set; }

        public CailEnum.CaliXWJPacketType xwjPackType { get; set; }

        /// <summary>The box the message went to.</summary>
        public CailBox box { get; set; }

        /// <summary>What the board measured: voltage (V), current (A), temperature.</summary>
        public double VolValue { get; set; }

        public double CurrValue { get; set; }

        public int TempValue { get; set; }

        /// <summary>The board's result code.</summary>
        public uint Result { get; set; }

        /// <summary>The calibration task that sent the message; its replies go back to that task.</summary>
        public int taskID { get; set; }

        /// <summary>The command within the task the message belongs to; its reply releases that command.</summary>
        public int cmdID { get; set; }
    }
}
