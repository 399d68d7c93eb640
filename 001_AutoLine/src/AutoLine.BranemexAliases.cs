using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Common.Log;
using Network;

namespace AutoLine
{
    /// <summary>
    /// Members the engine files AutoLine.5x-8x, AutoLine_*.cs, AutoLine112 and the other unnumbered
    /// files call but no file declared, written from their callers.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// The status text shown for a WX pretest status (AutoLine.OnPlcDataDispatch: chl.AutoLineStatus). No file
        /// names the statuses, so the text is the value's own name, which is its number.
        /// </summary>
        private string WxStatusTypeToString(WxStatusType status)
        {
            return status.ToString();
        }

        #region JMYW / HLNY / HNSS dispatch (WCF start orders)
        // The BRANEMEX_fn* members (AutoLine.BranemexWcf) are the one body of this flow: they keep the start
        // orders in m_dicStartTestInfo, saved to "JMYW_StartTestInfo.config" (m_strPathFile,
        // AutoLine.ConstructorAndFields), and the results in m_dicFinishTestInfo. Nothing calls them under their
        // own name; the JMYW, HLNY and HNSS start modes call the flow under these names, so each
        // hands on to its BRANEMEX step.

        /// <summary>
        /// Reloads the saved start orders at start-up (吉马打码产线 mode).
        /// </summary>
        void JMYW_fnLoadStartTestInfo()
        {
            BRANEMEX_fnLoadStartTestInfo();
        }

        /// <summary>
        /// Reloads the saved start orders at start-up (滑梯牛眼 mode).
        /// </summary>
        void HLNY_fnLoadStartTestInfo()
        {
            BRANEMEX_fnLoadStartTestInfo();
        }

        /// <summary>
        /// Blanks the barcodes of the channels the start orders do not mark Good (JM_燕王_双线程).
        /// </summary>
        public void JMYW_fnStartingChl(FixtureStatus fix)
        {
            BRANEMEX_fnStartingChl(fix);
        }

        /// <summary>
        /// Blanks the barcodes of the channels the start orders do not mark Good (HL_华莱_三线程).
        /// </summary>
        public void HLNY_fnStartingChl(FixtureStatus fix)
        {
            BRANEMEX_fnStartingChl(fix);
        }

        /// <summary>
        /// Exports the tray's channel data and stores each channel's result (JMYW mode).
        /// </summary>
        public void JMYW_fnExportDataChl(FixtureStatus fix)
        {
            BRANEMEX_fnExportDataChl(fix);
        }

        /// <summary>
        /// Exports the tray's channel data and stores each channel's result (HLNY mode).
        /// </summary>
        public void HLNY_fnExportDataChl(FixtureStatus fix)
        {
            BRANEMEX_fnExportDataChl(fix);
        }

        /// <summary>
        /// Exports the tray's channel data and stores each channel's result (HNSS mode).
        /// </summary>
        public void HNSS_fnExportDataChl(FixtureStatus fix)
        {
            BRANEMEX_fnExportDataChl(fix);
        }

        /// <summary>
        /// Lists the stored channel results in fix.ListTestResult (JY2020UPSHanWha).
        /// </summary>
        public void JMYW_fnGetResultInfo(FixtureStatus fix)
        {
            BRANEMEX_fnGetResultInfo(fix);
        }

        /// <summary>
        /// Lists the stored channel results in fix.ListTestResult (Hunan_Smart).
        /// </summary>
        public void HLNY_fnGetResultInfo(FixtureStatus fix)
        {
            BRANEMEX_fnGetResultInfo(fix);
        }

        /// <summary>
        /// Lists the stored channel results in fix.ListTestResult (KeNiu_ZhongYi).
        /// </summary>
        public void HNSS_fnGetResultInfo(FixtureStatus fix)
        {
            BRANEMEX_fnGetResultInfo(fix);
        }
        #endregion

        #region XWD112 / MELVOFEN112
        // The XWD112 and MELVOFEN112 members are one customer's line under two names: the bodies
        // that nobody calls by name (MELVOFEN112SendResultToSQL, JudgeMELVOFEN112ResultIsNG,
        // CompressXWD112Data_D) are the ones the callers reach under the other name.

        /// <summary>
        /// Writes the tray's results back to the line database (Start_FDXWD112).
        /// </summary>
        private void XWD112SendResultToSQL(FixtureStatus fix)
        {
            MELVOFEN112SendResultToSQL(fix);
        }

        /// <summary>
        /// Checks the formation results of a capacity tray; false keeps the tray from starting
        /// (BDR_博电).
        /// </summary>
        private bool JudgeXWD112ResultIsNG(FixtureStatus fix)
        {
            return JudgeMELVOFEN112ResultIsNG(fix);
        }

        /// <summary>
        /// Compresses the formation and the grading backup folders (MELVOFEN112).
        /// </summary>
        private void CompressMELVOFEN112Data_D(int nTimeInterval)
        {
            CompressXWD112Data_D(nTimeInterval);
        }
        #endregion

