namespace WpfBTS.ChlView
{
    /// <summary>
    /// The plain numbers the channel view draws and formats with (margins, line widths,
    /// opacities, the 1000 of the range conversion).
    /// </summary>
    public static class Constant
    {
        public const int Zore = 0;

        public const int One = 1;

        public const int Two = 2;

        public const int Three = 3;

        public const int Four = 4;

        public const int Five = 5;

        public const int One1000 = 1000;

        public const double ZoreDot4 = 0.4;

        public const double ZoreDot5 = 0.5;
    }
}
