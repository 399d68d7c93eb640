namespace Common
{
    public partial class SysSet
    {
        public partial class DcrCndParam
        {
            /// <summary>
            /// The grinding-DCR line's input voltage window (mV): the DCR input is taken between
            /// the start and the end voltage.
            /// </summary>
            [IniConventionalAttributes]
            public double DcrIntputStartV { get; set; }

            [IniConventionalAttributes]
            public double DcrIntputEndV { get; set; }
        }
    }
}
