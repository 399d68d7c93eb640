using System;
using System.IO;
using Common;

namespace AutoLine
{
    /// <summary>
    /// Step-file naming, per-step voltage tracking, the logistics take-tray notice and the
    /// TJ_Space/KX result sheet: members the engine files (AutoLine.1x-3x) call and no file
    /// declares, written from their callers and the siblings beside them.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Name of a step file the engine builds from the dispatcher's settings:
        /// "FC-WX-{working steps}-{battery type}-{yyMMdd}.xml" for the pretest step, with "-T"
        /// before the extension for the test step. nEndIndex is the End step's index, that is the
        /// number of working steps. False (the caller then uses its dated fallback) when the
        /// battery type is empty or cannot stand in a file name.
        /// </summary>
        public bool SetStepName(FixtureStatus fix, int nEndIndex, string strRemark, bool bPretest, out string strFileName)
        {
            strFileName = string.Empty;
            if (string.IsNullOrWhiteSpace(strRemark) || strRemark.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                LogFile.LogHit(string.Format("夹具{0}工步文件名中的电池型号无效:[{1}]", fix.FixtureID, strRemark));
                return false;
            }
            DateTime now = DateTime.Now;
            strFileName = string.Format("FC-WX-{0}-{1}-{2:00}{3:00}{4:00}{5}.xml",
                nEndIndex, strRemark.Trim(), now.Year - 2000, now.Month, now.Day, bPretest ? "" : "-T");
            return true;
        }

        /// <summary>
        /// Takes one record into the voltage extremes of the step being read (volt: its highest
        /// and lowest voltage). The record's original step (ctrl), work type, the cell's NG flag and
        /// its added initial capacity are what the caller read beside the voltage; the extremes
        /// depend on the voltage alone.
        /// </summary>
        public void SetSingleStepVol(FixtureStatus fix, ref StepVolt volt, uint ctrl, int nVolt, int workType, bool isNgCell, double initCap)
        {
            if (volt == null)
            {
                volt = new StepVolt();
                volt.MaxVol = int.MinValue;
                volt.MinVol = int.MaxValue;
            }
            if (nVolt > volt.MaxVol)
            {
                volt.MaxVol = nVolt;
            }
            if (nVolt < volt.MinVol)
            {
                volt.MinVol = nVolt;
            }
        }

        /// <summary>
        /// SendDplGetTray stage: the tray's test is reported finished at the fixture's location,
        /// so logistics takes the tray (the L48 lines through their own service). GetTraySuccess
        /// is set when the service took the notice; until then the caller repeats it.
        /// </summary>
        public void RunProSendDplGetTray(FixtureStatus fix)
        {
            try
            {
                if (!Config.DictFixtureLocation.ContainsKey(fix.FixtureID))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Export, Common.Resource.Resource.FTSLocat0Send21);
                    return;
                }
                LocationRequestInfo locatInfo = Config.DictFixtureLocation[fix.FixtureID];
                bool bOk = _config.IsL48
                    ? TestOperateFinished_L48(fix.FixtureID, locatInfo)
                    : TestOperateFinished(fix.FixtureID, locatInfo);
                fix.GetTraySuccess = bOk;
                if (!bOk)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.DPT, string.Format("夹具{0}通知物流取盘失败", fix.FixtureID));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("RunProSendDplGetTray:" + ex.ToString());
            }
        }

        /// <summary>
        /// TJ_Space and KX lines: the result sheet (one row per started channel, each judged item
        /// with its value and OK/NG) is the one the TMH lines write; their export sits beside it in
        /// the same chain (result data after the backup, before the BTS judgement).
        /// </summary>
        private bool ExportKXResultData(FixtureStatus fix)
        {
            return ExportTMHResultData(fix);
        }

        /// <summary>
        /// Pressure-control parameters of the pressure-deviation lines (N2 pressure deviation,
        /// ElraVex, PRIRALOR, Charge, EnergyStorage), from their settings: the control wait time,
        /// the forced deviation of the press and the delay before the high press opens. A setting
        /// left empty keeps 0 and is named in the returned message (the last one missing); a
        /// malformed number throws, as for the other lines' settings.
        /// </summary>
        public string CheckPressCtrlStepConfig(ref uint nCtrlWaitTime, ref double dPreDeviation, ref double dPressPrtDelayTime)
        {
            string err = string.Empty;
            if (!string.IsNullOrWhiteSpace(_config.CtrlWaitTime))
            {
                nCtrlWaitTime = uint.Parse(_config.CtrlWaitTime);
            }
            else
            {
                err = Common.Resource.Resource.IFactory0Send100;
            }

            if (!string.IsNullOrWhiteSpace(_config.CtrlDeviation))
            {
                dPreDeviation = double.Parse(_config.CtrlDeviation);
            }
            else
            {
                err = "压合同步强制偏置未设置";
            }

            if (!string.IsNullOrWhiteSpace(_config.PressPrtDelayTime))
            {
                dPressPrtDelayTime = double.Parse(_config.PressPrtDelayTime);
            }
            else
            {
                err = "液压合高打开延迟未设置";
            }
            return err;
        }
    }
}
