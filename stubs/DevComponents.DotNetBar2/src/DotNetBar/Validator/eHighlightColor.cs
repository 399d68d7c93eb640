// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.DotNetBar.Validator
{
    public enum eHighlightColor { None, Blue }
}
