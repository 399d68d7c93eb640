namespace AutoLine
{
    /// <summary>
    /// Small members of the engine that its files use and none declares, written from their
    /// callers.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Guards the balance (pretest failure) file and its dictionary.
        /// </summary>
        private readonly object balanceLock = new object();

        /// <summary>
        /// Serializes the PLC commands sent for the calibration.
        /// </summary>
        private readonly object syncLockPLC = new object();

        /// <summary>
        /// Whether the engine has started its WCF service for the dispatcher (MiddleNotify).
        /// </summary>
        private bool IsWCFStartServer = false;

        /// <summary>
        /// Name of the current month's result table last checked (the check runs once a month).
        /// </summary>
        private string CurrMonth = string.Empty;

        /// <summary>
        /// Name of the last month's result table last checked.
        /// </summary>
        private string LastMonth = string.Empty;

        /// <summary>
        /// The DFD sheet's columns in the order SetDFDCellValue writes a row: barcode, channel,
        /// discharge DCR and its result, charge DCR and its result, test time.
        /// </summary>
        private static readonly SheetTitleType[] _dfdSheetTitle = new SheetTitleType[]
        {
            SheetTitleType.Barcode,
            SheetTitleType.Channel,
            SheetTitleType.DChgDCR,
            SheetTitleType.Judge,
            SheetTitleType.ChgDCR,
            SheetTitleType.Judge,
            SheetTitleType.TestTime,
        };

        /// <summary>
        /// A fixture's 0-based layer inside its device: with several fixtures on one device
        /// (OneZwjSomeFix) fixture 6 of 4 per device is layer 1; otherwise every fixture is layer 0
        /// (as NegaPressCali counts it).
        /// </summary>
        public int GetFixIndexIndev(int nFixID)
        {
            if (_config.OneZwjSomeFix)
            {
                return (nFixID - 1) % _config.FixCountEachDev;
            }

            return 0;
        }

        /// <summary>
        /// A protection value kept as text in the step (StepPrtItem) as a number; 0 when the text
        /// is empty or not a whole number.
        /// </summary>
        private int StrConversionint(string strValue)
        {
            int nValue;
            if (int.TryParse(strValue, out nValue))
            {
                return nValue;
            }

            return 0;
        }

        /// <summary>
        /// Whether the fixture exports a formation from the history (a formation name to query is
        /// set), rather than its current test.
        /// </summary>
        private bool IsExportHistoryData(FixtureStatus fix)
        {
            return !string.IsNullOrWhiteSpace(fix.QueryFormationName);
        }
    }
}
