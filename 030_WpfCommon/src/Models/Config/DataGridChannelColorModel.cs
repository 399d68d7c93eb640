/*
 * Row model for a grid of checkable channel statuses, each with a WPF foreground and background
 * color. Setting either color calls the inherited OnPropertyChanged with the property's name.
 */
using Infrastructure.Core;
using System;
using System.Windows.Media;

namespace WpfCommon.Models.Config
{
    public class DataGridChannelColorModel : ModelBase
    {
        public bool IsChecked { get; set; }

        /// <summary>
        /// Unlike the color properties, IsChecked and ChannelStatus call no change notification.
        /// </summary>
        public String ChannelStatus { get; set; }
        

        Color _foreColor;

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; this.OnPropertyChanged("ForeColor"); }
        }

        Color _backColor;

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; this.OnPropertyChanged("BackColor"); }
        }
    }
}
