namespace Common
{
    public partial class GARRAVEXSignal
    {
        /// <summary>The signal's control role (none for a data signal).</summary>
        public GARRAVEX.CtrlSignalType CtrlType { get; set; } = GARRAVEX.CtrlSignalType.None;
    }
}
