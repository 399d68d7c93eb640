/*
 * Lists the tasks of a CaliTaskManager in a details ListView. RefreshTasks rebuilds every row from
 * GetAllTask on each call: fixture, mid-level machine IP, device ID, comma-joined channels, status
 * and creation time.
 */
using System.Windows.Forms;
using NwCali.BaseManager;
using NwCali.ClientConn;

namespace NwCali
{
    /// <summary>
    /// The window of the calibration tasks: one row per fixture with its mid-level machine, device,
    /// channels and status.
    /// </summary>
    public class NwCaliWnd : Form
    {
        private readonly CaliTaskManager _tasks;
        private readonly ListView _list;

        public NwCaliWnd(CaliTaskManager tasks)
        {
            _tasks = tasks;
            Text = "Calibration tasks";
            Width = 560;
            Height = 320;
            _list = new ListView();
            _list.Dock = DockStyle.Fill;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.Columns.Add("Fixture", 70);
            _list.Columns.Add("Mid IP", 120);
            _list.Columns.Add("Device", 60);
            _list.Columns.Add("Channels", 140);
            _list.Columns.Add("Status", 80);
            _list.Columns.Add("Since", 80);
            Controls.Add(_list);
        }

        public void RefreshTasks()
        {
            // Redrawing is held off while all rows are cleared and refilled; the call touches the
            // control, so it must run on the window's thread.
            _list.BeginUpdate();
            _list.Items.Clear();
            foreach (CaliDevComposition comp in _tasks.GetAllTask())
            {
                ListViewItem item = new ListViewItem(comp.FixtureID.ToString());
                item.SubItems.Add(comp.MidIP);
                item.SubItems.Add(comp.DevID.ToString());
                item.SubItems.Add(string.Join(",", comp.ListChl));
                item.SubItems.Add(comp.Status.ToString());
                // Only the time of day is shown, without the date.
                item.SubItems.Add(comp.CreateTime.ToString("HH:mm:ss"));
                _list.Items.Add(item);
            }
            _list.EndUpdate();
        }
    }
}
