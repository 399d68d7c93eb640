namespace Common.AutoLinePlusConfig
{
    /// <summary>Customer variants a Plus auto line is set up for (AutoLineConfigPlus.listeCustomCodes).</summary>
    public enum eCustomCodes
    {
        cyrara,
        VIP_金盛弯弯VIP
    }
}
