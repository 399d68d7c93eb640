namespace WpfCommon.Models
{
    /// <summary>
    /// What a node of the device tree stands for: a server (BtsServer), a zone, site, test group
    /// or plain tree node, a device type, a device, a unit, a channel, a network module (ZWJ);
    /// Unknown for a module found by the ZWJ search that belongs to no server yet.
    /// </summary>
    public enum DeviceTreeNodeType
    {
        Unknown,
        Server,
        Zone,
        Site,
        TestGroup,
        TreeNode,
        DevType,
        Device,
        Unit,
        Channel,
        ZWJ
    }
}
