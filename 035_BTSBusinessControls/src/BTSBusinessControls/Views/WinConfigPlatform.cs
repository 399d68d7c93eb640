using System;
using System.Windows;
using Common;
using WpfCommon;
using WpfControl.Controls;

namespace BTSBusinessControls.Views
{
    /// <summary>
    /// The settings window the WPF programs share (one for the program, Instance). When another
    /// program changes the settings, RefreshConfig takes them from RuntimeData.SysConfig again and
    /// RefreshSkinAndLang applies their skin and language to the running program.
    /// </summary>
    public class WinConfigPlatform : WindowPopup
    {
        private static WinConfigPlatform _instance;

        public static WinConfigPlatform Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WinConfigPlatform();
                }
                return _instance;
            }
        }

        private WinConfigPlatform()
        {
            Title = Common.Resource.Resource.sysConfig;
            RefreshConfig();
        }

        /// <summary>
        /// The settings the window shows and edits: the program's, as they are now.
        /// </summary>
        public SysConfigParam Config { get; private set; }

        /// <summary>
        /// Shows the settings the program now holds (RuntimeData.SysConfig).
        /// </summary>
        public void RefreshConfig()
        {
            Config = RuntimeData.SysConfig;
            DataContext = Config;
        }

        /// <summary>
        /// Applies the settings' language (the business controls' and the resource strings') and
        /// skin (the Color.*.xaml dictionary of WpfControl, chosen as the data analysis window's skin menu does), then tells the views.
        /// </summary>
        public void RefreshSkinAndLang()
        {
            if (Config == null)
            {
                return;
            }
            BaseConfigModel.SetLang(Config.Language);
            Common.BTS.RefreshLanguage(Config.Language);
            RuntimeData.LanguageChangedEvent?.Invoke();

            if (Application.Current == null)
            {
                return;
            }
            string colors;
            if (Config.AppSkinType == AppSkinType.White)
            {
                colors = "Color.white.xaml";
            }
            else if (Config.AppSkinType == AppSkinType.Default || Config.AppSkinType == AppSkinType.BlueSkin)
            {
                colors = "Color.xaml";
            }
            else
            {
                colors = "Color.black.xaml";
            }
            ResourceDictionary skin = new ResourceDictionary() { Source = new Uri("pack://application:,,,/WpfControl;component/Resources/" + colors, UriKind.RelativeOrAbsolute) };
            for (int i = 0; i < Application.Current.Resources.MergedDictionaries.Count; i++)
            {
                Uri source = Application.Current.Resources.MergedDictionaries[i].Source;
                if (source != null && source.ToString().Contains("/Resources/Color."))
                {
                    Application.Current.Resources.MergedDictionaries[i] = skin;
                    break;
                }
            }
            RuntimeData.SkinChangedEvent?.Invoke();
        }
    }
}
