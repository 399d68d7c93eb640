// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>The settings of a button of an input control (the drop-down button ...).</summary>
    public class InputButtonSettings
    {
        internal InputButtonSettings()
        {
        }

        public bool Visible { get; set; }

        public eShortcut Shortcut { get; set; }
    }
}
