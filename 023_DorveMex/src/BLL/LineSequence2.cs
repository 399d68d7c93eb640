/*
 * Runs a wire-sequence check over UUT channels, keeping one shared CaliGridDate record per
 * channel. With CheckWireSeqTestByCC set, CaliOneChnlCC drives a current and samples the main
 * channel and its paired aux channel in one pass. Otherwise CaliOneChnl makes a voltage pass on
 * the main channel, then an aux pass on the paired CaliAux channel that adds to the same record.
 * Each pass occupies channels, sets up the tool, sets the working state, waits, samples through
 * Sample and releases. The record sits in _caliDateTemp, which the passes, the Sample event
 * handlers and StartLine all use, so passes must not overlap.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Network;
using static DorveMex.Methods.CaliMethodsEx;
using Common.Resource;
using System.Threading;
using System.Linq;

namespace DorveMex.BLL
{
    public class LineSequence2
    {
        private const byte CaliTypeCurrent = 18;
        private const byte CaliTypeVolt = 19;
        private const byte CaliTypeAuxVolt = 33;

        Common.Cail.CaliSystemConfig _configCali = null;
        public Common.Cail.CaliSystemConfig configCali
        {
            get { return _configCali; }
            set { _configCali = value; }
        }
        List<Client> _listClient = null;
        ITipLog _logInfo = null;
        ToolOperation _toolOperation = null;
        /// <summary>
        /// Rows are matched by AutoPrecToString in UpdatelistCaliGridDate, so a rescored record
        /// replaces its row instead of adding a second one.
        /// </summary>
        private List<CaliGridDate> _listCaliGridDate = new List<CaliGridDate>();
        ToolMatchup _toolMatchup = new ToolMatchup();
        ChlOperation _chlQccupy = null;
        CaliFunction _caliFunction = null;
        private Sample _sample = null;
        public event Action<string> actAutoCaliSamp = null;
        private DoSetChlWorkPro _doSetChlWorkPro = null;
        public List<CaliGridDate> listCaliGridDate
        {
            get { return _listCaliGridDate; }
            set { _listCaliGridDate = value; }
        }

        /// <summary>
        /// Set to the changed row's index just before UpdateEvent fires, so a listener can read
        /// which row changed.
        /// </summary>
        int _updateLocation = 0;
        public int UpdateLocation
        {
            get { return _updateLocation; }
            set { _updateLocation = value; }
        }
        /// <summary>
        /// Raised with BeginInvoke, so listeners run on a thread-pool thread rather than the
        /// calibration thread.
        /// </summary>
        public Action UpdateEvent = null;

        /// <summary>
        /// _configCali must be assigned before Sample is built, because Sample receives the
        /// configCali property, which reads that field. Both Sample events go to handlers that
        /// format live readings.
        /// </summary>
        public LineSequence2(List<Client> listClient, Common.Cail.CaliSystemConfig nwcaliConfig, CaliFunction caliFunction, ITipLog logInfo)
        {
            _configCali = nwcaliConfig;
            _caliFunction = caliFunction;
            _listClient = listClient;
            _doSetChlWorkPro = new DoSetChlWorkPro(_caliFunction);
            _toolOperation = new ToolOperation(listClient, nwcaliConfig, _caliFunction, logInfo);
            _logInfo = logInfo;
            _sample = new Sample(configCali, _caliFunction, _logInfo);
            _sample.actSampleEvent += _sample_actSampleEvent;
            _sample.actSampleEventForTemp += _sample_actSampleEventTemp;
            _chlQccupy = new ChlOperation(nwcaliConfig, listClient, _caliFunction, logInfo);
        }

        /// <summary>
        /// The n-th UUT channel in list order is paired with the n-th CaliAux channel through
        /// preIndex. nRangeIndex stays 0 for every voltage pass; CaliOneChnlCC picks its own range.
        /// An exception from any pass, such as a tool switch failure, reaches the catch. The catch
        /// logs it and ends the whole sequence, leaving that channel and all later ones unscored.
        /// </summary>
        public void StartLine(List<CaliChannel> listCaliChl, Dictionary<string, CailBox> dicToolBox,List<CaliChannel> listCaliMainChlUncheck)
        {
            try
            {
                _logInfo.SendTip(Common.Log.Leaver.Debug, Common.Resource.Resource.StartLineSequenceDetection);

                IEnumerable<CaliChannel> moubleChls = listCaliChl.Where(q => q.Box.boxType == Common.Cail.CailEnum.BoxType.UUT);

                List<CaliChannel> auxChls = listCaliChl.Where(q => q.Box.boxType == Common.Cail.CailEnum.BoxType.CaliAux).ToList();

                double setValue = 0;

                int nRangeIndex = 0;
                int preIndex = 0;
                foreach (CaliChannel moubleChl in moubleChls)
                {
                    // Cleared per channel so the previous channel's record is not completed by
                    // this aux pass. It is also not scored again when this channel's pass returns
                    // before making its own record.
                    _caliDateTemp = null;
                    if (_configCali.CheckWireSeqTestByCC)
                    {
                        setValue = _configCali.WireSeqCurSetValue;
                        CaliOneChnlCC(moubleChl, auxChls[preIndex], dicToolBox, setValue, nRangeIndex, CaliTypeCurrent, preIndex);
                    }
                    else
                    {
                        setValue = _configCali.WireSeqVoltSetValue;
                        CaliOneChnl(moubleChl, dicToolBox, setValue, nRangeIndex, CaliTypeVolt, preIndex, listCaliMainChlUncheck);
                        // The aux pass writes into the voltage pass's record instead of making its
                        // own, so it runs only if that record exists.
                        if (_caliDateTemp != null)
                        {
                            CaliOneChnl(auxChls[preIndex], dicToolBox, setValue, nRangeIndex, CaliTypeAuxVolt, preIndex, listCaliMainChlUncheck);
                        }
                    }

                    // Evaluated even when a pass returned early, so the record holds whatever
                    // samples were taken; a pass that returned before making its record scores
                    // nothing.
                    if (_caliDateTemp != null)
                    {
                        string strErr = fucIsOK_show_Meter(_caliDateTemp);
                        EndCaliDateResult(_caliDateTemp, strErr);
                    }

                    preIndex++;
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr("LineSequence Exception:" + ex.ToString());
                _logInfo.SendTip(Common.Log.Leaver.Error, ex.Message);
            }
        }
        /// <summary>
        /// Created by the voltage or current pass, extended by the aux pass, read by the Sample
        /// event handlers and scored by StartLine.
        /// </summary>
        private CaliGridDate _caliDateTemp = null;

        /// <summary>
        /// Failures of the tool box lookup, occupy, end-cali and work-state steps log and return;
        /// tool setup failures throw to StartLine. With CaliTypeAuxVolt it needs the record from
        /// the preceding voltage pass. Only CaliTypeVolt samples listCaliMainChlUncheck. A pass
        /// that reaches the end shuts and releases the channel, then waits the channel-switch time.
        /// </summary>
        private void CaliOneChnl(CaliChannel caliChl, Dictionary<string, CailBox> dicToolBox, double setValue, int nRangeIndex, byte caliType, int precIndex, List<CaliChannel> listCaliMainChlUncheck)
        {
            CailBox toolBox = null;
            if (!dicToolBox.ContainsKey(caliChl.Box.ToString()))
            {
                _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.needXwjDevNotFoundDev, caliChl.Box.ToString()));
                return;
            }
            toolBox = dicToolBox[caliChl.Box.ToString()];
            toolBox.toolTempChlID = _toolMatchup.GetToolChlID(caliChl);

            if (!_chlQccupy.Qccupy(caliChl))
            {
                _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.FailToOccupyChannelEndTypeOfCalibration, caliChl.ToString()));
                return;
            }

            if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
            {
                _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, caliChl.ToString()));
                return;
            }
            bool isCurrPowerRang = true;
            if (!_toolOperation.SwitchTool(caliChl, toolBox, nRangeIndex, caliType, true, ref isCurrPowerRang))
            {
                throw new Exception(Common.Resource.Resource.FailedToSwitchTooling);
            }
            double dValue = 0;
            // Keeps the target just under the box's top voltage range. A maximum of 5 with
            // setValue 6 gives 4.999, while setValue 3 stays 3. Only the aux Voltage-mode output
            // uses dValue.
            if (setValue >= BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box))
            {
                dValue = BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box) - 0.001;
            }
            else
            {
                dValue = setValue;
            }
            int curValueToolRang = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, caliType);

            // Only single-range tools are put into this type's cali mode, followed by the
            // configured tool wait before anything is driven.
            if (!BoxCalc.IsMultRangeTool(toolBox))
            {
                if (!_caliFunction.SetToolCaliModelByCaliType(toolBox, toolBox.toolTempChlID, (byte)curValueToolRang, caliType))
                {
                    throw new Exception(Common.Resource.Resource.FailedToSetToolingCalibrationMode);
                }

                Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));
            }

            //DV设置工装信号输出
            if ((caliType == CaliTypeVolt) && ((BoxCalc.DVSupport(caliChl.Box)
                && toolBox.ToolSupportSpecPower)) ? !_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValue, 1) : false)
            {
                // The condition parses as (volt pass && DV box && tool with spec power) ?
                // !SetToolOutputVolt(...) : false. So the tool output is set only in that case,
                // and the throw follows only if that call fails.
                throw new Exception(Common.Resource.Resource.FailedToSetOutputVoltageOfTooling);
            }

            if(caliType==CaliTypeAuxVolt)
            {
                // The aux pass retargets the voltage pass's record to the aux type, channel and
                // tool box. The aux sample then lands beside the main one for fucIsOK_show_Meter
                // to compare.
                _caliDateTemp.byCaliType = CaliTypeAuxVolt;
                _caliDateTemp.caliChl = caliChl;
                _caliDateTemp.toolBox = toolBox;
            }
            //设置标准校准值，用于采样比较 错位测试时，测试值与标准值比较
            else
            {
                _caliDateTemp = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, null, nRangeIndex, precIndex, caliType, setValue);
                _caliDateTemp.StartTime = DateTime.Now;
            }
            // Step and meter mode follow the record's cali type, so this runs after the aux
            // retarget; cmdMode is read only after this call.
            CaliWorkType.GetStepAndMeterMode(ref _caliDateTemp);
            if (caliType == CaliTypeAuxVolt)
            {
                // In Voltage mode the tool drives the aux input at setValueJust, which always
                // equals dValue because dValue never exceeds setValue. A single-range tool is then
                // moved to the volt cali mode.
                if (_configCali.AuxEquipAdjustMode == Common.Cail.CailEnum.AuxAutoCali.Voltage)
                {
                    double setValueJust = setValue > dValue ? dValue : setValue;
                    _caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValueJust, 0/*DAC_18V*/);
                    if (!BoxCalc.IsMultRangeTool(toolBox))
                    {
                        if (!_caliFunction.SetToolCaliModelByCaliType(toolBox, toolBox.toolTempChlID, (byte)curValueToolRang, CaliTypeVolt))
                        {
                            throw new Exception(Common.Resource.Resource.FailedToSetToolingCalibrationMode);
                        }

                        Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));
                    }
                }
                else if (_configCali.AuxEquipAdjustMode == Common.Cail.CailEnum.AuxAutoCali.UUT)
                {
                    CaliChannel caliChlMain = Oter.GetMainChl(ClientSelect.GetClient(_listClient, caliChl.Box.dev.SvrIP), caliChl, _logInfo);
                    if (caliChlMain == null)
                    {
                        return;
                    }
                    if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.Voltage, caliChlMain.Box, caliChlMain.ChlID, nRangeIndex, setValue))
                    {
                        throw new Exception(Common.Resource.Resource.FailedSetTheToolVoltageValueCorrespondMainChlCharging);
                    }
                }
            }
            else
            {
                // Main passes drive the channel itself at the unclamped setValue; a failure logs
                // and returns without sampling.
                if (!_doSetChlWorkPro.DoSetChl(_caliDateTemp.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, setValue))
                {
                    _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.FailedToSetChannelWorkingStatus, Common.Cail.CaliWorkType.WorkProcessType.None));
                    return;
                }
            }

            int iWaitTime = ToolWaitTime.GetVoltOutputWait(_configCali);
            _logInfo.SendTip(Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource2.VoltageStabilizationTimeMs, caliChl.ToString(), iWaitTime));
            Thread.Sleep(iWaitTime);

            // Any Sample event handled below reads _caliDateTemp, which already holds this pass's
            // record at this point.
            _sample.DlgSampleMr_LineSequence2(ref _caliDateTemp, caliType);

            // Only the main voltage pass reads the unchecked main channels. Each is read while
            // this channel is still driven, into the same record, for the over-limit check in
            // fucIsOK_show_Meter. An occupy failure returns at once, skipping the channels after
            // it.
            if (caliType == CaliTypeVolt)
            {
                foreach (CaliChannel chl in listCaliMainChlUncheck)
                {

                    if (!_chlQccupy.Qccupy(chl))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.FailToOccupyChannelEndTypeOfCalibration, caliChl.ToString()));
                        return;
                    }

                    _sample.DlgSampleMr_LineSequence2_UncheckChls(ref _caliDateTemp, chl);


                    if (!_chlQccupy.Release(chl))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                    }

                }
            }

            // Shut while still occupied, then release, then wait the switch time before the next
            // channel.
            _chlQccupy.ChlShut(caliChl);

            if (!_chlQccupy.Release(caliChl))
            {
                _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
            }

            //换通道需求等待
            int chlSwitchWaitTime = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
            _logInfo.SendTip(Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), chlSwitchWaitTime));
            Thread.Sleep(chlSwitchWaitTime);
        }

        /// <summary>
        /// The passed nRangeIndex is replaced by the user range for this current, and -1 (no range)
        /// throws. Both caliChl and caliChlAux are occupied, taken out of cali mode, shut and
        /// released together, so there is no separate aux pass.
        /// </summary>
        private void CaliOneChnlCC(CaliChannel caliChl, CaliChannel caliChlAux, Dictionary<string, CailBox> dicToolBox, double setValue, int nRangeIndex, byte caliType, int precIndex)
        {
            nRangeIndex = BoxCalc.GetUserRange(caliChl.Box, (int)caliType, setValue);
            if (nRangeIndex == -1)
            {
                throw new Exception(Common.Resource.Resource.currRangeEmpty);
            }
            CailBox toolBox = null;
            if (!dicToolBox.ContainsKey(caliChl.Box.ToString()))
            {
                _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.needXwjDevNotFoundDev, caliChl.Box.ToString()));
                return;
            }
            toolBox = dicToolBox[caliChl.Box.ToString()];
            toolBox.toolTempChlID = _toolMatchup.GetToolChlID(caliChl);

            // || short-circuits, so the aux channel is tried only after the main one is occupied.
            // Either failure returns before the record exists, leaving StartLine nothing to score.
            if (!_chlQccupy.Qccupy(caliChl) || !_chlQccupy.Qccupy(caliChlAux))
            {
                _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.FailToOccupyChannelEndTypeOfCalibration, caliChl.ToString()));
                return;
            }

            if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID) || !_caliFunction.ChlEndCali(caliChlAux.Box, caliChlAux.ChlID))
            {
                _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, caliChl.ToString()));
                return;
            }
            bool isCurrPowerRang = true;
            if (!_toolOperation.SwitchTool(caliChl, toolBox, nRangeIndex, caliType, true, ref isCurrPowerRang))
            {
                throw new Exception(Common.Resource.Resource.FailedToSwitchTooling);
            }
            int curValueToolRang = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, caliType);

            if (!BoxCalc.IsMultRangeTool(toolBox))
            {
                if (!_caliFunction.SetToolCaliModelByCaliType(toolBox, toolBox.toolTempChlID, (byte)curValueToolRang, caliType))
                {
                    throw new Exception(Common.Resource.Resource.FailedToSetToolingCalibrationMode);
                }

                Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));
            }

            _caliDateTemp = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, null, nRangeIndex, precIndex, caliType, setValue);
            _caliDateTemp.StartTime = DateTime.Now;
            CaliWorkType.GetStepAndMeterMode(ref _caliDateTemp);

            if (!_doSetChlWorkPro.DoSetChl(_caliDateTemp.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, setValue))
            {
                _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.FailedToSetChannelWorkingStatus, Common.Cail.CaliWorkType.WorkProcessType.None));
                return;
            }

            int iWaitTime = ToolWaitTime.GetVoltOutputWait(_configCali);
            _logInfo.SendTip(Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource2.VoltageStabilizationTimeMs, caliChl.ToString(), iWaitTime));
            Thread.Sleep(iWaitTime);

            // The aux channel is sampled in this same pass; StartLine then scores the record
            // against WireSeqRangeLimitValueCC.
            _sample.DlgSampleMr_LineSequence2CC(ref _caliDateTemp, caliChlAux);

            _chlQccupy.ChlShut(caliChl);
            _chlQccupy.ChlShut(caliChlAux);

            if (!_chlQccupy.Release(caliChl) || !_chlQccupy.Release(caliChlAux))
            {
                _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
            }

            int chlSwitchWaitTime = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
            _logInfo.SendTip(Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), chlSwitchWaitTime));
            Thread.Sleep(chlSwitchWaitTime);
        }

        /// <summary>
        /// Ignored until a record exists. In CC mode both readings are shown. Otherwise the
        /// record's channel decides: a CaliAux channel (aux pass) shows dAuxVolValue, and any other
        /// channel shows dVolValue. The calling thread's language is updated first so the resource
        /// texts match the config.
        /// </summary>
        void _sample_actSampleEvent(double dVolValue, double dAuxVolValue)
        {
            if (_caliDateTemp == null)
            {
                return;
            }
            CaliCallMethod.ThreadUpdateLanguage(Thread.CurrentThread, _configCali);
            string str = "----------------" + Common.Resource.Resource.status + "----------------\r\n";

            if (_configCali.CheckWireSeqTestByCC)
            {
                str += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n", Common.Cail.CaliType.Text(CaliType.GetType(CaliTypeVolt)), Common.Cail.CaliType.byCaliTypeDisplayValue_Unit(CaliTypeVolt, dVolValue));
                str += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n", Common.Cail.CaliType.Text(CaliType.GetType(CaliTypeAuxVolt)), Common.Cail.CaliType.byCaliTypeDisplayValue_Unit(CaliTypeAuxVolt, dAuxVolValue));
            }
            else if (_caliDateTemp.caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.CaliAux)
            {
                str += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n", Common.Cail.CaliType.Text(CaliType.GetType(CaliTypeAuxVolt)), Common.Cail.CaliType.byCaliTypeDisplayValue_Unit(CaliTypeAuxVolt, dAuxVolValue));
            }
            else
            {
                str += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n", Common.Cail.CaliType.Text(CaliType.GetType(CaliTypeVolt)), Common.Cail.CaliType.byCaliTypeDisplayValue_Unit(CaliTypeVolt, dVolValue));
            }
            if (this.actAutoCaliSamp != null)
            {
                this.actAutoCaliSamp(str);
            }
        }
        /// <summary>
        /// Same null-record guard and language step; always shows dVolValue as a voltage.
        /// </summary>
        void _sample_actSampleEventTemp(double dVolValue)
        {
            if (_caliDateTemp == null)
            {
                return;
            }
            CaliCallMethod.ThreadUpdateLanguage(Thread.CurrentThread, _configCali);
            string str = "----------------" + Common.Resource.Resource.status + "----------------\r\n";

            str += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n", Common.Cail.CaliType.Text(CaliType.GetType(CaliTypeVolt)), Common.Cail.CaliType.byCaliTypeDisplayValue_Unit(CaliTypeVolt, dVolValue));
            if (this.actAutoCaliSamp != null)
            {
                this.actAutoCaliSamp(str);
            }
        }

        /// <summary>
        /// An empty result means the record passed. First, |VolSampleValue − AuxVolSampleValue| is
        /// checked against the limit for the mode: limit 0.05 with readings 3.70 and 3.62 gives
        /// 0.08, which adds WireSeqTextError. Then unchecked-channel readings are checked against
        /// SetValue × WireSeqLimitScale: 3.0 × 0.1 = 0.3, so a reading of −0.35 adds that channel's
        /// over-limit text. The parameter shadows the field of the same name.
        /// </summary>
        private string fucIsOK_show_Meter(CaliGridDate _caliDateTemp)
        {
            double vol265geChl = 0;
            double ZrileftData = _caliDateTemp.VolSampleValue;
            double ZrirightData = _caliDateTemp.AuxVolSampleValue;
            string Zri_ErrorStr = string.Empty;

            if (_configCali.CheckWireSeqTestByCC)
            {
                vol265geChl = _configCali.WireSeqRangeLimitValueCC;
            }
            else
            {
                vol265geChl = _configCali.WireSeqRangeLimitValue;
            }

            double zri =( ZrileftData - ZrirightData);
            if (vol265geChl < Math.Abs(zri))
            {
                Zri_ErrorStr += Common.Resource.Resource.WireSeqTextError;
            }
            if (_caliDateTemp.DicChlId2Value.Count > 0)
            {
                double ChlTxVoltError = _caliDateTemp.SetValue * _configCali.WireSeqLimitScale;
                foreach (KeyValuePair<int, double> value in _caliDateTemp.DicChlId2Value)
                {
                    if (Math.Abs(value.Value) > ChlTxVoltError)
                    {
                        Zri_ErrorStr += Common.Resource.Resource.chlID + string.Format(":{0} ", value.Key) + Common.Resource.Resource.VoltValueOverLimitValue;
                        // Only the first channel over the limit is named, even if several exceed
                        // it.
                        break;
                    }
                }
            }

            return Zri_ErrorStr;
        }

        /// <summary>
        /// bError follows from non-blank error text, and the end time is stamped before the row is
        /// stored.
        /// </summary>
        private void EndCaliDateResult(CaliGridDate caliDate,string strError)
        {
            caliDate.EndTime = DateTime.Now;
            caliDate.bError = !string.IsNullOrWhiteSpace(strError);
            caliDate.strErr = strError;
            UpdatelistCaliGridDate(caliDate);
        }

        /// <summary>
        /// Replaces the row with the same AutoPrecToString, or appends one if none matches.
        /// FindIndex then returns that same row as the first match, so _updateLocation holds its
        /// index when UpdateEvent fires.
        /// </summary>
        private void UpdatelistCaliGridDate(CaliGridDate cgd)
        {
            int rowIndex = -1;
            for (int i = 0; i < _listCaliGridDate.Count; i++)
            {
                if (_listCaliGridDate[i].AutoPrecToString() == cgd.AutoPrecToString())
                {
                    rowIndex = i;
                    break;
                }
            }
            if (rowIndex < 0)
            {
                _listCaliGridDate.Add(cgd);
            }
            else
            {
                _listCaliGridDate[rowIndex] = cgd;
            }
            this._updateLocation = _listCaliGridDate.FindIndex(delegate (CaliGridDate p)
            {
                return p.AutoPrecToString() == cgd.AutoPrecToString();
            });
            if (UpdateEvent != null) UpdateEvent.BeginInvoke(null, null);
        }
       


    }
}
