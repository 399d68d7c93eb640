namespace BTS.DownLoad
{
    /// <summary>
    /// 辅助通道信息
    /// </summary>
    public class AuxType
    {        
        /// <summary>
        /// 辅助通道号
        /// </summary>
        private byte _AuxChlID;
        /// <summary>
        /// 辅助通道类型 1：辅助电压 2：辅助温度
        /// </summary>
        private byte _AuxChlType;

        /// <summary>
        /// 辅助通道号
        /// </summary>
        public byte AuxChlID
        {
            // Any byte is stored; the setter does not restrict the channel number to a range of
            // auxiliary channels.
            get { return _AuxChlID; }
            set { _AuxChlID = value; }
        }

        /// <summary>
        /// 辅助通道类型 1：辅助电压 2：辅助温度
        /// </summary>
        public byte AuxChlType
        {
            // The setter accepts any byte, not only 1 (voltage) or 2 (temperature); callers must
            // check the type before use.
            get { return _AuxChlType; }
            set { _AuxChlType = value; }
        }
    }

}
