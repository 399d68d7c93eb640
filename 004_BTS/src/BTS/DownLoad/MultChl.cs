namespace BTS.DownLoad
{
    /// <summary>
    /// 多通道复合采集
    /// </summary>
    public class MultChl
    {
        /// <summary>
        /// 通道板号
        /// </summary>
        private byte _unitID;
        /// <summary>
        /// 通道ID
        /// </summary>
        private int _chlID;
        /// <summary>
        /// 通道板号
        /// </summary>
        public byte UnitID
        {
            // Plain field access with no range check: any byte is accepted, so the board number is
            // not validated against the station's units here.
            get { return _unitID; }
            set { _unitID = value; }
        }
        /// <summary>
        /// 通道ID
        /// </summary>
        public int ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }
    }

}
