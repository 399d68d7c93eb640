/*
 * Runs temperature calibration over a list of channels. It connects to a temperature instrument,
 * then for each channel occupies it, samples every precision point, and flags any point whose
 * reading is more than one degree off its setpoint. It then shuts and releases the channel and
 * waits a switch delay before the next one. Results go into listCaliGridDate with one row per
 * point key, and UpdateLocation and UpdateEvent tell listeners which row changed. Readings raised
 * during sampling are turned into status text and passed on through actAutoCaliSamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Network;
using Common;
using System.Windows.Forms;
using Common.Cail;
using Common.Resource;
using System.Threading;
using Common.Log;
using DorveMex.Methods;

namespace DorveMex.BLL
{
    public class AuxTemperatureCali
    {
        /// <summary>
        /// Result rows, one per AutoPrecToString key; a repeated point replaces its earlier row
        /// instead of adding a new one.
        /// </summary>
        private List<CaliGridDate> _listCaliGridDate = new List<CaliGridDate>();

        private CaliSystemConfig _configCali;
        private List<Client> _listClient;
        private ITipLog _logInfo;
        private ChlOperation _chlQccupy;
        private CaliFunction _caliFunction;
        private Sample _sample;
        private TemperatureCaliTool _TemperatureCaliTool;
        /// <summary>
        /// Index in _listCaliGridDate of the row most recently written, set just before UpdateEvent
        /// fires.
        /// </summary>
        int _updateLocation;
        public event Action<string> actAutoCaliSamp;
        public Action UpdateEvent;

        public List<CaliGridDate> listCaliGridDate { get => _listCaliGridDate; set => _listCaliGridDate = value; }
        public CaliSystemConfig configCali { get => _configCali; set => _configCali = value; }
        public int UpdateLocation { get => _updateLocation; set => _updateLocation = value; }

        /// <summary>
        /// Point currently being sampled, shared between StartLine and the sample event handler so
        /// the status text describes the active channel and setpoint.
        /// </summary>
        private CaliGridDate _caliDateTemp;

        /// <summary>
        /// Builds the sampler and channel helpers from the same config, calibration functions and
        /// log, and subscribes to the sampler's reading event before any calibration can start.
        /// </summary>
        public AuxTemperatureCali(List<Client> listClient, CaliSystemConfig nwcaliConfig, CaliFunction caliFunction, ITipLog logInfo)
        {
            _configCali = nwcaliConfig;
            _caliFunction = caliFunction;
            _listClient = listClient;
            _logInfo = logInfo;
            _TemperatureCaliTool = new TemperatureCaliTool(_configCali, _logInfo);
            _sample = new Sample(configCali, _caliFunction, _logInfo);
            _sample.actSampleEvent += _sample_actSampleEvent;
            _chlQccupy = new ChlOperation(nwcaliConfig, listClient, _caliFunction, logInfo);
        }

        /// <summary>
        /// Formats a status block with the step type, the setpoint to two decimals, the channel and
        /// 1-based point number, and the sampled value, then forwards it; readings that arrive
        /// before the first point is set are dropped.
        /// </summary>
        private void _sample_actSampleEvent(double tempValue,double u2)
        {
            if (_caliDateTemp == null) return;

            CaliCallMethod.ThreadUpdateLanguage(Thread.CurrentThread, _configCali);

            string showInfo = "----------------" + Resource.status + "----------------\r\n";
            showInfo += string.Format(Resource.CaliType + "：{0} ---- {1}\r\n", CaliType.Text(CaliType.eStepType.Temp), Math.Round(_caliDateTemp.SetValue, 2).ToString("f2") + "℃");
            showInfo += string.Format(Resource2.CalibrationChannelNumberChannelPoint + "\r\n", _caliDateTemp.caliChl.ChlID, _caliDateTemp.precIndex + 1);

            showInfo += "----------------" + Resource.Sampling + "----------------\r\n";
            showInfo += string.Format("采样值:{0}", Math.Round(tempValue, 2).ToString("f2") + "℃");

            actAutoCaliSamp?.Invoke(showInfo);
        }

        /// <summary>
        /// Calibrates channels one after another on the calling thread, blocking through sampling
        /// and switch delays. It returns early, leaving later channels untouched, when the
        /// instrument won't connect or a channel can't be occupied.
        /// </summary>
        public void StartLine(List<CaliChannel> listCaliChl, CailBox tempBox)
        {
            bool connected = false;
            try
            {
                _logInfo.SendTip(Leaver.INFORM, Resource.StartTempCali);
                if (!_TemperatureCaliTool.Connect(tempBox.conTempIP))
                {
                    return;
                }
                // Marks that Close is owed; a failed connect returns before this line, so the
                // finally block skips Close.
                connected = true;
                List<PrecisionPoint> listPrecPoint = GetListCaliPointValue();
                foreach (var caliChl in listCaliChl)
                {
                    //占用通道
                    if (!_chlQccupy.Qccupy(caliChl))
                    {
                        _logInfo.SendTip(Leaver.FAIL, string.Format(Resource1.FailToOccupyChannelEndTypeOfCalibration, caliChl.ToString()));
                        return;
                    }

                    // Zero-based point index stored in each row; the status text shows it plus
                    // one.
                    int precIndex = 0;
                    foreach (var precPoint in listPrecPoint)
                    {
                        // A fresh row is created for every point, so the event handler always sees
                        // the point now being sampled.
                        _caliDateTemp = CaliCallMethod.GetInitCaliDate(caliChl, tempBox, 0, precIndex, 81, precPoint.dValue);
                        _caliDateTemp.StartTime = DateTime.Now;

                        string recv;
                        // Fills the row's ShowValue from the instrument; it is passed by ref, so
                        // the sampler may put a different object in the field.
                        _sample.DlgSampleMr_TempCali(ref _caliDateTemp, out recv);

                        // This is an error check, not an accuracy check. For a 25 ℃ point, a
                        // reading of 26.5 differs by 1.5 and is flagged, while 25.8 passes.
                        if (Math.Abs(precPoint.dValue - _caliDateTemp.ShowValue) > 1)
                        {
                            _caliDateTemp.strErr = Resource.JudgmentExceedsAccuracy;
                        }

                        // Runs for every point, flagged or not, so each point gets an end time, an
                        // error flag and a row.
                        EndCaliDateResult(_caliDateTemp);

                        precIndex++;

                    }
                    //关闭通道
                    _chlQccupy.ChlShut(caliChl);
                    //释放通道
                    if (!_chlQccupy.Release(caliChl))
                    {
                        _logInfo.SendTip(Leaver.FAIL, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                    }

                    //切通道延时
                    int nChlSwitchTime = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                    _logInfo.SendTip(Leaver.INFORM, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), nChlSwitchTime));
                    // Delay taken from config; it also runs after the last channel.
                    Thread.Sleep(nChlSwitchTime);
                }

            }
            catch (Exception ex)
            {
                // Any exception ends the whole run; it is logged with its stack trace and its
                // message is shown as a failure tip.
                LogNC.LogErr("LineSequence Exception:" + ex.ToString());
                _logInfo.SendTip(Leaver.FAIL, ex.Message);
            }
            finally
            {
                if (connected)
                {
                    _TemperatureCaliTool.Close();
                }
            }
        }

        /// <summary>
        /// Returns the points to calibrate. A selection type other than STD or SELF gives an empty
        /// list, and StartLine then occupies, shuts and releases each channel without sampling.
        /// </summary>
        public List<PrecisionPoint> GetListCaliPointValue()
        {
            List<PrecisionPoint> listPrecPoint = new List<PrecisionPoint>();

            if (_configCali.precisionSelectType == CailEnum.SelectType.STD)
            {
                // Fixed setpoints in ℃ used by STD selection, calibrated in this order.
                double[] s = new double[] {
                    -40,
                   -20,
                    0,
                    25,
                    45,
                    60,
                    85};

                foreach (double item in s)
                {
                    PrecisionPoint pt = new PrecisionPoint();
                    pt.IsSelect = true;
                    pt.CaliStepType = CaliType.eStepType.Temp;
                    pt.nRangeID = 1;

                    // Proportion is (value + 200) / 460 × 100, rounded to one decimal: -40 gives
                    // 34.8, 25 gives 48.9, and 85 gives 62.0.
                    double temp = ((item + 200) / 460) * 100;
                    pt.dProportion = Math.Round(temp, 1);
                    pt.dValue = item;

                    listPrecPoint.Add(pt);
                }


            }
            else if (_configCali.precisionSelectType == CailEnum.SelectType.SELF)
            {
                // Custom points are the config's own objects; only selected temperature-step
                // points are used, in config order.
                listPrecPoint = _configCali.listPrecisionPointCustom.Where(f => f.CaliStepType == CaliType.eStepType.Temp && f.IsSelect == true).ToList();
            }

            return listPrecPoint;
        }
        /// <summary>
        /// 修改温度判断不启用精度判断改为误差判断，所以必须执行,完成一个时立刻执行
        /// </summary>
        private void EndCaliDateResult(CaliGridDate caliDate)
        {
            caliDate.EndTime = DateTime.Now;
            // A point counts as failed exactly when it carries error text, such as the text set by
            // the one-degree check.
            caliDate.bError = string.IsNullOrWhiteSpace(caliDate.strErr) == false;//这个要计算
            UpdatelistCaliGridDate(caliDate);
        }

        private void UpdatelistCaliGridDate(CaliGridDate cgd)
        {
            //获取状态
            var e = _listCaliGridDate.Where(f => f.AutoPrecToString() == cgd.AutoPrecToString()).ToList();

            if (e.Count < 1)
            {
                _listCaliGridDate.Add(cgd);
            }
            else
            {
                _listCaliGridDate[_listCaliGridDate.IndexOf(e[0])] = cgd;
            }
            // Looked up again after the insert or replace, so it gives either the appended end or
            // the replaced slot.
            _updateLocation = _listCaliGridDate.FindIndex(f => f.AutoPrecToString() == cgd.AutoPrecToString());

            // BeginInvoke runs listeners asynchronously on the thread pool, so StartLine does not
            // wait for them before moving to the next point.
            UpdateEvent?.BeginInvoke(null, null);

        }




    }
}
