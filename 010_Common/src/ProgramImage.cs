using System.Drawing;

namespace Common
{
    /// <summary>
    /// The icon and image of the running program, set by its Main and used by its windows.
    /// </summary>
    public static class ProgramImage
    {
        public static Icon Icon { get; set; }

        public static Image Image { get; set; }
    }
}
