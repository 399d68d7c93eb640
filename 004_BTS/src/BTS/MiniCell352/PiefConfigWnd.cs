/*
 * Builds a tabbed parameter dialog for the auto-line configuration. The constructor turns every
 * child configuration form into an embeddable control. On Load, the start mode in
 * SysConfigParam.sysSet.StartModee decides which of those forms become tabs and in what order. The
 * chosen forms go into _listValidParams, which every later step walks: InitParameter hands each
 * tab the shared client, edit flag and configuration objects and calls SetConfig; OK and Export
 * run OnApply and then GetConfig on each tab; Import swaps _sysConfig for a deserialized copy and
 * refills the tabs. Callers must set EnableEdit, ClientBts, SysConfig and SysConfigParam before
 * the form loads, because Load reads them only once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AutoLine;
using BTS.MiniCell352.Config;
using Common;
using Common.Resource;

namespace BTS.MiniCell352
{
    /// <summary>
    /// Dialog whose results are the SysConfig object and the User name. DialogResult becomes OK
    /// only when btnOK_Click gets through validation, the password step and GetConfig on every tab.
    /// </summary>
    public class PiefConfigWnd : Form
    {
        /// <summary>
        /// client-to-bts BTS客户端对像
        /// </summary>
        private Network.Client _client = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 是否可以编辑参数
        /// </summary>
        public bool EnableEdit
        {
            // Read by InitParameter and InitAllEnable during Load only, so changing it after the
            // form has loaded neither locks nor unlocks the tabs.
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// 客户端
        /// </summary>
        public Network.Client ClientBts
        {
            // Write-only. A null client, which is the default, marks the dialog as not connected
            // to a BTS server: the title changes, OK is disabled and InitUserManager skips its
            // permission checks. Set it before the form loads.
            set { _client = value; }
        }

        /// <summary>
        /// 设置参数的用户名
        /// </summary>
        public string User
        {
            // Filled only by btnOK_Click from the password dialog. It stays empty when the dialog
            // is cancelled, when editing is off, or when TestSimuIni reports BTS client debug
            // mode.
            get { return _user; }
        }

        /// <summary>
        /// 界面整体参数
        /// </summary>
        public AutoLineSysConfig SysConfig
        {
            // Returns the internal object itself, which Import may have replaced with a
            // deserialized one. It is the same object handed to every tab in InitParameter and the
            // one Export serializes after GetConfig.
            get { return _sysConfig; }
            // The setter stores what Serializer.CloneObject returns for the value, not the value
            // itself, so the getter may hand back a different instance than the one the caller
            // passed in.
            set { _sysConfig = Serializer.CloneObject(value); }
        }

        /// <summary>
        /// 系统整体参数
        /// </summary>
        public SysConfigParam SysConfigParam
        {
            // Its sysSet.StartModee picks the tabs on Load and supplies the title suffix. Unlike
            // SysConfig, this object is kept by reference.
            get { return _sysConfigParam; }
            set { _sysConfigParam = value; }
        }

        /// <summary>
        /// 是否可以编辑参数
        /// </summary>
        private bool _enableEdit = true;

        /// <summary>
        /// 设置参数的用户名
        /// </summary>
        private string _user = string.Empty;

        /// <summary>
        /// 界面的整体参数对像
        /// </summary>
        private AutoLineSysConfig _sysConfig = new AutoLineSysConfig();

        /// <summary>
        /// 参数整体设置对像
        /// </summary>
        private SysConfigParam _sysConfigParam = new SysConfigParam();

        /// <summary>
        /// 设备相关设置
        /// </summary>
        private AutoLineConfigDevInfo _configDevInfo = new AutoLineConfigDevInfo();

        /// <summary>
        /// 产品生产条件设置
        /// </summary>
        private AutoLineConfigParam _configParam = new AutoLineConfigParam();

        /// <summary>
        /// 防呆设置
        /// </summary>
        private AutoLineConfigStay _configStay = new AutoLineConfigStay();

        /// <summary>
        /// MES设置
        /// </summary>
        private AutoLineConfigMes _configMes = new AutoLineConfigMes();

        /// <summary>
        /// MES2设置
        /// </summary>
        private AutoLineConfigMes2 _configMes2 = new AutoLineConfigMes2();

        /// <summary>
        /// 数据库
        /// </summary>
        private AutoLineConfigDplSql _configDplSql = new AutoLineConfigDplSql();

        /// <summary>
        /// 物流设置
        /// </summary>
        private AutoLineConfigCfg _configCfg = new AutoLineConfigCfg();

        /// <summary>
        /// DCR设置
        /// </summary>
        private AutoLineConfigDCR _configDCR = new AutoLineConfigDCR();

        /// <summary>
        /// 化成DCR设置
        /// </summary>
        private AutoLineConfigChgDCR _configChgDCR = new AutoLineConfigChgDCR();

        /// <summary>
        /// WCF设置
        /// </summary>
        private AutoLineConfigWcf _configWcf = new AutoLineConfigWcf();

        /// <summary>
        /// 结果判定设置
        /// </summary>
        private AutoLineConfigJudgResult _configJudgResult = new AutoLineConfigJudgResult();

        /// <summary>
        /// 压力测试配置
        /// </summary>
        private AutoLineConfigLeakRate _configLeakRate = new AutoLineConfigLeakRate();

        /// <summary>
        /// 压力校准配置
        /// </summary>
        private AutoLineConfigNegativePressCali _configNegativePressCali = new AutoLineConfigNegativePressCali();

        /// <summary>
        /// 设备资源数量配置
        /// </summary>
        private AutoLineConfigDevRes _configDevRes = new AutoLineConfigDevRes();

        /// <summary>
        /// FTS图定位配置
        /// </summary>
        private AutoLineConfigFTSLocatCfg _configFTSLocatCfg = new AutoLineConfigFTSLocatCfg();

        /// <summary>
        /// 报警地址配置
        /// </summary>
        private AutoLineConfigAlarmAddress _configAlarmAddress = new AutoLineConfigAlarmAddress();

        /// <summary>
        /// IFactory配置
        /// </summary>
        private AutoLineConfigIFactoryParam _configIFactoryParam = new AutoLineConfigIFactoryParam();

        /// <summary>
        /// BIS配置
        /// </summary>
        private AutoLineConfigBISParam _configBISParam = new AutoLineConfigBISParam();

        /// <summary>
        /// supcap配置
        /// </summary>
        private AutoLineConfigSupCap _configSupCap = new AutoLineConfigSupCap();

        /// <summary>
        /// 颜色配置
        /// </summary>
        private AutoLineConfigSetColorStatus _configSetColor = new AutoLineConfigSetColorStatus();

        /// <summary>
        /// 所有参数集合
        /// </summary>
        private List<AutoLineConfigForm> _listAllParms = new List<AutoLineConfigForm>();

        /// <summary>
        /// 有效的参数集合（根据Mode所对应的TabPage显示不同的参数选项卡）
        /// </summary>
        private List<AutoLineConfigForm> _listValidParams = new List<AutoLineConfigForm>();

        /// <summary>
        /// 压力校准配置
        /// </summary>
        private AutoLineConfigFitParam _configFitParam = new AutoLineConfigFitParam();

        /// <summary>
        /// 托盘码压力测试配置
        /// </summary>
        private AutoLineTrayCode _configTrayCode = new AutoLineTrayCode();

        /// <summary>
        /// 压板处的上设备Ip和基板ip对照配置
        /// </summary>
        private AutoLineConfigPressBedConn _configPressBedConn = new AutoLineConfigPressBedConn();

        /// <summary>
        /// 编码设备出气值配置
        /// </summary>
        private AutoLineConfigCellMapFix _configCell = new AutoLineConfigCellMapFix();

        /// <summary>
        /// 编码设备滚轮频率配置
        /// </summary>
        private AutoLineFixtureDisable _configFixDisable = new AutoLineFixtureDisable();

        /// <summary>
        /// 扫码枪查询IP
        /// </summary>
        private AutoLineConfigScanCodeGun _configInquireGunIP = new AutoLineConfigScanCodeGun();
        /// <summary>
        /// 火情报警参数
        /// </summary>
        private AutoLineConfigFireAlarm _configFireAlarm = new AutoLineConfigFireAlarm();
        /// <summary>
        /// 成型化成切分NG的定义
        /// </summary>
        private AutoLineConfigFormOrCap _configFormOrCap = new AutoLineConfigFormOrCap();
        /// <summary>
        /// 后过程根据步骤换图配置
        /// </summary>
        private AutoLineChangeStepDRAVOBEX _configChangeStep = new AutoLineChangeStepDRAVOBEX();
        /// <summary>
        /// DeviceID生成步骤配置
        /// </summary>
        private AutoLineConfigDeviceID _configDeviceID = new AutoLineConfigDeviceID();
        /// <summary>
        /// pertest防呆
        /// </summary>
        private AutoLineConfigPretest _configPretest = new AutoLineConfigPretest();
        /// <summary>
        /// dqdv参数
        /// </summary>
        private AutoLineConfigDQDV _configDQDV = new AutoLineConfigDQDV();

        /// <summary>
        /// 限容参数
        /// </summary>
        private AutoLineConfigConstCapChgOrDischg _configConstCap = new AutoLineConfigConstCapChgOrDischg();
        /// <summary>
        /// 查看当前产品的工序工步的步骤是否有不同工序工步的相同步骤编号
        /// </summary>
        private StepProcessWnd _configStepProcessWnd = new StepProcessWnd();

        /// <summary>
        /// 测试参数配置
        /// </summary>
        private AutoLineConfigTestParam _configTestParam = new AutoLineConfigTestParam();

        /// <summary>
        /// SQLServer参数配置
        /// </summary>
        private AutoLineConfigSQLServer _configSQLServer = new AutoLineConfigSQLServer();
        /// <summary>
        /// 设备备注
        /// </summary>
        private AutoLineConfigDevRamak _configDevRemark = new AutoLineConfigDevRamak();

        /// <summary>
        /// Print settings form, shown under the Resource.prtSet title for LTT_Capacity,
        /// CathodeFormation, Formation and OCVTest.
        /// </summary>
        private AutoLineConfigPrt autoLineConfigPrt = new AutoLineConfigPrt();

        /// <summary>
        /// 导出数据
        /// </summary>
        private AutoLineConfigExportData _configExportData = new AutoLineConfigExportData();

        /// <summary> 
        /// DBC数据库设置
        /// </summary>  
        private AutoLineConfigDBCName _ConfigDBCName = new AutoLineConfigDBCName();
        /// <summary>
        /// Disabled when there is no client or when editing is off. Its handler validates every
        /// tab, asks for the password and then collects every tab.
        /// </summary>
        private Button btnOK;
        /// <summary>
        /// Closes the dialog without calling GetConfig on any tab.
        /// </summary>
        private Button btnCancel;
        /// <summary>
        /// Starts empty and receives one TabPage per AddTable call. It is filled only in
        /// InitVisbleByStartMode.
        /// </summary>
        private TabControl tabConfig;
        /// <summary>
        /// InitUserManager disables this button when the user group lacks the AutoLineConfImport
        /// permission.
        /// </summary>
        private Button btnImport;
        /// <summary>
        /// InitUserManager disables this button when the user group lacks the AutoLineConfExport
        /// permission.
        /// </summary>
        private Button btnExport;

        /// <summary>
        /// RefreshLanguage must follow InitializeComponent, because it writes to the buttons that
        /// InitializeComponent creates.
        /// </summary>
        public PiefConfigWnd()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            RefreshLanguage();
            Icon = ProgramImage.Icon;

            // A Form cannot be added to another control's Controls collection while TopLevel is
            // true. Every child form is therefore switched to non-top-level here, before AddTable
            // embeds it in a TabPage. Any new child form added to this dialog needs the same line.
            _configDevInfo.TopLevel = false;
            _configParam.TopLevel = false;
            _configStay.TopLevel = false;
            _configMes.TopLevel = false;
            _configMes2.TopLevel = false;
            _configDplSql.TopLevel = false;
            _configCfg.TopLevel = false;
            _configDCR.TopLevel = false;
            _configChgDCR.TopLevel = false;
            _configWcf.TopLevel = false;
            _configJudgResult.TopLevel = false;
            _configLeakRate.TopLevel = false;
            _configNegativePressCali.TopLevel = false;
            _configDevRes.TopLevel = false;
            _configFTSLocatCfg.TopLevel = false;
            _configAlarmAddress.TopLevel = false;
            _configIFactoryParam.TopLevel = false;
            _configSupCap.TopLevel = false;
            _configSetColor.TopLevel = false;
            _configBISParam.TopLevel = false;
            _configFitParam.TopLevel = false;
            _configTrayCode.TopLevel = false;
            _configPressBedConn.TopLevel = false;
            _configCell.TopLevel = false;
            _configFixDisable.TopLevel = false;
            _configInquireGunIP.TopLevel = false;
            _configFireAlarm.TopLevel = false;
            _configFormOrCap.TopLevel = false;
            _configChangeStep.TopLevel = false;
            _configDeviceID.TopLevel = false;
            _configPretest.TopLevel = false;
            _configDQDV.TopLevel = false;
            _configConstCap.TopLevel = false;
            _configStepProcessWnd.TopLevel = false;
            _configTestParam.TopLevel = false;
            _configSQLServer.TopLevel = false;
            _configDevRemark.TopLevel = false;
            autoLineConfigPrt.TopLevel = false;
            _configExportData.TopLevel = false;
            _ConfigDBCName.TopLevel = false;

            // Every child form is listed here regardless of start mode. The tabs actually shown
            // and processed come from _listValidParams, which AddTable fills.
            _listAllParms.Add(_configDevInfo);
            _listAllParms.Add(_configParam);
            _listAllParms.Add(_configStay);
            _listAllParms.Add(_configMes);
            _listAllParms.Add(_configMes2);
            _listAllParms.Add(_configDplSql);
            _listAllParms.Add(_configCfg);
            _listAllParms.Add(_configDCR);
            _listAllParms.Add(_configChgDCR);
            _listAllParms.Add(_configWcf);
            _listAllParms.Add(_configJudgResult);
            _listAllParms.Add(_configLeakRate);
            _listAllParms.Add(_configNegativePressCali);
            _listAllParms.Add(_configDevRes);
            _listAllParms.Add(_configFTSLocatCfg);
            _listAllParms.Add(_configAlarmAddress);
            _listAllParms.Add(_configIFactoryParam);
            _listAllParms.Add(_configSupCap);
            _listAllParms.Add(_configSetColor);
            _listAllParms.Add(_configBISParam);
            _listAllParms.Add(_configFitParam);
            _listAllParms.Add(_configTrayCode);
            _listAllParms.Add(_configPressBedConn);
            _listAllParms.Add(_configCell);
            _listAllParms.Add(_configFixDisable);
            _listAllParms.Add(_configInquireGunIP);
            _listAllParms.Add(_configFireAlarm);
            _listAllParms.Add(_configFormOrCap);
            _listAllParms.Add(_configChangeStep);
            _listAllParms.Add(_configDeviceID);
            _listAllParms.Add(_configPretest);
            _listAllParms.Add(_configDQDV);
            _listAllParms.Add(_configConstCap);
            _listAllParms.Add(_configStepProcessWnd);
            _listAllParms.Add(_configTestParam);
            _listAllParms.Add(_configSQLServer);
            _listAllParms.Add(_configDevRemark);
            _listAllParms.Add(autoLineConfigPrt);
            _listAllParms.Add(_configExportData);
            _listAllParms.Add(_ConfigDBCName);
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void ConfingWnd_Load(object sender, System.EventArgs e)
        {
            // Any failure while building or filling the tabs is logged, and the dialog still opens
            // with whatever was built. The error box appears only in BTS client debug mode.
            try
            {
                // Without a client, the title becomes Resource.lastParamSet instead of the
                // Resource.paramSet text set in RefreshLanguage.
                if (_client == null)
                {
                    Text = Resource.lastParamSet;
                }
                // Appends the start mode text in parentheses. For example, a title T and mode text
                // M give "T(M)".
                Text = Text + string.Format("({0})", SystemSet.Text(_sysConfigParam.sysSet.StartModee));
                // Tabs must be built first. InitParameter walks _listValidParams and InitAllEnable
                // walks tabConfig.TabPages, and both are empty until this call.
                InitVisbleByStartMode();
                //导入参数
                InitParameter();
                //初始控件可用
                InitAllEnable();
                //不是连接BTS Server时关闭OK
                if (_client == null)
                {
                    // Without a server connection, edited values cannot be saved through OK.
                    // btnOK_Click also needs _client for the password dialog.
                    btnOK.Enabled = false;
                }
                // Permission checks can only disable Import and Export; nothing in this class
                // turns those buttons back on.
                InitUserManager();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                if (Common.TestSimuIni.IsBTSClientDebug())
                {
                    MessageBox.Show(String.Format(Resource1.LoadFail, err.Message));
                }
            }
        }

        /// <summary>
        /// 判断配置按钮使用权限
        /// </summary>
        private void InitUserManager()
        {
            // Offline mode skips the permission checks entirely, leaving Import and Export
            // enabled.
            if (_client == null)
            {
                return;
            }
            // A denied check disables Export for the life of the dialog.
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfExport, false))
            {
                this.btnExport.Enabled = false;
            }
            // A denied check disables Import for the life of the dialog, so a user without this
            // right cannot replace _sysConfig from a file.
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfImport, false))
            {
                this.btnImport.Enabled = false;
            }
        }

        /// <summary>
        /// 初始配置界面
        /// </summary>
        private void InitParameter(bool bIsImport = false)
        {
            // Only the tabs chosen for the current start mode are filled. Child forms without a
            // tab keep their defaults and are never collected.
            foreach (AutoLineConfigForm form in _listValidParams)
            {
                // Every tab receives the same client, edit flag and configuration references held
                // here at call time. After an import this runs again, so each tab then points at
                // the imported object.
                form.EnableEdit = _enableEdit;
                form.ClientBts = _client;
                form.SysConfig = _sysConfig;
                form.SysConfigParam = _sysConfigParam;
                // Clearing must come after SysConfig has been replaced with the imported object
                // and before SetConfig displays it. Otherwise the protected items from the file
                // would be shown.
                if (bIsImport)
                {   // 导入时不替换设备编号、设备备注等配置项
                    form.ClearNotAllowedImportConfig();
                }
                form.SetConfig();
            }
        }

        /// <summary>
        /// 初始可编辑
        /// </summary>
        private void InitAllEnable()
        {
            // Editable mode leaves every control as designed, so this method acts only in
            // read-only mode.
            if (!_enableEdit)
            {
                // Collects group boxes and grids that the walk below disables but that must be
                // turned back on at the end. This lets them still be browsed while their inputs
                // stay locked.
                List<Control> listControls = new List<System.Windows.Forms.Control>();

                foreach (TabPage page in tabConfig.TabPages)
                {
                    // A tab's Name equals the title passed to AddTable, so the result-judgement
                    // tab is matched by its resource title and left fully usable in read-only
                    // mode. Any other form added under that same title would also be exempt.
                    if (page.Name == Resource.ResultJudg)
                    {
                        page.Enabled = true;
                        continue;
                    }
                   
                    // page.Controls holds the docked child form. The inner loop visits that form's
                    // direct children; deeper controls are locked by disabling their container.
                    foreach (Control ctlTp in page.Controls)
                    {
                        foreach (Control ctl in ctlTp.Controls)
                        {
                            // The FTS configuration group and the FTS locating grid are matched by
                            // control name and kept enabled. Renaming either of them in its form
                            // removes this exemption.
                            if (ctl.Name == "gBoxFTSConfig")
                            {
                                ctl.Enabled = true;
                            }
                            else if (ctl.Name == "dGMapLocatTFS")
                            {
                                ctl.Enabled = true;
                            }
                            else if (ctl is FlowLayoutPanel)
                            {
                                // For a FlowLayoutPanel, only its children are disabled; the panel
                                // itself stays enabled.
                                foreach (Control c in ctl.Controls)
                                {
                                    c.Enabled = false;
                                }
                            }
                            else if(ctl is GroupBox)
                            {
                                // A GroupBox has its direct children disabled, and any grids among
                                // them are remembered so the final loop can turn them back on as
                                // read-only.
                                foreach (Control c in ctl.Controls)
                                {
                                    DataGridView dataGridView = c as DataGridView;
                                    if (dataGridView != null)
                                    {
                                        listControls.Add(dataGridView);
                                    }
                                    c.Enabled = false;
                                }
                                // The group box is disabled now and re-enabled at the end.
                                // Re-enabling it does not undo the Enabled = false already set on
                                // its children.
                                listControls.Add(ctl);
                                ctl.Enabled = false;
                            }
                            else
                            {
                                // Any other control, including a grid placed directly on the form,
                                // is disabled outright and never restored.
                                ctl.Enabled = false;
                            }
                        }
                    }
                }

                // OK is disabled whether or not a client exists, so a read-only dialog can only be
                // left through Cancel or by closing the window.
                btnOK.Enabled = false;

                // Runs after the walk so that re-enabling wins over the disabling above. A
                // remembered grid ends up enabled but ReadOnly; a remembered GroupBox ends up
                // enabled while its other children stay disabled.
                foreach (Control ctl in listControls)
                {
                    DataGridView dataGridView = ctl as DataGridView;
                    if (dataGridView != null)
                    {
                        dataGridView.ReadOnly = true;
                    }
                    ctl.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 根据不同的设备类型显示不同的界面
        /// </summary>
        private void InitVisbleByStartMode()
        {
            // Device parameters always form the first tab. The order of AddTable calls below is
            // the left-to-right order of the tabs.
            AddTable(Resource.DevicePara, _configDevInfo);
            //MiniCell352跳过
            if (this._sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.TrayHV)
                AddTable(Resource.ProdLinePara, _configParam);

            // Only the first matching branch of this chain adds tabs. Group tests such as
            // IsQHAutoProject, IsFTW, IsWX and IsTJ_Space sit between explicit mode tests, so a
            // mode covered by one of them never reaches a later explicit test for the same mode. A
            // mode no branch matches ends with just the device tab, plus the production-line tab
            // unless the mode is TrayHV.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.TrayHV)
            {
                // 托盘码压力测试无NG剔除功能
                // 托盘码压力测试设备也无需剔除功能
                AddTable(Resource.pressPrt, _configLeakRate);
                // Trace for TrayHV: the production-line tab was skipped above, so the tabs are
                // device parameters, pressure test and resource count, in that order.
                AddTable(Resource.ResourceNum, _configDevRes);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.KRF_TransCell)
            {
                // KRF
                AddTable(Resource.pressPrt, _configLeakRate);
                // KRF_TransCell keeps the production-line tab, then gets the same two tabs as
                // TrayHV, followed by fire alarm and step process.
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.FireAlarm, _configFireAlarm);
                // _configStepProcessWnd is added only here, so the step-process tab exists only
                // for KRF_TransCell.
                AddTable(Resource.StepProcess, _configStepProcessWnd);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.OVN
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AGE_FinalWeigh
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MAR_Pretest
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AGE_GrdVltg
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ROOM_GrdVltg
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Low_temperature_formation
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Anode_oven_feeding
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Anode_oven_feeding_humidity)
            {
                // All eight modes of this group share test parameters, fool-proofing and BIS. The
                // nested tests below add the Pretest and schedule tabs to subsets of the group.
                AddTable(Resource.TestParam, _configTestParam);
                AddTable(Resource.FoolProof, _configStay);
                AddTable("BIS" + Resource.Config, _configBISParam);
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.OVN
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MAR_Pretest
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Low_temperature_formation)
                {
                    // Pretest appears only for OVN, MAR_Pretest and Low_temperature_formation. So
                    // MAR_Pretest gets Pretest but no schedule tab, OVN gets both, and
                    // AGE_FinalWeigh gets neither.
                    AddTable(Resource.Pretest, _configPretest);
                }
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AGE_GrdVltg
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ROOM_GrdVltg
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.OVN
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Low_temperature_formation
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Anode_oven_feeding
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Anode_oven_feeding_humidity)
                {
                    // 进站随机找拍子或者系统分配拍子;直接进站后生成流水子表
                    AddTable(Resource.Schedul, _configDplSql);
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Pre_t || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Casting_Ventilation)
            {
                // Pre_t and Casting_Ventilation always get the schedule tab, and show IFactory
                // settings at the end where the OVN group shows BIS.
                AddTable(Resource.TestParam, _configTestParam);
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.Schedul, _configDplSql);
                AddTable("IFactory" + Resource.Config, _configIFactoryParam);

            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Lamination || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.StackDryer
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.TMB_Grind)
            {
                // 叠片扫码直接进站不会查询排产；干燥机扫码不查询排产
                AddTable(Resource.FoolProof, _configStay);
                // The MES and MES2 tab titles are literal strings, not resource text, so they read
                // the same in every language.
                AddTable("MES", _configMes);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Folding)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                // Folding adds the second MES tab, the schedule tab, jam leakage,
                // negative-pressure calibration and resource count on top of the Lamination pair.
                AddTable("MES2", _configMes2);
                AddTable(Resource.Schedul, _configDplSql);
                // Folding扫码需要查询排产；复膜机扫码查询排产
                AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
                // Leak rate and negative-pressure calibration come as a pair here and in the
                // LaserWelding and LeakageInspection branches.
                AddTable(Resource.NegPreCalib, _configNegativePressCali);
                AddTable(Resource.ResourceNum, _configDevRes);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LaserWelding || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PackageInJoin)
            {

                // LaserWelding and PackageInJoin get the same list as Folding, with fire alarm
                // appended.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("MES2", _configMes2);
                AddTable(Resource.Schedul, _configDplSql);
                AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
                AddTable(Resource.NegPreCalib, _configNegativePressCali);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.FireAlarm, _configFireAlarm);

            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LaserRemover || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PEVentHand)
            {//激光切叠机、排气
                // Same as the LaserWelding list, minus the leakage and calibration tabs.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("MES2", _configMes2);
                AddTable(Resource.Schedul, _configDplSql);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.FireAlarm, _configFireAlarm);
            }
            else if (Common.SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee))
            {
                //屏幕扫描进站、强气密、上盖、视觉定位
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("MES2", _configMes2);
                AddTable(Resource.Schedul, _configDplSql);
                // Every QH mode gets fool-proofing, MES, MES2 and schedule. Only FT_PressureTest
                // and DoubleLaserAfter add leak testing.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FT_PressureTest
                    || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DoubleLaserAfter)
                    AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
            
                // DoubleLaserAfter therefore gets both leak testing and calibration, while
                // FT_PressureTest gets leak testing only.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DoubleLaserAfter)
                    AddTable(Resource.NegPreCalib, _configNegativePressCali);

                // Resource count comes last for every QH mode.
                AddTable(Resource.ResourceNum, _configDevRes);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Let_go_Hand)//Let_go_Hand
            {
                // Let_go_Hand and LeakageInspection are the modes that show the FTS locating form,
                // whose group box and grid InitAllEnable keeps enabled when editing is locked.
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable("FTS" + Resource.Location, _configFTSLocatCfg);
                AddTable(Resource.PressBedAndDevConn, _configPressBedConn);
                AddTable(Resource.LimCapChDisch, _configConstCap);
                AddTable(Resource.FireAlarm, _configFireAlarm);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LeakageInspection)
            {
                // Here fool-proofing is followed by leakage and calibration before MES, so the MES
                // tab sits later than in most other branches.
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
                AddTable(Resource.NegPreCalib, _configNegativePressCali);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable("MES", _configMes);
                AddTable("FTS" + Resource.Location, _configFTSLocatCfg);//FTS图档定位
                AddTable(Resource.PressBedAndDevConn, _configPressBedConn);//压板有电芯提示设置
                AddTable(Resource.FireAlarm, _configFireAlarm);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.FoldBatteryMachine)
            {//FD 折叠机设备
                // Same two tabs as the Lamination, StackDryer and TMB_Grind branch.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WeighMachine)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                // The logistics form is shown only for WeighMachine, CollectingMachine,
                // MinBatteryInput, ProtectiveFilm and Hosing.
                AddTable(Resource.Logistics, _configCfg);
                AddTable("DCR", _configDCR);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CollectingMachine)
            {
                // CollectingMachine differs from WeighMachine only in having no DCR tab.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable(Resource.Logistics, _configCfg);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MinBatteryInput || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ProtectiveFilm)
            {
                // 小电芯上料 // 贴保护胶
                AddTable(Resource.FoolProof, _configStay);
                // Same tab list as WeighMachine.
                AddTable("MES", _configMes);
                AddTable(Resource.Logistics, _configCfg);
                AddTable("DCR", _configDCR);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Studio)
            {// 研究版
                // Studio gets the WeighMachine list without logistics.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("DCR", _configDCR);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.GeBatteyStandingOrTransfer)
            {//电芯静置/转运
                // The result-judgement tab added here is exempt from the read-only lock in
                // InitAllEnable, because its tab name is Resource.ResultJudg.
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.AlarmAddre, _configAlarmAddress);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BoxingMachine)
            {//装箱机
                // Like the standing/transfer branch, with a DCR tab inserted after fool-proofing.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.AlarmAddre, _configAlarmAddress);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PalletizingMachine)
            {//码垛机
                // Same three tabs as the standing/transfer branch.
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.AlarmAddre, _configAlarmAddress);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Perfusion)
            {
                // Perfusion and Plastic_packages share these two tabs.
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Plastic_packages)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Ventilaion || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CCD_Tray)
            {
                // CCD_Tray gets the fuller list, including the tray-code form titled with the
                // generic Resource.Config text. Ventilaion gets only DCR and result judgement.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CCD_Tray)
                {
                    AddTable(Resource.FoolProof, _configStay);
                    AddTable("MES", _configMes);
                    AddTable("DCR", _configDCR);
                    AddTable(Resource.Config, _configTrayCode);
                    AddTable(Resource.ResultJudg, _configJudgResult);
                }
                else
                {
                    AddTable("DCR", _configDCR);
                    AddTable(Resource.ResultJudg, _configJudgResult);
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.SupCap)
            {
                // Read from _sysConfig at load time, so the DCR tab appears only if the supplied
                // configuration has DcrSelecUseing set. Tabs are never rebuilt, so an import that
                // changes this flag neither adds nor removes the tab.
                if (_sysConfig.SupCapInput.DcrSelecUseing)
                {
                    AddTable("DCR", _configDCR);
                }
                AddTable(Resource.SupCap, _configSupCap);
                AddTable(Resource.ResultJudg, _configJudgResult);
                // The status-colour form is shown for SupCap here and for Formation further down.
                AddTable(Resource.StatusColorSet, _configSetColor);
            }
            else if (Common.SystemSet.IsFTW(_sysConfigParam.sysSet.StartModee))
            {
                // Same four tabs, in the same order, as the ChipBattery and DRAVOBEX branch
                // further down.
                AddTable(Resource.TestParam, _configTestParam);
                AddTable(Resource.FoolProof, _configStay);
                AddTable("BIS" + Resource.Config, _configBISParam);
                AddTable(Resource.Schedul, _configDplSql);
            }
            else if (Common.SystemSet.IsWX(_sysConfigParam.sysSet.StartModee))
            {
                // Every WX mode gets fool-proofing, the fixture-location map and WCF. KRF_Marking
                // then adds DCR and result judgement, and every other WX mode adds fixture disable
                // instead.
                AddTable(Common.Resource.Resource.FoolProof, _configStay);
                AddTable(Resource.fixLocationMapTable, _configCell);
                AddTable("WCF", _configWcf);
                if (SystemSet.StartMode.KRF_Marking == _sysConfigParam.sysSet.StartModee)
                {
                    AddTable("DCR", _configDCR);
                    AddTable(Resource.ResultJudg, _configJudgResult);
                }
                else
                {
                    AddTable(Common.Resource.Resource.FixDisable, _configFixDisable);
                }
            }
            else if (Common.SystemSet.StartMode.MapZ == _sysConfigParam.sysSet.StartModee)
            {
                //贴Map Z板
                AddTable(Common.Resource.Resource.FoolProof, _configStay);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Packaging_machine)
            {//包装机
                // Packaging_machine gets the result-judgement list with DCR, then the schedule tab
                // last.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.Schedul, _configDplSql);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PackerMachineLamination)
            {
                AddTable(Resource.FoolProof, _configStay);
                // The same _configDCR form used elsewhere is titled "DCIR" here. This is the only
                // mode that shows the fit-parameter tab.
                AddTable("DCIR", _configDCR);
                AddTable(Resource.FitPararm, _configFitParam);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.Schedul, _configDplSql);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTW)
            {//FTW U盘烧写
                // Reached only when the earlier IsFTW test is false for StartMode.FTW. This is the
                // only branch that shows the scan-gun query tab.
                AddTable(Resource.Schedul, _configDplSql);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.scanCodeQuerySelection, _configInquireGunIP);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.GenTextBySubdie)
            {//生成文本文件
                // This mode has no fool-proofing tab, only DCR and WCF.
                AddTable("DCR", _configDCR);
                AddTable("WCF", _configWcf);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Collect)
            {//电芯收集机
                // Collect and Let_go_Hand are the only modes that show the constant-capacity
                // charge/discharge form.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("MES2", _configMes2);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.LimCapChDisch, _configConstCap);
                AddTable(Resource.FireAlarm, _configFireAlarm);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.StaticTest)
            {//静置测试机
                // StaticTest ends with the pressure-test form, titled Resource.pressPrt as in
                // TrayHV rather than with the jam-leakage title.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("MES2", _configMes2);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.FireAlarm, _configFireAlarm);
                AddTable(Resource.pressPrt, _configLeakRate);//压力测试配置
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DoubleLaserWelding)
            {
                AddTable(Common.Resource.Resource.FoolProof, _configStay);
                // One DCR form per direction: _configDCR is titled with the discharge prefix and
                // _configChgDCR with the charge prefix. _configChgDCR is shown in no other mode.
                AddTable(string.Format("{0}DCR", Common.Resource.Resource.dchg), _configDCR);
                AddTable(string.Format("{0}DCR", Common.Resource.Resource.chg), _configChgDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Assemble)
            {//装配机;SqlServer服务器  配置
                // Assemble gets two schedule tabs: the schedule form, and the SQL Server form
                // titled with a SQLServer suffix. That suffixed title is also used by Calt_oven,
                // ChgLow, ChgMiddle and KRF_LineWelding.
                AddTable(Common.Resource.Resource.FoolProof, _configStay);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.Schedul, _configDplSql);
                AddTable(Resource.Schedul + "SQLServer", _configSQLServer);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LTT_Capacity)
            {//LTT_Capacity;LTT结果打印  配置
                // LTT_Capacity adds the print and WCF forms after test parameters and
                // fool-proofing.
                AddTable(Resource.TestParam, _configTestParam);
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.prtSet, autoLineConfigPrt);
                AddTable("WCF", _configWcf);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.GConstantTempFormation || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Qualification_and_high_temperature)
            {//恒温恒湿化成机、气压化成5.0
                // Only GConstantTempFormation gets the process-config tab, and it comes first,
                // ahead of fool-proofing.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.GConstantTempFormation)
                {//GE剔除NG参数
                    AddTable(Resource.ProcessConfig, _configFormOrCap);
                }
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                // The device-ID form is added only in this branch.
                AddTable(Resource.ConfigureDevicID, _configDeviceID);
                AddTable(Resource.Schedul, _configDplSql);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ProductLine)
            {//成品线
                // ProductLine shows only fool-proofing after the two common tabs.
                AddTable(Resource.FoolProof, _configStay);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.InsulatingTape)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                // _ConfigDBCName is titled with the same Resource.TestParam text that the
                // test-parameter form uses in other modes. The KrfEntrance branch does the same
                // with the device remark form.
                AddTable(Resource.TestParam, _ConfigDBCName);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Z_PreCharge)
            {//预充电装置
                AddTable(Resource.FoolProof, _configStay);
                // _configPretest is reused here under the lead-touch fool-proofing title rather
                // than Resource.Pretest.
                AddTable(Resource.LeadTouchFoolProof, _configPretest);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CathodeFormation || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Formation || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.OCVTest)
            {//正极化成 //化成机 //分容机
                // All three modes get test parameters, fool-proofing, print and BIS. Formation
                // alone adds process config, dQdV and status colours.
                AddTable(Resource.TestParam, _configTestParam);
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.prtSet, autoLineConfigPrt);
                AddTable("BIS" + Resource.Config, _configBISParam);
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Formation)//化成机需要配置剔除参数 
                {
                    AddTable(Resource.ProcessConfig, _configFormOrCap);
                    AddTable("dQdV" + Resource.Config, _configDQDV);
                    AddTable(Resource.StatusColorSet, _configSetColor);
                }
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CathodeFormation
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Formation || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.OCVTest)
                {
                    // CathodeFormation, Formation and OCVTest all pass the test above, so each of
                    // them ends with the schedule tab.
                    AddTable(Resource.Schedul, _configDplSql);
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ChgLow || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ChgMiddle || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ChgHigh)
            {
                //三档充电机
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                // ChgHigh gets only fool-proofing and result judgement. ChgLow and ChgMiddle also
                // get the SQL Server schedule tab.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ChgLow || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ChgMiddle)
                {
                    AddTable(Resource.Schedul + "SQLServer", _configSQLServer);
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Calt_oven || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Anode_oven || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BakingBatteryMachine || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FoldStack)
            {//Calt COV//阳极烤箱//烘烤工站//折叠机
                // All four modes start with fool-proofing, leakage and result judgement.
                // Anode_oven and FoldStack add process config, DCR and the export-data form, whose
                // title is a literal string rather than a resource. Calt_oven adds the SQL Server
                // schedule, and FoldStack alone adds the normal schedule tab last.
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
                AddTable(Resource.ResultJudg, _configJudgResult);
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Anode_oven
                   || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FoldStack)
                {
                    AddTable(Resource.ProcessConfig, _configFormOrCap);
                    AddTable("DCR", _configDCR);
                    AddTable("参数配置", _configExportData);
                }
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Calt_oven)
                {
                    AddTable(Resource.Schedul + "SQLServer", _configSQLServer);
                }

                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FoldStack)
                {
                    AddTable(Resource.Schedul, _configDplSql);
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.KRF_LineWelding)
            {
                //上中下外煲料焊接机(新)
                AddTable(Resource.FoolProof, _configStay);
                // KRF_LineWelding ends with the SQL Server schedule form under the suffixed
                // schedule title.
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.Schedul + "SQLServer", _configSQLServer);
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Aero_Vent)
            {
                //航空限容预充
                AddTable(Common.Resource.Resource.FoolProof, _configStay);
                // Aero_Vent gets fool-proofing, result judgement and WCF.
                AddTable(Common.Resource.Resource.ResultJudg, _configJudgResult);
                AddTable("WCF", _configWcf);
            }
            else if (Common.SystemSet.StartMode.KRF_SwellNail == _sysConfigParam.sysSet.StartModee)
            {
                //KRF 涨根封钉机
                AddTable(Common.Resource.Resource.FoolProof, _configStay);
                // KRF_SwellNail gets only fool-proofing and WCF.
                AddTable("WCF", _configWcf);
            }
            else if(Common.SystemSet.StartMode.Hosing == _sysConfigParam.sysSet.StartModee)
            {//软包 扫码上下料
                AddTable(Common.Resource.Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable(Common.Resource.Resource.ResourceNum, _configDevRes);
                AddTable(Common.Resource.Resource.Logistics, _configCfg);
                AddTable("DCR", _configDCR);
                // _configPressBedConn is titled as IP and port settings here and in SwellingTest,
                // but as Resource.PressBedAndDevConn in Let_go_Hand and LeakageInspection.
                AddTable("IP&" + Resource.Port + Resource.set, _configPressBedConn);
            }
            else if (Common.SystemSet.StartMode.ChipBattery == _sysConfigParam.sysSet.StartModee || Common.SystemSet.StartMode.DRAVOBEX == _sysConfigParam.sysSet.StartModee)
            {
                // Same list as the IsFTW branch above.
                AddTable(Resource.TestParam, _configTestParam);
                AddTable(Resource.FoolProof, _configStay);
                AddTable("BIS" + Resource.Config, _configBISParam);
                AddTable(Resource.Schedul, _configDplSql);
            }
            else if (Common.SystemSet.StartMode.JXFC == _sysConfigParam.sysSet.StartModee)
            {//机械类-复测一体机WCF
                // JXFC gets DCR, result judgement and WCF after fool-proofing.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable("WCF", _configWcf);
            }
            else if (Common.SystemSet.StartMode.Expansion_Inspection == _sysConfigParam.sysSet.StartModee || Common.SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
            {//公用-膨胀检测机
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                // Expansion_Inspection gets only fool-proofing and result judgement. Modes covered
                // by IsTJ_Space also get WCF, and Fixed_Capacity_Machine further adds DCR.
                if (Common.SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
                {
                    AddTable("WCF", _configWcf);
                    if (Common.SystemSet.StartMode.Fixed_Capacity_Machine == _sysConfigParam.sysSet.StartModee)
                    {
                        AddTable("DCR", _configDCR);
                    }
                }
            }
            else if (Common.SystemSet.StartMode.PEVentHandDouble == _sysConfigParam.sysSet.StartModee)
            {
                // PEVentHandDouble gets fool-proofing, DCR and result judgement.
                AddTable(Common.Resource.Resource.FoolProof, _configStay);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
            else if (Common.SystemSet.StartMode.Seal_nail == _sysConfigParam.sysSet.StartModee || Common.SystemSet.StartMode.KRF_NailScan == _sysConfigParam.sysSet.StartModee
                || Common.SystemSet.StartMode.Push_forming_storage == _sysConfigParam.sysSet.StartModee)
            {
                // All three modes get fool-proofing first and WCF last. KRF_NailScan adds leak
                // testing and Seal_nail adds DCR and result judgement in between;
                // Push_forming_storage gets only the two shared tabs.
                AddTable(Common.Resource.Resource.FoolProof, _configStay);
                if (Common.SystemSet.StartMode.KRF_NailScan == _sysConfigParam.sysSet.StartModee)
                {
                    AddTable(Common.Resource.Resource.jam + Common.Resource.Resource.Leakage, _configLeakRate);
                }
                if (Common.SystemSet.StartMode.Seal_nail == _sysConfigParam.sysSet.StartModee)
                {
                    AddTable("DCR", _configDCR);
                    AddTable(Common.Resource.Resource.ResultJudg, _configJudgResult);
                }
                AddTable("WCF", _configWcf);
            }
            else if(Common.SystemSet.StartMode.KrfEntrance == _sysConfigParam.sysSet.StartModee)
            {
                AddTable(Resource.FoolProof,_configStay);
                // The device remark form is shown under the Resource.TestParam title.
                AddTable(Resource.TestParam, _configDevRemark);
            }
            else if (Common.SystemSet.StartMode.SwellingTest == _sysConfigParam.sysSet.StartModee)
            {//膨胀检测机
                // SwellingTest puts the IP and port form before DCR and result judgement.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("IP&" + Resource.Port + Resource.set, _configPressBedConn);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
        }

        /// <summary>
        /// 添加选项
        /// </summary>
        /// <param name="strName">选项名</param>
        /// <param name="wnd">对话框</param>
        private void AddTable(string strName, AutoLineConfigForm wnd)
        {
            // add tab
            TabPage tabPage = new TabPage();
            // Name is set to the same text as the title, and this is what InitAllEnable compares
            // with Resource.ResultJudg. Two tabs with the same title therefore share a name.
            tabPage.Name = strName;
            tabPage.Text = strName;
            tabPage.UseVisualStyleBackColor = true;
            // Fill docking makes the embedded form follow the tab's size. The form must already be
            // non-top-level, which the constructor ensures.
            wnd.Dock = DockStyle.Fill;
            // A form added as a child control is not visible until it is shown, so Show is called
            // before it goes onto the page.
            wnd.Show();
            tabPage.Controls.Add(wnd);
            tabConfig.Controls.Add(tabPage);
            // Each call also registers the form for InitParameter, OK, Export and Import. Adding
            // the same form twice would move it to the newer tab, since a control has only one
            // parent, yet it would be listed twice here.
            _listValidParams.Add(wnd);
        }


        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                //不可编辑时关闭
                if (!_enableEdit)
                {
                    // Read-only mode closes without validating or collecting anything, and this
                    // handler leaves DialogResult unset.
                    this.Close(); return;
                }
                // Every tab is validated before anything is collected. The first tab whose OnApply
                // returns false stops the save, before any tab's GetConfig has run.
                foreach (AutoLineConfigForm form in _listValidParams)
                {
                    if (!form.OnApply())
                        return;
                }

                //界面参数保护
                if (!TestSimuIni.IsBTSClientDebug())
                {
                    // Outside debug mode, saving requires the password of the logged-in user,
                    // whose name comes from _client.UserInfo.User converted from bytes. _client is
                    // expected here because Load disables OK when there is no client.
                    UserLogin dlg = new UserLogin(_client, Common.StrChg.ByteToStr(_client.UserInfo.User, true),
                                              UserLogin.type.CheckPwd, _sysConfigParam);
                    // The login dialog also checks the SaveAutoLineParameter permission. Any
                    // result other than OK abandons the save before collection.
                    dlg.PopedomTypeList.Add(UserManager.type.SaveAutoLineParameter);
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;

                    // The confirmed name is exposed through the User property.
                    _user = dlg.UserName;
                }

                // Collection starts only after every tab has validated and the password step has
                // passed, so GetConfig never runs for an abandoned save.
                foreach (AutoLineConfigForm form in _listValidParams)
                {
                    form.GetConfig();
                }

                // DialogResult is assigned after Close, so OK is the value left on the form for
                // the caller.
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception err)
            {
                // Exceptions from validation, the password dialog or collection are logged and
                // shown in an error box.
                LogFile.LogErr(err.ToString());
                MessageBox.Show(string.Format(Resource1.SaveFail, err.Message), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private  void btnExport_Click(object sender, EventArgs e)
        {
            // Export validates the tabs first, like OK, but has no password step. A tab that
            // rejects its values or throws aborts before the file dialog opens.
            try
            {
                foreach (AutoLineConfigForm form in _listValidParams)
                {
                    if (!form.OnApply())
                        return;
                }
            }
            catch (Exception ert)
            {
                MessageBox.Show(ert.Message);
                return;
            }
            try
            {
                // The filter limits the dialog to the .AutoConfig extension, the same one Import
                // opens.
                SaveFileDialog dig = new SaveFileDialog();
                dig.Filter = "*.AutoConfig|*.AutoConfig";
                if (dig.ShowDialog()== DialogResult.OK)
                {
                    // Tab values are collected only after a file has been chosen. The whole
                    // _sysConfig is then written in binary form, including sections whose tabs
                    // this mode does not show.
                    foreach (AutoLineConfigForm form in _listValidParams)
                    {
                        form.GetConfig();
                    }
                    Serializer.SerializeBinary(_sysConfig, dig.FileName, Encoding.UTF8);
                }
            }
            catch (Exception ert)
            {
                // Failures while collecting or writing are shown in a message box only; nothing is
                // logged here.
                MessageBox.Show(ert.Message);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dig = new OpenFileDialog();
                dig.Filter = "*.AutoConfig|*.AutoConfig";
                if (dig.ShowDialog() == DialogResult.OK)
                {
                    // The file is read back as an AutoLineSysConfig. The string argument is passed
                    // to Serializer.DeserializeBinary as given.
                    AutoLineSysConfig config = Serializer.DeserializeBinary<AutoLineSysConfig>(dig.FileName, Encoding.UTF8, "BTS.MiniCell352.PiefConfigWnd.btnImport_Click");
                    // A null result leaves the current _sysConfig and tab values in place and only
                    // shows the load-failed message.
                    if (config != null)
                    {
                        // The imported object replaces _sysConfig and reaches every tab through
                        // InitParameter(true), which clears the protected items before display.
                        // The tab set is not rebuilt, so a file from another start mode only fills
                        // the tabs this mode shows, and nothing is saved until OK.
                        _sysConfig = config;
                        InitParameter(true);
                    }
                    else
                    {
                        MessageBox.Show(Resource.loadFailed);
                    }
                }
            }
            catch (Exception ert)
            {
                // Errors from the file dialog, deserialization or refilling the tabs are shown but
                // not logged.
                MessageBox.Show(ert.Message);
            }
        }

        /// <summary>
        /// Replaces the Chinese default captions from InitializeComponent with text from
        /// Common.Resource.Resource. Tab titles are set separately in AddTable.
        /// </summary>
        private void RefreshLanguage()
        {
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;

            btnImport.Text = Common.Resource.Resource.import;
            btnExport.Text = Common.Resource.Resource.export;
            // Load may replace this title with Resource.lastParamSet, and it always appends the
            // start mode.
            Text = Common.Resource.Resource.paramSet;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. base.Dispose handles the controls,
            // including the forms embedded in the tab pages.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabConfig = new System.Windows.Forms.TabControl();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnOK.Location = new System.Drawing.Point(241, 604);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 100;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnCancel.Location = new System.Drawing.Point(346, 604);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 101;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabConfig
            // 
            this.tabConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabConfig.Location = new System.Drawing.Point(12, 12);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.SelectedIndex = 0;
            this.tabConfig.Size = new System.Drawing.Size(441, 586);
            this.tabConfig.TabIndex = 30;
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnImport.Location = new System.Drawing.Point(31, 604);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 100;
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnExport.Location = new System.Drawing.Point(136, 604);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 101;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // PiefConfigWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(464, 639);
            this.Controls.Add(this.tabConfig);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PiefConfigWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数设置";
            this.Load += new System.EventHandler(this.ConfingWnd_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
