/*
 * Handles the channel view's right-click menu actions: opening the external data viewer,
 * reserve-pause requests, sending and stopping CAN DBC, RS485 and SMBUS frames, user rights, and a
 * thermostat-gated single start. Apart from the data viewers and the status-box start, each
 * handler first calls a matching rights check and returns if it fails. The sending handlers then
 * show a modal BinDataWnd, pass the edited frames to Client send methods on OK, and write them
 * back through RightSendDbcConfig. Allow decides rights from the logged-in user group, trying a
 * per-channel rule before the server-wide one. ViewStatusControlBox moves work to an STA thread.
 * There, DsSendstep asks a web service for the cabinet's state and climate, parses the reply with
 * StringParsing, and starts the channel only when the readings are within the configured
 * tolerances.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Steps;
using Network;
using AutoLine;
using BTS.RigthMenuView;
using BTSCS;
namespace BTS
{
    using DBC = Common.DBC;
    /// <summary>
    /// 通道视野右键菜单相关函数
    /// </summary>
    partial class ChlViewRightMenu
    {
        /// <summary>
        /// Carries every argument of ViewStatusControlBox as one object into the worker thread,
        /// where DsSendstep unpacks each field back into a local.
        /// </summary>
        public class EditStepInfo
        {
            public SysConfigParam sysConfig;
            public Client client;
            public Channel chl;
            public List<Channel> listChl;
            public List<Channel> listAllChl;
            public NodeEx currNode;
        }

        //菜单: 查看数据 BTSDAEx
        public static void ViewDataBTSDAEx(SysConfigParam sysConfig, Client client, Channel chl, BTS.DownLoad.DownLoadWnd downLoadWnd, string strPrtVer)
        {
            // The single-channel form sends one OPENLOCALBYCHL record with fields joined by
            // "####". Unlike the list form, it has no TESTID or CUSTOMNAME field. The download
            // window's ReceiveHandle is passed as HANDLE.
            string strPath = System.IO.Path.Combine(Application.StartupPath, "BTSDAEx.exe");
            string strArg = string.Format("OPENLOCALBYCHL####DEVTYPE={0}####DEVID={1}####UNITID={2}####CHLID={3}####HANDLE={4}####SVRIP={5}####LANGUAGE={6}",
                (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, downLoadWnd.ReceiveHandle, chl.SvrIP, (int)sysConfig.Language);
            LogFile.LogHit(strArg);
            Process.Start(strPath, strArg);
        }
        //菜单: 查看数据 BTSDAEx
        public static void ViewDataBTSDAEx(SysConfigParam sysConfig, Client client, List<Channel> listChl, BTS.DownLoad.DownLoadWnd downLoadWnd, string strPrtVer)
        {
            string strPath = System.IO.Path.Combine(Application.StartupPath, "BTSDAEx.exe");
            string strArg = string.Empty;

            // Each selected channel appends one record that ends in ">>>>". The record carries the
            // channel's current test ID and custom name, both looked up through Common.MySql. An
            // empty list leaves strArg empty, and the viewer is still started with no arguments.
            foreach (var chl in listChl)
            {
                string strCustomName = string.Empty;
                strCustomName = Common.MySql.GetCustomChanlName(chl, sysConfig);//PDT通道目前取PDT的自定义列名显示
                uint iTestID = Common.MySql.GetCurrTestID(chl);
                strArg += string.Format("OPENLOCALBYCHL####DEVTYPE={0}####DEVID={1}####UNITID={2}####CHLID={3}####TESTID={4}####HANDLE={5}####SVRIP={6}####LANGUAGE={7}####CUSTOMNAME={8}>>>>",
                    (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, iTestID, downLoadWnd.ReceiveHandle, chl.SvrIP, (int)sysConfig.Language, strCustomName);
            }

            // Only the trailing run is stripped. For example, two channels give
            // "OPENLOCALBYCHL####...CUSTOMNAME=A>>>>OPENLOCALBYCHL####...CUSTOMNAME=B", so the
            // inner ">>>>" stays as the record separator.
            strArg = strArg.TrimEnd('>');///不能根据>来分割，%$>%$%$

            LogFile.LogHit(strArg);
            // Process.Start returns without waiting for the viewer, so this menu call ends at
            // once.
            Process.Start(strPath, strArg);
        }


        //菜单: 使能预备设定 
        public static void OnMenuEnablePausePreTime(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            //判断权限
            if (!OnMenuEnablePausePreTimeOpening(sysConfig, client, listChl, null))
            {
                return;
            }

            // Only the PreTime flag is set. No step-or-cycle entry and no TimeOut are added, so
            // every channel in listChl receives the bare pre-time request. The chl argument is not
            // used.
            ReservePause reservePause = new ReservePause();
            reservePause.PreTime = true;

            client.SendReservePause(listChl, reservePause, ReservePause.Action.Specity);
        }

        //菜单: 取消预备设定 
        public static void OnMenuCancelPausePreTime(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            //判断权限
            if (!OnMenuCancelPausePreTimeOpening(sysConfig, client, listChl, null))
            {
                return;
            }

            ReservePause reservePause = new ReservePause();
            reservePause.PreTime = true;

            // The payload is identical to the enable menu; only the Cancel action tells the two
            // requests apart.
            client.SendReservePause(listChl, reservePause, ReservePause.Action.Cancel);
        }


        public static void OnMenuSetReservePause(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            //判断权限
            if (!OnMenuReservePauseOpening(sysConfig, client, listChl, null))
            {
                return;
            }

            // The dialog gets the device type of the right-clicked channel, although the result is
            // sent to every selected channel.
            var form = new ReservePauseSpecity();
            form.DevTypee = chl.DevType;
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The dialog's timeout stays as raw text here; SendReservePause parses it.
                SendReservePause(client, listChl, form.ReserveValue, form.TimeOut, ReservePause.Action.Specity);
            }
        }

        //菜单: 取消预约剩余时间
        public static void OnMenuCancelReservePause(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            //判断权限
            if (!OnMenuReservePauseClearOpening(sysConfig, client, listChl, null))
            {
                return;
            }

            //单通道，查询
            if (listChl.Count == 1)
            {
                // With exactly one channel selected, this menu asks the channel for its current
                // reserve pause instead of opening the cancel dialog.
                client.SendGetReservePause(chl);
                return;
            }

            //多通道，取消
            var form = new ReservePauseSpecity();
            // The dialog runs in cancel mode with its timeout field hidden. Because "" is passed
            // as the timeout, SendReservePause leaves TimeOut unset.
            form.DevTypee = chl.DevType;
            form.IsCancel = true;
            form.SetVisibleTimeOut(false);
            if (form.ShowDialog() == DialogResult.OK)
            {
                SendReservePause(client, listChl, form.ReserveValue, "", ReservePause.Action.Cancel);
            }
        }

        public static void SendReservePause(Client client, List<Channel> listChl, ReservePause.ReservePauseStepOrCycle reserveValue,
            string strTimeOut, ReservePause.Action action)
        {
            // Every request built here holds exactly one step-or-cycle entry.
            ReservePause reservePause = new ReservePause();
            // A blank or whitespace timeout leaves TimeOut at its default. Otherwise uint.Parse
            // must succeed: "30" gives 30, while "abc" or "-5" throws, and the exception is not
            // caught in this method.
            if (!string.IsNullOrWhiteSpace(strTimeOut))
            {
                reservePause.TimeOut = uint.Parse(strTimeOut);
            }

            reservePause.ListReserveStepOrCycle.Add(reserveValue);

            client.SendReservePause(listChl, reservePause, action);
        }

        //菜单:发送CAN BMS DATA
        public static void OnSendBmsDataFrame(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl, int nDropDownItemsCount = 0)
        {
            // A missing client or channel, or an empty selection, ends the action before rights
            // are checked or any dialog opens.
            if (client == null) { return; }
            if (chl == null) { return; }
            if (listChl.Count == 0) { return; }

            //判断权限
            if (!OnMenuSendBmsDataFrameOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            //如果DropDownItems不为空,来自ToolMenuSendDbc的DropDownItem
            if (nDropDownItemsCount > 0)
            {
                return;
            }

            // Loads the previously saved frames for the configured CAN DBC and RS485 counts. The
            // same object is written back after OK, so the next opening shows what was last sent.
            RightSendDbcConfig dbcConfig = RightSendDbcConfig.LoadConfig(sysConfig.sysSet.CanDbcCount, sysConfig.sysSet.Rs485Count, 1);

            BinDataWnd form = new BinDataWnd();
            //暂先设置为发送模式
            form.ShowType = BinDataWnd.ShowMode.Send;
            //允许编辑
            form.EnableEdit = true;
            form.BinEditType = BinDataWnd.EditType.CanDbc;
            form.ListCanDbc = dbcConfig.ListCanBin;
            form.ListRs485 = dbcConfig.ListRs485Bin;
            form.BinSmbus = dbcConfig.BinSmbus;
            // DicCount tells the dialog how many CAN DBC and RS485 entries the system is
            // configured for.
            form.DicCount = new Dictionary<NetCommItem.Type, int>() {
                {NetCommItem.Type.CanDbc,sysConfig.sysSet.CanDbcCount},
                {NetCommItem.Type.Rs485,sysConfig.sysSet.Rs485Count}
            };

            if (form.ShowDialog() == DialogResult.OK)
            {
                // CAN DBC entries go ahead of RS485 entries in one combined list. The SMBUS frame
                // is passed as its own argument.
                List<DBC> listSendDBC = new List<DBC>();
                listSendDBC.AddRange(form.ListCanDbc);
                listSendDBC.AddRange(form.ListRs485);

                client.SendBmsData(listChl, listSendDBC, form.BinSmbus);

                //保存DBC设定
                dbcConfig.ListCanBin = form.ListCanDbc;
                dbcConfig.ListRs485Bin = form.ListRs485;
                dbcConfig.BinSmbus = form.BinSmbus;

                // The config is saved only on OK and only after the send call. Cancelling leaves
                // both the channels and the stored frames unchanged.
                dbcConfig.SaveConfig();
            }
        }

        //菜单:发送CAN BMS DATA(全部向导)
        public static void OnAllSendBin(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            // This follows the same flow as OnSendBmsDataFrame, but it uses its own rights check
            // and has no submenu guard.
            if (client == null) { return; }
            if (chl == null) { return; }
            if (listChl.Count == 0) { return; }

            //判断权限
            if (!OnMenuAllSendBinOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            RightSendDbcConfig dbcConfig = RightSendDbcConfig.LoadConfig(sysConfig.sysSet.CanDbcCount, sysConfig.sysSet.Rs485Count, 1);

            BinDataWnd form = new BinDataWnd();
            //暂先设置为发送模式
            form.ShowType = BinDataWnd.ShowMode.Send;
            //允许编辑
            form.EnableEdit = true;
            form.BinEditType = BinDataWnd.EditType.CanDbc;
            form.ListCanDbc = dbcConfig.ListCanBin;
            form.ListRs485 = dbcConfig.ListRs485Bin;
            form.BinSmbus = dbcConfig.BinSmbus;
            form.DicCount = new Dictionary<NetCommItem.Type, int>() {
                {NetCommItem.Type.CanDbc,sysConfig.sysSet.CanDbcCount},
                {NetCommItem.Type.Rs485,sysConfig.sysSet.Rs485Count}
            };

            if (form.ShowDialog() == DialogResult.OK)
            {
                List<DBC> listSendDBC = new List<DBC>();
                listSendDBC.AddRange(form.ListCanDbc);
                listSendDBC.AddRange(form.ListRs485);

                client.SendBmsData(listChl, listSendDBC, form.BinSmbus);

                //保存DBC设定
                dbcConfig.ListCanBin = form.ListCanDbc;
                dbcConfig.ListRs485Bin = form.ListRs485;
                dbcConfig.BinSmbus = form.BinSmbus;

                dbcConfig.SaveConfig();
            }
        }

        //菜单:发送DBC(公版)
        public static void OnSendDbcGeneral(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            if (client == null) { return; }
            if (chl == null) { return; }
            if (listChl.Count == 0) { return; }

            //判断权限
            if (!OnMenuSendDbcGeneralOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }


            // Only the CAN part is loaded (1, 0, 0). The dialog is switched to the general DBC
            // editor, and the CAN DBC and RS485 counts are not passed to it.
            RightSendDbcConfig dbcConfig = RightSendDbcConfig.LoadConfig(1, 0, 0);

            BinDataWnd form = new BinDataWnd();
            form.BinEditType = BinDataWnd.EditType.GeneralDbc;
            form.ShowType = BinDataWnd.ShowMode.Send;
            form.ListCanDbc = dbcConfig.ListCanBin;
            //防止多通道发送Bms大数据卡顿
            form.EnableEdit = true;

            if (form.ShowDialog() == DialogResult.OK)
            {
                // No SMBUS frame is sent from this menu, so null is passed in its place.
                client.SendBmsData(listChl, form.ListCanDbc, null);

                //保存DBC设定
                dbcConfig.ListCanBin = form.ListCanDbc;
                // The RS485 list is replaced with an empty list before saving, so the config
                // written from this menu carries only CAN entries.
                dbcConfig.ListRs485Bin = new List<DBC>();

                dbcConfig.SaveConfig();
            }
        }

        //菜单:停止发送CAN BMS DATA
        public static void OnStopBmsDataFrame(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl, int nDropDownItemsCount = 0)
        {
            // The same guards as the send menus apply: no client, no channel or no selection means
            // nothing is asked or stopped.
            if (client == null) { return; }
            if (chl == null) { return; }
            if (listChl.Count == 0) { return; }

            //判断权限
            if (!OnMenuStopBmsDataFrameOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            //如果DropDownItems不为空,来自ToolMenuSendDbc的DropDownItem
            if (nDropDownItemsCount > 0)
            {
                return;
            }

            // Only an explicit No aborts; Yes goes on to the stop call for every selected channel.
            if (MessageBox.Show(Resource.DoYouWantToStopSendingBMS, Resource.tip, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            //停止CAN
            client.StopSendBms(listChl, CmdSendDBC.StopType.DbcCmd);
        }

        //菜单:停止发送CAN BMS DATA (全部向导)
        public static void OnAllStopBms(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            // Same confirmation and DbcCmd stop as OnStopBmsDataFrame, with its own rights check
            // and no submenu guard.
            if (client == null) { return; }
            if (chl == null) { return; }
            if (listChl.Count == 0) { return; }

            //判断权限
            if (!OnMenuAllStopBmsOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            if (MessageBox.Show(Resource.DoYouWantToStopSendingBMS, Resource.tip, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            //停止CAN
            client.StopSendBms(listChl, CmdSendDBC.StopType.DbcCmd);
        }

        //菜单: 停止发送CAN DATA
        public static void OnStopSendCanData(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            if (client == null) { return; }
            if (chl == null) { return; }
            if (listChl.Count == 0) { return; }

            //判断权限
            if (!OnMenuStopSendDbcOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            // Same confirmation flow, but the Can stop type is passed instead of DbcCmd.
            if (MessageBox.Show(Resource.DoYouStopSendingDBC, Resource.tip, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            //停止CAN
            client.StopSendBms(listChl, CmdSendDBC.StopType.Can);
        }

        //菜单: 常用设定
        public static void OnCommonSet(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            // Only the client is checked for null here. The selection goes unchecked to the rights
            // check and to UsrWnd.
            if (client == null) { return; }

            //判断权限
            if (!OnMenuCommonSet(sysConfig, client, listChl, null))
            {
                return;
            }

            // UsrWnd receives the client and the whole selection and runs modally. Nothing is sent
            // from this method itself.
            UsrWnd form = new UsrWnd(client, listChl);
            form.ShowDialog();
        }


        //菜单: 发送485 BMS DATA
        public static void OnSendRs485Bin(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            if (client == null) { return; }
            if (chl == null) { return; }
            if (listChl.Count == 0) { return; }

            //判断权限
            if (!OnMenuSendRs485BinOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            // RS485-only variant: the config is loaded with (0, 1, 0), and before saving the CAN
            // list is replaced with an empty list.
            RightSendDbcConfig dbcConfig = RightSendDbcConfig.LoadConfig(0, 1, 0);

            BinDataWnd form = new BinDataWnd();
            form.BinEditType = BinDataWnd.EditType.Rs485;
            form.ShowType = BinDataWnd.ShowMode.Send;
            form.ListRs485 = dbcConfig.ListRs485Bin;
            //防止卡死
            form.EnableEdit = true;

            if (form.ShowDialog() == DialogResult.OK)
            {
                // No SMBUS frame is sent from this menu, so null is passed for it.
                client.SendBmsData(listChl, form.ListRs485, null);

                //保存DBC设定
                dbcConfig.ListRs485Bin = form.ListRs485;
                dbcConfig.ListCanBin = new List<DBC>();

                dbcConfig.SaveConfig();
            }
        }

        //菜单: 停止发送485 DATA
        public static void OnStopSendRs485Data(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            if (client == null) { return; }
            if (chl == null) { return; }
            if (listChl.Count == 0) { return; }

            //判断权限
            if (!OnMenuStopSendRs485Opening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            // Same confirmation flow, with the Rs485 stop type.
            if (MessageBox.Show(Resource.DoYouStopSending485, Resource.tip, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            //停止485
            client.StopSendBms(listChl, CmdSendDBC.StopType.Rs485);
        }

        //菜单: 发送BIN DATA 记录
        public static void OnBinDataHistory(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            if (client == null) { return; }

            //判断权限
            if (!OnMenuBinDataHistoryOpening(sysConfig, client, listChl, null))
            {
                return;
            }

            // The history window is keyed by the client's server IP and by the identity of the
            // right-clicked channel only, not by the rest of the selection.
            BinDataHistory form = new BinDataHistory();
            form.SvrIP = client.SvrIP;
            //查看回放数据的记录
            form.DevType = chl.DevType;
            form.DevID = chl.DevID;
            form.UnitID = chl.UnitID;
            form.ChlID = chl.ChlID;

            // The window also receives the configured CAN DBC and RS485 counts, as the send
            // dialogs do.
            form.DicCount = new Dictionary<NetCommItem.Type, int>() {
                {NetCommItem.Type.CanDbc,sysConfig.sysSet.CanDbcCount},
                {NetCommItem.Type.Rs485,sysConfig.sysSet.Rs485Count}
            };

            form.ShowDialog();
        }

        //菜单:发送SMBUS
        public static void OnSendSmbusBin(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            if (client == null) { return; }
            if (chl == null) { return; }
            if (listChl.Count == 0) { return; }

            //判断权限
            if (!OnMenuSendSmbusBinOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            // SMBUS-only variant: the config is loaded with (0, 0, 1) and the dialog opens as a
            // byte editor. An empty DBC list is sent, so only the SMBUS frame goes out. Only
            // BinSmbus is changed before saving.
            RightSendDbcConfig dbcConfig = RightSendDbcConfig.LoadConfig(0, 0, 1);

            BinDataWnd form = new BinDataWnd();
            form.BinEditType = BinDataWnd.EditType.Byte;
            form.ShowType = BinDataWnd.ShowMode.Send;
            form.BinSmbus = dbcConfig.BinSmbus;
            //防止卡死
            form.EnableEdit = true;

            if (form.ShowDialog() == DialogResult.OK)
            {
                client.SendBmsData(listChl, new List<DBC>(), form.BinSmbus);

                //保存DBC设定
                dbcConfig.BinSmbus = form.BinSmbus;

                dbcConfig.SaveConfig();
            }
        }

        //菜单: 停止发送SMBUS DATA
        public static void OnStopSendSmbusData(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            if (client == null) { return; }
            if (chl == null) { return; }
            if (listChl.Count == 0) { return; }

            //判断权限
            if (!OnMenuStopSendSmbusOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            // Same confirmation flow, with the Smbus stop type.
            if (MessageBox.Show(Resource.DoYouStopSendingSmbus, Resource.tip, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            //停止SMBUS
            client.StopSendBms(listChl, CmdSendDBC.StopType.Smbus);
        }

        #region 右键菜单权限相关
        //权限
        public static bool Allow(Client client, UserManager.type t, Channel chl)
        {
            // In JalleraLogistics mode a connected client is allowed every action without a user
            // login or group rights.
            if (StartModeec == SystemSet.StartMode.JalleraLogistics)
            {
                if (client != null && client.Connected)
                {
                    return true;
                }
            }

            // Outside that mode, a missing, disconnected or not-logged-in client is refused. So is
            // a JalleraLogistics client that is not connected, because it falls through to this
            // test.
            if (client == null || !client.Connected || !client.IsUserLogin)
            {
                return false;
            }

            bool bAllow = false;
            //先判断Chl权限，派分详细
            if (client.UserGroup.ListChls.Count > 0 && chl != null)
            {
                foreach (var o in client.UserGroup.ListChls)
                {
                    if (o.Dev_id == chl.DevID && o.Unit_id == chl.UnitID && o.Chl_id == chl.ChlID &&
                        (o.strServer_IP == chl.SvrIP || o.strServer_IP == ""))
                    {
                        bAllow = UserManager.Allow(client.UserGroup.IsAdmin, o.Popedom, t, false);
                        break;
                    }
                }
            }

            // A channel-level grant returns at once, but a channel-level denial is not final.
            // False falls through to the group's server-wide Popedom, so server rights can still
            // allow an action that a matching channel entry denied.
            if (bAllow)
            {
                return bAllow;
            }
            //否则再判断Svr级权限
            return UserManager.Allow(client.UserGroup.IsAdmin, client.UserGroup.Popedom, t, false);

        }
        #endregion

        #region 判断权限
        public static string MiddleMergeCtrlStep(Step step)
        {
            // With no autoLine, no merge is done and an empty string is returned.
            if (autoLine != null)
            {
                return autoLine.MergeCtrlStep(step);
            }

            return "";
        }
        public static bool CheckPwd(bool bAdmin, Client client, SysConfigParam sysConfig)
        {
            // Re-asks the current user, whose name is decoded from the UserInfo.User bytes, for
            // the password in CheckPwd mode with the PrtSet right requested. Only an OK result
            // counts as passed.
            UserLogin userLogin = new UserLogin(client, StrChg.ByteToStr(client.UserInfo.User, true), UserLogin.type.CheckPwd, sysConfig);
            userLogin.PopedomTypeList.Add(UserManager.type.PrtSet);
            return userLogin.ShowDialog() == DialogResult.OK;
        }
        #endregion

        private static bool MiddleBarcodeMatchsProcessNamePlus(string strBarCode, string strFileName)
        {
            // With no autoLine, or with the name-versus-barcode option off, every barcode is
            // accepted.
            if (autoLine != null)
            {
                if (!autoLine.Config.IsStepNameBarJudge) { return true; } //是否勾选"是否判断流程名与扫码一致"。未勾选则返回true。
                if (!autoLine.IsBarcodeMatchsProcessNamePlus(strBarCode, strFileName)) { return false; }
            }
            return true;
        }

        /// <summary>
        ///  查看状态控制图
        /// </summary>
        public static void ViewStatusControlBox(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl, List<Channel> listAllChl, NodeEx currNode)
        {
            var temp = new EditStepInfo()
            {
                sysConfig = sysConfig,
                client = client,
                chl = chl,
                listChl = listChl,
                listAllChl = listAllChl,
                currNode = currNode
            };

            // The work runs on a new thread because DsSendstep makes blocking web-service calls
            // and mail sends and shows message boxes. SetApartmentState has to come before Start,
            // since the apartment cannot be changed once the thread runs. The thread is not
            // joined, so the menu returns at once.
            Thread thread = new Thread(new ThreadStart(() =>
            {
                DsSendstep(temp);
            }));

            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void DsSendstep(EditStepInfo info)
        {
            var sysConfig = info.sysConfig;
            var client = info.client;
            var chl = info.chl;
            var listChl = info.listChl;
            var listAllChl = info.listAllChl;
            var currNode = info.currNode;

            // The mail sender is built first so that the timeout paths and the catch block can all
            // report by mail.
            AutoLine.EmailParameterSet EPS = new AutoLine.EmailParameterSet(sysConfig.sysSet.Mailinfo);
            try
            {
                // Everything happens inside the DSLogistics check; in any other start mode this
                // method does nothing.
                if (StartModeec == SystemSet.StartMode.DSLogistics)
                {
                    // 单点启动增加环境温度和湿度参数防呆（不启动上机）
                    #region MyRegion

                    var sWebURL = sysConfig.sysSet.Urladdress;
                    // Both web-service methods are queried with the same pair: this machine's host
                    // name and the channel's device ID.
                    string[] para = { Dns.GetHostName(), chl.DevID.ToString() };
                    LogFile.LogHit($"单点启动上传电脑名:{para[0]}, 设备号{chl.DevID}");
                    string strResDS = AutoLine.WebServiceCaller.WebServiceDS(sWebURL, "GetMachineRunningStateByPCName_CabinetDeviceID", para);
                    LogFile.LogHit($"GetMachineRunningStateByPCName_CabinetDeviceID接口返回值:{strResDS}");
                    // A blank reply ends the method without a start and without mail.
                    if (!string.IsNullOrWhiteSpace(strResDS))
                    {
                        // After the '[' is removed, the reply is classified. One containing "NG"
                        // only sends mail when it is the timeout variant, and it never starts. One
                        // starting with "0" repeats the running-state query. Any other reply goes
                        // straight to the total-info query.
                        strResDS = strResDS.Replace("[", "");
                        if (strResDS.IndexOf("NG") >= 0)
                        {
                            if (strResDS.IndexOf("NG|访问超时") >= 0)
                            {
                                EPS.SendContent = $"调用GetMachineRunningStateByPCName_CabinetDeviceID失败";
                                EPS.MailSend("", "", "");
                                return;
                            }
                        }
                        else if (strResDS.Substring(0, 1) == "0")
                        {
                            // On the "0" path, the climate data is fetched only if the repeated
                            // running-state reply is non-blank and has no "NG". A repeated "0" is
                            // accepted like any other non-NG reply.
                            var strResDS1 = AutoLine.WebServiceCaller.WebServiceDS(sWebURL, "GetMachineRunningStateByPCName_CabinetDeviceID", para);
                            LogFile.LogHit($"GetMachineRunningStateByPCName_CabinetDeviceID接口返回值:{strResDS1}");
                            if (!string.IsNullOrWhiteSpace(strResDS1))
                            {
                                if (strResDS1.IndexOf("NG") >= 0)
                                {
                                    if (strResDS1.IndexOf("NG|访问超时") >= 0)
                                    {
                                        EPS.SendContent = $"调用GetMachineRunningStateByPCName_CabinetDeviceID失败";
                                        EPS.MailSend("", "", "");
                                        return;
                                    }
                                }
                                else
                                {
                                    var strResDS1_1 = AutoLine.WebServiceCaller.WebServiceDS(sWebURL, "GetMachineTotalInfoByPCName_CabinetDeviceID", para);
                                    LogFile.LogHit($"GetMachineTotalInfoByPCName_CabinetDeviceID接口返回值:{strResDS1_1}");
                                    if (!string.IsNullOrWhiteSpace(strResDS1_1))
                                    {
                                        // Any "NG" reply to the total-info query stops the start,
                                        // and mail is sent only for the timeout variant.
                                        if (strResDS1_1.IndexOf("NG") >= 0)
                                        {
                                            if (strResDS1_1.IndexOf("NG|访问超时") >= 0)
                                            {
                                                EPS.SendContent = $"调用GetMachineTotalInfoByPCName_CabinetDeviceID失败";
                                                EPS.MailSend("", "", "");
                                            }
                                            return;
                                        }
                                        ThermostatInfo ThermostatInfoRes = new ThermostatInfo();
                                        // StringParsing can return default(ThermostatInfo) on
                                        // malformed replies. The catch block below reports any
                                        // exception that causes in the following reads.
                                        ThermostatInfoRes = StringParsing(strResDS1_1);

                                        Double doubleTempe = 0;
                                        // If the setting cannot be parsed, TryParse leaves 0, so
                                        // any difference at all fails the check; a value of -1
                                        // skips it. Example: tolerance 2 with set 25.0 gives 27.5
                                        // → |2.5| > 2, refused; 26.5 → 1.5, allowed.
                                        Double.TryParse(sysConfig.sysSet.TempeStr, out doubleTempe);
                                        if (doubleTempe != -1)
                                        {
                                            if (Math.Abs(ThermostatInfoRes.NowTemperature - ThermostatInfoRes.SetTemperature) > doubleTempe)
                                            {
                                                LogFile.LogErr("温度不在设定值规定范围,启动失败!");
                                                MessageBox.Show(Resource.tempNotInRange);
                                                return;
                                            }
                                        }

                                        Double doubleHumi = 0;
                                        // Humidity follows the same rule. Example: tolerance 5
                                        // with set 60 gives 66 → 6 > 5, refused; 57 → 3, allowed.
                                        Double.TryParse(sysConfig.sysSet.HumiStr, out doubleHumi);
                                        if (doubleHumi != -1)
                                        {
                                            if (Math.Abs(ThermostatInfoRes.NowHumidity - ThermostatInfoRes.SetHumidity) > doubleHumi)
                                            {
                                                LogFile.LogErr("湿度不在设定值规定范围,启动失败!");
                                                MessageBox.Show(Resource.HumidityNotInRange);
                                                return;
                                            }
                                        }
                                        // The start happens only after both climate checks pass,
                                        // with the last argument false.
                                        OnMenuStartSingle(sysConfig, client, chl, listChl, listAllChl, currNode, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When the first character is not "0", the running state is not
                            // re-queried; the total-info query follows at once.
                            var strResDS2 = AutoLine.WebServiceCaller.WebServiceDS(sWebURL, "GetMachineTotalInfoByPCName_CabinetDeviceID", para);
                            LogFile.LogHit($"GetMachineTotalInfoByPCName_CabinetDeviceID接口返回值:{strResDS2}");
                            if (!string.IsNullOrWhiteSpace(strResDS2))
                            {
                                if (strResDS2.IndexOf("NG") >= 0)
                                {
                                    if (strResDS2.IndexOf("NG|访问超时") >= 0)
                                    {
                                        EPS.SendContent = $"调用GetMachineTotalInfoByPCName_CabinetDeviceID失败";
                                        EPS.MailSend("", "", "");
                                    }
                                    return;
                                }
                                ThermostatInfo ThermostatInfoRes2 = new ThermostatInfo();
                                ThermostatInfoRes2 = StringParsing(strResDS2);

                                // Same tolerance rules as the other branch: an unparsable value
                                // acts as 0, and -1 disables the check.
                                Double doubleTempe = 0;
                                Double.TryParse(sysConfig.sysSet.TempeStr, out doubleTempe);
                                if (doubleTempe != -1)
                                {
                                    if (Math.Abs(ThermostatInfoRes2.NowTemperature - ThermostatInfoRes2.SetTemperature) > doubleTempe)
                                    {
                                        LogFile.LogErr("温度不在设定值规定范围,启动失败!");
                                        MessageBox.Show(Resource.tempNotInRange);
                                        return;
                                    }
                                }

                                Double doubleHumi = 0;
                                Double.TryParse(sysConfig.sysSet.HumiStr, out doubleHumi);
                                if (doubleHumi != -1)
                                {
                                    if (Math.Abs(ThermostatInfoRes2.NowHumidity - ThermostatInfoRes2.SetHumidity) > doubleHumi)
                                    {
                                        LogFile.LogErr("湿度不在设定值规定范围,启动失败!");
                                        MessageBox.Show(Resource.HumidityNotInRange);
                                        return;
                                    }
                                }
                                // This path is reached only when the reply had no "NG" and both
                                // climate checks passed.
                                OnMenuStartSingle(sysConfig, client, chl, listChl, listAllChl, currNode, false);
                            }
                        }
                    }
                    #endregion
                }
            }

            catch (Exception ex)
            {
                // Any exception, including from the web calls, the parsing results or the start
                // itself, is mailed with its full text and logged. It is not rethrown, so the
                // worker thread ends quietly.
                EPS.SendContent = $"单点启动失败，失败原因：{ex.ToString()}";
                EPS.MailSend("", "", "");
                LogFile.LogErr($"单点启动失败，失败原因：{ex.ToString()}");
            }

        }
        public static ThermostatInfo StringParsing(string str)
        {
            try
            {
                // Expects seven "|"-separated fields:
                // Status|SetTemperature|NowTemperature|SetHumidity|NowHumidity|ErrorAlarm|AlarmText.
                // Example: "[1|25.0|26.3|60|58|0|none]" gives Status 1, set and current
                // temperature 25.0 and 26.3, set and current humidity 60 and 58, ErrorAlarm 0 and
                // AlarmText "none".
                ThermostatInfo ThermostatInfoRes = new ThermostatInfo();

                int lastIndex = 0;
                int firIndex = 0;
                // Square brackets are removed wherever they appear, not only at the ends.
                str = str.Replace("[", "");
                str = str.Replace("]", "");
                if (string.IsNullOrWhiteSpace(str))
                    return default(ThermostatInfo);
                // A reply with no "|" at all yields default(ThermostatInfo) without any logging.
                lastIndex = str.IndexOf("|", 0);
                if (lastIndex < 0)
                    return default(ThermostatInfo);
                // An empty field is skipped and keeps its freshly constructed value. For example,
                // "1||26.3|..." leaves SetTemperature unset but still parses the later fields.
                if (!string.IsNullOrWhiteSpace(str.Substring(firIndex, lastIndex - firIndex)))
                    ThermostatInfoRes.Status = int.Parse(str.Substring(firIndex, lastIndex - firIndex));
                firIndex = lastIndex + 1;
                // If a later "|" is missing, IndexOf gives -1, Substring gets a negative length
                // and throws, and the catch returns default. A non-numeric field fails the same
                // way through Parse.
                lastIndex = str.IndexOf("|", firIndex);
                if (!string.IsNullOrWhiteSpace(str.Substring(firIndex, lastIndex - firIndex)))
                    ThermostatInfoRes.SetTemperature = float.Parse(str.Substring(firIndex, lastIndex - firIndex));
                firIndex = lastIndex + 1;
                lastIndex = str.IndexOf("|", firIndex);
                if (!string.IsNullOrWhiteSpace(str.Substring(firIndex, lastIndex - firIndex)))
                    ThermostatInfoRes.NowTemperature = float.Parse(str.Substring(firIndex, lastIndex - firIndex));
                firIndex = lastIndex + 1;
                lastIndex = str.IndexOf("|", firIndex);
                if (!string.IsNullOrWhiteSpace(str.Substring(firIndex, lastIndex - firIndex)))
                    ThermostatInfoRes.SetHumidity = float.Parse(str.Substring(firIndex, lastIndex - firIndex));
                firIndex = lastIndex + 1;
                lastIndex = str.IndexOf("|", firIndex);
                if (!string.IsNullOrWhiteSpace(str.Substring(firIndex, lastIndex - firIndex)))
                    ThermostatInfoRes.NowHumidity = float.Parse(str.Substring(firIndex, lastIndex - firIndex));
                firIndex = lastIndex + 1;
                lastIndex = str.IndexOf("|", firIndex);
                if (!string.IsNullOrWhiteSpace(str.Substring(firIndex, lastIndex - firIndex)))
                    ThermostatInfoRes.ErrorAlarm = int.Parse(str.Substring(firIndex, lastIndex - firIndex));
                // Everything after the sixth "|" becomes AlarmText, including any further "|"
                // characters.
                ThermostatInfoRes.AlarmText = str.Substring(lastIndex + 1);

                LogFile.LogHit($"解析参数: 运行状态值:{ThermostatInfoRes.Status}|温度设定值:{ThermostatInfoRes.SetTemperature}" +
                    $"|温度当前值:{ThermostatInfoRes.NowTemperature}|湿度设定值:{ThermostatInfoRes.SetHumidity}" +
                    $"|湿度当前值:{ThermostatInfoRes.NowHumidity}|故障报警值:{ThermostatInfoRes.ErrorAlarm}" +
                    $"|报警文字内容:{ThermostatInfoRes.AlarmText}");

                return ThermostatInfoRes;
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"StringParsing函数异常，异常原因:{ex.ToString()}");
                // Failures are logged, and default(ThermostatInfo) is returned rather than the
                // exception being thrown to DsSendstep.
                return default(ThermostatInfo);
            }
        }

    }
}
