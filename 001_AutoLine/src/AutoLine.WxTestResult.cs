using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using WCFManager;
using Leaver = Common.Log.Leaver;
using Resource = Common.Resource.Resource;

namespace AutoLine
{
    /// <summary>
    /// The WX lines' test-finish upload (ExportWxData / GetTestResult): the fixture's step
    /// program, each channel's result and each channel's cell temperatures, built the way
    /// UploadDataToControl builds them for the other dispatch lines.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// The step program the channel results are cut by must be held for the fixture
        /// (SaveStepData, filled when the step was loaded). When it is missing it is read from
        /// the first started channel of the fixture; false when no channel gives one.
        /// </summary>
        private bool CheckSaveStepData(FixtureStatus fix, List<FixtureConfig> listCfg)
        {
            try
            {
                if (SaveStepData.ContainsKey(fix.FixtureID) && SaveStepData[fix.FixtureID] != null)
                {
                    return true;
                }
                if (listCfg == null)
                {
                    return false;
                }
                foreach (FixtureConfig item in listCfg)
                {
                    if (!EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }
                    Channel chl = LookForChl(fix.FixtureID, item, false);
                    if (chl == null)
                    {
                        continue;
                    }
                    Step step = GetStepInfo(chl);
                    if (step != null)
                    {
                        SaveStepData[fix.FixtureID] = step;
                        return true;
                    }
                }
                fix.Errorr = string.Format("夹具{0}获取工步信息失败", fix.FixtureID);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CheckSaveStepData:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads every configured channel's data (GetdatandcfileWX into fix.ALLChlNdc; a channel
        /// whose data cannot be read is marked with work type 100) and builds its result for the
        /// dispatcher, keyed by the one-based channel number: status code, battery code, one step
        /// result per step setting of the cell, and the DCIR of the constant-current DCIR step.
        /// </summary>
        private bool GetChannelResult(FixtureStatus fix, List<FixtureConfig> listCfg, string strCellID,
            ref Dictionary<int, Bramedor.BTS.Service.ChannelResult> dicChannels)
        {
            try
            {
                if (listCfg == null || !WxStatusInfo.ContainsKey(strCellID))
                {
                    return false;
                }
                btsTestSetting setting = WxStatusInfo[strCellID];
                fix.ALLChlNdc = new List<Informationone>();
                foreach (FixtureConfig item in listCfg)
                {
                    if (!EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }
                    if (!GetdatandcfileWX(item, fix))
                    {
                        Informationone temp = new Informationone();
                        temp.AuWorkTypee = 100;
                        temp.Index = item.Index;
                        fix.ALLChlNdc.Add(temp);
                    }
                }

                Dictionary<int, double> dcirOffsetValue = GetDcirOffsetDictionaryValue(fix, setting.TrayCode);
                dicChannels = new Dictionary<int, Bramedor.BTS.Service.ChannelResult>();
                foreach (Informationone oneItem in fix.ALLChlNdc)
                {
                    int chlIndex = oneItem.Index + 1;
                    Bramedor.BTS.Service.ChannelResult result = new Bramedor.BTS.Service.ChannelResult();
                    dicChannels[chlIndex] = result;
                    bool bRead = oneItem.AuWorkTypee != 100;

                    result.Status = GetWxChannelStatus(fix, listCfg, strCellID, oneItem, chlIndex, bRead);
                    result.BatteryCode = (setting.BatteryCodes != null && setting.BatteryCodes.ContainsKey(chlIndex))
                        ? setting.BatteryCodes[chlIndex] : "0";
                    result.StepResult = new List<Bramedor.BTS.Service.StepResult>();

                    DCIR_Param dcirParam = new DCIR_Param();
                    for (int j = 0; j < setting.StepSettings.Count; j++)
                    {
                        Bramedor.BTS.Service.StepResult stepResult = new Bramedor.BTS.Service.StepResult();
                        stepResult.StepNo = setting.StepSettings[j].StepNo;
                        stepResult.StepType = (Bramedor.BTS.Service.StepType)setting.StepSettings[j].StepType;
                        int iBegin = 0, iEnd = 0;
                        if (bRead && oneItem.Onechndcdata != null && CalculationLocation(oneItem, 0, j + 1, ref iBegin, ref iEnd))
                        {
                            FillWxStepResult(fix, oneItem, iBegin, iEnd, stepResult, dcirParam, dcirOffsetValue, chlIndex);
                        }
                        result.StepResult.Add(stepResult);
                    }
                    result.Dcir = dcirParam.dcir;
                    result.V1 = dcirParam.v1;
                    result.V2 = dcirParam.v2;
                    result.DischargeTime = dcirParam.dccTime;
                    result.StopCurrent = dcirParam.stopCur;
                    result.Temp = dcirParam.avgTemp;
                    result.DcirCom = dcirParam.comDcir;
                }
                return dicChannels.Count > 0;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetChannelResult:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Each channel's cell temperatures (CellTempCount values), keyed by the one-based channel
        /// number: taken from the first record of the first step found in the channel's data, all
        /// 0 for a channel whose data could not be read. Uses the data GetChannelResult read.
        /// </summary>
        private bool GetCellTemps(FixtureStatus fix, List<FixtureConfig> listCfg, string strCellID,
            ref Dictionary<int, decimal[]> dicChlTemps)
        {
            try
            {
                if (fix.ALLChlNdc == null || !WxStatusInfo.ContainsKey(strCellID))
                {
                    return false;
                }
                btsTestSetting setting = WxStatusInfo[strCellID];
                dicChlTemps = new Dictionary<int, decimal[]>();
                foreach (Informationone oneItem in fix.ALLChlNdc)
                {
                    int chlIndex = oneItem.Index + 1;
                    List<decimal> lsTemp = new List<decimal>();
                    if (oneItem.AuWorkTypee == 100 || oneItem.Onechndcdata == null)
                    {
                        for (int m = 0; m < _config.CellTempCount; m++)
                        {
                            lsTemp.Add(0);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < setting.StepSettings.Count; j++)
                        {
                            int iBegin = 0, iEnd = 0;
                            if (!CalculationLocation(oneItem, 0, j + 1, ref iBegin, ref iEnd))
                            {
                                continue;
                            }
                            double[] temps = oneItem.Onechndcdata[iBegin].ManyTemperat;
                            for (int m = 0; m < _config.CellTempCount; m++)
                            {
                                lsTemp.Add(temps != null && m < temps.Length ? (decimal)temps[m] : 0);
                            }
                            break;
                        }
                    }
                    dicChlTemps[chlIndex] = lsTemp.ToArray();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetCellTemps:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// The WX status code of one channel, by the rules of UploadDataToControl: unreadable data
        /// "00", readable data "H0" or the WX code of the channel's protection, and over these the
        /// bad-channel state, the predictive failures (N5, P4, P5) and the NG locks (N6, N7); a
        /// pretest start that failed on its step file gives P3.
        /// </summary>
        private string GetWxChannelStatus(FixtureStatus fix, List<FixtureConfig> listCfg, string strCellID,
            Informationone oneItem, int chlIndex, bool bRead)
        {
            string strTemp = bRead ? "H0" : "00";
            if (bRead && Common.WorkType.ToType(oneItem.AuWorkTypee) == WorkType.type.FrequencyHalfBox)
            {
                strTemp = "00";
            }
            foreach (FixtureConfig it in listCfg)
            {
                Channel tempChannel = LookForChl(fix.FixtureID, it, false);
                if (tempChannel == null || (tempChannel.Index + 1) != chlIndex)
                {
                    continue;
                }
                if (bRead && strTemp == "H0")
                {
                    if (!DevLog.GetInstance().DicLogs.ContainsKey(tempChannel.PrtCode))
                    {
                        break;
                    }
                    DevLogItem devTemp = DevLog.GetInstance().DicLogs[tempChannel.PrtCode];
                    if (!string.IsNullOrEmpty(devTemp.WXPrtCode))
                    {
                        strTemp = devTemp.WXPrtCode;
                    }
                }
                if (tempChannel.AutoLineStatus == Resource.BadChannel)
                {
                    strTemp = ((int)WxStatusInfo[strCellID].Channels[chlIndex]).ToString();
                }
                if (tempChannel.AutoLineStatus == Resource.PredictiveFailure)
                {
                    strTemp = "N5";
                }
                if (tempChannel.AutoLineStatus == Resource.PredictiveFailure + "1")
                {
                    strTemp = "P4";
                }
                if (tempChannel.AutoLineStatus == Resource.PredictiveFailure + "2")
                {
                    strTemp = "P5";
                }
                if (tempChannel.Locked && tempChannel.ChlLockReason.Contains("连续ng"))
                {
                    strTemp = "N6";
                }
                if (tempChannel.Locked && tempChannel.ChlLockReason.Contains("累计ng"))
                {
                    strTemp = "N7";
                }
                break;
            }
            if (fix.Progres == FixtureStatus.Progress.PretestStarting
                && (fix.Errorr == "加载工步文件失败" || fix.Errorr.Contains(Resource.Thread0Send9)))
            {
                strTemp = "P3";
            }
            return strTemp;
        }

        /// <summary>
        /// One step's result from the records iBegin..iEnd of the channel's data: constant-current
        /// and constant-voltage time and capacity (split at the CC sequence point of a CCCV step),
        /// the stop values of the step's last record, and for the constant-current DCIR step the
        /// DCIR |V2-V1|/I1 plus the channel's offset (dcirParam).
        /// </summary>
        private void FillWxStepResult(FixtureStatus fix, Informationone oneItem, int iBegin, int iEnd,
            Bramedor.BTS.Service.StepResult item, DCIR_Param dcirParam, Dictionary<int, double> dcirOffsetValue, int chlIndex)
        {
            List<oneInformation> data = oneItem.Onechndcdata;
            StepType.type step = StepType.type.静置;
            fnStepType_WXA123_TO_BTS(item, ref step);
            switch (step)
            {
                case StepType.type.恒流充:
                case StepType.type.恒流放:
                    item.CCTime = WxStepTime(data, iBegin, iEnd);
                    item.CCCapacity = (int)Math.Abs(data[iEnd].capacity - data[iBegin].capacity);
                    break;
                case StepType.type.恒压充:
                case StepType.type.恒压放:
                    item.CVTime = WxStepTime(data, iBegin, iEnd);
                    item.CVCapacity = (int)Math.Abs(data[iBegin].capacity - data[iEnd].capacity);
                    break;
                case StepType.type.恒流恒压放:
                case StepType.type.恒流恒压充:
                    {
                        int seq = -1;
                        for (int i = iBegin; i <= iEnd; i++)
                        {
                            if (data[i].ccSeqID != -1)
                            {
                                seq = data[i].ccSeqID - 1;
                                break;
                            }
                        }
                        if (seq < 0)
                        {
                            seq = iEnd;
                        }
                        item.CCTime = WxStepTime(data, iBegin, seq);
                        item.CCCapacity = (int)Math.Abs(data[seq].capacity - data[iBegin].capacity);
                        item.CVTime = WxStepTime(data, seq, iEnd);
                        item.CVCapacity = (int)Math.Abs(data[iEnd].capacity - data[seq].capacity);
                        break;
                    }
            }

            if (item.StepType == Bramedor.BTS.Service.StepType.恒流内阻)
            {
                int v1 = (int)data[GetStepID(_config.DcrV1, iBegin, iEnd)].Voltage;
                int v2 = (int)data[GetStepID(_config.DcrV2, iBegin, iEnd)].Voltage;
                int i1 = Math.Abs((int)data[GetStepID(_config.DcrI1, iBegin, iEnd)].Current);
                int temperat = GetStepID(_config.DcrV3, iBegin, iEnd);
                dcirParam.dcir = (decimal)(Math.Abs(v2 - v1)) / (i1 == 0 ? 1 : i1)
                    + (decimal)GetFileDcirOffset(fix, dcirOffsetValue, chlIndex);
                dcirParam.v1 = v1;
                dcirParam.v2 = v2;
                dcirParam.dccTime = (int)data[iEnd].ulsteptime / 1000;
                dcirParam.stopCur = i1;
                dcirParam.avgTemp = (decimal)data[temperat].AvgTemperat;
                dcirParam.comDcir = dcirParam.dcir;
            }

            item.StopVoltage = (int)data[iEnd].Voltage;
            item.StopCapacity = (int)data[iEnd].capacity;
            item.StopCurrent = Math.Abs((int)data[iEnd].Current);
            item.StopTime = (decimal)((int)data[iEnd].ulsteptime / 1000);
        }

        /// <summary>Step time between two records (their steptime texts), 0 when the end has none.</summary>
        private static decimal WxStepTime(List<oneInformation> data, int iFrom, int iTo)
        {
            if (string.IsNullOrWhiteSpace(data[iTo].steptime))
            {
                return decimal.Zero;
            }
            return (decimal)Math.Abs(int.Parse(data[iTo].steptime) - int.Parse(data[iFrom].steptime));
        }
    }
}
