namespace AutoLine
{
    using System.Collections.Generic;
    using Common;

    /// <summary>
    /// The engine's events to the line window (MiniCell): their argument types and delegates,
    /// written from where the engine raises them and the window attaches to them.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// A message the window shows as a popup (SendPopupTip): its text, how many seconds it
        /// stays, and whether it is shown as a dialog.
        /// </summary>
        public class EventPopupTip : System.EventArgs
        {
            public string Msg { get; set; }

            public int Time { get; set; }

            public bool IsShowDlg { get; set; }
        }

        /// <summary>
        /// A fixture's PLC status changed (raised per fixture number).
        /// </summary>
        public class EventPlcStatusChanged : System.EventArgs
        {
            public EventPlcStatusChanged(int fixID)
            {
                FixID = fixID;
            }

            public int FixID { get; set; }
        }

        /// <summary>
        /// A fixture stayed too long in a stage: the fixture and the stage's text.
        /// </summary>
        public class EventTimeOut : System.EventArgs
        {
            public int FixID { get; set; }

            public string AutoLineStatus { get; set; }
        }

        /// <summary>
        /// Outcome of starting a fixture: success, the error text, and the device it was started on
        /// (0 when none).
        /// </summary>
        public class EventStartResult : System.EventArgs
        {
            public int FixID { get; set; }

            public bool Success { get; set; }

            public string ErrCode { get; set; }

            public int DevID { get; set; }
        }

        /// <summary>
        /// A fixture's finished-test result: whether the whole tray is NG and each channel's
        /// result (a copy of FixtureStatus.Result).
        /// </summary>
        public class EventTestResult : System.EventArgs
        {
            public EventTestResult()
            {
                ListResult = new List<int>();
            }

            public int FixID { get; set; }

            public bool AllNG { get; set; }

            public List<int> ListResult { get; private set; }
        }

        public delegate void PlcStatusChangedEventHandle(object sender, EventPlcStatusChanged e);

        public delegate void TestResultEventHandle(object sender, EventTestResult e);

        public delegate void StartResultEventHandle(object sender, EventStartResult e);

        public delegate void StatusTimeOutEventHandle(object sender, EventTimeOut e);

        /// <summary>
        /// The window's popup (MainThread), called with the engine as sender.
        /// </summary>
        public delegate void Delegate_autoLine_PopupTip(object sender, EventPopupTip e);

        /// <summary>
        /// Barcodes of a tray that were already tested (PreventTypeEvent): the start mode, the
        /// repeated barcodes and the fixture.
        /// </summary>
        public delegate void PreventTypeDelegate(SystemSet.StartMode mode, List<RepeatBarcodeInfo> ReptBarcode, FixtureStatus fix);

        /// <summary>
        /// The window asks for the user's login before the fixture goes on.
        /// </summary>
        public delegate void AutoLineLoginUserDelegate(FixtureStatus fix);

        /// <summary>
        /// The window shows the fixture's abnormal state.
        /// </summary>
        public delegate void AbnormalHintsDelegate(FixtureStatus fix);

        /// <summary>
        /// The window shows the fixture's check window.
        /// </summary>
        public delegate void AutoLineCheckWndDelegate(FixtureStatus fix);

        /// <summary>
        /// The window shows the fixture's tray-code window for the start mode.
        /// </summary>
        public delegate void AutoLineTrayCodeWndDelegate(SystemSet.StartMode mode, FixtureStatus fix);

        /// <summary>
        /// A device went offline: the alarm text.
        /// </summary>
        public delegate void AutoLineDevOfflineAlarmDelegate(string strInfo);

        /// <summary>
        /// The window shows the calibration window.
        /// </summary>
        public delegate void NotifyShowCaliWindow();

        /// <summary>
        /// The window lets the user choose a step (XML) file for the fixture. No part of the
        /// engine calls it; its parameter is the fixture, as with the other fixture windows.
        /// </summary>
        public delegate void SelectFileWnd(FixtureStatus fix);

        /// <summary>
        /// Runs RunNoticeOutputTray for a fixture off the caller's thread.
        /// </summary>
        public delegate void NoticeOutputTrayDelegate(FixtureStatus fix);

        /// <summary>
        /// Raised when the fixture's tray code has to be entered in the window.
        /// </summary>
        public event AutoLineTrayCodeWndDelegate AutoLineTrayCodeWnd;
    }
}
