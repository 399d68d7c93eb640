// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.DotNetBar
{
    /// <summary>A button item that drops down a colour picker.</summary>
    public class ColorPickerDropDown : ButtonItem
    {
    }
}
