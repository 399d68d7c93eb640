/*
 * Drives a bench multimeter over a raw TCP text link on port 5025. Config picks a DC-voltage range
 * from the calibration box and sends it together with the integration setting, and Connect opens
 * or reuses the socket. GetMultValue sends READ? and waits for the reply, which arrives on the
 * receive thread through _TcpNega_ClientAppEvent and is written to _strRecv. TcpSend clears that
 * field before every command, so a null value means no answer has come yet. GetMultValueThread
 * repeats reads into _dActualMultValue, and Stop detaches the handler and receive thread so a
 * later Connect can attach them again.
 */
using System;
using System.Linq;
using System.Text;

namespace DorveMex.BLL
{
    public class MultKeySight_34461A : MultimeterImp
    {
        private Common.TcpNega _TcpNega;
        /// <summary>
        /// Last reply text from the device. It is null between a send and its answer, is written
        /// from the receive thread and is polled by GetMultValue.
        /// </summary>
        private string _strRecv;
        /// <summary>
        /// Set by Stop so that Connect knows the live socket needs its receive thread and handler
        /// attached again.
        /// </summary>
        private bool _bRecvStopped;

        public MultKeySight_34461A(Common.Cail.CaliSystemConfig configCali, CaliFunction caliFunction, Common.ITipLog logInfo)
            : base(configCali, caliFunction, logInfo)
        { }

        public override void Config(Common.Cail.CaliChannel caliChl, Common.Cail.CailBox toolBox, Common.Cail.CailBox multiBox, int nRangeIndex, byte byCaliType, int nToolRangeIndex)
        {
            // Voltage calibration sizes the range from the box's highest voltage range. Other
            // types size it from the box current range and the tool's split current, using the
            // two-argument GetAppropMeterVoltRange overload.
            if (Common.Cail.CaliType.GetMultType(byCaliType) == Common.Cail.CailEnum.MultType.DV)
            {
                double dBoxMax = Common.Cail.Calculate.BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box);
                Common.Cail.CailEnum.MeterVolRange meterVolRange = GetAppropMeterVoltRange(dBoxMax);

                CaliDVConfig(meterVolRange, _configCali.DVPrecision);
            }
            else
            {
                //计算电压设置
                double dBoxMaxCurr = Common.Cail.Calculate.BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);

                double dToolCurr = GetSplitFlow(toolBox, multiBox, nToolRangeIndex);

                Common.Cail.CailEnum.MeterVolRange meterVolRange = GetAppropMeterVoltRange(dBoxMaxCurr, dToolCurr);

