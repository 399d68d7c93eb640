namespace Common
{
    /// <summary>
    /// A cell's (channel's) result as the Plus line keeps it per channel in FixStatusPlus.Result:
    /// 1 OK, 0 NG (SendResult collapses the test results to these two).
    /// </summary>
    public static class Product
    {
        public enum ChlResult
        {
            NG = 0,
            OK = 1,
        }
    }
}
