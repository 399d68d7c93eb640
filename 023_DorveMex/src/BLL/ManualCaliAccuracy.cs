/*
 * Runs a manual accuracy check on one channel. Run prepares the channel from a CaliGridDate and
 * starts a background thread that samples it repeatedly, and Stop ends that thread and frees the
 * channel. Each sample is written to the record's ShowValue and pushed asynchronously to
 * actAutoCaliSamp as display text and to actSamplValues as the record. CalculatePrec then scores
 * the record's set, meter and shown values through DoCalculatePrec.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.Log;
using Common.Resource;
using Network;

namespace DorveMex.BLL
{
    public class ManualCaliAccuracy
    {

        Common.Cail.CaliSystemConfig _configCali = null;
        ITipLog _logInfo = new DefaultCaliInfo();
        ChlOperation _chlQccupy = null;
        CaliFunction _caliFunction = null;
        DoSetChlWorkPro _doSetChlWorkPro = null;
        private Thread _threadSampling = null;
        private Sample _sample = null;
        public event Action<string> actAutoCaliSamp = null;
        public Action<CaliGridDate> actSamplValues = null;
        private DoCalculatePrec _doCalculatePrec = null;
        public ManualCaliAccuracy(List<Client> listClient, Common.Cail.CaliSystemConfig configCali, CaliFunction caliFunction, ITipLog logInfo)
        {
            _configCali = configCali;
            _chlQccupy = new ChlOperation(configCali, listClient, caliFunction, logInfo);
            _logInfo = logInfo;
            _caliFunction = caliFunction;
            _doSetChlWorkPro = new DoSetChlWorkPro(_caliFunction);
            _sample = new Sample(configCali, _caliFunction, _logInfo);
            _doCalculatePrec = new DoCalculatePrec(configCali);
        }
        /// <summary>
        /// Occupy and end-cali failures are only logged and the run continues, while a failed
        /// working-state set throws. The channel is driven at ActualReleaseValue, not SetValue. A
        /// new sampling thread starts only when none is alive, so calling Run again during sampling
        /// keeps the earlier thread, which stays bound to its first record.
        /// </summary>
        public void Run(CaliGridDate cgd)
        {
            CaliChannel caliChl = cgd.caliChl;
            int nRangeIndex = cgd.nRangeIndex;
            int segIndex = cgd.segIndex;
            byte byCaliType = cgd.byCaliType;
            double dVoltage = cgd.SetValue;
            cgd.StartTime = DateTime.Now;
            CaliWorkType.GetStepAndMeterMode(ref cgd);

            //=============================占用通道
            if (!this._chlQccupy.Qccupy(caliChl))
            {
                
                this._logInfo.SendTip(Common.Log.Leaver.Error,string.Format(Resource1.ChlFailedOccupyEndAdjustment,caliChl.ToString()));
            }
            //占用成功通道1进入结束校准模式
            if (!this._caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
            {
                this._logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.ChlFailedEnterEndAdjustment, caliChl.ToString()));
            }

            // 工装模式时,主通道无需设置
            if (caliChl.Box.boxType != Common.Cail.CailEnum.BoxType.CaliAux)
            {
                this._logInfo.SendTip(Common.Log.Leaver.Debug,string.Format( Common.Resource.Resource2.ChlSetWork, caliChl.ToString(), cgd.cmdMode.ToString()));
                if (!this._doSetChlWorkPro.DoSetChl(cgd.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, cgd.ActualReleaseValue))
                {
                    throw new System.Exception(string.Format( Common.Resource.Resource2.ChlSetWork, caliChl.ToString(), cgd.cmdMode.ToString()));
                }
            }
            
            //开始采样数据==================================================================
            if (this._threadSampling == null || this._threadSampling.IsAlive == false)
            {
                this._threadSampling = new Thread((ParameterizedThreadStart)this.CycleSampling);
                this._threadSampling.IsBackground = true;
                this._threadSampling.Start(cgd);
            }
        }
        /// <summary>
        /// Aborts the sampling thread first, which its catch then logs, and then shuts and releases
        /// the channel. A null channel only stops the thread. Shut and release failures are logged,
        /// not thrown.
        /// </summary>
        public void Stop(CaliChannel caliChl)
        {
            if (this._threadSampling != null && this._threadSampling.IsAlive == true)
            {
                this._threadSampling.Abort();
            }
            if (caliChl == null) { return; }
            if (!this._chlQccupy.ChlShut(caliChl))
            {
                this._logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.ChlShutEndAdjust, caliChl.ToString()));
            }
            if (!this._chlQccupy.Release(caliChl))
            {
                this._logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
            }
        }
        /// <summary>
        /// Waits the configured settle time once, then loops until aborted or an exception is
        /// thrown. Each round samples, stores the value in ShowValue, posts both callbacks with
        /// BeginInvoke so sampling never waits on listeners, and sleeps RetestWaitTimeInter.
        /// Exceptions end the loop and are only logged.
        /// </summary>
        private void CycleSampling(object obj)
        {
            try
            {
                CaliGridDate cgd = obj as CaliGridDate;
                
                int iWaitTime = ToolWaitTime.GetVoltOutputWait(_configCali);
                _logInfo.SendTip(Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource2.ChannelVoltageStabilizationTimeMs, cgd.caliChl.ToString(), iWaitTime));
                Thread.Sleep(iWaitTime);
                // Shows the set value, the point number counted from 1 (precIndex + 1) and the
                // latest sample.
                Action<double> CallBackAct = delegate(double dSample)
                {
                    string showinf = "----------------" + Common.Resource.Resource.status + "----------------\r\n";
                    showinf += string.Format(Common.Resource.Resource.CaliType+"：{0} ---- {1}\r\n", CaliType.Text(cgd.RowType), CaliType.byCaliTypeDisplayValue_Unit(cgd.byCaliType, cgd.SetValue));
                    showinf += string.Format(Common.Resource.Resource2.CalibrationChannelNumberChannelPoint + "\r\n", cgd.caliChl.ChlID, cgd.precIndex + 1);
                    showinf += "----------------" + Common.Resource.Resource.Sampling + "----------------\r\n";
                    showinf += string.Format(Common.Resource.Resource.SamplValue+": {0}", CaliType.byCaliTypeDisplayValue_Unit(cgd.byCaliType, dSample));
                    if (this.actAutoCaliSamp != null)
                    {
                        this.actAutoCaliSamp(showinf);
                    }
                };
                int iIndex = 0;
                while (true)
                {
                    double dsample = 0;
                    this._sample.nwCaliDoSampleMr(cgd.caliChl, cgd.byCaliType, cgd.nRangeIndex, ref dsample);
                    
                    cgd.ShowValue = dsample;
                    if (CallBackAct != null)
                    {
                        CallBackAct.BeginInvoke(dsample, null, null);
                    }
                    if (actSamplValues != null)
                    {
                        actSamplValues.BeginInvoke(cgd, null, null);
                    }
                    Thread.Sleep(_configCali.RetestWaitTimeInter);
                    iIndex++;
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr("ManualCaliAccuracy CycleSampling Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// Reinitialises the precision segment for the record's channel, type and range before each
        /// calculation, then returns the error text DoCalculatePrec left.
        /// </summary>
        public string CalculatePrec(CaliGridDate cgd)
        {
            _doCalculatePrec.UpdateInitSeg(cgd.caliChl, cgd.byCaliType, cgd.nRangeIndex);
            _doCalculatePrec.CalculatePrec(cgd.SetValue,cgd.MeterValue,cgd.ShowValue);
            return _doCalculatePrec.strError;
        }

        

    }
}
