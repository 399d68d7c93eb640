namespace BTS
{
    /// <summary>
    /// A channel whose test data is due for upload (MainFrame.UpDataChlData): the task and test
    /// ids, the channel's place, its barcode and remark, and the path of its data file, which
    /// GetNdcPath fills in from the test table.
    /// </summary>
    public struct UpDateInfo
    {
        public string strTestID;
        public uint uTestID;
        public uint uDevUid;
        public byte uNint;
        public int nChl;
        public string dev_uint_chl;
        public string strBarCode;
        public string strRemark;
        public string strNdcPath;
    }
}
