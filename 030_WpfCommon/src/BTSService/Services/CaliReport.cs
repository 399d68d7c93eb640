namespace BTSService.Services
{
    /// <summary>
    /// A calibration report (or CNAS certificate) of a lower machine as the calibration service
    /// lists it: its number (the PDF is downloaded by it), who concluded it and when, and when it
    /// expires (times as TimeStampConvertHelper reads them).
    /// </summary>
    public class CaliReport
    {
        public string no { get; set; }

        public string conclusionUserId { get; set; }

        public long conclusionTime { get; set; }

        public long expire { get; set; }
    }
}
