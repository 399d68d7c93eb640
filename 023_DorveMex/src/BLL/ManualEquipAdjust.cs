/*
 * Runs a manual two-point adjustment of one channel. RunLow and RunHigh each occupy the channel
 * and put it into calibration. Except on T_80VM_BTS boxes, they also set the channel's work mode,
 * then start one background loop that samples the point repeatedly and pushes each reading to the
 * two callbacks. RunHigh also resets the segment's KB points using the low point's set value, so
 * the low point's data must be filled in first. CalculateKB then computes KB from both points,
 * writes it, sets the calibration time and reads the calibration info back. Stop aborts the loop
 * and shuts, ends and releases the channel. All of these share the single sampling thread field.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.Log;
using Common.BramedorCalculation;
using Network;

namespace DorveMex.BLL
{
    /// <summary>
    /// 仪器手工调节,开启线程获取样本值
    /// </summary>
    public class ManualEquipAdjust
    {
        /// <summary>
        /// The default logger set here is always replaced by the constructor with the logInfo it is
        /// given.
        /// </summary>
        private ITipLog _logInfo = new DefaultCaliInfo();
        private CaliSystemConfig _configCali;
        private CaliFunction _caliFunction;
        private ChlOperation _chlQccupy;
        private DoSetChlWorkPro _doSetChlWorkPro;
        private Sample _sample;
        /// <summary>
        /// 采样线程
        /// </summary>
        private Thread _threadSampling;
        /// <summary>
        /// 采样值回调
        /// </summary>
        public Action<CaliGridDate> actSamplValues;
        /// <summary>
        /// 回调自动调节点样本
        /// </summary>
        public event Action<string> actAutoCaliSamp;
        /// <summary>
        /// 计算KB
        /// </summary>
        private DoCalculateKB _doCalculateKB;
        /// <summary>
        /// 写入KB
        /// </summary>
        private DoWriteKb _doWriteKb;

        /// <summary>
        /// 构造
        /// </summary>
        public ManualEquipAdjust(List<Client> listClient,CaliSystemConfig configCali, CaliFunction caliFunction,ITipLog logInfo)
        {
            _logInfo = logInfo;
            _configCali = configCali;
            _caliFunction = caliFunction;
            // The channel operation object's Qccupy call starts each adjustment, and its ChlShut
            // and Release calls end it in Stop.
            _chlQccupy = new ChlOperation(configCali, listClient, caliFunction, logInfo);
            _doSetChlWorkPro = new DoSetChlWorkPro(_caliFunction);
            // This sampler is only used by the sampling loop, which calls nwCaliDoSampleMr on it
            // for each reading.
            _sample = new Sample(configCali,_caliFunction,_logInfo,true);
            _doCalculateKB = new DoCalculateKB(configCali);
            // The KB calculator and writer hold no per-call data here; CalculateKB passes both
            // points to them on each call.
            _doWriteKb = new DoWriteKb(configCali, _caliFunction, _logInfo);
        }

        /// <summary>
        /// 开始调节低点
        /// </summary>
        /// <param name="manualEquipAdjustData"></param>
        public void RunLow(ManualEquipAdjustData manualEquipAdjustData)
        {
            // The low-point object is the one handed to the sampling thread, so its ShowValue is
            // what the loop keeps updating.
            CaliGridDate caliGridDate = manualEquipAdjustData.lowCaliDate;
            CaliChannel caliChl = caliGridDate.caliChl;
            int nRangeIndex = caliGridDate.nRangeIndex;
            int segIndex = caliGridDate.segIndex;
            byte byCaliType = caliGridDate.byCaliType;
            double dSetValue = caliGridDate.SetValue;
            caliGridDate.StartTime = DateTime.Now;
            // This is called by ref before cmdMode and ActualReleaseValue are read below, so
            // whatever it sets on the point is in effect for DoSetChl.
            CaliWorkType.GetStepAndMeterMode(ref caliGridDate);
            // A failed occupy only sends a warning; the method still goes on to start calibration
            // and sampling.
            if (!_chlQccupy.Qccupy(caliChl))
            {
                _logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.Resource1.ChlFailedOccupyEndAdjustment, caliChl.ToString()));
            }
            if (!_caliFunction.ChlStartCali(caliChl.Box, caliChl.ChlID)) 
            {
                _logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.Resource1.ChlFailedEnterEndAdjustment, caliChl.ToString()));
            }
            // T_80VM_BTS boxes skip the work-mode step and go straight to sampling.
            if (caliChl.Box.boxType != CailEnum.BoxType.T_80VM_BTS)
            {
                _logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.Resource2.ChlSetWork, caliChl.ToString(), caliGridDate.cmdMode.ToString()));
                // On failure this throws after the channel is already occupied and in calibration,
                // so releasing it is left to Stop.
                if (!_doSetChlWorkPro.DoSetChl(caliGridDate.cmdMode,caliChl.Box, caliChl.ChlID, nRangeIndex, caliGridDate.ActualReleaseValue))
                {
                    throw new Exception(string.Format(Common.Resource.Resource2.ChlSetWork, caliChl.ToString(), caliGridDate.cmdMode.ToString()));
                }
            }
            //线程采样
            if (_threadSampling == null || !_threadSampling.IsAlive)
            {
                // A new thread is started only when none is alive. If the loop for another point
                // is still running, it keeps sampling the object it was started with, and this
                // point is not sampled.
                _threadSampling = new Thread(CycleSampling);
                // As a background thread, it does not keep the process alive on exit.
                _threadSampling.IsBackground = true;
                // The point object reaches CycleSampling as its object parameter.
                _threadSampling.Start(caliGridDate);
            }
        }

        /// <summary>
        /// 开始调节点
        /// </summary>
        public void RunHigh(ManualEquipAdjustData manualEquipAdjustData)
        {
            // The high point follows the same occupy, start and work-mode steps as RunLow, with a
            // KB point reset added before the work mode is set.
            CaliGridDate caliGridDate = manualEquipAdjustData.highCaliDate;
            CaliChannel caliChl = caliGridDate.caliChl;
            int nRangeIndex = caliGridDate.nRangeIndex;
            int segIndex = caliGridDate.segIndex;
            byte byCaliType = caliGridDate.byCaliType;
            double dSetValue = caliGridDate.SetValue;
            caliGridDate.StartTime = DateTime.Now;
            CaliWorkType.GetStepAndMeterMode(ref caliGridDate);
            if (!_chlQccupy.Qccupy(caliChl))
            {
                _logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.Resource1.ChlFailedOccupyEndAdjustment, caliChl.ToString()));
            }
            if (!_caliFunction.ChlStartCali(caliChl.Box, caliChl.ChlID))
            {
                _logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.Resource1.ChlFailedEnterEndAdjustment, caliChl.ToString()));
            }
            //重置KB的高低点
            ReSetSegKBHighLowPoint reSetSegKBHighLowPoint = new ReSetSegKBHighLowPoint();            
            // The reset takes the low point's set value together with the high point's, for the
            // channel, range, segment and type of the high point. For example, with a low set
            // value of 1 and a high set value of 4, both values go into the reset.
            reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segIndex,byCaliType, manualEquipAdjustData.lowCaliDate.SetValue, caliGridDate.SetValue);
            if (caliChl.Box.boxType != CailEnum.BoxType.T_80VM_BTS)
            {
                _logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.Resource2.ChlSetWork, caliChl.ToString(), caliGridDate.cmdMode.ToString()));
                if (!_doSetChlWorkPro.DoSetChl(caliGridDate.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, caliGridDate.ActualReleaseValue))
                {
                    throw new Exception(string.Format(Common.Resource.Resource2.ChlSetWork, caliChl.ToString(), caliGridDate.cmdMode.ToString()));
                }
            }
            //线程采样
            if (_threadSampling == null || !_threadSampling.IsAlive)
            {
                _threadSampling = new Thread(CycleSampling);
                _threadSampling.IsBackground = true;
                _threadSampling.Start(caliGridDate);
            }
        }

        /// <summary>
        /// 结束通道及资源
        /// </summary>
        public void Stop(CaliChannel caliChl)
        {
            // The thread is aborted even when caliChl is null, so Stop(null) only ends sampling.
            if (_threadSampling != null && _threadSampling.IsAlive) _threadSampling.Abort();
            if (caliChl == null) return;
            // The order is shut output, end calibration, then release. Each failure only logs a
            // warning, so every later step still runs.
            if (!_chlQccupy.ChlShut(caliChl))
            {
                _logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.Resource1.ChlShutEndAdjust, caliChl.ToString()));
            }
            if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID)) 
            {
                _logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.Resource1.ChlEndCaliEndAdjus, caliChl.ToString()));
            }
            if (!_chlQccupy.Release(caliChl)) 
            {
                _logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
            }

        }

        /// <summary>
        /// 计算KB值
        /// </summary>
        /// <param name="manualEquipAdjustData"></param>
        public void CalculateKB(ManualEquipAdjustData manualEquipAdjustData)
        {
            // The low point is passed as the first point and the high point as the second.
            CaliGridDate caliGridDateFirst = manualEquipAdjustData.lowCaliDate;
            CaliGridDate caliGridSecond = manualEquipAdjustData.highCaliDate;            
            if (!_doCalculateKB.CalculateKB(caliGridDateFirst, caliGridSecond)) 
            {
                // The calculator's errStr is put into the exception text.
                throw new Exception(string.Format(Common.Resource.Resource1.FailedToCalculateKBValue, _doCalculateKB.errStr));
            }
            // The channel, tool box, calibration type, range and segment used for writing all come
            // from the low point only.
            CaliChannel caliChl = caliGridDateFirst.caliChl;
            //写入KB值
            _logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.Resource1.ChannelWriteKBValue, caliChl.ToString()));
            // The range and segment indices are cast to byte, so a value of 256 would be sent as
            // 0.
            if (!_doWriteKb.Write(caliChl, caliGridDateFirst.toolBox, caliGridDateFirst.byCaliType, (byte)caliGridDateFirst.nRangeIndex, (byte)caliGridDateFirst.segIndex))
            {
                throw new Exception(string.Format(Common.Resource.Resource1.ChannelFailedToWriteKbValue, caliChl.ToString()));
            }
            //设置调校时间
            _logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.Resource1.ChannelSetTrimTime, caliChl.ToString()));
            // The calibration time is set on the whole box, and only after the KB write succeeded.
            // Any failure here throws and skips the read-back below.
            if (!_caliFunction.SetCaliInfo(caliChl.Box, DateTime.Now))
            {
                throw new Exception(string.Format(Common.Resource.Resource1.ChannelFailedToSetTheTrimTime, caliChl.ToString()));
            }
            _logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.Resource1.ChannelGetAdjustmentInformation, caliChl.ToString()));
            if (!_caliFunction.GetCaliInfo(caliChl.Box))
            {
                throw new Exception(string.Format(Common.Resource.Resource1.ChannelFailedToObtainAdjustmentInformation, caliChl.ToString()));
            }
        }

        /// <summary>
        /// 循环采样样本值
        /// </summary>
        /// <param name="obj"></param>
        private void CycleSampling(object obj)
        {
            // When Stop aborts the thread, a ThreadAbortException is raised here. It is caught and
            // logged before the thread ends, and any other exception also ends the loop.
            try
            {
                // If obj is not a CaliGridDate, cgd is null, and the first access below throws
                // into the catch.
                CaliGridDate cgd = obj as CaliGridDate;
                int nVoltOutWait = ToolWaitTime.GetVoltOutputWait(_configCali);
                _logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.Resource2.ChannelVoltageStabilizationTimeMs, cgd.caliChl.ToString(), nVoltOutWait));
                // The loop waits once for the output voltage to settle before the first sample,
                // not between samples.
                Thread.Sleep(nVoltOutWait);
                // This builds the status text for actAutoCaliSamp. The segment is shown one-based,
                // and the point number is 1 for a low point and 2 for any other; for example,
                // segIndex 0 at the low point shows segment 1, point 1.
                Action<double> actSample = (dSample) => {
                    string s = $"----------------{Common.Resource.Resource.status}----------------\r\n";
                    s += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n", CaliType.Text(cgd.RowType), CaliType.byCaliTypeDisplayValue_Unit(cgd.byCaliType, cgd.SetValue));
                    s += string.Format(Common.Resource.ResourceN.CalibrationChannelNumberChannelParagraphPoint + "\r\n", cgd.caliChl.ChlID,cgd.segIndex+1,cgd.loc==CailEnum.PointLoc.Low?1:2);
                    s += $"----------------{Common.Resource.Resource.Sampling}----------------\r\n";
                    s += string.Format(Common.Resource.Resource.SamplValue + "：{0}", CaliType.byCaliTypeDisplayValue_Unit(cgd.byCaliType, dSample));
                    actAutoCaliSamp?.Invoke(s);
                };
                int nIndex = 0;
                // The loop only ends by abort or exception.
                while (true)
                {
                    // The sample is reset to 0 on each pass, so 0 is reported if the sampler does
                    // not set it.
                    double dSample = 0;
                    //采样
                    _sample.nwCaliDoSampleMr(cgd.caliChl, cgd.byCaliType, cgd.nRangeIndex, ref dSample);
                    cgd.ShowValue = dSample;
                    // BeginInvoke runs the handlers asynchronously, so the loop does not wait for
                    // subscribers before sleeping.
                    actSample?.BeginInvoke(dSample, null, null);
                    actSamplValues?.BeginInvoke(cgd, null, null);
                    // The wait between samples is RetestWaitTimeInter milliseconds; for example,
                    // 500 gives about two readings a second plus the sampling time.
                    Thread.Sleep(_configCali.RetestWaitTimeInter);
                    nIndex++;
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr("ManualEquipAdjust CycleSampling Exception" + ex.ToString());
            }


        }
    }
}
