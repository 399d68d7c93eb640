/*
 * Handles several main-window tasks: moving the channel data view to the previous or next channel,
 * a background status loop that reports channel and thermostat state to a web service and sends
 * mail alerts, starting worker threads for the configured start mode, a TFTP server, and a few
 * small UI and config helpers. OnPreOrNextChlNda parses a four-field message and finds the
 * neighbouring channel in the device's channel list. It then opens that channel in the extended
 * viewer or queues a download task for it. StatusThreadDS polls _currentClient about every two
 * seconds. It keeps per-device timestamps and per-channel flags (TestFinish, MailRemind,
 * BeforeWorkTypee) from one pass to the next. StartUpTFTP creates one server whose read and write
 * handlers keep paths inside TFTPServerDirectory and pass every accepted transfer through
 * StartTransfer, whose finish and error handlers close the stream.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Security.Cryptography;
using BTS.Manual;
using Org.BouncyCastle.Utilities.Encoders;
using MySql.Data.MySqlClient;
using System.Runtime.Remoting.Contexts;
using System.Media;
using Merry_BurninIn;
using Microsoft.WindowsAPICodePack.Dialogs;
using NPOI.SS.Formula.Functions;
using NPOI.HSSF.Record;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1.X509;
using Google.Protobuf.WellKnownTypes;
using Common;

namespace BTS
{
    using CommonCtrl;
    using Network;
    using r = Common.Resource.Resource;
    using Common.Resource;
    using AutoLine;
    using Newtonsoft.Json;
    using static AutoLine.WebServiceCaller;
    using System.Xml.Serialization;
    using System.Net.Http;
    using System.ServiceModel.Channels;
    using System.Runtime.InteropServices;
    using System.Collections.Concurrent;
    using static Common.SystemSet;
    using Merry_BurninIn;
    using System.Security.Policy;
    using System.ServiceModel;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting;
    using Common.Resource;
    using BTS.Manual.TJ_Space;

    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class MainFrame : NotifyIconForm
    {
        #region 界面切换适应
        /// <summary>
        /// Pre|Next切换通道数据
        /// </summary>
        /// <param name="nType">0x2581/0x2582</param>
        /// <param name="strMsg">设备UID-单元号-盒子号-通道号</param>
        void OnPreOrNextChlNda(int nType, string strMsg)
        {
            // The raw message is logged before parsing, so a message that fails the format check
            // below can still be traced.
            Common.LogFile.LogHit(string.Format("收到消息:{0}", strMsg));
            // A valid message splits on '-' into exactly four fields: device UID, unit, box and
            // channel. Any other count is logged and the message is dropped.
            string[] lsMsg = strMsg.Split('-');
            if (lsMsg.Count() != 4)
            {
                Common.LogFile.LogErr(string.Format("无法解析的消息:{0}", strMsg));
                return;
            }

            // The TryParse results are not checked, so a non-numeric field leaves its value at 0
            // and the lookup goes on with 0.
            uint uDevUid; uint.TryParse(lsMsg[0], out uDevUid);
            byte bUnitIndex; byte.TryParse(lsMsg[1], out bUnitIndex);
            int nBoxIndex; int.TryParse(lsMsg[2], out nBoxIndex);
            uint nChlIndex; uint.TryParse(lsMsg[3], out nChlIndex);

            // The device type and the device ID are both taken from the one packed UID by the
            // ValueValidate helpers.
            Common.DevType.type device_type = (Common.DevType.type)Common.ValueValidate.GetDevTypeFromDevUid(uDevUid);
            ushort device_id = Common.ValueValidate.GetDevIDFromDevUid(uDevUid);

            //查找传入的通道，根据类型判断获取前一个或后一个通道的数据
            Common.Channel curChl = _currentClient.LookForChl(device_type, device_id, bUnitIndex, nBoxIndex);
            // If the box and unit from the message match no known channel, nothing is opened.
            if (curChl == null)
            {
                Common.LogFile.LogErr(string.Format("通道{0}-{1}-{2}-{3}不存在", device_type, device_id, bUnitIndex, nBoxIndex));
                return;
            }

            // Previous and next are defined by the order of this per-device list. nIndex is the
            // current channel's position in it.
            List<Common.Channel> _list = _currentClient.LookForChls(device_type, device_id);
            int nIndex = _list.IndexOf(curChl);

            Common.Channel nextChl = null;//需要打开的通道的数据
            // 0x2581 steps forward one entry. With 8 channels and the current channel at index 4,
            // the next one is index 5. At index 7, the new index 8 equals Count, so a tip is shown
            // and nothing opens.
            if (nType == 0x2581)
            {
                nIndex++;
                if (nIndex >= _list.Count)
                {
                    Tip tip = new Tip() { TipMsg = r.firstChl };
                    tip.Show();
                    return;
                }
                nextChl = _list[nIndex];
            }
            else if (nType == 0x2582)
            {
                // 0x2582 steps back one entry. From index 0 the index becomes -1, so a tip is
                // shown instead.
                nIndex--;
                if (nIndex < 0)
                {
                    Tip tip = new Tip() { TipMsg = r.lastChl };
                    tip.Show();
                    return;
                }
                nextChl = _list[nIndex];
            }

            // Any nType other than the two handled codes leaves nextChl null, and the method
            // returns silently.
            if (nextChl == null) { return; }


            // bDABTSDAEx selects the extended-viewer path. It is set for device types at or after
            // ndc424 in enum order. It is also set when UseBTSDAEx is on and the server is either
            // loopback or allows NDC download.
            bool bDABTSDAEx = false;

            if (curChl.DevType >= Common.DevType.type.ndc424)
            {
                bDABTSDAEx = true;
            }
            else if (_sysConfig.sysSet.UseBTSDAEx)
            {
                if (_currentClient.SvrIP == "127.0.0.1" || _currentClient.AllowDownloadNdc)
                {
                    bDABTSDAEx = true;
                }
            }

            if (bDABTSDAEx)
            {
                // A device at or after ndc424 on a remote server that does not allow download
                // reaches this check and opens nothing.
                if (_currentClient.SvrIP != "127.0.0.1" && !_currentClient.AllowDownloadNdc)
                {
                    return;
                }

                // On a loopback server the viewer opens the next channel directly. Otherwise an
                // ndax save-as task for all data is queued, and the download window is shown.
                if (_currentClient.SvrIP == "127.0.0.1")
                {
                    ChlViewRightMenu.ViewDataBTSDAEx(_sysConfig, _currentClient, nextChl, _downLoadWnd, this.ProductVersion.ToString());
                    return;
                }


                _downLoadWnd.AddSaveAsNdaxTask(nextChl, "", "", false, true, Common.SystemDA.ExportType.ALL_DATA);
                ShowDownLoadWnd();
                return;
            }

            if (_currentClient.SvrIP == "127.0.0.1")
            {
                if (_sysConfig.sysSet.UseBTSDAEx || (curChl.DevType >= Common.DevType.type.ndc424))
                {
                    ChlViewRightMenu.ViewDataBTSDAEx(_sysConfig, _currentClient, nextChl, _downLoadWnd, this.ProductVersion.ToString());
                    return;
                }
            }
            {
                // The plain path builds a download task that identifies the next channel by
                // server, device type, device, unit and channel. OpenWhenFinished makes the data
                // open once the download completes.
                BTS.DownLoad.DownloadTaskItem item = new BTS.DownLoad.DownloadTaskItem();
                item.ProductVersion = this.ProductVersion.ToString();
                item.SvrIP = _currentClient.SvrIP;
                item.DeviceType = nextChl.DevType;
                item.DevID = nextChl.DevID;
                item.UnitID = nextChl.UnitID;
                item.ChlID = nextChl.ChlID;
                item.OpenWhenFinished = true;
                // The remark key joins the server IP, the device type name and the device ID with
                // underscores. The current and next channels share the same device, so its remark
                // applies to the task.
                string sDevChlRemark = string.Format("{0}_{1}_{2}", _currentClient.SvrIP, device_type, device_id);
                if (_sysConfig.DicDevRemark.ContainsKey(sDevChlRemark))
                {
                    item.DevRemark = _sysConfig.DicDevRemark[sDevChlRemark];
                }

                // Setting TopMost to true and then back to false raises the download window to the
                // front without leaving it pinned above other windows.
                this._downLoadWnd.TopMost = true;
                this._downLoadWnd.TopMost = false;
                _downLoadWnd.AddTask(item);
                ShowDownLoadWnd();
            }
        }
        #endregion

        #region DS上抛状态
        /// <summary>
        /// The status thread runs only in MelteNexSys start mode. It is a background thread, so it
        /// does not keep the process alive on exit.
        /// </summary>
        private void StatusThread()
        {
            // The polling loop is started for one start mode only. In any other mode this method
            // does nothing.
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MelteNexSys)
            {
                Thread threadMelteNex = new Thread(new ThreadStart(StatusThreadDS));
                threadMelteNex.IsBackground = true;
                threadMelteNex.Start();
            }
        }

        /// <summary>
        /// 状态采集DS
        /// </summary>
        private void StatusThreadDS()
        {
            // One mail helper is built from the configured mail settings. Every alert in the loop
            // reuses it, and so does the catch block at the end.
            global::AutoLine.EmailParameterSet Mail = new global::AutoLine.EmailParameterSet(_sysConfig.sysSet.Mailinfo);
            try
            {
                string URL = _sysConfig.sysSet.Urladdress;
                // Every web-service call shares this two-slot array, and it is overwritten before
                // each call. Alarm calls put (one-based channel number, message) in it;
                // machine-info calls put (host name, device ID).
                string[] Parameter = new string[2];
                //上一次设备在线状态
                Dictionary<byte, bool> lastDevOnlineStatus = new Dictionary<byte, bool>();
                // Holds, per device ID, the start time of the current test-finish reminder window.
                // An entry is added the first time an online device with DevStatus 1 is seen and
                // is reset when its window elapses.
                Dictionary<ushort, System.DateTime> DicTimeMark = new Dictionary<ushort, DateTime>();

                // The loop has no normal exit. Only an exception ends it, through the catch below,
                // and the thread then finishes.
                while (true)
                {
                    //没有连接服务器(显示离线)
                    if (_currentClient != null)
                    {
                        string status = string.Empty;
                        // While disconnected, each device only refills Parameter. No service call
                        // is made, and the loop waits 2 s before checking again.
                        if (!_currentClient.Connected)
                        {
                            List<Common.Device> lstDev = _currentClient.LookForAllDev();
                            if (lstDev == null)
                            {
                                continue;
                            }
                            foreach (Common.Device dev in lstDev)
                            {
                                Parameter[0] = System.Net.Dns.GetHostName();
                                Parameter[1] = dev.DevID.ToString();
                            }
                            Thread.Sleep(2000);
                            continue;
                        }
                        List<Common.Device> lstDev2 = _currentClient.LookForAllDev();
                        if (lstDev2 == null)
                        {
                            continue;
                        }
                        foreach (Common.Device dev in lstDev2)
                        {
                            // A DevStatus of 2 only refills Parameter. DevStatus 1 is the only
                            // value that gets the full per-channel processing below.
                            if (dev.DevStatus == 2)
                            {
                                Parameter[0] = System.Net.Dns.GetHostName();
                                Parameter[1] = dev.DevID.ToString();
                            }
                            else if (dev.DevStatus == 1)
                            {
                                if (!DicTimeMark.ContainsKey(dev.DevID))
                                {
                                    DicTimeMark[dev.DevID] = System.DateTime.Now;
                                }
                                    
                                List<Common.Channel> lstChls = _currentClient.LookForChls(dev.DevType, dev.DevID);
                                if (lstChls == null)
                                {
                                    continue;
                                }

                                // TimeInterval is in hours. For "2" the threshold is 7200 s, and
                                // finished channels are reported once more than that has passed
                                // since the mark. A value that does not parse gives 0, so any pass
                                // after the mark triggers a report.
                                double DoubleTimeInterval = 0;
                                double.TryParse(_sysConfig.sysSet.TimeInterval, out DoubleTimeInterval);
                                DateTime currentTime = DateTime.Now;
                                TimeSpan timeDifference = currentTime - DicTimeMark[dev.DevID];
                                if (timeDifference.TotalSeconds > DoubleTimeInterval * 3600)
                                {
                                    List<int> lstMailRemind = new List<int>();
                                    foreach (Common.Channel chl in lstChls)
                                    {
                                        // TestFinish is raised at the run-to-start transition
                                        // further down. Each flagged channel is cleared before its
                                        // report, so one finish is reported once.
                                        if (chl.TestFinish)
                                        {
                                            // RealChlID is zero-based. Adding 1 gives the channel
                                            // number shown in reports and mail, so RealChlID 0
                                            // becomes channel 1.
                                            lstMailRemind.Add(chl.RealChlID + 1);
                                            Thread.Sleep(10);
                                            chl.TestFinish = false;
                                            Parameter[0] = (chl.RealChlID + 1).ToString();
                                            Parameter[1] = "通道测试完成";
                                            URL = _sysConfig.sysSet.Urladdress;
                                            string strWebServiceErrorCode = WebServiceCaller.WebServiceDS(URL, "ReceiveAlarmMessageFromCabinet", Parameter);
                                            Common.LogFile.LogHit(string.Format("测试完成提醒ReceiveAlarmMessageFromCabinet接口返回值:{0}", strWebServiceErrorCode));
                                            // A reply containing "OK" sets MailRemind, which also
                                            // suppresses this channel's protection alarm below. A
                                            // reply containing "NG" mails only on the timeout
                                            // variant and then breaks out of the loop. Channels
                                            // not yet reached keep TestFinish set and are reported
                                            // after the next interval.
                                            if (!string.IsNullOrWhiteSpace(strWebServiceErrorCode))
                                            {
                                                if (strWebServiceErrorCode.IndexOf("OK") >= 0)
                                                {
                                                    chl.MailRemind = true;
                                                }
                                                if (strWebServiceErrorCode.IndexOf("NG") >= 0)
                                                {
                                                    if (strWebServiceErrorCode.IndexOf("NG|访问超时") >= 0)
                                                    {
                                                        Mail.SendContent = "调用ReceiveAlarmMessageFromCabinet失败";
                                                        Mail.MailSend("", "", "");
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // The mark is reset whether or not the calls succeeded, so the
                                    // next report is at least one full interval later.
                                    DicTimeMark[dev.DevID] = System.DateTime.Now;
                                    if (lstMailRemind.Count > 0)
                                    {
                                        // The mail lists one-based channel numbers, each followed
                                        // by ", ". Channels 1 and 3 give "...1, 3, ".
                                        string sMail = $"{GetDevString(dev.DevID)},已完成通道号:";
                                        foreach (int Remind in lstMailRemind)
                                        {
                                            sMail += Remind + ", ";
                                        }
                                        Mail.MailSend("测试完成提醒", "测试完成提醒", sMail);
                                    }
                                }

                                // thermostatInfo keeps its default values until a machine-info
                                // reply is parsed. machineInfoFlag limits the machine-info query
                                // to the first running channel of the device in each pass.
                                ChlViewRightMenu.ThermostatInfo thermostatInfo = new ChlViewRightMenu.ThermostatInfo();
                                bool machineInfoFlag = false;
                                foreach (Common.Channel chl in lstChls)
                                {
                                    // BeforeWorkTypee holds the work type seen in the previous
                                    // pass. Each change is recorded once, and only a change from
                                    // workRun to workStart marks the test as finished.
                                    if (chl.BeforeWorkTypee != chl.WorkTypee)
                                    {
                                        if (chl.BeforeWorkTypee == Common.WorkType.type.workRun && chl.WorkTypee == Common.WorkType.type.workStart)
                                        {
                                            chl.TestFinish = true;
                                        }
                                        chl.BeforeWorkTypee = chl.WorkTypee;
                                    }

                                    if (chl.IsOnline)
                                    {
                                        if (chl.WorkTypee == Common.WorkType.type.workProtect)
                                        {
                                            // The protection alarm is mailed and posted on every
                                            // pass while MailRemind is false. MailRemind becomes
                                            // true only when the service reply contains "OK".
                                            if (chl.MailRemind == false)
                                            {
                                                Parameter[0] = (chl.RealChlID + 1).ToString();
                                                uint PrtCode = chl.PrtCode;
                                                // The protection text is taken from the device log
                                                // table by PrtCode. Parameter[1] is set only when
                                                // that code is in the table.
                                                if (Common.DevLog.GetInstance().DicLogs.ContainsKey(PrtCode))
                                                {
                                                    Common.DevLogItem item =Common.DevLog.GetInstance().DicLogs[PrtCode];
                                                    Parameter[1] = item.PrtCh;
                                                }
                                                
                                                Thread.Sleep(500);

                                                string content = $"{GetDevString(dev.DevID)},通道号:{chl.RealChlID + 1},保护代码:{Parameter[1]}";
                                                Mail.MailSend("通道保护提醒", "通道保护提醒", content);

                                                URL = _sysConfig.sysSet.Urladdress;
                                                string strWebServiceErrorCode = WebServiceCaller.WebServiceDS(URL, "ReceiveAlarmMessageFromCabinet", Parameter);
                                                Common.LogFile.LogHit(string.Format("ReceiveAlarmMessageFromCabinet接口返回值:{0}", strWebServiceErrorCode));
                                                if (!string.IsNullOrWhiteSpace(strWebServiceErrorCode))
                                                {
                                                    if (strWebServiceErrorCode.IndexOf("OK") >= 0)
                                                    {
                                                        chl.MailRemind = true;
                                                    }
                                                    if (strWebServiceErrorCode.IndexOf("NG") >= 0)
                                                    {
                                                        if (strWebServiceErrorCode.IndexOf("NG|访问超时") >= 0)
                                                        {
                                                            Mail.SendContent = "调用ReceiveAlarmMessageFromCabinet失败";
                                                            Mail.MailSend("", "", "");
                                                        }
                                                        // An "NG" reply ends the channel loop for this
                                                        // device for the current pass.
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // A running channel has TestFinish cleared, so a finish
                                        // can only come from a later run-to-start change.
                                        if (chl.WorkTypee == Common.WorkType.type.workRun)
                                        {
                                            chl.TestFinish = false;
                                            if (!machineInfoFlag)
                                            {
                                                machineInfoFlag = true;
                                                Thread.Sleep(500);
                                                Parameter[0] = System.Net.Dns.GetHostName();
                                                Parameter[1] = dev.DevID.ToString();
                                                URL = _sysConfig.sysSet.Urladdress;
                                                string strGetCode = string.Empty;
                                                // The query is tried up to three times. It stops at
                                                // the first non-empty reply without "NG", and the
                                                // third failure is logged as exceeding the retry
                                                // count.
                                                for (int nRetryIndex = 0; nRetryIndex < 3; nRetryIndex++)
                                                {
                                                    strGetCode = WebServiceCaller.WebServiceDS(URL, "GetMachineTotalInfoByPCName_CabinetDeviceID", Parameter);
                                                    Common.LogFile.LogHit(string.Format("GetMachineTotalInfoByPCName_CabinetDeviceID接口返回值:{0}", strGetCode));
                                                    if (!string.IsNullOrWhiteSpace(strGetCode) && strGetCode.IndexOf("NG") < 0)
                                                    {
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        if (nRetryIndex == 2)
                                                        {
                                                            Common.LogFile.LogHit($"接口调用失败超过重试次数");
                                                        }
                                                        else
                                                        {
                                                            Common.LogFile.LogHit($"接口调用失败，重试第{nRetryIndex + 1}次");
                                                        }
                                                    }
                                                }
                                                // A reply that is still empty after the retries goes
                                                // to the else branch. That branch stops this channel
                                                // and shows an error box.
                                                if (!string.IsNullOrWhiteSpace(strGetCode))
                                                {
                                                    // An "NG" reply calls OnMenuStopSingle for this
                                                    // channel, mails only on the timeout variant and
                                                    // shows a modal box. The box blocks this thread
                                                    // until it is dismissed, and then the channel loop
                                                    // breaks.
                                                    if (strGetCode.IndexOf("NG") >= 0)
                                                    {
                                                        if (strGetCode.IndexOf("NG|访问超时") >= 0)
                                                        {
                                                            Mail.SendContent = "调用GetMachineTotalInfoByPCName_CabinetDeviceID失败";
                                                            Mail.MailSend("", "", "");
                                                        }
                                                        Common.LogFile.LogErr($"设备NG,故障代码:{strGetCode}");
                                                        ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, chl, lstChls, false);
                                                        MessageBox.Show($"设备NG,故障代码:{strGetCode}");
                                                        break;
                                                    }
                                                    else//接收到信息
                                                    {
                                                        // StringParsing turns the reply text into the
                                                        // current and set temperature and humidity plus the
                                                        // alarm fields checked below.
                                                        thermostatInfo = ChlViewRightMenu.StringParsing(strGetCode);
                                                    }


                                                    // A non-zero ErrorAlarm stops the channel, logs and
                                                    // mails the alarm text, then breaks the channel loop
                                                    // for this device.
                                                    if (thermostatInfo.ErrorAlarm != 0)
                                                    {
                                                        Common.LogFile.LogErr(string.Format("温箱出现故障,故障代码:{0}", thermostatInfo.AlarmText));
                                                        ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, chl, lstChls, false);
                                                        string mailContent = $"{GetDevString(dev.DevID)}，,故障代码:{thermostatInfo.AlarmText}";
                                                        Mail.MailSend("温箱故障提醒", "温箱故障提醒", mailContent);
                                                        MessageBox.Show($"温箱出现故障,故障代码:{thermostatInfo.AlarmText}");
                                                        break;
                                                    }

                                                    double TempeStrDouble = 0;
                                                    double.TryParse(_sysConfig.sysSet.TempeStr, out TempeStrDouble);
                                                    // TempeStr is the allowed deviation, and -1 turns
                                                    // the check off. With TempeStr "2", set 25 and
                                                    // current 27.5, the difference 2.5 exceeds 2, so the
                                                    // channel is stopped. A value that does not parse
                                                    // gives 0, so any difference at all stops the
                                                    // channel.
                                                    if (TempeStrDouble != -1)
                                                    {
                                                        if (Math.Abs(thermostatInfo.NowTemperature - thermostatInfo.SetTemperature) > TempeStrDouble)
                                                        {
                                                            Common.LogFile.LogErr("温度不在设定值规定范围,测试停止!");
                                                            ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, chl, lstChls, false);
                                                            string sMail = $"{GetDevString(dev.DevID)}温度超出范围提醒: \r\n当前温度：{thermostatInfo.NowTemperature}\r\n设定温度：{thermostatInfo.SetTemperature}\r\n浮动范围值：{_sysConfig.sysSet.TempeStr}当前湿度：{thermostatInfo.NowHumidity}\r\n设定湿度：{thermostatInfo.SetHumidity}\r\n浮动范围值：{_sysConfig.sysSet.HumiStr}";
                                                            Common.LogFile.LogErr(sMail);
                                                            Mail.MailSend("温度超出范围提醒", "温度超出范围提醒", sMail);
                                                            MessageBox.Show("温度不在设定值规定范围,测试停止!");
                                                            break;
                                                        }
                                                    }

                                                    double HumiStrDouble = 0;
                                                    double.TryParse(_sysConfig.sysSet.HumiStr, out HumiStrDouble);
                                                    // Humidity uses the same rule with HumiStr, where -1
                                                    // again turns the check off.
                                                    if (HumiStrDouble != -1)
                                                    {
                                                        if (Math.Abs(thermostatInfo.NowHumidity - thermostatInfo.SetHumidity) > HumiStrDouble)
                                                        {
                                                            Common.LogFile.LogErr("湿度不在设定值规定范围,测试停止!");
                                                            ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, chl, lstChls, false);
                                                            string sMail = $"{GetDevString(dev.DevID)}湿度超出范围提醒: \r\n当前温度：{thermostatInfo.NowHumidity}\r\n设定温度：{thermostatInfo.SetHumidity}\r\n浮动范围值：{_sysConfig.sysSet.TempeStr}当前湿度：{thermostatInfo.NowHumidity}\r\n设定湿度：{thermostatInfo.SetHumidity}\r\n浮动范围值：{_sysConfig.sysSet.HumiStr}";
                                                            Common.LogFile.LogErr(sMail);
                                                            Mail.MailSend("湿度超出范围提醒", "湿度超出范围提醒", sMail);
                                                            MessageBox.Show("湿度不在设定值规定范围,测试停止!");
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, chl, lstChls, false);
                                                    Common.LogFile.LogErr("GetMachineTotalInfoByPCName_CabinetDeviceID接口返回值异常!");
                                                    MessageBox.Show("GetMachineTotalInfoByPCName_CabinetDeviceID接口返回值异常!");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Each full pass over the devices is followed by a 2 s pause.
                    Thread.Sleep(2000);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and mailed, and then the thread ends because the loop
                // sits inside the try.
                Common.LogFile.LogErr($"DS上抛数据线程{e.ToString()}");
                Mail.SendContent = $"DS上抛数据线程{e.ToString()}";
                Mail.MailSend("", "", "");

            }
        }

        /// <summary>
        /// Builds the device prefix used in alert mails. The area comes from DictDSDev2Location
        /// keyed by device ID, with the UnknownArea resource as the fallback, followed by the host
        /// name and the device ID.
        /// </summary>
        private string GetDevString(int DevID)
        {
            string sMac = string.Empty;
            string sGuard = string.Empty;
            if (_sysConfig.sysSet.DictDSDev2Location.ContainsKey(DevID))
            {
                sGuard = _sysConfig.sysSet.DictDSDev2Location[DevID];
            }
            else
            {
                sGuard = r.UnknownArea;
            }

            string str = $"设备区域:{sGuard} 电脑名:{System.Net.Dns.GetHostName()}，设备号:{DevID} ";
            return str;
        }
        #endregion

        #region
        /// <summary>
        /// Each start-mode check compares for equality, so at most one of the first three thread
        /// types is started. The PIEF modes start PIEFThread, while the TJ_Space modes instead open
        /// a GetStartInfo window bound to _miniCellWnd.
        /// </summary>
        private void InitHZHPThread()
        {
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.ChemicalLineStyle_DS)
            {
                Thread timingPushInfoThread = new Thread(new ThreadStart(TimingPushInfoThread));
                timingPushInfoThread.IsBackground = true;
                timingPushInfoThread.Start();
            }
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.li_GallaRexFactoryStyle)
            {
                Thread timeSendThread = new Thread(new ThreadStart(TimeSendThread));
                timeSendThread.IsBackground = true;
                timeSendThread.Start();
            }
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.li_GallaRexFactoryStyle2)
            {
                Thread timeSendDataThread = new Thread(new ThreadStart(TimeSendDataThread));
                timeSendDataThread.IsBackground = true;
                timeSendDataThread.Start();
            }


            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.PIEF || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.CS_PIEFStyle)
            {
                Thread iniThread = new Thread(new ThreadStart(PIEFThread));
                iniThread.IsBackground = true;
                iniThread.Start();
            }else if (SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee) || _sysConfig.sysSet.StartModee == StartMode.TJ_SpaceStyle2 || _sysConfig.sysSet.StartModee == StartMode.TJ_SpaceStyle3 || _sysConfig.sysSet.StartModee == StartMode.TJ_SpaceStyle4)
            {
                BTS.Manual.TJ_Space.GetStartInfo getStartInfo = new BTS.Manual.TJ_Space.GetStartInfo(_miniCellWnd);
                getStartInfo.StartModee = _sysConfig.sysSet.StartModee;
                getStartInfo.Show();
            }


            if (_sysConfig.sysSet.isUpLoad)
            {
                if (!string.IsNullOrWhiteSpace(_sysConfig.sysSet.UpLoadServerIP))
                {
                    string ipds = _sysConfig.sysSet.UpLoadServerIP;
                }
            }
        }

        #region 上传TDMS
        /// <summary>
        /// Posts the channel status with the current time when upload is enabled and a server is
        /// set. Exceptions are logged and written to the console and are not passed to the caller.
        /// </summary>
        public void TDMS(Common.Channel chl, string Status)
        {
            try
            {
                // The custom ShortDatePattern is used as the explicit format string, so the
                // timestamp looks like "2024/01/31 08:05:09" whatever the machine culture is.
                if (_sysConfig.sysSet.isUpLoad && !string.IsNullOrWhiteSpace(_sysConfig.sysSet.UpLoadServerIP))
                {
                    // 创建一个DateTimeFormatInfo对象
                    System.Globalization.DateTimeFormatInfo dateTimeFormat = new System.Globalization.DateTimeFormatInfo();
                    // 设置短日期格式
                    dateTimeFormat.ShortDatePattern = "yyyy/MM/dd HH:mm:ss";
                    // 获取当前时间并格式化为字符串
                    Network.TDMSPost.UploadPost(chl, Status, DateTime.Now.ToString(dateTimeFormat.ShortDatePattern, dateTimeFormat), "", "", _sysConfig.sysSet.UpLoadServerIP, System.Text.Encoding.Default, 3, "application/json");
                }
            }
            catch (System.Exception e)
            {
                // Method 1: Using Common.LogFile
                Common.LogFile.LogErr(e.ToString());

                // Method 2: Using Console
                Console.WriteLine(e.ToString());
            }
        }
        #endregion
        #endregion

        #region TFTP
        //打开TFTP
        public void StartUpTFTP()
        {
            try
            {
                // A firewall exception is requested for the running executable. If this fails, it
                // is only logged and the server start still goes ahead.
                FireWall.FireWall.AuthFireWall(Process.GetCurrentProcess().ProcessName, Process.GetCurrentProcess().MainModule.FileName, 0, 2);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("添加防火墙例外异常;" + ex.ToString());
            }

                try
            {
                // A server that already exists means TFTP has been started, so repeated calls do
                // nothing.
                if (_TftpServer != null)
                {
                    return;
                }

                //获取TFTP的工作路径
                TFTPServerDirectory = Common.BTS.ZwjUpgradeTempDir();
                Common.LogFile.LogHit(string.Format("启动TFTP,端口号:{0},路径:{1}", _sysConfig.sysSet.TftpPort, TFTPServerDirectory));
                // The port comes from configuration and is cast to int for the Tftp.Net server.
                _TftpServer = new Tftp.Net.TftpServer((int)_sysConfig.sysSet.TftpPort);
                // Both request handlers are attached before Start, so the first incoming request
                // already has a handler.
                _TftpServer.OnReadRequest += new Tftp.Net.TftpServerEventHandler(server_OnReadRequest);
                _TftpServer.OnWriteRequest += new Tftp.Net.TftpServerEventHandler(server_OnWriteRequest);
                _TftpServer.Start();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("启动TFTP异常;" + ex.ToString());
            }
        }

        void server_OnWriteRequest(Tftp.Net.ITftpTransfer transfer, EndPoint client)
        {
            // Path.Combine followed by FileInfo.FullName resolves ".." segments and rooted names.
            // Any target that resolves outside the TFTP root, such as "..\x.bin", fails the prefix
            // check and is refused with AccessViolation.
            string fullName = Path.Combine(TFTPServerDirectory, transfer.Filename);
            //目标路径不在TFTP根目录下，返回错误
            if (!new FileInfo(fullName).FullName.StartsWith(TFTPServerDirectory, StringComparison.InvariantCultureIgnoreCase))
            {
                CancelTransfer(transfer, Tftp.Net.TftpErrorPacket.AccessViolation);
                return;
            }
            //目标文件已存在，返回错误
            if (File.Exists(fullName))
            {
                CancelTransfer(transfer, Tftp.Net.TftpErrorPacket.FileAlreadyExists);
                return;
            }
            //输出记录log
            OutputTransferStatus(transfer, "接受来自的写请求 " + client?.ToString());
            // The new stream is handed to the transfer, and the finish or error handler closes it.
            StartTransfer(transfer, new FileStream(fullName, FileMode.CreateNew));
        }

        void server_OnReadRequest(Tftp.Net.ITftpTransfer transfer, EndPoint client)
        {
            try
            {
                // Reads use the same prefix check as writes, so only files under the TFTP root can
                // be served.
                FileInfo file = new FileInfo(Path.Combine(TFTPServerDirectory, transfer.Filename));

                //在后面加路径名，判断是否发生目录转移错误
                if (!file.FullName.StartsWith(TFTPServerDirectory, StringComparison.InvariantCultureIgnoreCase))
                {
                    CancelTransfer(transfer, Tftp.Net.TftpErrorPacket.AccessViolation);
                }
                //没有该文件返回文件找不到错误
                else if (!file.Exists)
                {
                    CancelTransfer(transfer, Tftp.Net.TftpErrorPacket.FileNotFound);
                }
                else
                {
                    OutputTransferStatus(transfer, "接受来自的请求 " + client?.ToString());
                    // FileShare.ReadWrite lets a file be served while another handle has it open
                    // for writing.
                    StartTransfer(transfer, new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("接收TFTP消息异常;" + ex.ToString());
            }
        }
        //StartTransfer开始传输
        void StartTransfer(Tftp.Net.ITftpTransfer transfer, Stream stream)
        {
            try
            {
                //添加消息相应
                transfer.OnProgress += new Tftp.Net.TftpProgressHandler(transfer_OnProgress);
                // Handlers are attached before transfer.Start, so finish and error events after
                // start are not missed, and the stream is closed in either case.
                transfer.OnError += new Tftp.Net.TftpErrorHandler(transfer_OnError);
                transfer.OnFinished += new Tftp.Net.TftpEventHandler(transfer_OnFinished);
                transfer.Start(stream);
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr("添加TFTP消息响应异常;" + ex.ToString());
            }
        }
        //CancelTransfer取消传输
        void CancelTransfer(Tftp.Net.ITftpTransfer transfer, Tftp.Net.TftpErrorPacket reason)
        {
            OutputTransferStatus(transfer, "取消传递： " + reason.ErrorMessage);
            // The error packet in reason goes to the client. No stream is opened on this path, so
            // there is nothing to close.
            transfer.Cancel(reason);
        }
        //传输错误处理
        void transfer_OnError(Tftp.Net.ITftpTransfer transfer, Tftp.Net.TftpTransferError error)
        {
            try
            {
                OutputTransferStatus(transfer, "错误: " + error);
                // Closing the stream releases the file handle whichever way a transfer ends.
                transfer.InputOutputStream.Close();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("传递错误处理异常;" + ex.ToString());
            }
        }
        //传输完成处理
        void transfer_OnFinished(Tftp.Net.ITftpTransfer transfer)
        {
            try
            {
                OutputTransferStatus(transfer, "完成");
                transfer.InputOutputStream.Close();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("传递完成处理异常;" + ex.ToString());
            }
        }
        void transfer_OnProgress(Tftp.Net.ITftpTransfer transfer, Tftp.Net.TftpTransferProgress progress)
        {
        }
        void OutputTransferStatus(Tftp.Net.ITftpTransfer transfer, string message)
        {
            // Every TFTP log line has the form "TFTP日志：[filename] message".
            Common.LogFile.LogHit($"TFTP日志：[{transfer.Filename}] {message}");
        }
        #endregion



        #region  右键查看MES绑定关系
        private void StripMenuItemViewMESBind_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu action applies only to an online node of device type.
                if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
                {
                    return;
                }

                List<Common.Channel> listChls = _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);
                // The dialog gets the client, the device's channels and the settings. The flags
                // are cleared only when it returns OK.
                if (new Steps.ViewMESBindWnd() { CurrentClient = _currentClient, ListChls = listChls, SysSet = _sysConfig.sysSet }.ShowDialog() == DialogResult.OK)
                {
                    foreach (Common.Channel chltmp in listChls)
                    {
                        // Without a list view window there are no entries to update, so the loop
                        // stops.
                        if (_listViewWnd == null)
                        {
                            break;
                        }
                        // After the dialog returns OK, the HaveQuavilorMes flag on each channel is
                        // cleared. This assumes LookForChl finds every channel in the list view.
                        _listViewWnd.LookForChl(_currentClient.SvrIP, chltmp).HaveQuavilorMes = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("右键打开'查看MES绑定关系'按钮时异常:" + ex.ToString());
            }
        }
        #endregion

        #region Minicell需求
        private void IniAutoLineStopSignfollowBind()
        {
            // The stop-sign window is moved on both Move and Resize of the main form, so it
            // follows the form.
            this.Move += AutoLineStopSignfollow;
            this.Resize += AutoLineStopSignfollow;
        }

        private void AutoLineStopSignfollow(object sender, EventArgs e)
        {
            if (_miniCellWnd != null)
            {
                if (_miniCellWnd._autoLineStopSign != null)
                {
                    // ParentFormMove receives this form so the stop sign can be placed relative to
                    // it. Nothing happens unless both the mini-cell window and its stop sign
                    // exist.
                    _miniCellWnd._autoLineStopSign.ParentFormMove(this);
                    int currentHeight = _miniCellWnd._autoLineStopSign.Height;
                }
            }
        }
        #endregion

        #region 通知柜机时间校准
        public void SetZwjTimeSync(Common.DevType.type devType, ushort sDevID)
        {
            // Forwards the clock-set request to the current client for the given device type and
            // ID.
            _currentClient.SendSetRtc(devType, sDevID);
        }
        #endregion

        /// <summary>
        /// Returns the shared UpdateConfig instance. Auto-line start modes always get it disabled,
        /// and no file is read or written for them. In other modes IsEnabled is always replaced by
        /// GetUpdateEnable, whatever the file says.
        /// </summary>
        private SysSet.UpdateConfig InitUpdateConfig()
        {
            SysSet.UpdateConfig updateConfig = SysSet.UpdateConfig.Instance;
            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                updateConfig.IsEnabled = false;
                return updateConfig;
            }
            string sPath = $"{Common.BTS.ConfigDir()}\\UpdateConfig.iconf";
            if (File.Exists(sPath))
            {
                // All parameters in the file are loaded first, and then the instance is filled
                // from its "UpdateConfig" section, the name given by nameof.
                IniAttribute.LoadAllConfigParams(sPath);
                IniAttribute.LoadIniConfig(updateConfig, sPath, nameof(SysSet.UpdateConfig));
            }
            else
            {
                // When no file exists, pending save content is cleared first. SaveIniConfig and
                // SaveIni then write the instance's current values to a new file.
                ComSaveIni.dicPathAndContent?.Clear();
                IniAttribute.SaveIniConfig(updateConfig, sPath, nameof(SysSet.UpdateConfig));
                ComSaveIni.SaveIni(sPath);
            }
            updateConfig.IsEnabled = GetUpdateEnable();
            return updateConfig;
        }
    }
}
