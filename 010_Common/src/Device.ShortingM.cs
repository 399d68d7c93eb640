namespace Common
{
    public partial class Device
    {
        public partial class PlcStatusshortingM
        {
            /// <summary>
            /// The status bits of the shorting-M line PLC (bit numbers of Status). The line has three
            /// fixture positions: a name ending in 1 is the first position's bit and the next two
            /// bits are the second and third positions' (the callers add the position to it); the
            /// tray wells run four a position from MaxSingleWellStatus. The layout is chosen here.
            /// </summary>
            public enum StatusType
            {
                Automatic = 0,
                SafeDoor = 1,
                SmokeAlarm = 2,
                PressControl1 = 3,
                PressControl2 = 4,
                PressControl3 = 5,
                BedStatus1 = 6,
                BedStatus2 = 7,
                BedStatus3 = 8,
                FireAlarm1 = 9,
                FireAlarm2 = 10,
                FireAlarm3 = 11,
                Smoke1 = 12,
                Smoke2 = 13,
                Smoke3 = 14,
                COAlarm1 = 15,
                COAlarm2 = 16,
                COAlarm3 = 17,
                LineFireAlarm1 = 18,
                LineFireAlarm2 = 19,
                LineFireAlarm3 = 20,
                自动喷淋模式短接信号输入 = 21,
                自动喷淋模式短接信号输入2 = 22,
                自动喷淋模式短接信号输入3 = 23,
                MaxSingleWellStatus = 24,
            }

            /// <summary>
            /// Whether a status bit is set.
            /// </summary>
            public bool GetStatus(StatusType type)
            {
                int bit = (int)type;
                if (bit < 0 || bit >= 64)
                {
                    return false;
                }
                return ((Status >> bit) & 1UL) == 1UL;
            }
        }
    }
}
