namespace WpfCommon.Models
{
    /// <summary>
    /// The state a device tree node is drawn in: plain, selected, online, offline, running,
    /// alarm, dead (no answer) or upgrading.
    /// </summary>
    public enum DeviceTreeNodeStatusType
    {
        Normal,
        Selected,
        Online,
        Offline,
        Running,
        Alarm,
        Dead,
        Upgrading
    }
}
