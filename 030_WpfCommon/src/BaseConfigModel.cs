using Common;

namespace WpfCommon
{
    /// <summary>
    /// The settings models of the business controls; SetLang gives them the program's language
    /// (App.OnStartup and the main window call it when the language is set or changed).
    /// </summary>
    public class BaseConfigModel
    {
        private static SysConfigParam.Language_Tpye _lang;

        public static void SetLang(SysConfigParam.Language_Tpye lang)
        {
            _lang = lang;
        }
    }
}
