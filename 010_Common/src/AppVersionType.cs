namespace Common
{
    /// <summary>
    /// Which program a version on the update service belongs to: the client, or the
    /// BtsServer service of the 8.0 or the 7.6 line (asked for as "type=" and handed to the updater by name).
    /// </summary>
    public enum AppVersionType
    {
        AppClient,
        BTS_SERVER_8_0,
        BTS_SERVER_7_6
    }
}
