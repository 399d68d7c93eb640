namespace Common
{
    public partial class DBCSignal
    {
        /// <summary>The signal's control role (none for a data signal).</summary>
        public DBC.CtrlSignalType CtrlType { get; set; } = DBC.CtrlSignalType.None;
    }
}
