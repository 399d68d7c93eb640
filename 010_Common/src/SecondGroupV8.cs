namespace Common
{
    /// <summary>
    /// The V8 check of a Telletia N2 protection group (edited by N2GroupV8): over Time, checked
    /// every Interval (seconds, base unit), the voltage difference may not pass FreeVoltDiff at
    /// rest or RunVoltDiff while running (volts, base unit). The values are kept as text, as the
    /// step file holds them.
    /// </summary>
    public class SecondGroupV8
    {
        public string Time { get; set; } = "";
        public string Interval { get; set; } = "";
        public string FreeVoltDiff { get; set; } = "";
        public string RunVoltDiff { get; set; } = "";

        public override string ToString()
        {
            return Time + "," + Interval + "," + FreeVoltDiff + "," + RunVoltDiff;
        }
    }
}
