/*
 * Starts a step program on one device's barcoded channels after each barcode is checked against a
 * remote HTTP service. Pressing start saves the operator fields into config and posts every
 * channel barcode to the configured group-test URL, recording each verdict in _listBarCodeContent.
 * It then validates the form and that list, and for every eligible channel loads the step XML,
 * assigns a formation name, attaches backup settings and sends the start through the network
 * client. A loader started from MBStartUpWnd_Shown checks the step directory on a background
 * thread and fills the path boxes from DebugTest.ini. Paths and per-unit formation counters
 * persist in CTE.ini, section BTS.
 */
using AutoLine;
using Common;
using Common.FunctionalFormula;
using CommonCtrl;
using Merry_BurninIn;
using Newtonsoft.Json;
using Steps;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace BTS.RigthMenuView.StepEditAndView
{
    public class HWMBStartUpWnd : Form
    {
        /// <summary>
        /// Channels walked by both the barcode upload and the start loop; the caller must assign it
        /// before start is pressed.
        /// </summary>
        public List<Channel> listChl;
        private Network.Client _client;
        /// <summary>
        /// Device whose DevID, DeviceType, RealDevType and ListChl drive the device-ID check, the
        /// whole-parameter merge and the step-count limit.
        /// </summary>
        private NodeEx _node;
        /// <summary>
        /// Holds the operator fields, CTE interface URLs, debug and logging flags and the backup
        /// share path; SetConfig reads it on Load, so it must be set before the form loads.
        /// </summary>
        public AutoLineSysConfig config;
        List<SortingContent> _listSortingContent = new List<SortingContent>();
        /// <summary>
        /// Filled by CTEUploadGroupTestValue with one entry per channel that has a barcode, with
        /// ChannelValidity holding the service verdict; entries are appended on every press of
        /// start. startJudge, JudgeBarcodeOK and the start loop all read it.
        /// </summary>
        List<BarCodeContent> _listBarCodeContent = new List<BarCodeContent>();
        private string _barcode = string.Empty;
        /// <summary>
        /// Supplies DefaultFormPath, ByteCodePath, HideCtrlStepID and the sysSet merged into loaded
        /// steps.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// Set by GetStepInFolder and read by SendStartStep as the subfolder for the local step
        /// copy, so a step must be loaded before it is sent.
        /// </summary>
        private string _formationName = "";

        private System.ComponentModel.IContainer components = null;
        private CommonCtrl.LimitTextBox txtstepFileName;
        private System.Windows.Forms.Label lblstepFileName;
        private System.Windows.Forms.Label lblstepFileDir;
        private CommonCtrl.LimitTextBox txtstepFileDir;
        private System.Windows.Forms.Button btnstepRootDir;
        private System.Windows.Forms.Button btnMBStartUp;
        private System.Windows.Forms.Label lblEmployeeNumber;
        private CommonCtrl.LimitTextBox txtEmployeeNumber;
        private System.Windows.Forms.Label lblpassword;
        private CommonCtrl.LimitTextBox txtpassword;
        private System.Windows.Forms.Label lbldeviceCode;
        private CommonCtrl.LimitTextBox txtdevicecode;
        private System.Windows.Forms.CheckBox checkBoxShowPwd;
        private CommonCtrl.LoadProgressBar loadpbloadint;
        private System.Windows.Forms.Button btnAutoLineCodeWndOK;
        private System.Windows.Forms.Button btnAutoLineCodeWndCancel;

        public string Barrtycode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        public Network.Client Client
        {
            get { return _client; }
            set { _client = value; }
        }

        public NodeEx Node
        {
            get { return _node; }
            set { _node = value; }
        }
        /// <summary>
        /// File name passed to AutoLineSysConfig.SaveConfig whenever GetConfig persists the
        /// operator fields.
        /// </summary>
        public string configFileName = "CTE";
        public HWMBStartUpWnd()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            // Must run after InitializeComponent, because it writes into controls that the
            // designer code creates.
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed label and title texts with localized resource strings.
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.MBStartUp;

            btnMBStartUp.Text = Common.Resource.Resource.MBStartUp;
            lblstepFileDir.Text = Common.Resource.Resource.stepFileDir + ":";
            lblstepFileName.Text = Common.Resource.Resource.stepFileName + ":";
            lblEmployeeNumber.Text = Common.Resource.Resource.userCode + ":";
            lblpassword.Text = Common.Resource.Resource.password + ":";
            lbldeviceCode.Text = Common.Resource.Resource.deviceCode + ":";
        }
        /// <summary>
        /// Restores the last step paths from CTE.ini, then copies operator code, password and
        /// device code from config into the text boxes.
        /// </summary>
        private void MBStartUpWnd_Load(object sender, EventArgs e)
        {
            ShowStepFileDir();
            SetConfig();
        }
        private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowPwd.Checked)
            {
                // A PasswordChar of '\0' shows the text unmasked; '*' masks it again.
                txtpassword.PasswordChar = '\0';
            }
            else
            {
                txtpassword.PasswordChar = '*';
            }
        }

        /// <summary>
        /// Saves the operator fields without starting anything; Close then raises FormClosing,
        /// which also writes the step paths to CTE.ini.
        /// </summary>
        private void btnAutoLineCodeWndOK_Click(object sender, EventArgs e)
        {
            GetConfig();
            Close();
        }

        private void btnAutoLineCodeWndCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnMBStartUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Saved first, because the upload below reads userCode and deviceCode from config
                // rather than from the text boxes.
                GetConfig();
                // Returns false only when the upload loop throws; a barcode the service rejects
                // just becomes an entry with ChannelValidity false.
                if (!CTEUploadGroupTestValue())
                {
                    return;
                }
                if (!startJudge()) { return; }
                if (!JudgeBarcodeOK()) { return; }
                List<BarcodeDefine> barcodeList = new List<BarcodeDefine>();

                // A channel is skipped when it has no barcode, when its main or auxiliary link is
                // offline, or when WorkType.AllowStart refuses its current work type.
                for (int i = 0; i < listChl.Count; i++)
                {
                    Channel chl = listChl[i];
                    if (string.IsNullOrWhiteSpace(chl.Barcode))
                        continue;
                    if (!chl.IsOnline || !chl.IsAuxOnline || !WorkType.AllowStart(chl.WorkTypee))
                        continue;

                    // Finds this channel's upload entry by device, unit and channel number,
                    // compared as integers because BarCodeContent stores them as strings; only
                    // entries the service accepted and that carry a barcode match.
                    IEnumerable<BarCodeContent> b1 = _listBarCodeContent.Where(f =>
                            Convert.ToInt32(f.DevNumbel) == Convert.ToInt32(chl.DevID) &&
                            Convert.ToInt32(f.Unit) == Convert.ToInt32(chl.UnitID) &&
                            Convert.ToInt32(f.chl) == Convert.ToInt32(chl.ChlID) &&
                            f.ChannelValidity == true && !string.IsNullOrWhiteSpace(f.Barcode));

                    // The list is rebuilt per channel, so each send carries at most this channel's
                    // barcode. With no accepted entry it stays empty, and SendStartStep then saves
                    // the local copy but its grouping loop issues no start request.
                    barcodeList.Clear();
                    if (b1.Count() > 0)
                    {
                        BarcodeDefine barcode = new BarcodeDefine();
                        barcode.Barcode = b1.ToList()[0].Barcode;
                        barcode.DevID = chl.DevID;
                        barcode.DevType = (byte)chl.DevType;
                        barcode.UnitID = chl.UnitID;
                        barcode.ChlID = chl.ChlID;
                        barcodeList.Add(barcode);
                    }
                    // UnitID is passed as the nChl argument, so the formation name and its counter
                    // in CTE.ini are kept per unit, and each call advances that counter.
                    Step stepData = GetStepInFolder(txtstepFileDir.Text, chl.UnitID);
                    if (stepData == null)
                    {
                        return;
                    }
                    // More than 255 steps is refused as soon as any channel of the node has a
                    // DevType value below 25; the return abandons the remaining channels and
                    // leaves the window open.
                    if (stepData.ListStep.Count > 255)
                    {
                        foreach (Channel tchl in _node.ListChl)
                        {
                            if ((byte)tchl.DevType < 25)
                            {
                                MessageBox.Show(Common.Resource.Resource.stepCount255);
                                return;
                            }
                        }
                    }
                    SendStartStep(stepData, barcodeList);
                    // Five-second pause between channels on the UI thread; with four eligible
                    // channels the window stays busy for about 20 seconds.
                    Thread.Sleep(5000);
                }

                // Reached only when every channel was processed; each early return above keeps the
                // window open.
                Close();
            }
            catch (Exception ecp) 
            {
                MessageBox.Show(ecp.Message);
                Common.LogFile.LogErr(string.Format("MB btnMBStartUp_Click Exception:{0}", ecp.ToString())); 
            }
        }

        /// <summary>
        /// Sends one loaded step to the device and returns false, after showing an error, when the
        /// client is missing or disconnected, when SimFile.LoadSimFile returns a non-empty error
        /// text, or when CheckZwjVer lists step types the device cannot run. A copy of the step is
        /// saved under DefaultFormPath plus the current formation name. Barcodes are then grouped
        /// by DevUid, and one start request goes out per group.
        /// </summary>
        private bool SendStartStep(Step stepData, List<BarcodeDefine> listBarcode)
        {
            if ((_client == null) || (!_client.Connected))
            {
                MessageBox.Show(Common.Resource.Resource.StartupTestFailedServerOffline, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            List<Channel> chls = _node.ListChl;
            String rst = Steps.SimFile.LoadSimFile(stepData);
            if (rst != "")
            {
                MessageBox.Show(rst, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            Device device = _client.LookForDev(_node.DeviceType, _node.DevID);
            // Each tuple in the result describes a step that the device found by LookForDev does
            // not support; any entry blocks the start.
            List<Tuple<int, StepType.type, SysStepLimit.type>> listZwjTypeNotSurport = stepData.CheckZwjVer(device);
            if (listZwjTypeNotSurport.Count > 0)
            {
                MessageBox.Show(stepData.GetCheckZwjVerStr(listZwjTypeNotSurport, _client.AllowZwjFunc), Common.Resource.Resource.error);
                return false;
            }
            // Joined by plain concatenation: DefaultFormPath "D:\Form\" and formation
            // "PC2-<date>-5" give "D:\Form\PC2-<date>-5".
            string saveStepPath = _sysConfig.sysSet.DefaultFormPath + _formationName;
            DirectoryInfo StepDir = new DirectoryInfo(saveStepPath);
            StepDir.Create();
            // A failed local save is only logged; the start still goes ahead.
            if (Common.XmlStep.SaveStepFile(saveStepPath + @"\" + stepData.StepFileName, stepData, MainFrame.Title, MainFrame.StepFileVersion, Util.GetStartStepMask(MainFrame.PowerType, MainFrame.StepFileVersion)) == false)
            {
                LogFile.LogErr(Common.Resource.Resource.MBStartBackUPError);
            }
            IEnumerable<IGrouping<uint, BarcodeDefine>> group = from table in listBarcode
                                                                group table by table.DevUid into newtable
                                                                select newtable;
            foreach (IGrouping<uint, BarcodeDefine> g in group)
            {
                // GlobalPrt is reloaded before each send, so each device group receives the
                // current global protection settings.
                stepData.GlobalPrt = SysGlobalPrt.Load();
                List<BarcodeDefine> a = g.ToList();
                // DevType and DevID for the request come from the first barcode of the group.
                _client.SendStartStep((DevType.type)a[0].DevType, a[0].DevID, stepData, a, null, null);
                LogAction.WriteLine(LogAction.LogType.LOG_START, _client.UserInfo.UserStr, " ", a);
            }
            return true;
        }

        /// <summary>
        /// Walks the upload entries in list order. Any entry whose device number differs from the
        /// node's DevID, if met before an accepted entry, aborts with a message; the walk stops at
        /// the first accepted entry. Example: for node 3, entries [dev 3 rejected, dev 3 accepted,
        /// dev 5] return true, because the loop breaks before dev 5. Returns false with a message
        /// when no accepted entry is reached, and on any exception.
        /// </summary>
        private bool JudgeBarcodeOK()
        {
            try
            {
                bool resultBool = false;
                foreach (BarCodeContent BarContent in _listBarCodeContent)
                {
                    if (Convert.ToInt32(BarContent.DevNumbel) != Convert.ToInt32(_node.DevID))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource2.barcodeFIleDevInconsistent, BarContent.DevNumbel, _node.DevID),
                            Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (BarContent.ChannelValidity == true)
                    {
                        resultBool = true;
                        break;
                    }
                }
                if(!resultBool)
                {
                    MessageBox.Show(Common.Resource.Resource.NoBarEffective, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ecp)
            {
                MessageBox.Show(Common.Resource.Resource.CheckBarcodeEffectivenessException + ":" + ecp.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogFile.LogErr(Common.Resource.Resource.CheckBarcodeEffectivenessException+":" + ecp.ToString());
                    return false;
            }
        }
        /// <summary>
        /// Checks, in order, that barcodes were collected and that the step path, operator code,
        /// password and device code are filled in; the first gap shows its message and returns
        /// false.
        /// </summary>
        private bool startJudge()
        {
            if(_listBarCodeContent.Count <1 )
            {
                MessageBox.Show(Common.Resource.Resource.barcode +" "+ Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtstepFileDir.Text))
            {
                MessageBox.Show(Common.Resource.Resource.stepFileName + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtEmployeeNumber.Text))
            {
                MessageBox.Show(Common.Resource.Resource.EmployeeNumber + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtpassword.Text))
            {
                MessageBox.Show(Common.Resource.Resource.password + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtdevicecode.Text))
            {
                MessageBox.Show(Common.Resource.Resource.deviceCode + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// A save dialog is used to pick the .xml path, so the chosen file does not have to exist.
        /// The full path goes into the directory box and the bare name into the name box.
        /// </summary>
        private void btnstepRootDir_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDiaglog = new SaveFileDialog();
            fileDiaglog.Filter = @"*.xml | *.xml";
            if (DialogResult.OK != fileDiaglog.ShowDialog())
                return;
            txtstepFileDir.Text = fileDiaglog.FileName;
            txtstepFileName.Text = Path.GetFileName(fileDiaglog.FileName);
        }

        /// <summary>
        /// Returns null, after showing a message, unless strDir ends in ".xml" in any case; a path
        /// shorter than four characters throws inside Substring and ends in the catch, also
        /// returning null. It loads the file through XmlStep using ByteCodePath and gives the step
        /// a fresh formation name as TestName, the file name, and the operator code as Remark. It
        /// then attaches backup settings that point into the share path.
        /// </summary>
        private Step GetStepInFolder(string strDir,int nChl)
        {
            try
            {
                string strStepFileDir = string.Empty;
                if (strDir.Substring(strDir.Length - 4, 4).ToLower() == ".xml")
                {
                    strStepFileDir = strDir;
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.FailedGetStepNotExist, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                XmlStep xmlStep = new XmlStep();
                Step stepData = xmlStep.LoadFile(strStepFileDir, _sysConfig.sysSet.ByteCodePath);
                if (stepData == null)
                {
                    // XmlStep.ErrCode carries the loader's failure reason into the message.
                    MessageBox.Show(string.Format(Common.Resource.Resource1.IFactory1Send25 + ":" + XmlStep.ErrCode, strStepFileDir), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                string StepFileName = Path.GetFileName(strStepFileDir);
                string formationName = GetFormationName(nChl);
                // Stored for SendStartStep, which files the local copy under this name.
                _formationName = formationName;
                stepData.TestName = formationName;
                stepData.StepFileName = StepFileName;
                stepData.Remark = txtEmployeeNumber.Text;

                if (_node != null)
                {
                    // The whole-parameter merge applies when DeviceType is below 27, or when it is
                    // 255 and RealDevType is below 27.
                    if ((byte)_node.DeviceType < 27 || ((byte)_node.DeviceType == 255) && ((byte)_node.RealDevType < 27))
                    {
                        stepData.MergeWholePrt(SysConfig.sysSet);
                    }
                }

                BackupParam backupParams = new BackupParam();
                backupParams.BackupTypee = BackupParam.BackupType.NEXT_STEP_AFTER_BACKUP_SUCCESS;
                backupParams.SvrIP = _client.SvrIP;
                // Backups go to BackupSharePath\DevID\formationName, e.g.
                // "\\srv\bk\3\PC2-<date>-5", with files named by channel number and a timestamp
                // added on repeats.
                string backupDir = string.Format(@"{0}\{1}\{2}", config.BackupSharePath, _node.DevID, formationName);
                backupParams.BackupDir = backupDir;
                backupParams.FileNameTypee = BackupParam.FileNameType.CHANNEL_NMMBER;
                backupParams.AddTimeWhenRepeat = true;
                backupParams.BackupTypee = BackupParam.BackupType.TOP_COPY;
                backupParams.FileTypee = BackupParam.FileType.XML;
                stepData.BackupParam = backupParams;
                return stepData;
            }
            catch(Exception ecp)
            {
                MessageBox.Show(Common.Resource.Resource.GetStepDataException + ":"+ecp.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogFile.LogErr(Common.Resource.Resource.GetStepDataException + ":" + ecp.ToString());
                    return null;
            }
            
        }

        /// <summary>
        /// Builds "&lt;AtlName&gt;&lt;nChl&gt;-&lt;date&gt;-&lt;count&gt;", where date is two-digit
        /// year since 2000 followed by zero-padded month and day. The stored name for this unit is
        /// split on '-'. When its second part equals today's date, count is the third part plus
        /// one; otherwise count is 1. Example: stored "PC2-&lt;today&gt;-4" gives
        /// "PC2-&lt;today&gt;-5". A third part that is not a number throws in Convert.ToInt32,
        /// which GetStepInFolder catches. The new name and the current time are written back, so
        /// every call advances the counter.
        /// </summary>
        private string GetFormationName(int nChl)
        {
            int icount = 1;
            string date = string.Format("{0}{1:00}{2:00}", DateTime.Now.Year - 2000, DateTime.Now.Month, DateTime.Now.Day);
            string strLastFormationName = ReadIniStr(string.Format($"FormationName{nChl}"), "");
            if (!string.IsNullOrWhiteSpace(strLastFormationName))
            {
                string[] arrString = strLastFormationName.Split('-');
                if ((arrString.Length >= 3) && (arrString[1] == date))
                {
                    icount = Convert.ToInt32(arrString[2]) + 1;
                }
            }
            strLastFormationName = string.Format("{0}{1}-{2}-{3}", ComputerName.GetAtlName(false), nChl, date, icount);
            WriteIni(string.Format($"FormationName{nChl}"), strLastFormationName);
            WriteIni(string.Format($"LastStartTime{nChl}"), DateTime.Now.ToString());
            return strLastFormationName;
        }

        private bool JudgeStepNum(string strFileName, string strFilePath, ref string strStepNum)
        {
            int nStepFileNameNum = 0;
            int nStepNum = 0;
            nStepFileNameNum = int.Parse(strFileName.Substring(0, strFileName.Length - 4).Split('-')[2]);
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(strFilePath);
                XmlNode xn = xmlDoc.SelectSingleNode("/root/config/Step_Info");
                if (xn != null)
                {
                    if (SysConfig.sysSet.HideCtrlStepID == true)
                    {
                        int nTemp = 0;
                        foreach (XmlNode childnode in xn)
                        {
                            if ((int.Parse((childnode as XmlElement).Attributes["Step_Type"].Value)) != (int)StepType.type.CONFIG_STEPTYPE)
                            {
                                nTemp++;
                            }
                        }
                        nStepNum = nTemp;
                    }
                    else
                    {
                        string stepNumString = xn.Attributes["Num"].Value;
                        if (!string.IsNullOrWhiteSpace(stepNumString))
                        {
                            nStepNum = int.Parse(stepNumString);
                        }
                    }
                }
            }
            catch (Exception ecp)
            {
                LogFile.LogErr(string.Format(Common.Resource.Resource2.OpenStepFileError, strFilePath, ecp.ToString()));
                return false;
            }
            strStepNum = string.Format(Common.Resource.Resource2.stepsFileNameAndActualNumberSteps, nStepFileNameNum, nStepNum - 1);
            if (nStepFileNameNum == (nStepNum - 1))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

           /// <summary>
           /// Fills both path boxes from CTE.ini; a missing key leaves a box empty.
           /// </summary>
           private void ShowStepFileDir()
        {
            string StepFileDir = ReadIniStr("stepFileDir", "");
            string StepFileName = ReadIniStr("stepFileName", "");
            txtstepFileDir.Text = StepFileDir;
            txtstepFileName.Text = StepFileName;
        }

        /// <summary>
        /// Called from FormClosing, so the paths in the boxes at close time, including any set by
        /// the loader, are restored next time.
        /// </summary>
        private void WritestepFileDir()
        {
            WriteIni("stepFileDir", txtstepFileDir.Text);
            WriteIni("stepFileName", txtstepFileName.Text);
        }

        private void SetConfig()
        {
            txtEmployeeNumber.Text = config.userCode;
            txtpassword.Text = config.password;
            txtdevicecode.Text = config.deviceCode;
        }

        /// <summary>
        /// Copies the three operator fields into config and saves config to the configFileName file
        /// right away, so the upload and later sessions see them.
        /// </summary>
        private void GetConfig()
        {
            config.userCode = txtEmployeeNumber.Text;
            config.password = txtpassword.Text;
            config.deviceCode = txtdevicecode.Text;
            AutoLineSysConfig.SaveConfig(config, configFileName);
        }
        private void MBStartUpWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            WritestepFileDir();
        }

        /// <summary>
        /// All keys live in CTE.ini under the config directory, section BTS.
        /// </summary>
        public void WriteIni(string strKey, string strValue)
        {
            Common.IniFile.Write(Common.BTS.ConfigDir() + "\\CTE.ini", "BTS", strKey, strValue);
        }
        /// <summary>
        /// Values are read with a 1024-character buffer and fall back to strDefault when the key is
        /// absent.
        /// </summary>
        private string ReadIniStr(string strKey, string strDefault)
        {
            return Common.IniFile.Read(Common.BTS.ConfigDir() + "\\CTE.ini", "BTS", strKey, strDefault, 1024);
        }

        /// <summary>
        /// Shows the progress overlay and disables start, then runs LoadingInformation on a
        /// background thread, so the thread does not keep the process alive after the UI exits.
        /// </summary>
        private void MBStartUpWnd_Shown(object sender, EventArgs e)
        {
            try
            {
                CrossThreadAccess.ControlInvoke(this, () =>
                {
                    loadpbloadint.Visible = true;
                    btnMBStartUp.Enabled = false;
                });
                _LoadingThread = new Thread(LoadingInformation);
                _LoadingThread.IsBackground = true;
                _LoadingThread.Start();
            }
            catch (Exception ecp)
            {
                LogFile.LogErr("MBStartUpWnd_Shown Exception:" + ecp.ToString());
            }
        }
        private Thread _LoadingThread;
        /// <summary>
        /// Raised by the progress control; it aborts the loader while that thread is still running.
        /// </summary>
        private void loadProgressBar1_CustomUnload(object sender, EventArgs e)
        {
            if (_LoadingThread != null && _LoadingThread.IsAlive)
                _LoadingThread.Abort();
        }
        /// <summary>
        /// Runs the loading work through delegate BeginInvoke and blocks on EndInvoke. The loader
        /// thread therefore waits for the work, and any exception thrown in it is raised again
        /// here. ThreadAbortException from the unload handler is swallowed. The finally block
        /// always hides the overlay and re-enables start on the UI thread.
        /// </summary>
        private void LoadingInformation()
        {
            try
            {
                Action loadingAction = () =>
                {

                    // The path in DebugTest.ini is read only after the current step directory
                    // passes GetStepFileInfo.
                    if (!GetStepFileInfo())
                    {
                        return;
                    }

                    GetStepFileAndSortingFile();
                };

                IAsyncResult loadingResult = loadingAction.BeginInvoke(null, null);
                loadingAction.EndInvoke(loadingResult);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ec)
            {
                LogFile.LogErr("MB LoadingInformation Exception:" + ec.ToString());
                MessageBox.Show(ec.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                CrossThreadAccess.ControlInvoke(this, () =>
                {
                    loadpbloadint.Visible = false;
                    btnMBStartUp.Enabled = true;
                });
            }
        }

        /// <summary>
        /// When DebugTest.ini exists beside the executable, the step path is read from its MB
        /// section, key strStepFileDir. Otherwise the path stays empty. An empty path throws, and
        /// every failure is logged and shown, returning false.
        /// </summary>
        private bool GetStepFileAndSortingFile()
        {
            try
            {
                string strStepFileDir = "";
                try
                {
                    string strFileName = System.Windows.Forms.Application.StartupPath + @"\DebugTest.ini";
                    if (File.Exists(strFileName))
                    {
                        strStepFileDir = IniFile.Read(strFileName, "MB", "strStepFileDir", "", 1024);
                    }
                    else
                    {
                        BurninIn burninIn = new BurninIn();
                    }
                }
                catch (Exception ec)
                {
                    throw new Exception(Common.Resource.Resource.BurninInException2 + ":" + ec.Message);
                }
                if (string.IsNullOrWhiteSpace(strStepFileDir))
                {
                    throw new Exception(Common.Resource.Resource.BurninInGetStepFileDirAir);
                }
                CrossThreadAccess.ControlInvoke(this, () =>
                {
                    txtstepFileDir.Text = strStepFileDir;
                    // The name box gets the text after the last backslash; with no backslash,
                    // LastIndexOf gives -1 and the whole string is used.
                    txtstepFileName.Text = strStepFileDir.Substring(strStepFileDir.LastIndexOf(@"\") + 1);
                });

                return true;
            }
            catch (Exception ec)
            {
                LogFile.LogErr("GetStepFileAndSortingFile Exception:" + ec.ToString());
                MessageBox.Show("GetStepFileAndSortingFile Exception:" + ec.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Treats the directory box as a folder. It fails, with a logged and shown message, when
        /// the box is empty, when the folder does not exist, or when the folder holds no *.xml
        /// file.
        /// </summary>
        private bool GetStepFileInfo()
        {
            try
            {
                LogFile.LogHit("GetStepFileInfo 开始获取工步文件相关信息");
                if (string.IsNullOrWhiteSpace(txtstepFileDir.Text))
                {
                    throw new Exception(Common.Resource.Resource.AutoLoadStepDirAir);
                }
                DirectoryInfo dirInfo = new DirectoryInfo(txtstepFileDir.Text);
                if (!dirInfo.Exists)
                {
                    throw new Exception(Common.Resource.Resource.barStepDirNoPresence);
                }
                IEnumerable<FileInfo> fileEnumer = dirInfo.GetFiles("*.xml");//筛选指定工步xml
                int xmlFileCount = 0;
                foreach (FileInfo fileInfo1 in fileEnumer)
                {
                    xmlFileCount++;
                }
                if (xmlFileCount == 0)
                {
                    throw new Exception(Common.Resource.Resource.barStepdirNoxml);
                }
                LogFile.LogHit("GetStepFileInfo 完成获取工步文件相关信息");
                return true;
            }
            catch (Exception ec)
            {
                LogFile.LogErr("GetStepFileInfo 获取工步文件相关信息异常:" + ec.ToString());
                MessageBox.Show(ec.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }

        /// <summary>
        /// A single GroupTestValue is reused and overwritten for each channel that has a barcode;
        /// online state is not checked here. Each such channel is posted and appended to
        /// _listBarCodeContent with the verdict in ChannelValidity. For example, three barcoded
        /// channels of which the service rejects one add three entries, one marked invalid.
        /// </summary>
        private bool CTEUploadGroupTestValue()
        {
            try
            {
                GroupTestValue groupTestValue = new GroupTestValue();
                foreach (Channel chl in listChl)
                {
                    if (!string.IsNullOrWhiteSpace(chl.Barcode))
                    {
                        groupTestValue.productSn = chl.Barcode;
                        groupTestValue.userCode = config.userCode;
                        groupTestValue.deviceCode = config.deviceCode;
                        BarCodeContent b1 = new BarCodeContent();
                        b1.DevNumbel = chl.DevID.ToString();
                        b1.Unit = chl.UnitID.ToString();
                        b1.chl = chl.ChlID.ToString();
                        b1.Barcode = chl.Barcode;
                        if (!CTEUploadGroupTestToBIS(groupTestValue))
                        {
                            b1.ChannelValidity = false;
                        }
                        else
                        {
                            b1.ChannelValidity = true;
                        }
                        _listBarCodeContent.Add(b1);
                    }
                }
                return true;
            }
            catch (Exception ecp)
            {
                LogFile.LogErr("CTEUploadGroupTestValue()"+ecp.ToString());
                return false;
            }
        }

        /// <summary>
        /// Posts the serialized value to the CTEGroupTest address in config, timed by FuncTime with
        /// a 5000 threshold. In DebugMode a fixed reply with result TRUE is used instead. Only a
        /// result of exactly "FAIL" counts as rejection; any other value is accepted. An empty
        /// reply deserializes to null, so reading result throws, and the catch returns false.
        /// </summary>
        private bool CTEUploadGroupTestToBIS(GroupTestValue groupTestValue)
        {
            try
            {
                string bodyStr = JsonConvert.SerializeObject(groupTestValue);
                string resultStr = string.Empty;
                string url = config.CTEInterfaceAddress[MiniCellConfig.CTEDevRemark.CTEGroupTest];
                if (config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("调用接口GroupTestValue() 参数为{0}", bodyStr));
                }
                if (config.DebugMode)
                {
                    resultStr = "{\"result\":\"TRUE\",\"MESSAGE\":\"OK\"}";
                }
                else
                {
                    using (FuncTime func = new FuncTime("HttpPostToJsWeb", 5000, true))
                    {
                        resultStr = HttpPostToJsWeb(url, bodyStr);
                    }
                }
                ResultValue result = new ResultValue();
                result = JsonConvert.DeserializeObject<ResultValue>(resultStr);
                if (config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("接口GroupTestValue() 返回值为{0}", resultStr));
                }
                if (result.result == "FAIL")
                {
                    LogFile.LogErr(string.Format("result:{0},message:{1}", result.result, result.msg));
                    return false;
                }
                return true;
            }
            catch (Exception ecp)
            {
                LogFile.LogErr("ExportDataToBIS()" + ecp.ToString());
                return false;
            }
        }

        /// <summary>
        /// Posts body as JSON and returns the whole response text. The body bytes come from
        /// Encoding.Default, and ContentLength counts those bytes, not characters. Any exception is
        /// logged and yields an empty string.
        /// </summary>
        private string HttpPostToJsWeb(string url, string body)
        {
            try
            {
                lock (new Object())
                {
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpWebRequest.Method = "Post";
                    httpWebRequest.ContentType = "application/json";
                    byte[] bs = Encoding.Default.GetBytes(body);
                    httpWebRequest.ContentLength = bs.Length;
                    Stream reqStream = httpWebRequest.GetRequestStream();
                    reqStream.Write(bs, 0, bs.Length);
                    reqStream.Close();
                    using (StreamReader sr = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ecp)
            {
                LogFile.LogErr("上传报警信息日志码给JSWeb异常：" + ecp.Message);
                return "";
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Besides placing the controls, it wires the Click, CheckedChanged,
        /// CustomUnload, FormClosing and Load handlers used above, starts the password box masked
        /// with '*', and makes both path boxes read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HWMBStartUpWnd));
            this.lblstepFileName = new System.Windows.Forms.Label();
            this.lblstepFileDir = new System.Windows.Forms.Label();
            this.btnstepRootDir = new System.Windows.Forms.Button();
            this.btnMBStartUp = new System.Windows.Forms.Button();
            this.lblEmployeeNumber = new System.Windows.Forms.Label();
            this.lblpassword = new System.Windows.Forms.Label();
            this.lbldeviceCode = new System.Windows.Forms.Label();
            this.txtdevicecode = new CommonCtrl.LimitTextBox();
            this.txtpassword = new CommonCtrl.LimitTextBox();
            this.txtEmployeeNumber = new CommonCtrl.LimitTextBox();
            this.txtstepFileName = new CommonCtrl.LimitTextBox();
            this.txtstepFileDir = new CommonCtrl.LimitTextBox();
            this.checkBoxShowPwd = new System.Windows.Forms.CheckBox();
            this.loadpbloadint = new CommonCtrl.LoadProgressBar();
            this.btnAutoLineCodeWndOK = new System.Windows.Forms.Button();
            this.btnAutoLineCodeWndCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblstepFileName
            // 
            this.lblstepFileName.AutoSize = true;
            this.lblstepFileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblstepFileName.Location = new System.Drawing.Point(20, 65);
            this.lblstepFileName.Name = "lblstepFileName";
            this.lblstepFileName.Size = new System.Drawing.Size(71, 12);
            this.lblstepFileName.TabIndex = 91;
            this.lblstepFileName.Text = "工步文件名:";
            // 
            // lblstepFileDir
            // 
            this.lblstepFileDir.AutoSize = true;
            this.lblstepFileDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblstepFileDir.Location = new System.Drawing.Point(20, 39);
            this.lblstepFileDir.Name = "lblstepFileDir";
            this.lblstepFileDir.Size = new System.Drawing.Size(83, 12);
            this.lblstepFileDir.TabIndex = 89;
            this.lblstepFileDir.Text = "工步文件来源:";
            // 
            // btnstepRootDir
            // 
            this.btnstepRootDir.Location = new System.Drawing.Point(504, 36);
            this.btnstepRootDir.Name = "btnstepRootDir";
            this.btnstepRootDir.Size = new System.Drawing.Size(24, 23);
            this.btnstepRootDir.TabIndex = 93;
            this.btnstepRootDir.Text = "…";
            this.btnstepRootDir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnstepRootDir.UseVisualStyleBackColor = true;
            this.btnstepRootDir.Click += new System.EventHandler(this.btnstepRootDir_Click);
            // 
            // btnMBStartUp
            // 
            this.btnMBStartUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMBStartUp.Font = new System.Drawing.Font("宋体", 9F);
            this.btnMBStartUp.Location = new System.Drawing.Point(554, 49);
            this.btnMBStartUp.Name = "btnMBStartUp";
            this.btnMBStartUp.Size = new System.Drawing.Size(110, 122);
            this.btnMBStartUp.TabIndex = 94;
            this.btnMBStartUp.Text = "MB启动";
            this.btnMBStartUp.UseVisualStyleBackColor = true;
            this.btnMBStartUp.Click += new System.EventHandler(this.btnMBStartUp_Click);
            // 
            // lblEmployeeNumber
            // 
            this.lblEmployeeNumber.AutoSize = true;
            this.lblEmployeeNumber.Location = new System.Drawing.Point(20, 104);
            this.lblEmployeeNumber.Name = "lblEmployeeNumber";
            this.lblEmployeeNumber.Size = new System.Drawing.Size(71, 12);
            this.lblEmployeeNumber.TabIndex = 95;
            this.lblEmployeeNumber.Text = "操作员工号:";
            // 
            // lblpassword
            // 
            this.lblpassword.AutoSize = true;
            this.lblpassword.Location = new System.Drawing.Point(20, 140);
            this.lblpassword.Name = "lblpassword";
            this.lblpassword.Size = new System.Drawing.Size(35, 12);
            this.lblpassword.TabIndex = 97;
            this.lblpassword.Text = "密码:";
            // 
            // lbldeviceCode
            // 
            this.lbldeviceCode.AutoSize = true;
            this.lbldeviceCode.Location = new System.Drawing.Point(20, 179);
            this.lbldeviceCode.Name = "lbldeviceCode";
            this.lbldeviceCode.Size = new System.Drawing.Size(59, 12);
            this.lbldeviceCode.TabIndex = 99;
            this.lbldeviceCode.Text = "设备编号:";
            // 
            // txtdevicecode
            // 
            this.txtdevicecode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtdevicecode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdevicecode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtdevicecode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtdevicecode.Location = new System.Drawing.Point(108, 174);
            this.txtdevicecode.Name = "txtdevicecode";
            this.txtdevicecode.Size = new System.Drawing.Size(188, 23);
            this.txtdevicecode.TabIndex = 100;
            this.txtdevicecode.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtdevicecode.TextEncode")));
            // 
            // txtpassword
            // 
            this.txtpassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtpassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpassword.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtpassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtpassword.Location = new System.Drawing.Point(108, 135);
            this.txtpassword.Name = "txtpassword";
            this.txtpassword.PasswordChar = '*';
            this.txtpassword.Size = new System.Drawing.Size(188, 23);
            this.txtpassword.TabIndex = 98;
            this.txtpassword.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtpassword.TextEncode")));
            // 
            // txtEmployeeNumber
            // 
            this.txtEmployeeNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtEmployeeNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeNumber.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtEmployeeNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtEmployeeNumber.Location = new System.Drawing.Point(108, 99);
            this.txtEmployeeNumber.Name = "txtEmployeeNumber";
            this.txtEmployeeNumber.Size = new System.Drawing.Size(188, 23);
            this.txtEmployeeNumber.TabIndex = 96;
            this.txtEmployeeNumber.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtEmployeeNumber.TextEncode")));
            // 
            // txtstepFileName
            // 
            this.txtstepFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtstepFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtstepFileName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtstepFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtstepFileName.Location = new System.Drawing.Point(108, 64);
            this.txtstepFileName.Name = "txtstepFileName";
            this.txtstepFileName.ReadOnly = true;
            this.txtstepFileName.Size = new System.Drawing.Size(390, 23);
            this.txtstepFileName.TabIndex = 92;
            this.txtstepFileName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtstepFileName.TextEncode")));
            // 
            // txtstepFileDir
            // 
            this.txtstepFileDir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtstepFileDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtstepFileDir.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtstepFileDir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtstepFileDir.Location = new System.Drawing.Point(108, 36);
            this.txtstepFileDir.Name = "txtstepFileDir";
            this.txtstepFileDir.ReadOnly = true;
            this.txtstepFileDir.Size = new System.Drawing.Size(390, 23);
            this.txtstepFileDir.TabIndex = 90;
            this.txtstepFileDir.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtstepFileDir.TextEncode")));
            // 
            // checkBoxShowPwd
            // 
            this.checkBoxShowPwd.AutoSize = true;
            this.checkBoxShowPwd.Location = new System.Drawing.Point(302, 139);
            this.checkBoxShowPwd.Name = "checkBoxShowPwd";
            this.checkBoxShowPwd.Size = new System.Drawing.Size(72, 16);
            this.checkBoxShowPwd.TabIndex = 101;
            this.checkBoxShowPwd.Text = "显示密码";
            this.checkBoxShowPwd.UseVisualStyleBackColor = true;
            this.checkBoxShowPwd.CheckedChanged += new System.EventHandler(this.checkBoxShowPwd_CheckedChanged);
            // 
            // loadpbloadint
            // 
            this.loadpbloadint.BackColor = System.Drawing.Color.Silver;
            this.loadpbloadint.Location = new System.Drawing.Point(238, 47);
            this.loadpbloadint.Name = "loadpbloadint";
            this.loadpbloadint.Size = new System.Drawing.Size(237, 129);
            this.loadpbloadint.TabIndex = 102;
            this.loadpbloadint.Visible = false;
            this.loadpbloadint.CustomUnload += new CommonCtrl.LoadProgressBar.CustomEvent(this.loadProgressBar1_CustomUnload);
            // 
            // btnAutoLineCodeWndOK
            // 
            this.btnAutoLineCodeWndOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAutoLineCodeWndOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoLineCodeWndOK.Location = new System.Drawing.Point(133, 221);
            this.btnAutoLineCodeWndOK.Name = "btnAutoLineCodeWndOK";
            this.btnAutoLineCodeWndOK.Size = new System.Drawing.Size(75, 23);
            this.btnAutoLineCodeWndOK.TabIndex = 103;
            this.btnAutoLineCodeWndOK.Text = "确定";
            this.btnAutoLineCodeWndOK.Click += new System.EventHandler(this.btnAutoLineCodeWndOK_Click);
            // 
            // btnAutoLineCodeWndCancel
            // 
            this.btnAutoLineCodeWndCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAutoLineCodeWndCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoLineCodeWndCancel.Location = new System.Drawing.Point(400, 221);
            this.btnAutoLineCodeWndCancel.Name = "btnAutoLineCodeWndCancel";
            this.btnAutoLineCodeWndCancel.Size = new System.Drawing.Size(75, 23);
            this.btnAutoLineCodeWndCancel.TabIndex = 104;
            this.btnAutoLineCodeWndCancel.Text = "取消";
            this.btnAutoLineCodeWndCancel.Click += new System.EventHandler(this.btnAutoLineCodeWndCancel_Click);
            // 
            // HWMBStartUpWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 256);
            this.Controls.Add(this.btnAutoLineCodeWndCancel);
            this.Controls.Add(this.btnAutoLineCodeWndOK);
            this.Controls.Add(this.loadpbloadint);
            this.Controls.Add(this.checkBoxShowPwd);
            this.Controls.Add(this.txtdevicecode);
            this.Controls.Add(this.lbldeviceCode);
            this.Controls.Add(this.txtpassword);
            this.Controls.Add(this.lblpassword);
            this.Controls.Add(this.txtEmployeeNumber);
            this.Controls.Add(this.lblEmployeeNumber);
            this.Controls.Add(this.btnMBStartUp);
            this.Controls.Add(this.btnstepRootDir);
            this.Controls.Add(this.txtstepFileName);
            this.Controls.Add(this.lblstepFileName);
            this.Controls.Add(this.lblstepFileDir);
            this.Controls.Add(this.txtstepFileDir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(300, 300);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HWMBStartUpWnd";
            this.Text = "HWMBStartUpWnd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MBStartUpWnd_FormClosing);
            this.Load += new System.EventHandler(this.MBStartUpWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Request body for the group-test call; Newtonsoft serializes the property names as they
        /// stand as the JSON keys.
        /// </summary>
        [Serializable]
        public class GroupTestValue
        {
            /// <summary>
            /// 产品SN
            /// </summary>
            public string productSn { get; set; }
            /// <summary>
            /// 走站人员编码
            /// </summary>
            public string userCode { get; set; }
            /// <summary>
            /// 设备编码
            /// </summary>
            public string deviceCode { get; set; }
            public string res { get; set; }
        }
        /// <summary>
        /// Reply shape parsed from the service; CTEUploadGroupTestToBIS reads result to decide, and
        /// logs msg together with it on a rejection.
        /// </summary>
        [Serializable]
        public class ResultValue
        {
            public string result { get; set; }
            /// <summary>
            /// 消息
            /// </summary>
            public string msg { get; set; }
        }
    }
}
