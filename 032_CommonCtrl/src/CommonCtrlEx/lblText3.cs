using CommonCtrl;

namespace CommonCtrlEx
{
    /// <summary>
    /// The cell editor of a step with three values (numbers only: it has no variable picker).
    /// </summary>
    public class lblText3 : lblTextBase
    {
    }
}
