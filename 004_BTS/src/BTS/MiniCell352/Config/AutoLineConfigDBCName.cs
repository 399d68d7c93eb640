namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// The DBC (DBC) database names page of the PIEF line's configuration window (PiefConfigWnd adds it as a tab); the
    /// window reaches it only through AutoLineConfigForm's members.
    /// </summary>
    public class AutoLineConfigDBCName : AutoLineConfigForm
    {
    }
}
