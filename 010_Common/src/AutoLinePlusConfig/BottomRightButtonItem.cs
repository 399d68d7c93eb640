namespace Common.AutoLinePlusConfig
{
    /// <summary>The buttons a Plus auto line shows at the bottom right of its window.</summary>
    public enum BottomRightButtonItem
    {
        Log,
        Statistical,
        MesErrorList,
        BtnQueryMesLock,
        InputFireAlarmMessage
    }
}
