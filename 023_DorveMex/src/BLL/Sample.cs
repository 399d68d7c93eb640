/*
 * Drives a DC meter over TCP with SCPI-style text commands and runs calibration sampling loops
 * that pair channel readings with meter readings. DireConnMutl opens the connection and sets the
 * range and integration time. A background thread in it keeps sending READ? and stores each parsed
 * reply in a public field, and GetMultValues scales that cached value back into box units through
 * the split-flow factor. Sample reads channel values through CaliFunction, converts raw counts
 * with BoxKBCalc, and repeats sampling until a caller-supplied check passes nTestOKCount times in
 * a row or MaxRetestCount attempts run out. Results go back into the CaliGridDate passed by ref,
 * and progress goes to ITipLog and optional callbacks.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.Log;
using Common.Resource;

namespace DorveMex.BLL
{
    /// <summary>
    /// Keeps one TcpNega connection and one reply slot. TcpSend clears the slot and the receive
    /// event fills it, so each exchange assumes only one command is outstanding at a time.
    /// </summary>
    public class DireConnMutl
    {
        private CaliSystemConfig _configCali = null;
        private CaliFunction _caliFunction = null;
        private ITipLog _logInfo;

        private Common.TcpNega _TcpNega = null;
        /// <summary>
        /// Null means no reply has arrived since the last TcpSend. It is written by the receive
        /// callback and polled by GetMultValue on another thread.
        /// </summary>
        private string _strRecv = null;

        public DireConnMutl(CaliSystemConfig configCali,
            CaliFunction caliFunction,
            ITipLog logInfo)
        {
            _configCali = configCali;
            _caliFunction = caliFunction;
            _logInfo = logInfo;

        }

        /// <summary>
        /// Reuses the current socket while it reports connected; otherwise it builds a new TcpNega
        /// to conMultIP, starts its receive loop and subscribes the reply handler. It then polls
        /// IsTcpConnect and throws a message naming the IP if the link never comes up.
        /// </summary>
        public bool Connect(CailBox multiBox)
        {
            if (_TcpNega == null || !_TcpNega.IsTcpConnect)
            {
                _TcpNega = new Common.TcpNega(multiBox.conMultIP, 5025);
                _TcpNega.StartRecv();
                _TcpNega.ClientAppEvent += new Common.TcpNega.appMsg(_TcpNega_ClientAppEvent);
            }

            // 60 polls at 50 ms each allow about 3 seconds for the connection.
            int numberOfTimeouts = 60;
            for (int i = 0; i < numberOfTimeouts; i++)
            {
                if ((_TcpNega != null) && _TcpNega.IsTcpConnect)
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            throw new Exception(string.Format(Resource1.IPTcpCantConnect, multiBox.conMultIP));
        }
        /// <summary>
        /// Clearing _strRecv before sending means any reply seen afterwards arrived after this
        /// command went out. The text is encoded with Encoding.Default, and each send is followed
        /// by a 10 ms pause.
        /// </summary>
        private void TcpSend(string str)
        {
            _strRecv = null;
            byte[] send = System.Text.Encoding.Default.GetBytes(str);
            _TcpNega.Send(send);
            Thread.Sleep(10);
        }

        /// <summary>
        /// Decodes with the same encoding as TcpSend and replaces any earlier unread reply.
        /// </summary>
        private void _TcpNega_ClientAppEvent(byte[] msg)
        {
            _strRecv = System.Text.Encoding.Default.GetString(msg);
        }
        /// <summary>
        /// Stops receiving, detaches the handler and also stops the polling thread, which zeroes
        /// the cached reading. A new delegate of the same target and method compares equal, so the
        /// unsubscribe matches the one added in Connect.
        /// </summary>
        public void Stop()
        {
            if (_TcpNega != null)
            {
                _TcpNega.StopRecvThread();
            }
            if (_TcpNega != null)
            {
                _TcpNega.ClientAppEvent -= new Common.TcpNega.appMsg(_TcpNega_ClientAppEvent);
            }
            StopGetMultValueThread();
        }

        /// <summary>
        /// Sends two newline-terminated commands in order: DC voltage configuration at the range
        /// value from CailEnum.GetValue, then the integration time in power-line cycles taken from
        /// the precision enum.
        /// </summary>
        public void CaliDVConfig(CailEnum.MeterVolRange mvr, CailEnum.MeterPrecision mp)
        {
            string cmd = string.Format("CONF:VOLT:DC {0}\n", CailEnum.GetValue(mvr));
            TcpSend(cmd);

            string stance = string.Format("VOLT:DC:NPLC {0}\n", CailEnum.GetValue(mp));
            TcpSend(stance);
        }


        private Thread _threadGetMultValue = null;
        /// <summary>
        /// Latest reading written by the polling thread and read by GetMultValues. Zero also stands
        /// for no reading, which GetMultValues returns as 0.
        /// </summary>
        public double _dActualMultValue = 0;
        /// <summary>
        /// Resets the reading, then starts a background poller only when none exists or the
        /// previous one has ended, so repeated calls never run two pollers.
        /// </summary>
        public void StartGetMultValueThread()
        {
            _dActualMultValue = 0;
            if (_threadGetMultValue == null)
            {
                _threadGetMultValue = new Thread(GetMultValueThread);
                _threadGetMultValue.IsBackground = true;
                _threadGetMultValue.Start();
            }
            else if (!_threadGetMultValue.IsAlive)
            {
                _threadGetMultValue = new Thread(GetMultValueThread);
                _threadGetMultValue.IsBackground = true;
                _threadGetMultValue.Start();
            }
        }

        /// <summary>
        /// Each pass blocks in GetMultValue. A timed-out read leaves dMultValue at 0, so the stored
        /// reading drops to 0 until the next good reply. Any exception other than an abort is
        /// logged and ends the thread, after which StartGetMultValueThread can start a fresh one.
        /// </summary>
        private void GetMultValueThread()
        {
            try
            {
                double dMultValue = 0;
                while (true)
                {
                    GetMultValue(out dMultValue);
                    _dActualMultValue = dMultValue;
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception e) { LogNC.LogErr("DireConnMutl GetMultValueThread Exception:" + e.ToString()); }
        }

        /// <summary>
        /// The abort is caught silently in GetMultValueThread. Clearing the field lets the next
        /// Start create a new thread, and zeroing the value makes GetMultValues return 0 until a
        /// new reading is stored.
        /// </summary>
        public void StopGetMultValueThread()
        {
            if ((_threadGetMultValue != null) && (_threadGetMultValue.IsAlive))
            {
                _threadGetMultValue.Abort();
                _threadGetMultValue = null;
            }
            _dActualMultValue = 0;
        }

        /// <summary>
        /// Sends READ? and, if no reply is there yet, runs a task that spins in 1 ms steps until a
        /// reply appears or the token is cancelled. It waits a precision-dependent time, then
        /// cancels so the spinner stops. For example, at METER_PREC_1M with no reply after 2 s, it
        /// posts an alert and returns false with dMultValue 0.
        /// </summary>
        private bool GetMultValue(out double dMultValue)
        {
            dMultValue = 0;
            TcpSend("READ?\n");
            if (_strRecv == null)
            {
                CancellationTokenSource cts = new CancellationTokenSource();
                // The longest wait below also bounds the task if this thread is aborted mid-wait.
                cts.CancelAfter(7000);
                Task task = Task.Run(() =>
                {
                    while (_strRecv == null && !cts.IsCancellationRequested)
                    {
                        Thread.Sleep(1);
                    }
                }
                );
                // The wait is picked from DVPrecision: 7 s for METER_PREC_100us, 2 s for
                // METER_PREC_1M and 1.2 s for every other setting.
                if (_configCali.DVPrecision == CailEnum.MeterPrecision.METER_PREC_100us)
                {
                    task.Wait(7000);
                }
                else if (_configCali.DVPrecision == CailEnum.MeterPrecision.METER_PREC_1M)
                {
                    task.Wait(2000);
                }
                else
                {
                    task.Wait(1200);
                }
                // Ends the spin loop right away when Wait timed out, instead of leaving it running
                // until the 7 s CancelAfter.
                cts.Cancel();
            }

            // Checked again because the reply may have arrived during the wait; still null here
            // means the read timed out.
            if (_strRecv == null)
            {
                _logInfo.SendTip(Common.Log.Leaver.ALERT, Resource.DirConneMultiTimedOut);
                return false;
            }
            // Any reply that arrived after the send is parsed; its content is not matched to the
            // READ? command.
            decimal decMultValue = ChangeDataToD(_strRecv);
            dMultValue = (double)decMultValue;
            return true;
        }

        /// <summary>
        /// Turns reply text into a decimal. Text containing "E" goes through decimal.Parse with
        /// NumberStyles.Float, which accepts a sign, an exponent and surrounding white space, so
        /// the trailing newline is fine: "+1.23456789E-01\n" gives 0.123456789. Other text goes
        /// through double.TryParse. A value too large for decimal raises OverflowException and
        /// yields 0; any other parse error is logged and also yields 0.
        /// </summary>
        private decimal ChangeDataToD(string strData)
        {
            //测试仪器显示6.9999X*10-001 = +9.90000000E+37
            //不可识别为null,故返回0
            try
            {
                // The comparison is exact and includes the newline, so the same number without it
                // takes the exponent path below.
                if (strData == "+9.90000000E+37\n")
                {
                    return 0;
                }
                decimal fret = new decimal(0.0);
                if (strData.Contains("E"))
                {
                    fret = Convert.ToDecimal(decimal.Parse(strData, System.Globalization.NumberStyles.Float));
                }
                else
                {
                    double fvalue = 0;
                    // TryParse leaves fvalue at 0 for non-numeric text, so such a reply reads as 0
                    // without an error.
                    double.TryParse(strData, out fvalue);
                    fret = Convert.ToDecimal(fvalue);
                }
                return fret;
            }
            catch (OverflowException)
            {
                return 0;
            }
            catch (Exception e)
            {
                LogNC.LogErr("DireConnMutl ChangeDataToD Exception:" + e.ToString());
                return 0;
            }
        }

        /// <summary>
        /// For voltage calibration the meter range covers the channel box's maximum voltage range.
        /// For current calibration it covers the voltage produced by the current range times the
        /// tool's split-flow value. Either way the range is sent with the configured precision
        /// through CaliDVConfig.
        /// </summary>
        public void Config(CaliChannel caliChl,
                CailBox toolBox,
                CailBox multiBox,
                int nRangeIndex,
                byte byCaliType,
                int nToolRangeIndex)
        {

            if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.VOLT_TYPE)
            {
                CailEnum.MeterVolRange mvr = GetAppropMeterVoltRange(BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box));
                CaliDVConfig(mvr, _configCali.DVPrecision);
            }
            else
            {
                double currRangeValue = BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
                double splitFlow = GetSplitFlow(toolBox, multiBox, nToolRangeIndex);

                CailEnum.MeterVolRange mvr
                               = GetAppropMeterVoltRange(currRangeValue, splitFlow);
                CaliDVConfig(mvr, _configCali.DVPrecision);
            }
        }

        /// <summary>
        /// Converts to display units, then takes the first entry of defMeterVolRange whose value is
        /// at least that voltage, so the smallest fitting range is picked only if the list is
        /// ascending. If the list held 1, 10 and 100 in that order, 5 would select 10. If nothing
        /// fits, METER_RANGE_1 is kept.
        /// </summary>
        private CailEnum.MeterVolRange GetAppropMeterVoltRange(double nVoltRangeValue)
        {
            double fVoltRangeValue = SystemUnit.ToDisplayValue(nVoltRangeValue, Unit.UnitIndex.BOX_VOLT_RANGE);

            CailEnum.MeterVolRange mvr = CailEnum.MeterVolRange.METER_RANGE_1;
            foreach (CailEnum.MeterVolRange v in CailEnum.defMeterVolRange)
            {
                if (fVoltRangeValue <= CailEnum.GetValue(v))
                {
                    mvr = v;
                    break;
                }
            }
            return mvr;
        }

        /// <summary>
        /// 量程选择，以电压略大于kc量程为准则，多化一
        /// </summary>
        /// <param name="nCurrRangeValue">电流量程值</param>
        /// <param name="fSplitFlow">分流值</param>
        /// <returns></returns>
        private CailEnum.MeterVolRange GetAppropMeterVoltRange(double nCurrRangeValue, double fSplitFlow)
        {
            // The expected meter voltage is current range times split flow, both in display units;
            // for example 2 × 0.5 gives 1, and the search below picks the first range of at least
            // 1.
            double fVoltRangeValue
                = (SystemUnit.ToDisplayValue(nCurrRangeValue, Unit.UnitIndex.BOX_CURR_RANGE)
                    * SystemUnit.ToDisplayValue(fSplitFlow, Unit.UnitIndex.BOX_SPLIT_FLOW));
            CailEnum.MeterVolRange mvr = CailEnum.MeterVolRange.METER_RANGE_1;
            foreach (CailEnum.MeterVolRange v in CailEnum.defMeterVolRange)
            {
                if (fVoltRangeValue <= CailEnum.GetValue(v))
                {
                    mvr = v;
                    break;
                }
            }
            return mvr;
        }

        /// <summary>
        /// Multi-range tools take the split flow belonging to nToolRangeIndex; other tools use
        /// their single SplitFlow. Either branch replaces the starting value, so the result always
        /// comes from toolBox.
        /// </summary>
        private double GetSplitFlow(CailBox toolBox,
                CailBox multiBox,
                int nToolRangeIndex)
        {
            double splitFlow = multiBox.SplitFlow;//default
            if (BoxCalc.IsMultRangeTool(toolBox))
            {
                splitFlow = BoxCalc.GetSplitFlowMr(toolBox, nToolRangeIndex);
            }
            else
            {
                splitFlow = toolBox.SplitFlow;
            }
            return splitFlow;
        }
        /// <summary>
        /// Reads only the cached value from the polling thread and never touches the socket, so the
        /// result can be as old as the last completed READ?. A cached 0 is returned as is.
        /// </summary>
        public double GetMultValues(CailBox toolBox, CailBox multiBox,
            int nToolRangeIndex, byte byCaliType)
        {
            double dMultValue = _dActualMultValue;
            if (dMultValue == 0) return 0;

            if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.VOLT_TYPE)
            {
                //电压单位为kv，而万用表显示单位为v
                return SystemUnit.ToBaseValue(dMultValue, Unit.UnitIndex.BOX_VOLT_RANGE);
            }
            else
            {
                //当前箱内测出电压单位为kc
                double splitFlow = GetSplitFlow(toolBox, multiBox, nToolRangeIndex);
                // Reverses the Config calculation: the measured voltage divided by the split flow
                // gives the current. For example, 0.5 / 0.25 gives 2 in display current units
                // before conversion to the base unit.
                return SystemUnit.ToBaseValue(dMultValue / SystemUnit.ToDisplayValue(splitFlow, Unit.UnitIndex.BOX_SPLIT_FLOW),
                                              Unit.UnitIndex.BOX_CURR_RANGE);
            }
        }
    }


    /// <summary>
    /// Runs repeated channel sampling for calibration, compares results through the caller's
    /// predicates and writes the accepted values into CaliGridDate.
    /// </summary>
    public class Sample
    {
        private CaliSystemConfig _configCali = null;
        private CaliFunction _caliFunction = null;
        private ITipLog _logInfo;

        /// <summary>
        /// Supplies meter readings in DlgSampleMr; the shorter constructor passes null.
        /// </summary>
        private MultimeterImp _Multimeter;

        /// <summary>
        /// Chooses which auxiliary sampling call nwCaliDoSampleMr uses for AUX boxes.
        /// </summary>
        private bool _bEquipmentAdjust = false;     //装备调校
        public bool IsMoreSampling { get; set; }     //是否进行多次采样
        /// <summary>
        /// Total number of samples when IsMoreSampling is set, with the retest result counted as
        /// the first. A value of 3 adds two more pairs to each list.
        /// </summary>
        public int nMoreSamplCount { get; set; } = 1;     //多次采样次数
        public int nMoreSamplInterval { get; set; } = 150;     //多次采样间隔

        public Sample(CaliSystemConfig configCali,
            CaliFunction caliFunction,
            ITipLog logInfo,
            bool bEquipmentAdjust,
            MultimeterImp multimeter)
        {
            _configCali = configCali;
            _caliFunction = caliFunction;
            _logInfo = logInfo;
            _Multimeter = multimeter;
            _bEquipmentAdjust = bEquipmentAdjust;
        }

        /// <summary>
        /// Same as the main constructor with no meter attached.
        /// </summary>
        public Sample(CaliSystemConfig configCali,
            CaliFunction caliFunction,
            ITipLog logInfo,
            bool bEquipmentAdjust = false)
            : this(configCali, caliFunction, logInfo, bEquipmentAdjust, null)
        {
        }

        /// <summary>
        /// Handlers are started with BeginInvoke, so sampling loops don't wait for them to finish.
        /// The argument pair depends on the caller: (show, meter), (current, voltage) or a value
        /// paired with 0.
        /// </summary>
        public Action<double, double> actSampleEvent = null;
        public Action<double> actSampleEventForTemp = null;
        /// <summary>
        /// Pass check for one attempt. When it is null every attempt counts as a failure, so the
        /// loops run all MaxRetestCount attempts.
        /// </summary>
        public Func<double, double, bool> fucIsOK_show_Meter = null;
        public Func<double, double, bool> fucIsOK_show_Meter_Temp = null;


        /// <summary>
        /// Each attempt samples the channel, reads the meter, notifies listeners and applies
        /// fucIsOK_show_Meter. Any failed check resets the streak, so the loop exits early only
        /// after nTestOKCount passes in a row. For example, with nTestOKCount 2 and MaxRetestCount
        /// 5, the sequence fail, pass, pass stops at the third attempt. The last pair is stored
        /// whether or not it passed, extra samples follow if requested, and the meter is stopped at
        /// the end.
        /// </summary>
        public void DlgSampleMr(ref CaliGridDate cgd, int nToolRangeIndex)
        {

            CaliChannel caliChl = cgd.caliChl;
            CailBox toolBox = cgd.toolBox;
            CailBox multiBox = cgd.multiBox;
            int nRangeIndex = cgd.nRangeIndex;
            byte byCaliType = cgd.byCaliType;
            double dSetValue = cgd.SetValue;

            double fShowValue = 0;
            double fMeterValue = 0;
            int nCountOk = 0;

            for (int i = 0; i < _configCali.MaxRetestCount; i++)
            {
                //采样通道
                if (!nwCaliDoSampleMr(caliChl, byCaliType, nRangeIndex,
                     ref fShowValue))
                {
                    // On failure nwCaliDoSampleMr leaves fShowValue untouched, so this attempt
                    // reuses the previous show value, or 0 on the first attempt.
                    _logInfo.SendTip(Common.Log.Leaver.ALERT,
                        string.Format(Resource2.ChannelNumberOfSamplingChannelSamplingFailed, caliChl.ToString(), i+1));
                }

                //采样万用表
                fMeterValue = _Multimeter.GetMultValues(toolBox, multiBox,
                    nToolRangeIndex, byCaliType);
                if (actSampleEvent != null)
                    actSampleEvent.BeginInvoke(fShowValue, fMeterValue,null,null);

                if (fucIsOK_show_Meter != null && fucIsOK_show_Meter(fShowValue, fMeterValue))
                {
                    nCountOk++;
                    // The loop breaks before the wait below, so an accepted run ends without a
                    // final pause.
                    if (nCountOk >= _configCali.nTestOKCount)
                    {
                        break;
                    }
                }
                else
                {
                    nCountOk = 0;
                }


                //复测需等待一段时间   因重测等待时间可能为0，　故添加此验证条件
                if (i < _configCali.MaxRetestCount - 1)
                {                   
                    // Inside a passing streak the shorter nTestOKInterval applies; after a failure
                    // RetestWaitTimeInter applies.
                    if (nCountOk > 0)
                    {
                        System.Threading.Thread.Sleep(_configCali.nTestOKInterval);
                    }else
                    {
                        System.Threading.Thread.Sleep(_configCali.RetestWaitTimeInter);
                    }

                }
            }

            // The recorded pair comes from the last attempt, whether it ended the loop by passing
            // or by running out of attempts.
            cgd.listshowValue.Add(fShowValue);
            cgd.listMeterValue.Add(fMeterValue);

            if (IsMoreSampling)
            {
                _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Resource2.ChannelNumberOfRepetitions, caliChl.ToString(), 1));
                // Runs nMoreSamplCount - 1 extra samples, none when the count is 1 or less. With
                // 3, ds takes 0 and 1 and the progress tips report 2 and 3.
                for (int i = nMoreSamplCount-1, ds = 0; ds < i; ds++)
                {
                    Thread.Sleep(nMoreSamplInterval);

                    if (!nwCaliDoSampleMr(caliChl, byCaliType, nRangeIndex,
                        ref fShowValue))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ALERT,
                            string.Format(Resource2.ChannelNumberOfSamplingChannelSamplingFailed, caliChl.ToString(), ds+1));

                    }

                    fMeterValue = _Multimeter.GetMultValues(toolBox, multiBox,
                                                                    nToolRangeIndex, byCaliType);

                    if (actSampleEvent != null)
                        actSampleEvent.BeginInvoke(fShowValue, fMeterValue, null, null);
                    cgd.listshowValue.Add(fShowValue);
                    cgd.listMeterValue.Add(fMeterValue);
                    _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Resource2.ChannelNumberOfRepetitions, caliChl.ToString(), ds + 2));
                }
            }

            // After extra sampling these hold the last repetition, not the value accepted by the
            // retest loop.
            cgd.ShowValue = fShowValue;
            cgd.MeterValue = fMeterValue;
            _Multimeter?.StopMeasurement();
        }



        /// <summary>
        /// Non-AUX boxes use the regular channel sample and the type-dependent conversion. AUX
        /// boxes use the auto-calibration or precision sample, depending on _bEquipmentAdjust, and
        /// always convert as voltage. It returns false without changing fShowValue when the sample
        /// call fails.
        /// </summary>
        public bool nwCaliDoSampleMr(CaliChannel caliChl,
                                byte byCaliType,
                                int nRangeIndex,
                                ref double fShowValue)
        {
             
            CailMessage cailMsg = new CailMessage();
            if (caliChl.Box.boxType != CailEnum.BoxType.AUX)
            {
                if (!_caliFunction.GetChlSample(caliChl.Box, caliChl.ChlID, out cailMsg))
                {
                    return false;
                }
                fShowValue = GetShowValue(caliChl.Box, nRangeIndex, byCaliType, cailMsg);
            }
            else if (_bEquipmentAdjust)//辅助箱AD  自动校准
            {
                if (!_caliFunction.GetAuxChlSample_AutoCali(caliChl.Box, caliChl.ChlID, out cailMsg))
                {
                    return false;
                }
                fShowValue = GetShowValue_Aux(caliChl.Box, nRangeIndex, byCaliType, cailMsg);
            }
            else//纯辅助箱校准
            {
                if (!_caliFunction.GetAuxChlSample_Precision(caliChl.Box, caliChl.ChlID, out cailMsg))
                {
                    return false;
                }
                fShowValue = GetShowValue_Aux(caliChl.Box, nRangeIndex, byCaliType, cailMsg);
            }
            return true;
        }


        /// <summary>
        /// 获取现实值
        /// </summary>
        /// <param name="box"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="byCaliType"></param>
        /// <param name="cailMsg"></param>
        /// <returns></returns>
        private double GetShowValue(CailBox box,
            int nRangeIndex,
            byte byCaliType,
            CailMessage cailMsg)
        {
            // The range value depends on both the range index and the calibration type. Every type
            // other than CURR_TYPE is converted as a voltage.
            double dRangeValue
                = BoxCalc.GetRangeVal(box, nRangeIndex, byCaliType);

            if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.CURR_TYPE)
            {
                return BoxKBCalc.CurrentLongToFloat(box, cailMsg.CurrValue, dRangeValue, CailEnum.DA_ADType.E_BUS);
            }
            else
            {
                return BoxKBCalc.VoltageLongToFloat(box, cailMsg.VolValue, dRangeValue, CailEnum.DA_ADType.E_BUS);
            }
        }

        /// <summary>
        /// byCaliType is not used here: auxiliary samples are always converted as voltage in the
        /// voltage range at nRangeIndex.
        /// </summary>
        private double GetShowValue_Aux(CailBox box,
            int nRangeIndex,
            byte byCaliType,
            CailMessage cailMsg)
        {
            double dRangeValue
                = BoxCalc.GetBoxVoltRangeVal(box, nRangeIndex);//辅助箱电压采样

            return BoxKBCalc.VoltageLongToFloat(box, cailMsg.VolValue, dRangeValue, CailEnum.DA_ADType.E_BUS);
        }

        /// <summary>
        /// Uses the precision auxiliary sample and converts its temperature field over the full
        /// span of the first temperature range. For example, a high of 100 and a low of -20 give a
        /// span of 120.
        /// </summary>
        private bool GetAuxTempValue(CaliChannel caliChl, out double TempValue)
        {
            TempValue = 0.0;
            CailMessage cailMsg = new CailMessage();
            if (!_caliFunction.GetAuxChlSample_Precision(caliChl.Box, caliChl.ChlID, out cailMsg))
            {
                return false;
            }

            double dTempRangeValue = Math.Abs(caliChl.Box.TempRangeHigh[0]) + Math.Abs(caliChl.Box.TempRangeLow[0]);
            TempValue = BoxKBCalc.TempValueLongToDouble(caliChl.Box, cailMsg.TempValue, dTempRangeValue);
            return true;
        }

        /// <summary>
        /// Uses the same streak-and-wait logic as DlgSampleMr, but checks the set value against the
        /// sampled temperature. errStr stays empty on success and becomes SamplingErr if any
        /// attempt failed to sample. It is replaced by JudgmentExceedsAccuracy when the loop ends
        /// without a passing streak.
        /// </summary>
        public void DlgSampleMr_TempCali(ref CaliGridDate cgd, out string errStr)
        {

            CaliChannel caliChl = cgd.caliChl;
            double fShowValue = 0;
            int nCountOk = 0;

            errStr = "";

            for (int i = 0; i < _configCali.MaxRetestCount; i++)
            {
                //采样通道
                if (!GetAuxTempValue(caliChl, out fShowValue))
                {
                    errStr = Resource.SamplingErr;
                    _logInfo.SendTip(Common.Log.Leaver.ALERT,
                        string.Format(Resource2.ChannelNumberOfSamplingChannelSamplingFailed, caliChl.ToString(), i+1));
                }

                if (actSampleEventForTemp != null)
                    actSampleEventForTemp.BeginInvoke(fShowValue,null,null);

                if (fucIsOK_show_Meter_Temp != null && fucIsOK_show_Meter_Temp(cgd.SetValue, fShowValue))
                {
                    nCountOk++;
                    if (nCountOk >= _configCali.nTestOKCount)
                    {
                        break;
                    }
                }
                else
                {
                    nCountOk = 0;
                }

                //复测需等待一段时间   因重测等待时间可能为0，　故添加此验证条件
                if (i < _configCali.MaxRetestCount - 1)
                {
                    if (nCountOk > 0)
                    {
                        System.Threading.Thread.Sleep(_configCali.nTestOKInterval);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(_configCali.RetestWaitTimeInter);
                    }
                }
            }

            // Because the counter resets on every failed check, this is true whenever the final
            // attempt failed, even if earlier attempts passed.
            if (nCountOk < 1)
            {
                errStr = Resource.JudgmentExceedsAccuracy;
            }



            cgd.ShowValue = fShowValue;
        }

        /// <summary>
        /// 获取当前所有的采样值，满量程值
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="currValue"></param>
        /// <param name="volValue"></param>
        /// <returns></returns>
        private bool GetSampleValue(CaliChannel caliChl,
            out double currValue, out double volValue)
        {
            currValue = 0;
            volValue = 0;
            CailMessage cailMsg = new CailMessage();
            if (!_caliFunction.GetChlSample(caliChl.Box, caliChl.ChlID, out cailMsg))
            {
                return false;
            }
            CailBox box = caliChl.Box;
            double dRangeValue = BoxCalc.GetBoxMaxCurrRangeVal(box);
            currValue = BoxKBCalc.CurrentLongToFloat(box, cailMsg.CurrValue, dRangeValue, CailEnum.DA_ADType.E_BUS);
            dRangeValue = BoxCalc.GetBoxMaxVoltRangeVal(box);
            volValue = BoxKBCalc.VoltageLongToFloat(box, cailMsg.VolValue, dRangeValue, CailEnum.DA_ADType.E_BUS);
            return true;
        }

        /// <summary>
        /// Type 19 samples the main channel as voltage at range index 0 and type 33 takes the
        /// precision auxiliary sample. Any other type returns true without sampling or changing
        /// cgd.
        /// </summary>
        public bool DlgSampleMr_LineSequence2(ref CaliGridDate cgd, byte byCaliType)
        {

            CaliChannel caliChl = cgd.caliChl;
            CailMessage cailMsg = new CailMessage();
            if (byCaliType == 19)
            {
                if (!_caliFunction.GetChlSample(caliChl.Box, caliChl.ChlID, out cailMsg))
                {
                    return false;
                }
                cgd.VolSampleValue = GetShowValue(caliChl.Box, 0, byCaliType, cailMsg);
                if (actSampleEvent != null)
                    actSampleEvent.BeginInvoke(cgd.VolSampleValue, 0, null, null);
            }
            else if (byCaliType == 33)
            {
                if (!_caliFunction.GetAuxChlSample_Precision(caliChl.Box, caliChl.ChlID, out cailMsg))
                {
                    return false;
                }
                cgd.AuxVolSampleValue = GetShowValue_Aux(caliChl.Box, 0, byCaliType, cailMsg);
                if (actSampleEvent != null)
                    actSampleEvent.BeginInvoke(0, cgd.AuxVolSampleValue, null, null);
            }
            return true;
        }


        /// <summary>
        /// 未勾选通道的校差采样
        /// </summary>
        /// <param name="cgd"></param>
        /// <param name="caliChl"></param>
        /// <returns></returns>
        public bool DlgSampleMr_LineSequence2_UncheckChls(ref CaliGridDate cgd, CaliChannel caliChl)
        {
            CailMessage cailMsg = new CailMessage();
            if (!_caliFunction.GetChlSample(caliChl.Box, caliChl.ChlID, out cailMsg))
            {
                return false;
            }
            double Value = GetShowValue(caliChl.Box, 0, 19, cailMsg);
            cgd.DicChlId2Value[caliChl.ChlID] = Value;

            // The log line joins resource labels, the channel ID, the type name and the value
            // formatted with its unit.
            string cailText = string.Format(Resource.chlID + " :{0}"
                                             + Resource.CaliType + "：{1} ---- {2}",
                                            caliChl.ChlID.ToString(),
                                            CaliType.Text(CaliType.GetType((byte)19)),
                                            CaliType.byCaliTypeDisplayValue_Unit((byte)19, Value));
            _logInfo.SendTip(Common.Log.Leaver.INFO, cailText);

            return true;
        }

        /// <summary>
        /// 校差时，源箱和辅助箱的校差
        /// </summary>
        /// <param name="cgd"></param>
        /// <param name="caliChnl"></param>
        /// <returns></returns>
        public bool DlgSampleMr_LineSequence2CC(ref CaliGridDate cgd, CaliChannel caliChnl)
        {
            CaliChannel caliChl = cgd.caliChl;
            CailMessage cailMsg = new CailMessage();
            if (!_caliFunction.GetChlSample(caliChl.Box, caliChl.ChlID, out cailMsg))
            {
                return false;
            }
            cgd.VolSampleValue = GetShowValue(caliChl.Box, 0, 19, cailMsg);

            cailMsg = new CailMessage();
            if (!_caliFunction.GetAuxChlSample_Precision(caliChnl.Box, caliChnl.ChlID, out cailMsg))
            {
                return false;
            }
            // The type passed here is ignored by GetShowValue_Aux, which always converts as
            // voltage.
            cgd.AuxVolSampleValue = GetShowValue_Aux(caliChnl.Box, 0, 34, cailMsg);

            if (actSampleEvent != null)
            {
                actSampleEvent.BeginInvoke(cgd.VolSampleValue, cgd.AuxVolSampleValue, null, null);
            }
            return true;
        }

        /// <summary>
        /// 顺序校准时获取采样值，给满量程值
        /// </summary>
        /// <param name="cgd"></param>
        public void DlgSampleMr_LineSequence(ref CaliGridDate cgd)
        {

            CaliChannel caliChl = cgd.caliChl;
            double fCurrValue = 0;
            double fVolValue = 0;
            int nCountOk = 0;

            for (int i = 0; i < _configCali.MaxRetestCount; i++)
            {
                //采样通道
                if (!GetSampleValue(caliChl, out fCurrValue, out fVolValue))
                {
                    _logInfo.SendTip(Common.Log.Leaver.ALERT, string.Format(
                        Resource2.ChannelNumberOfSamplingChannelSamplingFailed, caliChl.ToString(), i+1));
                }

                if (actSampleEvent != null)
                    actSampleEvent.BeginInvoke(fCurrValue, fVolValue, null, null);

                if (fucIsOK_show_Meter != null && fucIsOK_show_Meter(fCurrValue, fVolValue))
                {
                    nCountOk++;
                    if (nCountOk >= _configCali.nTestOKCount)
                    {
                        break;
                    }
                }
                else
                {
                    nCountOk = 0;
                }

                //复测需等待一段时间   因重测等待时间可能为0，　故添加此验证条件
                if (i < _configCali.MaxRetestCount - 1)
                {
                    if (nCountOk > 0)
                    {
                        System.Threading.Thread.Sleep(_configCali.nTestOKInterval);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(_configCali.RetestWaitTimeInter);
                    }
                }
            }

            cgd.CurrSampleValue = fCurrValue;
            cgd.VolSampleValue = fVolValue;
        }
    }
}
