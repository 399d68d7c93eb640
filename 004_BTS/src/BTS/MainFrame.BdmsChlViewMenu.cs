/*
 * Runs two background status-push loops and handles the channel view's mouse, keyboard and
 * right-menu events. TimeSendThread waits for an interval read from an ini file and then calls
 * RunTimmeSendData, which turns the online channels of _currentClient into a JSON array through
 * GetChlStatus and hands it to a web service. XWDBDMSThread first calls ConnectServerUp to set
 * _currentClientup and the local MySQL character set. Every five seconds it then calls
 * RunBdmsSendData, which posts one JSON object per online channel whose status code differs from
 * the code stored in DicWorkType. Double-clicks and shortcut keys collect the selected and hovered
 * channels and pass them to OnRigthMenu, which sends each menu type to ChlViewRightMenu, and
 * RefreshStatusBar updates the user and selection labels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Network;
using Common;
using CommonCtrl;
using Common.Resource;
using Common.Helper;
using static Common.Version;
using Newtonsoft.Json;

namespace BTS
{
    public partial class MainFrame : NotifyIconForm
    {
        /// <summary>
        /// Loops until an exception escapes. The try encloses the whole while, so a failure is
        /// logged once and the loop ends for good instead of skipping one cycle. RunTimmeSendData
        /// catches its own errors, so only the ini handling or the sleep can end the loop.
        /// </summary>
        private void TimeSendThread()
        {
            try
            {
                // The interval file sits under the configuration directory and is looked up again
                // on every cycle.
                string ini = Common.BTS.ConfigDir() + "\\PRIVIDOR.ini";
               
                while (true)
                {
                    // A missing file is recreated with the 60000 default on each pass, so deleting
                    // it while running restores a one-minute interval.
                    if (!File.Exists(ini))
                    {
                        Common.IniFile.Write(ini, "BTS", "SendTime(ms)", "60000");

                    }
                    // Re-reading on every cycle lets an edited value apply to the next wait
                    // without a restart; 60000 is passed as the fallback when the key cannot be
                    // read.
                    int sendTime = Common.IniFile.ReadInt(ini, "BTS", "SendTime(ms)", "60000");

                    // The sleep comes before the push, so the first push happens one full interval
                    // after the thread starts.
                    System.Threading.Thread.Sleep(sendTime);

                    RunTimmeSendData();
                }


            }
            catch (Exception exp)
            {
                LogFile.LogErr(string.Format("SZBYD定时推送线程：{0}", exp.ToString()));

            }

        }

        /// <summary>
        /// 定时向上位机推送通道数据
        /// </summary>
        private void RunTimmeSendData()
        {

            // A new service proxy is built on every push; any failure, including one from the
            // remote call, is only logged and the next cycle tries again.
            try
            {
                WebReference_ChlStatus.EquiptChannelConsoleServiceImplService svs = new WebReference_ChlStatus.EquiptChannelConsoleServiceImplService();
                string jsonArray_ChlStatus = string.Empty;
                jsonArray_ChlStatus = GetChlStatus();
                // GetChlStatus returns "" only when the channel list is null or building it threw,
                // so those cases skip the call. An empty list still serializes to "[]", which is
                // not blank, so an empty array is still pushed.
                if (string.IsNullOrWhiteSpace(jsonArray_ChlStatus))
                {
                    return;
                }
                svs.pushRuntimeEquiptChannel(jsonArray_ChlStatus);
            }
            catch (Exception exp)
            {
                LogFile.LogErr(string.Format("RunTimmeSendData(){0}", exp.ToString()));
            }
        }
        /// <summary>
        /// Builds one ChlStatus per online channel of _currentClient and returns them as a JSON
        /// array. It returns "" when the list is null, and also on an exception, because
        /// serialization is the last step and retString is still empty until then.
        /// </summary>
        private string GetChlStatus()
        {
            string retString = string.Empty;
            try
            {
                // This first instance is replaced before use for every online channel, so each
                // list entry is a separate object.
                var chlStatus = new ChlStatus();
                List<ChlStatus> chlStatusList = new List<ChlStatus>();
                List<Channel> listChannel = _currentClient.LookForAllChls();
                if (listChannel == null)
                {
                    return "";
                }
                // Grouping by DevUid only orders the channels device by device. A group always
                // holds at least one element, so the Count check below passes for every group.
                var newTableGroup = from newTable in listChannel
                            group newTable by new { newTable.DevUid } into newGroup
                            select newGroup;

                foreach (var eItem in newTableGroup)
                {
                    if (eItem.Count() >= 1)//是一个分柜
                    {
                        foreach (Channel var in eItem)
                        {
                            if (var.IsOnline)//在线
                            {
                                chlStatus = new ChlStatus();
                                IPAddress[] IPs = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                                if (IPs.Length > 2)
                                {
                                    chlStatus.equiptCode = IPs[2].ToString() + "-" + var.DevID.ToString();
                                }
                                else
                                {
                                    chlStatus.equiptCode = "127.0.0.1-" + var.DevID.ToString();
                                }
                                // Unit and channel ids are joined with a dash, so UnitID 2 and
                                // ChlID 5 give "2-5".
                                chlStatus.channelCode = var.UnitID.ToString() + "-" + var.ChlID.ToString();
                                // Only Running, Alarm and Pause get their own status here. Every
                                // other work type, including Alarm_Ing, is reported as idle,
                                // unlike the mapping in RunBdmsSendData.
                                if (WorkType.ToType(var.WorkType) == WorkType.type.Running)
                                {
                                    chlStatus.status = "running";
                                    chlStatus.statusDesc = "工作";

                                }
                                else if (WorkType.ToType(var.WorkType) == WorkType.type.Alarm)

                                {
                                    chlStatus.status = "warn";
                                    chlStatus.statusDesc = "警告";
                                }
                                else if (WorkType.ToType(var.WorkType) == WorkType.type.Pause)
                                {
                                    chlStatus.status = "pause";
                                    chlStatus.statusDesc = "暂停";
                                }
                                else
                                {
                                    chlStatus.status = "idle";
                                    chlStatus.statusDesc = "空闲";
                                }
                                // The model, name, manufacturer and supplier are fixed text that
                                // is the same for every entry.
                                chlStatus.model = "5V6A";
                                chlStatus.equiptName = "zalretia（恒温，常温）测试仪";
                                chlStatus.manufacture = "zalretia";
                                chlStatus.supplier = "zalretia";

                                chlStatusList.Add(chlStatus);
                            }

                        }
                    }



                }

                // An empty list serializes to "[]", which the caller still pushes.
                retString = JsonConvert.SerializeObject(chlStatusList);
                return retString;
            }
            catch (Exception exp)
            {
                return retString;
            }





        }
        #region bdms
        /// <summary>
        /// Creates a client for the local loopback server but stores it only if _currentClientup is
        /// still null, so a repeated call keeps the first client. It then selects the character set
        /// for the connection key built below.
        /// </summary>
        private void ConnectServerUp()
        {
            Client tmpClientUp = new Client("127.0.0.1", DevType.type.Server_Common, ClientVersion.eSourceVersion, true);

            if (_currentClientup == null)
            {
                _currentClientup = tmpClientUp;
            }

            ServerVersion serverVersion = Common.MySql.GetSvrVersion("127.0.0.1", false);
            string serverAddr = string.Format("{0}-{1}", "127.0.0.1", 3306);
            // The check compares enum values as integers: any server version at or above
            // SupportUTF8 gets utf8 and older versions get latin1.
            if ((int)serverVersion >= (int)ServerVersion.SupportUTF8)
            {
                Common.MySqlHelper.DicCharSet[serverAddr] = "utf8";
            }
            else
            {
                Common.MySqlHelper.DicCharSet[serverAddr] = "latin1";
            }

        }
        #endregion

        #region SZBYD新威状态更新
        /// <summary>
        /// Connects once and then pushes every five seconds. If ConnectServerUp throws, the error
        /// is logged and the loop never starts; an exception escaping a cycle also ends the loop,
        /// although RunBdmsSendData catches its own errors.
        /// </summary>
        private void XWDBDMSThread()
        {
            try
            {
                ConnectServerUp();

                while (true)
                {
                    Thread.Sleep(5000);

                    // Each push runs inside a FuncTime scope named after the call, and the scope
                    // is disposed after every cycle.
                    using (new FuncTime("RunBdmsSendData", 5000, true))
                    {
                        RunBdmsSendData();
                    }
                }


            }
            catch (Exception exp)
            {
                LogFile.LogErr(string.Format("XWDBDMS状态推送线程：{0}", exp.ToString()));

            }

        }
        /// <summary>
        /// 定时向上位机推送通道数据
        /// </summary>
        private void RunBdmsSendData()
        {

            try
            {


                // The payload is rebuilt for each channel that needs posting, so this variable
                // holds only the most recent object.
                string jsonArray_ChlStatus = string.Empty;

                try
                {
                    // One HttpHelper serves all posts in this cycle.
                    HttpHelper httpHelper = new HttpHelper();
                    var chlStatus = new ChannnlStatus();

                    var chlStatusList = new List<ChannnlStatus>();
                    // This reads from _currentClientup, set by ConnectServerUp. If that client is
                    // null, the NullReferenceException is caught by the inner handler and only
                    // logged.
                    List<Channel> listChannel = _currentClientup.LookForAllChls();
                    if (listChannel == null)
                    {
                        return;
                    }
                    var newTableGroup = from newTable in listChannel
                                        group newTable by new { newTable.DevUid } into newGroup
                                        select newGroup;

                    foreach (var eItem in newTableGroup)
                    {
                        if (eItem.Count() >= 1)//是一个分柜
                        {
                            foreach (Channel var in eItem)
                            {
                                if (var.IsOnline)//在线
                                {
                                    chlStatus = new ChannnlStatus();
                                    // The device id is the upper-cased host name, an underscore
                                    // and DevUid; for example, host "lab-pc" with DevUid 7 gives
                                    // "LAB-PC_7".
                                    chlStatus.DevID = Dns.GetHostName().ToUpper() + "_" + var.DevUid;

                                    chlStatus.UnitID = var.UnitID.ToString();
                                    chlStatus.ChlID = var.ChlID.ToString();
                                    // Status codes: Running gives "0", Alarm or Alarm_Ing gives
                                    // "1", Pause gives "2", and every other work type gives "3".
                                    if (WorkType.ToType(var.WorkType) == WorkType.type.Running)
                                    {
                                        chlStatus.Status = "0";


                                    }
                                    else if (WorkType.ToType(var.WorkType) == WorkType.type.Alarm || WorkType.ToType(var.WorkType) == WorkType.type.Alarm_Ing)
                                    {
                                        chlStatus.Status = "1";//预警

                                    }
                                    else if (WorkType.ToType(var.WorkType) == WorkType.type.Pause)
                                    {
                                        chlStatus.Status = "2";
                                    }
                                    else
                                    {
                                        chlStatus.Status = "3";
                                    }
                                    // The timestamp is local time in year/month/day 24-hour form.
                                    chlStatus.DataTime = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                                    // PrtCode is written as eight upper-case hex digits with a 0x
                                    // prefix, so 255 becomes "0x000000FF".
                                    chlStatus.LogCode = "0x" + string.Format("{0:X8}", var.PrtCode);


                                    // A channel is posted the first time it is seen online and
                                    // afterwards only when its code changes. For example, codes 0,
                                    // 0, 1 over three cycles post in cycles one and three.
                                    if (!DicWorkType.ContainsKey(var.devUnitChl_ID_ToString())

                                    || (DicWorkType.ContainsKey(var.devUnitChl_ID_ToString()) && DicWorkType[var.devUnitChl_ID_ToString()] != chlStatus.Status)
                                    )
                                    {
                                        jsonArray_ChlStatus = JsonConvert.SerializeObject(chlStatus);
                                        // rtIsOk is passed by reference to Post, but its value is
                                        // not read afterwards.
                                        bool rtIsOk = true;
                                        if (!string.IsNullOrWhiteSpace(jsonArray_ChlStatus))
                                        {
                                            // The payload is logged before the post, so it appears
                                            // in the log even when the post fails.
                                            Common.LogFile.LogHit(jsonArray_ChlStatus);
                                            // Posts the single object as UTF-8 JSON to the
                                            // configured UpLoadServerIP and passes 50 * 1000,
                                            // which is 50000.
                                            var upReturn = httpHelper.Post(_sysConfig.sysSet.UpLoadServerIP, jsonArray_ChlStatus, System.Text.Encoding.UTF8, "application/json;charset=UTF-8", 50 * 1000, ref rtIsOk);
                                            // A retStatus containing "1" is only logged. The code
                                            // is still stored below, so the same status is not
                                            // sent again until the channel's code changes.
                                            if (upReturn.retStatus.Contains("1"))
                                            {

                                                Common.LogFile.LogErr(string.Format("上抛失败{0}", upReturn.retStatus));
                                            }
                                        }
                                    }
                                    // The stored code is updated for every online channel after
                                    // the comparison. Offline channels keep their last code, so
                                    // one that comes back with the same code is not posted.
                                    if (!DicWorkType.ContainsKey(var.devUnitChl_ID_ToString()))
                                    {

                                        DicWorkType.Add(var.devUnitChl_ID_ToString(), chlStatus.Status);

                                    }
                                    else
                                    {
                                        DicWorkType[var.devUnitChl_ID_ToString()] = chlStatus.Status;

                                    }



                                }

                            }
                        }



                    }
                }
                catch (Exception exp)
                {
                    // Any exception stops the rest of this cycle's channels. Codes already stored
                    // stay, and the next cycle resumes from there.
                    LogFile.LogErr("RunBdmsSendData()" + exp.ToString());
                }

            }
            catch (Exception exp)
            {
                LogFile.LogErr(string.Format("RunTimmeSendData(){0}", exp.ToString()));
            }
        }



        #endregion

        #region 事件

        private void OnChlViewEvent(ChlView.FormationCmdTypes cmdType, Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the selected cells of the current view whose channel type is not Invalid. When
        /// the current view is not a PanelChlView, or an InvalidOperationException is swallowed
        /// without logging, the result is the empty list created first.
        /// </summary>
        private List<Common.Channel> LookForCurrNodeSelectedChl()
        {

            List<Common.Channel> listChl = new List<Common.Channel>();
            ChlView.PanelChlView chlView = _currView as ChlView.PanelChlView;
            if (chlView == null)
                return listChl;
            try
            {
                listChl = (from table in chlView.Cells.Where(table => table.ChlItem.IsSelect && table.ChlItem.ChlType != ChlType.Invalid)
                           select table.ChlItem).ToList();

            }
            catch (InvalidOperationException STDex)
            {

            }
            catch (Exception exp)
            {
                LogFile.LogErr(string.Format("LookForCurrNodeSelectedChl:{0}", exp.ToString()));
            }

            return listChl;
        }

        /// <summary>
        /// Returns the first valid channel under the mouse in the current view, or null when the
        /// view is not a PanelChlView, when no cell matches, or after any caught exception.
        /// </summary>
        private Common.Channel LookForCurrNodeMouseInChl()
        {
            try
            {


                ChlView.PanelChlView chlView = _currView as ChlView.PanelChlView;
                if (chlView == null)
                    return null;

                List<Common.Channel> listChl = (from table in chlView.Cells.Where(table => table.ChlItem.IsMouseIn && table.ChlItem.ChlType != ChlType.Invalid)
                                                select table.ChlItem).ToList();
                // If several cells report the mouse inside them, the first one in Cells order
                // wins.
                if (listChl.Count > 0)
                    return listChl[0];
            }
            catch (InvalidOperationException STDex)
            {

            }
            catch (Exception exp)
            {
                LogFile.LogErr(string.Format("LookForCurrNodeMouseInChl:{0}", exp.ToString()));
            }
            return null;
        }

        /// <summary>
        /// Opens channel info only for the current view and a connected client. Double-clicks from
        /// other views or while disconnected are ignored.
        /// </summary>
        private void OnChlViewMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ChlView.PanelChlView chlView = sender as ChlView.PanelChlView;
            if (chlView == null) return;
            if (chlView != _currView) return;
            if (_currentClient == null || !_currentClient.Connected) return;
            // The permission is checked again after each successful login, so logging in as a user
            // without ViewChlInfo shows the dialog again. Cancelling the dialog abandons the
            // double-click.
            while (!Allow(UserManager.type.ViewChlInfo))
            {
                if (new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.Login, _sysConfig)
                    {
                        PopedomTypeList = 
                        {
                            UserManager.type.ViewChlInfo,
                        }
                    }.ShowDialog() != DialogResult.OK) return;
            }



            // Both the selection and the hovered channel are passed on; the hovered channel may be
            // null.
            List<Common.Channel> listChl = LookForCurrNodeSelectedChl();
            Common.Channel chl = this.LookForCurrNodeMouseInChl();

            ChlViewRightMenu.OnMenuChlInfo(_sysConfig, _currentClient, chl, listChl, ProductVersion);
        }

        /// <summary>
        /// Compares every configured shortcut with the pressed key and the form's current modifier
        /// state. Every entry that matches fires, so two entries with the same keys both run.
        /// </summary>
        private void OnChlViewKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            List<Common.Channel> listChl = LookForCurrNodeSelectedChl();
            Common.Channel chl = this.LookForCurrNodeMouseInChl();

            foreach (KeyValuePair<SysConfigParam.RightMenuType, SysConfigParam.ShortCutKey> pair in _sysConfig.sysSet.DicRightMenuShortKey)
            {
                if (pair.Value.ModifierKeys == ModifierKeys
                    && pair.Value.Key == e.KeyCode)
                {
                    // Keyboard calls pass a null menu item, so the CanSendPassData and
                    // StopCanSendPass cases do nothing when reached this way.
                    this.OnRigthMenu(pair.Key, chl, listChl, LookForCurrNodeAllChl(), null);
                }
            }
        }

        #region 右键消息响应函数

        /// <summary>
        /// Sends one menu command type to its handler, most of them in ChlViewRightMenu. The
        /// production flag is computed once from the selected channels and passed only to the
        /// start, cycle-start, stop, floor and MB start handlers.
        /// </summary>
        private void OnRigthMenu(SysConfigParam.RightMenuType t, Common.Channel currChl, List<Common.Channel> listChl, List<Common.Channel> listAllChl, SysConfigParam.ToolStripRightMenuItem menuItem)
        {

            bool productSate = GetProductionMode(listChl);

            switch (t)
            {
                case SysConfigParam.RightMenuType.StartSingle/*右键菜单*/:
                    // In PQQuavilor start mode, single start opens the status control box instead
                    // of the normal start path.
                    if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.PQQuavilor)
                    {
                        ChlViewRightMenu.ViewStatusControlBox(_sysConfig, _currentClient, currChl, listChl, listAllChl, _currNode);

                    }
                    else
                    {
                        try
                        {
                            // An InitInvoke failure is logged and the single start still goes
                            // ahead.
                            this.InitInvoke();
                        }
                        catch (Exception ex)
                        {
                            LogFile.LogErr(ex.ToString());
                        }
                        ChlViewRightMenu.OnMenuStartSingle(_sysConfig, _currentClient, currChl, listChl, listAllChl, _currNode, productSate);//生产加严确认
                    }
                    break;
                case SysConfigParam.RightMenuType.CycleStart:
                    ChlViewRightMenu.OnMenuCycleStart(_sysConfig, _currentClient, currChl, listChl, productSate);
                    break;
                case SysConfigParam.RightMenuType.StopSingle:
                    ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, currChl, listChl, productSate);
                    break;
                case SysConfigParam.RightMenuType.StartAll:
                    ChlViewRightMenu.OnMenuStartAll(_sysConfig, _currNode, _currentClient, currChl, listAllChl, productSate);
                    break;
                case SysConfigParam.RightMenuType.StartFloor:
                    ChlViewRightMenu.OnMenuStartFloor(_sysConfig, _currNode, _currentClient, currChl, _miniCellWnd, productSate);
                    break;
                case SysConfigParam.RightMenuType.StopAll:
                    // Stop-all goes through the local helper, which picks between a device-wide
                    // stop and a per-channel stop; the whole channel list is passed as its list.
                    OnMenuStopAll(currChl, listAllChl);
                    break;
                case SysConfigParam.RightMenuType.Parall:
                    ChlViewRightMenu.OnMenuParall(_sysConfig, _currentClient, menuItem, _currNode, listChl);
                    break;
                case SysConfigParam.RightMenuType.FreeParall:
                    ChlViewRightMenu.OnMenuFreeParall(_sysConfig, _currentClient, menuItem, _currNode, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.SetTempBox:
                    ChlViewRightMenu.OnMenuSetTempBox(_sysConfig, _currentClient, menuItem, _currNode, listChl);
                    break;
                case SysConfigParam.RightMenuType.FreeTempBox:
                    ChlViewRightMenu.OnMenuFreeTempBox(_sysConfig, _currentClient, menuItem, _currNode, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.Continue:
                    ChlViewRightMenu.OnMenuContinue(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.HisContinue:
                    ChlViewRightMenu.OnMenuHisContinue(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.NegativePressureContinue:
                    ChlViewRightMenu.OnMenuNegativePressureContinue(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.Jump:
                    ChlViewRightMenu.OnMenuJump(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.JumpNext:
                    ChlViewRightMenu.OnMenuJumpNext(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.Move:
                    ChlViewRightMenu.OnMenuMove(_sysConfig, _currentClient, listChl, _currNode);
                    break;
                case SysConfigParam.RightMenuType.ResetStep:
                    ChlViewRightMenu.OnMenuResetStep(_sysConfig, _currentClient, currChl, listChl, _currNode);
                    break;
                case SysConfigParam.RightMenuType.ResetBarcode:
                    ChlViewRightMenu.OnMenuResetBarcode(_sysConfig, _currentClient, listChl, _listViewWnd);
                    break;
                case SysConfigParam.RightMenuType.ChlCopy:
                    ChlViewRightMenu.OnMenuChlCopy(_sysConfig, _currentClient, currChl, listChl, _currNode);
                    break;
                case SysConfigParam.RightMenuType.Lock:
                    ChlViewRightMenu.OnMenuLock(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.Unlock:
                    ChlViewRightMenu.OnMenuUnLocK(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.Light:
                    ChlViewRightMenu.OnMenuLight(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.UnLight:
                    ChlViewRightMenu.OnMenuUnLight(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.ResetAlarm:
                    // Reset alarm goes through the local helper, which calls the handler once per
                    // distinct device.
                    OnMenuResetAlarm(currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.Map:
                    ChlViewRightMenu.OnMenuMap(_sysConfig, _currentClient, _currNode);
                    break;
                case SysConfigParam.RightMenuType.ChlInfo:
                    ChlViewRightMenu.OnMenuChlInfo(_sysConfig, _currentClient, currChl, listChl, ProductVersion);
                    break;
                case SysConfigParam.RightMenuType.CLearFlag:
                    ChlViewRightMenu.OnMenuCLearFlag(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.SaveAsNda://保存为Ndah5格式
                    ChlViewRightMenu.OnMenuSaveAsNda(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion);
                    break;
                case SysConfigParam.RightMenuType.SaveAsExcel:
                    ChlViewRightMenu.OnMenuSaveAsExcel(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion);
                    break;
                case SysConfigParam.RightMenuType.SAVEASSTATREPORTDOCUMENT:
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion, SystemDA.ExportType.SaveAsWord, false);
                    break;
                case SysConfigParam.RightMenuType.SAVEASPDF:
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion, SystemDA.ExportType.SaveAsPDF, false);
                    break;
                case SysConfigParam.RightMenuType.SAVEASSTATREPORT:
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion, SystemDA.ExportType.SaveAsExcelStatReport, false);
                    break;
                case SysConfigParam.RightMenuType.SaveAsPNG:
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion, SystemDA.ExportType.SaveAsPNG, false);
                    break;
                case SysConfigParam.RightMenuType.SaveAsCsv1_6:
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion, SystemDA.ExportType.SaveAsCsvStep16Data, false);
                    break;
                case SysConfigParam.RightMenuType.SaveAsCustomTemplate:
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion, SystemDA.ExportType.SaveAsCustomTemplate, false);
                    break;
                case SysConfigParam.RightMenuType.OpenJM:
                    ChlViewRightMenu.OnMenuJmReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion);
                    break;
                case SysConfigParam.RightMenuType.Export://导出历史数据
                    ChlViewRightMenu.OnMenuExport(_sysConfig, _currentClient, listChl, "");
                    break;
                case SysConfigParam.RightMenuType.ACRComputing:
                    ChlViewRightMenu.OnMenuDCIR(_sysConfig, _currentClient, listChl, true);
                    break;
                case SysConfigParam.RightMenuType.BCO:
                    ChlViewRightMenu.OnMenuBCO(_sysConfig, _currentClient, listChl, true);
                    break;
                case SysConfigParam.RightMenuType.GasFlow:
                    ChlViewRightMenu.OnMenuGF(_sysConfig, _currentClient, listChl, true);
                    break;
                case SysConfigParam.RightMenuType.CyclePauseReport:
                    // The caption shown by the cycle-pause report is composed here from
                    // ProductVersion and fixed text.
                    string caption = string.Format("BTSClient {0}({1})(R3)", ProductVersion, "2021.07.02");
             
                    ChlViewRightMenu.OnCyclePauseReport( _sysConfig,  _currentClient,  _currNode,  caption);
                    break;
                case SysConfigParam.RightMenuType.CurveCompare:
                    ChlViewRightMenu.OnMenuCurveCompare(_sysConfig, _currentClient, listChl, true);
                    break;
                case SysConfigParam.RightMenuType.OpenRss:
                    ChlViewRightMenu.OnMenuRss(_sysConfig, _currentClient, listChl, "", false);
                    break;
                case SysConfigParam.RightMenuType.SetUnit:
                    // Unit displays are refreshed only when setting the unit reports success, and
                    // each window is refreshed only if it exists.
                    if (ChlViewRightMenu.OnMenuSetUnit(_sysConfig, _currentClient, listChl))
                    {
                        if (_listViewWnd != null)
                        {
                            _listViewWnd.RefreshUnit();

                        }
                        if (_capSortWnd != null)
                            _capSortWnd.RefreshUnit();
                    }
                    break;
                case SysConfigParam.RightMenuType.ViewLog:
                    ChlViewRightMenu.OnMenuViewLog(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.ViewData:
                    ChlViewRightMenu.OnMenuViewData(_sysConfig, _currentClient, currChl, listChl, _downLoadWnd, ProductVersion);
                    break;
                case SysConfigParam.RightMenuType.SetReservePause:
                    ChlViewRightMenu.OnMenuSetReservePause(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.CancelReservePause:
                    ChlViewRightMenu.OnMenuCancelReservePause(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.EnabledPausePreTime:
                    ChlViewRightMenu.OnMenuEnablePausePreTime(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.CancelDisabledPausePreTime:
                    ChlViewRightMenu.OnMenuCancelPausePreTime(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.StartMES:
                    ChlViewRightMenu.OnMenuStartMES(_sysConfig, _currentClient, currChl, listChl, listAllChl, _currNode);
                    break;
                case SysConfigParam.RightMenuType.MBStart:

                    ChlViewRightMenu.OnMenuMBStart(_sysConfig, _currNode, _currentClient, currChl, listAllChl, productSate);

                    break;

                case SysConfigParam.RightMenuType.CanSendPassData:

                    // These two cases cast the menu item to a drop-down and pass its sub-item
                    // count, so they need the item from a real menu click.
                    if (menuItem == null)
                        break;
                    ChlViewRightMenu.OnSendBmsDataFrame(_sysConfig, _currentClient, currChl, listChl, ((ToolStripDropDownItem)menuItem).DropDownItems.Count);

                    break;
                case SysConfigParam.RightMenuType.AllBin:

                    ChlViewRightMenu.OnAllSendBin(_sysConfig, _currentClient, currChl, listChl);

                    break;
                case SysConfigParam.RightMenuType.StopCanSendPass:

                    if (menuItem == null)
                        break;
                    ChlViewRightMenu.OnStopBmsDataFrame(_sysConfig, _currentClient, currChl, listChl, ((ToolStripDropDownItem)menuItem).DropDownItems.Count);

                    break;
                case SysConfigParam.RightMenuType.AllStopBin:

                    ChlViewRightMenu.OnAllStopBms(_sysConfig, _currentClient, currChl, listChl);

                    break;

                case SysConfigParam.RightMenuType.SendDbcGeneral:

                    ChlViewRightMenu.OnSendDbcGeneral(_sysConfig, _currentClient, currChl, listChl);

                    break;
                case SysConfigParam.RightMenuType.StopCanonDBC:

                    ChlViewRightMenu.OnStopSendCanData(_sysConfig, _currentClient, currChl, listChl);

                    break;

                case SysConfigParam.RightMenuType.CommSet:

                    ChlViewRightMenu.OnCommonSet(_sysConfig, _currentClient, currChl, listChl);

                    break;

                case SysConfigParam.RightMenuType.CanSendModBus:

                    ChlViewRightMenu.OnSendRs485Bin(_sysConfig, _currentClient, currChl, listChl);

                    break;
                case SysConfigParam.RightMenuType.StopCanSendModBus:

                    ChlViewRightMenu.OnStopSendRs485Data(_sysConfig, _currentClient, currChl, listChl);

                    break;
                case SysConfigParam.RightMenuType.BinDataHistory:

                    ChlViewRightMenu.OnBinDataHistory(_sysConfig, _currentClient, currChl, listChl);

                    break;
                case SysConfigParam.RightMenuType.BarcodeAndPrtCount:

                    ChlViewRightMenu.OnMenuBarcodeAndPrtCount(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.CanSendSmBus:
                    ChlViewRightMenu.OnSendSmbusBin(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.StopCanSendSmBus:
                    ChlViewRightMenu.OnStopSendSmbusData(_sysConfig, _currentClient, currChl, listChl);
                    break;
                // Menu types without a case are ignored.
                default:
                    break;
            }
        }

        /// <summary>
        /// When the current node is a device with a valid type, the whole device is stopped.
        /// Otherwise each channel in the given list gets a single stop with the production flag
        /// false.
        /// </summary>
        private void OnMenuStopAll(Common.Channel currChl, List<Common.Channel> listChl)
        {
            if (_currNode.NodeType == NodeEx.type.device && _currNode.DeviceType != DevType.type.Invalid)
                ChlViewRightMenu.OnMenuStopAll(_sysConfig, _currentClient, _currNode, currChl);
            else
                ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, currChl, listChl, false);
        }

        /// <summary>
        /// Calls the reset handler once per distinct device among the channels whose work type
        /// allows a reset. For example, eligible channels on devices A, A and B give two calls.
        /// Each call passes the full list and the hovered channel, and no eligible channel means no
        /// call.
        /// </summary>
        private void OnMenuResetAlarm(Common.Channel chl, List<Common.Channel> listChl)
        {
            List<uint> devs = new List<uint>();
            foreach (Common.Channel currChl in listChl)
            {
                if (!WorkType.AllowResetAlarm(currChl.WorkTypee)) continue;
                // The device key packs DevType and DevID into one uint32, so equal DevIDs of
                // different device types count as separate devices.
                uint id = ValueValidate.MakeUint32((ushort)currChl.DevType, currChl.DevID);
                if (devs.Contains(id)) continue;
                ChlViewRightMenu.OnMenuResetAlarm(_sysConfig, _currentClient, chl, listChl);
                devs.Add(id);
            }
        }

        #endregion

        #region 状态菜单

        /// <summary>
        /// Shows the user label unless there is no client. The selection-count label and the HTTP
        /// label take turns: the count is shown only when the current view is a PanelChlView with
        /// at least one selected channel.
        /// </summary>
        void RefreshStatusBar()
        {
            if (_currentClient == null)
                labelItemCurrentUser.Visible = false;
            else if (_currentClient.IsUserLogin)
            {
                labelItemCurrentUser.Visible = true;
                labelItemCurrentUser.Text = string.Format("  {0}:{1}  ", Resource.currentUser, _currentClient.UserInfo.UserStr);
            }
            else
            {
                labelItemCurrentUser.Visible = true;
                labelItemCurrentUser.Text = string.Format(" {0}:{1} ", Resource.currentUser, Resource.NotLogin);
            }
            // The history label copies the text set above, including the not-logged-in text, and
            // is left unchanged when there is no client.
            labelItemCurrUserHis.Text = this.labelItemCurrentUser.Text;
            if (_currView is ChlView.PanelChlView)
            {
                int selCount = (_currView as ChlView.PanelChlView).SelectChlCount;
                if (selCount == 0)
                {
                    lblItemSelectChlCount.Visible = false;
                    labelItemHttp.Visible = true;
                }


                else
                {
                    // The count is formatted into the selectChlCount resource text, and the HTTP
                    // label is hidden so the two labels don't overlap.
                    lblItemSelectChlCount.Text = string.Format(Resource1.selectChlCount, selCount);
                    labelItemHttp.Visible = false;
                    lblItemSelectChlCount.Visible = true;
                }
            }
            else
            {
                lblItemSelectChlCount.Visible = false;
                labelItemHttp.Visible = true;
            }

            // The three label areas are invalidated and then the whole bar, so the bar repaints
            // even when a label's rectangle is empty.
            this.barStatusCurrent.Invalidate(this.labelItemHttp.DisplayRectangle);
            this.barStatusCurrent.Invalidate(this.labelItemCurrentUser.DisplayRectangle);
            this.barStatusCurrent.Invalidate(this.lblItemSelectChlCount.DisplayRectangle);
            this.barStatusCurrent.Invalidate();
        }
        #endregion
        #endregion
    }
}
