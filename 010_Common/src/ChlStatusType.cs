namespace Common
{
    /// <summary>
    /// Why a channel of a fixture cannot work: the auto line counts its channels by these.
    /// </summary>
    public enum ChlStatusType
    {
        Offline = 0,
        Protect = 1,
        Stop = 2,
        Locked = 3,
    }
}
