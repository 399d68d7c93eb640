/*
 * A dialog that lists the selected channels with one event text per channel: protection, reserved
 * pause, lock reason or preset reserve-time pause. The caller sets T, SysConfig and ListChl before
 * the form is shown. The Load handler reads them once to pick the title and columns and to build
 * one row per channel, so changing them after Load does not refresh the grid. Each mode has its
 * own helper that fills the event text, and protection mode also fills a log code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BTS.CurrentView.ChlView
{
    using MySql = Common.MySql;
    public partial class ShowProtectMulti : Form
    {
        /// <summary>
        /// Selects what the dialog reports. Only Protect keeps the log-code column; every other
        /// mode drops it.
        /// </summary>
        public enum type
        {
            Protect = 0,
            ReservePause,//保留暂停
            locking,
            ReservePausePreTime,//预设保留暂停原因
        }


        private type _t;
        public type T
        {
            get { return _t; }
            set { _t = value; }
        }

        /// <summary>
        /// Gives the display language for log texts and the hide-control-step setting used when
        /// parsing step programs.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// Gives one grid row per channel, in list order; an empty list leaves the grid with
        /// headers only.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();
        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public ShowProtectMulti()
        {
            InitializeComponent();

            this.Icon = ProgramImage.Icon;
        }

        /// <summary>
        /// Any mode other than the three named ones gets the protection title. The column headers
        /// are also replaced from resources, which overrides the designer text.
        /// </summary>
        private void RefreshLanguage()
        {
            if (_t == type.ReservePause)
            {
                this.Text = Resource.ReservePause;
            }
            else if (_t == type.locking)
            {
                this.Text = Resource.chlLock;
            }
            else if (_t == type.ReservePausePreTime)
            {
                this.Text = Resource.PresetReserveTimePause;
            }
            else
            {
                this.Text = Resource.protect;
            }

            this.index.Text = Resource.index;
            this.dev_id.Text = Resource.devID;
            this.unit_id.Text = Resource.unitID;
            this.chl_id.Text = Resource.chlID;
            this.log.Text = Resource.Event;
            this.log_code.Text = Resource.logCode;
        }

        private void ShowProtectMulti_Load(object sender, EventArgs e)
        {
            RefreshLanguage();

            int num = 1;

            // Stays true only while every channel seen so far has a DevType at or above
            // BTS7200_16ChSystem.
            bool isHideUnit = true;

            // The column is removed before any rows are added, so the five-cell items of the other
            // modes line up with the remaining columns.
            if (_t != type.Protect)
            {
                this.listViewDev.Columns.Remove(this.log_code);
            }

            string strLogCode = string.Empty;

            foreach (var chl in _listChl)
            {
                if (chl.DevType < DevType.BTS7200_16ChSystem)
                {
                    isHideUnit = false;
                }

                // Reset for each channel, so a helper that returns early leaves a blank event cell
                // instead of the previous channel's text.
                string strEvent = string.Empty;

                if (_t == type.ReservePause)
                {
                    GetReservePause(chl, ref strEvent);
                }
                else if (_t == type.locking)
                {
                    strEvent = chl.ChlLockReason;
                }
                else if (_t == type.ReservePausePreTime)
                {
                    GetReservePausePreTime(chl, ref strEvent);
                }
                else
                {
                    GetPrtInfo(chl, ref strLogCode, ref strEvent);
                }
                ListViewItem item;
                if (_t == type.Protect)
                {
                    // There are six cells because log_code sits between chl_id and log in the
                    // column order.
                    item = new ListViewItem(new string[] {
                    num.ToString(),
                    chl.DevID.ToString(),
                    chl.UnitIDDisplay.ToString(),
                    chl.ChlIDDisplay.ToString(),
                    strLogCode,
                    strEvent});
                }
                else
                {
                    item = new ListViewItem(new string[] {
                    num.ToString(),
                    chl.DevID.ToString(),
                    chl.UnitIDDisplay.ToString(),
                    chl.ChlIDDisplay.ToString(),
                    strEvent});
                }

                this.listViewDev.Items.Add(item);

                num++;

                // Setting the width to zero hides the unit column but keeps it, so the cell order
                // still matches the columns.
                if (isHideUnit)
                {
                    this.listViewDev.Columns[this.unit_id.Index].Width = 0;
                }
            }
        }

        /// <summary>
        /// A Cycle or Loop channel with a positive timeout gets pause-start, timeout and elapsed
        /// text. Every other case falls through to the reserved cycle and step.
        /// </summary>
        private void GetReservePause(Channel chl, ref string strEvent)
        {
            if (chl.WorkTypee == WorkType.type.Cycle || chl.WorkTypee == WorkType.type.Loop)
            {
                if (chl.ReservePauseTimeOut > 0)
                {
                    if (chl.Dev != null && chl.Dev.EnableFreeTime)
                    {
                        // Here ReservePauseTime is treated as seconds since 1970. The epoch is
                        // taken in local time, the seconds are added, and the current zone offset
                        // in hours is subtracted. The elapsed time is passed on as milliseconds.
                        DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                        DateTime dtNew = dt.AddSeconds(chl.ReservePauseTime);
                        dtNew = dtNew.AddHours(-ValueValidate.GetCurrTimeZone());
                        TimeSpan ts = DateTime.Now - dtNew;
                        var diff = ts.TotalMilliseconds;

                        strEvent = string.Format("{0}:{1},{2}:{3},{4}:{5}",
                            Resource.pauseTime,
                            dtNew.ToString("yyyy:MM:dd HH:mm:ss"),
                            Resource.reservePauseTimeOut,
                            SystemUnit.SetTimeDispaly(chl.ReservePauseTimeOut, false, true),
                            Resource.pauseTimeExist,
                            SystemUnit.SetTimeDispaly(diff, false, true)
                            );
                        return;
                    }

                    // Without free time, ReservePauseTime is the elapsed pause in milliseconds.
                    // For example, 60000 gives a start 60 seconds before now, and the same 60000
                    // is shown as the elapsed time.
                    DateTime now = DateTime.Now;
                    var dtPause = now.AddMilliseconds(-chl.ReservePauseTime);

                    strEvent = string.Format("{0}:{1},{2}:{3},{4}:{5}",
                        Resource.pauseTime,
                        dtPause.ToString("yyyy:MM:dd HH:mm:ss"),
                        Resource.reservePauseTimeOut,
                        SystemUnit.SetTimeDispaly(chl.ReservePauseTimeOut, false, true),
                        Resource.pauseTimeExist,
                        SystemUnit.SetTimeDispaly(chl.ReservePauseTime, false, true)
                        );
                    return;
                }
            }

            // A non-cycle work type or a timeout of zero or less ends up here and reports where
            // the pause is reserved.
            ReservePause.ReservePauseStepOrCycle item = new ReservePause.ReservePauseStepOrCycle();
            item.StepID = chl.ReservePauseStep;
            item.CycleID = chl.ReservePauseCycle;

            strEvent = string.Format("{0}:{1},{2}:{3}",
                Resource.ReservePauseCycleID,
                item.CycleIDDisplay,
                Resource.ReservePauseStepID,
                item.StepIDStr
                );
        }

        /// <summary>
        /// Loads the channel's step program from the database and parses it into a Step list. It
        /// then reports the preset reserve-time pause of the running step.
        /// </summary>
        private void GetReservePausePreTime(Channel chl, ref string strEvent)
        {
            try
            {
                var dtSql = MySql.GetStepInfo(chl);
                var stsList = new Step();
                Proto.ProtoStep.StepFromProto(dtSql, chl.ChgCurrRange, chl.DevType, stsList, _sysConfig.sysSet.HideCtrlStepID);
                // StepID is 1-based, so StepID 3 reads ListStep[2]. StepID 0 or one past the list
                // leaves the event text empty.
                var pos = (int)chl.StepID - 1;
                if (pos < 0 || pos >= stsList.ListStep.Count)
                {
                    return;
                }
                var sts = stsList.ListStep[pos];

                if (string.IsNullOrWhiteSpace(sts.Prt.PresetReserveTimePause))
                {
                    return;
                }

                strEvent = string.Format(ResourceN.PresetReserveTimePauseTip,
                    sts.StepID,
                    StepType.Text(sts.StepTypee),
                    SystemUnit.ToDisplayValueStr(sts.Prt.PresetReserveTimePause, Common.Unit.UnitIndex.时间, 1000f, true));

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Devices at or above BTS7200_16ChSystem look up DicLogsPlus with PrtValue. Older ones
        /// look up DicLogs with the energy, voltage and scaled current.
        /// </summary>
        private void GetPrtInfo(Channel chl, ref string strLogCode, ref string strEvent)
        {
            uint logCode = chl.PrtCode;

            if (chl.DevType >= DevType.BTS7200_16ChSystem)
            {
                if (DevLog.GetInstance().DicLogsPlus.ContainsKey(logCode))
                {
                    strEvent = DevLog.GetInstance().DicLogsPlus[logCode].Text(logCode,
                        _sysConfig.Language,
                        chl.PrtValue);
                }
                else
                {
                    strEvent = string.Format("{0}：{1}", Resource.undefineLog, logCode);
                }

                // The newer devices show the code in decimal and the older ones as 8-digit hex;
                // for example, 26 shows as "26" or as "0x0000001A".
                strLogCode = string.Format("{0}", logCode);
            }
            else
            {
                if (DevLog.GetInstance().DicLogs.ContainsKey(logCode))
                {
                    // The raw current is divided by the scale for the step's current range and
                    // device type before it is formatted.
                    var catScaling = Unit.GetCurrScale(chl.CurrStepRange, chl.DevType);
                    strEvent = DevLog.GetInstance().DicLogs[logCode].Text(logCode,
                        _sysConfig.Language,
                        chl.CEng,
                        chl.DEng,
                        chl.Volt,
                        chl.Curr / catScaling,true);
                }
                else
                {
                    // An unknown code still yields a row: the undefined-log text followed by the
                    // code in hex.
                    strEvent = string.Format("{0}：0x{1:X}", Resource.undefineLog, logCode);
                }

                strLogCode = string.Format("0x{0:X8}", logCode);
            }
        }

    }
}
