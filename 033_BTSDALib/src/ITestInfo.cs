namespace BTSDALib
{
    /// <summary>
    /// What the analysis windows ask of an opened test: its file, when it started and its own
    /// analysis settings.
    /// </summary>
    public interface ITestInfo
    {
        /// <summary>
        /// The file the test was opened from, as the user gave it.
        /// </summary>
        string FileName();

        /// <summary>
        /// The data file the records are read from.
        /// </summary>
        string NdaFilePath();

        /// <summary>
        /// The start of the test as text, empty when it is not known.
        /// </summary>
        string GetStartTime();

        /// <summary>
        /// The file's own analysis settings, null when it has none.
        /// </summary>
        Common.XmlNdaxConfig GetNdaxConfig();

        /// <summary>
        /// The step settings the test ran with, as far as the opened file keeps them; null when no
        /// file is open.
        /// </summary>
        Common.Step GetStep();

        /// <summary>
        /// The channel the test ran on; null when the file names none.
        /// </summary>
        Common.Channel GetChl();

        /// <summary>
        /// The battery mass of the step settings, 0 when they give none.
        /// </summary>
        double GetBatteryMass(Common.Step step);
    }
}
