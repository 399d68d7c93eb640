// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.AdvTree
{
    public enum eTreeAction { Code, Mouse, Keyboard, Expand, Collapse }

    public enum eSelectionStyle { HighlightCells, FullRowSelect, NodeMarker }

    public enum eNodeExpandVisibility { Auto, Visible, Hidden }
}