        /// <summary>
        /// Writes the tray's channel results ("r1,r2,...") and its test time to the STF table of
        /// the dispatch database (Start_Mini1200), as WriteBackRsultToDB does for one tray in the
        /// FTW modes. The tray code is fetched from dispatch when the fixture has none.
        /// </summary>
        private void STFSendResultToSQL(FixtureStatus fix)
        {
            if (fix.Result.Length == 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send26);
                SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                return;
            }
            string result = string.Join(",", fix.Result.Select(r => r.ToString()).ToArray());
            if (string.IsNullOrWhiteSpace(fix.TrayCode) && !_iFactory.GetTrayBarcodeFromDispatch(fix, false, false))
            {
                fix.Errorr = string.Format($"回写化成结果,到调度数据库失败，原因：从调度通过夹具号得到托盘号失败");
                SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                return;
            }
            UpdteStfResult(fix.TrayCode, result, fix);
            UpdteStfTestTime(fix.TrayCode, fix);
        }

        /// <summary>
        /// The fixture a WX storage cell is mapped to (DicFixMapCellNew: fixture id -> cell), or -1
        /// when no fixture maps to it.
        /// </summary>
        private int GetFixMapID(string strCell)
        {
            if (_config.DicFixMapCellNew != null)
            {
                foreach (KeyValuePair<int, string> kv in _config.DicFixMapCellNew)
                {
                    if (kv.Value == strCell)
                    {
                        return kv.Key;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// The number of the fixture's channels in protection (work type Formation or
        /// Preset_Formation) or stopped (UnUseFormation), counted as the export watch in
        /// AutoLine.StartRespWarning counts them; channels not found are not counted.
        /// </summary>
        private int GetChlProtectAndStopCount(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            int nCount = 0;
            foreach (FixtureConfig chlCfg in listFixtureConfig)
            {
                Channel chl = LookForChl(fix.FixtureID, chlCfg, false);
                if (chl == null)
                {
                    continue;
                }
                if (chl.WorkTypee == WorkType.type.Formation || chl.WorkTypee == WorkType.type.Preset_Formation
                    || chl.WorkTypee == WorkType.type.UnUseFormation)
                {
                    nCount++;
                }
            }
            return nCount;
        }

        /// <summary>
        /// The IP of the mid-level machine a fixture's device hangs on (the device's IP, as the
        /// calibration task of AutoLine.Cali3PTLeakRate records it in strDevIP), or empty when the device is not
        /// known; CheckCanStartCali compares it with the running calibration tasks.
        /// </summary>
        private string GetWXDevIP(int fixtureID)
        {
            int nDevNo = ((fixtureID - 1) / Config.FixCountEachDev) + 1;
            Device dev = Client.LookForDev(DeviceType, (byte)nDevNo);
            if (dev == null)
            {
                return string.Empty;
            }
            return dev.IP;
        }

        /// <summary>
        /// Asks the MES for the tray's locked channels before an M2 start (GetChannelStatus marks
        /// them mesLocked and records them for the fixture). False when the request did not
        /// succeed; GetChannelStatus has then put the reason on the fixture.
        /// </summary>
        private bool ChannelStatusFromMes(FixtureStatus fix)
        {
            List<int> listLockChlNo = new List<int>();
            fix.GetMesChannelStatusIsOK = false;
            GetChannelStatus(fix, ref listLockChlNo);
            return fix.GetMesChannelStatusIsOK;
        }

        /// <summary>
        /// Makes sure the test's data folder (DefaultFormPath + the fixture's formation name)
        /// exists before the export writes its Cell-NNN.DBF files into it. A failure is logged; the
        /// export then reports the file it cannot write.
        /// </summary>
        private void CreateTestNameDir(FixtureStatus fix)
        {
            try
            {
                string strDir = string.Concat(DefaultFormPath, fix.FormationName);
                if (!Directory.Exists(strDir))
                {
                    Directory.CreateDirectory(strDir);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CreateTestNameDir:" + ex.ToString());
            }
        }

        /// <summary>
        /// 重设化成名: gives the fixture a new formation (test) name once its step is loaded, as
        /// the logistics engine's ResetFormationName (002 CheckCanStart) does:
        /// formation-of-the-step - computer id + fixture - YYMMDD - index of the start that day
        /// (e.g. "F-PC3-240305-2", "R" added for a retest). A name whose data folder exists
        /// already takes the next index; the folder is created, and the name, the start time and
        /// the index are saved for the fixture (FormationName{id} is what a restart reads back).
        /// </summary>
        private void ResetFormationName(FixtureStatus fix)
        {
            // Only the calendar day counts: the first start of a new day begins again at 1.
            if (DateTime.Now.Year == fix.LastStartDate.Year && DateTime.Now.Month == fix.LastStartDate.Month && DateTime.Now.Day == fix.LastStartDate.Day)
            {
                fix.LastStartIndex++;
            }
            else
            {
                fix.LastStartIndex = 1;
            }

            while (true)
            {
                fix.FormationName = string.Format("{0}-{1}{2}-{3}{4:00}{5:00}-{6}",
                   Step.GetFormationByStepName(fix.Step.StepFileName),
                   ComputerName.GetAtlComID(false),
                   fix.FixtureID,
                   DateTime.Now.Year - 2000,
                   DateTime.Now.Month,
                   DateTime.Now.Day,
                   fix.LastStartIndex);
                if (fix.Retest)
                {
                    fix.FormationName += "R";
                }
                string dir = DefaultFormPath + fix.FormationName;
                if (!Directory.Exists(dir))
                {
                    DirectoryInfo dirinfo = new DirectoryInfo(dir);
                    dirinfo.Create();
                    if (Directory.Exists(dir))
                    {
                        SendTip(fix.FixtureID, Leaver.Tip, string.Format(Common.Resource.Resource1.Thread1Send5, dir));
                        break;
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource1.FormationNameCreateFailed, dir));
                    }
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Warn, string.Format(Common.Resource.Resource1.Thread1Send6, dir));
                    fix.LastStartIndex++;
                }
            }

            fix.LastStartDate = DateTime.Now;
            WriteIni(string.Format("FormationName{0}", fix.FixtureID), fix.FormationName);
            WriteIni(string.Format("LastStartTime{0}", fix.FixtureID), fix.LastStartDate.ToString());
            WriteIni(string.Format("LastStartIndex{0}", fix.FixtureID), fix.LastStartIndex.ToString());

            fix.Step.TestName = fix.FormationName;
        }
    }
}
