/*
 * Uploads a fixture's calibration results and its test-completion results to the dispatch service
 * through _WxInterfaceCall. Calibration data is deserialized from the exported file path and sent
 * as it is. Test results are first gathered per channel into fix.ALLChlNdc. Each channel then gets
 * a status code from its channel state, the device log and the fixture error, per-step CC/CV times
 * and capacities from data-row ranges, and a DCIR value that can include an offset read with NPOI
 * from an Excel workbook. WxStatusInfo, keyed by cell code, supplies tray, battery code and step
 * settings; fnOutPutDelStartInfo removes a cell's entry and rewrites the binary cache file under
 * balanceLock, and fnLoadFileStartInfo reloads it. The success flag in _bTestDataRecode is set to
 * true after an upload and set back to false when the start info is deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Common;
using WCFManager;
using AutoLine;
using System.ServiceModel;
using Newtonsoft.Json;
using System.Transactions;
using System.Net.NetworkInformation;
using NPOI.SS.Formula.Functions;
using System.Net.Sockets;
using System.Diagnostics.Eventing.Reader;
using Leaver = Common.Log.Leaver;
using Resource = Common.Resource.Resource;
using DcrCndParam = Common.SysSet.DcrCndParam;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 上传校准数据
        /// </summary>
        /// <param name="fix"></param>
        private bool UploadDataToCali(FixtureStatus fix)
        {
            // Without an export path there is nothing to read, so the method reports the problem
            // and returns false before any deserialization or service call.
            if (String.IsNullOrWhiteSpace(fix.CaliExportFilePath))
            {
                SendTip(fix.FixtureID, Leaver.程序内部, "校准导出路径为空");
                return false;
            }

            btsCaliResult caliResult = new btsCaliResult();
            // The new instance is only used to call fnCaliResultDeserialize, and its return value
            // replaces it. A null return means the file could not be turned into a result.
            caliResult = caliResult.fnCaliResultDeserialize(fix.CaliExportFilePath);
            if (caliResult == null)
            {
                SendTip(fix.FixtureID, Leaver.程序内部, "反序列化btsCaliResult为null");
                return false;
            }

            // Converts the file-level result into the object the service accepts; a null here
            // stops the upload the same way as a failed deserialization.
            var wxCaliResult = caliResult.BTS2WCF_CaliStepResult();
            if (wxCaliResult == null)
            {
                SendTip(fix.FixtureID, Leaver.程序内部, "转换caliResult为null");
                return false;
            }

            // The fixture must be a key of DicFixMapCellNew. There is no try block in this method,
            // so a missing key throws to the caller.
            wxCaliResult.Cell = _config.DicFixMapCellNew[fix.FixtureID];

            // The JSON text is used only for the hit log, so the exact payload sent can be checked
            // afterwards.
            string info = JsonConvert.SerializeObject(wxCaliResult);
            LogFile.LogHit(string.Format("上抛调度的校准数据:{0}", info));

            // Success is judged by IsResultSuccess on resultCode alone; resultMessage is only
            // shown to the user.
            IWCSInterface.WcfReturnResult _result = 
                _WxInterfaceCall.fnGetCalibrationOrCleanTest(wxCaliResult, _config.WCFDispatchServiceAddress);
            if (!_WxInterfaceCall.IsResultSuccess(_result.resultCode))
            {
                SendTip(fix.FixtureID, Leaver.程序内部, "向调度上传校准数据结果失败！！！");
                return false;
            }


            //清空导出的校准文件路径
            fix.CaliExportFilePath = string.Empty;

            // The export path is cleared only after the service reports success, so a failed
            // upload leaves it set and a later call reads the same file again.
            SendTip(fix.FixtureID, Leaver.UI界面, 
                string.Format("上传校准数据结果为。Code:{0}, Message:{1}.", _result.resultCode, _result.resultMessage));

            return true;
        }

		/// <summary>
        /// 上抛测试完成数据
        /// </summary>
        /// <param name="fix"></param>
        private bool UploadDataToControl(FixtureStatus fix)
        {
            // The finally block clears fix.ALLChlNdc and calls ClearMemory.Clear on every exit,
            // including the early ExportWxData return and the exception path.
            try
            {
                // A fresh list for this call. EliminationNoStartChl and GetdatandcfileWX fill it,
                // one Informationone per device config.
                fix.ALLChlNdc = new List<Informationone>();

                //开工的时候不屏蔽补偿通道，训练的时候才屏蔽
                if (SystemSet.IsWX(StartModee))
                {
                    // In WX start mode ExportWxData produces and returns the whole result, so none
                    // of the per-channel building below runs.
                    return ExportWxData(fix);
                }

                // GetlistFixtureConfig is given a zero-based fixture index, so FixtureID 1 becomes
                // 0.
                List<FixtureConfig> listConfig = GetlistFixtureConfig(fix.FixtureID - 1);

                // A config whose EliminationNoStartChl check fails adds nothing to ALLChlNdc, so
                // that channel is missing from the uploaded result rather than reported as failed.
                foreach (var item in listConfig)
                {
                    //点检文件是否存在，不存在跳过这个设备,将获取到的测试数据更新存放到fix.ALLChlNdc里面
                    if (!EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }

                    //读取分线文件获取当前设备所有通道的参数
                    if (!GetdatandcfileWX(item, fix))
                    {
                        // When the split-line file can't be read, a placeholder with AuWorkTypee
                        // 100 and the config's Index is added. The loop below treats 100 as "read
                        // failed" and reports zero data with a status code.
                        Informationone Temp = new Informationone();
                        Temp.AuWorkTypee = 100;
                        Temp.Index = item.Index;
                        fix.ALLChlNdc.Add(Temp);
                    }
                }

                //发送库位的测试完成数据
                if (!_config.DicFixMapCellNew.ContainsKey(fix.FixtureID)
                    || !WxStatusInfo.ContainsKey(_config.DicFixMapCellNew[fix.FixtureID]))
                {
                    // Reached when the fixture has no cell mapping or the cell has no WxStatusInfo
                    // entry. Returning here keeps the cell indexers below from throwing, and
                    // nothing is sent to the service.
                    SendTip(fix.FixtureID, Leaver.程序内部, "库位号与夹具号未对应添加！！！");
                    LogFile.LogErr(string.Format(
                        "UploadDataToControl 函数：DicFixMapCell或者WxStatusInfo含有不存在的键值！！！"));
                    return false;
                }

                // 库位码
                string cell = _config.DicFixMapCellNew[fix.FixtureID];

                //存储通道返回数据
                Bramedor.BTS.Service.TestResult testResult = new Bramedor.BTS.Service.TestResult();

                // The test window runs from BeginRunningStatusTime to BeginAnalyticThrowTime of
                // the fixture. CellTemps is set again from dicChlTemps before sending.
                testResult.Cell = cell;
                testResult.TrayCode = WxStatusInfo[cell].TrayCode;
                testResult.StartTime = fix.BeginRunningStatusTime;
                testResult.OverTime = fix.BeginAnalyticThrowTime;
                testResult.CellTemps = new Dictionary<int, decimal[]>();

                // Only a holder at this point. Each channel that has data gets a new DCIR_Param
                // before its steps are walked.
                DCIR_Param dcirParam = new DCIR_Param();

                //实例化每个通道的返回结果
                Dictionary<int, Bramedor.BTS.Service.ChannelResult> dicChannels = new Dictionary<int, Bramedor.BTS.Service.ChannelResult>();
                //温度数据，通道号索引
                Dictionary<int, decimal[]> dicChlTemps = new Dictionary<int, decimal[]>();

                // The list was created at the start of the method, so this is reached only if it
                // was set to null since then.
                if (fix.ALLChlNdc == null)
                {
                    return false;
                }

                //2020年1月13日16:57:07 增加了阻抗读取补偿文件的补偿
                Dictionary<int, double> DcirOffsetValue = GetDcirOffsetDictionaryValue(fix, WxStatusInfo[cell].TrayCode);

                //将单通道测试完成数据添加到返回结果里面
                foreach (var oneItem in fix.ALLChlNdc)
                {
                    // Result keys are one-based: Index 0 becomes channel 1. The same key is used
                    // for dicChannels, dicChlTemps, BatteryCodes, Channels and the DCIR offset
                    // dictionary.
                    int chlIndex = oneItem.Index + 1;

                    // Dictionary.Add throws on a duplicate key. Two entries with the same Index
                    // therefore end in the catch block, which logs the error and returns false
                    // without uploading.
                    dicChannels.Add(chlIndex, new Bramedor.BTS.Service.ChannelResult());

                    // Failed-read branch: the channel is reported with zero temperatures, a status
                    // code and zero-filled steps.
                    if (oneItem.AuWorkTypee == 100)//如果读取分机数据失败则发送失败的状态
                    {
                        // One zero per configured temperature sensor. With CellTempCount 4 the
                        // channel reports {0,0,0,0}.
                        var lsTemp = new List<decimal>();
                        for (int j = 0; j < _config.CellTempCount; j++)
                        {
                            lsTemp.Add(0);
                        }

                        dicChlTemps[chlIndex] = lsTemp.ToArray();

                        // Base status for a failed read. The checks below run in order and each
                        // match overwrites the previous one. A channel that is PredictiveFailure
                        // and also locked with a reason containing "累计ng" ends as "N7".
                        string strTemp = "00";

                        // 将二次配组查检测出来的状态上抛

                        foreach (var it in listConfig)
                        {
                            // LookForChl is called with false for every config. A config with no
                            // channel is reported by its Remark and skipped, and the remaining
                            // configs are still checked.
                            Channel tempChannel = LookForChl(fix.FixtureID, it, false);
                            if (null == tempChannel)
                            {
                                SendTip(fix.FixtureID, Leaver.程序内部, string.Format(Common.Resource.Resource1.KBAuto1Send2, it.Remark));
                                continue;
                            }
                            // Configs are matched to this result entry by one-based channel index;
                            // only the first match is used, thanks to the break below.
                            if ((tempChannel.Index + 1) == chlIndex)
                            {
								if (tempChannel.AutoLineStatus == Resource.BadChannel)
                                {
                                    // For a bad channel, the status is the numeric value of that
                                    // channel's entry in WxStatusInfo, written as a decimal
                                    // string.
                                    strTemp = ((int)WxStatusInfo[cell].Channels[chlIndex]).ToString();
                                }

                                //检测状态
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
                                // Lock checks come last, so a lock reason overrides the
                                // predictive-failure codes set just above.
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

                        }

                        //防呆处理
                        if (fix.Progres == FixtureStatus.Progress.PretestStarting)
                        {
                            // The pretest guard runs after all channel checks. It overrides any
                            // code with "P3" when the fixture is still at PretestStarting and its
                            // error matches the step-file load failure text or contains
                            // Thread0Send9.
                            if (fix.Errorr == "加载工步文件失败"
                                || fix.Errorr.Contains(Resource.Thread0Send9))
                            {
                                strTemp = "P3";
                            }
                        }

                        dicChannels[chlIndex].Status = strTemp;

                        // Falls back to "0" when the cell has no battery-code map or no code for
                        // this channel.
                        if (WxStatusInfo[cell].BatteryCodes != null
                            && WxStatusInfo[cell].BatteryCodes.ContainsKey(chlIndex))
                        {
                            //电池码
                            dicChannels[chlIndex].BatteryCode = WxStatusInfo[cell].BatteryCodes[chlIndex];
                        }
                        else
                        {
                            dicChannels[chlIndex].BatteryCode = "0";
                        }

                        dicChannels[chlIndex].StepResult = new List<Bramedor.BTS.Service.StepResult>();

                        // One zero-filled StepResult per configured step, so a failed channel
                        // still reports the full step list in the step order of the settings.
                        for (int j = 0; j < WxStatusInfo[cell].StepSettings.Count; j++)
                        {
                            //构造工步结果信息结构体
                            Bramedor.BTS.Service.StepResult item = new Bramedor.BTS.Service.StepResult();
                            item.StepNo = WxStatusInfo[cell].StepSettings[j].StepNo;
                            item.StepType = (Bramedor.BTS.Service.StepType)WxStatusInfo[cell].StepSettings[j].StepType;
                            item.CCCapacity = 0;
                            item.CCTime = decimal.Zero;
                            item.CVCapacity = 0;
                            item.CVTime = decimal.Zero;
                            item.StopCapacity = 0;
                            item.StopCurrent = 0;
                            item.StopTime = decimal.Zero;
                            item.StopVoltage = 0;

                            dicChannels[chlIndex].StepResult.Add(item);
                        }
                    }
                    //2. 或者取到电池数据了上抛结果
                    else
                    {
                        string strTemp = "N4"; //由于数据层增加了假电池功能，导致数据层故障的时候没法对界面的显示做出限制

                        // Half-box work types start from "00" and use only channel state. All
                        // other types start from "H0" and may take a code from the device log
                        // first. Either way the "N4" set above is replaced.
                        if (Common.WorkType.ToType(oneItem.AuWorkTypee) == WorkType.type.FrequencyHalfBox)
                        {
                            strTemp = "00";

                            // This loop has no break after a match, so every config whose channel
                            // index matches applies its checks in turn, and the last one wins.
                            foreach (var it in listConfig)
                            {
                                Channel tempChannel = LookForChl(fix.FixtureID, it, false);
                                if (null == tempChannel)
                                {
                                    SendTip(fix.FixtureID, Leaver.程序内部, string.Format(Common.Resource.Resource1.KBAuto1Send2, it.Remark));
                                    continue;
                                }
                                if ((tempChannel.Index + 1) == chlIndex)
                                {
									if (tempChannel.AutoLineStatus == Resource.BadChannel)
									{
                                        strTemp = ((int)WxStatusInfo[cell].Channels[chlIndex]).ToString();
                                    }

                                    //检测状态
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

                                }
                            }
                        }
                        else
                        {
                            // For the normal data path, the base "H0" can be replaced by the
                            // device log's WXPrtCode. The bad-channel, predictive and lock checks
                            // below then have priority over that code.
                            strTemp = "H0";

                            foreach (var it in listConfig)
                            {
                                Channel tempChannel = LookForChl(fix.FixtureID, it, false);
                                if (null == tempChannel)
                                {
                                    SendTip(fix.FixtureID, Leaver.程序内部, string.Format(Common.Resource.Resource1.KBAuto1Send2, it.Remark));
                                    continue;
                                }
                                if ((tempChannel.Index + 1) == chlIndex)
                                {
                                    // The channel's PrtCode is the key into the DevLog singleton's
                                    // DicLogs. An empty WXPrtCode leaves the status unchanged.
                                    uint intKey = tempChannel.PrtCode;
                                    if (DevLog.GetInstance().DicLogs.ContainsKey(intKey))
                                    {
                                        // A channel with no device log entry keeps "H0" before
                                        // the bad-channel, predictive and lock checks.
                                        DevLogItem devTemp = DevLog.GetInstance().DicLogs[intKey];
                                        if (string.IsNullOrEmpty(devTemp.WXPrtCode) == false)
                                        {
                                            strTemp = devTemp.WXPrtCode;
                                        }
                                    }

                                    if (tempChannel.AutoLineStatus == Resource.BadChannel)
                                    {
                                        strTemp = ((int)WxStatusInfo[cell].Channels[chlIndex]).ToString();
                                    }

                                    //检测状态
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
                            }
                        }

                        //防呆处理
                        if (fix.Progres == FixtureStatus.Progress.PretestStarting)
                        {
                            if (fix.Errorr == "加载工步文件失败"
                                || fix.Errorr.Contains(Resource.Thread0Send9))
                            {
                                strTemp = "P3";
                            }
                        }

                        dicChannels[chlIndex].Status = strTemp;

                        if (WxStatusInfo[cell].BatteryCodes != null
                            && WxStatusInfo[cell].BatteryCodes.ContainsKey(chlIndex))
                        {
                            //电池码
                            dicChannels[chlIndex].BatteryCode = WxStatusInfo[cell].BatteryCodes[chlIndex];
                        }
                        else
                        {
                            dicChannels[chlIndex].BatteryCode = "0";
                        }

                        // 取出每个通道的温度
                        List<decimal> lsTemp = new List<decimal>();
                        // Temperatures are taken only once per channel, from the iBegin row of the
                        // first step whose row range is found. If no step is found, the channel
                        // reports an empty temperature array.
                        bool bfirst = true;
                        // Reset per channel so DCIR values from a previous channel never carry
                        // over.
                        dcirParam = new DCIR_Param();
                        dicChannels[chlIndex].StepResult = new List<Bramedor.BTS.Service.StepResult>();

                        //循环工步个数次，其它都为0
                        for (int j = 0; j < WxStatusInfo[cell].StepSettings.Count; j++)
                        {
                            //构造工步结果信息结构体
                            Bramedor.BTS.Service.StepResult item = new Bramedor.BTS.Service.StepResult();
                            item.StepNo = WxStatusInfo[cell].StepSettings[j].StepNo;
                            item.StepType = (Bramedor.BTS.Service.StepType)WxStatusInfo[cell].StepSettings[j].StepType;

                            #region 计算充放电的时间和容量
                            // iBegin and iEnd are row indices into oneItem.Onechndcdata that bound
                            // one step.
                            int iBegin = 0, iEnd = 0;
                            // Steps are located by one-based number (j + 1). A step that can't be
                            // located gets zeroed values and the loop moves on to the next step.
                            if (!CalculationLocation(oneItem, 0, j + 1, ref iBegin, ref iEnd))
                            {
                                item.CCCapacity = 0;
                                item.CCTime = decimal.Zero;
                                item.CVCapacity = 0;
                                item.CVTime = decimal.Zero;
                                item.StopCapacity = 0;
                                item.StopCurrent = 0;
                                item.StopTime = decimal.Zero;
                                item.StopVoltage = 0;
                                dicChannels[chlIndex].StepResult.Add(item);
                                continue;
                            }

                            // The Onechndcdata null check applies only to the temperature read.
                            // Every later access in this loop indexes the array directly.
                            if (bfirst && oneItem.Onechndcdata != null)
                            {
                                for (int m = 0; m < _config.CellTempCount; m++)
                                {
                                    lsTemp.Add((decimal)oneItem.Onechndcdata[iBegin].ManyTemperat[m]);
                                }

                                bfirst = false;
                            }

                            // Starts at 静置 because fnStepType_WXA123_TO_BTS leaves the value
                            // unchanged for unmapped types. Those steps then match no case below
                            // and keep zero CC/CV values.
                            StepType.type step = StepType.type.静置;
                            fnStepType_WXA123_TO_BTS(item, ref step);
                            switch (step)
                            {
                                case StepType.type.恒流充:
                                case StepType.type.恒流放:
                                    {
                                        //时间计算
                                        if (!string.IsNullOrWhiteSpace(oneItem.Onechndcdata[iEnd].steptime))
                                        {
                                            // steptime is a string parsed as an int, and the
                                            // absolute difference of end and begin is used. Begin
                                            // "120" and end "3720" give 3600. A non-numeric value
                                            // makes int.Parse throw, which fails the whole upload
                                            // through the catch block.
                                            item.CCTime = (decimal)Math.Abs(int.Parse(oneItem.Onechndcdata[iEnd].steptime)
                                            - int.Parse(oneItem.Onechndcdata[iBegin].steptime));
                                        }
                                        //容量计算
                                        item.CCCapacity = (int)Math.Abs(oneItem.Onechndcdata[iEnd].capacity
                                            - oneItem.Onechndcdata[iBegin].capacity);
                                        break;
                                    }
                                case StepType.type.恒压充:
                                case StepType.type.恒压放:
                                    {
                                        //时间计算
                                        if (!string.IsNullOrWhiteSpace(oneItem.Onechndcdata[iEnd].steptime))
                                        {
                                            // The CV case uses the same row span as the CC case;
                                            // because of Math.Abs, the order of subtraction
                                            // doesn't change the result.
                                            item.CVTime = (decimal)Math.Abs(int.Parse(oneItem.Onechndcdata[iEnd].steptime)
                                            - int.Parse(oneItem.Onechndcdata[iBegin].steptime));
                                        }
                                        //容量计算
                                        item.CVCapacity = (int)Math.Abs(oneItem.Onechndcdata[iBegin].capacity
                                            - oneItem.Onechndcdata[iEnd].capacity);
                                        break;
                                    }
                                case StepType.type.恒流恒压放:
                                case StepType.type.恒流恒压充:
                                    {
                                        // seq stays -1 when no row between iBegin and iEnd carries
                                        // a ccSeqID, and the CC and CV figures then stay at zero.
                                        int seq = -1;
                                        // The first row in the step with a ccSeqID other than -1
                                        // marks the CC-to-CV switch. Rows before it count as CC
                                        // and rows after it as CV.
                                        for (int i = iBegin; i <= iEnd; i++)
                                        {
                                            if (oneItem.Onechndcdata[i].ccSeqID != -1)
                                            {
                                                // ccSeqID is used as a one-based row position: a
                                                // ccSeqID of 57 points at row 56 of Onechndcdata.
                                                seq = oneItem.Onechndcdata[i].ccSeqID - 1;
                                                break;
                                            }
                                        }
                                        if (seq == -1)
                                        {
                                            break;
                                        }

                                        //时间计算
                                        if (!string.IsNullOrWhiteSpace(oneItem.Onechndcdata[seq].steptime))
                                        {
                                            // CC time runs from iBegin to the switch row. If begin
                                            // is "0", the switch row "1800" and end "2700", CC
                                            // time is 1800 and CV time is 900.
                                            item.CCTime = (decimal)Math.Abs(int.Parse(oneItem.Onechndcdata[seq].steptime)
                                            - int.Parse(oneItem.Onechndcdata[iBegin].steptime));
                                        }
                                        //容量
                                        item.CCCapacity = (int)Math.Abs(oneItem.Onechndcdata[seq].capacity
                                           - oneItem.Onechndcdata[iBegin].capacity);
                                        //时间
                                        if (!string.IsNullOrWhiteSpace(oneItem.Onechndcdata[iEnd].steptime))
                                        {
                                            // CV time runs from the switch row to iEnd, so the CC
                                            // and CV times together cover the span from iBegin to
                                            // iEnd.
                                            item.CVTime = (decimal)Math.Abs(int.Parse(oneItem.Onechndcdata[iEnd].steptime)
                                            - int.Parse(oneItem.Onechndcdata[seq].steptime));
                                        }
                                        //容量
                                        item.CVCapacity = (int)Math.Abs(oneItem.Onechndcdata[iEnd].capacity
                                            - oneItem.Onechndcdata[seq].capacity);
                                        break;
                                    }
                            }
                            #endregion

                            #region 内阻
                            if (item.StepType == Bramedor.BTS.Service.StepType.恒流内阻)
                            {
                                // dcirParam is reset for each channel, so a channel whose steps
                                // contain no 恒流内阻 step reports the default values.
                                int v1 = (int)oneItem.Onechndcdata[GetStepID(_config.DcrV1, iBegin, iEnd)].Voltage;
                                // Each value is read from a row that GetStepID picks inside the
                                // step, using the configured DcrV1, DcrV2, DcrI1 and DcrV3
                                // parameters.
                                int v2 = (int)oneItem.Onechndcdata[GetStepID(_config.DcrV2, iBegin, iEnd)].Voltage;
                                int i1 = Math.Abs((int)oneItem.Onechndcdata[GetStepID(_config.DcrI1, iBegin, iEnd)].Current);
                                // temperat is the row index picked by DcrV3, and the temperature
                                // reported for the channel is that row's AvgTemperat.
                                int temperat = GetStepID(_config.DcrV3, iBegin, iEnd);
                                double avgTemp = oneItem.Onechndcdata[temperat].ManyTemperat.Average();

                                // The voltage difference is an int, and dividing it as a decimal
                                // by the current keeps the fraction. With v1 3650, v2 3600 and i1
                                // 500 the result is 0.1, plus the channel's file offset; a zero
                                // current divides by 1.
                                dcirParam.dcir = (decimal)(Math.Abs(v2 - v1)) / (i1 == 0 ? 1 : i1)
                                    + (decimal)GetFileDcirOffset(fix, DcirOffsetValue, chlIndex); //增加内阻补偿;
                                dcirParam.v1 = v1;
                                dcirParam.v2 = v2;
                                // ulsteptime is cast to int before the integer division, so 65432
                                // becomes 65 with the remainder dropped.
                                dcirParam.dccTime = (int)oneItem.Onechndcdata[iEnd].ulsteptime / 1000; //放电时间
                                dcirParam.stopCur = i1;
                                //2020年6月5日15:16:29 修改平均温度
                                dcirParam.avgTemp = (decimal)oneItem.Onechndcdata[temperat].AvgTemperat;
                                // comDcir is the same value as dcir, offset included.
                                dcirParam.comDcir = dcirParam.dcir;
                            }
                            #endregion

                            #region 放电截止参数
                            // Stop values come from the last row of every located step, whatever
                            // its type.
                            item.StopVoltage = (int)oneItem.Onechndcdata[iEnd].Voltage;//截止电压 
                            item.StopCapacity = (int)oneItem.Onechndcdata[iEnd].capacity;//截止容量
                            item.StopCurrent = Math.Abs((int)oneItem.Onechndcdata[iEnd].Current);//截止电流
                            //2020年3月13日10:09:17 修改bug 下抛来的时间单位是秒 对时间没有做处理
                            item.StopTime = (decimal)((int)oneItem.Onechndcdata[iEnd].ulsteptime / 1000);     //卡容量的时间
                            #endregion


                            // Located steps are added after their values are filled. Unlocated
                            // steps were added earlier with zeros, so the list keeps step order.
                            dicChannels[chlIndex].StepResult.Add(item);
                        }

                        //对温度赋值
                        dicChlTemps[chlIndex] = lsTemp.ToArray();
                        //测试完成 没有内阻的通道默认为0
                        dicChannels[chlIndex].Dcir = dcirParam.dcir;
                        // If several steps are 恒流内阻, each one overwrites dcirParam, so the channel
                        // reports values from the last such step.
                        dicChannels[chlIndex].V1 = dcirParam.v1;
                        dicChannels[chlIndex].V2 = dcirParam.v2;
                        dicChannels[chlIndex].DischargeTime = dcirParam.dccTime;
                        dicChannels[chlIndex].StopCurrent = dcirParam.stopCur;
                        dicChannels[chlIndex].Temp = dcirParam.avgTemp;
                        dicChannels[chlIndex].DcirCom = dcirParam.comDcir;
                    }
                }

                //上抛每个通道的数据
                testResult.ChannelResult = new Dictionary<int, Bramedor.BTS.Service.ChannelResult>(dicChannels);
                //上抛通道的温度数据
                testResult.CellTemps = new Dictionary<int, decimal[]>(dicChlTemps);

                // Serialized only for the hit log, before the call, so the payload is logged even
                // when the upload fails.
                string info = JsonConvert.SerializeObject(testResult);
                LogFile.LogHit(string.Format("上抛调度的测试完成数据:{0}", info));
                
                //调用接口
                WCFManager.IWCSInterface.WcfReturnResult _result = 
                    _WxInterfaceCall.fnGetFinishTest(testResult, _config.WCFDispatchServiceAddress);

                // A failed result code returns false without setting the upload flag in
                // _bTestDataRecode.
                if (!_WxInterfaceCall.IsResultSuccess(_result.resultCode))
                {
                    SendTip(fix.FixtureID, Leaver.程序内部, "向调度上传测试完成数据结果失败！！！");
                    return false;
                }

                SendTip(fix.FixtureID, Leaver.UI界面, 
                    string.Format("上传测试完成数据结果为。Code:{0}, Message:{1}.", _result.resultCode, _result.resultMessage));

                // Marks the fixture's test data as uploaded. fnOutPutDelStartInfo sets the same
                // key back to false.
                if (_bTestDataRecode.ContainsKey(fix.FixtureID))
                {
                    _bTestDataRecode[fix.FixtureID] = true;
                }
                else
                {
                    _bTestDataRecode.Add(fix.FixtureID, true);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception in building or sending, such as a parse failure or a missing
                // dictionary key, is logged with its stack trace, shown as a tip, and turned into
                // false.
                LogFile.LogErr("UploadDataToControl:" + ex.ToString());
                SendTip(fix.FixtureID, Leaver.程序内部, string.Format(Common.Resource.Resource1.AutoLIneSTF1Send2, ex.Message));
                return false;
            }
            finally
            {
                // Runs on every exit, so per-channel data from this call doesn't stay in the
                // fixture after the upload.
                fix.ALLChlNdc.Clear();
                ClearMemory.Clear();
            }
        }

		/// <summary>
		/// Counts channels that failed pretest detection and raises alarm "X9" through the service
		/// when the count reaches the cell's ContactSetting.NGNum; nothing is returned to the
		/// caller.
		/// </summary>
		public void PreTestAlarm(FixtureStatus fix)
        {
            try
            {
                string cell = String.Empty;
                // CheckTestSetting supplies the cell code. When it fails, no counting or alarm
                // happens.
                if (!CheckTestSetting(fix, out cell))
                {
                    return;
                }

                //判断通道是否在线
                int errCount = 0;
                // These start values are replaced through the out parameters of
                // ReadPretestFailureInfo.
                Dictionary<int, int> multiReversalDetections = new Dictionary<int, int>();
                Dictionary<int, int> multiResultDetections = new Dictionary<int, int>();
                // Reversal detections add to the count only where the stored value equals 3. Every
                // entry of the result detections counts.
                ReadPretestFailureInfo(fix, strPreReverseVolNG, out multiReversalDetections);
                foreach (KeyValuePair<int, int> kvp in multiReversalDetections)
                {
                    if (kvp.Value == 3)
                    {
                        errCount++;
                    }
                }
                ReadPretestFailureInfo(fix, strPreResultVolNG, out multiResultDetections);

                // Example: reversal entries {1:3, 2:1, 5:3} give 2, and two result entries give 2
                // more, so nNgNum is 4. Because the comparison below is >=, an NGNum of 4 raises
                // the alarm.
                int nNgNum = errCount + multiResultDetections.Count;



                if (nNgNum >= WxStatusInfo[cell].ContactSetting.NGNum)     //5个通道异常要报警
                {
                    _WxInterfaceCall.fnAlarmValue(fix.FixtureID, "X9", "库位预测失败导致库位异常:不良通道大于限定值"
                        , -1);
                    SendTip(fix.FixtureID, Leaver.程序内部,
                        string.Format("库位预测失败:不良通道[{0}]大于限定值[{1}]", nNgNum, WxStatusInfo[cell].ContactSetting.NGNum));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so an error while reading or comparing means no
                // alarm for this call.
                LogFile.LogErr("UploadDataToControl:" + ex.ToString());
            }
        }

        /// <summary>
        /// Returns the DCIR offset for a one-based channel, or 0 when the channel has no entry.
        /// With {3:0.25}, channel 3 gets 0.25 and channel 4 gets 0.
        /// </summary>
        public double GetFileDcirOffset(FixtureStatus fix, Dictionary<int, double> DcirOffsetValue, int chlId)
        {
            try
            {
                // GetDcirOffsetDictionaryValue returns a non-null dictionary on every path, so for
                // that caller the catch below is not reached through a null dictionary.
                if (DcirOffsetValue.ContainsKey(chlId))
                {
                    return DcirOffsetValue[chlId];
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("GetFileDcirOffset:" + ex.ToString());
                SendTip(fix.FixtureID, Leaver.程序内部, string.Format("获取Dcir的文件补偿异常：{0}", ex.Message));
            }
            return 0;
        }

        /// <summary>
        /// Builds the full path of the DCIR offset workbook, or an empty string when no offset
        /// folder is configured or no file name matches the barcode.
        /// </summary>
        private string GetXlsxFileName(string barcode)
        {
            string FilesPath = string.Empty;
            if (string.IsNullOrWhiteSpace(_config.OffsetFilePath))
            {
                return FilesPath;
            }

            //是否根据条码进行匹配
            if (_config.OffsetMatchesBarcode)
            {
                // The directory must exist: GetFiles throws otherwise, and the caller's catch
                // turns that into an empty offset dictionary.
                DirectoryInfo dir = new DirectoryInfo(_config.OffsetFilePath);
                if (dir != null)
                {
                    FileInfo[] fileInfo = dir.GetFiles();
                    foreach (var item in fileInfo)
                    {
                        // Matches the first OffsetMatchesNumber characters of the barcode against
                        // each file name. With 6 and barcode "ABC123XYZ", any name containing
                        // "ABC123" matches, and the first such file in GetFiles order wins. A
                        // barcode shorter than that count makes Substring throw.
                        if (item.ToString().Contains(barcode.Substring(0, _config.OffsetMatchesNumber)))
                        {
                            FilesPath = _config.OffsetFilePath + "\\" + item.ToString();
                            break;
                        }
                    }
                }
            }
            else
            {
                // Without barcode matching, one fixed file name from the config is used for every
                // tray.
                FilesPath = _config.OffsetFilePath + "\\" + _config.OffsetFileChange;
            }
            return FilesPath;
        }

        /// <summary>
        /// Reads per-channel DCIR offsets from the first sheet of a workbook and returns an empty
        /// dictionary whenever offsets are off, the file is missing or reading fails.
        /// </summary>
        private Dictionary<int, double> GetDcirOffsetDictionaryValue(FixtureStatus fix, string barcode)
        {
            Dictionary<int, double> DcirOffsetValue = new Dictionary<int, double>();
            try
            {
                // Offsets apply only when IsUseDcirOffset is set and the start mode is WX127;
                // every other mode gets no offset.
                if ((!_config.IsUseDcirOffset) || (StartModee != SystemSet.StartMode.WX127))
                {
                    return DcirOffsetValue;
                }

                // The tray code is passed as the barcode, so the workbook can be chosen per tray.
                string FilesPath = GetXlsxFileName(barcode);
                if ((string.IsNullOrWhiteSpace(FilesPath)) || (!File.Exists(FilesPath)))
                {
                    SendTip(fix.FixtureID, Leaver.程序内部, string.Format("DCIR补偿文件路径:{0}不存在", FilesPath));
                    return DcirOffsetValue;
                }
                // WorkbookFactory.Create picks the workbook format from the file, so one call
                // handles both xls and xlsx.
                NPOI.SS.UserModel.IWorkbook workbook = NPOI.SS.UserModel.WorkbookFactory.Create(FilesPath);
                if (workbook != null)
                {
                    NPOI.SS.UserModel.ISheet sheet = workbook.GetSheetAt(0);
                    if (null == sheet)
                    {
                        return DcirOffsetValue;
                    }

                    NPOI.SS.UserModel.IRow dataRow = sheet.GetRow(0);
                    // Row 0 must be a header whose first two cells contain "通道号" and "补偿值". A
                    // sheet without that header yields no offsets.
                    if ((GetICellValue(dataRow.GetCell(0)).Contains("通道号"))
                        && (GetICellValue(dataRow.GetCell(1)).Contains("补偿值")))
                    {
                        int index = 1; //第一行是参数标题不取 2019年12月19日13:35:12 开始取第二行  上面sheet.GetRow(0)导致第一行值为空

                        dataRow = sheet.GetRow(index);
                        // Reading stops at the first missing row, so rows after a gap in the sheet
                        // are not read.
                        while (dataRow != null)
                        {
                            int chlNumber = 0;
                            double value = 0;
                            // Unparseable cells give channel 0, which is skipped, and an offset of
                            // 0. A row with "3" and "0.25" adds {3: 0.25}.
                            int.TryParse(GetICellValue(dataRow.GetCell(0)), out chlNumber);
                            double.TryParse(GetICellValue(dataRow.GetCell(1)), out value);

                            if (chlNumber > 0)
                            {
                                // A repeated channel number makes Add throw. The catch then
                                // returns the entries read up to that row.
                                DcirOffsetValue.Add(chlNumber, value);
                            }

                            index++;
                            dataRow = sheet.GetRow(index);
                        }
                    }
                }

                // A valid file with no usable rows is reported to the user, and every channel then
                // gets offset 0.
                if (DcirOffsetValue.Count == 0)
                {
                    SendTip(fix.FixtureID, Leaver.程序内部, string.Format("获取的DCIR补偿个数为0", FilesPath));
                }
                else
                {
                    string strValue = string.Empty;
                    foreach (var item in DcirOffsetValue)
                    {
                        // Builds the display list, for example "3_0.25, 5_-0.1, ", with a trailing
                        // separator.
                        strValue = strValue + item.Key.ToString() + "_" + item.Value.ToString() + ", ";
                    }
                    SendTip(fix.FixtureID, Leaver.UI界面, string.Format("通道号_补偿值 {0}", strValue));
                }
                return DcirOffsetValue;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("GetDcirOffsetDictionaryValue:" + ex.ToString());
                // On any read error the method returns what was collected so far instead of
                // throwing, so the upload can continue.
                return DcirOffsetValue;
            }
        }

        /// <summary>
        /// Turns any cell into text for the parsing above; a null cell gives an empty string.
        /// </summary>
        private string GetICellValue(NPOI.SS.UserModel.ICell cell)
        {
            if (null == cell)
            {
                return string.Empty;
            }

            NPOI.SS.UserModel.CellType cellType = cell.CellType;
            switch (cellType)
            {
                case NPOI.SS.UserModel.CellType.Unknown: return string.Empty;
                case NPOI.SS.UserModel.CellType.Numeric: return cell.NumericCellValue.ToString();
                case NPOI.SS.UserModel.CellType.String: return cell.StringCellValue;
                // A formula cell returns its formula text, not the computed value, so
                // double.TryParse fails on it and the offset becomes 0.
                case NPOI.SS.UserModel.CellType.Formula: return cell.CellFormula;
                case NPOI.SS.UserModel.CellType.Blank: return string.Empty;
                case NPOI.SS.UserModel.CellType.Boolean: return cell.BooleanCellValue.ToString();
                case NPOI.SS.UserModel.CellType.Error: return cell.ErrorCellValue.ToString();
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 阻抗常量取值
        /// </summary>
        /// <param name="value">在文件开始还是结束取值</param>
        /// <param name="begin">搁置步开始的位置</param>
        /// <param name="end">搁置步结束的位置</param>
        private int GetStepID(DcrCndParam value, int begin, int end)
        {
            // Chooses the row index inside a step's range. END gives begin, FIL gives end, and any
            // other type counts N rows from begin.
            if (value.T == DcrCndParam.type.END)
            {
                return begin;
            }
            else if (value.T == DcrCndParam.type.FIL)
            {
                return end;
            }
            else
            {
                // A positive N is one-based from begin: begin 100 with N 3 gives 102. N 0 gives
                // 100, and a negative N steps back before begin (N -2 gives 98).
                return begin + (int)(value.N > 0 ? value.N - 1 : value.N);
            }

        }

        //清除起始信息缓存
        private void fnOutPutDelStartInfo(FixtureStatus fix)
        {
            // Removes the fixture's cell from WxStatusInfo, rewrites the cache file, resets the
            // upload flag, and clears the fixture's process-NG entries.
            try
            {
                if (_config.DicFixMapCellNew.ContainsKey(fix.FixtureID))
                {
                    // balanceLock covers both the dictionary change and the file rewrite, so the
                    // file always holds the dictionary as it was after the removal.
                    lock (balanceLock)
                    {
                        string strCell = _config.DicFixMapCellNew[fix.FixtureID];
                        if (WxStatusInfo.ContainsKey(strCell))
                        {
                            WxStatusInfo.Remove(strCell);
                        }

                        // The file is emptied before writing, so the new serialization starts from
                        // a zero-length file.
                        fnCleanNullFile(_strPathFile);
                        Common.Serializer.SerializeBinary(WxStatusInfo, _strPathFile, Encoding.UTF8);

                        // Resets the flag that UploadDataToControl sets to true after a successful
                        // upload.
                        if (_bTestDataRecode.ContainsKey(fix.FixtureID))
                        {
                            _bTestDataRecode[fix.FixtureID] = false;
                        }
                        else
                        {
                            _bTestDataRecode.Add(fix.FixtureID, false);
                        }                        
                    }
                }
                // This runs even when the fixture has no cell mapping, so the NG record is cleared
                // and written in every case that reaches it without an exception.
                fix.dicWxProcessNG.Clear();
                WriteProcessNg(fix);

            }
            catch (Exception ex)
            {
                LogFile.LogErr("fnOutPutDelStartInfo:" + ex.ToString());
            }
        }

        /// <summary>
        /// Empties the file at the given path, creating it first if it doesn't exist.
        /// </summary>
        private void fnCleanNullFile(string strFileName)
        {
            //清空文件内容
            FileStream fs = File.Open(strFileName, FileMode.OpenOrCreate, FileAccess.Write);
            // The length is set to 0 after the seek, so nothing from the old content remains.
            fs.Seek(0, SeekOrigin.Begin);
            fs.SetLength(0);
            fs.Close();
        }

        //加载起始信息缓存
        private void fnLoadFileStartInfo()
        {
            // Loads the WxStatusInfo cache saved by fnOutPutDelStartInfo, replacing the in-memory
            // dictionary only when the load succeeds.
            try
            {
                FileInfo _readFile = new FileInfo(_strPathFile);
                // A missing or zero-length file, such as one just emptied by fnCleanNullFile, is
                // skipped and the current WxStatusInfo is kept.
                if (_readFile.Exists && _readFile.Length != 0)
                {
                    Dictionary<string, btsTestSetting> tempDic = new Dictionary<string, btsTestSetting>();
                    tempDic = Common.Serializer.DeserializeBinary<Dictionary<string, btsTestSetting>>(_strPathFile, Encoding.UTF8, "AutoLine.fnLoadFileStartInfo");
                    // A null result keeps the existing dictionary. Exceptions are logged and also
                    // leave it unchanged.
                    if (null != tempDic)
                    {
                        WxStatusInfo = tempDic;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("fnLoadFileStartInfo:" + ex.ToString());
            }

        }

        #region 参数类型转换


        /// <summary>
        /// Maps the service step type to the internal StepType. Unlisted types leave the caller's
        /// value as it was, for example 静置 from UploadDataToControl.
        /// </summary>
        private void fnStepType_WXA123_TO_BTS(Bramedor.BTS.Service.StepResult info, ref StepType.type step)
        {

            switch (info.StepType)
            {
                case Bramedor.BTS.Service.StepType.静置:
                    step = StepType.type.静置;
                    break;

                case Bramedor.BTS.Service.StepType.混合:
                    step = StepType.type.混合;
                    break;

                case Bramedor.BTS.Service.StepType.混合放:
                    step = StepType.type.组放;
                    break;

                case Bramedor.BTS.Service.StepType.恒流充:
                    step = StepType.type.恒流充;
                    break;

                case Bramedor.BTS.Service.StepType.恒流放:
                    step = StepType.type.恒流放;
                    break;

                case Bramedor.BTS.Service.StepType.恒压充:
                    step = StepType.type.恒压充;
                    break;

                case Bramedor.BTS.Service.StepType.恒压放:
                    step = StepType.type.恒压放;
                    break;

                case Bramedor.BTS.Service.StepType.恒流恒压充:
                    step = StepType.type.恒流恒压充;
                    break;

                case Bramedor.BTS.Service.StepType.恒流恒压放:
                    step = StepType.type.恒流恒压放;
                    break;
                case Bramedor.BTS.Service.StepType.放电搁置:
                    step = StepType.type.放电搁置;
                    break;
                case Bramedor.BTS.Service.StepType.充电搁置:
                    step = StepType.type.充电搁置;
                    break;
                case Bramedor.BTS.Service.StepType.反向恒流放电:
                    step = StepType.type.反向恒流放电;
                    break;
                case Bramedor.BTS.Service.StepType.反向恒压放电:
                    step = StepType.type.反向恒流恒压放电;
                    break;
                // 恒流内阻 maps to 恒流放, so an internal-resistance step still gets CC time and capacity
                // in UploadDataToControl.
                case Bramedor.BTS.Service.StepType.恒流内阻:             //WXA123 原来的内阻
                    step = StepType.type.恒流放;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps an internal StepType back to the service step type, leaving the ref value unchanged
        /// for unlisted types.
        /// </summary>
        private void fnStepType_BTS_TO_WXA123(StepType.type stepType, ref Bramedor.BTS.Service.StepType wxStepType)
        {
            switch (stepType)
            {
                case StepType.type.静置:
                    {
                        wxStepType = Bramedor.BTS.Service.StepType.静置;
                        break;
                    }
                case StepType.type.组放:
                    {
                        wxStepType = Bramedor.BTS.Service.StepType.混合放;
                        break;
                    }
                case StepType.type.混合:
                    {
                        wxStepType = Bramedor.BTS.Service.StepType.混合;
                        break;
                    }
                case StepType.type.恒流充:
                    {
                        wxStepType = Bramedor.BTS.Service.StepType.恒流充;
                        break;
                    }
                case StepType.type.恒流放:
                    {
                        // In WX127 mode 恒流放 becomes 恒流内阻. So 恒流内阻 maps to 恒流放 and back to 恒流内阻
                        // only in that mode, while other modes send 恒流放.
                        if (StartModee == SystemSet.StartMode.WX127)
                        {
                            wxStepType = Bramedor.BTS.Service.StepType.恒流内阻;
                        }
                        else
                        {
                            wxStepType = Bramedor.BTS.Service.StepType.恒流放;
                        }

                        break;
                    }
                case StepType.type.恒压充:
                    {
                        wxStepType = Bramedor.BTS.Service.StepType.恒压充;
                        break;
                    }

                case StepType.type.恒压放:
                    {
                        wxStepType = Bramedor.BTS.Service.StepType.恒压放;
                        break;
                    }
                case StepType.type.恒流恒压充:
                    {
                        wxStepType = Bramedor.BTS.Service.StepType.恒流恒压充;
                        break;
                    }
                case StepType.type.恒流恒压放:
                    {
                        wxStepType = Bramedor.BTS.Service.StepType.恒流恒压放;
                        break;
                    }
                case StepType.type.充电搁置:
                    {
                        wxStepType = Bramedor.BTS.Service.StepType.充电搁置;
                        break;
                    }
                case StepType.type.放电搁置:
                    {
                        wxStepType = Bramedor.BTS.Service.StepType.放电搁置;
                        break;
                    }

                case StepType.type.反向恒流放电:
                    {
                        wxStepType = Bramedor.BTS.Service.StepType.反向恒流放电;
                        break;
                    }
                case StepType.type.反向恒流恒压放电:
                    {
                        wxStepType = Bramedor.BTS.Service.StepType.反向恒压放电;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }


        /// <summary>
        /// 求压力曲线中的最大值、最小值、平均值
        /// </summary>
        /// <param name="oneinfo"></param>
        private void CalcPressureValue(ref oneInformation oneinfo)
        {
            // Computes maximum, minimum and average from the first 12 ManyTemperat values. With
            // fewer than 12 values the index throws, the catch logs it, and the fields stay
            // unchanged.
            try
            {
                // The sort works on a copy, so ManyTemperat keeps its order.
                double[] temperature = new double[12];
                for (int i = 0; i < 12; i++)
                {
                    temperature[i] = oneinfo.ManyTemperat[i];
                }

                //从大到小冒泡排序
                for (int i = 0; i < 12; i++)
                {
                    // Each position is compared with every later one and swapped when smaller, so
                    // the copy ends up in descending order.
                    for (int j = i + 1; j < 12; j++)
                    {
                        if (temperature[i] < temperature[j])
                        {
                            SwapValue(ref temperature[i], ref temperature[j]);
                        }
                    }
                }

                // After the descending sort the first element is the maximum and the last is the
                // minimum. Values 20 to 31 give 31 and 20.
                oneinfo.MaxTemperat = temperature[0];
                oneinfo.MinTemperat = temperature[11];
                double AvgTemperat = 0;
                for (int i = 0; i < 12; i++)
                {
                    AvgTemperat += oneinfo.ManyTemperat[i];
                }
                // The average is taken over the original 12 values: 20 to 31 sum to 306, giving
                // 25.5.
                AvgTemperat /= 12;
                oneinfo.AvgTemperat = AvgTemperat;
            }
            catch(Exception e)
            {
                LogFile.LogErr(string.Format("CalcPressureValue 函数异常。异常代码:{0}", e.ToString()));
            }
        }

        #endregion

        /// <summary>
        /// Exchanges two values in place through ref; the sort in CalcPressureValue uses it on
        /// array elements.
        /// </summary>
        private void SwapValue(ref double num1, ref double num2)
        {
            double tmp = num1;
            num1 = num2;
            num2 = tmp;
        }

    }


}
