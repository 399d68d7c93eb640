namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// The channel's power now: voltage times current (the channel list's power column).
        /// </summary>
        public double Pow
        {
            get { return Volt * Curr; }
        }
    }
}
