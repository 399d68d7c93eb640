// Stand-in for BTSZip.CompressionLevel (SevenZipSharp's CompressionLevel): how hard SevenZipCompressor packs.
namespace BTSZip
{
    public enum CompressionLevel
    {
        None,
        Fast,
        Low,
        Normal,
        High,
        Ultra
    }
}
