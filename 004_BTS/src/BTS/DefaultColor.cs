using System.Drawing;

namespace BTS
{
    /// <summary>
    /// The colours the grade pie of the capacity sort (ViewSort) gives its slices, in turn.
    /// </summary>
    public static class DefaultColor
    {
        public static readonly Color[] Colors = new Color[]
        {
            Color.Red, Color.Green, Color.Blue, Color.Orange, Color.Purple, Color.Teal,
            Color.Gold, Color.Brown, Color.DeepPink, Color.Olive, Color.Navy, Color.Maroon,
            Color.LimeGreen, Color.SteelBlue, Color.Gray, Color.DarkCyan,
        };
    }
}
