/*
 * Dialog in which an operator picks a new progress step for a fixture, can force the current step
 * to run, and can enter a name used to export history data. The caller sets StartMode,
 * CurrProgress, Client, the two enable flags and, where needed, JudgeFormationNameLegal,
 * ListFixStatus, AutoLinee, Config and FixID before showing it. On Load the step list is chosen
 * from StartMode, and the name fields are shown or hidden according to the selected step. Pressing
 * Set may require a password, then records the new step and runs mode-specific checks on hardware
 * state, name legality or the local database. The dialog closes with OK only when every applicable
 * check passes, after which the caller reads CurrProgress, RunOnce, QueryFormationName,
 * ExportDataNum and User.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using Network;
using Common.Resource;
using UserType = BTS.UserManager.type;
using System.Data;
using AutoLine;

namespace BTS.MiniCell352
{
    public partial class CustomStatus : Form
    {
        /// <summary>
        /// Callback signature that returns true when the given name is acceptable; the dialog never
        /// decides legality itself and only calls whatever the caller assigns.
        /// </summary>
        public delegate bool DelegateJudgeFormationNameLegalHandle(string sQueryFormationName);

        #region 跟U8块直流绝缘阻抗相关
        //获取U8块直流绝缘阻抗状态时，需要用到化成数据
        public DelegateJudgeFormationNameLegalHandle JudgeFormationNameLegal;
        #endregion
        //当前进度
        private FixtureStatus.Progress _currProgress = new FixtureStatus.Progress();
        /// <summary>
        /// Step the dialog opens on and, after a successful Set, the step the operator picked.
        /// NoOutput is shown in Load as an empty selection. btnSet_Click overwrites it before its
        /// later checks run, so those checks see the chosen step rather than the old one.
        /// </summary>
        public FixtureStatus.Progress CurrProgress
        {
            get { return _currProgress; }
            set { _currProgress = value; }
        }

        /// <summary>
        /// Holds the step from before the latest Set attempt; it is only used to put the previous
        /// step's text back into the combo box when the condition check rejects the new step.
        /// </summary>
        private FixtureStatus.Progress _LastProgress = new FixtureStatus.Progress();

        //是否允许修改进度
        private bool _enableChangeProcess = true;
        /// <summary>
        /// Together with EnableForciblyExec it only decides in Load whether Set can be clicked: the
        /// button is disabled only when both are false. The combo box itself stays selectable
        /// either way.
        /// </summary>
        public bool EnableChangeProcess
        {
            get { return _enableChangeProcess; }
            set { _enableChangeProcess = value; }
        }

        //是否允许强制执行
        private bool _enableForciblyExec = true;
        /// <summary>
        /// In Load this also enables or disables the run-current-step check box, so a false value
        /// keeps RunOnce at the designer default.
        /// </summary>
        public bool EnableForciblyExec
        {
            get { return _enableForciblyExec; }
            set { _enableForciblyExec = value; }
        }

        private Client _client;
        /// <summary>
        /// Connection used for the password dialog and its user name, for the server address in
        /// GetN2devAndUnit and for the permission check in Allow; it must be set before Set is
        /// pressed whenever a login or database lookup will happen.
        /// </summary>
        public Client Client
        {
            get
            {
                return _client;
            }
            set
            {
                _client = value;
            }
        }

        /// <summary>
        /// Supplied by the constructor; its sysSet.SwitchNoPasswd flag lets Set skip the password
        /// dialog outside debug mode, and it is passed on to that dialog.
        /// </summary>
        private SysConfigParam _sysConfig;
        private SystemSet.StartMode _StartMode;
        /// <summary>
        /// Drives nearly every branch in the dialog: which step list is loaded, which fields are
        /// visible, which validation Set runs and which label text RefreshLanguage uses. It must be
        /// set before Load runs.
        /// </summary>
        public SystemSet.StartMode StartMode
        {
            get { return _StartMode; }
            set { _StartMode = value; }
        }

        //用户
        private string _user = string.Empty;
        /// <summary>
        /// Empty until a password dialog succeeds; when the login is skipped it keeps whatever it
        /// held before, so callers can see an empty user after an OK result.
        /// </summary>
        public string User
        {
            get { return _user; }
        }

        //执行当前流程
        public bool RunOnce
        {
            // Read live from the check box, so it reflects the box's state at the moment the
            // caller reads it after the dialog closes.
            get { return checkBoxRun.Checked; }
        }

        //查询化成名
        public string QueryFormationName
        {
            // Trimmed, so surrounding spaces never reach the caller; an empty result means no name
            // was entered and, per the tip label, current data is meant.
            get { return txb_formationName.Text.Trim(); }
        }



        /// <summary>
        /// The designer limits this box to integer input between 0 and 99 with at most two
        /// characters; the text is returned trimmed and unparsed, so the caller can still receive
        /// an empty string when nothing was typed.
        /// </summary>
        public string ExportDataNum
        {
            get {return limitTextBoxExportDataNum.Text.Trim(); }
        }

        #region N2相关

        /// <summary>
        /// One-based fixture number that the N2 branch of Set turns into a device and unit pair
        /// using Config.FixCountEachDev.
        /// </summary>
        public int FixID
        {
            get;
            set;
        }

        private List<FixtureStatus> _listFixStatus;
        /// <summary>
        /// Fixtures that CheckCustomStatus walks one by one; it is iterated directly, so projects
        /// that reach that check need it assigned.
        /// </summary>
        public List<FixtureStatus> ListFixStatus
        {
            get => _listFixStatus;
            set => _listFixStatus = value;
        }

        private AutoLine.AutoLine _autoLine;

        /// <summary>
        /// Exposes the same field that CheckCustomStatus reads both for channel configuration and
        /// for progress conditions.
        /// </summary>
        public AutoLine.AutoLine AutoLinee
        {
            get { return _autoLine; }
            set { _autoLine = value; }
        }

        /// <summary>
        /// Supplies FixCountEachDev, the number of fixtures per device, for the fixture-to-device
        /// mapping in Set.
        /// </summary>
        public AutoLineSysConfig Config { get; set; }
        #endregion

        /// <summary>
        /// Builds the designer controls, applies the shared program icon and keeps the
        /// configuration for the password decision in Set; StartMode and the other settings arrive
        /// later through properties.
        /// </summary>
        public CustomStatus(SysConfigParam sysConfig)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            _sysConfig = sysConfig;
        }

        /// <summary>
        /// Chooses the step list for the combo box from StartMode. Several related modes share one
        /// list, and any mode not matched falls back to FixtureStatus.DefaultProgress. Because this
        /// is an else-if chain, a mode that satisfies more than one test gets the list of the first
        /// branch it reaches.
        /// </summary>
        private void CustomStatus_Load(object sender, EventArgs e)
        {
            #region 进度列表
            FixtureStatus.Progress[] progressList;
            if (StartMode == SystemSet.StartMode.START_MODE_10PPM_SOC
                || StartMode == SystemSet.StartMode.START_MODE_10PPM_SOC_DCT)
            {
                progressList = FixtureStatus.DefaultProgress10PPMSoc;
            }
            else if (StartMode == SystemSet.StartMode.START_MODE_10PPM_FORMATION_CAP
                       || StartMode == SystemSet.StartMode.START_MODE_10PPM_FORMATION_CAP_DCT)
            {
                progressList = FixtureStatus.DefaultProgress10PPMFormCap;
            }
            else if (StartMode == SystemSet.StartMode.START_MODE_10PPM_DCR_SOC
                || StartMode == SystemSet.StartMode.START_MODE_10PPM_DCR_SOC_DCT)
            {
                progressList = FixtureStatus.DefaultProgress10PPMDcrSoc;
            }
            else if (StartMode == SystemSet.StartMode.START_MODE_TOPPROFESSION)
            {
                progressList = FixtureStatus.DefaultProgressN2;
            }
            else if (SystemSet.StartMode.START_MODE_L52_Form == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressL52Form;
            }
            else if (SystemSet.StartMode.START_MODE_L52_Cap == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressL52Cap;
            }
            else if (SystemSet.StartMode.START_MODE_C2_Form == StartMode)
            {
                 progressList = FixtureStatus.DefaultProgressC2Form;
            }
            else if (SystemSet.StartMode.START_MODE_C2_Cap == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressC2Cap;
            }
            else if (StartMode == SystemSet.StartMode.START_MODE_QH_AUTO_FORM)
            {
                 progressList = FixtureStatus.DefaultProgressQHAutoForm;
            }
            else if(SystemSet.StartMode.START_MODE_QH_SY_FORM == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressQHSyForm;
            }
            else if(SystemSet.StartMode.START_MODE_QH_AUTO_CAP == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressQHAutoCap;
            }
            else if(SystemSet.StartMode.START_MODE_QH_AUTO_DCT == StartMode)
            {
                // This mode reuses exactly the same list as the mode tested just above it.
                progressList = FixtureStatus.DefaultProgressQHAutoCap;//化成容量
            }
            else if(SystemSet.StartMode.START_MODE_QH_MANUAL_CAP == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressQHManualCap;
            }
            else if (SystemSet.StartMode.START_MODE_3PT_Form == StartMode)
            {
                progressList = FixtureStatus.DefaultProgress3PTForm;
            }
            else if (SystemSet.StartMode.START_MODE_3PT_Cap == StartMode)
            {
                progressList = FixtureStatus.DefaultProgress3PTCap;
            }
            else if (SystemSet.StartMode.START_MODE_KB == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressKB;
            }
            else if (SystemSet.StartMode.START_MODE_BYD == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressByd8Ch;
            }
            else if (SystemSet.IsWX(StartMode))
            {
                // Tested through a helper rather than a single value, so any mode the helper
                // accepts gets this list unless an earlier branch already matched it.
                progressList = FixtureStatus.DefaultProgressWX;
            }
            else if (SystemSet.StartMode.START_MODE_JND_DCR == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressJNDCR;
            }
            else if (SystemSet.StartMode.START_MODE_SHORTING_MACHINE_AUTO == StartMode ||
                     SystemSet.StartMode.START_MODE_DFD_SHORTING_MACHINE_AUTO == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressShortingM_AUTO;
            }
            else if (SystemSet.StartMode.START_MODE_DFD_DDCR == StartMode ||
                     SystemSet.StartMode.START_MODE_DFD_DC_INTERNEL_RESISTANCE == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressDFDdcr;
            }
            else if (SystemSet.StartMode.START_MODE_JQDCIR == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressJQDCIR;
            }
            else if (SystemSet.StartMode.START_MODE_ML == StartMode ||
                     SystemSet.StartMode.START_MODE_ML_ONCAP == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressML;
            }
            else if (SystemSet.StartMode.START_MODE_DALRONO256 == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressDALRONO256;
            }
            else if(SystemSet.StartMode.START_MODE_MINICELL352 == StartMode||
                    SystemSet.StartMode.START_MODE_MINICELL352_NEW == StartMode||
                    SystemSet.StartMode.START_MODE_MINICELL352_BSR == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressMiniCell352;
            }
            else if(SystemSet.StartMode.START_MODE_JMYW == StartMode ||
                    SystemSet.StartMode.START_MODE_JMYW_NEW == StartMode ||
                    SystemSet.StartMode.START_MODE_JMU == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressJMYW;
            }
            else if (SystemSet.StartMode.START_MODE_CT_HLS == StartMode
                || SystemSet.StartMode.START_MODE_11MODER_CT_FJ == StartMode
                || SystemSet.StartMode.START_MODE_CT_ZZ == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressAHLSShellForm;
            }
            else if (SystemSet.StartMode.START_MODE_CT_HLSCAP == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressAHLSShellCap;
            }
            else if (SystemSet.StartMode.START_MODE_CT_HLSSOFTGO == StartMode
                || SystemSet.StartMode.START_MODE_CT_HLSSOFTGOCAP == StartMode)
            {
                progressList = FixtureStatus.DefaultAHLSSoftProgress;
            }
            else if (SystemSet.StartMode.START_MODE_TFE == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressShortingTFE;
            }
            else if (SystemSet.StartMode.START_MODE_GYHX_4 == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressHX4_DCR;
            }
            else if (SystemSet.StartMode.START_MODE_XJ_TN == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressXJTN;
            }
            else if (SystemSet.StartMode.START_MODE_KX_FORM == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressKX_From;
            }
            else if (SystemSet.StartMode.START_MODE_BYD_X12 == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressBYD;
            }
            else if (SystemSet.StartMode.START_MODE_BYD_FLIPPED_FORM == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressBYD_From;
            }
            else if (SystemSet.StartMode.START_MODE_BYD_FLIPPED_CAP == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressBYD_Cap;
            }
            else if (SystemSet.StartMode.START_MODE_MTW == StartMode
                || SystemSet.StartMode.START_MODE_MTW_XJ == StartMode
                || SystemSet.StartMode.START_MODE_MTW_XJ_CAP == StartMode
                || SystemSet.StartMode.START_MODE_TFE_MTW == StartMode)
            {
                progressList = FixtureStatus.DefaultProgressMTW;
            }
            else
            {
                // Fallback for every mode not matched above, so the combo box always receives some
                // list of steps.
                progressList = FixtureStatus.DefaultProgress;
            }
            #endregion

            // Stays empty when the current step is NoOutput, because that value is never turned
            // into text, and the combo box then opens with no visible step.
            string status = "";

            if (_currProgress != FixtureStatus.Progress.NoOutput)
            {
                status = FixtureStatus.Text(_currProgress);
            }

            // Items are display texts, not enum values; Set converts the chosen text back with
            // FixtureStatus.TextToProgress, so texts and steps must map one to one.
            foreach (FixtureStatus.Progress proc in progressList)
            {
                comboBoxStatus.Items.Add(FixtureStatus.Text(proc));
            }
            // The combo box is a drop-down list, so this text selects the item whose text matches
            // the current step.
            comboBoxStatus.Text = status;
            checkBoxRun.Enabled = _enableForciblyExec;
            // Set stays enabled if either changing the step or forcing execution is allowed.
            if (!_enableChangeProcess && !_enableForciblyExec)
            {
                btnSet.Enabled = false;
            }

            // Called directly so the name, tray-code and export fields start with the visibility
            // that matches the initial selection.
            comboBoxStatus_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Runs a Set in a fixed order: decide whether a password is needed, ask for it with only
        /// the needed permissions, record the new step, then run the project-specific checks. Any
        /// failing check returns and leaves the dialog open for correction. Only when all pass does
        /// it close with OK. Unexpected exceptions are logged and also leave the dialog open.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                // A true dlogin means the password dialog is skipped.
                bool dlogin = false; ;
                // Client debug mode always skips the password; otherwise the configured
                // no-password switch decides.
                if (Common.TestSimuIni.IsBTSClientDebug())
                {
                    dlogin = true;
                }
                else
                {
                    dlogin = _sysConfig.sysSet.SwitchNoPasswd;
                }

                // In this mode, choosing the tray-code scan step with a code entered always
                // requires the password, even when the switches above would skip it.
                if (StartMode == SystemSet.StartMode.START_MODE_GYHX_4 &&
                    FixtureStatus.Progress.TrayCodeScan == FixtureStatus.TextToProgress(comboBoxStatus.Text) &&
                    !string.IsNullOrWhiteSpace(txb_formationName.Text))
                {
                    dlogin = false;
                }

                if (!dlogin)
                {
                    // The dialog checks the password of the user currently logged into the client,
                    // whose name is converted from the byte field before it is shown.
                    UserLogin frmLogin = new UserLogin(_client,
                                                        StrChg.ByteToStr(_client.UserInfo.User, true),
                                                        UserLogin.type.CheckPwd, _sysConfig);
                    // Permissions are requested only for what the operator actually changes: a
                    // different step adds ChangeProcess and a ticked run box adds ForciblyExec.
                    // Example: step unchanged and the box ticked gives a list holding only
                    // ForciblyExec.
                    if (FixtureStatus.TextToProgress(comboBoxStatus.Text) != _currProgress)
                    {
                        frmLogin.PopedomTypeList.Add(UserType.ChangeProcess);
                    }

                    if (checkBoxRun.Checked)
                    {
                        frmLogin.PopedomTypeList.Add(UserType.ForciblyExec);
                    }
                    // Cancelling or failing the password check ends Set with the step, user and
                    // dialog result unchanged.
                    if (frmLogin.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    _user = frmLogin.UserName;
                }

                // The previous step is saved before the new one is read from the combo box,
                // because the checks below treat CurrProgress as the step being moved to and use
                // the saved one to restore the display.
                _LastProgress = _currProgress;
                _currProgress = FixtureStatus.TextToProgress(comboBoxStatus.Text);

                #region 3PT 接触内阻
                // For these projects the hardware state of every fixture must allow the chosen
                // step; a failure shows the reason and puts the previous step's text back into the
                // combo box.
                if (SystemSet.IsLY3PtProj(StartMode))
                {
                    try
                    {
                        string strErr;
                        if (!CheckCustomStatus(out strErr))
                        {
                            MessageBox.Show(strErr, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            comboBoxStatus.Text = FixtureStatus.Text(_LastProgress);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the condition check are logged and stop the Set, the same
                        // way a failed check does.
                        Common.LogFile.LogErr(ex.Message);
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        comboBoxStatus.Text = FixtureStatus.Text(_LastProgress);
                        return;
                    }
                }
                #endregion

                #region 设置产线化成名
                // For these modes a non-empty name is validated through the callback; an empty
                // name is accepted, and without a callback no validation happens at all.
                if (StartMode == SystemSet.StartMode.START_MODE_MINICELL352
                    || SystemSet.StartMode.START_MODE_XJTN_MINICELL352_DCR == StartMode
                    || SystemSet.StartMode.START_MODE_DFD_DDCR == StartMode
                    || SystemSet.StartMode.START_MODE_DFD_DC_INTERNEL_RESISTANCE == StartMode
                    || SystemSet.StartMode.START_MODE_MTW_XJ_CAP == StartMode
                    || SystemSet.StartMode.START_MODE_METAWARE_ICT_CAPACITY == StartMode
                    || SystemSet.StartMode.START_MODE_MTW_XJ == StartMode
                    || SystemSet.StartMode.START_MODE_TFE == StartMode
                    || SystemSet.StartMode.START_MODE_MINICELL352_NEW == StartMode
                    || SystemSet.StartMode.START_MODE_XJJS_MINICELL352_DCR == StartMode
                    || SystemSet.StartMode.START_MODE_MINICELL352_RESISTANCE == StartMode
                    || SystemSet.StartMode.START_MODE_ZJNJ_MINICELL352 == StartMode
                    || SystemSet.StartMode.START_MODE_MINICELL352_BSR == StartMode
                    || SystemSet.StartMode.START_MODE_MTW == StartMode
                    || SystemSet.StartMode.START_MODE_TFE_MTW == StartMode)
                {
                    if (!string.IsNullOrWhiteSpace(txb_formationName.Text))
                    {
                        if (null != JudgeFormationNameLegal)
                        {
                            if (!JudgeFormationNameLegal(txb_formationName.Text))
                            {
                                // An illegal name is cleared and focused so the operator must
                                // retype it; the red warning stays until TextChanged sees a legal
                                // name.
                                this.lb_formationWarningText.Text = string.Format("(请输入合法的化成名)");
                                this.lb_formationWarningText.ForeColor = System.Drawing.Color.Red;
                                this.txb_formationName.Text = "";
                                this.txb_formationName.Focus();
                                return;
                            }
                            else
                            {
                                // A legal name clears any earlier warning before the later checks
                                // run.
                                this.lb_formationWarningText.Text = "";
                            }
                        }
                    }
                }
                #endregion ；

                #region N2
                // 自动化N2  判断化成名有效性
                if (StartMode == SystemSet.StartMode.START_MODE_TOPPROFESSION
                    || SystemSet.IsQHAutoProject(StartMode)
                    || SystemSet.IsL52AutoProject(StartMode)
                    || SystemSet.IsC2AutoProject(StartMode)
                    || SystemSet.StartMode.START_MODE_SHORTING_MACHINE_AUTO == StartMode
                    || SystemSet.StartMode.START_MODE_DFD_SHORTING_MACHINE_AUTO == StartMode
                    )
                {
                    // An empty name skips the lookup; otherwise the name must be recorded in the
                    // local database for the device and unit this fixture belongs to.
                    if (!string.IsNullOrWhiteSpace(txb_formationName.Text))
                    {
                        List<String> listStrDevAndUnit = new List<string>();
                        // Fills the list with every distinct device_unit pair the name was
                        // recorded under; false means no rows were found or the query failed.
                        if(!GetN2devAndUnit(txb_formationName.Text, ref listStrDevAndUnit))
                        {
                            MessageBox.Show("根据化成名去本机数据库获取设备号和单元号失败", "错误", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
         
                        // Maps the one-based fixture number to one-based device and unit numbers.
                        // Example: with FixCountEachDev 8, FixID 10 gives devid (9/8)+1 = 2 and
                        // uid (9%8)+1 = 2, so "2_2"; FixID 8 gives "1_8". A FixCountEachDev of
                        // zero throws here and the outer catch only logs it.
                        int devid = (FixID - 1) / Config.FixCountEachDev + 1;
                        int uid = (FixID - 1) % Config.FixCountEachDev + 1;
                        // Uses the same format as the strings built in GetN2devAndUnit, so
                        // Contains compares like with like.
                        string strCurrDevAndUnit = string.Format("{0}_{1}",devid, uid);
                        if (!listStrDevAndUnit.Contains(strCurrDevAndUnit))
                        {
                            // The found pairs are joined with trailing spaces only to show them in
                            // the mismatch message.
                            string strTmpDevAndUnits = string.Empty;
                            foreach (string str in listStrDevAndUnit)
                            {
                                strTmpDevAndUnits = strTmpDevAndUnits + str + " ";
                            }

                            MessageBox.Show(
                                string.Format("当前选择设备:{0}_{1}与根据化成名去本机数据库获取设备号与单元号:{2}不匹配，请在匹配处进行历史数据导出！", 
                                              devid, uid, strTmpDevAndUnits),
                                "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                #endregion

                // Reached only after every applicable check passed, so the caller sees OK only for
                // an accepted step.
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Unexpected errors are only logged; the dialog stays open and no OK result is
                // produced.
                LogFile.LogErr("btnSet_Click" + ex.ToString());
            }
        }


        /// <summary>
        /// 根据化成名在本群控数据库中查找设备号和单元号
        /// </summary>
        /// <param name="strFormationName">化成名</param>
        /// <param name="listStrDevAndUnit">设备号_单元号列表</param>
        /// <returns>是否成功</returns>
        private bool GetN2devAndUnit(string strFormationName, ref List<String> listStrDevAndUnit)
        {
            //获取化成单元相关信息 设备号和单元号
            Boolean bRes = true;
            try
            {
                // The name is escaped with the MySQL client's EscapeString before it is placed
                // inside the quoted literal; the query goes to the server address of the client
                // connection.
                string strSql = "SELECT " +
                              "* " +
                              "FROM `test_note` WHERE test_name = '" +
                              MySql.Data.MySqlClient.MySqlHelper.EscapeString(strFormationName) + "'";

                DataView dv = MySqlHelper.Execute(_client.SvrIP, strSql);
                // An empty result counts as failure and is logged together with the statement, so
                // the caller reports the lookup as failed.
                if (dv == null || dv.Count <= 0)
                {
                    Common.LogFile.LogErr(string.Format("执行数据库语句:{0};查询结果为空", strSql));
                    return false;
                }

                // Each row adds its device number, derived from dev_uid by
                // ValueValidate.GetDevIDFromDevUid, joined with its unit_id as "device_unit". Rows
                // repeating a pair add nothing, so two rows for device 2 unit 3 yield a single
                // "2_3".
                for (int i = 0; i < dv.Count; i++)
                {
                    //获取设备号
                    ushort devid = ValueValidate.GetDevIDFromDevUid(Sql.ParseUInt32(dv, i, "dev_uid"));
                    //获取单元号
                    byte unit = Sql.ParseByte(dv, i, "unit_id");
                    string strDevAndUnit = string.Format("{0}_{1}", devid, unit);
                    //防止重复记录
                    if (!listStrDevAndUnit.Contains(strDevAndUnit))
                    {
                        listStrDevAndUnit.Add(strDevAndUnit);
                    }
                }
            }
            catch (Exception ex)
            {
                // Query or parse errors make the method return false; pairs added before the error
                // stay in the list.
                Common.LogFile.LogErr("产线状态--获取设备号和单元号时异常：" + ex.Message);
                bRes = false;
            }


            // The list is appended to rather than cleared, so the caller passes a fresh one for
            // each lookup.
            return bRes;
        }
        #region 设置化成名相关控件显示隐藏
        /// <summary>
        /// Shows the name field, its label, warning and tip only when the caller asked for it, a
        /// legality callback exists and StartMode is one of the modes listed. The export-count
        /// controls then need a narrower list: the modes admitted through the SystemSet helper
        /// checks and several others are absent from it, so those modes show a name field without
        /// an export count.
        /// </summary>
        private void SetFormationVisible(bool bVisible)
        {
            if (null == JudgeFormationNameLegal)
            {
                bVisible = false;
            }
            else if (StartMode != SystemSet.StartMode.START_MODE_MINICELL352  &&
                     StartMode != SystemSet.StartMode.START_MODE_XJTN_MINICELL352_DCR &&
                     StartMode != SystemSet.StartMode.START_MODE_MINICELL352_NEW &&
                     StartMode != SystemSet.StartMode.START_MODE_TOPPROFESSION &&
                     !SystemSet.IsQHAutoProject(StartMode) && !SystemSet.IsL52AutoProject(StartMode) &&
                     !SystemSet.IsC2AutoProject(StartMode) &&
                     StartMode != SystemSet.StartMode.START_MODE_SHORTING_MACHINE_AUTO &&
                     StartMode != SystemSet.StartMode.START_MODE_DFD_SHORTING_MACHINE_AUTO &&
                     StartMode != SystemSet.StartMode.START_MODE_DFD_DDCR &&
                     StartMode != SystemSet.StartMode.START_MODE_DFD_DC_INTERNEL_RESISTANCE &&
                     StartMode != SystemSet.StartMode.START_MODE_MTW_XJ_CAP &&
                     StartMode != SystemSet.StartMode.START_MODE_METAWARE_ICT_CAPACITY &&
                     StartMode != SystemSet.StartMode.START_MODE_TFE &&
                     StartMode != SystemSet.StartMode.START_MODE_MTW_XJ &&
                     StartMode != SystemSet.StartMode.START_MODE_XJJS_MINICELL352_DCR &&
                     StartMode != SystemSet.StartMode.START_MODE_MINICELL352_RESISTANCE &&
                     StartMode != SystemSet.StartMode.START_MODE_ZJNJ_MINICELL352 &&
                     StartMode != SystemSet.StartMode.START_MODE_MINICELL352_BSR &&
                     StartMode != SystemSet.StartMode.START_MODE_MTW &&
                     StartMode != SystemSet.StartMode.START_MODE_TFE_MTW)
            {
                bVisible = false;
            }

            this.txb_formationName.Visible = bVisible;
            this.lb_formationText.Visible = bVisible;
            this.lb_formationWarningText.Visible = bVisible;
            this.lb_formationTips.Visible = bVisible;

            // This second test can only lower bVisible, so the export controls are never shown
            // while the name controls are hidden.
            if (StartMode != SystemSet.StartMode.START_MODE_MINICELL352 &&
                StartMode != SystemSet.StartMode.START_MODE_XJTN_MINICELL352_DCR &&
                StartMode != SystemSet.StartMode.START_MODE_MINICELL352_NEW &&
                StartMode != SystemSet.StartMode.START_MODE_DFD_DC_INTERNEL_RESISTANCE &&
                StartMode != SystemSet.StartMode.START_MODE_MTW_XJ_CAP &&
                StartMode != SystemSet.StartMode.START_MODE_METAWARE_ICT_CAPACITY &&
                StartMode != SystemSet.StartMode.START_MODE_MTW_XJ &&
                StartMode != SystemSet.StartMode.START_MODE_XJJS_MINICELL352_DCR &&
                StartMode != SystemSet.StartMode.START_MODE_MINICELL352_RESISTANCE &&
                StartMode != SystemSet.StartMode.START_MODE_ZJNJ_MINICELL352 &&
                StartMode != SystemSet.StartMode.START_MODE_MINICELL352_BSR &&
                StartMode != SystemSet.StartMode.START_MODE_MTW &&
                StartMode != SystemSet.StartMode.START_MODE_TFE_MTW
                )
            {
                bVisible = false;
            }
            this.lb_ExportDataText.Visible = bVisible;
            this.limitTextBoxExportDataNum.Visible = bVisible;
        }
        #endregion
        #region 设置托盘码相关控件显示隐藏
        /// <summary>
        /// Reuses the name text box and its label for a tray code; the warning, tip and
        /// export-count controls are always hidden when this is used.
        /// </summary>
        private void SetTrayCode(bool bVisible)
        {
            this.txb_formationName.Visible = bVisible;
            this.lb_formationText.Visible = bVisible;
            this.lb_formationWarningText.Visible = false;
            this.lb_formationTips.Visible = false;
            this.lb_ExportDataText.Visible = false;
            this.limitTextBoxExportDataNum.Visible = false;
        }
        #endregion
        /// <summary>
        /// Runs on each selection change and once from Load. In the tray-code mode the shared field
        /// appears only for TrayCodeScan; in every other mode the name fields appear only for
        /// SetBarrier.
        /// </summary>
        private void comboBoxStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SystemSet.StartMode.START_MODE_GYHX_4 == StartMode)
            {
                SetTrayCode((FixtureStatus.Progress.TrayCodeScan == FixtureStatus.TextToProgress(comboBoxStatus.Text)));
            }
            else
            {
                SetFormationVisible((FixtureStatus.Progress.SetBarrier == FixtureStatus.TextToProgress(comboBoxStatus.Text)));
            }
        }

        /// <summary>
        /// Only clears the warning once the text is legal again and never raises one, so a warning
        /// appears only from Set; text cleared by Set also passes through here.
        /// </summary>
        private void txb_formationName_TextChanged(object sender, EventArgs e)
        {
            //用户修改后恢复
            if (null != JudgeFormationNameLegal)
            {
                if (JudgeFormationNameLegal(txb_formationName.Text))
                {
                    this.lb_formationWarningText.Text = "";
                }
            }
        }

        #region 3PT 接触内阻
        /// <summary>
        /// Checks every fixture in ListFixStatus against the conditions for CurrProgress, which Set
        /// has already replaced with the chosen step, and stops at the first failure with its
        /// message. A fixture without channel configuration fails with an empty message. Steps not
        /// listed below need no condition and pass.
        /// </summary>
        private bool CheckCustomStatus(out string strErr)
        {
            strErr = string.Empty;
            foreach (var fixStatus in ListFixStatus)
            {
                // FixtureID is one-based while GetChlConfig is indexed from zero; only the first
                // entry's DevID is used to read the conditions.
                List<FixtureConfig> listFormForCurrTFix = _autoLine.Config.GetChlConfig(fixStatus.FixtureID - 1);
                if (null == listFormForCurrTFix || listFormForCurrTFix.Count < 1)
                {
                    return false;
                }

                // Yields the fire-door, press open and closed, solenoid, tray-present and
                // tray-in-place flags for this fixture, which the branches below test.
                var result = AutoLinee.GetProgressCnd(fixStatus, listFormForCurrTFix[0].DevID);

                #region 选择机台、PCB、压合
                // FormationSetOk needs only the fire door closed and the press open; most later
                // steps first need a tray present and in place, and many of them also need the
                // press closed.
                if (FixtureStatus.Progress.FormationSetOk == CurrProgress)
                {
                    if (!result.bFireDoorClose)
                    {
                        strErr = string.Format("防火门未处于关闭状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                    if (!result.bOpen)
                    {
                        strErr = string.Format("压床未处于张开状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.StepSetOk == CurrProgress)
                {
                    // StepSetOk needs only a tray present; its position is not checked.
                    if (!result.bHaveMaterial)
                    {
                        strErr = string.Format("无托盘，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.TrayCodeScan == CurrProgress)
                {
                    // These single-call branches need nothing beyond a tray that is present and in
                    // place.
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.PcbDistance == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.PcbLevelness == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.TfePcbLevelness == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.JigPressDown == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                    // JigPressDown adds two tests after the tray ones: the press must be open and
                    // the lift solenoid closed.
                    if (!result.bOpen)
                    {
                        strErr = string.Format("压床未处于张开状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                    if (!result.bSolenoidClose)
                    {
                        strErr = string.Format("压床上升电磁阀未处于关闭状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.IctShortingChecked == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.ContactMineRClose2p == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                    // These steps add the closed-press test after the tray tests.
                    if (!result.bClose)
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.ContactMineRClose == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                    if (!result.bClose)
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.Discharge == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                    if (!result.bClose)
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.SetBarrier == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                    if (!result.bClose)
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.DataDump == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                    if (!result.bClose)
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.DataWrite == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                    if (!result.bClose)
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.ContactTfeChecked == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                    if (!result.bClose)
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.ForcedEnd == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                    if (!result.bClose)
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.DataUpload == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                    if (!result.bClose)
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.IctShortingCheckIctR == CurrProgress)
                {
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                    if (!result.bClose)
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.JigPressUp == CurrProgress)
                {
                    // JigPressUp combines the tray tests with the same door and open-press
                    // requirements as FormationSetOk.
                    if (!checkMaterialAndInplace(result, out strErr))
                    {
                        return false;
                    }
                    if (!result.bFireDoorClose)
                    {
                        strErr = string.Format("防火门未处于关闭状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                    if (!result.bOpen)
                    {
                        strErr = string.Format("压床未处于张开状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                #endregion
            }
            return true;
        }

        /// <summary>
        /// Shared first test for most steps: tray presence is checked before tray position, so a
        /// missing tray reports that message first, and both messages name the step in
        /// _currProgress.
        /// </summary>
        private bool checkMaterialAndInplace(AutoLine.AutoLine.ProgressCnd cnd, out string strErr)
        {
            strErr = string.Empty;
            if (!cnd.bHaveMaterial)
            {
                strErr = string.Format("无托盘，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                return false;
            }
            if (!cnd.bInplace)
            {
                strErr = string.Format("托盘未到位，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Replaces the designer's fixed captions with resource strings for the current language;
        /// the name label reads as a tray code in the tray-code mode to match SetTrayCode, so
        /// StartMode must be set first.
        /// </summary>
        public void RefreshLanguage()
        {
            #region 化成名标签文本
            if (StartMode == SystemSet.StartMode.START_MODE_GYHX_4)
            {
                this.lb_formationText.Text = Common.Resource.Resource.TrayCode + ":";
            }
            else
            {
                this.lb_formationText.Text = Common.Resource.Resource.OutputStatText1 + ":";
            }
            #endregion

            lb_ExportDataText.Text = Common.Resource.Resource.ExportTimes + ":";

            btnSet.Text = Resource.@set;

            checkBoxRun.Text = Resource.ExecuteCurrentProcess;
           
            lblStatus.Text = Resource.status + ":";
            lb_formationTips.Text = Common.Resource.Resource.formationTips;

            this.Text = Resource.ProductionLineStatus;
        }

        /// <summary>
        /// 是否用户允许执行指定权限功能
        /// </summary>
        /// <param name="t">权限种类</param>
        private bool Allow(UserType t)
        {
            // A missing, disconnected or not logged-in client denies every permission before the
            // user group is consulted.
            if (Client == null || !Client.Connected || !Client.IsUserLogin){
                return false;
            }

            // The admin flag and permission set of the client's user group decide, with the final
            // argument passed as false.
            return UserManager.Allow(Client.UserGroup.IsAdmin, Client.UserGroup.Popedom, t, false);
        }
    }
}
