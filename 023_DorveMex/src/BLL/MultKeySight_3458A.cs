/*
 * Drives a multimeter through the VISA COM interop library. Connect opens the instrument named by
 * the configured interface and address, clears it and sends a held-trigger, single-reading,
 * ASCII-output setup; Config then sends the DC-voltage range and NPLC. GetMultValueThread loops
 * over GetMultValue, which triggers one reading, reads it back as a double and pauses for a time
 * chosen from the stored NPLC. The resource manager and the formatted I/O object are shared by
 * these methods and freed by ResourceRelease, which Stop and a failed Connect call. Connect
 * recreates both objects when they were nulled.
 */
using System;

namespace DorveMex.BLL
{
    public class MultKeySight_3458A : MultimeterImp
    {
        private Ivi.Visa.Interop.ResourceManager _ResourceManager;
        private Ivi.Visa.Interop.FormattedIO488 _MultimeterImp;
        /// <summary>
        /// NPLC last sent by CaliDVConfig, kept to choose the pause between readings. It is 1.0
        /// until Config runs.
        /// </summary>
        private double _CurNPLC = 1.0;

        public MultKeySight_3458A(Common.Cail.CaliSystemConfig configCali, CaliFunction caliFunction, Common.ITipLog logInfo)
            : base(configCali, caliFunction, logInfo)
        {
            // VISA resource manager
            _ResourceManager = new Ivi.Visa.Interop.ResourceManager();
            _MultimeterImp = new Ivi.Visa.Interop.FormattedIO488();
        }

        public override void Config(Common.Cail.CaliChannel caliChl, Common.Cail.CailBox toolBox, Common.Cail.CailBox multiBox, int nRangeIndex, byte byCaliType, int nToolRangeIndex)
        {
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

        private void CaliDVConfig(Common.Cail.CailEnum.MeterVolRange mvr, Common.Cail.CailEnum.MeterPrecision mp)
        {
            _CurNPLC = Common.Cail.CailEnum.GetValue(mp);
            string strConfig = string.Format("FUNC DCV {0};", Common.Cail.CailEnum.GetValue(mvr));
            // Range and NPLC go out in one write, separated by a semicolon.
            strConfig += string.Format("NPLC {0}", _CurNPLC);
            _MultimeterImp.WriteString(strConfig, true);
        }

        public override bool Connect(Common.Cail.CailBox multiBox)
        {
            try
            {
                if (_ResourceManager == null)
                {
                    _ResourceManager = new Ivi.Visa.Interop.ResourceManager();
                }
                if (_MultimeterImp == null)
                {
                    _MultimeterImp = new Ivi.Visa.Interop.FormattedIO488();
                }
                string strRMValue = string.Format("{0}::{1}::INSTR", _configCali.VISA_InterfaceID, _configCali.VISA_Address);

                // Reads end at character 13, a carriage return.
                string strOpendOption = "TerminationCharacter = 13 ; TerminationCharacterEnabled = TRUE";

                // Opens without a lock and with a 3000 ms open timeout.
                _MultimeterImp.IO = (Ivi.Visa.Interop.IMessage)_ResourceManager.Open(strRMValue, Ivi.Visa.Interop.AccessMode.NO_LOCK, 3000, strOpendOption);
                _MultimeterImp.IO.Clear();

                string strFileNameone = "PRESET NORM;";
                strFileNameone += "NRDGS 1,AUTO;";
                strFileNameone += "TARM AUTO;";
                // With triggering held, a reading is taken only when GetMultValue sends TRIG SGL.
                // OFORMAT ASCII matches the ASCII number type that ReadNumber expects.
                strFileNameone += "TRIG HOLD;";
                strFileNameone += "MEM FIFO;";
                strFileNameone += "MFORMAT DINT;";
                strFileNameone += "OFORMAT ASCII;";

                _MultimeterImp.WriteString(strFileNameone, true);
                return true;
            }
            catch (Exception exp)
            {
                _logInfo.SendTip(Common.Log.Leaver.E, "MultKeySight_3458A::Connect Exception:" + exp.Message);
                // Frees and nulls the COM objects so that the next Connect builds new ones.
                ResourceRelease();
                return false;
            }
        }

        protected override void GetMultValueThread()
        {
            try
            {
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
                Common.LogNC.LogErr("MultKeySight_3458A::GetMultValueThread Exception:" + exp.ToString());
            }
        }

        private void GetMultValue(out double dMultValue)
        {
            try
            {
                _MultimeterImp.WriteString("TRIG SGL", true);
                dMultValue = (double)_MultimeterImp.ReadNumber(Ivi.Visa.Interop.IEEEASCIIType.ASCIIType_R8, true);

                // These checks are not chained, so an NPLC below 0.2 waits 2 ms and then 20 ms, 22
                // ms in all. NPLC 1 waits 20 ms, NPLC 5 waits 200 ms, and anything above 10 waits
                // 2 s.
                if (_CurNPLC < 0.2)
                {
                    System.Threading.Thread.Sleep(2);//2ms
                }
                if (_CurNPLC <= 1.0)
                {
                    System.Threading.Thread.Sleep(20);//20ms
                }
                else if (_CurNPLC <= 10.0)
                {
                    System.Threading.Thread.Sleep(200);//200ms
                }
                else
                {
                    System.Threading.Thread.Sleep(2000); //2000ms
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // The runtime rethrows a ThreadAbortException at the end of this handler, so the
                // loop in GetMultValueThread still ends.
                dMultValue = 0;
            }
            catch (Exception exp)
            {
                _logInfo.SendTip(Common.Log.Leaver.E, "MultKeySight_3458A::GetMultValue Exception:" + exp.Message);
                // Errors return 0, and the thread keeps looping and stores that 0 as the reading.
                dMultValue = 0;
            }
        }

        public override void Stop()
        {
            // Measurement stops first, then the session is released, so using the meter again
            // needs a new Connect.
            StopMeasurement();
            ResourceRelease();
        }

        private void ResourceRelease()
        {
            try
            {
                // COM objects are released only when a session was opened. The finally block nulls
                // both fields in every case, which is what makes Connect create new ones.
                if (_MultimeterImp != null && _MultimeterImp.IO != null)
                {
                    _MultimeterImp.IO.Close();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(_MultimeterImp);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(_ResourceManager);
                }
            }
            catch (Exception exp)
            {
                _logInfo.SendTip(Common.Log.Leaver.E, "MultKeySight_3458A::ResourceRelease Exception:" + exp.Message);
            }
            finally
            {
                _ResourceManager = null;
                _MultimeterImp = null;
            }
        }
    }
}
