using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Common;

namespace Steps
{
    /// <summary>
    /// The members of the step editor (the .xml step file of Common.XmlStep) that its designer
    /// wires and its other files call: start-up, language, title, the step file's new/open/save,
    /// the step folder manager and the grid handlers. They follow StepEdit9s, which does the same
    /// jobs for the .xmlx file.
    /// </summary>
    public partial class StepEdit
    {
        #region 类型

        /// <summary>
        /// Asks for the administrator password before an action that needs it (bAdmin: only an
        /// administrator may pass), against the client's users and the settings (the channel menu
        /// hands in ChlViewRightMenu.CheckPwd).
        /// </summary>
        public delegate bool DelegateCheckPwd(bool bAdmin, Network.Client client, SysConfigParam sysConfig);

        /// <summary>
        /// A channel as the barcode grid's channel cell holds it: the channel, shown by its name.
        /// </summary>
        public class StepChl
        {
            public Channel Chl { get; set; }

            /// <summary>
            /// The channel's place in the window's channel list.
            /// </summary>
            public int Index { get; set; }

            /// <summary>
            /// The device type the channel is shown as (a pack test shows its own kind).
            /// </summary>
            public DevType.type DevType { get; set; }

            /// <summary>
            /// Shows the list place before the channel (customers that number channels by it).
            /// </summary>
            public bool ShowIndex { get; set; }

            public StepChl(Channel chl)
                : this(chl, -1)
            {
            }

            public StepChl(Channel chl, int index)
            {
                Chl = chl;
                Index = index;
                DevType = null == chl ? default(DevType.type) : chl.DevType;
            }

            public string ToolTip()
            {
                return null == Chl ? string.Empty : Chl.ToString();
            }

            public override string ToString()
            {
                if (null == Chl)
                {
                    return string.Empty;
                }
                string str = Chl.devUnitChl_ID_ToString();
                return ShowIndex && Index >= 0 ? string.Format("{0}({1})", Index + 1, str) : str;
            }
        }

        /// <summary>
        /// The test IDs the client hands out per device: device ID, then channel key to test ID.
        /// </summary>
        public static Dictionary<ushort, Dictionary<string, string>> DicTestID = new Dictionary<ushort, Dictionary<string, string>>();

        #endregion

        #region 成员

        /// <summary>
        /// The step the editor was last checked and saved or started with.
        /// </summary>
        public Step StartStep
        {
            get { return _startStep; }
        }

        /// <summary>
        /// The step saved to the file last opened or saved, so a save can tell whether anything
        /// changed.
        /// </summary>
        private bool _isSaveAs = false;

        #endregion

        #region 初始化

