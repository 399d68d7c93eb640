namespace Common
{
    public partial class Device
    {
        /// <summary>
        /// The device types the channel menu checks a channel or node against under this name:
        /// ZWJ_S10, the first device generation that continues a test from history (the WPF
        /// menu's bound at the same place is DevType.BTS9000), and BTSV, the virtual device (type
        /// 255, which the menus refuse as btsvUnable).
        /// </summary>
        public enum devType : byte
        {
            ZWJ_S10 = (byte)Common.DevType.type.BTS9000,
            BTSV = 255,
        }
    }
}
