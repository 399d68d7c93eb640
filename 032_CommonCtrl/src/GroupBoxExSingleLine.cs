using NWControl;

namespace CommonCtrl
{
    /// <summary>
    /// 单行框: the caption followed by one line, as NwGroupBoxSingleLine draws it.
    /// </summary>
    public class GroupBoxExSingleLine : NwGroupBoxSingleLine
    {
    }
}
