using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// The auto line's alarm window, which MiniCell creates when it starts.
    /// </summary>
    public class ShowAlarm : Form
    {
        public ShowAlarm()
        {
            Text = "Alarm";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
