using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// Temperature follow of a step: the sections (TempFlowItem) the temperature chamber follows.
    /// </summary>
    public class TempFlow
    {
        List<TempFlowItem> _listItem = new List<TempFlowItem>();

        public List<TempFlowItem> ListItem
        {
            get { return _listItem; }
            set { _listItem = value ?? new List<TempFlowItem>(); }
        }

        public override string ToString()
        {
            return string.Join(";", _listItem.Select(i => i.ToString()));
        }
    }
}
