using System;

namespace WpfBTS.ChlView
{
    /// <summary>
    /// An event of one channel panel: what happened (MsgType) and what it carries (SrcObj: the
    /// panel's view model, a refresh cycle, a NetEvent, a NetEventResetStep ...).
    /// </summary>
    public class ChlViewPanelEvent : EventArgs
    {
        public enum type
        {
            NONE,
            INITVIEW,
            TIMERREFRESH,
            DISPLAYTYPECHANGED,
            CHLDISPLAYSETTING,
            DEVCHANGED,
            UPDATECHLMAP,
            UPDATEPARALL,
            UPDATETEMPBOXMAP,
            SPECIALCONTINUE,
            STARTTESTID,
            REFRESHSKIN,
            RESETSTEPRESULT,
            RefreshChlView,
            UpdateStatusIcon
        }

        public ChlViewPanelEvent(type t, object obj)
        {
            MsgType = t;
            SrcObj = obj;
        }

        public type MsgType { get; set; }

        public object SrcObj { get; set; }
    }
}
