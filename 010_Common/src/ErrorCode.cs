namespace Common
{
    /// <summary>
    /// Result codes the devices answer with. A calibration board answers IgnoreSet when it kept a
    /// value it was asked to set because it already held it; the client counts that as done.
    /// </summary>
    public enum ErrorCode : uint
    {
        success = 0,
        IgnoreSet = 1,
    }
}
