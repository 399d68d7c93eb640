/*
 * Bindable model for a channel status: its ChlColor type, display name, and foreground and
 * background colors. These colors are System.Drawing.Color, not the WPF Color used by the grid
 * models.
 */
using System;
using Common;
using Infrastructure.Core;

namespace WpfCommon.Models
{
    public class StatusColorModel : ModelBase
    {
        private ChlColor.type _statusType;

        /// <summary>
        /// Unlike the other properties, setting StatusType raises no change notification.
        /// </summary>
        public ChlColor.type StatusType
        {
            get { return _statusType; }
            set { _statusType = value; }
        }

        private String _statusName;

        public String StatusName
        {
            get { return _statusName; }
            set { _statusName = value;  OnPropertyChanged("StatusName"); }
        }

        private System.Drawing.Color _backColor;
        public System.Drawing.Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value;  OnPropertyChanged("BackColor"); }
        }

        private System.Drawing.Color _foreColor;

        public System.Drawing.Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; OnPropertyChanged("ForeColor"); }
        }
    }
}
