using Common;

namespace WpfCommon.Models
{
    /// <summary>
    /// The units the channel list's headers name (one set for the program, Instance): read from the
    /// user's unit settings by LoadParamUnits, again whenever the units change.
    /// </summary>
    public class ChannelDisplayParamSetting
    {
        private static readonly ChannelDisplayParamSetting _instance = new ChannelDisplayParamSetting();

        public static ChannelDisplayParamSetting Instance
        {
            get { return _instance; }
        }

        public string VoltUnit { get; private set; } = "";

        public string CurrUnit { get; private set; } = "";

        public string CapUnit { get; private set; } = "";

        public string CapRateUnit { get; private set; } = "";

        public string EngUnit { get; private set; } = "";

        public string PowUnit { get; private set; } = "";

        public string TempUnit { get; private set; } = "";

        public void LoadParamUnits(SystemUnit sysUnit)
        {
            VoltUnit = sysUnit.GetUnitStr(Unit.type.Volt);
            CurrUnit = sysUnit.GetUnitStr(Unit.type.Curr);
            CapUnit = sysUnit.GetUnitStr(Unit.type.Cap);
            CapRateUnit = sysUnit.GetUnitStr(Unit.type.CAP_RATE_PWR);
            EngUnit = sysUnit.GetUnitStr(Unit.type.Energy);
            PowUnit = sysUnit.GetUnitStr(Unit.type.Power);
            TempUnit = sysUnit.GetUnitStr(Unit.type.Temp);
        }
    }
}
