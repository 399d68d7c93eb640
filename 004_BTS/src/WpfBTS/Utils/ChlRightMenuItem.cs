using System.Collections.Generic;
using System.ComponentModel;
using Common;

namespace WpfBTS.Utils
{
    /// <summary>
    /// One entry of the channel panel's right menu (UcChannelPanelViewModel.GetRightMenuList builds
    /// them; ChlViewRightMenuUtil.OnMenuChlViewOpening sets IsEnabled, IsVisible and ToolTip each time
    /// the menu opens). A tag menu's children carry the tag they add or remove.
    /// </summary>
    public class ChlRightMenuItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Which command the entry runs.
        /// </summary>
        public SysConfigParam.RightMenuType Type { get; set; }

        /// <summary>
        /// A line between groups of entries instead of a command.
        /// </summary>
        public bool IsSeparator { get; set; }

        /// <summary>
        /// The shortcut shown beside the entry.
        /// </summary>
        public WpfCommon.Models.Config.HotkeyModel Hotkey { get; set; }

        /// <summary>
        /// The entry's icon (a MultiPathIcon).
        /// </summary>
        public object Icon { get; set; }

        /// <summary>
        /// Why the entry is disabled (empty when it is enabled), or a tag's remark.
        /// </summary>
        public string ToolTip { get; set; }

        public bool IsEnabled { get; set; } = true;

        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// The channel tag a tag menu's child adds or removes; 0 for every other entry.
        /// </summary>
        public long ChannelTagID { get; set; }

        /// <summary>
        /// The channel tag's name, shown as the child entry's text.
        /// </summary>
        public string TagName { get; set; }

        /// <summary>
        /// The entries of the entry's submenu; null when it has none.
        /// </summary>
        public List<ChlRightMenuItem> SubItems { get; set; }
    }
}
