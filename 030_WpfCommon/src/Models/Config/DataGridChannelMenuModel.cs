/*
 * Row model for a grid of channel menu entries: a checkable menu type string and its hotkey. Only
 * Hotkey calls the inherited OnPropertyChanged when set.
 */
using Infrastructure.Core;

namespace WpfCommon.Models.Config
{
    public class DataGridChannelMenuModel : ModelBase
    {
        public bool IsChecked { get; set; }

        public string MenuType { get; set; }

        private HotkeyModel _hotkey;

        public HotkeyModel Hotkey
        {
            get { return _hotkey; }
            set { _hotkey = value; OnPropertyChanged("Hotkey"); }
        }
    }

    
}
