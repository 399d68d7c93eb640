using Common.Cail;

namespace NwCaliUI.TaskPage
{
    /// <summary>
    /// One auto-line calibration task of the window: the fixture's task as the line handed it over
    /// (AutoLineInfo) and its run (AutoWnd), which keeps its result after it has ended until the
    /// line releases the task.
    /// </summary>
    public class DorveMexTaskPage
    {
        public DorveMexTaskPage(AutoLineInfo info, AutoCaliRun autoWnd)
        {
            Info = info;
            AutoWnd = autoWnd;
        }

        public int FixID
        {
            get { return Info.FixID; }
        }

        public AutoLineInfo Info { get; private set; }

        public AutoCaliRun AutoWnd { get; private set; }
    }
}
