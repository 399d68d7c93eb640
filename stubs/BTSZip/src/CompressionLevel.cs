// Stand-in for BTSZip.CompressionLevel (SevenZipSharp's CompressionLevel): how hard an archive is packed.
namespace BTSZip
{
    public enum CompressionLevel
    {
        None,
        Fast,
        Low,
        Normal,
        High,
        Ultra,
    }
}
