/*
 * Static right-click menu handlers for a channel view. Most of them return early on a null client
 * or an empty selection, then ask a matching "...Opening" gate that can cancel the action. After
 * that they either open a modal form (channel info, reports, logs, unit setup) or queue export and
 * download tasks on the shared DownLoadWnd. Save-as handlers pick the target with a file dialog or
 * a folder dialog, depending on IsCustomNdaFileName. The chosen folder is written back to BTS.ini
 * or BTSAuto so the next dialog starts there. Data export chooses between ndax tasks
 * (AddSaveAsNdaxTask) and DownloadTaskItem tasks from the first channel's device type, UseBTSDAEx,
 * the server address and AllowDownloadNdc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using Network;
using Common;
using System.Windows.Forms;
using BTS.DownLoad;
using BTSDALib;
using System.Drawing;
using BTS.CurrentView;
using BTS.RigthMenuView;
using System.IO;
using DBC.Net;
using Proto;

namespace BTS
{
    partial class ChlViewRightMenu
    {
        /// <summary>
        /// 通道信息
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnMenuChlInfo(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl, string strProductVersion)
        {
            // A null client or channel ends the handler with no message to the user.
            if (null == client)
            {
                return;
            }
            if (null == chl)
            {
                return;
            }

            // The gate receives the whole selection, not just chl; when it refuses, nothing is
            // read from the database.
            if (!OnMenuChlInfoOpening(sysConfig, client, listChl))
            {
                return;
            }

            // The three reads use the same channel coordinates on client.SvrIP. listSqlInfo later
            // feeds StepFromProto, and tni supplies the step name, SN and formation name shown on
            // the form.
            List<SqlStep> listSqlInfo = Common.MySql.GetStepInfo(client.SvrIP, (int)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0);
            Step step = Common.MySql.GetStepChlInfo(client.SvrIP, (int)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0, -1);
            TestNoteChlInfo tni = Common.MySql.GetTestNoteChlInfo(client.SvrIP, (int)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0, -1);
            // 请求当前通道的量程
            if (!chl.IsOnline)
            {
                // Only offline channels get their range and step ranges re-read from the database
                // here; online channels keep the values they already hold.
                Common.MySql.GetChlRange(client.SvrIP, chl);
                chl.ListStepRange = Common.MySql.GetCurStepRange(client.SvrIP, chl);
            }

            // The step takes its file name from the test note before SetStep hands it to the form.
            step.StepFileName = tni.StepName;

            // 加载DBC数据
            DBCDecode.GetChlDBCdata(client.SvrIP, (int)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, step.ListDbc, step.Smbus, step.CusVarGroup, 0);

            // A new Channel built from chl gets its range from the database. Its ChgCurrRange, not
            // chl's, is what StepFromProto receives for the conversion.
            Channel chg = new Channel(chl);
            Common.MySql.GetChlRange(chg.SvrIP, chg);

            // The raw step rows become the step condition list; the HideCtrlStepID setting is
            // passed into the conversion.
            step.ListStepCondiSys = ProtoStep.StepFromProto(listSqlInfo, chg.ChgCurrRange, chl.DevType, step, sysConfig.sysSet.HideCtrlStepID);

            ViewChlInfo frm = new ViewChlInfo();

            // Window state and size are restored from BTSAuto. When no size is stored, ReadSize
            // gives an empty Size and the form keeps its default size.
            frm.WindowState = (FormWindowState)BTSAuto.ReadInt("ChlInfoWndState", ((int)FormWindowState.Normal).ToString());
            Size winsize = BTSAuto.ReadSize("ChlInfoWndSize", "");
            if (!winsize.IsEmpty)
            {
                frm.Size = winsize;
            }

            frm.DeviceType = chl.DevType;
            // The form's TestID comes from the coordinate overload of GetCurrTestID; the three
            // requests further down use a separate value from the Channel overload.
            frm.TestID = Common.MySql.GetCurrTestID(client.SvrIP, (int)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID); ;
            frm.SysConfig = sysConfig;
            frm.Chl = chl;
            frm.SN = tni.SN;
            frm.FormationName = tni.FormationName;
            frm.StepName = tni.StepName;
            // Sub-step IDs are copied as ints; when SubStepID is null, ListCurrStepID stays as the
            // form created it.
            if (chl.SubStepID != null)
            {
                foreach (uint id in chl.SubStepID)
                {
                    frm.ListCurrStepID.Add((int)id);
                }
            }
            frm.CurrStepID = (int)chl.StepID; ;
            // Start time and barcode are read with the device type cast to byte and test index 0.
            frm.StartTime = Common.MySql.GetStartTime(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0);
            frm.Barcode = Common.MySql.GetBarcode(client.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, 0);

            // SetStep runs before the DownloadStepGuidFileManager is built from the same step,
            // channel and form.
            frm.SetStep(step);
            DownloadStepGuidFileManager ddm = new DownloadStepGuidFileManager(step, chl, frm, 0);
            // ClientVersion and Version get the same text; for example, product version "7.6" and
            // protocol version 3 give "BTS Client 7.6(3)".
            frm.ClientVersion = string.Format("BTS Client {0}({1})", strProductVersion, ClientCommand.Cur_Prt_Ver);
            frm.Version = string.Format("BTS Client {0}({1})", strProductVersion, ClientCommand.Cur_Prt_Ver);

            // This test ID goes with each of the three requests below, and each request passes
            // frm.StepHeadPanel as its target.
            uint TestID = Common.MySql.GetCurrTestID(chl);
            // 获取当前状态下的SN
            client.SendGetZwjSnEx(chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, TestID, frm.StepHeadPanel);
            // 获取当前状态的小循环号
            client.SendGetXwjSn(chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, TestID, frm.StepHeadPanel);
            // 获取通道的一些版本信息
            client.SendGetVersionInfo(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, TestID, frm.StepHeadPanel);

            // Step saving is enabled on the form only when Allow grants StepSave to this client
            // for this channel.
            frm.EnableSaveStep = Allow(client, UserManager.type.StepSave, chl);

            // ShowDialog is modal, so the handler returns only after the channel info window
            // closes.
            frm.ShowDialog();
        }

        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnMenuCLearFlag(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)//清除
        {
            // An empty selection ends the handler. Note that the gate below receives chl and null
            // in place of the list.
            if (null == client)
            {
                return;
            }
            if (0 == listChl.Count)
            {
                return;
            }

            if (!OnMenuClearFlagOpening(sysConfig, client, chl, null))
            {
                return;
            }

            // MailRemind is cleared on every selected channel, then one reset request with true is
            // sent for the whole list.
            foreach (Channel chanel in listChl)
            {
                chanel.MailRemind = false;
            }
            client.SendResetChlStatus(listChl, true);
            // The action log records the user string and the list of channels that were reset.
            LogAction.WriteLine(LogAction.LogType.CLEANFLAG, client.UserInfo.UserStr, " ", listChl);
            // When an auto line is attached, its channel error is cleared for chl only, the
            // channel the menu was opened on, not for each channel in the list.
            if (autoLine != null)
            {
                autoLine.SendClearChannelError(chl);
            }
        }

        /// <summary>
        /// Queues one report export task per selected channel in the download window, with the
        /// export type chosen by the caller; bHis carries each channel's TestID into its task.
        /// </summary>
        public static void OnMenuSaveAsReport(SysConfigParam sysConfig, Client client, List<Channel> listChl, DownLoadWnd downLoadWnd, string strPrtVer, SystemDA.ExportType exportType, bool bHis = false)
        {
            if (null == client)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuDataSaveAsReportOpening(sysConfig, client, listChl))
            {
                return;
            }

            string fileName = string.Empty;
            string fileDir = string.Empty;

            // With custom names, an OpenFileDialog with CheckFileExists off lets the user type a
            // new .xlsx name; its folder is stored in BTS.ini under DefaultDir/SaveAsReport.
            if (sysConfig.sysSet.IsCustomNdaFileName)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                // The stored folder is used as the starting directory only if it is non-blank and
                // still exists on disk.
                string fileDirStr = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SaveAsReport", "", 1024);
                if (!string.IsNullOrWhiteSpace(fileDirStr) && Directory.Exists(fileDirStr))
                {
                    dlg.InitialDirectory = fileDirStr;
                }
                dlg.CheckFileExists = false;
                dlg.Title = "另存为";
                dlg.Filter = "*.xlsx|*.xlsx";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SaveAsReport", Path.GetDirectoryName(dlg.FileName));

                fileDir = Path.GetDirectoryName(dlg.FileName);
                // Only the bare name is passed on; for example, "D:\out\cell01.xlsx" gives fileDir
                // "D:\out" and fileName "cell01".
                fileName = Path.GetFileNameWithoutExtension(dlg.SafeFileName);
            }
            else
            {
                // In this branch the folder is saved to settings and becomes fileDir, while
                // fileName stays empty when it is passed to the tasks.
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.Description = Common.Resource.Resource.pleaseSelectFilePath;
                dlg.SelectedPath = BTSAuto.Read("SaveAsPath", "", 1024);
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                fileDir = dlg.SelectedPath;
                BTSAuto.Write("SaveAsPath", dlg.SelectedPath);
            }

            // The download window is brought forward before tasks are added: if visible, it is
            // restored from minimized and activated; if hidden, it is shown and then restored.
            if (downLoadWnd.Visible)
            {
                if (downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    downLoadWnd.WindowState = FormWindowState.Normal;
                }
                downLoadWnd.Activate();
            }
            else
            {
                downLoadWnd.Show();
                if (downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    downLoadWnd.WindowState = FormWindowState.Normal;
                }
            }

            foreach (Channel chl in listChl)
            {
                // Each task gets a fresh Channel with only the server address (taken from client,
                // not from the selected channel) and the device, unit and channel IDs. TestID is
                // filled only for history exports.
                Channel t = new Channel();
                t.SvrIP = client.SvrIP;
                t.DevType = chl.DevType;
                t.DevID = chl.DevID;
                t.UnitID = chl.UnitID;
                t.ChlID = chl.ChlID;
                if (bHis)
                {
                    t.TestID = chl.TestID;
                }

                downLoadWnd.AddSaveAsNdaxTask(t, fileDir, fileName, true, false, exportType);

            }
        }

        /// <summary>
        /// Opens the JM report form for the whole selection; it shares the save-as report gate with
        /// OnMenuSaveAsReport.
        /// </summary>
        public static void OnMenuJmReport(SysConfigParam sysConfig, Client client, List<Channel> listChl, DownLoadWnd downLoadWnd, string strPrtVer)
        {
            if (null == client)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuDataSaveAsReportOpening(sysConfig, client, listChl))
            {
                return;
            }

            JMReport frm = new JMReport(sysConfig);
            frm.ListChl = listChl;
            frm.ShowDialog();
        }

        /// <summary>
        /// Data save-as entry point; the only difference from OnMenuSaveAsExcel is bExcel set to
        /// false.
        /// </summary>
        public static void OnMenuSaveAsNda(SysConfigParam sysConfig, Client client, List<Channel> listChl, DownLoadWnd downLoadWnd, string strPrtVer)
        {
            OnMenuSaveAs(sysConfig, client, listChl, downLoadWnd, strPrtVer, false);
        }

        public static void OnMenuSaveAsExcel(SysConfigParam sysConfig, Client client, List<Channel> listChl, DownLoadWnd downLoadWnd, string strPrtVer)
        {
            OnMenuSaveAs(sysConfig, client, listChl, downLoadWnd, strPrtVer, true);
        }

        /// <summary>
        /// Saves channel data as nda/ndax or xls/xlsx. It decides between ndax tasks and
        /// DownloadTaskItem tasks, asks for the target, shows the download window and queues one
        /// task per channel.
        /// </summary>
        public static void OnMenuSaveAs(SysConfigParam sysConfig, Client client, List<Channel> listChl, DownLoadWnd downLoadWnd, string strPrtVer, bool bExcel, bool bHis = false)
        {
            if (null == client)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuDataSaveAsNdaOpening(sysConfig, client, listChl))
            {
                return;
            }

            bool bUseNdax = false;

            if (listChl[0].DevType >= DevType.type.WF)
            {
                bUseNdax = true;
            }
            else if (sysConfig.sysSet.UseBTSDAEx)
            {
                if (client.SvrIP == "127.0.0.1" || client.AllowDownloadNdc)
                {
                    bUseNdax = true;
                }
            }
            else if (bExcel)
            {
                if (client.SvrIP == "127.0.0.1" || client.AllowDownloadNdc)
                {
                    bUseNdax = true;
                }
            }
            string saveAsFileName = string.Empty;
            string fileDir = string.Empty;

            if (sysConfig.sysSet.IsCustomNdaFileName)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                string fileDirStr = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SaveAsReport", "", 1024);
                if (!string.IsNullOrWhiteSpace(fileDirStr) && Directory.Exists(fileDirStr))
                {
                    dlg.InitialDirectory = fileDirStr;
                }
                dlg.CheckFileExists = false;
                dlg.Title = "另存为";
                // The filter follows both flags: Excel with ndax gives xlsx, Excel without gives
                // xls, data with ndax gives ndax, otherwise nda.
                if (bExcel)
                {
                    if (bUseNdax)
                    {
                        dlg.Filter = "*.xlsx|*.xlsx";
                    }
                    else
                    {
                        dlg.Filter = "*.xls|*.xls";
                    }
                }
                else
                {
                    if (bUseNdax)
                    {
                        dlg.Filter = "*.ndax|*.ndax";
                    }
                    else
                    {
                        dlg.Filter = "*.nda|*.nda";
                    }
                }
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SaveAsReport", Path.GetDirectoryName(dlg.FileName));

                fileDir = Path.GetDirectoryName(dlg.FileName);
                // As in the report export, the extension is dropped, so the task receives only the
                // typed name and its folder.
                saveAsFileName = Path.GetFileNameWithoutExtension(dlg.SafeFileName);
            }
            else
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.Description = Common.Resource.Resource.pleaseSelectFilePath;
                dlg.SelectedPath = BTSAuto.Read("SaveAsPath", "", 1024);
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // As in the report export, the folder chosen here becomes the target directory.
                fileDir = dlg.SelectedPath;
                BTSAuto.Write("SaveAsPath", dlg.SelectedPath);
            }

            if (downLoadWnd.Visible)
            {
                if (downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    downLoadWnd.WindowState = FormWindowState.Normal;
                }
                downLoadWnd.Activate();
            }
            else
            {
                downLoadWnd.Show();
                if (downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    downLoadWnd.WindowState = FormWindowState.Normal;
                }
            }

            // This permission check uses the first channel's SvrIP rather than client.SvrIP. It
            // runs after the dialogs and the window display; when it fails, no task is queued.
            if (bUseNdax)
            {
                if (listChl[0].SvrIP != "127.0.0.1" && !client.AllowDownloadNdc)
                {
                    return;
                }

                foreach (Channel chl in listChl)
                {
                    Channel t = new Channel();
                    t.SvrIP = client.SvrIP;
                    t.DevType = chl.DevType;
                    t.DevID = chl.DevID;
                    t.UnitID = chl.UnitID;
                    t.ChlID = chl.ChlID;
                    if (bHis)
                    {
                        t.TestID = chl.TestID;
                    }
                    // On the ndax path each task carries only coordinates, the target folder, the
                    // custom name and the Excel flag; the nda settings below apply only to the
                    // other path.
                    downLoadWnd.AddSaveAsNdaxTask(t, fileDir, saveAsFileName, bExcel);
                }
            }
            else
            {
                List<DownloadTaskItem> listTask = new List<DownloadTaskItem>();

                // On the DownloadTaskItem path, a flush request goes to each channel's device
                // before its task is built, and all tasks are handed over in one AddTaskRange
                // call.
                foreach (Channel chl in listChl)
                {
                    client.SendFlushDf(chl.DevType, chl.DevID);
                    DownloadTaskItem dti = new DownloadTaskItem();
                    dti.SvrIP = client.SvrIP;
                    dti.DeviceType = chl.DevType;
                    dti.DevID = chl.DevID;
                    dti.UnitID = chl.UnitID;
                    dti.ChlID = chl.ChlID;
                    if (bHis)
                    {
                        dti.TestID = chl.TestID;
                    }
                    dti.FileDirectory = fileDir;
                    dti.OpenWhenFinished = false;
                    dti.ExportExcel = bExcel;
                    dti.CustomFileName = saveAsFileName;
                    dti.IsSaveAs = true;
                    // The nda save type, the rename-if-exists rule and the aux export flag all
                    // come from system settings and are the same for every task in the batch.
                    dti.SaveAsNdaTypee = sysConfig.sysSet.SaveAsNdaTypee;
                    dti.RenameIfNdaExist = sysConfig.sysSet.RenameIfNdaExist;
                    dti.IsExportAux = sysConfig.sysSet.IsExportAux;
                    dti.ProductVersion = strPrtVer;
                    string key = string.Format("{0}_{1}_{2}", client.SvrIP, chl.DevType, chl.DevID);
                    if (sysConfig.DicDevRemark.ContainsKey(key))
                    {
                        dti.DevRemark = sysConfig.DicDevRemark[key];
                    }

                    listTask.Add(dti);
                }

                downLoadWnd.AddTaskRange(listTask.ToArray());
            }
        }

        /// <summary>
        /// Exports selected channels either through the auto line to an xlsx file (PRIRALOR55 start
        /// mode) or through LgExportWnd with one task per channel.
        /// </summary>
        public static void OnMenuExport(SysConfigParam sysConfig, Client client, List<Channel> listChl, string strDefultFileName = "")
        {
            if (null == client)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuExportOpening(sysConfig, client, listChl))
            {
                return;
            }

            if (sysConfig.sysSet.StartModee == SystemSet.StartMode.PRIRALOR55)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                string fileDirStr = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ExportExcel", "", 1024);
                if (!string.IsNullOrWhiteSpace(fileDirStr) && Directory.Exists(fileDirStr))
                {
                    dlg.InitialDirectory = fileDirStr;
                }
                dlg.Filter = "xlsx|*.xlsx";
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The folder is saved to BTS.ini under DefaultDir/ExportExcel as soon as the
                // dialog is confirmed, even when no auto line is attached and nothing is exported.
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ExportExcel", Path.GetDirectoryName(dlg.FileName));

                if (autoLine != null)
                {
                    AutoLine.FixtureStatus fs = new AutoLine.FixtureStatus();
                    // The fixture number comes from the first channel's device ID, four devices
                    // per fixture: IDs 1–4 give 1 and 5–8 give 2; for example, DevID 6 gives
                    // (6-1)/4+1 = 2.
                    fs.FixtureID = (listChl[0].DevID - 1) / 4 + 1;

                    autoLine.ExportBYDDCIR(fs, listChl, dlg.FileName, false);
                }
            }
            else
            {
                LgExportWnd lgExportWnd = new LgExportWnd();
                List<LgExport.TaskParam> taskList = new List<LgExport.TaskParam>();

                // Every task spans records 1 to int.MaxValue, stored as the strings "1" and
                // "2147483647"; the same bounds go to SetTask.
                int from = 1;
                int to = int.MaxValue;

                foreach (Channel chl in listChl)
                {
                    LgExport.TaskParam param = new LgExport.TaskParam();
                    param.DeviceType = chl.DevType;
                    // The channel key is device_unit_channel, for example "3_1_8";
                    // strDefultFileName is the test name for every task.
                    param.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                    param.TestName = strDefultFileName;
                    param.From = from.ToString();
                    param.To = to.ToString();

                    taskList.Add(param);
                }

                lgExportWnd.SysConfig = sysConfig;
                // The window's own configuration is loaded before the server address and tasks are
                // set, then it opens modally.
                lgExportWnd.WndConfig.Load();
                lgExportWnd.SvrIP = client.SvrIP;
                lgExportWnd.SetTask(taskList, from, to, 1);
                lgExportWnd.IsShowDialog = true;
                lgExportWnd.ShowDialog();
            }
        }

        /// <summary>
        /// 内阻
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="bCurrTest"></param>
        public static void OnMenuDCIR(SysConfigParam sysConfig, Client client, List<Channel> listChl, bool bCurrTest)//内阻
        {
            if (null == client)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuDCIRReportOpening(sysConfig, client, listChl))
            {
                return;
            }

            // The DCIR report gets the selection as it is; bCurrTest is stored on the form as
            // IsCurrTest.
            DCIRReport frm = new DCIRReport(sysConfig);
            frm.ListChl = listChl;
            frm.IsCurrTest = bCurrTest;

            frm.ShowDialog();
        }

        /// <summary>
        /// BCO
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="bCurrTest"></param>
        public static void OnMenuBCO(SysConfigParam sysConfig, Client client, List<Channel> listChl, bool bCurrTest)
        {
            if (null == client)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuBCOReportOpening(sysConfig, client, listChl))
            {
                return;
            }

            BCOReport frm = new BCOReport();

            List<LgExport.TaskParam> taskList = new List<LgExport.TaskParam>();
            // The BCO range starts at 0, unlike the LgExportWnd export above, which starts at 1;
            // the upper bound is int.MaxValue in both.
            int from = 0;
            int to = int.MaxValue;
            foreach (Channel chl in listChl)
            {
                LgExport.TaskParam param = new LgExport.TaskParam();
                param.DeviceType = chl.DevType;
                param.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                param.From = from.ToString();
                param.To = to.ToString();

                taskList.Add(param);
            }

            // The form gets the client and its server address before SetTask receives the task
            // list and bounds.
            frm.client = client;
            frm.SvrIP = client.SvrIP;
            frm.SetTask(taskList, from, to);

            frm.ShowDialog();
        }

        /// <summary>
        /// 过放
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="bCurrTest"></param>
        public static void OnMenuGF(SysConfigParam sysConfig, Client client, List<Channel> listChl, bool bCurrTest)
        {
            // The whole handler runs inside try; any exception, including one from the GF form, is
            // logged with the "MenuItemExport_Click" tag and not rethrown.
            try
            {
                if (null == client)
                {
                    return;
                }
                if (listChl.Count <= 0)
                {
                    return;
                }
                if (!OnMenuGFReportOpening(sysConfig, client, listChl))
                {
                    return;
                }

                GFReport frm = new GFReport(client);
                frm.SysConfig = sysConfig;
                // SetTask receives the selected channels directly, with bCurrTest, rather than
                // LgExport task parameters.
                frm.SetTask(listChl, bCurrTest);

                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 轮询工艺放电
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        public static void OnCyclePauseReport(SysConfigParam sysConfig, Client client, NodeEx currNode, string strProductVer)
        {
            // The gate is the only check in this handler. The report does not use a selection; its
            // channels come from client.LookForAllChls.
            if (!OnMenuCyclePauseReportOpening(sysConfig, client))
            {
                return;
            }

            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = "*.xlsx|*.xlsx";
            string fileDirStr = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "PauseReport", "", 1024);
            if (!string.IsNullOrWhiteSpace(fileDirStr) && Directory.Exists(fileDirStr))
            {
                dialog.InitialDirectory = fileDirStr;
            }
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The chosen folder is saved under DefaultDir/PauseReport before the in-use check, so
            // it is kept even when the export is then refused.
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "PauseReport", Path.GetDirectoryName(dialog.FileName));

            // A target file already held open elsewhere stops the report with a message naming the
            // file.
            if (ValueValidate.IsFileUsed(dialog.FileName))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.fileIsUsed, dialog.FileName));
                return;
            }
            // The report is built from the channels returned for DevType.type.NONE, the chosen
            // file, the product version and settings, then Run is called directly.
            CyclePauseReport cpr = new CyclePauseReport(client.LookForAllChls(DevType.type.NONE), dialog.FileName, strProductVer, sysConfig);
            cpr.Run();
        }


        /// <summary>
        /// 曲线对照
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="bCurrTest"></param>
        public static void OnMenuCurveCompare(SysConfigParam sysConfig, Client client, List<Channel> listChl, bool bCurrTest)
        {
            if (null == client)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuCurveCompareOpening(sysConfig, client, listChl))
            {
                return;
            }

            CurverComper frm = new CurverComper(false);
            frm.SysConfig = sysConfig;
            // For the current test, each channel is rebuilt with only its own server address and
            // coordinates. Otherwise the selected Channel objects are passed as they are, with
            // their TestID.
            if (bCurrTest)
            {
                frm.ListChl = new List<Channel>();
                foreach (Channel chl in listChl)
                {
                    Channel t = new Channel();
                    t.SvrIP = chl.SvrIP;
                    t.DevType = chl.DevType;
                    t.DevID = chl.DevID;
                    t.UnitID = chl.UnitID;
                    t.ChlID = chl.ChlID;

                    frm.ListChl.Add(t);
                }
            }
            else
            {
                frm.ListChl = listChl;
            }
            frm.ShowDialog();
        }
        /// <summary>
        /// Builds one RSS export task per selected channel and opens RssExport modally; bHistory
        /// carries each channel's TestID into its task.
        /// </summary>
        public static void OnMenuRss(SysConfigParam sysConfig, Client client, List<Channel> listChl, string strDefultFileName = "", bool bHistory = false)
        {
            if (null == client)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuRssOpening(sysConfig, client, listChl))
            {
                return;
            }

            RssExport rssExportForm = new RssExport();
            List<LgExport.TaskParam> taskList = new List<LgExport.TaskParam>();

            // As in BCO, the range is 0 to int.MaxValue; the same bounds are passed to SetTask.
            int from = 0;
            int to = int.MaxValue;

            foreach (Channel chl in listChl)
            {
                LgExport.TaskParam param = new LgExport.TaskParam();
                param.DeviceType = chl.DevType;
                param.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                param.TestName = strDefultFileName;
                param.From = from.ToString();
                param.To = to.ToString();
                if (bHistory)
                {
                    param.TestID = chl.TestID;
                }

                taskList.Add(param);
            }

            // The form's settings are loaded before its server address and tasks are set.
            rssExportForm.SysConfig.Load();
            rssExportForm.SvrIP = client.SvrIP;
            rssExportForm.SetTask(taskList, from, to);
            rssExportForm.IsShowDialog = true;
            rssExportForm.ShowDialog();
        }

        /// <summary>
        /// Returns true only when the user confirms the unit dialog, after that change has been
        /// logged; a null client, a refusing gate or a cancel all return false.
        /// </summary>
        public static bool OnMenuSetUnit(SysConfigParam sysConfig, Client client, List<Channel> listChl)
        {
            if (null == client)
            {
                return false;
            }

            if (!OnMenuUnitSetOpening(sysConfig, client, listChl))
            {
                return false;
            }

            UnitSet unitFrm = new UnitSet();
            // The dialog gets sysConfig.SysUnit to edit.
            unitFrm.SysUnit = sysConfig.SysUnit;
            if (unitFrm.ShowDialog() == DialogResult.OK)
            {
                LogAction.WriteLine(LogAction.LogType.BTSSETUNIT, client.UserInfo.UserStr, " ");
                return true;
            }
            return false;
        }

        public static void OnMenuViewLog(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            try
            {
                if (null == client)
                {
                    return;
                }
                if (!OnMenuViewLogOpening(sysConfig, client, listChl))
                {
                    return;
                }

                // The log viewer receives the settings and the same client instance.
                ViewLog vLog = new ViewLog();
                vLog.SysConfig = sysConfig;
                Network.Client newclient1 = client;
                vLog.client = newclient1;
                if (client != null)
                {
                    vLog.CurrSvrIP = client.SvrIP;
                    // When opened on a channel, the viewer preselects it by its display unit and
                    // channel IDs and switches to tab index 1.
                    if (chl != null)
                    {
                        vLog.SetSelChlID(chl.DevType, chl.DevID, (byte)chl.UnitIDDisplay, chl.ChlIDDisplay);
                        vLog.SelectedTabIndex = 1;
                    }
                }
                vLog.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception while opening the log viewer is logged and not rethrown.
                LogFile.LogErr(string.Format("日志查询出错{0}", ex.ToString()));
            }
        }

        public static void OnMenuBarcodeAndPrtCount(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl)
        {
            try
            {
                if (null == client)
                {
                    return;
                }
                if (!OnMenuBarcodeAndPrtCountOpening(sysConfig, client, listChl))
                {
                    return;
                }

                BarcodeAndProtectCount bc = new BarcodeAndProtectCount();
                bc.CurrSvrIP = client.SvrIP;
                if (chl != null)
                {
                    // Unlike the log viewer, this form preselects the channel by its raw UnitID
                    // and ChlID, not the display IDs.
                    bc.SetSelChlID(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                }
                bc.ShowDialog();
            }
            catch (Exception ex)
            {
                // Exceptions here are also logged and not rethrown.
                LogFile.LogErr(string.Format("条码统计和保护统计查询出错{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Opens one channel's data. It queues a download that opens when finished, or an ndax
        /// task, or, on a local server, hands the selection to ViewDataBTSDAEx.
        /// </summary>
        public static void OnMenuViewData(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl, DownLoadWnd downLoadWnd, string strPrtVer)
        {
            if (null == client)
            {
                return;
            }
            if (!OnMenuViewDataOpening(sysConfig, client, listChl))
            {
                return;
            }

            if (null == chl)
            {
                return;
            }
            // TestID is reset to 0 on the caller's Channel object itself before any task is built
            // from it.
            chl.TestID = 0;
            client.SendFlushDf(chl.DevType, chl.DevID);
            bool bUseNdax = false;
            // This mirrors the choice in OnMenuSaveAs without the Excel branch. At or above WF, a
            // remote server without AllowDownloadNdc ends the handler right here, before the
            // download window is shown.
            if (listChl[0].DevType >= DevType.type.WF)
            {
                bUseNdax = true;
                if (client.SvrIP != "127.0.0.1" && !client.AllowDownloadNdc)
                {
                    return;
                }
            }
            else if (sysConfig.sysSet.UseBTSDAEx)
            {
                if (client.SvrIP == "127.0.0.1" || client.AllowDownloadNdc)
                {
                    bUseNdax = true;
                }
            }

            if (bUseNdax)
            {
                // A local server skips the download window and views the data through
                // ViewDataBTSDAEx with the whole selection.
                if (client.SvrIP == "127.0.0.1")
                {
                    ViewDataBTSDAEx(sysConfig, client, listChl, downLoadWnd, strPrtVer);
                    return;
                }

                // A remote ndax view queues a task for chl only, with empty folder and name and
                // the Rec_Aux export type.
                downLoadWnd.AddSaveAsNdaxTask(chl, "", "", false, true, SystemDA.ExportType.Rec_Aux);
                ShowDownloadWnd(downLoadWnd);
                return;
            }

            DownloadTaskItem dti = new DownloadTaskItem();

            dti.ProductVersion = strPrtVer;
            dti.SvrIP = client.SvrIP;
            dti.DeviceType = chl.DevType;
            dti.DevID = chl.DevID;
            dti.UnitID = chl.UnitID;
            dti.ChlID = chl.ChlID;
            // The task opens the file when it finishes and carries no target folder or custom
            // name.
            dti.OpenWhenFinished = true;
            string key = string.Format("{0}_{1}_{2}", client.SvrIP, chl.DevType, chl.DevID);
            // The device remark is added only outside the auto-line start modes; the key format is
            // the same as in OnMenuSaveAs.
            if (!SystemSet.IsAutoLineStartMode(sysConfig.sysSet.StartModee)
                && sysConfig.DicDevRemark.ContainsKey(key))
            {
                dti.DevRemark = sysConfig.DicDevRemark[key];
            }
            downLoadWnd.AddTask(dti);
            ShowDownloadWnd(downLoadWnd);
        }

        /// <summary>
        /// Same restore and activate steps as the inline blocks in the save-as handlers, plus Focus
        /// in both branches.
        /// </summary>
        private static void ShowDownloadWnd(DownLoadWnd downLoadWnd)
        {
            if (downLoadWnd.Visible)
            {
                if (downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    downLoadWnd.WindowState = FormWindowState.Normal;
                }
                downLoadWnd.Activate();
                downLoadWnd.Focus();
            }
            else
            {
                downLoadWnd.Show();
                if (downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    downLoadWnd.WindowState = FormWindowState.Normal;
                }
                downLoadWnd.Focus();
            }
        }
    }
}
