namespace Common
{
    /// <summary>
    /// The events a channel's test ends with, as the server's finish table (bts_dfdata_finish,
    /// finish_status) keeps them: a normal finish is 106 (the auto line's export reads the same
    /// table with that number).
    /// </summary>
    public enum Port
    {
        ev_normalfinish = 106,
    }
}
