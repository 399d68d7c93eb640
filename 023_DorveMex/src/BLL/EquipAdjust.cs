/*
 * Runs a calibration-adjustment pass over a list of channels, driving a tool box, the channels and
 * a multimeter, and keeps one grid row for each low or high point of every segment.
 * StartEquipAdjust takes each channel through its calibration types and segments, measuring points
 * through AdjustAPoint and Sample, computing KB with DoCalculateKB, and queuing every finished
 * segment for a KB write. That queue is shared between the adjusting thread and a background
 * writer thread under _lockWriteKb, and EndWriteKb flushes whatever is left before a channel is
 * shut. Segments whose rows end with bError are retested by StartEquipAdjustErrSegm for up to
 * nCranialCount rounds, and ExportCaliDate exports the high-point rows afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DorveMex.BLL
{
    /// <summary>
    /// 设备调整
    /// </summary>
    public class EquipAdjust
    {
        #region 属性

        /// <summary>
        /// Calibration configuration passed to the helpers built in the constructor; it selects the
        /// calibration types, ranges, retest count and wait times used here.
        /// </summary>
        private Common.Cail.CaliSystemConfig _configCali;
        private CaliFunction _caliFunction;//用于设备调整的函数集合
        private int _nTaskID;//当次任务ID

        /// <summary>
        /// Supplies the list of segments, each with low and high set values, to adjust for a box,
        /// range and calibration type.
        /// </summary>
        private CaliPeriod _caliPeriod;//校准段的算法对象

        /// <summary>
        /// Called before each segment is adjusted or retested, with that segment's low and high set
        /// values.
        /// </summary>
        private ReSetSegKBHighLowPoint _reSetSegKBHighLowPoint;//重设高低点

        /// <summary>
        /// Maps a calibration channel to the tool channel ID stored in toolBox.toolTempChlID before
        /// any tool command for that channel.
        /// </summary>
        private ToolMatchup _toolMatchup = new ToolMatchup();//工装通道匹配
        private ToolOperation _toolOperation;//工装操作
        private DoSetChlWorkPro _doSetChlWorkPro;//给通道设置工作状态
        /// <summary>
        /// Takes the multimeter and reports readings back through actSampleEvent and
        /// fucIsOK_show_Meter, both wired in the constructor.
        /// </summary>
        private Sample _sample;
        private DoCalculateKB _doCalculateKB;
        private DoWriteKb _doWriteKb;

        private Common.ITipLog _logInfo;

        /// <summary>
        /// Occupies a channel before adjustment and shuts and releases it afterwards; Stop uses it
        /// for the channel in progress.
        /// </summary>
        private ChlOperation _chlQccupy;

        /// <summary>
        /// Raised asynchronously with BeginInvoke after KB writes change row results.
        /// </summary>
        public Action UpdateEvent;//更新界面事件
        /// <summary>
        /// Raised with the warning text when the relay and voltage wire check reads a value near 2
        /// V.
        /// </summary>
        public Action<string> MessageboxShowEvent;//弹出框

        /// <summary>
        /// Only high-point rows move it: UpdatelistCaliGridDate sets it to the index of the high
        /// row just stored.
        /// </summary>
        private int _updateLocation = 0;//更新数据表格第几行的数据
        /// <summary>
        /// Set in StartEquipAdjust's finally block from _startEquipAdjustTime, so it holds the
        /// elapsed time even when the run fails or is aborted.
        /// </summary>
        private double _totalTime_s = 0;//总耗时_秒

        /// <summary>
        /// One row per segment point, keyed by EquipAdjustToString_PointLoc, so a rerun replaces
        /// rows in place instead of appending. Rows carry bError and strErr from the KB write, and
        /// those drive the retest rounds.
        /// </summary>
        List<Common.Cail.CaliGridDate> _listCaliGridDate = new List<Common.Cail.CaliGridDate>();
        public List<Common.Cail.CaliGridDate> listCaliGridDate { get { return _listCaliGridDate; } set { _listCaliGridDate = value; } }

        public int UpdateLocation { get { return _updateLocation; } set { _updateLocation = value; } }//更新数据表格第几行的数据

        public double totalTime_s { get { return _totalTime_s; } set { _totalTime_s = value; } }//总耗时_秒

        /// <summary>
        /// 校准-实时采集。<采集值字符串>
        /// </summary>
        public event Action<string> actEquipAdjustSamp;

        /// <summary>
        /// Set when StartEquipAdjust begins; _endEquipAdjustTime stays MinValue unless the run,
        /// retests included, reaches its end, and both are handed to the exporter.
        /// </summary>
        private DateTime _startEquipAdjustTime = DateTime.MinValue;
        private DateTime _endEquipAdjustTime = DateTime.MinValue;

        /// <summary>
        /// Connected once per run from the multimeter box, configured per point, started before
        /// each sample and stopped at the end of a run or by Stop.
        /// </summary>
        private MultimeterImp _Multimeter = null;
        #endregion

        #region 设备

        #region 调整
        /// <summary>
        /// The channel and tool being adjusted; Stop uses them to leave calibration mid-run. They
        /// are overwritten by each new channel and are not cleared when one finishes.
        /// </summary>
        private Common.Cail.CaliChannel _currCaliChl = null;
        private Common.Cail.CailBox _currToolBox = null;
        private Common.Cail.CailBox _currmultiBox = null;
        /// <summary>
        /// The low and high rows of the segment in progress, read by _sample_fucIsOK_show_Meter to
        /// compute KB from a high-point reading.
        /// </summary>
        private Common.Cail.CaliGridDate _lowCaliDate = null;
        private Common.Cail.CaliGridDate _highCaliDate = null;
        /// <summary>
        /// Builds every helper over the same configuration, function set and log, so they all act
        /// on the same channels and tool boxes.
        /// </summary>
        public EquipAdjust(List<Network.Client> listClient, Common.Cail.CaliSystemConfig mireraConfig, int taskID, CaliFunction caliFunction, MultimeterImp multimeter, Common.ITipLog logInfo)
        {
            _logInfo = logInfo;

            _configCali = mireraConfig;
            _caliFunction = caliFunction;
            _nTaskID = taskID;
            _Multimeter = multimeter;

            _caliPeriod = new CaliPeriod();
            _reSetSegKBHighLowPoint = new ReSetSegKBHighLowPoint();
            _toolOperation = new ToolOperation(listClient, _configCali, _caliFunction, _logInfo);
            _doSetChlWorkPro = new DoSetChlWorkPro(_caliFunction);
            // These subscriptions let this instance format live readings for display and decide
            // whether a reading is accepted.
            _sample = new Sample(_configCali, _caliFunction, _logInfo, true, _Multimeter);
            _sample.actSampleEvent += _sample_actSampleEvent;
            _sample.fucIsOK_show_Meter += _sample_fucIsOK_show_Meter;
            _doCalculateKB = new DoCalculateKB(_configCali);
            _doWriteKb = new DoWriteKb(_configCali, _caliFunction, _logInfo);

            _chlQccupy = new ChlOperation(mireraConfig, listClient, _caliFunction, logInfo);
        }

        /// <summary>
        /// Leaves tool calibration, ends channel calibration, releases and shuts the current
        /// channel and stops the meter; each step runs only if the object it needs is set. It acts
        /// on whatever channel and tool were recorded last.
        /// </summary>
        public void Stop()
        {
            if (_currToolBox != null)
            {
                _toolOperation.ToolChlEndCali(_currToolBox);
            }
            if (_currCaliChl != null)
            {
                _caliFunction.ChlEndCali(_currCaliChl.Box, _currCaliChl.ChlID);

                _chlQccupy.Release(_currCaliChl);
                _chlQccupy.ChlShut(_currCaliChl);
            }
            // Null-conditional, so Stop also works when no multimeter was supplied.
            _Multimeter?.Stop();
        }

        /// <summary>
        /// 设备调整
        /// </summary>
        public void StartEquipAdjust(List<Common.Cail.CaliChannel> listCaliChl, Dictionary<string, Common.Cail.CailBox> dicToolBox, Common.Cail.CailBox multiBox, bool bClearDate = true)
        {
            // Timing and the end stamp are reset first, so the finally block and the exporter see
            // this run's values even on an early exit.
            _startEquipAdjustTime = DateTime.Now;
            _endEquipAdjustTime = DateTime.MinValue;
            _totalTime_s = 0;
            try
            {
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, Common.Resource.Resource.StartEquipmentAdjustment);
                // Passing false keeps rows from earlier runs; rows with the same key are then
                // replaced by UpdatelistCaliGridDate.
                if (bClearDate)
                {
                    _listCaliGridDate.Clear();
                }

                _currmultiBox = multiBox;
                // Cleared so that EndWriteCaliInfo sets trim times only for boxes written during
                // this run.
                _dicCaliInfoTime.Clear();

                //连接万用表
                if (!_Multimeter.Connect(multiBox))
                {
                    // Returning here skips all channels and retests; the finally block still logs
                    // the elapsed time, and _endEquipAdjustTime stays MinValue.
                    return;
                }

                foreach (Common.Cail.CaliChannel caliChl in listCaliChl)
                {
                    Common.Cail.CailBox toolBox = null;
                    // Tool boxes are looked up by the channel box's ToString(); a channel whose
                    // box has no entry is logged and skipped.
                    if (!dicToolBox.ContainsKey(caliChl.Box.ToString()))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.AdjustXwjNoCanTool, caliChl.Box.ToString()));
                        continue;
                    }
                    else
                    {
                        toolBox = dicToolBox[caliChl.Box.ToString()];
                        // Recorded before adjusting, so Stop can take this channel and tool out of
                        // calibration if it is called mid-adjustment.
                        _currCaliChl = caliChl;
                        _currToolBox = toolBox;

                        //开始调整
                        EquipAdjustOneChl(caliChl, toolBox, multiBox);
                    }
                }
                // Runs after all channels, once for each box whose KB was written, and before the
                // meter is stopped.
                EndWriteCaliInfo();
                //关闭万用表
                _Multimeter.Stop();
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, Common.Resource.Resource.NormalTestAdjustmentCompleted);

                //重测检验位错误的档位段
                int nCheckCount = _configCali.nCranialCount;
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(string.Format(Common.Resource.Resource1.NumberOfErrorRetests, nCheckCount), new object[] { }));
                // Each round re-reads the rows with bError, so a segment fixed in one round drops
                // out of the next, and the loop ends early once no error row is left. For example,
                // with nCranialCount 3 and all errors gone after round 1, one retest runs and the
                // loop stops at the start of round 2.
                for (int i = 0; i < _configCali.nCranialCount; i++)
                {
                    List<Common.Cail.CaliGridDate> listCheckError = _listCaliGridDate.Where(f => f.bError).ToList();
                    _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(string.Format(Common.Resource.Resource1.NumberOfErrorRetestsCount, listCheckError.Count), new object[] { }));
                    if (listCheckError.Count < 1)
                    {
                        break;
                    }
                    //将检验位存在失败调整的档位段重测一次
                    StartEquipAdjustErrSegm(listCheckError);
                    _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(string.Format(Common.Resource.Resource1.RoundErrorRetestEnds, i + 1), new object[] { }));
                }
                // Reached only when the connection, all channels and the retest rounds finish
                // without an exception.
                _endEquipAdjustTime = DateTime.Now;
            }
            catch (System.Threading.ThreadAbortException)
            {//线程中止时退出
            }
            catch (Exception ex)
            {
                // Other exceptions are logged in full and their message is sent as an error tip; a
                // ThreadAbortException is caught silently above, and both paths reach the finally
                // block.
                Common.LogNC.LogErr("StartEquipAdjust Exception:" + ex.ToString());
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, ex.Message);
            }
            finally
            {
                // Elapsed seconds since the start stamp, converted to base units and formatted for
                // display, then logged and shown.
                _totalTime_s = (DateTime.Now - _startEquipAdjustTime).TotalSeconds;
                string strMsg = string.Format(Common.Resource.Resource1.TimeConsumingEquipmentAdjustmentTest, //"设备调整测试耗时：" 
                    Common.SystemUnit.SetTimeDispaly(
                    Common.SystemUnit.ToBaseValue(_totalTime_s, Common.Unit.UnitIndex.TimeBegin), true, true));
                Common.LogNCTemp.LogHit(strMsg);
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, strMsg);
            }
        }

        /// <summary>
        /// 调整一个校准通道
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="toolBox"></param>
        private void EquipAdjustOneChl(Common.Cail.CaliChannel caliChl, Common.Cail.CailBox toolBox, Common.Cail.CailBox multiBox)
        {
            //获取工装支持的匹配通道
            toolBox.toolTempChlID = _toolMatchup.GetToolChlID(caliChl);

            //占用通道
            if (!_chlQccupy.Qccupy(caliChl))
            {
                // A channel that can't be occupied is logged and skipped before any calibration
                // command is sent.
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ChlFailedOccupyEndAdjustment, caliChl.ToString()));
                return;
            }

            // A failed entry into calibration mode is only logged; adjustment still goes on.
            if (!_caliFunction.ChlStartCali(caliChl.Box, caliChl.ChlID))
            {
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ChlFailedEnterEndAdjustment, caliChl.ToString()));
            }
            // Cobox channels run CV, DV, then CC and DC for each current range; Aclogger channels
            // run only auxiliary voltage (type 33); any other box type is shut, ended and released
            // without being adjusted.
            if (caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.Cobox)
            {
                #region 主工装
                #region CV
                // CalTypeDefault enables every type; otherwise each type needs its own flag in
                // CaliTypeSel. CV is type 17 at range 0.
                if (_configCali.CalTypeDefault || _configCali.CaliTypeSel.bCV)
                {
                    if (!AdiustCaliType(caliChl, toolBox, multiBox, 0, 17))
                    {
                        return;
                    }
                }
                #endregion

                #region DV
                if (_configCali.CalTypeDefault || _configCali.CaliTypeSel.bDV)
                {
                    // When the configuration and tool mark DV as not adjusted, only a tip is sent
                    // and the channel moves on to CC.
                    if (Oter.GetNoCaliDV(_configCali, toolBox))
                    {//配置为不调整DV
                        _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(Common.Resource.Resource1.DoNotDoDVDvCopeCV, caliChl.ToString()));
                    }
                    else
                    {
                        if (!AdiustCaliType(caliChl, toolBox, multiBox, 0, 19))
                        {
                            return;
                        }
                    }
                }
                #endregion

                //遍历不同档位的CC
                foreach (var v in caliChl.Box.CCRangeHigh)
                {
                    // The key from CCRangeHigh is the range index passed to AdiustCaliType for
                    // both CC (18) and DC (20).
                    int i = v.Key;
                    #region CC
                    // listEquipAdjustNeedCaliRange holds 1-based range numbers, so range key 0 is
                    // adjusted only if the list contains 1.
                    if (_configCali.listEquipAdjustNeedCaliRange.Contains(i + 1))
                    {
                        if (_configCali.CalTypeDefault || _configCali.CaliTypeSel.bCC)
                        {
                            if (!AdiustCaliType(caliChl, toolBox, multiBox, i, 18))
                            {
                                return;
                            }
                        }
                        #region DC
                        if (_configCali.CalTypeDefault || _configCali.CaliTypeSel.bDC)
                        {
                            // Same skip rule as DV: a tip is logged and DC is left out for this
                            // range.
                            if (Oter.GetNoCaliDC(_configCali, toolBox))
                            {//配置为不调整DC
                                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(Common.Resource.Resource1.DoNotDoDCDCIsCopemCC, caliChl.ToString()));
                            }
                            else
                            {
                                if (!AdiustCaliType(caliChl, toolBox, multiBox, i, 20))
                                {
                                    return;
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }
            else if (caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.Aclogger)
            {
                #region 辅压
                if (_configCali.CalTypeDefault || _configCali.CaliTypeSel.bAuxDV)
                {

                    // Auxiliary voltage is adjusted at range 0 only.
                    if (!AdiustCaliType(caliChl, toolBox, multiBox, 0, 33))
                    {
                        return;
                    }
                }
                #endregion
            }
            else
            {
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource2.chlNoAdjustEndAdjust, caliChl.ToString(), Common.Cail.Calculate.BoxCalc.GetBoxTypeStr(caliChl.Box)));
                // This channel was occupied and put into calibration mode above, so it is shut,
                // ended and released before returning.
                _chlQccupy.ChlShut(caliChl);
                _caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID);
                _chlQccupy.Release(caliChl);
                return;
            }

            //退出工装
            if (!_toolOperation.ToolChlEndCali(toolBox))
            {
                // If the tool fails to leave calibration, the channel steps are undone the same
                // way, and the KB flush and relay check are skipped.
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ToolExitAdjusFailEndAdjust, toolBox.ToString()));
                _chlQccupy.ChlShut(caliChl);
                _caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID);
                _chlQccupy.Release(caliChl);
                return;
            }

            // Flushes every queued KB write for this channel on this thread before the channel is
            // shut, so the queue is empty when calibration mode ends.
            EndWriteKb();

            if (_configCali.ToolRelayVoltWireCheck)
            {//OCV校准完成后，要求通道统一输出2V，并且用工装测量一下，根据读数判断继电器和电压线是否接反
                // The check runs for Cobox channels, or whenever CV is selected, including through
                // CalTypeDefault.
                if (caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.Cobox
                    || _configCali.CalTypeDefault
                    || _configCali.CaliTypeSel.bCV)
                {
                    // 2 V converted to the base voltage unit before being set as the channel's
                    // standard output.
                    double setVal = Common.SystemUnit.ToBaseValue(2f, Common.Unit.UnitIndex.T_V_Begin);
                    //设置通道电压，准备采样
                    if (!_doSetChlWorkPro.DoSetChl(Common.Cail.CaliWorkType.WorkProcessType.WT_SetStandard, caliChl.Box, caliChl.ChlID, 0, setVal))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource2.ChlSetWork + " " + Common.Resource.Resource.failed, caliChl.ToString(), Common.Cail.CaliWorkType.WorkProcessType.WT_SetStandard.ToString()));
                        return;
                    }

                    //等待工装电压输出稳定
                    double dotime = 0;
                    Thread.Sleep((int)ToolWaitTime.GetVoltOutputWait(_configCali));

                    // Samples with type 17 at range 0; the reading comes back in base units
                    // through dotime and is converted to volts for the window test below. Example:
                    // a reading that converts to 2.03 V falls inside the window and raises the
                    // message.
                    _sample.nwCaliDoSampleMr(caliChl, 17, 0, ref dotime);//采集工装读数
                    dotime = Common.SystemUnit.ToDisplayValue(dotime, Common.Unit.UnitIndex.T_V_Begin);

                    if (dotime > 1.9 && dotime < 2.1)
                    {//值在2.1~1.9说明继电器和电压线接反
                        string strMsg = Common.Resource.Resource.ToolRelayOrVoltWireError;//工装继电器或电压线接反，请换个夹具或通道调整（设置）
                        _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(strMsg));
                        MessageboxShowEvent.Invoke(strMsg);
                    }
                }
            }

            //退出通道
            if (!_chlQccupy.ChlShut(caliChl))
            {
                // Shut, end and release are each attempted even if an earlier one fails; failures
                // are only logged.
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ChlShutEndAdjust, caliChl.ToString()));
            }
            if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
            {
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ChlEndCaliEndAdjus, caliChl.ToString()));
            }

            if (!_chlQccupy.Release(caliChl))
            {
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
            }
            // The channel-switch wait runs after every adjusted channel, including the last one.
            int nChlSwitchWaitTime = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
            _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(Common.Resource.Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs,
                    caliChl.ToString(), nChlSwitchWaitTime));
            Thread.Sleep(nChlSwitchWaitTime);//等待通道切换，通道间切换等待时间
        }

        /// <summary>
        /// 调整一个校准类型的所有段
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="toolBox"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="byCaliType"></param>
        public bool AdiustCaliType(Common.Cail.CaliChannel caliChl, Common.Cail.CailBox toolBox, Common.Cail.CailBox multiBox, int nRangeIndex, byte byCaliType)
        {
            // Returns true on every path, including when there are no segments, the tool cannot
            // enter calibration, or DV is unsupported, so callers go on with the next type.
            List<Common.Cail.CaliSegmParamValue> listSegmParamValue = new List<Common.Cail.CaliSegmParamValue>();
            // A false result means there is nothing to adjust for this type and range.
            if (!_caliPeriod.GetAdjustSegm(_configCali, caliChl.Box, nRangeIndex, byCaliType, out listSegmParamValue))
            {
                return true;
            }
            _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(Common.Resource.Resource2.StartAdjustmentType,
                Common.Cail.CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (byte)nRangeIndex),
                Common.Cail.CaliType.Text(Common.Cail.CaliType.GetType(byCaliType))));

            if (!_toolOperation.ToolChlStartCali(toolBox))
            {
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ToolEnterAdjustFailEndAdjust, toolBox.ToString()));
                return true;
            }

            // The DV support check applies only when IgnoreDV is set, the type is 19 and the tool
            // has no special power supply; otherwise DV goes ahead.
            if (_configCali.IgnoreDV && byCaliType == 19 && !toolBox.ToolSupportSpecPower)
            {//忽略DV且工装不支持特殊电源时
                if (!Common.Cail.Calculate.BoxCalc.JudgeDVSuport(caliChl.Box, toolBox, byCaliType))
                {//如果工装不支持DV
                    _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Warning, string.Format(Common.Resource.Resource1.ToolDevDvNoEndJdjust, Common.Cail.CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (byte)nRangeIndex)));
                    return true;
                }
            }

            // Starts true, so the first segment always measures its low point; AutoAdjustOneMultMr
            // clears it after a successful KB and sets it again after a failed one.
            bool bCaliLowPoint = true;

            // Passed by ref to every SwitchTool call in this loop, so SwitchTool can tell the
            // first switch for this type from later ones.
            bool bIsFirstToolChangeType = true;
            // Holds the previous segment's high-point row after a successful measurement, so the
            // next segment can reuse it as its low point.
            Common.Cail.CaliGridDate cgdTemp = new Common.Cail.CaliGridDate();
            for (var j = 0; j < listSegmParamValue.Count; j++)
            {
                string strError = "";
                double dlow = listSegmParamValue[j].Low;
                double dhigh = listSegmParamValue[j].High;
                // SegmID is 1-based and segIndex is 0-based, so SegmID 1 becomes segment 0.
                int segIndex = listSegmParamValue[j].SegmID - 1;

                Common.Cail.CaliGridDate lowCaliDate, highCaliDate;
                // New rows are built for every segment, identified by channel, range, segment,
                // type and point, with the segment's set values.
                lowCaliDate = Common.Cail.CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, segIndex, byCaliType
                    , Common.Cail.CailEnum.PointLoc.Low, dlow);
                highCaliDate = Common.Cail.CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, segIndex, byCaliType
                    , Common.Cail.CailEnum.PointLoc.High, dhigh);

                // The high row also carries the segment's low set value.
                highCaliDate.SetValue_Low = dlow;//本段高低点，低点设定值

                // Runs before the tool switch and the measurements, with this segment's set
                // values.
                _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segIndex, byCaliType, dlow, dhigh);

                //切换工装到位
                if (!_toolOperation.SwitchTool(caliChl, toolBox, nRangeIndex, byCaliType, false, ref bIsFirstToolChangeType))
                {
                    // A failed switch still records the rows and queues the segment with the
                    // error, so DealWithWriteKb skips the write and the rows get bError for the
                    // retest.
                    strError = Common.Resource.Resource.FailedToSwitchTooling;
                    EndCaliDateResult(lowCaliDate, highCaliDate, strError);
                    continue;
                }

                //校准一段mr
                AutoAdjustOneMultMr(ref lowCaliDate, ref highCaliDate, ref bCaliLowPoint, ref cgdTemp, out strError);
                // Any error from AutoAdjustOneMultMr is logged, then the rows and the queue entry
                // are recorded the same way as on success.
                if (!string.IsNullOrWhiteSpace(strError))
                {
                    _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, strError);
                }
                EndCaliDateResult(lowCaliDate, highCaliDate, strError);
            }
            return true;
        }

        /// <summary>
        /// 自动调整一段
        /// </summary>
        /// <param name="lowCaliDate"></param>
        /// <param name="highCaliDate"></param>
        /// <param name="bCaliLowPoint"></param>
        /// <param name="strError"></param>
        private void AutoAdjustOneMultMr(ref Common.Cail.CaliGridDate lowCaliDate, ref Common.Cail.CaliGridDate highCaliDate, ref bool bCaliLowPoint, ref Common.Cail.CaliGridDate CaliDateTemp, out string strError)
        {
            // The low point is measured unless the previous segment succeeded and its high set
            // value equals this low; in that case the previous high's readings are copied.
            // Example: for segments 0–1 and 1–2, once segment one's KB succeeds, CaliDateTemp
            // holds its 1 row and bCaliLowPoint is false, so segment two copies its low and
            // measures only the high point at 2.
            strError = "";
            Common.Cail.CaliChannel caliChl = lowCaliDate.caliChl;
            var toolBox = lowCaliDate.toolBox;
            int nRangeIndex = lowCaliDate.nRangeIndex;
            int segIndex = lowCaliDate.segIndex;
            byte byCaliType = lowCaliDate.byCaliType;
            double dlow = lowCaliDate.SetValue;
            double dhigh = highCaliDate.SetValue;
            DateTime dtnow = DateTime.Now;
            // Both rows share one start time; EndCaliDateResult later stamps a common end time.
            lowCaliDate.StartTime = dtnow;
            highCaliDate.StartTime = dtnow;

            bool bIsFirst = false;

            Common.Cail.CaliWorkType.GetStepAndMeterMode(ref lowCaliDate);
            Common.Cail.CaliWorkType.GetStepAndMeterMode(ref highCaliDate);

            // Published for _sample_fucIsOK_show_Meter, which computes KB from these rows when a
            // high-point reading arrives.
            _lowCaliDate = lowCaliDate;
            _highCaliDate = highCaliDate;

            if (bCaliLowPoint || !Common.BramedorCalculation.CalRange.DoubleEquals(CaliDateTemp.SetValue, dlow))
            { //调整低点
                if (!AdjustAPoint(ref lowCaliDate, bIsFirst))
                {
                    strError = string.Format(Common.Resource.Resource1.FailedToSetLowPointEndTheAdjustmentOfThisSegment, Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)segIndex));
                    // A low-point failure leaves bCaliLowPoint and CaliDateTemp as they were.
                    return;
                }
                // bIsFirst is passed as bIsFirstCall to the high-point AdjustAPoint and is true
                // only when the low point was measured in this call.
                bIsFirst = true;
            }
            else
            {
                lowCaliDate.ShowValue = CaliDateTemp.ShowValue;
                lowCaliDate.MeterValue = CaliDateTemp.MeterValue;
            }

            //调整高点
            if (!AdjustAPoint(ref highCaliDate, bIsFirst))
            {
                strError = string.Format(
                  Common.Resource.Resource1.FailedToSetHighPointEndTheAdjustmentOfThisSegment,
                    Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)segIndex));
                return;
            }
            // Saved as soon as the high point succeeds, before KB is computed; if KB then fails,
            // bCaliLowPoint forces a fresh low measurement anyway.
            CaliDateTemp = highCaliDate;

            //计算KB
            _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(Common.Resource.Resource1.CalculateKBValue,
                    Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)segIndex)));
            // KB uses the readings of both rows; on failure, the calculator's errStr goes into
            // strError.
            if (!_doCalculateKB.CalculateKB(lowCaliDate, highCaliDate))
            {
                strError = string.Format(Common.Resource.Resource2.FailedToCalculateKBValue,
                    Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)segIndex), _doCalculateKB.errStr);
                bCaliLowPoint = true;
                return;
            }
            else
            {
                bCaliLowPoint = false;
            }
        }

        /// <summary>
        /// Stamps both rows with one end time, stores them in the grid list and queues a write
        /// request for the segment; a non-empty strError travels with the request, so the write is
        /// skipped and the rows are marked as errors.
        /// </summary>
        private void EndCaliDateResult(Common.Cail.CaliGridDate lowCaliDate, Common.Cail.CaliGridDate highCaliDate, string strError)
        {
            DateTime dtnow = DateTime.Now;
            lowCaliDate.EndTime = dtnow;
            UpdatelistCaliGridDate(lowCaliDate);
            highCaliDate.EndTime = dtnow;
            UpdatelistCaliGridDate(highCaliDate);

            ThredWriteKbClass temp = new ThredWriteKbClass();
            temp.caliChl = lowCaliDate.caliChl;
            temp.byCaliType = lowCaliDate.byCaliType;
            temp.nRangeIndex = lowCaliDate.nRangeIndex;
            temp.segIndex = lowCaliDate.segIndex;
            temp.strError = strError;
            temp.toolBox = lowCaliDate.toolBox;

            // The lock is shared with the writer thread and EndWriteKb, so an add waits while a
            // write is in progress.
            lock (_lockWriteKb)
            {
                _listThredWriteKbClass.Add(temp);
            }
        }

        /// <summary>
        /// Rows are matched by EquipAdjustToString_PointLoc; the first match is replaced, otherwise
        /// the row is appended, which keeps one row per point across retests and runs.
        /// </summary>
        private void UpdatelistCaliGridDate(Common.Cail.CaliGridDate cgd)
        {
            int index = -1;
            for (var i = 0; i < _listCaliGridDate.Count; i++)
            {
                if (_listCaliGridDate[i].EquipAdjustToString_PointLoc() == cgd.EquipAdjustToString_PointLoc())
                {
                    index = i;
                    break;
                }
            }
            if (index < 0)
            {
                _listCaliGridDate.Add(cgd);
            }
            else
            {
                _listCaliGridDate[index] = cgd;
            }

            if (cgd.loc == Common.Cail.CailEnum.PointLoc.High)
            {//标记第几行更新过
                // Only high-point rows update the row index reported to the UI.
                _updateLocation = _listCaliGridDate.FindIndex(f => f.EquipAdjustToString_PointLoc() == cgd.EquipAdjustToString_PointLoc());
            }
        }

        /// <summary>
        /// 校准一个节点
        /// </summary>
        /// <param name="cgd"></param>
        /// <returns></returns>
        private bool AdjustAPoint(ref Common.Cail.CaliGridDate cgd, bool bIsFirstCall)
        {
            // Brings one point to its set value and samples it: picks the tool range, configures
            // the meter, lets the tool switch mode or output voltage for auxiliary and main DV,
            // sets the channel working state, waits for settling, then runs the sampler. Returns
            // false at the first failed step.
            Common.Cail.CaliChannel caliChl = cgd.caliChl;
            var toolBox = cgd.toolBox;
            Common.Cail.CailBox multiBox = cgd.multiBox;
            int nRangeIndex = cgd.nRangeIndex;
            byte byCaliType = cgd.byCaliType;
            var setValue = cgd.SetValue;
            double dActualValue = cgd.ActualReleaseValue;
            int segIndex = cgd.segIndex;
            var loc = cgd.loc;

            // The tool range is computed once and used for the meter configuration, both tool
            // steps and sampling.
            byte byToolRangeIndex = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);
            _Multimeter.Config(caliChl, toolBox, multiBox, nRangeIndex, byCaliType, byToolRangeIndex);

            if (!_toolOperation.SwitchToolCaliModeInCaliAuxDV(caliChl, toolBox, byCaliType, nRangeIndex, byToolRangeIndex, setValue, bIsFirstCall))
            {
                return false;
            }

            if (!SetToolVoltageInCaliMainDV(caliChl, toolBox, byCaliType, nRangeIndex, byToolRangeIndex, setValue, bIsFirstCall))
            {
                return false;
            }

            #region 设置电压
            // Aclogger channels get no working-state command; only the tool and meter steps above
            // apply to them.
            if (caliChl.Box.boxType != Common.Cail.CailEnum.BoxType.Aclogger)
            {
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(Common.Resource.Resource2.SetChannelWorkingStatus,
                    Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)segIndex), cgd.cmdMode.ToString()));
                // The channel is driven to ActualReleaseValue, while the tool steps use SetValue.
                if (!_doSetChlWorkPro.DoSetChl(cgd.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, dActualValue))
                {
                    _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource2.ChlSetWork + " " + Common.Resource.Resource.failed, caliChl.ToString(), cgd.cmdMode.ToString()));
                    return false;
                }
            }
            #endregion

            //等待工装电压输出稳定
            int nWaitVoltOutput = ToolWaitTime.GetVoltOutputWait(_configCali);//设置工装输出电压后，工装档位发生切换，需要等待档位切换完成后工装的输出再变化
            _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(Common.Resource.Resource2.VoltageStabilizationTimeMs,
                    Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)segIndex), nWaitVoltOutput));

            // The writer thread is restarted whenever it has finished, so queued KB writes start
            // before the wait below and can run while this thread sleeps.
            if (_thredWriteKb == null || !_thredWriteKb.IsAlive)
            {
                _thredWriteKb = new System.Threading.Thread(ThredWriteKb);
                Common.Cail.CaliCallMethod.ThreadUpdateLanguage(_thredWriteKb, _configCali);
                _thredWriteKb.IsBackground = true;
                _thredWriteKb.Start();
            }

            Thread.Sleep(nWaitVoltOutput);
            // Set before sampling because both sample callbacks read the current point from
            // _cgdTemp.
            _cgdTemp = cgd;

            //万用表开始采样
            _Multimeter.StartMeasurement();

            // The outcome of sampling isn't checked here; once it returns, the point counts as
            // done.
            _sample.DlgSampleMr(ref cgd, byToolRangeIndex);

            return true;
        }

        /// <summary>
        /// The point being sampled; both sample callbacks read it, so it must be set before each
        /// DlgSampleMr call.
        /// </summary>
        private Common.Cail.CaliGridDate _cgdTemp = null;

        /// <summary>
        /// 实时采样事件，输出采样信息
        /// </summary>
        /// <param name="dshow"></param>
        /// <param name="dMeter"></param>
        private void _sample_actSampleEvent(double dshow, double dMeter)
        {
            // Applied on whichever thread raises the event, before any resource string is read.
            Common.Cail.CaliCallMethod.ThreadUpdateLanguage(System.Threading.Thread.CurrentThread, _configCali);
            string msgValue = "----------------" + Common.Resource.Resource.status + "----------------\r\n";
            msgValue += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n", Common.Cail.CaliType.Text(Common.Cail.CaliType.GetType(_cgdTemp.byCaliType)), Common.Cail.CaliType.byCaliTypeDisplayValue_Unit(_cgdTemp.byCaliType, _cgdTemp.SetValue));
            // Segment and point are shown 1-based: segIndex 0 shows as 1, the low point as 1 and
            // the high point as 2.
            msgValue += string.Format(Common.Resource.ResourceN.CalibrationChannelNumberChannelParagraphPoint + "\r\n", _cgdTemp.caliChl.ChlID, _cgdTemp.segIndex + 1, _cgdTemp.loc == Common.Cail.CailEnum.PointLoc.Low ? 1 : 2);
            msgValue += "----------------" + Common.Resource.Resource.Sampling + "----------------\r\n";
            msgValue += string.Format(Common.Resource.Resource2.SamplingValueMultimeterValue, Common.Cail.CaliType.byCaliTypeDisplayValue_Unit(_cgdTemp.byCaliType, dshow), Common.Cail.CaliType.byCaliTypeDisplayValue_Unit(_cgdTemp.byCaliType, dMeter));

            // The text goes only to subscribers; nothing is logged here.
            actEquipAdjustSamp?.Invoke(msgValue);
        }

        /// <summary>
        /// Judges a reading: a zero on either side rejects it, low-point readings are accepted as
        /// they are, and high-point readings are accepted only if KB can be computed from the
        /// stored low row and this reading.
        /// </summary>
        private bool _sample_fucIsOK_show_Meter(double dshow, double dMeter)
        {
            if (dMeter == 0 || dshow == 0)
            {//任何一个为0，则错误
                return false;
            }
            if (_cgdTemp.loc == Common.Cail.CailEnum.PointLoc.Low)
            {//低点
                return true;
            }

            #region 高点
            // The reading is written into the shared high row before KB is computed, so the row
            // keeps the last reading tried even when that reading is rejected.
            _highCaliDate.ShowValue = dshow;
            _highCaliDate.MeterValue = dMeter;
            return _doCalculateKB.CalculateKB(_lowCaliDate, _highCaliDate);
            #endregion
        }
        #endregion

        #region 写KB
        /// <summary>
        /// Background writer; AdjustAPoint starts a new one when this is null or no longer alive.
        /// </summary>
        System.Threading.Thread _thredWriteKb = null;
        /// <summary>
        /// One queued KB write: the segment's identity, its tool box and the error from adjusting
        /// it, if any.
        /// </summary>
        private class ThredWriteKbClass
        {
            public Common.Cail.CaliChannel caliChl { get; set; }
            public byte byCaliType { get; set; }
            public int nRangeIndex { get; set; }
            public int segIndex { get; set; }
            public string strError { get; set; }
            public Common.Cail.CailBox toolBox { get; set; }
        }
        /// <summary>
        /// First-in, first-out queue of segments awaiting a KB write; items are added at the end
        /// and the writer takes index 0.
        /// </summary>
        List<ThredWriteKbClass> _listThredWriteKbClass = new List<ThredWriteKbClass>();
        /// <summary>
        /// Guards the queue and is also held while writing, so writes from the writer thread and
        /// from EndWriteKb never overlap.
        /// </summary>
        private readonly object _lockWriteKb = new object();

        /// <summary>
        /// 写KB线程
        /// </summary>
        private void ThredWriteKb()
        {
            // Handles at most one queued item per run: under the lock it writes the head item's
            // KB, marks its rows, removes it and raises UpdateEvent. An empty queue ends the run
            // at once, and exceptions are logged and end the run.
            try
            {
                lock (_lockWriteKb)
                {
                if (_listThredWriteKbClass.Count < 1)
                {
                    return;
                }
                Common.Cail.CaliChannel caliChl = _listThredWriteKbClass[0].caliChl;
                byte byCaliType = _listThredWriteKbClass[0].byCaliType;
                int nRangeIndex = _listThredWriteKbClass[0].nRangeIndex;
                int segIndex = _listThredWriteKbClass[0].segIndex;
                string strError = _listThredWriteKbClass[0].strError;
                Common.Cail.CailBox _toolBox = _listThredWriteKbClass[0].toolBox;

                //strError也是传入的
                DealWithWriteKb(caliChl, _toolBox, byCaliType, (byte)nRangeIndex, (byte)segIndex, ref strError);
                if (!string.IsNullOrWhiteSpace(strError))
                {
                    _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, strError);
                }

                UpdateCaliGridDateResult(caliChl, byCaliType, (byte)nRangeIndex, (byte)segIndex, strError);

                // Only the head entry is removed, after its rows were updated.
                if (_listThredWriteKbClass.Count > 0)
                {
                    _listThredWriteKbClass.RemoveAt(0);
                }

                // BeginInvoke raises UpdateEvent without waiting for the handler.
                UpdateEvent?.BeginInvoke(null, null);
                }
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr("ThredWriteKb Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Builds the key channel_range_type_segment and sets bError and strErr on every row whose
        /// EquipAdjustToString matches it, working over a copy of the list; an empty or whitespace
        /// strError such as "" sets bError to false.
        /// </summary>
        private void UpdateCaliGridDateResult(Common.Cail.CaliChannel caliChl, byte byCaliType, byte nRangeIndex, byte segIndex, string strError)
        {
            string strCurr = string.Format("{0}_{1}_{2}_{3}", ((object)caliChl).ToString(), nRangeIndex, byCaliType, segIndex);
            var lt = new List<Common.Cail.CaliGridDate>();
            lt.AddRange(_listCaliGridDate);
            foreach (Common.Cail.CaliGridDate f in lt.Where(f => f.EquipAdjustToString() == strCurr).ToList())
            {
                f.bError = !string.IsNullOrWhiteSpace(strError);

                f.strErr = strError;
            }
        }

        private void DealWithWriteKb(Common.Cail.CaliChannel caliChl, Common.Cail.CailBox toolBox, byte byCaliType, byte nRangeIndex, byte segIndex, ref string strError)
        {
            // An error from the adjust step skips the write and is passed through unchanged, so
            // the rows stay marked.
            if (!string.IsNullOrWhiteSpace(strError))
            {
                return;
            }
            _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(Common.Resource.Resource1.WriteKBValue,
                    Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, nRangeIndex, segIndex)));

            if (!_doWriteKb.Write(caliChl, toolBox, byCaliType, nRangeIndex, segIndex))
            {
                strError = string.Format(Common.Resource.Resource1.FailedToWriteKbValue,
                    Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, nRangeIndex, segIndex));
            }
            else
            {
                // Records the time per box; several channels on one box leave one entry holding
                // the latest write time.
                _dicCaliInfoTime[caliChl.Box] = DateTime.Now;
            }
        }

        /// <summary>
        /// 结束调整时，写入队列中剩余的KB
        /// </summary>
        private void EndWriteKb()
        {
            // Takes every pending request under the lock, clears the queue and writes each one in
            // order on the calling thread, then raises UpdateEvent once. Holding the lock
            // throughout keeps the writer thread from taking an item in the meantime.
            lock (_lockWriteKb)
            {
            List<ThredWriteKbClass> listThredWriteKbClassTemp = new List<ThredWriteKbClass>();
            listThredWriteKbClassTemp.AddRange(_listThredWriteKbClass);
            _listThredWriteKbClass.Clear();

            //剩下的，逐个写KB
            foreach (var f in listThredWriteKbClassTemp)
            {
                Common.Cail.CaliChannel caliChl = f.caliChl;
                byte byCaliType = f.byCaliType;
                int nRangeIndex = f.nRangeIndex;
                int segIndex = f.segIndex;
                string strError = f.strError;
                Common.Cail.CailBox _toolBox = f.toolBox;
                DealWithWriteKb(caliChl, _toolBox, byCaliType, (byte)nRangeIndex, (byte)segIndex, ref strError);
                if (!string.IsNullOrWhiteSpace(strError))
                {
                    _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, strError);
                }

                UpdateCaliGridDateResult(caliChl, byCaliType, (byte)nRangeIndex, (byte)segIndex, strError);
            }

            UpdateEvent?.BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// 结束时写通道时间
        /// </summary>
        private void EndWriteCaliInfo()
        {
            // For each box with a KB write, sets its trim time and then reads calibration info
            // back; a failed set skips the read for that box, and failures never stop the loop.
            foreach (var f in _dicCaliInfoTime)
            {
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(Common.Resource.Resource1.ChannelSetTrimTime, f.Key.ToString()));

                if (!_caliFunction.SetCaliInfo(f.Key, f.Value))
                {
                    _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ChannelFailedToSetTheTrimTime, f.Key.ToString()));
                    continue;
                }

                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(Common.Resource.Resource1.ChannelGetAdjustmentInformation, f.Key.ToString()));

                if (!_caliFunction.GetCaliInfo(f.Key))
                {
                    _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ChannelFailedToObtainAdjustmentInformation, f.Key.ToString()));
                    continue;
                }
            }
        }
        /// <summary>
        /// Maps each box to the time of its latest successful KB write; cleared at the start of
        /// each run and each retest pass.
        /// </summary>
        Dictionary<Common.Cail.CailBox, DateTime> _dicCaliInfoTime = new Dictionary<Common.Cail.CailBox, DateTime>();
        #endregion

        /// <summary>
        /// 调整用，设置工装电压
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="toolBox"></param>
        /// <param name="byCaliType"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="setValue"></param>
        /// <param name="bIsFirstCall"></param>
        /// <returns></returns>
        private bool SetToolVoltageInCaliMainDV(Common.Cail.CaliChannel caliChl, Common.Cail.CailBox toolBox, byte byCaliType, int nRangeIndex, byte nToolRangeIndex, double setValue, bool bIsFirstCall)
        {
            // Only types 19 and 50 do anything here; every other type returns true untouched.
            switch (byCaliType)
            {
                case 19:
                case 50:
                    #region 大电压
                    // A single-range tool is switched into type 19 mode on the first call, then
                    // given the tool wait time to settle.
                    if (!Common.Cail.Calculate.BoxCalc.IsMultRangeTool(toolBox))
                    {//单一程工装，则第一次调整时先切换工装
                        if (bIsFirstCall)
                        {
                            if (!_caliFunction.SetToolCaliModelByCaliType(toolBox, toolBox.toolTempChlID, nToolRangeIndex, 19))
                            {
                                return false;
                            }

                            System.Threading.Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));
                        }
                    }
                    // When DVSupport is false for the channel box, the tool outputs the set
                    // voltage with mode 0, a single-range tool is then switched to the actual
                    // type, and boxes below the software threshold get a small current from the
                    // tool.
                    if (!Common.Cail.Calculate.BoxCalc.DVSupport(caliChl.Box))
                    {
                        if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValue, 0))
                        {
                            return false;
                        }
                        if (!Common.Cail.Calculate.BoxCalc.IsMultRangeTool(toolBox))
                        {//单一程工装，则设置电压后切换工装
                            if (!_caliFunction.SetToolCaliModelByCaliType(toolBox, toolBox.toolTempChlID, nToolRangeIndex, byCaliType))
                            {
                                return false;
                            }
                            System.Threading.Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));//等待工装切换稳定后再输出
                        }

                        if (caliChl.Box.SoftVer < 0x01000000)
                        {//驱动版本较低，给工装临时输出一点电流
                            _toolOperation.SetALittleCurrent(caliChl, nRangeIndex, byCaliType);
                        }
                    }


                    // When the box supports DV and the tool has special power, the tool outputs
                    // the set voltage with mode 1 instead; if the box supports DV but the tool
                    // lacks special power, no voltage is set here.
                    if (Common.Cail.Calculate.BoxCalc.DVSupport(caliChl.Box) && toolBox.ToolSupportSpecPower)
                    {//通道支持DV且工装支持特殊电源
                        if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValue, 1))
                        {
                            return false;
                        }
                    }
                    return true;
                #endregion
            }
            return true;
        }

        /// <summary>
        /// 调整出错的段
        /// </summary>
        /// <param name="listCaliDateError"></param>
        /// <returns></returns>
        public void StartEquipAdjustErrSegm(List<Common.Cail.CaliGridDate> listCaliDateError)
        {
            // Retests only the segments of the given rows, grouped by channel and then by segment
            // key, and a segment needs both its low and high row. Each segment runs from scratch
            // with its own occupy, tool entry, switch and measurement, and the KB queue is flushed
            // and the channel shut once per channel group. Empty input returns before touching any
            // device.
            if (listCaliDateError.Count < 1)
            {
                return;
            }

            Common.Cail.CailBox multiBox = null;

            // Cleared so that EndWriteCaliInfo at the end covers only boxes written during this
            // retest.
            _dicCaliInfoTime.Clear();

            List<IGrouping<string, Common.Cail.CaliGridDate>> listg = listCaliDateError.GroupBy(f => ((object)f.caliChl).ToString()).ToList();
            foreach (IGrouping<string, Common.Cail.CaliGridDate> g in listg)
            {
                List<Common.Cail.CaliGridDate> lt = g.ToList();
                if (lt.Count < 1)
                {
                    continue;
                }

                #region 按段重测
                List<IGrouping<string, Common.Cail.CaliGridDate>> listgg = lt.GroupBy(f => f.EquipAdjustToString()).ToList();
                foreach (IGrouping<string, Common.Cail.CaliGridDate> gg in listgg)
                {
                    Common.Cail.CaliGridDate lowCaliDate = null, highCaliDate = null;
                    foreach (Common.Cail.CaliGridDate f in gg)
                    {
                        if (f.loc == Common.Cail.CailEnum.PointLoc.Low)
                        {
                            lowCaliDate = f;
                        }
                        else if (f.loc == Common.Cail.CailEnum.PointLoc.High)
                        {
                            highCaliDate = f;
                        }
                    }

                    // A segment missing either row is skipped.
                    if (lowCaliDate == null || highCaliDate == null)
                    {
                        continue;
                    }

                    Common.Cail.CaliChannel caliChl = lowCaliDate.caliChl;
                    var toolBox = lowCaliDate.toolBox;
                    multiBox = lowCaliDate.multiBox;
                    _currCaliChl = caliChl;
                    _currToolBox = toolBox;
                    _currmultiBox = multiBox;
                    int nRangeIndex = lowCaliDate.nRangeIndex;
                    int segIndex = lowCaliDate.segIndex;
                    byte byCaliType = lowCaliDate.byCaliType;
                    // DV and DC segments are skipped when the configuration and tool mark those
                    // types as not adjusted, as in the first pass.
                    if (byCaliType == 19)
                    {
                        if (Oter.GetNoCaliDV(_configCali, toolBox))
                        {
                            continue;
                        }
                    }
                    else if (byCaliType == 20)
                    {
                        if (Oter.GetNoCaliDC(_configCali, toolBox))
                        {
                            continue;
                        }
                    }
                    //万用表连接
                    if (!_Multimeter.Connect(multiBox))
                    {
                        // The meter is connected for every segment; a failed connection ends the
                        // whole retest here.
                        return;
                    }

                    // Redone per segment, since toolTempChlID is stored on the tool box and holds
                    // the channel matched last.
                    toolBox.toolTempChlID = _toolMatchup.GetToolChlID(caliChl);

                    //占用通道
                    if (!_chlQccupy.Qccupy(caliChl))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ChlFailedOccupyEndAdjustment, caliChl.ToString()));
                        continue;
                    }
                    // Here the tool enters calibration once per segment; on failure the channel is
                    // released and the next segment follows.
                    if (!_toolOperation.ToolChlStartCali(toolBox))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ToolEnterAdjustFailEndAdjust, toolBox.ToString()));
                        _chlQccupy.Release(caliChl);
                        continue;
                    }
                    if (!_caliFunction.ChlStartCali(caliChl.Box, caliChl.ChlID))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ChlFailedEnterEndAdjustment, caliChl.ToString()));
                    }
                    _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segIndex, byCaliType, lowCaliDate.SetValue, highCaliDate.SetValue);

                    //切换工装到位
                    bool bIsFirstCall = true;
                    // bIsFirstCall is true for each retested segment, so every switch is handled
                    // as the first one.
                    if (!_toolOperation.SwitchTool(caliChl, toolBox, nRangeIndex, byCaliType, false, ref bIsFirstCall))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.FailedToSwitchToolingEndTheAdjustmentOfThisSection, Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)segIndex)));
                        _toolOperation.ToolChlEndCali(toolBox);
                        _chlQccupy.Release(caliChl);
                        continue;
                    }

                    //校准一段mr
                    bool bCaliLowPoint = true;
                    // With a new CaliDateTemp and bCaliLowPoint set to true, both points are
                    // measured; no readings are reused across retested segments.
                    string strError = "";
                    Common.Cail.CaliGridDate CaliDateTemp = new Common.Cail.CaliGridDate();
                    AutoAdjustOneMultMr(ref lowCaliDate, ref highCaliDate, ref bCaliLowPoint, ref CaliDateTemp, out strError);
                    // These rows are the same objects held in the grid list, so
                    // UpdatelistCaliGridDate replaces them at their index and the segment is
                    // queued again.
                    EndCaliDateResult(lowCaliDate, highCaliDate, strError);

                    //退出工装
                    if (!_toolOperation.ToolChlEndCali(toolBox))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ToolExitAdjusFailEndAdjust, toolBox.ToString()));
                        // A failed tool exit ends the retest right away, after the channel's release,
                        // skipping the final write and the meter stop.
                        _chlQccupy.Release(caliChl);
                        return;
                    }
                    // Released per segment; the next segment of the same channel occupies it
                    // again.
                    if (!_chlQccupy.Release(caliChl))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                    }
                    int nChlSwitchWaitTime = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                    _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, string.Format(Common.Resource.Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs,
                            caliChl.ToString(), nChlSwitchWaitTime));
                    Thread.Sleep(nChlSwitchWaitTime);//等待通道切换，通道间切换等待时间
                }
                #endregion

                // Flushed per channel group, so the bError of its rows is final before the channel
                // is shut.
                EndWriteKb();

                //退出通道
                Common.Cail.CaliChannel caliChlEnd = lt[0].caliChl;
                // Calibration mode is ended only when the shut succeeds.
                if (!_chlQccupy.ChlShut(caliChlEnd))
                {
                    _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ChlShutEndAdjust, caliChlEnd.ToString()));
                }
                else if (!_caliFunction.ChlEndCali(caliChlEnd.Box, caliChlEnd.ChlID))
                {
                    _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, string.Format(Common.Resource.Resource1.ChlEndCaliEndAdjus, caliChlEnd.ToString()));
                }
            }

            // Trim times are written once for all retested boxes, then the meter is stopped.
            EndWriteCaliInfo();

            //关闭万用表
            _Multimeter.Stop();
        }

        #region 导出
        /// <summary>
        /// Exports a snapshot of the grid rows and fails with an error message when there are none;
        /// the run's start and end times go to the exporter along with the rows.
        /// </summary>
        public bool ExportCaliDate(string strPath, Common.Cail.CailEnum.eExportType etype, out string strError)
        {
            _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Normal, Common.Resource.Resource.StartExportingAdjustmentData);
            strError = "";

            List<Common.Cail.CaliGridDate> getList = new List<Common.Cail.CaliGridDate>();
            getList.AddRange(_listCaliGridDate);
            if (getList.Count < 1)
            {
                strError = Common.Resource.Resource.ExportFailedNoDeviceAdjustmentData;
                _logInfo.SendTip(Common.Log.Leaver.LeaveFT_Error, strError);
                return false;
            }
            // Only high-point rows are exported, one per segment.
            List<Common.Cail.CaliGridDate> lisTemp = getList.Where(f => f.loc == Common.Cail.CailEnum.PointLoc.High).ToList();

            DorveMex.BLL.Export.ExpEquipAdjust eAdjust = new Export.ExpEquipAdjust(_configCali, _logInfo);

            return eAdjust.ExportEquipAdjustData(lisTemp, strPath, _startEquipAdjustTime, _endEquipAdjustTime, etype, out strError);
        }
        #endregion
        #endregion
    }
}
