using System.Collections.Generic;

namespace WpfCommon.Models
{
    /// <summary>
    /// One row of a channel's hover tip: its name (channel ID, remark, lock reason ...), its value
    /// and the styles the row is drawn with (ToolTipStyleConverter picks them by key).
    /// </summary>
    public class ToolTipItemModel
    {
        public ToolTipItemModel(string title, string text)
        {
            Title = title;
            Text = text;
        }

        public string Title { get; set; }

        public string Text { get; set; }

        public Dictionary<ToolTipStyleType, object> DicToolTipStyle { get; } = new Dictionary<ToolTipStyleType, object>();

        /// <summary>
        /// Sets the row's style of this kind (a later call for the same kind replaces it).
        /// </summary>
        public void AddToolTipStyle(ToolTipStyleType styleType, object value)
        {
            DicToolTipStyle[styleType] = value;
        }
    }
}