                CaliDVConfig(meterVolRange, _configCali.DVPrecision);
            }
        }

        public override bool Connect(Common.Cail.CailBox multiBox)
        {
            // A new socket and receive thread are created only when there is none or it has
            // dropped. A live connection is reused, with its receive thread and handler restored after Stop.
            if (_TcpNega == null || !_TcpNega.IsTcpConnect)
            {
                _TcpNega = new Common.TcpNega(multiBox.conMultIP, 5025);
                _TcpNega.StartRecv();
                _TcpNega.ClientAppEvent += new Common.TcpNega.appMsg(_TcpNega_ClientAppEvent);
            }
            else if (_bRecvStopped)
            {
                _TcpNega.StartRecv();
                _TcpNega.ClientAppEvent += new Common.TcpNega.appMsg(_TcpNega_ClientAppEvent);
            }
            _bRecvStopped = false;

            // Checks 60 times at 50 ms intervals, so about 3 seconds pass before the connect
            // failure is thrown.
            for (int i = 0; i < 60; i++)
            {
                if (_TcpNega != null && _TcpNega.IsTcpConnect)
                {
                    return true;
                }

                System.Threading.Thread.Sleep(50);
            }

            throw new Exception(string.Format(Common.Resource.Resource1.IPTcpCantConnect, multiBox.conMultIP));
        }

        public bool GetMultValue(out double dMultValue)
        {
            dMultValue = 0;

            // TcpSend nulls _strRecv first, so any text present afterwards is this command's
            // reply. A reply that lands during TcpSend's 10 ms pause skips the wait entirely.
            TcpSend("READ?\n");

            if (null == _strRecv)
            {
                bool bWaitOver = false;
                var task = System.Threading.Tasks.Task.Run(() =>
                {
                    // Polls the field that the receive event fills. The wait below bounds how long
                    // the caller blocks. This loop ends when a reply arrives or the wait is over.
                    while (_strRecv == null && !bWaitOver) { System.Threading.Thread.Sleep(1); }
                });

                // The timeout grows with the integration setting: 7 s for M500ms, 2 s for M100ms
                // and 1.2 s for any other value.
                if (_configCali.DVPrecision == Common.Cail.CailEnum.MeterPrecision.M500ms)
                {
                    task.Wait(7000);
                }
                else if (_configCali.DVPrecision == Common.Cail.CailEnum.MeterPrecision.M100ms)
                {
                    task.Wait(2000);
                }
                else
                {
                    task.Wait(1200);
                }
                // Wait returning on timeout does not end the task, so this flag makes the polling
                // loop exit.
                bWaitOver = true;
            }
            if (null == _strRecv)
            {
                _logInfo.SendTip(Common.Log.Leaver.W, Common.Resource.Resource.DirConneMultiTimedOut);
                // On timeout the out value stays 0, and GetMultValueThread stores that 0 as the
                // reading.
                return false;
            }
            decimal dRet = ChangeDataToD(_strRecv);
            dMultValue = (double)(dRet);
            return true;
        }

        public override void Stop()
        {
            if (_TcpNega != null)
            {
                _TcpNega.StopRecvThread();
                _bRecvStopped = true;
            }
            if (_TcpNega != null)
            {
                // A new delegate for the same instance method compares equal, so this removes the
                // handler added in Connect.
                _TcpNega.ClientAppEvent -= new Common.TcpNega.appMsg(_TcpNega_ClientAppEvent);
            }

            StopMeasurement();
        }

        public void CaliDVConfig(Common.Cail.CailEnum.MeterVolRange mvr, Common.Cail.CailEnum.MeterPrecision mp)
        {
            string strConfig = string.Format("CONF:VOLT:DC {0}\n", Common.Cail.CailEnum.GetValue(mvr));
            TcpSend(strConfig);

            string strNPLC = string.Format("VOLT:DC:NPLC {0}\n", Common.Cail.CailEnum.GetValue(mp));
            TcpSend(strNPLC);
        }

        private void TcpSend(string str)
        {
            _strRecv = null;
            _TcpNega.Send(Encoding.Default.GetBytes(str));
            System.Threading.Thread.Sleep(10);
        }

        private void _TcpNega_ClientAppEvent(byte[] msg)
        {
            _strRecv = Encoding.Default.GetString(msg);
        }

        /// <summary>转换字符串表示的数据为decimal</summary>
        private decimal ChangeDataToD(string strData)
        {
            try
            {
                // Only this exact text, newline included, is matched. The same value without the
                // newline reaches decimal.Parse, exceeds the decimal range and also returns 0
                // through the OverflowException handler.
                if (strData == "+9.90000000E+37\n")
                {
                    return 0; //2014.10.12:需求.0.0.5;设备给出无效测量结果返回+9.90000000E+37,需特殊返回处理
                }

                decimal dRet = 0.0m;

                // An exponent reply such as "+1.23450000E+00\n" parses to 1.2345, because
                // NumberStyles.Float accepts the trailing newline as white space.
                if (strData.Contains("E"))
                {
                    dRet = Convert.ToDecimal(decimal.Parse(strData, System.Globalization.NumberStyles.Float));
                }
                else
                {
                    double d = 0;
                    // A failed parse is not reported and yields 0.
                    double.TryParse(strData, out d);
                    dRet = Convert.ToDecimal(d);
                }

                return dRet;
            }
            catch (System.OverflowException)
            {
                return 0;
            }
            catch (Exception exp)
            {
                Common.LogNC.LogErr("DireConnMutl ChangeDataToD Exception:" + exp.ToString());
                return 0;
            }
        }

        protected override void GetMultValueThread()
        {
            try
            {
                // Runs until the thread is aborted. Any other exception ends the loop after it is
                // logged.
                while (true)
                {
                    double temp = 0.0;
                    GetMultValue(out temp);
                    _dActualMultValue = temp;
                }
            }
            catch(System.Threading.ThreadAbortException) { }
            catch (Exception exp)
            {
                Common.LogNC.LogErr("DireConnMutl GetMultValueThread Exception:" + exp.ToString());
            }
        }
    }
}
