/*
 * Drives negative-pressure calibration for fixtures read through the device's 24-channel PLC
 * status, using a single pressure tool over one TCP link. Each fixture's status bit is found by
 * adding _fixIndexInDev to a base status value. Vacuum commands are sent only when the read state
 * differs from the requested one. After StartLinstening creates the link, SendConnCmd and
 * SendGetFPressCmd send requests. TCPRecvData checks each reply with DataPacketJudge, then parses
 * and saves the full channel set in one step.
 */
using System;
using System.Data;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using Network;
using Common;
using Interface.LeakRate;

namespace AutoLine.NegativePressCali
{
    class NegaPressCaliN2 : NegaPressCali
    {
        /// <summary>
        /// Single link to the tool at _strIP. It stays null until StartLinstening runs, and
        /// IsConnBreak relies on that.
        /// </summary>
        private TcpNega _tcpNega;

        /// <summary>
        /// Only forwards the start mode; no link is opened here.
        /// </summary>
        public NegaPressCaliN2(SystemSet.StartMode startMode)
            : base(startMode)
        {

        }

        /// <summary>
        /// Accepts NEGAPRESSCALI_N2 and the QH, L52 and C2 auto projects; any other mode gives
        /// false. Closed means this fixture's 夹紧A bit is set and its 闭合拉杆传感器1_1 bit is clear.
        /// </summary>
        protected override bool IsPressBedClosed(Device dev)
        {
            try
            {
                if (_startMode == SystemSet.StartMode.NEGAPRESSCALI_N2 ||
                    SystemSet.IsQHAutoProject(_startMode) ||
                    SystemSet.IsL52AutoProject(_startMode) ||
                    SystemSet.IsC2AutoProject(_startMode))
                {
                    // Status values are laid out per fixture as base value plus _fixIndexInDev, so
                    // index 2 reads the value two past 夹紧A.
                    if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.夹紧A + _fixIndexInDev))
                        && !dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.闭合拉杆传感器1_1 + _fixIndexInDev)))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ee) { LogFile.LogErr(ee.ToString()); }
            return false;
        }

        /// <summary>
        /// Needs the reverse bit pattern of IsPressBedClosed. Any other combination, another mode,
        /// or a caught exception gives false.
        /// </summary>
        protected override bool IsPressBedOpened(Device dev)
        {
            try
            {
                if (_startMode == SystemSet.StartMode.NEGAPRESSCALI_N2 ||
                   SystemSet.IsQHAutoProject(_startMode) ||
                    SystemSet.IsL52AutoProject(_startMode) ||
                    SystemSet.IsC2AutoProject(_startMode))
                {
                    if (!dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.夹紧A + _fixIndexInDev))
                        && dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.闭合拉杆传感器1_1 + _fixIndexInDev)))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ee) { LogFile.LogErr(ee.ToString()); }
            return false;
        }

        /// <summary>
        /// The fixture number is sent one-based, and send errors are only logged.
        /// </summary>
        protected override void SendBedOpenCloseCtrl(bool isOpen)
        {
            try
            {
                _client.SendBedOpenClose(DeviceType, (ushort)DevID, (byte)(_fixIndexInDev + 1), isOpen);
            }
            catch (Exception ee) { LogFile.LogErr(ee.ToString()); }
        }

        /// <summary>
        /// High vacuum pairs base status 高真空A with control type _1PT; the SendBedCtrl text is
        /// returned, or an empty string on an escaped exception.
        /// </summary>
        protected override string OpenHighVacuum()
        {
            string res = "";
            try
            {
                res = SendBedCtrl(Device.PlcStatus24Ch.StatusType.高真空A, PlcStatus.CtrlType._1PT, "高真空", true);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("打开高真空异常：" + ex.Message);
            }
            return res;
        }

        protected override string CloseHighVacuum()
        {
            string res = "";
            try
            {
                res = SendBedCtrl(Device.PlcStatus24Ch.StatusType.高真空A, PlcStatus.CtrlType._1PT, "高真空", false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合高真空异常：" + ex.Message);
            }
            return res;
        }

        /// <summary>
        /// Low vacuum pairs 低真空A with _2PT; the result text is discarded.
        /// </summary>
        protected override void OpenLowVacuum()
        {
            try
            {
                SendBedCtrl(Device.PlcStatus24Ch.StatusType.低真空A, PlcStatus.CtrlType._2PT, "低真空", true);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("打开低真空异常：" + ex.Message);
            }
        }

        protected override void CloseLowVacuum()
        {
            try
            {
                SendBedCtrl(Device.PlcStatus24Ch.StatusType.低真空A, PlcStatus.CtrlType._2PT, "低真空", false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合低真空异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Positive pressure pairs 正压A with _3PT; the result text is discarded.
        /// </summary>
        protected override void OpenPositivePressure()
        {
            try
            {
                SendBedCtrl(Device.PlcStatus24Ch.StatusType.正压A, PlcStatus.CtrlType._3PT, "微正压", true);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("打开微正压异常：" + ex.Message);
            }
        }
        protected override void ClosePositivePressure()
        {
            try
            {
                SendBedCtrl(Device.PlcStatus24Ch.StatusType.正压A, PlcStatus.CtrlType._3PT, "微正压", false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合微正压异常：" + ex.Message);
            }
        }

        /// <summary>
        /// A set status bit allows only a close request and a clear bit allows only an open
        /// request; otherwise the "already" text is logged and returned. The bit checked is the
        /// passed base value offset by _fixIndexInDev, while the command carries _fixIndexInDev +
        /// 1. Example: 低真空A at fixture index 1 with bOpen true and the bit clear sends an open for
        /// fixture 2.
        /// </summary>
        protected override string SendBedCtrl(object sType, PlcStatus.CtrlType ctrlType, String strCtrlType, bool bOpen)
        {
            string strRes = "";
            try
            {
                // Only a boxed PlcStatus24Ch.StatusType passes. Anything else returns the
                // type-error text without touching the device.
                Device.PlcStatus24Ch.StatusType? type = sType as Device.PlcStatus24Ch.StatusType?;
                if (!type.HasValue)
                {
                    strRes = string.Format("PLC类型错误");
                    return strRes;
                }
                String strOperation = "打开";
                if (!bOpen)
                {
                    strOperation = "关闭";
                }
                var dev = Dev;
                if (dev == null)
                {
                    return "dev为null";
                }

                if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)type + _fixIndexInDev)))
                {
                    if (!bOpen)
                    {
                        strRes = string.Format("发送{0}{1}指令", strOperation, strCtrlType);
                        OutPrintStr(strRes);
                        _client.SendBedCtrl(DeviceType, (ushort)DevID, (byte)(_fixIndexInDev + 1), ctrlType, bOpen);
                    }
                    else
                    {
                        strRes = string.Format("{0}已经打开，不发送{1}{0}指令", strCtrlType, strOperation);
                        OutPrintStr(strRes);
                    }
                }
                else
                {
                    if (bOpen)
                    {
                        strRes = string.Format("发送{0}{1}指令", strOperation, strCtrlType);
                        OutPrintStr(strRes);
                        _client.SendBedCtrl(DeviceType, (ushort)DevID, (byte)(_fixIndexInDev + 1), ctrlType, bOpen);
                    }
                    else
                    {
                        strRes = string.Format("{0}已经关闭，不发送{1}{0}指令", strCtrlType, strOperation);
                        OutPrintStr(strRes);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return strRes;
        }


        /// <summary>
        /// Links the middle-unit IP to FixID, then raises the supply event for that IP with the
        /// NEGA_PRESS_CALI supply type cast to a byte. Returns false on a null Dev, a blank IP or a
        /// caught exception.
        /// </summary>
        public override bool WorkSupply(bool yesOrno)
        {
            try
            {
                Device dev = Dev;   
                if (dev == null)
                {
                    OutPrintStr(string.Format("工装给电/去电时，dev == null"));
                    return false;
                }
                if (string.IsNullOrWhiteSpace(dev.IP))
                {
                    OutPrintStr(string.Format("负压校准时，中位机IP为空"));
                    return false;
                }
                base.SendZWJIPToFixIDEvent(dev.IP, this.FixID);
				//发给本设备的中位机
				string _addr = dev.IP;  
				base.SendToolSupplyEvent(_addr, yesOrno, 0, (byte)Device.WorkSupplyType.NEGA_PRESS_CALI);
				return true;
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
                return false;
            }
        }

        /// <summary>
        /// Opens one link using _strIP and the configured NPFrockProt value. The reply handler is
        /// attached after receiving has started.
        /// </summary>
        protected override void StartLinstening()
        {
            _tcpNega = new TcpNega(_strIP, _config.NPFrockProt);
            _tcpNega.StartRecv();
            _tcpNega.ClientAppEvent += new TcpNega.appMsg(TCPRecvData);
        }

        /// <summary>
        /// Stops receiving but keeps _tcpNega, so IsConnBreak still returns false.
        /// </summary>
        protected override void StopConn()
        {
            if (_tcpNega != null)
            {
                _tcpNega.StopRecvThread();
            }
        }

        /// <summary>
        /// Sends connect and then start, each after a 500 ms pause. Throws if StartLinstening has
        /// not created the link.
        /// </summary>
        public override void SendConnCmd()
        {
            Thread.Sleep(500);
            OutPrintStr("TCP通讯--发送连接指令");
            _tcpNega.Send(NegativePressRENRIRAMsg.MSG_CONN);  //连接
            Thread.Sleep(500);
            OutPrintStr("TCP通讯--发送开始指令");
            _tcpNega.Send(NegativePressRENRIRAMsg.MSG_Start); //通讯开始
        }

        /// <summary>
        /// Sends a single request; one reply carries every channel, so no receipt flags are needed.
        /// </summary>
        public override void SendGetFPressCmd()
        {
            _tcpNega.Send(NegativePressRENRIRAMsg.MSG_GetValue);
        }

        public override bool IsConnBreak()
        {
            return _tcpNega == null;
        }
        /// <summary>
        /// Hides the base handler of the same name. The frame is validated first, then byte 3
        /// selects connect, start or get-value handling. For get-value, QH mode uses the QH parser
        /// and every other mode the standard one. Both fill an array of TotalChlCountEachFix
        /// values, which is then saved for currentState and, in manual runs, written to the grid
        /// file.
        /// </summary>
        public new void TCPRecvData(byte[] msg)
        {
            try
            {
                string strRes = string.Format("收到信息：{0}", bytetohex(msg));
                OutPrintStr(strRes);
                int nDataLen = 0;
                if (!DataPacketJudge(msg, ref nDataLen, strRes))
                {
                    Result = (N2Define.DPL_CALI_ERR_CODE)310;
                    return;
                }

                if (NegativePressRENRIRAMsg.MSG_CONN[3] == msg[3])
                {
                    OutPrintStr("连接成功");
                }
                else if (NegativePressRENRIRAMsg.MSG_Start[3] == msg[3])
                {
                    OutPrintStr("开始测试");
                    UpdateStatus(STEP_NO.BLOCK_OpenHigh, "ok@" + string.Format("[{0}]:", DateTime.Now.ToString()) + "连接成功,开始测试", true);
                }
                else if (NegativePressRENRIRAMsg.MSG_GetValue[3] == msg[3])
                {
                    double[] fValue = new double[_config.TotalChlCountEachFix];
                    if (_startMode == SystemSet.StartMode.NEGAPRESSCALI_QH)
                    {
                        NegativePressRENRIRAMsg.GetNegaPressValue_QH(nDataLen, _config.TotalChlCountEachFix, msg, ref fValue);
                    }
                    else
                    {
                        NegativePressRENRIRAMsg.GetNegaPressValue(nDataLen, _config.TotalChlCountEachFix, msg, ref fValue);
                    }
                    SelectSaveType(fValue, currentState);
                    if (!IsAuto())
                    {
                        CreartGridSerializeFilse();
                    }
                }
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
            }

        }

        /// <summary>
        /// Checks the frame: at least 6 bytes, MSG_CONN[0] and MSG_CONN[1] at the head mirrored at
        /// the tail, and a length byte at index 2 of at least 2. The smallest accepted reply is 6
        /// bytes with length 2. Each rejection marks PowerRemoval NG and returns false, and a
        /// caught exception also returns false.
        /// </summary>
        protected bool DataPacketJudge(byte[] msg, ref int nDataLen, string strRes)
        {
            try
            {
                int ackLength = msg.Length;

                if (ackLength < 6)
                {
                    OutPrintStr("数据长度小于6");
                    UpdateStatus(STEP_NO.PowerRemoval, "ng@" + GetTime() + "数据长度小于6:" + strRes, false);
                    return false;
                }

                if ((msg[0] != NegativePressRENRIRAMsg.MSG_CONN[0] || msg[1] != NegativePressRENRIRAMsg.MSG_CONN[1] ||
                    msg[ackLength - 2] != NegativePressRENRIRAMsg.MSG_CONN[1] || msg[ackLength - 1] != NegativePressRENRIRAMsg.MSG_CONN[0]))
                {
                    OutPrintStr("数据包结构不对");
                    UpdateStatus(STEP_NO.PowerRemoval, "ng@" + GetTime() + "数据包结构不对:" + strRes, false);
                    return false;
                }
                nDataLen = msg[2];
                if (nDataLen < 2)
                {
                    OutPrintStr("数据包主数据长度异常");
                    UpdateStatus(STEP_NO.PowerRemoval, "ng@" + GetTime() + "数据包主数据长度异常:" + strRes, false);
                    return false;
                }

                if (IsAuto() && currentState == STEP_NO.TestNetwork && nDataLen != 2)
                {
                    OutPrintStr("数据包数据长度异常");
                    UpdateStatus(STEP_NO.PowerRemoval, "ng@" + GetTime() + "数据包主数据长度异常:" + strRes, false);
                }
                return true;
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
                return false;
            }
        }
    }
}
