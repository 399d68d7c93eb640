using System;
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    /// <summary>
    /// Pretest (prediction) and form-result members the engine files (AutoLine.3x) call and no file
    /// declares, written from their callers.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// The fixtures' formal test names while their pretest data is exported (by fixture ID).
        /// </summary>
        private readonly Dictionary<int, string> _dicFormationNameInPretest = new Dictionary<int, string>();

        /// <summary>
        /// Before a pretest export: the export reads the fixture's data by its test name, so the
        /// pretest's name (PretestFormationName) stands in for the formal one, which is kept for
        /// RestoreFormationName. A fixture without a pretest name keeps its name.
        /// </summary>
        public void DisposePretestFormationName(FixtureStatus fix)
        {
            if (string.IsNullOrWhiteSpace(fix.PretestFormationName))
            {
                return;
            }
            lock (_dicFormationNameInPretest)
            {
                if (!_dicFormationNameInPretest.ContainsKey(fix.FixtureID))
                {
                    _dicFormationNameInPretest[fix.FixtureID] = fix.FormationName;
                }
                fix.FormationName = fix.PretestFormationName;
            }
        }

        /// <summary>
        /// After a pretest export: the fixture gets its formal test name back.
        /// </summary>
        public void RestoreFormationName(FixtureStatus fix)
        {
            lock (_dicFormationNameInPretest)
            {
                string strName;
                if (_dicFormationNameInPretest.TryGetValue(fix.FixtureID, out strName))
                {
                    fix.FormationName = strName;
                    _dicFormationNameInPretest.Remove(fix.FixtureID);
                }
            }
        }

        /// <summary>
        /// The pretest export of a WX fixture: its channels' last voltages are judged against the
        /// cell's limits and the result sent to the dispatcher (GetPredictiveDataWX). While the
        /// server's data is not ready, or the dispatcher did not take the result, the fixture stays
        /// unexported and is tried again.
        /// </summary>
        public void UploadPretestData(FixtureStatus fix)
        {
            FixtureStatus.PredictiveDataResult result = GetPredictiveDataWX(fix);
            fix.PredictiveDataResutt = result;
            if (result == FixtureStatus.PredictiveDataResult.success
                || result == FixtureStatus.PredictiveDataResult.PredictiveFailed)
            {
                fix.PretestExported = true;
                fix.PretestFinishedTime = DateTime.Now;
                LogFile.LogHit(string.Format("夹具{0}预测导出完成:{1}", fix.FixtureID, result));
            }
            else
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Testing, string.Format("夹具{0}预测导出未完成:{1}", fix.FixtureID, result));
            }
        }

        /// <summary>
        /// The pretest failures kept for a fixture under key (PreReverseVolNG, PreResultVolNG): by
        /// 1-based channel, the failure's status value. Read from the engine's ini entry
        /// key + fixture ID, "channel:value" pairs separated by commas; empty when none are kept.
        /// </summary>
        public void ReadPretestFailureInfo(FixtureStatus fix, string key, out Dictionary<int, int> dicInfo)
        {
            dicInfo = new Dictionary<int, int>();
            try
            {
                string strValue = ReadIniStr(string.Format("{0}{1}", key, fix.FixtureID), "");
                foreach (string item in strValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = item.Split(':');
                    int nChl;
                    int nValue;
                    if (parts.Length == 2 && int.TryParse(parts[0], out nChl) && int.TryParse(parts[1], out nValue))
                    {
                        dicInfo[nChl] = nValue;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ReadPretestFailureInfo:" + ex.ToString());
            }
        }

        /// <summary>
        /// The tray's form results, one per channel in barcode order ("0": passed formation), read
        /// from the line database as the capacity start reads them. False, with the fixture's error
        /// set, when there are none or fewer than the tray's barcodes.
        /// </summary>
        private bool GetFormResult(FixtureStatus fix, ref List<string> detailIsOK)
        {
            detailIsOK.Clear();
            _iFactory.GetFormResult((byte)fix.FixtureID, ref detailIsOK);
            if (detailIsOK.Count == 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send25);
                SendTip(fix.FixtureID, Common.Log.Leaver.Main, fix.Errorr);
                return false;
            }
            if (detailIsOK.Count < fix.ListBarcode.Count)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send20, detailIsOK.Count);
                SendTip(fix.FixtureID, Common.Log.Leaver.Main, fix.Errorr);
                return false;
            }
            return true;
        }
    }
}
