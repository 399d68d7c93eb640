/*
 * Runs a line-sequence check over a list of calibration channels, one at a time. For each channel,
 * StartLine occupies it through ChlOperation, takes it out of calibration mode, and puts it into
 * the output stage on its highest current range. It then waits for the voltage to settle and
 * samples current and voltage through Sample. The readings are judged against configured current
 * and voltage windows, and the result is stored or replaced in listCaliGridDate. The channel is
 * then shut and released before the switch wait. _caliDateTemp is shared with Sample's callbacks,
 * which format progress text and decide whether a reading is acceptable.
 */
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.BramedorCalculation;
using Common.Resource;
using static DorveMex.Methods.CaliMethodsEx;
using System;
using System.Collections.Generic;
using System.Linq;
using Network;
using System.Threading;

namespace DorveMex.BLL
{
    public class LineSequence
    {
        private CaliSystemConfig _configCali;
        /// <summary>
        /// 源
        /// </summary>
        private List<Client> _listClient;
        private ITipLog _logInfo;
        private ChlOperation _chlQccupy;
        private CaliFunction _caliFunction;
        private Sample _sample;
        private DoSetChlWorkPro _doSetChlWorkPro;

        /// <summary>
        /// Index in listCaliGridDate of the row most recently added or replaced; it is set after
        /// each update for the UpdateEvent handler.
        /// </summary>
        private int _updateLocation;
        public List<CaliGridDate> listCaliGridDate
        {
            get { return _listCaliGridDate; }
            set { _listCaliGridDate = value; }
        }

        public CaliSystemConfig configCali
        {
            get { return _configCali; }
            set { _configCali = value; }
        }
        public event Action<string> actAutoCaliSamp;
        /// <summary>
        /// Invoked asynchronously after every row update; as a plain delegate field rather than an
        /// event, outside code can assign or invoke it directly.
        /// </summary>
        public Action UpdateEvent;
        public int UpdateLocation
        {
            get { return _updateLocation; }
            set { _updateLocation = value; }
        }
        private List<CaliGridDate> _listCaliGridDate = new List<CaliGridDate>();

        public LineSequence(List<Client> listClient, CaliSystemConfig nwcaliConfig, CaliFunction caliFunction, ITipLog logInfo)
        {
            _configCali = nwcaliConfig;
            _caliFunction = caliFunction;
            _listClient = listClient;
            _doSetChlWorkPro = new DoSetChlWorkPro(_caliFunction);
            _logInfo = logInfo;
            _sample = new Sample(configCali, _caliFunction, _logInfo,false,null);
            // Sample reports progress through actSampleEvent and asks fucIsOK_show_Meter whether
            // each reading is acceptable; both callbacks read _caliDateTemp.
            _sample.actSampleEvent += _sample_actSampleEvent;
            _sample.fucIsOK_show_Meter += _sample_fucIsOK_show_Meter;
            _chlQccupy = new ChlOperation(nwcaliConfig, listClient, _caliFunction, logInfo);
        }

        public void StartLine(List<CaliChannel> listCaliChl)
        {
            try
            {
                _logInfo.SendTip(Common.Log.Leaver.Hint, Resource.StartLineSequenceDetection);
                foreach (CaliChannel chl in listCaliChl)
                {
                   
                    // Any failure before sampling returns from StartLine, so the remaining
                    // channels in the list are not processed; a failed release later only warns,
                    // and the loop continues.
                    if (!_chlQccupy.Qccupy(chl))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.Warn, string.Format(Resource1.FailToOccupyChannelEndTypeOfCalibration, chl));

                        return;
                    }
                    if (!_caliFunction.ChlEndCali(chl.Box, chl.ChlID))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.Warn, string.Format(Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, chl));
                        return;
                    }

                    // Get the range index
                    int rangeValIndex = chl.Box.CCRangeHigh.Max(f => f.Key);
                    // Get the range value
                    double rangeValue = BoxCalc.GetBoxMaxCurrRangeVal(chl.Box);

                    int WireSeqOutPutTime = ToolWaitTime.GetVoltOutputWait(_configCali);
                    
                     // The row is created with calibration type 18, which is also the type used
                     // for the progress text in _sample_actSampleEvent.
                     CaliGridDate caliDate = CaliCallMethod.GetInitCaliDate(
                       chl,null,null,
                       rangeValIndex, 0, (byte)18, rangeValue);
                    caliDate.StartTime = DateTime.Now;