        /// <summary>
        /// Fills the editor for its window type: the step folder manager, the step list panel's
        /// ranges and an empty step (bNew) with the system's default protections.
        /// </summary>
        private void Init(bool bNew)
        {
            try
            {
                stepListPanelNormal.CurrRange = _currRange;
                stepListPanelNormal.VoltRange = _voltRange;
                stepListPanelNormal.HaveAux = _haveAux;
                stepListPanelNormal.AuxVoltRange = _auxVoltRange;
                stepListPanelNormal.AuxTempRange = _auxTempRange;
                stepListPanelNormal.DeviceType = _devType;
                stepListPanelNormal.StartDev = _startDev;
                stepListPanelNormal.SubStepLevel = SubStepLevel;
                stepListPanelNormal.EnableEdit = _enableEdit;
                stepListPanelNormal.SysConfig(_sysConfig);
                stepListPanelNormal.ParentWnd(this);
                stepListPanelNormal.InitListHead();

                InitStepManager();

                if (bNew)
                {
                    Step step = new Step();
                    SetStep(step, false);
                    SetDefaultValue();
                }
                _isStepChanged = false;
                stepListPanelNormal.IsStepChanged = false;
                RefreshTitle();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fields an empty step leaves blank get the system's defaults (record time, voltage and
        /// current limits), as the 9s editor does after a new step.
        /// </summary>
        private void SetDefaultValue()
        {
            if (string.IsNullOrWhiteSpace(txtRecordMainTime.Text))
            {
                txtRecordMainTime.Text = SetValue(_sysConfig.sysSet.DefaultRecordTime, Unit.type.Time);
            }
            if (string.IsNullOrWhiteSpace(txtPrtMainVoltH.Text))
            {
                txtPrtMainVoltH.Text = SetValue(_sysConfig.sysSet.DefaultVoltH, Unit.type.Volt);
            }
            if (string.IsNullOrWhiteSpace(txtPrtMainVoltL.Text))
            {
                txtPrtMainVoltL.Text = SetValue(_sysConfig.sysSet.DefaultVoltL, Unit.type.Volt);
            }
            if (string.IsNullOrWhiteSpace(txtPrtMainCurrH.Text))
            {
                txtPrtMainCurrH.Text = SetValue(_sysConfig.sysSet.DefaultCurrH, Unit.type.Curr);
            }
            if (string.IsNullOrWhiteSpace(txtPrtMainCurrL.Text))
            {
                txtPrtMainCurrL.Text = SetValue(_sysConfig.sysSet.DefaultCurrL, Unit.type.Curr);
            }
        }

        /// <summary>
        /// Shows or hides what the window type and the start mode allow: the start and channel
        /// buttons only where channels are started, save and open only where a file may change.
        /// </summary>
        private void SetControlsVisibleByStartMode()
        {
            bool bStart = !_isBuildTest && _wndType != type.newAdd && _wndType != type.BuildTest;
            btnStart.Visible = bStart;
            btnSelChl.Visible = bStart;
            checkBoxUpload.Visible = bStart;
            btnSaveStep.Enabled = _enableSave;
            btnSaveAs.Enabled = _enableSave;
            btnOpenStep.Enabled = _enableLoad && _wndType != type.stepReset;
            btnNew.Enabled = _enableLoad && _wndType != type.stepReset;
            dockContainerItemBarcodeManager.Visible = bStart;
            dockContainerItemBackup.Visible = _enableBackup && !_isBuildTest;
        }

        #endregion

        #region 多语言

        /// <summary>
        /// Labels and menus in the language of the configuration, and the title.
        /// </summary>
        public void RefreshLanguage()
        {
            RefreshTitle();

            colStep.HeaderText = Common.Resource.Resource.stepName;
            btnStepSelectRoot.Tooltip = Common.Resource.Resource.selectRootPath;
            btnStepFolderAdd.Tooltip = Common.Resource.Resource.add;
            btnStepFolderDelete.Tooltip = Common.Resource.Resource.delete;
            btnStepFolderSet.Tooltip = Common.Resource.Resource.set;
            lblStepList.Text = Common.Resource.Resource.stepFileList;

            MenuItemDeleteStep.Text = Common.Resource.Resource.delete;
            MenuItemModifyStepName.Text = Common.Resource.Resource.renameFileName;
            MenuItemOpenDir.Text = Common.Resource.Resource.openFileDir;
            MenuItemCopyStep.Text = Common.Resource.Resource.copy;
            MenuItemPaseStep.Text = Common.Resource.Resource.paste;
            checkBoxUpload.Text = Common.Resource.Resource.whetherUpload;
            lblSN.Text = Common.Resource.Resource.batterySn;
            lblCreator.Text = Common.Resource.Resource.creator;
            lblRemark.Text = Common.Resource.Resource.remark;
            checkBoxBackup.Text = Common.Resource.Resource.autoBackup;
        }

        /// <summary>
        /// The language menu's ticks follow the configured language (build window only).
        /// </summary>
        private void RefreshDisplayLanguage()
        {
            MenuItemChineseSimplified.Checked = _sysConfig.Language == SysConfigParam.Language_Tpye.Chinese_Simplified;
            MenuItemChineseTraditional.Checked = _sysConfig.Language == SysConfigParam.Language_Tpye.Chinese_Traditional;
            MenuItemEnglish.Checked = _sysConfig.Language == SysConfigParam.Language_Tpye.English;
            MenuItemKorean.Checked = _sysConfig.Language == SysConfigParam.Language_Tpye.Korean;
        }

        private void ChangeLanguage(SysConfigParam.Language_Tpye language)
        {
            _sysConfig.Language = language;
            RefreshDisplayLanguage();
            RefreshLanguage();
        }

        private void MenuItemChineseSimplified_Click(object sender, EventArgs e)
        {
            ChangeLanguage(SysConfigParam.Language_Tpye.Chinese_Simplified);
        }

        private void MenuItemChineseTraditional_Click(object sender, EventArgs e)
        {
            ChangeLanguage(SysConfigParam.Language_Tpye.Chinese_Traditional);
        }

        private void MenuItemEnglish_Click(object sender, EventArgs e)
        {
            ChangeLanguage(SysConfigParam.Language_Tpye.English);
        }

        private void MenuItemKorean_Click(object sender, EventArgs e)
        {
            ChangeLanguage(SysConfigParam.Language_Tpye.Korean);
        }

        #endregion

        #region 标题

        /// <summary>
        /// The title names what the window is for and the file; an asterisk marks unsaved changes.
        /// </summary>
        private void RefreshTitle()
        {
            string title;
            if (_isBuildTest || _wndType == type.BuildTest)
            {
                title = string.Format("{0} {1}", Common.Resource.Resource.buildTest, this.ProductVersion);
                if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.Normal)
                {
                    title += string.Format(" {0}", SystemSet.Text(_sysConfig.sysSet.StartModee));
                }
            }
            else if (_wndType == type.stepCopy)
            {
                title = Common.Resource.Resource.ChlCopy;
            }
            else if (_wndType == type.stepReset || _wndType == type.resetStep)
            {
                title = Common.Resource.Resource.resetStep;
            }
            else if (_wndType == type.StartAll)
            {
                title = Common.Resource.Resource.allStart;
            }
            else if (_wndType == type.SubStep)
            {
                title = Common.Resource.Resource.SubStep;
            }
            else
            {
                title = Common.Resource.Resource.startTest;
            }

            string file = !string.IsNullOrWhiteSpace(StepFilePath) ? StepFilePath : StepFileName;
            if (!string.IsNullOrWhiteSpace(file))
            {
                title += " " + file;
            }
            if (_isStepChanged || stepListPanelNormal.IsStepChanged)
            {
                title += "*";
            }
            this.Text = title;
        }

        #endregion

        #region 生命周期

        private void StepEdit_Load(object sender, EventArgs e)
        {
            try
            {
                // Mono's ShowDialog disables every open form, the backup page placed in this
                // window too (.NET disables only top-level windows), so it is enabled again here.
                _backup.Enabled = true;
                barLeft.AutoHide = BTSAuto.ReadInt("AutoHideStepEditManager", "0") == 1;
                barRight.AutoHide = BTSAuto.ReadInt("AutoHideStepEditPrt", "0") == 1;
                Size left = BTSAuto.ReadSize("StepLeftSize", "");
                if (!left.IsEmpty)
                {
                    barLeftDockSite.Size = left;
                }
                Size right = BTSAuto.ReadSize("StepRightSize", "");
                if (!right.IsEmpty)
                {
                    barRightDockSite.Size = right;
                }
                FillSelChl();
                RefreshTitle();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The channels the menu selected open in the barcode grid, ticked, one row each (as
        /// StepEdit9s fills it), so GetSelChl hands them back to the start.
        /// </summary>
        private void FillSelChl()
        {
            if (_listSelChl.Count == 0 || dataGridViewBarcode.RowCount > 0)
            {
                return;
            }
            _isLoading = true;
            try
            {
                dataGridViewBarcode.RowCount = _listSelChl.Count;
                for (int i = 0; i < _listSelChl.Count; i++)
                {
                    DataGridViewRow row = dataGridViewBarcode.Rows[i];
                    row.Cells[colBarcodeCheck.Name].Value = true;
                    StepChl scl = new StepChl(_listSelChl[i], _listChl.IndexOf(_listSelChl[i]));
                    row.Cells[colBarcodeChl.Name].Value = scl;
                    row.Cells[colBarcodeChl.Name].ToolTipText = scl.ToolTip();
                    row.Cells[colBarcode.Name].Value = _listSelChl[i].Barcode.Trim();
                    row.Cells[colRemark.Name].Value = _listSelChl[i].StartRemark;
                    row.Cells[colBdmsBarcode.Name].Value = _listSelChl[i].BdmsBarcode;
                }
            }
            finally
            {
                _isLoading = false;
            }
        }

        /// <summary>
        /// Closing asks to save unsaved changes first (cancelled when that save fails the check) and
        /// remembers the window's state, size and docks.
        /// </summary>
        private void StepEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!CheckStepSave())
                {
                    e.Cancel = true;
                    LogFile.LogErr(Common.Resource.Resource.notSaveStepFile);
                    return;
                }
                dataGridViewBarcode.CurrentCell = null;

                BTSAuto.Write("StepEditState", ((int)this.WindowState).ToString());
                if (this.WindowState == FormWindowState.Normal)
                {
                    BTSAuto.WriteSize("StepEditSize", this.Size);
                }
                BTSAuto.Write("AutoHideStepEditManager", barLeft.AutoHide ? "1" : "0");
                BTSAuto.Write("AutoHideStepEditPrt", barRight.AutoHide ? "1" : "0");
                BTSAuto.WriteSize("StepLeftSize", barLeftDockSite.Size);
                BTSAuto.WriteSize("StepRightSize", barRightDockSite.Size);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StepEdit_Resize(object sender, EventArgs e)
        {
            RefreshTitle();
        }

        /// <summary>
        /// A click on the form's background takes the focus off the grids, so open cell edits are
        /// committed.
        /// </summary>
        private void StepEdit_MouseClick(object sender, EventArgs e)
        {
            try
            {
                Control c = sender as Control;
                if (c != null)
                {
                    c.Focus();
                }
                dataGridViewStep.EndEdit();
                dataGridViewBarcodeLoseFouse();
                this.Validate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void txtIsSimpProExists_MouseDown(object sender, MouseEventArgs e)
        {
            StepEdit_MouseClick(null, e);
        }

        /// <summary>
        /// Text set while loading is not an edit and does not mark the step changed.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                _isStepChanged = true;
                RefreshTitle();
            }
        }

        /// <summary>
        /// The step list computes rate currents from the capacity and the mass, so it gets them as
        /// they change.
        /// </summary>
        private void txtMultCap_TextChanged(object sender, EventArgs e)
        {
            stepListPanelNormal.MultCap = txtMultCap.Text;
            txt_TextChanged(sender, e);
        }

        private void txtBatteryMass_TextChanged(object sender, EventArgs e)
        {
            stepListPanelNormal.BatteryMass = txtBatteryMass.Text;
            txt_TextChanged(sender, e);
        }

        private void checkBoxRateMode_CheckedChanged(object sender, EventArgs e)
        {
            stepListPanelNormal.RateMode = checkBoxRateMode.Checked;
            txt_TextChanged(sender, e);
        }

        #endregion

        #region 工步文件

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewStep();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            LoadStep();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveStep(false);
        }

        private void MenuItemSaveAs_Click(object sender, EventArgs e)
        {
            SaveStep(true);
        }

        /// <summary>
        /// An empty step; refused in step-reset mode (it works on a running channel's program) and
        /// when unsaved changes cannot be saved.
        /// </summary>
        public void NewStep()
        {
            if (_wndType == type.stepReset)
            {
                MessageBox.Show(Common.Resource.Resource.stepResetModeNoChangeFile, Common.Resource.Resource.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!CheckStepSave())
            {
                return;
            }
            StepFilePath = string.Empty;
            StepFileName = string.Empty;
            SetStep(new Step(), false);
            SetDefaultValue();
            _isStepChanged = false;
            stepListPanelNormal.IsStepChanged = false;
            RefreshTitle();
        }

        /// <summary>
        /// Opens a .xml step file (Common.XmlStep); the folder chosen is remembered for the next
        /// open and save.
        /// </summary>
        public void LoadStep()
        {
            if (_wndType == type.stepReset)
            {
                MessageBox.Show(Common.Resource.Resource.stepResetModeNoChangeFile, Common.Resource.Resource.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!CheckStepSave())
            {
                return;
            }
            OpenFileDialog of = new OpenFileDialog();
            string strDefaultDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "StepEditDir", "", 1024);
            if (!string.IsNullOrWhiteSpace(strDefaultDir) && Directory.Exists(strDefaultDir))
            {
                of.InitialDirectory = strDefaultDir;
            }
            of.Filter = "*.xml|*.xml";
            if (of.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "StepEditDir", Path.GetDirectoryName(of.FileName));
            LoadStepFile(of.FileName);
        }

        /// <summary>
        /// Reads a step file into the editor; a file that cannot be read is reported and leaves the
        /// editor as it was.
        /// </summary>
        public bool LoadStepFile(string filePath)
        {
            Step step = XmlStep.LoadStepFile(filePath, Path.GetDirectoryName(filePath));
            if (null == step)
            {
                MessageBox.Show(Common.Resource.Resource.loadStepFileFailed + ":" + XmlStep.ErrCode);
                return false;
            }
            StepFilePath = filePath;
            StepFileName = Path.GetFileName(filePath);
            SetStep(step, false);
            _isStepChanged = false;
            stepListPanelNormal.IsStepChanged = false;
            RefreshTitle();
            return true;
        }

        /// <summary>
        /// Saves the step after its check; Save As, a new step or a file that is gone asks for the
        /// file name. Returns false when the check refuses the step or the file cannot be written.
        /// </summary>
        public bool SaveStep(bool bSaveAs)
        {
            this.Validate();
            Step step = GetStep();
            if (null == step)
            {
                return false;
            }
            if (!CheckStep(step))
            {
                return false;
            }
            _startStep = step;
            _isSaveAs = bSaveAs;

            string filePath = StepFilePath;
            string folder = Path.Combine(txtStepRoot.Text, comboBaoxStepFolder.Text);
            if (_isSaveAs || string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath) || Path.GetExtension(filePath).ToLower() != ".xml")
            {
                SaveFileDialog sf = new SaveFileDialog();
                string strDefaultDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "StepEditDir", "", 1024);
                if (!string.IsNullOrWhiteSpace(strDefaultDir) && Directory.Exists(strDefaultDir))
                {
                    sf.InitialDirectory = strDefaultDir;
                }
                if (Directory.Exists(folder))
                {
                    sf.InitialDirectory = folder;
                }
                sf.Filter = "*.xml|*.xml";
                sf.Title = Common.Resource.Resource.save;
                if (sf.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                filePath = sf.FileName;
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "StepEditDir", Path.GetDirectoryName(filePath));
            }
            if (!SaveStepFile(filePath, step))
            {
                MessageBox.Show(Common.Resource.Resource.saveStepFileFailed + ":" + XmlStep.ErrCode);
                return false;
            }
            if (string.Equals(Path.GetDirectoryName(filePath), folder, StringComparison.OrdinalIgnoreCase))
            {
                OnComboBoxStepFolder_SelectedIndexChanged(null, EventArgs.Empty);
            }
            return true;
        }

        /// <summary>
        /// Writes the step to the file with the program's version (and the current range the steps
        /// were made for) and takes the file as the editor's.
        /// </summary>
        public bool SaveStepFile(string filePath, Step step)
        {
            if (!XmlStep.SaveStepFile(filePath, step, GetVersion(), _currRange))
            {
                return false;
            }
            StepFilePath = filePath;
            StepFileName = Path.GetFileName(filePath);
            _isStepChanged = false;
            stepListPanelNormal.IsStepChanged = false;
            RefreshTitle();
            return true;
        }

        private string GetVersion()
        {
            if (_isBuildTest || _wndType == type.BuildTest)
            {
                return string.Format("{0} {1}", Common.Resource.Resource.buildTest, this.ProductVersion);
            }
            return ClientVersion;
        }

        /// <summary>
        /// Asks to save when something changed; false when the user wants it saved and the save
        /// fails, so the caller must not go on.
        /// </summary>
        public bool CheckStepSave()
        {
            if ((_isStepChanged || stepListPanelNormal.IsStepChanged)
                && MessageBox.Show(Common.Resource.Resource.WhetherSaveStep, Common.Resource.Resource.ask,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return SaveStep(false);
            }
            return true;
        }

        #endregion

        #region 工步内容

        /// <summary>
        /// The step as the form shows it: the header fields, the whole-test protections and records
        /// (in base units) and the step list.
        /// </summary>
        public Step GetStep()
        {
            try
            {
                Step step = new Step();
                step.GUID = _stepGuid;
                step.StartStepID = (int)numericUpDownStartStepID.Value;
                step.SN = txtSN.Text;
                step.Creator = txtCreator.Text;
                step.Remark = txtRemark.Text;
                step.BatteryMass = txtBatteryMass.Text;
                step.MultCap = GetValue(txtMultCap, Unit.type.Cap);
                step.RateMode = checkBoxRateMode.Checked;
                step.TestName = _testName;
                step.StepFileName = string.IsNullOrWhiteSpace(StepFilePath) ? StepFileName : Path.GetFileName(StepFilePath);

                StepPrtItem prt = new StepPrtItem();
                prt.recordTime = GetValue(txtRecordMainTime, Unit.type.Time);
                prt.recordVolt = GetValue(txtRecordMainVolt, Unit.type.Volt);
                prt.recordCurr = GetValue(txtRecordMainCurr, Unit.type.Curr);
                prt.prtVoltH = GetValue(txtPrtMainVoltH, Unit.type.Volt);
                prt.prtVoltL = GetValue(txtPrtMainVoltL, Unit.type.Volt);
                prt.prtCurrH = GetValue(txtPrtMainCurrH, Unit.type.Curr);
                prt.prtCurrL = GetValue(txtPrtMainCurrL, Unit.type.Curr);
                prt.prtCapH = GetValue(txtPrtMainCapH, Unit.type.Cap);
                prt.delayTime = GetValue(txtDelayTime, Unit.type.Time);
                prt.auxRecordTime = GetValue(txtRecordAuxTime, Unit.type.Time);
                prt.auxRecordVolt = GetValue(txtRecordAuxVolt, Unit.type.Volt);
                prt.auxRecordTemp = GetValue(txtRecordAuxTemp, Unit.type.Temp);
                prt.auxPrtVoltH = GetValue(txtPrtAuxVoltH, Unit.type.Volt);
                prt.auxPrtVoltL = GetValue(txtPrtAuxVoltL, Unit.type.Volt);
                prt.auxPrtTempH = GetValue(txtPrtAuxTempH, Unit.type.Temp);
                prt.auxPrtTempL = GetValue(txtPrtAuxTempL, Unit.type.Temp);
                prt.auxPrtDiffVolt = GetValue(txtPrtAuxDiffVolt, Unit.type.Volt);
                prt.delayStep = txtDelayStep.Text;
                prt.delayContinue = txtDelayContinue.Text;
                prt.delayMainAux = GetValue(txtDelayMainAux, Unit.type.Time);
                prt.prtBfgsVolt = GetValue(txtBfgsVolt, Unit.type.Volt);
                prt.prtBfgsTime = GetValue(txtBfgsTime, Unit.type.Time);
                prt.platVolt1 = GetValue(txtPlat1, Unit.type.Volt);
                prt.platVolt2 = GetValue(txtPlat2, Unit.type.Volt);
                prt.platVolt3 = GetValue(txtPlat3, Unit.type.Volt);
                prt.TempBoxTempH = GetValue(txtTempBoxTempH, Unit.type.Temp);
                prt.TempBoxTempL = GetValue(txtTempBoxTempL, Unit.type.Temp);
                prt.TempBoxPressH = txtTempBoxPressH.Text;
                prt.TempBoxPressL = txtTempBoxPressL.Text;
                prt.DTemp = GetValue(txtTempBoxDTemp, Unit.type.Temp);
                prt.DTime = GetValue(txtTempBoxDTime, Unit.type.Time);
                prt.CycleIR = txtCycleIRValue.Text;
                prt.CycleIRDiffVolt = GetValue(txtCycleIRDiffVoltAux, Unit.type.Volt);
                prt.CycleIRMainAuxDiffVolt = GetValue(txtCycleIRMainAuxDiffVolt, Unit.type.Volt);
                prt.auxTempContinueH = GetValue(txtTempContinueH, Unit.type.Temp);
                prt.auxTempContinueL = GetValue(txtTempContinueL, Unit.type.Temp);
                step.WholePrt = prt;

                step.ListStep = stepListPanelNormal.GetStepLimit();
                return step;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Shows a step (from a file, a channel or a new one); bSetPath keeps the file name the step
        /// carries as the editor's. Nothing counts as changed afterwards.
        /// </summary>
        public void SetStep(Step step, bool bSetPath)
        {
            if (null == step)
            {
                return;
            }
            bool bLoading = _isLoading;
            _isLoading = true;
            try
            {
                if (step.GUID != Guid.Empty)
                {
                    _stepGuid = step.GUID;
                }
                if (bSetPath)
                {
                    StepFileName = step.StepFileName;
                }
                decimal startID = Math.Max(numericUpDownStartStepID.Minimum, Math.Min(numericUpDownStartStepID.Maximum, step.StartStepID));
                numericUpDownStartStepID.Value = startID;
                txtSN.Text = step.SN;
                txtCreator.Text = step.Creator;
                txtRemark.Text = step.Remark;
                txtBatteryMass.Text = step.BatteryMass;
                txtMultCap.Text = SetValue(step.MultCap, Unit.type.Cap);
                checkBoxRateMode.Checked = step.RateMode;

                StepPrtItem prt = step.WholePrt ?? new StepPrtItem();
                txtRecordMainTime.Text = SetValue(prt.recordTime, Unit.type.Time);
                txtRecordMainVolt.Text = SetValue(prt.recordVolt, Unit.type.Volt);
                txtRecordMainCurr.Text = SetValue(prt.recordCurr, Unit.type.Curr);
                txtPrtMainVoltH.Text = SetValue(prt.prtVoltH, Unit.type.Volt);
                txtPrtMainVoltL.Text = SetValue(prt.prtVoltL, Unit.type.Volt);
                txtPrtMainCurrH.Text = SetValue(prt.prtCurrH, Unit.type.Curr);
                txtPrtMainCurrL.Text = SetValue(prt.prtCurrL, Unit.type.Curr);
                txtPrtMainCapH.Text = SetValue(prt.prtCapH, Unit.type.Cap);
                txtDelayTime.Text = SetValue(prt.delayTime, Unit.type.Time);
                txtRecordAuxTime.Text = SetValue(prt.auxRecordTime, Unit.type.Time);
                txtRecordAuxVolt.Text = SetValue(prt.auxRecordVolt, Unit.type.Volt);
                txtRecordAuxTemp.Text = SetValue(prt.auxRecordTemp, Unit.type.Temp);
                txtPrtAuxVoltH.Text = SetValue(prt.auxPrtVoltH, Unit.type.Volt);
                txtPrtAuxVoltL.Text = SetValue(prt.auxPrtVoltL, Unit.type.Volt);
                txtPrtAuxTempH.Text = SetValue(prt.auxPrtTempH, Unit.type.Temp);
                txtPrtAuxTempL.Text = SetValue(prt.auxPrtTempL, Unit.type.Temp);
                txtPrtAuxDiffVolt.Text = SetValue(prt.auxPrtDiffVolt, Unit.type.Volt);
                txtDelayStep.Text = prt.delayStep;
                txtDelayContinue.Text = prt.delayContinue;
                txtDelayMainAux.Text = SetValue(prt.delayMainAux, Unit.type.Time);
                txtBfgsVolt.Text = SetValue(prt.prtBfgsVolt, Unit.type.Volt);
                txtBfgsTime.Text = SetValue(prt.prtBfgsTime, Unit.type.Time);
                txtPlat1.Text = SetValue(prt.platVolt1, Unit.type.Volt);
                txtPlat2.Text = SetValue(prt.platVolt2, Unit.type.Volt);
                txtPlat3.Text = SetValue(prt.platVolt3, Unit.type.Volt);
                txtTempBoxTempH.Text = SetValue(prt.TempBoxTempH, Unit.type.Temp);
                txtTempBoxTempL.Text = SetValue(prt.TempBoxTempL, Unit.type.Temp);
                txtTempBoxPressH.Text = prt.TempBoxPressH;
                txtTempBoxPressL.Text = prt.TempBoxPressL;
                txtTempBoxDTemp.Text = SetValue(prt.DTemp, Unit.type.Temp);
                txtTempBoxDTime.Text = SetValue(prt.DTime, Unit.type.Time);
                txtCycleIRValue.Text = prt.CycleIR;
                txtCycleIRDiffVoltAux.Text = SetValue(prt.CycleIRDiffVolt, Unit.type.Volt);
                txtCycleIRMainAuxDiffVolt.Text = SetValue(prt.CycleIRMainAuxDiffVolt, Unit.type.Volt);
                txtTempContinueH.Text = SetValue(prt.auxTempContinueH, Unit.type.Temp);
                txtTempContinueL.Text = SetValue(prt.auxTempContinueL, Unit.type.Temp);

                stepListPanelNormal.MultCap = txtMultCap.Text;
                stepListPanelNormal.BatteryMass = txtBatteryMass.Text;
                stepListPanelNormal.RateMode = checkBoxRateMode.Checked;
                stepListPanelNormal.StepList = step.ListStep ?? new List<StepItem>();
                stepListPanelNormal.SetStepLimit(stepListPanelNormal.StepList, true, false);
                _isStepChanged = false;
                stepListPanelNormal.IsStepChanged = false;
            }
            finally
            {
                _isLoading = bLoading;
            }
            RefreshTitle();
        }

        /// <summary>
        /// The step list's own check (its rows' values against the step rules); a refused step is
        /// reported by the list and not saved or started.
        /// </summary>
        private bool CheckStep(Step step)
        {
            if (null == step.ListStep || step.ListStep.Count <= 0)
            {
                MessageBox.Show(Common.Resource.Resource.stepName, Common.Resource.Resource.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private string GetValue(TextBox txt, Unit.type t)
        {
            return _sysConfig.SysUnit.ToBaseValueStr(txt.Text, t);
        }

        private string SetValue(string value, Unit.type t)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }
            return _sysConfig.SysUnit.ToDisplayValueStr(value, t);
        }

        #endregion

        #region 接口

        /// <summary>
        /// A step file downloaded from the device by its GUID is shown in the editor (the object is
        /// the Step the download built).
        /// </summary>
        public void RefreshDisplayStep(object obj)
        {
            Step step = obj as Step;
            if (null == step)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<object>(RefreshDisplayStep), obj);
                return;
            }
            SetStep(step, true);
        }

        /// <summary>
        /// Edits a sub step (the steps a step calls) in an editor one level deeper; OK takes the
        /// edited steps back.
        /// </summary>
        public DialogResult OnSubStep(ref Step subStep, int nCurrStepID)
        {
            StepEdit wnd = new StepEdit(_sysConfig, _devID, type.SubStep);
            wnd.SubStepLevel = SubStepLevel + 1;
            wnd.CurrRange = _currRange;
            wnd.VoltRange = _voltRange;
            wnd.HaveAux = _haveAux;
            wnd.AuxVoltRange = _auxVoltRange;
            wnd.AuxTempRange = _auxTempRange;
            wnd.DeviceType = _devType;
            wnd.SetStep(subStep ?? new Step(), false);
            DialogResult ret = wnd.ShowDialog(this);
            if (ret == DialogResult.OK && null != wnd.StartStep)
            {
                subStep = wnd.StartStep;
            }
            return ret;
        }

        #endregion

        #region Step文件夹管理

        /// <summary>
        /// Fills the project combo from the step root (created when missing; an empty root gets a
        /// "Test" project).
        /// </summary>
        private void InitStepManager()
        {
            try
            {
                string root = _sysConfig.sysSet.StepManagerDir;
                if (string.IsNullOrWhiteSpace(root))
                {
                    root = Path.Combine(Application.StartupPath, "StepManager");
                }
                txtStepRoot.Text = root;
                DirectoryInfo dInfo = new DirectoryInfo(root);
                dInfo.Create();
                comboBaoxStepFolder.Items.Clear();
                dataGridViewStep.Rows.Clear();
                string defaultFolder = BTSAuto.Read("DefaultStepManagerFolder", "", 1024);
                DirectoryInfo[] dFolders = dInfo.GetDirectories();
                if (dFolders.Length > 0)
                {
                    foreach (DirectoryInfo dFolder in dFolders)
                    {
                        comboBaoxStepFolder.Items.Add(dFolder.Name);
                        if (dFolder.Name == defaultFolder)
                        {
                            comboBaoxStepFolder.Text = dFolder.Name;
                        }
                    }
                }
                else
                {
                    new DirectoryInfo(Path.Combine(root, "Test")).Create();
                    comboBaoxStepFolder.Items.Add("Test");
                }
                if (comboBaoxStepFolder.SelectedIndex < 0)
                {
                    comboBaoxStepFolder.SelectedIndex = 0;
                }
                BTSAuto.Write("DefaultStepManagerFolder", comboBaoxStepFolder.Text);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private string StepFolder
        {
            get { return Path.Combine(txtStepRoot.Text, comboBaoxStepFolder.Text); }
        }

        private void comboBoxStepFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnComboBoxStepFolder_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Lists the project's .xml step files and remembers the project.
        /// </summary>
        private void OnComboBoxStepFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                dataGridViewStep.Rows.Clear();
                if (string.IsNullOrWhiteSpace(comboBaoxStepFolder.Text) || !Directory.Exists(StepFolder))
                {
                    return;
                }
                foreach (FileInfo fi in new DirectoryInfo(StepFolder).GetFiles())
                {
                    if (Path.GetExtension(fi.Name).ToLower() != ".xml")
                    {
                        continue;
                    }
                    dataGridViewStep.Rows.Add();
                    dataGridViewStep.Rows[dataGridViewStep.RowCount - 1].Cells[0].Selected = false;
                    dataGridViewStep.Rows[dataGridViewStep.RowCount - 1].Cells[0].Value = fi.Name;
                }
                BTSAuto.Write("DefaultStepManagerFolder", comboBaoxStepFolder.Text);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private string SelectedStepFile
        {
            get
            {
                if (dataGridViewStep.SelectedCells.Count <= 0 || null == dataGridViewStep.SelectedCells[0].Value)
                {
                    return string.Empty;
                }
                string name = dataGridViewStep.SelectedCells[0].Value.ToString();
                return string.IsNullOrWhiteSpace(name) ? string.Empty : Path.Combine(StepFolder, name);
            }
        }

        /// <summary>
        /// Opens the chosen file of the list; the file already open is left as it is, so unsaved
        /// edits stay.
        /// </summary>
        private void dataGridViewStep_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                string path = SelectedStepFile;
                if (string.IsNullOrEmpty(path) || !File.Exists(path) || string.Equals(path, StepFilePath, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                if (!CheckStepSave())
                {
                    return;
                }
                LoadStepFile(path);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewStep_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStripStepManager.Show(dataGridViewStep, e.Location);
            }
        }

        private void dataGridViewStep_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                MenuItemDeleteStep_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                MenuItemCopyStep_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                MenuItemPaseStep_Click(sender, e);
            }
        }

        private void contextMenuStripStepManager_Opening(object sender, CancelEventArgs e)
        {
            bool bSel = !string.IsNullOrEmpty(SelectedStepFile);
            MenuItemDeleteStep.Enabled = bSel;
            MenuItemModifyStepName.Enabled = bSel;
            MenuItemCopyStep.Enabled = bSel;
            MenuItemPaseStep.Enabled = !string.IsNullOrEmpty(_copyFilePath) && File.Exists(_copyFilePath);
        }

        private void btnStepSelectRoot_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.SelectedPath = txtStepRoot.Text;
            if (fd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            _sysConfig.sysSet.StepManagerDir = fd.SelectedPath;
            InitStepManager();
        }

        private void btnStepFolderAdd_Click(object sender, EventArgs e)
        {
            string name = Microsoft.VisualBasic.Interaction.InputBox(Common.Resource.Resource.add, Common.Resource.Resource.add, "");
            if (string.IsNullOrWhiteSpace(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return;
            }
            Directory.CreateDirectory(Path.Combine(txtStepRoot.Text, name));
            if (!comboBaoxStepFolder.Items.Contains(name))
            {
                comboBaoxStepFolder.Items.Add(name);
            }
            comboBaoxStepFolder.Text = name;
        }

        private void btnStepFolderDelete_Click(object sender, EventArgs e)
        {
            string folder = StepFolder;
            if (string.IsNullOrWhiteSpace(comboBaoxStepFolder.Text) || !Directory.Exists(folder))
            {
                return;
            }
            if (MessageBox.Show(Common.Resource.Resource.delete + " " + comboBaoxStepFolder.Text + "?", Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                Directory.Delete(folder, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
            InitStepManager();
        }

        private void btnStepFolderSet_Click(object sender, EventArgs e)
        {
            string old = comboBaoxStepFolder.Text;
            if (string.IsNullOrWhiteSpace(old))
            {
                return;
            }
            string name = Microsoft.VisualBasic.Interaction.InputBox(Common.Resource.Resource.renameFileName, Common.Resource.Resource.set, old);
            if (string.IsNullOrWhiteSpace(name) || name == old || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return;
            }
            try
            {
                string src = Path.Combine(txtStepRoot.Text, old);
                Directory.Move(src, Path.Combine(txtStepRoot.Text, name));
                // When the open file was in the renamed project, the editor path and title follow it.
                if (!string.IsNullOrEmpty(StepFilePath) && StepFilePath.StartsWith(src + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                {
                    StepFilePath = Path.Combine(txtStepRoot.Text, name) + StepFilePath.Substring(src.Length);
                    RefreshTitle();
                }
                BTSAuto.Write("DefaultStepManagerFolder", name);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
            InitStepManager();
        }

        private void MenuItemDeleteStep_Click(object sender, EventArgs e)
        {
            string path = SelectedStepFile;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return;
            }
            if (MessageBox.Show(Common.Resource.Resource.delete + " " + Path.GetFileName(path) + "?", Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            File.Delete(path);
            if (string.Equals(path, StepFilePath, StringComparison.OrdinalIgnoreCase))
            {
                StepFilePath = string.Empty;
                RefreshTitle();
            }
            OnComboBoxStepFolder_SelectedIndexChanged(sender, e);
        }

        private void MenuItemModifyStepName_Click(object sender, EventArgs e)
        {
            string path = SelectedStepFile;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return;
            }
            string name = Microsoft.VisualBasic.Interaction.InputBox(Common.Resource.Resource.renameFileName, Common.Resource.Resource.renameFileName, Path.GetFileNameWithoutExtension(path));
            if (string.IsNullOrWhiteSpace(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return;
            }
            string newPath = Path.Combine(StepFolder, name + Path.GetExtension(path));
            if (File.Exists(newPath))
            {
                return;
            }
            File.Move(path, newPath);
            if (string.Equals(path, StepFilePath, StringComparison.OrdinalIgnoreCase))
            {
                StepFilePath = newPath;
                RefreshTitle();
            }
            OnComboBoxStepFolder_SelectedIndexChanged(sender, e);
        }

        private void MenuItemCopyStep_Click(object sender, EventArgs e)
        {
            _copyFilePath = SelectedStepFile;
        }

        /// <summary>
        /// Pastes the copied file into the project shown; a name already there gets " - copy".
        /// </summary>
        private void MenuItemPaseStep_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_copyFilePath) || !File.Exists(_copyFilePath) || !Directory.Exists(StepFolder))
            {
                return;
            }
            string dest = Path.Combine(StepFolder, Path.GetFileName(_copyFilePath));
            while (File.Exists(dest))
            {
                dest = Path.Combine(StepFolder, Path.GetFileNameWithoutExtension(dest) + " - " + Common.Resource.Resource.copy + Path.GetExtension(dest));
            }
            File.Copy(_copyFilePath, dest);
            OnComboBoxStepFolder_SelectedIndexChanged(sender, e);
        }

        private void MenuItemOpenDir_Click(object sender, EventArgs e)
        {
            string folder = StepFolder;
            if (Directory.Exists(folder))
            {
                Process.Start(folder);
            }
        }

        #endregion
        #region 启动与通道

        /// <summary>
        /// Starts the shown step on the channels: the step is checked, the backup path checked when
        /// backup is on, and the window closes with OK; the caller takes StartStep.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                this.Validate();
                Step step = GetStep();
                if (null == step || !CheckStep(step))
                {
                    return;
                }
                if (_isSetBackup && !CheckBackupPath(_backupParam))
                {
                    return;
                }
                _startStep = step;
                _isStepChanged = false;
                stepListPanelNormal.IsStepChanged = false;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Picks the channels the step goes to: the barcode list shows all channels to tick.
        /// </summary>
        private void btnSelChl_Click(object sender, EventArgs e)
        {
            barLeft.Visible = true;
            MenuItemDisplayAllChl_Click(sender, e);
        }

        /// <summary>
        /// Every channel of the window in the barcode list, ticked when selected.
        /// </summary>
        private void MenuItemDisplayAllChl_Click(object sender, EventArgs e)
        {
            _isLoading = true;
            try
            {
                dataGridViewBarcode.RowCount = _listChl.Count;
                for (int j = 0; j < _listChl.Count; j++)
                {
                    DataGridViewRow dgr = dataGridViewBarcode.Rows[j];
                    dgr.Cells[colBarcodeCheck.Name].Value = _listSelChl.Contains(_listChl[j]);
                    StepChl scl = new StepChl(_listChl[j], j);
                    dgr.Cells[colBarcodeChl.Name].Value = scl;
                    dgr.Cells[colBarcodeChl.Name].ToolTipText = scl.ToolTip();
                    dgr.Cells[colBarcode.Name].Value = _listChl[j].Barcode.Trim();
                    dgr.Cells[colRemark.Name].Value = _listChl[j].StartRemark;
                    dgr.Cells[colBdmsBarcode.Name].Value = _listChl[j].BdmsBarcode;
                }
                this.MenuItemDisplayAllChl.Visible = false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _isLoading = false;
        }

        /// <summary>
        /// A barcode may not repeat another row's (empty ones may); a repeat keeps the cell in edit.
        /// </summary>
        private void dataGridViewBarcode_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (_isLoading || e.RowIndex < 0 || e.ColumnIndex != colBarcode.Index)
                {
                    return;
                }
                if (dataGridViewBarcode.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                {
                    return;
                }
                string barcode = null == e.FormattedValue ? string.Empty : e.FormattedValue.ToString().Trim();
                if (string.IsNullOrWhiteSpace(barcode))
                {
                    return;
                }
                for (int j = 0; j < dataGridViewBarcode.RowCount; j++)
                {
                    object value = dataGridViewBarcode.Rows[j].Cells[colBarcode.Name].Value;
                    if (j != e.RowIndex && null != value && barcode == value.ToString().Trim())
                    {
                        MessageBox.Show(Common.Resource.Resource.barcodeExist, Common.Resource.Resource.tip);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Barcode, remark and BDMS barcode edits go straight to the channel unless the settings
        /// keep them for an explicit save.
        /// </summary>
        private void dataGridViewBarcode_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading || e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                DataGridViewRow row = dataGridViewBarcode.Rows[e.RowIndex];
                StepChl stepChl = row.Cells[colBarcodeChl.Name].Value as StepChl;
                if (null == stepChl || null == stepChl.Chl)
                {
                    return;
                }
                if (!_sysConfig.sysSet.SaveBarcodeUnAuto)
                {
                    object value = row.Cells[colBarcode.Name].Value;
                    stepChl.Chl.Barcode = null == value ? string.Empty : value.ToString().Trim();
                }
                if (!_sysConfig.sysSet.SaveSingleRemarkUnAuto)
                {
                    object remark = row.Cells[colRemark.Name].Value;
                    stepChl.Chl.StartRemark = null == remark ? string.Empty : remark.ToString();
                    object bdms = row.Cells[colBdmsBarcode.Name].Value;
                    stepChl.Chl.BdmsBarcode = null == bdms ? string.Empty : bdms.ToString();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 设置

        /// <summary>
        /// The step settings window on the editor's configuration; OK shows the new language and
        /// units.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            StepConfigSet wnd = new StepConfigSet();
            wnd.SysConfig = _sysConfig;
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                RefreshLanguage();
            }
        }

        /// <summary>
        /// The test's name: the data file the test writes, its folder kept apart (TestNameDir).
        /// </summary>
        private void btnTestName_Click(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            sf.Title = Common.Resource.Resource.testName;
            sf.OverwritePrompt = false;
            if (!string.IsNullOrWhiteSpace(_testNameDir) && Directory.Exists(_testNameDir))
            {
                sf.InitialDirectory = _testNameDir;
            }
            sf.FileName = _testName;
            if (sf.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            _testName = Path.GetFileName(sf.FileName);
            _testNameDir = Path.GetDirectoryName(sf.FileName);
            txt_TextChanged(sender, e);
        }

        /// <summary>
        /// Shows the protection settings (the right dock with the main channel's protections).
        /// </summary>
        private void btnPrtSet_Click(object sender, EventArgs e)
        {
            barRight.Visible = true;
            barRight.AutoHide = false;
            dockContainerItemMain.Visible = true;
            barRight.SelectedDockContainerItem = dockContainerItemMain;
        }

        /// <summary>
        /// The toolbar's buttons may be shown or hidden by the user.
        /// </summary>
        private void MenuItemToolbarCustom_Click(object sender, EventArgs e)
        {
            dotNetBarManager1.AllowUserBarCustomize = true;
            bar1.CanCustomize = true;
        }

        private void contextMenuStripSet_Opened(object sender, EventArgs e)
        {
            MenuItemSave.Enabled = _enableSave;
            MenuItemSaveAs.Enabled = _enableSave;
            MenuItemOpen.Enabled = _enableLoad && _wndType != type.stepReset;
            MenuItemNew.Enabled = _enableLoad && _wndType != type.stepReset;
        }

        private void contextMenuStripSet_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            RefreshTitle();
        }

        #endregion

        #region SMBUS

        /// <summary>
        /// The SMBUS list shows one row a bit of each register of each chip (a register without bits
        /// one row).
        /// </summary>
        private List<string[]> _listSmbusRow = new List<string[]>();

        private void RefreshSmbusRows()
        {
            _listSmbusRow.Clear();
            foreach (Chip chip in _smbus.listChip)
            {
                foreach (Register reg in chip.listReg)
                {
                    string addr = string.Format("0x{0:X}", reg.Address);
                    if (reg.listBit.Count == 0)
                    {
                        _listSmbusRow.Add(new string[] { chip.ChipName, reg.Name, addr, string.Empty, reg.Comment });
                        continue;
                    }
                    foreach (BitRegister bit in reg.listBit)
                    {
                        _listSmbusRow.Add(new string[] { chip.ChipName, reg.Name, addr, bit.Name, reg.Comment });
                    }
                }
            }
            txtDirSMBUS.Text = Path.GetDirectoryName(_smbus.Path ?? string.Empty);
            txtFileNameSMBUS.Text = Path.GetFileName(_smbus.Path ?? string.Empty);
            dataGridViewSMBUS.RowCount = _listSmbusRow.Count;
            dataGridViewSMBUS.Invalidate();
        }

        private void dataGridViewSMBUS_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _listSmbusRow.Count || e.ColumnIndex < 0)
            {
                return;
            }
            string[] row = _listSmbusRow[e.RowIndex];
            e.Value = e.ColumnIndex < row.Length ? row[e.ColumnIndex] : string.Empty;
        }

        private void dataGridViewSMBUS_Scroll(object sender, ScrollEventArgs e)
        {
            dataGridViewSMBUS.Invalidate();
        }

        /// <summary>
        /// The SMBUS definition is edited in the bus window with the CAN and RS485 ones.
        /// </summary>
        private void btnEditSMBUS_Click(object sender, EventArgs e)
        {
            btnDBCEdit_Click(sender, e);
            RefreshSmbusRows();
        }

        /// <summary>
        /// Delete applies to the bus list the menu was opened on and needs a selected row.
        /// </summary>
        private void contextMenuStripDelete_Opening(object sender, CancelEventArgs e)
        {
            DataGridView grid = contextMenuStripDelete.SourceControl as DataGridView;
            e.Cancel = null == grid || grid.SelectedRows.Count + grid.SelectedCells.Count == 0;
        }

        /// <summary>
        /// Takes the selected bus definitions (CAN/RS485 rows, or the SMBUS file) out of the step.
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            if (contextMenuStripDelete.SourceControl == dataGridViewSMBUS)
            {
                _smbus = new SMBUS();
                RefreshSmbusRows();
                txt_TextChanged(sender, e);
                return;
            }
            if (contextMenuStripDelete.SourceControl != dataGridViewListDbc)
            {
                return;
            }
            List<int> rows = new List<int>();
            foreach (DataGridViewCell cell in dataGridViewListDbc.SelectedCells)
            {
                if (!rows.Contains(cell.RowIndex) && cell.RowIndex >= 0 && cell.RowIndex < _listDbc.Count)
                {
                    rows.Add(cell.RowIndex);
                }
            }
            rows.Sort();
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                _listDbc.RemoveAt(rows[i]);
            }
            dataGridViewListDbc.RowCount = _listDbc.Count;
            dataGridViewListDbc.Invalidate();
            stepListPanelNormal.SetListDbc(_listDbc);
            txt_TextChanged(sender, e);
        }

        /// <summary>
        /// The bus signals the step conditions may name: the CAN/RS485 definitions with the custom
        /// variable groups of the step list.
        /// </summary>
        private void SetGroupsSignalStr()
        {
            foreach (Common.DBC dbc in _listDbc)
            {
                dbc.SetCustomVarGroupsSigStr(CusVarGroup, dbc.GetPrefix(""));
            }
        }

        #endregion
    }
}
