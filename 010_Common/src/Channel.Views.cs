namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// A reserved pause with a time-out is counting down on the channel (the real-time data
        /// reports the time left in ReservePauseTimeOut).
        /// </summary>
        public bool IsReservePauseTimeOut
        {
            get { return ReservePauseTimeOut > 0; }
        }
    }
}
