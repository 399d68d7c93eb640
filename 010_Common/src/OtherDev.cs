namespace Common
{
    /// <summary>
    /// The other devices a cabinet's channels can be bound to (like the temperature boxes of
    /// TempBoxMap), and how one is switched.
    /// </summary>
    public class OtherDev
    {
        public enum type
        {
            temp = 0,
            water = 1,
            Water = 1,
            pressure = 2,
            Pressure = 2,
            heightGauge = 3,
            HeightGuage = 3,
            tempMode = 4,
            TempMode = 4,
        }

        public enum ctrlType
        {
            off = 0,
            on = 1,
        }
    }
}
