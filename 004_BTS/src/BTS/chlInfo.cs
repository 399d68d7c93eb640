using System;

namespace BTS
{
    /// <summary>
    /// One running channel in the begin-test report (MainFrame.BeginTest.parameters): the
    /// test's time, the device as host name and device uid, the barcode, the file name and remark
    /// from the step remark, unit, channel and the start time, all as text.
    /// </summary>
    [Serializable]
    public struct chlInfo
    {
        public string TESTID;
        public string DEVICEID;
        public string CODE;
        public string FILENAME;
        public string UNIT;
        public string PASSAGE;
        public string REMARK;
        public string STIME;
    }
}
