namespace WpfCommon
{
    /// <summary>
    /// How a window or view was started: by which program (the client BTS, the data analysis
    /// BTSDA, a standalone system tool, from an .ndfx file), for which job (channel compare,
    /// data, edit) and where it opens (as a child, centred on its owner). App.OnStartup sets Run.
    /// </summary>
    public enum WinStartType
    {
        Run,
        BTS,
        BTS_CLIENT,
        BTSDA,
        SystemStandalone,
        FromNdfx,
        ChannelCompare,
        Data,
        Edit,
        OpenChild,
        OwnerCenter
    }
}
