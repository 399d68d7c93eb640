namespace WpfCommon.Service
{
    /// <summary>
    /// What the button of a calibration report (or certificate) offers: no report yet (NoData),
    /// not calibrated (UnCali), log in or pay first (LoginGet, Pay), download, downloading,
    /// downloaded, open the file (View), the network failed (NetErr), a report of the history
    /// (HisRpt).
    /// </summary>
    public enum CaliBtnStatus
    {
        NoData,
        UnCali,
        LoginGet,
        Pay,
        Download,
        Downloading,
        DownloadComplate,
        View,
        NetErr,
        HisRpt,
    }
}
