namespace Common.AutoLinePlusConfig
{
    /// <summary>The output panes a Plus auto line shows in its window.</summary>
    public enum MainOutShowItem
    {
        OutPut,
        MES,
        DPL,
        NormalError,
        FixtureError,
        FloorTemp,
        FireAlarm
    }
}
