// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.DotNetBar
{
    /// <summary>The menu and close boxes at the end of a SuperTabControl's tab strip.</summary>
    public class SuperTabControlBox : BaseItem
    {
        internal SuperTabControlBox()
        {
        }

        public BaseItem MenuBox { get; } = new BaseItem();

        public BaseItem CloseBox { get; } = new BaseItem();
    }
}
