using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// The window that tells the fire alarm's connection was lost; MiniCell keeps one.
    /// </summary>
    public class FireAlarmDropConnection : Form
    {
        public FireAlarmDropConnection()
        {
            Text = "Fire alarm connection lost";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
