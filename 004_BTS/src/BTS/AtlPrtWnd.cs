/*
 * Hosts the advanced protection page (Steps.AtlPrt) inside this form and moves its normal and
 * retest parameter sets between the page and XML files. On Load, the flow lists, user permissions
 * and whichever autoline config is set decide how the page is initialized. LoadPrt then fills the
 * page from the stored file or files and records each path in _listPath, so a tab change can show
 * that path in the title. Save writes the normal set and, when RetestPrt is true, the retest set;
 * each is compared against the stored file, can require a password, and is logged as a JSON change
 * record. Export and import move both sets to and from one user-chosen XML file. DevID,
 * ApplyToAllDev, the flow lists and the config properties must be set before the form is shown,
 * because Load reads them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO;

namespace BTS
{
    public partial class AtlPrtWnd : Form
    {
        /// <summary>
        /// The embedded page that holds both the normal and retest sets; every read and write of
        /// parameters goes through its GetPrt and SetPrt.
        /// </summary>
        private Steps.AtlPrt _wnd;
        private Network.Client _client;
        private Common.SysConfigParam _sysConfig;
        private AutoLine.AutoLineSysConfig _autoLineConfig;
        private Common.AutoLinePlusConfig.AutoLineConfigPlus _autolineConfigPlus;
        /// <summary>
        /// Appended to the file name when the apply-to-all box is unchecked; empty until a caller
        /// sets DevID.
        /// </summary>
        private string _devID = string.Empty;
        /// <summary>
        /// Seeds the checkbox on Load and is copied back from the checkbox at the end of each save
        /// pass that reaches the file write.
        /// </summary>
        private bool _applyToAllDev = true;

        /// <summary>
        /// Both flow lists are copied into the page with AddRange on Load, so later edits to these
        /// lists do not reach the page.
        /// </summary>
        private List<string> _listFormFlows = new List<string>();
        private List<string> _listCapFlows = new List<string>();

        /// <summary>
        /// 启动方式
        /// </summary>
        public Common.SystemSet.StartMode StartMode { get; set; }

        /// <summary>
        /// 是否保存时提示输入密码
        /// </summary>
        private bool _pwdWhenSave = true;

        /// <summary>
        /// User confirmed on the normal pass, reused by the retest pass of the same Save click.
        /// </summary>
        private string _pwdCheckedUser = null;

        public string DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        public bool ApplyToAllDev
        {
            get { return _applyToAllDev; }
            set { _applyToAllDev = value; }
        }

        /// <summary>
        /// Replacing the list only matters before Load, which is when its items are copied.
        /// </summary>
        public List<string> ListFormFlows
        {
            get { return _listFormFlows; }
            set { _listFormFlows = value; }
        }

        public List<string> ListCapFlows
        {
            get { return _listCapFlows; }
            set { _listCapFlows = value; }
        }

        public bool PwdWhenSave
        {
            get { return _pwdWhenSave; }
            set { _pwdWhenSave = value; }
        }

        /// <summary>
        /// Read-only; the same client given to the constructor, used for permission checks and the
        /// password dialog.
        /// </summary>
        public Network.Client Client
        {
            get { return _client; }
        }

        public AtlPrtWnd(Network.Client client, Common.SysConfigParam sysConfig)
        {
            this.InitializeComponent();

            // 高级保护窗口
            _wnd = new Steps.AtlPrt();
            // A Form must stop being top-level before it can be added as a child of the panel;
            // Windows Forms rejects adding a top-level control.
            _wnd.TopLevel = false;
            panelTabCtrl.Controls.Add(_wnd);
            _wnd.Show();
            _wnd.Dock = DockStyle.Fill;
            // Tab changes on the page update this window's title from _listPath.
            _wnd.PrtTabSelectChanged += new Steps.ProtectSelectedTabChanged(AtlPrt_PrtTabSelectChanged);


            _client = client;
            _sysConfig = sysConfig;

            this.Icon = Common.ProgramImage.Icon;


            // Replaces the designer's fixed captions with localized resource strings.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.highPrt;

            checkBoxApplyAll.Text = Common.Resource.Resource.applyToAllDev;
            btnSave.Text = Common.Resource.Resource.save;
            btnClose.Text = Common.Resource.Resource.close;

            btnExport.Text = Common.Resource.Resource.export;
            btnImport.Text = Common.Resource.Resource.import;
        }

        public AutoLine.AutoLineSysConfig autoLineConfig
        {
            get { return _autoLineConfig; }
            set { _autoLineConfig = value; }
        }
        public Common.AutoLinePlusConfig.AutoLineConfigPlus autolineConfigPlus
        {
            get { return _autolineConfigPlus; }
            set { _autolineConfigPlus = value; }
        }

        private void AtlPrtWnd_Load(object sender, EventArgs e)
        {
            // Mono's ShowDialog disables every open form, the page placed in this window too
            // (.NET disables only top-level windows), so the page is enabled again here.
            _wnd.Enabled = true;
            // 是否应用到所有设备
            checkBoxApplyAll.Checked = _applyToAllDev;
            // 设置流程参数
            _wnd.ListFormFlows.AddRange(_listFormFlows);
            _wnd.ListCapFlows.AddRange(_listCapFlows);
            // Gets one entry for each protection kind the current user lacks permission for; the
            // page uses this list to limit those settings.
            List<Common.ComEnumerate.advProDisaPerm> listAdvProDisaPerm = new List<Common.ComEnumerate.advProDisaPerm>();
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.Ccdcdvprtset))
            {
                listAdvProDisaPerm.Add(Common.ComEnumerate.advProDisaPerm.CCDisaPrt);
            }
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.safePrt))
            {
                listAdvProDisaPerm.Add(Common.ComEnumerate.advProDisaPerm.SafeDisaPrt);
            }
            // autoLineConfig takes precedence over autolineConfigPlus. If both are null, InitFlows
            // is not called and _RetestPrt keeps its current value, which is true unless a caller
            // changed it.
            if (_autoLineConfig != null)
            {           
                // Formation mode with pressure-change formation passes true and no retest flag;
                // every other case passes false and the retest-use flag.
                if (StartMode == Common.SystemSet.StartMode.Formation && _autoLineConfig.IsPresChgeFormation)
                {
                    _wnd.InitFlows(this.StartMode, _autoLineConfig.IsPresChgeFormation, listAdvProDisaPerm);
                }
                else
                {
                    _wnd.InitFlows(this.StartMode, false, listAdvProDisaPerm, _autoLineConfig.IsRetestUseRetestPrt);
                }
                // Recomputed from the system config's start mode, which overwrites any value a
                // caller set through RetestPrt.
                this._RetestPrt = Steps.AtlPrt.IsSetRetestPrt(_sysConfig.sysSet.StartModee, _autoLineConfig.IsRetestUseRetestPrt);
            }
            else if (_autolineConfigPlus != null)
            {
                if (StartMode == Common.SystemSet.StartMode.Formation && _autolineConfigPlus.IsPresChgeFormation)
                {
                    _wnd.InitFlows(this.StartMode, _autolineConfigPlus.IsPresChgeFormation, listAdvProDisaPerm);
                }
                else
                {
                    _wnd.InitFlows(this.StartMode, false, listAdvProDisaPerm, _autolineConfigPlus.IsRetestUseRetestPrt);
                }
                this._RetestPrt = Steps.AtlPrt.IsSetRetestPrt(_sysConfig.sysSet.StartModee, _autolineConfigPlus.IsRetestUseRetestPrt);
            }

            // Entry 0 receives the normal set's path and entry 1 the retest set's path, so the tab
            // handler can index this list by tab.
            _listPath = new List<string>();
            // 加载参数
            LoadPrt();
            if (_RetestPrt)
            {
                // Loaded second so that its path lands at index 1.
                LoadPrt(true);
            }
        }

        /// <summary>
        /// Decides whether Save also writes the retest file and which pass shows the success
        /// message.
        /// </summary>
        private bool _RetestPrt = true;
        public bool RetestPrt
        {
            get { return _RetestPrt; }
            set { _RetestPrt = value; }
        }

        private List<string> _listPath = new List<string>();
        public List<string> listPath
        {
            get { return _listPath; }
            set { _listPath = value; }
        }

        /// <summary>
        /// Loads the stored set that matches the checkbox state and device, pushes it into the page
        /// and appends exactly one entry to _listPath. On either failure the entry is the localized
        /// title text rather than a path, which keeps the indices aligned. Only the normal pass
        /// changes the window title.
        /// </summary>
        private void LoadPrt(bool bRetestPrt = false)
        {
            Common.StepAtlPrt stepAtlPrtForm, stepAtlPrtCap;
            string strfilePath;
            string fileName = Common.Resource.Resource.highPrt;

            // 如果加载不成功
            if (!Common.XmlProtect.LoadAtlPrt(this.checkBoxApplyAll.Checked, _devID, out stepAtlPrtForm, out stepAtlPrtCap, out strfilePath, bRetestPrt))
            {
                // Only logged; the page keeps whatever values it already had.
                Common.LogFile.LogErr(string.Format(Common.Resource.Resource1.loadFileFailed, strfilePath));
            }
            else if (!this._wnd.SetPrt(stepAtlPrtForm, stepAtlPrtCap, bRetestPrt))
            {
                Common.LogFile.LogErr(Common.Resource.Resource.setPrtFailed);
            }
            else
            {
                fileName = strfilePath;

                if (!bRetestPrt)
                {
                    this.Text = strfilePath;
                }
            }

            _listPath.Add(fileName);
        }
        /// <summary>
        /// The retest file is saved only if the normal pass returns true, so a cancelled password
        /// or invalid page data stops both. The retest pass's result is ignored.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //保存新文件
            if (!SaveProtectFiles(false))
            {
                return;
            }
            if (RetestPrt)
            {
                SaveProtectFiles(true);
            }
        
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns false only when the page data fails GetPrt or the password dialog is cancelled.
        /// A failed file write shows a message but still returns true, so btnSave goes on to the
        /// retest pass.
        /// </summary>
        public bool SaveProtectFiles(bool bRetestPrt = false)
        {
            #region  1. 文件名命名 
            string tempDir = Common.BTS.ConfigDir() + "\\AdvancedProtect";
            // 创建公用的目录
            DirectoryInfo dir = new DirectoryInfo(tempDir);
            // Create does nothing if the directory already exists.
            dir.Create();

            // 创建的主要文件名
            string fileName = string.Empty;
            // BramedorProtectFiles.xml
            string fileBramedor = "BramedorProtectFiles";
            // With the box checked: BramedorProtectFiles.xml or BramedorProtectFiles_R.xml. Unchecked
            // with device "3": BramedorProtectFiles3.xml or BramedorProtectFiles3_R.xml.
            if (this.checkBoxApplyAll.Checked)
            {
              
                if (bRetestPrt)
                {
                    // 全局的普通文件名 BramedorProtectFiles_R.xml
                    fileName = tempDir + "\\" + fileBramedor + "_R.xml";
                }
                else
                {
                    // 全局的普通文件名 BramedorProtectFiles.xml
                    fileName = tempDir + "\\" + fileBramedor + ".xml";
                }
            }
            else
            {
                if (bRetestPrt)
                {
                    // 单个设备的复测文件名
                    fileName = tempDir + "\\" + fileBramedor + _devID + "_R.xml";
                }
                else
                {
                    // 单个设备的文件名
                    fileName = tempDir + "\\" + fileBramedor + _devID + ".xml";
                }
            }
            #endregion

            #region 2. 获取界面的设置
            Common.StepAtlPrt stepAtlPrtForm, stepAtlPrtCap;
            // Invalid page data aborts before any comparison, prompt or write.
            if (!_wnd.GetPrt(out stepAtlPrtForm, out stepAtlPrtCap, bRetestPrt))
            {
                return false;
            }

            #endregion

            // 加载以前的文件
            Common.StepAtlPrt stepAtlPrtFormOld, stepAtlPrtCapOld;
            string strfilePath;
            // The stored file is loaded only to build the change record. An existing but
            // unreadable file shows an error, while a missing file is silent; in both cases the
            // new values are compared against fresh empty StepAtlPrt objects.
            if (!Common.XmlProtect.LoadAtlPrt(this.checkBoxApplyAll.Checked, _devID, out stepAtlPrtFormOld, out stepAtlPrtCapOld, out strfilePath, bRetestPrt))
            {
                if (File.Exists(strfilePath))
                {
                    string strError=string.Format(Common.Resource.Resource2.loadFileFailedWhenCompare, fileName,Common.XmlProtect.ErrCode);
                    Common.LogFile.LogErr(strError);
                    MessageBox.Show(strError);
                    stepAtlPrtFormOld = new Common.StepAtlPrt();
                    stepAtlPrtCapOld = new Common.StepAtlPrt();
                }
                else
                {
                    stepAtlPrtFormOld = new Common.StepAtlPrt();
                    stepAtlPrtCapOld = new Common.StepAtlPrt();
                }
     
            }

            // The change record is serialized to JSON and written to the action log, but only
            // after the file write succeeds.
            Common.StepChangeInfo stepChangeInfo = new Common.StepChangeInfo();
            stepChangeInfo.bRetestPrt = bRetestPrt;
            stepChangeInfo.bApplyAll = this.checkBoxApplyAll.Checked;
            stepChangeInfo.devID = _devID;
            List<Common.ChangeInfoPrt> listChangeInfoPrtForm = new List<Common.ChangeInfoPrt>();
            stepAtlPrtFormOld.FindDifference(stepAtlPrtForm, ref listChangeInfoPrtForm);
            stepChangeInfo.listChangeInfoPrtForm = listChangeInfoPrtForm;
            List<Common.ChangeInfoPrt> listChangeInfoPrtCap = new List<Common.ChangeInfoPrt>();
            stepAtlPrtCapOld.FindDifference(stepAtlPrtCap, ref listChangeInfoPrtCap);
            stepChangeInfo.listChangeInfoPrtCap = listChangeInfoPrtCap;

            // Stays empty when no password is required, so the log entry then carries an empty
            // user name.
            string pwdUserName = string.Empty;
            if (PwdWhenSave)
            {
                // The check runs on the normal pass, before anything is written. With RetestPrt
                // set, the retest pass reuses the user confirmed there, so one Save click prompts once.
                if (bRetestPrt && _pwdCheckedUser != null)
                {
                    pwdUserName = _pwdCheckedUser;
                }
                else
                {
                    _pwdCheckedUser = null;
                    // The dialog checks the current user's password against the PrtSet permission
                    // added on the next line.
                    UserLogin userLogin = new UserLogin(_client, Common.StrChg.ByteToStr(_client.UserInfo.User), UserLogin.type.CheckPwd, _sysConfig);
                    userLogin.PopedomTypeList.Add(UserManager.type.PrtSet);
                    if (userLogin.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }

                    pwdUserName = userLogin.UserName;
                }
                // Example: with RetestPrt true, the normal pass stores the confirmed user, the
                // retest pass reuses it, and this line then clears it to null. With RetestPrt
                // false it always stays null, so the next click prompts again.
                _pwdCheckedUser = (RetestPrt && !bRetestPrt) ? pwdUserName : null;
            }
            if (!new Common.XmlProtect().SaveFile(fileName, stepAtlPrtForm, stepAtlPrtCap))
            {
                MessageBox.Show(Common.Resource.Resource.saveFailed);
            }
            else
            {
                // 记录操作条目
                string jsonString = JsonConvert.SerializeObject(stepChangeInfo);
                Common.LogAction.WriteLine(Common.LogAction.LogType.Prt, pwdUserName, jsonString);
                // Shows the success message once per click: on the retest pass when RetestPrt is
                // true, otherwise on the normal pass.
                if ((RetestPrt && bRetestPrt) || (!RetestPrt && !bRetestPrt))
                {
                    MessageBox.Show(Common.Resource.Resource.saveSuccess);
                }
            }

            // Runs even after a failed write, so ApplyToAllDev follows the checkbox whenever the
            // pass got this far.
            this._applyToAllDev = this.checkBoxApplyAll.Checked;
            return true;
        }

        #region 高级保护参数

        /// <summary>
        /// 正保护页面是否选中
        /// </summary>
        private void AtlPrt_PrtTabSelectChanged(int nIndex)
        {
            try
            {
                // An index past the list, for example the retest tab when no retest file was
                // loaded, leaves the title unchanged. A negative index throws inside the try and
                // is only logged.
                if (nIndex < _listPath.Count)
                {
                    this.Text = _listPath[nIndex];
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// 导出参数
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "*.xml|*.xml";
                // The last export directory is remembered in BTS.ini and used only if it still
                // exists.
                string initialDirectory = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "prtExport", "");
                if (!string.IsNullOrWhiteSpace(initialDirectory) && Directory.Exists(initialDirectory))
                {
                    saveFileDialog.InitialDirectory = initialDirectory;
                }
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //保存文件路径
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "prtExport", Path.GetDirectoryName(saveFileDialog.FileName));

                    Common.StepAtlPrt stepAtlPrtForm, stepAtlPrtCap, stepAtlPrtFormR, stepAtlPrtCapR;
                    string selectedFilePath = saveFileDialog.FileName;
                    // Both sets must pass GetPrt or nothing is written and no message is shown; if
                    // the normal set fails, the retest set is not read at all.
                    if (_wnd.GetPrt(out stepAtlPrtForm, out stepAtlPrtCap, false) && _wnd.GetPrt(out stepAtlPrtFormR, out stepAtlPrtCapR, true))
                    {
                        // Unlike Save, which writes two sets per file, export puts all four sets
                        // into one file.
                        if (!new Common.XmlProtect().SaveFile(selectedFilePath, stepAtlPrtForm, stepAtlPrtCap,stepAtlPrtFormR,stepAtlPrtCapR))
                        {
                            MessageBox.Show(Common.Resource.Resource.saveFailed);
                        }
                        else
                        {
                            Common.LogFile.LogHit(selectedFilePath + "导出成功!");

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 导入参数
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Import only changes the page. Nothing is saved to the stored files until Save is
                // clicked.
                OpenFileDialog saveFileDialog = new OpenFileDialog();
                saveFileDialog.Filter = "*.xml|*.xml";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string selectedFilePath = saveFileDialog.FileName;
                    Common.XmlProtect xmlProtect = new Common.XmlProtect();
                    Common.StepAtlPrt stepAtlPrtForm = new Common.StepAtlPrt();
                    Common.StepAtlPrt stepAtlPrtCap = new Common.StepAtlPrt();
                    Common.StepAtlPrt stepAtlPrtFormR = new Common.StepAtlPrt();
                    Common.StepAtlPrt stepAtlPrtCapR = new Common.StepAtlPrt();
                    // LoadFile fills all four objects from one file, the same layout that export
                    // writes.
                    if (xmlProtect.LoadFile(selectedFilePath, ref stepAtlPrtForm, ref stepAtlPrtCap, ref stepAtlPrtFormR, ref stepAtlPrtCapR))
                    {
                        if (!_wnd.SetPrt(stepAtlPrtForm, stepAtlPrtCap, false))
                        {
                            Common.LogFile.LogErr(Common.Resource.Resource.setPrtFailed);
                        }
                        // Each SetPrt failure is logged on its own, so one set can be applied
                        // while the other fails.
                        if (!_wnd.SetPrt(stepAtlPrtFormR, stepAtlPrtCapR, true))
                        {
                            Common.LogFile.LogErr(Common.Resource.Resource.setPrtFailed);
                        }
                    }
                    else
                    {
                        Common.LogFile.LogHit(selectedFilePath + "导入失败!");
                        // ErrCode is read from a static field on XmlProtect, not from the instance
                        // that did the load.
                        MessageBox.Show(string.Format(Common.Resource.Resource1.importFailed, Common.XmlProtect.ErrCode));
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());

            }
        }

        #endregion

    }
}
