/*
 * Shows and edits the server's configuration in a three-page dialog and writes it back, optionally
 * restarting the service. The constructor builds the controls and localises their text; Load reads
 * settings into the private SvrConfigParam and SetConfig copies them into the controls;
 * btnOK_Click validates, asks an administrator to confirm the password, then GetConfig copies the
 * controls back and the object is saved. With no Client the dialog only views text passed in
 * through ConfigSource, with editing and OK disabled. The _isLoading flag keeps programmatic
 * updates from marking the form dirty, and _isChanged records real user edits; EnableEdit and
 * ConfigSource must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Network;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using Common.Ndc;
using Ndc = Common.Ndc;
using Resource = Common.Resource;

namespace BTS.DevTree
{
    public partial class SvrConfig : Form
    {
        /// <summary>
        /// Connection used for the login check and feature flags; when null the dialog runs in
        /// read-only view mode and OK does nothing.
        /// </summary>
        private Client _client;
        /// <summary>
        /// Working copy of the server settings: SetConfig reads from it, GetConfig writes into it,
        /// and Save persists it.
        /// </summary>
        private SvrConfigParam _SvrConfig = new SvrConfigParam();
        /// <summary>
        /// Only its start mode is read, to decide whether the default-config button is shown and
        /// which preset it applies.
        /// </summary>
        private SysConfigParam _sysConfig;
        /// <summary>
        /// Raw configuration text, used only in view mode, where Load writes it to a temporary file
        /// so it can be parsed like a normal config file.
        /// </summary>
        private string _configSource = string.Empty;
        /// <summary>
        /// Dirty flag set by every change handler; OK saves only when it is true, so a form closed
        /// without edits writes nothing.
        /// </summary>
        private bool _isChanged;
        /// <summary>
        /// While true, change handlers ignore events, because filling controls from code raises the
        /// same TextChanged and CheckedChanged events as user typing.
        /// </summary>
        private bool _isLoading;
        /// <summary>
        /// Read in Load and in cbCustomDfParam_CheckedChanged; changing it after the form has
        /// loaded has no effect on controls already disabled or enabled.
        /// </summary>
        private bool _enable = true;

        public string ConfigSource
        {
            get
            {
                return _configSource;
            }
            set
            {
                _configSource = value;
            }
        }

        public bool EnableEdit
        {
            get
            {
                return _enable;
            }
            set
            {
                _enable = value;
            }
        }

        public SvrConfig(Client client, SysConfigParam sysConfig)
        {
            // Raised before InitializeComponent because the designer and RefreshLanguage set text
            // and combo selections whose change events would otherwise set _isChanged.
            _isLoading = true;
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
            _client = client;
            _sysConfig = sysConfig;
            _isLoading = false;
        }

        /// <summary>
        /// Replaces the designer's default captions with localised resource strings and attaches
        /// tooltips to selected labels.
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Resource.Resource.svrConfig;
            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
            btnDefault.Text = Resource.Resource.defaultConfig;
            lblTftpPort.Text = Resource.Resource.tftpPort;
            lblMaxMemory.Text = Resource.Resource.maxMemory;
            toolTip1.SetToolTip(lblMaxMemory, Resource.Resource.maxMemoryTip);
            lblMsgCount.Text = Resource.Resource.maxMsgCount;
            toolTip1.SetToolTip(lblMsgCount, Resource.Resource.maxThreadTip);
            lblTimeOut.Text = Resource.Resource.timeoutTime;
            toolTip1.SetToolTip(lblTimeOut, Resource.Resource.timeOutTip);
            lblRtInterval.Text = Resource.Resource.rtInterval;
            toolTip1.SetToolTip(lblRtInterval, Resource.Resource.rtIntervalTip);
            lblDiskAlarm1.Text = Resource.Resource.diskAlarm + "1";
            toolTip1.SetToolTip(lblDiskAlarm1, Resource.Resource.diskAlarm1Tip);
            lblDiskAlarm2.Text = Resource.Resource.diskAlarm + "2";
            toolTip1.SetToolTip(lblDiskAlarm2, Resource.Resource.diskAlarm2Tip);
            lblDfTableInterval.Text = Resource.Resource.dfTableInterval;
            lblDfTableIntervalUnit.Text = Resource.Resource.days;
            lblMapTableInterval.Text = Resource.Resource.mapTableInterval;
            // The map-table unit combo must hold exactly two items in this order, because
            // SetConfig and GetConfig map index 0 and 1 to the stored level value.
            cbMapTableInterval.Items.Clear();
            cbMapTableInterval.Items.Add(Resource.Resource.days);
            cbMapTableInterval.Items.Add(Resource.Resource.month);
            cbMapTableInterval.SelectedIndex = 0;
            lblTmpFileSaveInterval.Text = Resource.Resource.dfTmpFileSaveInterval;
            lblDfSaveInterval.Text = Resource.Resource.dfSaveInterval;
            lblDfThreadCount.Text = Resource.Resource.dfSaveThreadCount;
            checkBoxDfSaveToMysql.Text = Resource.Resource.dfSaveToMysql;
            checkBoxCapStepSaveToMysql.Text = Resource.Resource.capStepSaveToMysql;
            checkBoxLogSaveToMysql.Text = Resource.Resource.zwjLogSaveToMysql;
            lblNdcPath.Text = Resource.Resource.ndcSavePath;
            checkBoxDelAuto.Text = Resource.Resource.isDelDataAuto;
            lblDelAutoInterval.Text = Resource.Resource.delDataAutoInterval;
            lblDelAutoIntervalUnit.Text = Resource.Resource.days;
            lblCompress.Text = Resource.Resource.isCompressDataAuto;
            lblCompressInterval.Text = Resource.Resource.compressDataAuto;
            lblCompressUnit.Text = Resource.Resource.days;
            lblDelTime.Text = Resource.Resource.delDataAutoTime;
            lblDelSleepTime.Text = Resource.Resource.delInterval;
            toolTip1.SetToolTip(lblDelSleepTime, Resource.Resource.DelSleepTimeTip);
            cbCustomDfParam.Text = Resource.Resource.customDfParam;
            tabPageParam.Text = Resource.Resource.dfParam;
            colMainCheck.HeaderText = Resource.Resource.mainChl;
            colAuxCheck.HeaderText = Resource.Resource.auxChl;
            colParam.HeaderText = Resource.Resource.param;
            tabPageSys.Text = Resource.Resource.SystemParameters;
            tabPageData.Text = Resource.Resource.DataBase;
        }

        /// <summary>
        /// Fills the controls once the form is shown; the whole body runs with _isLoading set so
        /// nothing done here marks the form dirty, and the finally block clears it even on failure.
        /// </summary>
        private void SvrConfig_Load(object sender, EventArgs e)
        {
            try
            {
                _isLoading = true;
                // View mode: every direct control on the first two pages is disabled and OK is
                // turned off, so the user can only read the values.
                if (_client == null)
                {
                    Text = Resource.Resource.lastSvrConfig;
                    foreach (var o in this.tabPageSys.Controls)
                    {
                        Control c = o as Control;
                        if (c != null)
                        {
                            c.Enabled = false;
                        }
                    }
                    foreach (var o in this.tabPageData.Controls)
                    {
                        Control c = o as Control;
                        if (c != null)
                        {
                            c.Enabled = false;
                        }
                    }
                    btnOK.Enabled = false;

                    // The text is written to a uniquely named .ini file beside the executable,
                    // loaded through the normal file loader, then deleted, so parsing matches the
                    // regular path.
                    string path = Common.BTS.ExePath() + "\\" + Guid.NewGuid().ToString() + ".ini";
                    this._SvrConfig.SaveStr(path, _configSource);
                    this._SvrConfig.Load(path);
                    File.Delete(path);
                }
                else
                {
                    // On a failed load the message is shown and OK is disabled, but the controls
                    // are still filled from whatever the object holds, so the user sees values
                    // that cannot be saved.
                    if (!this._SvrConfig.Load(""))
                    {
                        MessageBox.Show(Resource.Resource.loadSvrConfigFailed);
                        btnOK.Enabled = false;
                    }
                }

                if (_client != null)
                {
                    // The title gains a note that a restart is needed when the running server has
                    // not loaded this configuration; any later edit replaces the whole title with
                    // the plain caption plus an asterisk.
                    if (!this._SvrConfig.IsSvrLoad)
                    {
                        this.Text = this.Text + "(" + Resource.Resource.restartSvrCfgValid + ")";
                    }
                    // Without this permission on the client, the user cannot change whether log
                    // data is saved to MySQL.
                    if (!_client.AllowNotSaveZwjLog)
                    {
                        this.checkBoxLogSaveToMysql.Enabled = false;
                    }
                }

                // Items are added before SetConfig because SetConfig sets SelectedIndex from 0 to
                // 2, which needs all three entries present.
                comboBoxCompressMode.Items.Add(Resource.Resource.normalMode);
                comboBoxCompressMode.Items.Add(Resource.Resource.FactoryMode);
                comboBoxCompressMode.Items.Add(Resource.Resource.LaboratoryMode);
                // Opens the dialog on the second (database) page.
                this.tabControlSys.SelectedIndex = 1;
                SetConfig();

                // When editing is turned off every page, including the DF parameter grid, is
                // disabled after the values are filled in, so the user still sees them.
                if (!_enable)
                {
                    SetDisable(tabPageSys);
                    SetDisable(tabPageData);
                    SetDisable(tabPageParam);
                    btnOK.Enabled = false;
                }
                else
                {
                    // The default-config button stays hidden unless the start mode is an auto-line
                    // mode and editing is allowed.
                    if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
                    {
                        btnDefault.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SvrConfig.SvrConfig_Load {0}", ex.ToString()));
            }
            finally
            {
                _isLoading = false;
            }
        }

        private void SvrConfig_FormClosing(object sender, FormClosingEventArgs e)
        {            
        }

        /// <summary>
        /// Disables only the page's direct child controls, which on these pages is every input
        /// since none are nested.
        /// </summary>
        private void SetDisable(TabPage page)
        {
            foreach (var o in page.Controls)
            {
                Control c = o as Control;
                if (c != null)
                {
                    c.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Order matters: clear the grid's current cell so pending edits end, validate the path,
        /// snapshot the old file text, check the admin password, then copy and save.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the grid off its current cell so a check box still being edited ends
                // before GetConfig reads the cell values.
                SvrConfig_Click(sender, e);
                if (_client == null)
                {
                    return;
                }

                if (_isChanged)
                {
                    // Throws when the NDC path names a missing folder; the catch below logs it and
                    // shows a save-failure message, and the dialog stays open.
                    OnApply();
                    // Read before Save so the action log records the configuration as it was
                    // before this change.
                    string strOldConfig = this._SvrConfig.LoadStr(this._SvrConfig.IniPath());
                    UserLogin dlg = new UserLogin(_client, _client.UserInfo.UserStr, UserLogin.type.CheckPwd, this._sysConfig);
                    dlg.PopedomTypeList.Add(UserManager.type.Admin);
                    // If the password check is cancelled or fails, nothing is saved and _isChanged
                    // stays true, so pressing OK again repeats the whole sequence.
                    if (dlg.ShowDialog()!=DialogResult.OK)
                    {
                        return;
                    }
                    GetConfig();
                    this._SvrConfig.Save();
                    LogAction.WriteLine(LogAction.LogType.SvrConfig, dlg.UserName, strOldConfig);
                    // The restart prompt defaults to No; the restart runs on a background thread
                    // so the dialog can close without waiting for the service to stop and start.
                    if (System.Windows.Forms.MessageBox.Show(Resource.Resource.restartSvrValid, Resource.Resource.ask,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        Thread thread = new Thread(RunRestartSvrThread);
                        thread.IsBackground = true;
                        thread.Start();
                    }
                    this._isChanged = false;
                }
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SvrConfig btnOK_Click {0}", ex.ToString()));
                System.Windows.Forms.MessageBox.Show(string.Format(Resource.Resource1.SaveFail, ex.Message));
            }
        }

        /// <summary>
        /// 重启服务线程
        /// </summary>
        private void RunRestartSvrThread()
        {
            try
            {
                MyServiceControl.StopService("BtsServer");
                MyServiceControl.StartService("BtsServer");
            }
            catch (ThreadAbortException)
            {
                LogFile.LogDebug("中断重启服务线程");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunRestartSvrThread {0}", ex.ToString()));
                System.Windows.Forms.MessageBox.Show(string.Format(Resource.Resource1.restartSvrFailed, ex.Message));
            }
        }

        /// <summary>
        /// Closes without saving; edits stay only in the controls and are dropped with the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            SvrConfig_Click(sender, e);
            this.Close();
        }

        /// <summary>
        /// Copies every setting from _SvrConfig into the controls; it needs the combo items and
        /// grid column setup already in place and is called with _isLoading set.
        /// </summary>
        private void SetConfig()
        {
            txtTftpPort.Text = this._SvrConfig.TftpPort.ToString();
            txtMaxMemory.Text = this._SvrConfig.MaxMemory.ToString();
            txtMaxMsgCount.Text = this._SvrConfig.MaxThreadMsgCount.ToString();
            txtTimeOut.Text = this._SvrConfig.TimeOut.ToString();
            txtRtInterval.Text = this._SvrConfig.RtInterval.ToString();
            txtDiskAlarm1.Text = this._SvrConfig.DiskSpacePercentAlarm1.ToString();
            txtDiskAlarm2.Text = this._SvrConfig.DiskSpacePercentAlarm2.ToString();
            txtDfTableInterval.Text = this._SvrConfig.DaysCreateTable.ToString();
            txtMapTableInterval.Text = this._SvrConfig.DaysCreateHTestTable.ToString();
            // A stored level of 1 selects index 0 (days); any other value, for example 0 or 2,
            // selects index 1 (month), and GetConfig saves index 1 back as 0.
            if (_SvrConfig.LevelCreateHTestTable == 1)
            {
                cbMapTableInterval.SelectedIndex = 0;
            }
            else
            {
                cbMapTableInterval.SelectedIndex = 1;
            }
            txtTmpFileSaveInterval.Text = this._SvrConfig.DfTempFileTime.ToString();
            txtDfSaveInterval.Text = this._SvrConfig.SaveDfDataInterval.ToString();
            txtDfThreadCount.Text = this._SvrConfig.ThreadCount.ToString();
            checkBoxDfSaveToMysql.Checked = (this._SvrConfig.SaveToMySql == 1);
            checkBoxCapStepSaveToMysql.Checked = (this._SvrConfig.SaveCapStepToMysql == 1);
            checkBoxLogSaveToMysql.Checked = (this._SvrConfig.SaveLogToMysql == 1);
            txtNdcPath.Text = this._SvrConfig.NdcPath;

            if (this._SvrConfig.DelMode == 1)
            {
                checkBoxDelAuto.Checked = true;
            }
            else
            {
                checkBoxDelAuto.Checked = false;
            }
            txtDelAutoInterval.Text = this._SvrConfig.DelDay.ToString();

            // An out-of-range compress mode, such as -1 or 3, is shown as index 0 instead of
            // raising an exception from SelectedIndex.
            if (_SvrConfig.CompressMode < 0 || _SvrConfig.CompressMode > 2)
            {
                comboBoxCompressMode.SelectedIndex = 0;
            }
            else
            {
                comboBoxCompressMode.SelectedIndex = _SvrConfig.CompressMode;
            }

            txtCompressInterval.Text = this._SvrConfig.CompressDay.ToString();
            txtDelTime.Text = this._SvrConfig.DelTime.ToString();
            txtDelSleepTime.Text = this._SvrConfig.AutoDelInterval.ToString();
            this.cbCustomDfParam.Checked = this._SvrConfig.CurstomDf;
            // One grid row per entry in All79DataType, in the same order; each parameter cell
            // holds a DataTypeItem wrapping the type, and SetDfDataType and GetConfig read it back
            // through T.
            this.dataGridViewParam.RowCount = Ndc.NdcDefine.All79DataType.Count();
            for (int i = 0; i < dataGridViewParam.RowCount; i++)
            {
                Ndc.NdcDefine.DfDataValueType type = Ndc.NdcDefine.All79DataType[i];
                dataGridViewParam.Rows[i].Cells[colParam.Name].Value = new Ndc.NdcDefine.DataTypeItem(type);
            }
            SetDfDataType(_SvrConfig.List79MainType, _SvrConfig.List79AuxType);            
        }

        /// <summary>
        /// Sets both check-box cells of every row, true when the row's type is in the matching list
        /// and false otherwise, so after this call every check cell holds a bool, which GetConfig's
        /// casts rely on.
        /// </summary>
        private void SetDfDataType(List<Ndc.NdcDefine.DfDataValueType> listMainType, List<Ndc.NdcDefine.DfDataValueType> listAuxType)
        {
            foreach (DataGridViewRow row in dataGridViewParam.Rows)
            {
                Ndc.NdcDefine.DfDataValueType type = ((Ndc.NdcDefine.DataTypeItem)row.Cells[colParam.Name].Value).T;
                if (listMainType.Contains(type))
                {
                    row.Cells[colMainCheck.Name].Value = true;
                }
                else
                {
                    row.Cells[colMainCheck.Name].Value = false;
                }
                if (listAuxType.Contains(type))
                {
                    row.Cells[colAuxCheck.Name].Value = true;
                }
                else
                {
                    row.Cells[colAuxCheck.Name].Value = false;
                }
            }
        }

        /// <summary>
        /// Validation step run before the password prompt: an empty or whitespace path is accepted,
        /// and a non-empty path must be an existing directory or an exception is thrown.
        /// </summary>
        private void OnApply()
        {            
            if (!string.IsNullOrWhiteSpace(txtNdcPath.Text))
            {
                if (!Directory.Exists(txtNdcPath.Text))
                {
                    throw new Exception(string.Format(Common.Resource.Resource1.pathDonotExist, txtNdcPath.Text));
                }
            }
        }

        /// <summary>
        /// Copies the controls back into _SvrConfig. Each numeric box left blank keeps the value
        /// already in the object instead of being set to zero; non-blank text is parsed with
        /// int.Parse.
        /// </summary>
        private void GetConfig()
        {            
            if (!string.IsNullOrWhiteSpace(txtTftpPort.Text))
            {
                this._SvrConfig.TftpPort = int.Parse(txtTftpPort.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtMaxMemory.Text))
            {
                this._SvrConfig.MaxMemory = int.Parse(txtMaxMemory.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtMaxMsgCount.Text))
            {
                this._SvrConfig.MaxThreadMsgCount = int.Parse(txtMaxMsgCount.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtTimeOut.Text))
            {
                this._SvrConfig.TimeOut = int.Parse(txtTimeOut.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtRtInterval.Text))
            {
                this._SvrConfig.RtInterval = int.Parse(txtRtInterval.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtDiskAlarm1.Text))
            {
                this._SvrConfig.DiskSpacePercentAlarm1 = int.Parse(txtDiskAlarm1.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtDiskAlarm2.Text))
            {
                this._SvrConfig.DiskSpacePercentAlarm2 = int.Parse(txtDiskAlarm2.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtDfTableInterval.Text))
            {
                this._SvrConfig.DaysCreateTable = int.Parse(txtDfTableInterval.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtMapTableInterval.Text))
            {
                this._SvrConfig.DaysCreateHTestTable = int.Parse(txtMapTableInterval.Text);
            }
            // Inverse of the mapping in SetConfig: index 0 (days) stores 1, index 1 (month) stores
            // 0.
            if (cbMapTableInterval.SelectedIndex == 0)
            {
                _SvrConfig.LevelCreateHTestTable = 1;
            }
            else
            {
                _SvrConfig.LevelCreateHTestTable = 0;
            }
            if (!string.IsNullOrWhiteSpace(txtTmpFileSaveInterval.Text))
            {
                this._SvrConfig.DfTempFileTime = int.Parse(txtTmpFileSaveInterval.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtDfSaveInterval.Text))
            {
                this._SvrConfig.SaveDfDataInterval = int.Parse(txtDfSaveInterval.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtDfThreadCount.Text))
            {
                this._SvrConfig.ThreadCount = int.Parse(txtDfThreadCount.Text);
            }
            this._SvrConfig.SaveToMySql = (checkBoxDfSaveToMysql.Checked ? 1 : 0);
            this._SvrConfig.SaveCapStepToMysql = (checkBoxCapStepSaveToMysql.Checked ? 1 : 0);
            this._SvrConfig.SaveLogToMysql = (checkBoxLogSaveToMysql.Checked ? 1 : 0);
            this._SvrConfig.NdcPath = txtNdcPath.Text;

            // The combo index is stored directly as the mode value, so the three items' order must
            // match the stored modes 0, 1 and 2.
            this._SvrConfig.CompressMode = comboBoxCompressMode.SelectedIndex;

            this._SvrConfig.DelMode = (checkBoxDelAuto.Checked ? 1 : 0);
            if (!string.IsNullOrWhiteSpace(txtDelAutoInterval.Text))
            {
                this._SvrConfig.DelDay = int.Parse(txtDelAutoInterval.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtCompressInterval.Text))
            {
                this._SvrConfig.CompressDay = int.Parse(txtCompressInterval.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtDelTime.Text))
            {
                this._SvrConfig.DelTime = int.Parse(txtDelTime.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtDelSleepTime.Text))
            {
                this._SvrConfig.AutoDelInterval = int.Parse(txtDelSleepTime.Text);
            }
            this._SvrConfig.CurstomDf = this.cbCustomDfParam.Checked;
            // The lists are rebuilt from the grid, so the saved selection is exactly the rows
            // whose check cell is true.
            this._SvrConfig.List79MainType.Clear();
            this._SvrConfig.List79AuxType.Clear();
            foreach (DataGridViewRow row in dataGridViewParam.Rows)
            {
                if ((bool)row.Cells[colMainCheck.Name].Value)
                {
                    this._SvrConfig.List79MainType.Add(((Ndc.NdcDefine.DataTypeItem)row.Cells[colParam.Name].Value).T);
                }
                if ((bool)row.Cells[colAuxCheck.Name].Value)
                {
                    this._SvrConfig.List79AuxType.Add(((Ndc.NdcDefine.DataTypeItem)row.Cells[colParam.Name].Value).T);
                }
            }
            // An empty selection means all types: if no row is checked for a channel kind, every
            // type in All79DataType is saved for it.
            if (this._SvrConfig.List79MainType.Count <= 0)
            {
                this._SvrConfig.List79MainType.AddRange(Ndc.NdcDefine.All79DataType);
            }
            if (this._SvrConfig.List79AuxType.Count <= 0)
            {
                this._SvrConfig.List79AuxType.AddRange(Ndc.NdcDefine.All79DataType);
            }
            // The capacity merge type is set only when the main list holds exactly one of charge
            // or discharge capacity; for example, charge checked and discharge unchecked gives
            // CapacityCharge, while both or neither give 0.
            if (this._SvrConfig.List79MainType.Contains(Ndc.NdcDefine.DfDataValueType.CapacityCharge) &&
                !this._SvrConfig.List79MainType.Contains(Ndc.NdcDefine.DfDataValueType.CapacityDisCharge))
            {
                this._SvrConfig.MergeCap = Ndc.NdcDefine.DfDataValueType.CapacityCharge;
            }
            else if (!this._SvrConfig.List79MainType.Contains(Ndc.NdcDefine.DfDataValueType.CapacityCharge) &&
                this._SvrConfig.List79MainType.Contains(Ndc.NdcDefine.DfDataValueType.CapacityDisCharge))
            {
                this._SvrConfig.MergeCap = Ndc.NdcDefine.DfDataValueType.CapacityDisCharge;
            }
            else
            {
                this._SvrConfig.MergeCap = 0;
            }
            // The same rule for energy: exactly one of charge or discharge energy selects that
            // type, otherwise the value is 0.
            if (this._SvrConfig.List79MainType.Contains(Ndc.NdcDefine.DfDataValueType.EnergyCharge) &&
                !this._SvrConfig.List79MainType.Contains(Ndc.NdcDefine.DfDataValueType.EnergyDisCharge))
            {
                this._SvrConfig.MergeEng = Ndc.NdcDefine.DfDataValueType.EnergyCharge;
            }
            else if (!this._SvrConfig.List79MainType.Contains(Ndc.NdcDefine.DfDataValueType.EnergyCharge) &&
                this._SvrConfig.List79MainType.Contains(Ndc.NdcDefine.DfDataValueType.EnergyDisCharge))
            {
                this._SvrConfig.MergeEng = Ndc.NdcDefine.DfDataValueType.EnergyDisCharge;
            }
            else
            {
                this._SvrConfig.MergeEng = 0;
            }
        }

        /// <summary>
        /// Opens a folder picker that starts at the current path or, when the box is blank, at the
        /// service install path cut at its last backslash, so a path like C:\X\Y.exe starts at
        /// C:\X; only a confirmed choice replaces the text.
        /// </summary>
        private void btnNdcPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (!string.IsNullOrWhiteSpace(txtNdcPath.Text))
            {
                dlg.SelectedPath = txtNdcPath.Text;
            }
            else
            {
                String commonPath = Common.BTS.GetWindowsServiceInstallPath("BtsServer");
                dlg.SelectedPath = commonPath.Substring(0, commonPath.LastIndexOf("\\"));
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtNdcPath.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Fills the controls with a preset for the current start mode but saves nothing; since
        /// _isLoading is false, the change handlers mark the form dirty so OK goes through the
        /// normal save path.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            try
            {
                SvrConfig_Click(sender, e);
                if (SystemSet.IsWX(_sysConfig.sysSet.StartModee) || SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                {
                    // Creates a fixed folder on drive D and uses it as the NDC path only if it
                    // exists after the create call.
                    DirectoryInfo dir = new DirectoryInfo("D:\\BTSServer数据勿删");
                    dir.Create();
                    if (dir.Exists)
                    {
                        this.txtNdcPath.Text = "D:\\BTSServer数据勿删";
                    }
                }

                // The first branch also turns on custom DF parameters and sets the grid checks;
                // because of the else-if, the auto-line branch runs only when the first test is
                // false.
                if (SystemSet.IsWX(_sysConfig.sysSet.StartModee))
                {
                    this.txtMapTableInterval.Text = "2";
                    this.cbMapTableInterval.SelectedIndex = 0;
                    this.txtTmpFileSaveInterval.Text = "1";
                    this.txtDfSaveInterval.Text = "300";
                    this.txtDfThreadCount.Text = "30";
                    this.checkBoxDfSaveToMysql.Checked = false;
                    this.checkBoxCapStepSaveToMysql.Checked = false;
                    this.checkBoxDelAuto.Checked = false;
                    this.comboBoxCompressMode.SelectedIndex = 1;
                    this.txtCompressInterval.Text = "1";
                    this.txtDelTime.Text = "14";
                    this.cbCustomDfParam.Checked = true;
                    List<Ndc.NdcDefine.DfDataValueType> listMainType = new List<Ndc.NdcDefine.DfDataValueType>();
                    listMainType.Add(Ndc.NdcDefine.DfDataValueType.RefCapacity);
                    listMainType.Add(Ndc.NdcDefine.DfDataValueType.HandTemperature);
                    listMainType.Add(Ndc.NdcDefine.DfDataValueType.RefEnergy);
                    listMainType.Add(Ndc.NdcDefine.DfDataValueType.CapacityCharge);
                    listMainType.Add(Ndc.NdcDefine.DfDataValueType.Power);
                    listMainType.Add(Ndc.NdcDefine.DfDataValueType.EnergyCharge);
                    listMainType.Add(Ndc.NdcDefine.DfDataValueType.Temperature);
                    listMainType.Add(Ndc.NdcDefine.DfDataValueType.ImpedanceMeasureValue);
                    listMainType.Add(Ndc.NdcDefine.DfDataValueType.Temperature_R_ambient);
                    List<Ndc.NdcDefine.DfDataValueType> listAuxType = new List<Ndc.NdcDefine.DfDataValueType>();
                    listAuxType.Add(Ndc.NdcDefine.DfDataValueType.State);
                    listAuxType.Add(Ndc.NdcDefine.DfDataValueType.HandTemperature);
                    listAuxType.Add(Ndc.NdcDefine.DfDataValueType.HandHumidity);
                    listAuxType.Add(Ndc.NdcDefine.DfDataValueType.CapacityCharge);
                    listAuxType.Add(Ndc.NdcDefine.DfDataValueType.CapacityDisCharge);
                    listAuxType.Add(Ndc.NdcDefine.DfDataValueType.EnergyCharge);
                    listAuxType.Add(Ndc.NdcDefine.DfDataValueType.EnergyDisCharge);
                    SetDfDataType(listMainType, listAuxType);
                }
                else if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
                {
                    this.txtMapTableInterval.Text = "3";
                    this.cbMapTableInterval.SelectedIndex = 0;
                    this.txtTmpFileSaveInterval.Text = "1";
                    this.txtDfSaveInterval.Text = "300";
                    this.txtDfThreadCount.Text = "28";
                    this.checkBoxDfSaveToMysql.Checked = false;
                    this.checkBoxCapStepSaveToMysql.Checked = false;
                    this.checkBoxDelAuto.Checked = false;
                    this.comboBoxCompressMode.SelectedIndex = 1;
                    this.txtCompressInterval.Text = "2";
                    this.txtDelTime.Text = "14";
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnDefault_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// TextChanged handler for the text boxes and combos: outside loading it marks the form
        /// dirty and shows an asterisk in the title.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                this._isChanged = true;
                this.Text = Resource.Resource.svrConfig + "*";
            }
        }

        /// <summary>
        /// CheckedChanged handler for the MySQL and auto-delete check boxes, with the same dirty
        /// marking as OnTextChanged.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                this._isChanged = true;
                this.Text = Resource.Resource.svrConfig + "*";
            }
        }

        /// <summary>
        /// Marks the form dirty when a grid check cell changes; values set by SetConfig during Load
        /// are ignored through _isLoading.
        /// </summary>
        private void dataGridViewParam_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!_isLoading)
            {
                this._isChanged = true;
                this.Text = Resource.Resource.svrConfig + "*";
            }
        }

        /// <summary>
        /// Wired to clicks on the form and the custom-parameter check box, and called first by OK,
        /// Cancel and Default, so the grid leaves its current cell before other actions.
        /// </summary>
        private void SvrConfig_Click(object sender, EventArgs e)
        {
            this.dataGridViewParam.CurrentCell = null;
        }

        /// <summary>
        /// The grid is editable only when custom DF parameters are checked and editing is allowed;
        /// with EnableEdit false the grid stays disabled even if the box ends up checked.
        /// </summary>
        private void cbCustomDfParam_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbCustomDfParam.Checked && _enable)
            {
                this.dataGridViewParam.Enabled = true;
            }
            else
            {
                this.dataGridViewParam.Enabled = false;
            }

            if (!_isLoading)
            {
                this._isChanged = true;
                this.Text = Resource.Resource.svrConfig + "*";
            }
        }
    }
}
