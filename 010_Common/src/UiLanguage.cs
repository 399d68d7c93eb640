namespace Common
{
    /// <summary>
    /// The language the user interface is shown in, by culture name; the numbers are those of
    /// SysConfigParam.Language_Tpye (Language.ini).
    /// </summary>
    public enum UiLanguage
    {
        ZH_CN = 0,
        EN_US = 1,
        ZH_TW = 2,
        KO_KR = 3,
        JA_JP = 4,
        RU_RU = 5,
        DE_DE = 6,
    }
}