                    if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.OutPutStage, chl.Box, chl.ChlID,
                        rangeValIndex, rangeValue))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.Warn, string.Format(Resource1.FailedToSetChannelWorkingStatus, CaliWorkType.WorkProcessType.OutPutStage));
                        return;
                    }

                    _logInfo.SendTip(Common.Log.Leaver.Hint, string.Format(Resource2.VoltageStabilizationTimeMs, chl, WireSeqOutPutTime));
                    // Blocks the calling thread for VoltOutputWait milliseconds so that the output
                    // settles before sampling.
                    Thread.Sleep(WireSeqOutPutTime);
                    // Must be set before sampling, since Sample's callbacks read it; after the
                    // loop it still holds the last channel's row.
                    _caliDateTemp = caliDate;
                    _sample.DlgSampleMr_LineSequence(ref caliDate);

                    // The final readings stored on caliDate are judged with the same windows
                    // Sample used, and an empty string marks a pass.
                    string strError = fucIsOK_show_Meter(caliDate.CurrSampleValue, caliDate.VolSampleValue);
                    EndCaliDateResult(caliDate, strError);
                    // The shut result is not checked, and a failed release is only logged.
                    _chlQccupy.ChlShut(chl);
                    if (!_chlQccupy.Release(chl))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.Warn, string.Format(Resource1.QccupyReleaseFailedEndAdjus, chl));
                    }

                    int waitTime = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                    
                    _logInfo.SendTip(Common.Log.Leaver.Hint, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, chl, waitTime));
                    Thread.Sleep(waitTime);
                }
            }
            catch (Exception e)
            {
                // An exception stops the whole sequence; it is logged in full and its message is
                // shown as a warning.
                LogNC.LogErr("LineSequence Exception:" + e.ToString());
                _logInfo.SendTip(Common.Log.Leaver.Warn, e.Message);
            }
        }

        private void _sample_actSampleEvent(double dCurrValue, double dVolValue)
        {
            // Before the first channel is prepared there is no row to describe, so no progress
            // text is sent.
            if (_caliDateTemp == null)
            {
                return;
            }
            // Sets the current thread's language from the config before the resource strings below
            // are read.
            CaliCallMethod.ThreadUpdateLanguage(Thread.CurrentThread, _configCali);
            
            string str = "----------------" + Resource.status + "----------------\r\n";
            str += String.Format(Resource.CaliType + "：{0} ---- {1}\r\n",
                CaliType.Text(CaliType.GetType((byte)18)),CaliType.byCaliTypeDisplayValue_Unit((byte)18, _caliDateTemp.SetValue));
            str += "----------------" + Resource.Sampling + "----------------\r\n";
            str += String.Format(Resource2.CurrentValueVoltageValue,CaliType.byCaliTypeDisplayValue_Unit((byte)18, dCurrValue),
                CaliType.byCaliTypeDisplayValue_Unit((byte)19, dVolValue)); 

            if (actAutoCaliSamp != null)
            {
                actAutoCaliSamp(str);
            }
        }

        private bool _sample_fucIsOK_show_Meter(double dCurrValue, double dVolValue)
        {
            // Adapts the string verdict to the bool that Sample expects: a reading passes only
            // when no error text comes back.
            return string.IsNullOrWhiteSpace(fucIsOK_show_Meter(dCurrValue, dVolValue));
        }

        CaliGridDate _caliDateTemp;
        private string fucIsOK_show_Meter(double dCurrValue, double dVolValue)
        {
            if (_caliDateTemp == null)
            {
                return "_caliDateTemp=null";
            }
            // The current window is SetValue × (100 − output% ∓ judge%) / 100; with SetValue 10,
            // output 10 and judge 5, it runs from 8.5 to 9.5.
            if (!CalRange.RangeInside_LR(dCurrValue, _caliDateTemp.SetValue 
                * (100-_configCali.WireSeqOutPutCurrPerc2-_configCali.SeqCurrJudgePerc2) / 100.0,
                _caliDateTemp.SetValue* (100 - _configCali.WireSeqOutPutCurrPerc2 + _configCali.SeqCurrJudgePerc2) / 100.0))
            {
                return  Resource.NotWithinTheCurrentRange;
            }
            // Voltage must lie between the configured protection minimum and maximum.
            if (!CalRange.RangeInside_LR(dVolValue, _configCali.ProtVoltMin2, _configCali.ProtVoltMax2))
            {
                return Resource.NotWithinVoltageRange;
            }
            return "";
        }

        private void EndCaliDateResult(CaliGridDate caliDate, string strError)
        {
            caliDate.EndTime = DateTime.Now;
            // Any non-blank error text marks the row as failed.
            caliDate.bError = !string.IsNullOrWhiteSpace(strError);
            caliDate.strErr= strError;

            UpdatelistCaliGridDate(caliDate);
        }

        private void UpdatelistCaliGridDate(CaliGridDate cgd)
        {
            int updateIndex = -1;
            // A row whose AutoPrecToString equals that of the new row is replaced; otherwise the
            // new row is appended.
            for(int i=0; i< _listCaliGridDate.Count; i++)
            {
                if (_listCaliGridDate[i].AutoPrecToString() == cgd.AutoPrecToString())
                {
                    updateIndex = i;
                    break;
                }
            }

            if (updateIndex < 0)
            {
                _listCaliGridDate.Add(cgd);
            }
            else
            {
                _listCaliGridDate[updateIndex] = cgd;
            }
            _updateLocation = _listCaliGridDate.FindIndex(f => f.AutoPrecToString() == cgd.AutoPrecToString());
            if (UpdateEvent != null)
            {
                // BeginInvoke runs the handler on a thread-pool thread without waiting for it, so
                // the sampling loop continues at once.
                UpdateEvent.BeginInvoke(null,null);
            }
           
        }
        
    }
}
