namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's address (device, unit, channel) in the ML sorting upload.
        /// </summary>
        public class ChlInfo
        {
            public int DevID { get; set; }

            public int Unit { get; set; }

            public int Chl { get; set; }

            public override string ToString()
            {
                return string.Format("{0}-{1}-{2}", DevID, Unit, Chl);
            }
        }
    }
}
