namespace NetworkBase
{
    /// <summary>
    /// One transfer board as the API reports it: type (1 low-, 2 high-voltage board), IPv4 as a
    /// number, protocol, main channels and version (4 bytes).
    /// </summary>
    public struct ZWJinfoStruct
    {
        public int DevType;
        public int IpAddr;
        public int Protocol;
        public int MainChnl;
        public byte[] ZwjVer;
    }
}
