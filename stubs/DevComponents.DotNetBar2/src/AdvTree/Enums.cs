// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.AdvTree
{
    public enum eTreeAction { Code, Mouse, Keyboard }

    public enum eSelectionStyle { HighlightCells, FullRowSelect }

    public enum eNodeExpandVisibility { Auto, Visible, Hidden }
}
