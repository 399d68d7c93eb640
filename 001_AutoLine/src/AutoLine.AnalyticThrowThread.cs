using System;
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    /// <summary>
    /// Timer-loop members of the engine (AutoLine.2x-3x callers) that no file declares, written
    /// from their callers and the siblings beside them: the 10PPM fixture pressure, the
    /// PRIRALOR leak-rate channels, and the analytic-throw (upload) stage's threads.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Raw pressure of a 10PPM fixture, as the TSC fixtures report it: the low 32 bits of its
        /// first channel's first aux channel (CEng). 0 while that channel or its aux is offline.
        /// </summary>
        public double Get10PPMTestPress(int nFixID)
        {
            List<FixtureConfig> listCfg = Config.GetChlConfig(nFixID - 1);
            if (listCfg == null || listCfg.Count == 0)
            {
                return 0;
            }
            ushort devid = GetZwjDevID(nFixID, listCfg[0].DevID);
            Channel chl = Client.LookForChl(DeviceType, devid, listCfg[0].UnitID, listCfg[0].ChlID);
            if (chl == null || !chl.IsOnline || !chl.IsAuxOnline || chl.ListAuxChl.Count <= 0)
            {
                return 0;
            }
            return (int)((long)chl.ListAuxChl[0].CEng & 0xFFFFFFFF);
        }

        /// <summary>
        /// PRIRALOR leak-rate line: its fixtures sit on their devices as the AH_LS ones do (two
        /// fixture numbers per fixture), so the channels are found the same way.
        /// </summary>
        private List<Channel> GetPRIRALORFixToChls(FixtureStatus fix)
        {
            return GetAHLSFixToChls(fix);
        }

        /// <summary>
        /// Whether the fixture may start an upload (analytic throw) thread now, and how many
        /// threads the stage may use (thCount): the export's thread count (ExportThreadCnt, 1 to
        /// 20), and for ATL and WX lines the fixture must be among the earliest in the export
        /// queue (ExportPriority), as for the export itself.
        /// </summary>
        private bool InitThrowThread(FixtureStatus fix, ref int thCount)
        {
            if (!int.TryParse(_config.ExportThreadCnt, out thCount) || thCount <= 0)
            {
                thCount = 1;
            }
            thCount = thCount > 20 ? 20 : thCount;
            if (SystemSet.IsAtl(StartModee) || SystemSet.IsWX(StartModee))
            {
                return ExportPriority(fix, thCount);
            }
            return true;
        }

        /// <summary>
        /// Thread body of the analytic-throw stage: the tray's data is parsed and uploaded once
        /// (RunAnalyticThrow); Throwing is cleared however the thread ends.
        /// </summary>
        public void AnalyticThrowDataThread(object objFix)
        {
            FixtureStatus fix = objFix as FixtureStatus;
            if (fix == null)
            {
                return;
            }
            try
            {
                RunAnalyticThrow(fix);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AnalyticThrowDataThread:" + ex.ToString());
            }
            finally
            {
                fix.Throwing = false;
            }
        }

        /// <summary>
        /// One upload of the tray's data, by line: the ML lines grade and upload through
        /// AnalyticThrowData_ML, the AH_LS/PRIRALOR lines write their capacity rows to SQL Server
        /// (AHLSAnalyticThrowSqlserver). A line with no upload of its own has nothing to send
        /// (as in the calibration throw). The stage is finished only when the upload succeeded;
        /// otherwise it is tried again on a later pass.
        /// </summary>
        private void RunAnalyticThrow(FixtureStatus fix)
        {
            fix.FixErrorCount++;
            bool bOk = true;
            if (StartModee == SystemSet.StartMode.MLCapAutoLine || StartModee == SystemSet.StartMode.MLFormAutoLine)
            {
                bOk = AnalyticThrowData_ML(fix);
            }
            else if (StartModee == SystemSet.StartMode.AH_LS
                || StartModee == SystemSet.StartMode.PRIRALOR_LS
                || StartModee == SystemSet.StartMode.普蕊斯老化分选一体机循序
                || StartModee == SystemSet.StartMode.普蕊斯老化分选一体机转序)
            {
                bOk = AHLSAnalyticThrowSqlserver(fix);
            }
            if (bOk)
            {
                fix.GetAnalyticThrowFinished = true;
            }
        }
    }
}
