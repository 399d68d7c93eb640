namespace Common
{
    /// <summary>
    /// The skins of the WPF programs.
    /// </summary>
    public enum AppSkinType
    {
        Default = 0,
        White = 1,
        WhiteSkin = 1,
        Black = 2,
        BlueSkin = 3,
    }
}
