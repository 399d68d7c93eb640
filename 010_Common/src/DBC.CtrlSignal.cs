namespace Common
{
    public partial class DBC
    {
        /// <summary>
        /// The control role of a signal (the protocol's CtrlSignalType field): a data signal has none;
        /// a control (cycle) signal drives the package and is not a value the channel views show.
        /// </summary>
        public enum CtrlSignalType
        {
            None = 0,
            CtrlSignal = 1,
            // the names the WPF channel views test the control role by
            DBC_NULL = CtrlSignal,
            CSIGNAL = CtrlSignal,
            CTRL_SIGNAL_INPUT = CtrlSignal,
            Cycle = CtrlSignal,
        }

        /// <summary>
        /// Display formats of a bit register's value (BitRegister.nFormat): DataFormat's numbers, and a
        /// 64-bit hex value, which the channel views do not show.
        /// </summary>
        public enum ValueFormat
        {
            FormatToHex64 = 4,
        }
    }
}
