/*
 * Drives negative-pressure calibration for a 3PT fixture that talks to two pressure tools, a left
 * and a right one, over separate TCP links. Bed and vacuum states are read from the device's
 * Plc3PT status list at this fixture's index. Open/close and vacuum commands go out through the
 * base class's client only when the read state differs from the requested one. The expected call
 * order is StartLinstening, then SendConnCmd, then SendGetFPressCmd. Replies arrive through
 * TCPRecvData or TCPRecvDataRight into PressCaliRecv, and pressure values are saved only after
 * both sides have answered, left values first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Network;
using Common;
using Interface.LeakRate;

namespace AutoLine.NegativePressCali
{
    public class NegaPressCali3PT : NegaPressCali
    {
        /// <summary>
        /// Link to the tool at Config.RenriraPressCaliIpA, whose replies are handled as the left
        /// side; null until StartLinstening runs.
        /// </summary>
        private TcpNega _tcpNegaLeft;
        /// <summary>
        /// Link to the tool at Config.RenriraPressCaliIpB, whose replies are handled as the right
        /// side; null until StartLinstening runs.
        /// </summary>
        private TcpNega _tcpNegaRight;

        /// <summary>
        /// Only passes the start mode to the base class; no TCP link is created here.
        /// </summary>
        public NegaPressCali3PT(SystemSet.StartMode startMode) : base(startMode) { }

        /// <summary>
        /// Reports closed only in NEGAPRESSCALI_3PT mode when this fixture's pressBedClose bit is
        /// set and pressBedOpen is clear. Both bits set, both clear, another mode, or an exception
        /// such as an index beyond ListStatus all give false; the exception case is logged.
        /// </summary>
        protected override bool IsPressBedClosed(Device dev)
        {
            try
            {
                if (_startMode == SystemSet.StartMode.NEGAPRESSCALI_3PT && dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Device.PlcLY3PTItem.type.pressBedClose)
                    && !dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Device.PlcLY3PTItem.type.pressBedOpen))
                {
                    return true;
                }
            }
            catch (Exception ee) { LogFile.LogErr(ee.ToString()); }
            return false;
        }

        /// <summary>
        /// Needs pressBedOpen set and pressBedClose clear, the reverse of IsPressBedClosed. A bed
        /// with neither bit set is therefore neither open nor closed.
        /// </summary>
        protected override bool IsPressBedOpened(Device dev)
        {
            try
            {
                
                if (_startMode == SystemSet.StartMode.NEGAPRESSCALI_3PT && !dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Device.PlcLY3PTItem.type.pressBedClose)
                    && dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Device.PlcLY3PTItem.type.pressBedOpen))
                {
                    return true;
                }
            }
            catch (Exception ee) { LogFile.LogErr(ee.ToString()); }
            return false;
        }
        
        /// <summary>
        /// The fixture number is sent one-based, so _fixIndexInDev 0 goes out as 1. Client errors
        /// are logged and swallowed, so callers get no sign of a failed send.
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
        /// Pairs the highVacuum status bit with control type _1PT and returns the text built by
        /// SendBedCtrl. An empty string comes back if an exception escapes.
        /// </summary>
        protected override string OpenHighVacuum()
        {
            string res = "";
            try
            {
                res = SendBedCtrl(Device.PlcLY3PTItem.type.highVacuum, PlcStatus.CtrlType._1PT, "高真空", true);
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
                res = SendBedCtrl(Device.PlcLY3PTItem.type.highVacuum, PlcStatus.CtrlType._1PT, "高真空", false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合高真空异常：" + ex.Message);
            }
            return res;
        }

        /// <summary>
        /// Low vacuum pairs the lowerVacuum bit with control type _2PT; unlike the high-vacuum
        /// methods, the result text is dropped.
        /// </summary>
        protected override void OpenLowVacuum()
        {
            try
            {
                SendBedCtrl(Device.PlcLY3PTItem.type.lowerVacuum, PlcStatus.CtrlType._2PT, "低真空", true);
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
                SendBedCtrl(Device.PlcLY3PTItem.type.lowerVacuum, PlcStatus.CtrlType._2PT, "低真空", false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合低真空异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Positive pressure pairs the positivepressure bit with control type _3PT; the result text
        /// is dropped.
        /// </summary>
        protected override void OpenPositivePressure()
        {
            try
            {
                SendBedCtrl(Device.PlcLY3PTItem.type.positivepressure, PlcStatus.CtrlType._3PT, "微正压", true);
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
                SendBedCtrl(Device.PlcLY3PTItem.type.positivepressure, PlcStatus.CtrlType._3PT, "微正压", false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合微正压异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Sends a command only when it would change the state. If the status bit is set, only a
        /// close request is sent; if it is clear, only an open request. Example: bOpen true with
        /// the bit already set logs the "already open" text, returns it and sends nothing. sType
        /// must be a boxed PlcLY3PTItem.type, or the type-error text is returned.
        /// </summary>
        protected override string SendBedCtrl(object sType, PlcStatus.CtrlType ctrlType, String strCtrlType, bool bOpen)
        {
            string strRes = "";
            try
            {
                // The as-cast to a nullable enum yields null for any other boxed type, including
                // other enums, instead of throwing.
                Device.PlcLY3PTItem.type? type = sType as Device.PlcLY3PTItem.type?;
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
                // Dev is read once into a local, so the null check and the status read use the
                // same object.
                var dev = Dev;
                if (dev == null)
                {
                    return "dev为null";
                }

                // The status list is indexed by this fixture's position in the device. An index
                // past its end throws, is caught below and leaves an empty result.
                if (dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(type.Value))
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
        /// Powers the fixture on or off through the device's middle unit. The middle-unit IP is
        /// first linked to FixID, then the supply event is raised with the same IP. Returns false
        /// when Dev is null, its IP is blank, or an exception is caught; true means the events were
        /// raised, not that power changed.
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
                base.SendToolSupplyEvent(dev.IP, yesOrno, 0, 32);
                return true;
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
                return false;
            }
        }

        /// <summary>
        /// Both tool IPs must be set before any link is made. A missing one throws, and unlike most
        /// methods here that exception is not caught. Each side gets its own handler so replies can
        /// be told apart by source.
        /// </summary>
        protected override void StartLinstening()
        {
            if (string.IsNullOrWhiteSpace(Config.RenriraPressCaliIpA) || string.IsNullOrWhiteSpace(Config.RenriraPressCaliIpB))
            {
                throw new Exception("未设置负压工装IP");
            }

            string strIpLeft = Config.RenriraPressCaliIpA;
            string strIpRight = Config.RenriraPressCaliIpB;

            _tcpNegaLeft = new TcpNega(strIpLeft, 78);
            _tcpNegaLeft.StartRecv();
            _tcpNegaLeft.ClientAppEvent += new TcpNega.appMsg(TCPRecvData);

            _tcpNegaRight = new TcpNega(strIpRight, 78);
            _tcpNegaRight.StartRecv();
            _tcpNegaRight.ClientAppEvent += new TcpNega.appMsg(TCPRecvDataRight);
        }

        /// <summary>
        /// Stops the receive threads but keeps the fields, so IsConnBreak still returns false
        /// afterwards.
        /// </summary>
        protected override void StopConn()
        {
            if (_tcpNegaLeft != null)
            {
                _tcpNegaLeft.StopRecvThread();
            }
            if (_tcpNegaRight != null)
            {
                _tcpNegaRight.StopRecvThread();
            }
        }

        /// <summary>
        /// Sends connect and then start to both tools, with a 500 ms pause before each pair. It
        /// blocks the caller for about one second and throws if StartLinstening has not created
        /// both links.
        /// </summary>
        public override void SendConnCmd()
        {
            Thread.Sleep(500);
            OutPrintStr("TCP通讯--发送连接指令");
            _tcpNegaLeft.Send(NegativePressRENRIRAMsg.MSG_CONN);  //连接
            _tcpNegaRight.Send(NegativePressRENRIRAMsg.MSG_CONN);  //连接
            Thread.Sleep(500);
            OutPrintStr("TCP通讯--发送开始指令");
            _tcpNegaLeft.Send(NegativePressRENRIRAMsg.MSG_Start); //通讯开始
            _tcpNegaRight.Send(NegativePressRENRIRAMsg.MSG_Start); //通讯开始
        }

        /// <summary>
        /// Clears both received flags, so PressCaliRecv waits for a fresh reply from each side
        /// before combining values.
        /// </summary>
        public override void SendGetFPressCmd()
        {
            _tcpNegaLeft.Send(NegativePressRENRIRAMsg.MSG_GetValue);
            _tcpNegaRight.Send(NegativePressRENRIRAMsg.MSG_GetValue);
            recvedFPressA = false; recvedFPressB = false;
        }

        /// <summary>
        /// Only checks that both link objects exist; socket state is not examined.
        /// </summary>
        public override bool IsConnBreak()
        {
            return (null == _tcpNegaLeft) || (null == _tcpNegaRight);
        }
        /// <summary>
        /// Declared with new to hide the base member of the same name, so the subscription in
        /// StartLinstening binds this left-side handler.
        /// </summary>
        public new void TCPRecvData(byte[] msg)
        {
            try
            {
                PressCaliRecv(msg, true);
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
            }
        }
        /// <summary>
        /// Right-side handler; tags each reply as not left before the shared handling.
        /// </summary>
        public void TCPRecvDataRight(byte[] msg)
        {
            try
            {
                PressCaliRecv(msg, false);
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
            }
        }
        /// <summary>
        /// Shared reply handling for both sides. Each reply is logged in hex and checked by
        /// DataPacketJudge; a rejected frame sets Result to an error code and stops. Byte 3 is
        /// compared with the same byte of the connect, start and get-value templates to choose the
        /// action, and any other value is ignored.
        /// </summary>
        private void PressCaliRecv(byte[] msg, bool isLeft)
        {
            try
            {
                string strLeftOrRight = !isLeft ? "右库位负压工装" : "左库位负压工装";
                string strRes = string.Format("{0} 收到信息：{1}", strLeftOrRight, bytetohex(msg));
                OutPrintStr(strRes);
                int nDataLen = 0;
                if (!DataPacketJudge(msg, ref nDataLen, strRes))
                {
                    Result = (N2Define.DPL_CALI_ERR_CODE)310;
                    return;
                }

                if (NegativePressRENRIRAMsg.MSG_CONN[3] == msg[3])
                {
                    OutPrintStr(strLeftOrRight + "连接成功");
                }
                else if (NegativePressRENRIRAMsg.MSG_Start[3] == msg[3])
                {
                    OutPrintStr(strLeftOrRight + "开始测试");
                    // Each side's start reply updates the BLOCK_OpenHigh step, so with two tools
                    // this status is written twice.
                    UpdateStatus(STEP_NO.BLOCK_OpenHigh, "ok@" + string.Format("[{0} {1}]:", DateTime.Now.ToString(), strLeftOrRight) + "连接成功,开始测试", true);
                }
                else if (NegativePressRENRIRAMsg.MSG_GetValue[3] == msg[3])
                {
                    LogFile.LogHit(string.Format("{0}获取负压值，返回数据：{1}", strLeftOrRight, BitConverter.ToString(msg)));
                    if (isLeft)
                    {
                        // Each side holds half the fixture's channels; with TotalChlCountEachFix
                        // 16, left and right each get an 8-element array.
                        fValueA = new double[_config.TotalChlCountEachFix / 2];
                        NegativePressRENRIRAMsg.GetNegaPressValue(nDataLen, _config.TotalChlCountEachFix, msg, ref fValueA);
                        recvedFPressA = true;
                    }
                    else
                    {
                        fValueB = new double[_config.TotalChlCountEachFix / 2];
                        NegativePressRENRIRAMsg.GetNegaPressValue(nDataLen, _config.TotalChlCountEachFix, msg, ref fValueB);
                        recvedFPressB = true;
                    }

                    // The arrays are joined only when both flags are set, left first. For example,
                    // 8 left values followed by 8 right values make the 16-value array saved for
                    // currentState. Manual runs also write the grid file.
                    if (recvedFPressA && recvedFPressB)
                    {
                        List<double> listValue = new List<double>();
                        listValue.AddRange(fValueA);
                        listValue.AddRange(fValueB);
                        double[] fValue = listValue.ToArray();
                        SelectSaveType(fValue, currentState);
                        if (!IsAuto())
                        {
                            CreartGridSerializeFilse();
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
            }
        }

        /// <summary>
        /// Per-side values and receipt flags for one get-value round. The arrays are replaced on
        /// each reply, and the flags are cleared only by SendGetFPressCmd.
        /// </summary>
        private double[] fValueA = null;
        private double[] fValueB = null;
        private bool recvedFPressA = false;
        private bool recvedFPressB = false;
        /// <summary>
        /// Checks the frame shape. It needs at least 6 bytes, with the first two equal to
        /// MSG_CONN[0] and MSG_CONN[1] and the last two equal to them in reverse order. Byte 2 is
        /// the payload length and must be at least 2. Example: a 6-byte reply h0 h1 02 cmd h1 h0
        /// passes with nDataLen 2. Each rejection logs and marks the PowerRemoval step NG.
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
                // nDataLen comes from one byte, so it ranges from 0 to 255; callers pass it on to
                // the value parsers.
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

        /// <summary>
        /// Component container; Dispose releases it only when it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// On a managed dispose, releases the component container first, then lets the base class
        /// finish its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "NegaPressCali3PT";
        }
    }
}
