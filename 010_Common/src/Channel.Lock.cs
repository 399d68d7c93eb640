namespace Common
{
    public partial class Channel
    {
        private ChlLock _lockInfo;

        /// <summary>
        /// The channel's saved lock (reason, time, user); setting it sets Locked and ChlLockReason
        /// from it, null clears them.
        /// </summary>
        public ChlLock LockInfo
        {
            get { return _lockInfo; }
            set
            {
                _lockInfo = value;
                Locked = value != null && value.Locked;
                ChlLockReason = value != null ? value.LockReason : "";
            }
        }
    }
}
