using System.Collections.Generic;

namespace WpfCommon.Models
{
    /// <summary>
    /// The content of a channel's hover tip: its rows, in the order they are shown.
    /// </summary>
    public class ToolTipModel
    {
        public List<ToolTipItemModel> ListText { get; } = new List<ToolTipItemModel>();
    }
}
