/*
 * Saves, loads, creates and validates step files for the step editor form, and checks barcodes and
 * protection states before a test starts. Saving runs GetStep to gather the form into a Step9,
 * then CheckStep to validate it, then SaveStepAfterCheck to pick a path and write an .xmlx file.
 * If the check fails, the error window's ignore event resumes at SaveStepAfterCheck or
 * StartAfterCheck. Loading goes the other way: a file in one of three formats becomes a Step9,
 * which SetStep spreads over the text boxes, the step grid and the variable windows. New and load
 * both first commit grid edits and offer to save pending changes through CheckStepSave.
 */
using BTS9;
using Common;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Resource = Common.Resource;
using System.IO;

namespace Steps
{
    public partial class StepEdit9s : Form
    {
        #region ----   Save Step  ----
        /// <summary>
        /// Result of the last SaveStepAfterCheck call. That method returns void because it is also
        /// the save path of the ignore handler, so SaveStep reads success from this field
        /// afterward.
        /// </summary>
        bool _isSaveDone;
        /// <summary>
        /// 保存步次
        /// </summary>
        /// <returns></returns>
        public bool SaveStep(bool bSaveAs = false)
        {
            // The form is read before validation. _isSaveAs is kept in a field so that a later
            // SaveStepAfterCheck, reached from the error window's ignore event, still knows
            // whether this was Save As.
            _startStep = GetStep();
            _isSaveAs = bSaveAs;
            // False means validation errors or warnings were shown in the error window, or the
            // backup settings failed to apply. Nothing is written in either case.
            if (!CheckStep(_startStep, false))
            {
                return false;
            }
            // BackupParam is set again after CheckStep because CheckStep is what refreshes
            // _isSetBackup and _backupParam from the backup checkbox and panel. The copy taken in
            // GetStep reflects the older values.
            if (_isSetBackup && _backupParam != null)
            {
                _startStep.BackupParam = _backupParam.Clone(true);
            }
            else
            {
                _startStep.BackupParam = null;
            }
            SaveStepAfterCheck();
            // A cancelled file dialog or a failed write leaves _isSaveDone false, so the change
            // flags stay set and the user will be asked again.
            if (!_isSaveDone)
            {
                return false;
            }
            // Both change flags are cleared only after SaveStepAfterCheck has written the file.
            _stepWnd.IsStepChanged = false;
            _isStepChanged = false;
            return true;
        }
        /// <summary>
        /// 另存为步次
        /// </summary>
        public void SaveAsStep()
        {
            // The returned flag is dropped. Save As always opens the file dialog because _isSaveAs
            // is true.
            SaveStep(true);
        }
        /// <summary>
        /// 检查以后保存
        /// </summary>
        void SaveStepAfterCheck()
        {
            // Reset first so that a return from any branch below reports failure.
            _isSaveDone = false;
            string filePath = StepFilePath;
            // This folder's files are listed in dataGridViewStep. It is used both as the preferred
            // dialog folder and to decide whether the list needs a new row.
            string folder = txtStepRoot.Text + "\\" + comboBaoxStepFolder.Text;
            // The dialog opens for Save As, for an unsaved or deleted file, and for any file that
            // is not .xmlx. A step loaded from .njob or .xml is therefore never overwritten in its
            // own format.
            if (_isSaveAs || string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath) || Path.GetExtension(filePath).ToLower() != ".xmlx")
            {
                SaveFileDialog sf = new SaveFileDialog();
                string strDefaultDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "StepEditDir", "", 1024);
                if (!string.IsNullOrWhiteSpace(strDefaultDir) && Directory.Exists(strDefaultDir))
                {
                    sf.InitialDirectory = strDefaultDir;
                }
                sf.Filter = "*.xmlx|*.xmlx";
                sf.Title = Resource.Resource.save;
                // Set after the ini value, so the listed step folder wins over the last-used
                // directory when both exist.
                if (Directory.Exists(folder))
                {
                    sf.InitialDirectory = folder;
                }
                if (sf.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                filePath = sf.FileName;
                // Remembers the chosen directory in BTS.ini under DefaultDir/StepEditDir, the same
                // key that LoadStep reads and writes.
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "StepEditDir", Path.GetDirectoryName(sf.FileName));
            }
            // The version text is passed to XmlStep9.SaveStep together with the step.
            string v = GetVersion();
            XmlStep9 xmlStep = new XmlStep9();
            if (!xmlStep.SaveStep(filePath, _startStep, v))
            {
                MessageBox.Show(Resource.Resource.saveStepFileFailed + ":" + xmlStep.ErrCode);
                return;
            }
            // The path is updated only after a successful write, so a failed Save As keeps the
            // editor pointed at the previous file.
            StepFilePath = filePath;
            _isSaveDone = true;
            RefreshTitle();
            //重新加载步次列表
            if (Path.GetDirectoryName(filePath) == folder)
            {
                string filename = Path.GetFileName(filePath);
                foreach (DataGridViewRow row in dataGridViewStep.Rows)
                {
                    if (row.Cells[colStep.Name].Value != null)
                    {
                        string name = row.Cells[colStep.Name].Value.ToString();
                        if (filename == name)
                        {
                            // An existing row is selected only for an ordinary save. With Save As
                            // onto a listed name, the selection is left as it was.
                            if (!_isSaveAs)
                            {
                                row.Cells[colStep.Name].Selected = true;
                            }
                            // Returns once a matching row is found, so no duplicate row is added.
                            return;
                        }
                    }
                }
                // No row matched, so the new file name is appended as the last row and selected.
                dataGridViewStep.Rows.Add();
                dataGridViewStep.Rows[dataGridViewStep.RowCount - 1].Cells[colStep.Name].Selected = true;
                dataGridViewStep.Rows[dataGridViewStep.RowCount - 1].Cells[colStep.Name].Value = filename;
            }
            else
            {
                // The file was saved outside the listed folder, so the grid's current cell is
                // cleared because no row stands for it.
                dataGridViewStep.CurrentCell = null;
            }
        }
        /// <summary>
        /// 获取版本号
        /// </summary>
        /// <returns></returns>
        string GetVersion()
        {
            string v = string.Empty;
            // Build-test windows build a label from the buildTest resource text and
            // ProductVersion. Every other window type uses ClientVersion unchanged.
            if (_wndType == StepEdit.type.BuildTest)
            {
                v = string.Format("{0} {1}({2})(R3)", Resource.Resource.buildTest, ProductVersion.ToString(), "2024.07.11");
            }
            else
            {
                v = ClientVersion;
            }
            return v;
        }
        public bool CheckStepSave()
        {
            // Either change flag triggers the prompt. Answering No returns true without saving.
            // False comes only from Yes followed by a failed, rejected or cancelled save.
            if ((_isStepChanged || _stepWnd.IsStepChanged)
                   && MessageBox.Show(Resource.Resource.WhetherSaveStep, Resource.Resource.ask,
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!SaveStep())
                {
                    return false;
                }
            }
            return true;

        }
        #endregion

        #region ----   Get Step   ----------
        /// <summary>
        /// 获取步次
        /// </summary>
        /// <returns></returns>
        public Step9 GetStep()
        {
            try
            {
                // Every value is taken straight from the form controls. Numeric boxes go through
                // GetValue, so the Step9 holds base-unit strings rather than display text.
                Step9 step = new Step9();
                step.StartStepID = (int)numericUpDownStartStepID.Value;
                step.BatteryStyle = txtBatteryType.Text;
                step.SN = txtSN.Text;
                step.TestName = txtTestName.Text;
                step.BatteryMass = txtBatteryMass.Text;
                step.NominalCapacity = GetValue(txtMultCap, Unit.type.Cap);
                step.VoltLimit = GetValue(txtLimitVolt, Unit.type.Volt);
                step.Creator = txtCreator.Text;
                // Only the file name part of StepFilePath is kept, which is empty for a step that
                // was never saved.
                step.StepName = Path.GetFileName(StepFilePath);
                //主控制
                step.GlobalPrt = new StepPrtAndRecord();
                step.GlobalPrt.RecordTime = GetValue(txtRecordMainTime, Unit.type.Time);
                step.GlobalPrt.RecordVolt = GetValue(txtRecordMainVolt, Unit.type.Volt);
                step.GlobalPrt.RecordCurr = GetValue(txtRecordMainCurr, Unit.type.Curr);
                step.GlobalPrt.PrtVoltL = GetValue(txtPrtMainVoltL, Unit.type.Volt);
                step.GlobalPrt.PrtVoltH = GetValue(txtPrtMainVoltH, Unit.type.Volt);
                step.GlobalPrt.PrtCurrL = GetValue(txtPrtMainCurrL, Unit.type.Curr);
                step.GlobalPrt.PrtCurrH = GetValue(txtPrtMainCurrH, Unit.type.Curr);
                step.GlobalPrt.PrtCapH = GetValue(txtPrtMainCapH, Unit.type.Cap);
                step.GlobalPrt.PrtEngH = GetValue(txtPrtMainEngH, Unit.type.Energy);
                step.GlobalPrt.PrtTempL = GetValue(txtPrtTempL, Unit.type.Temp);
                step.GlobalPrt.PrtTempH = GetValue(txtPrtTempH, Unit.type.Temp);
                step.GlobalPrt.PrtSingleVoltL = GetValue(txtPrtSingleVoltL, Unit.type.Volt);
                step.GlobalPrt.PrtSingleVoltH = GetValue(txtPrtSingleVoltH, Unit.type.Volt);
                // _stepWnd builds the step list and receives the partly filled step.
                step.ListStep = _stepWnd.GetStep(step);
                if (_dicVarTypeItem.ContainsKey(VarItem.Types.CustomControl))
                {
                    // Custom control variables are renumbered 1..n in list order on every call;
                    // for example, three items get VarID 1, 2 and 3. The items are changed in
                    // place inside _dicVarTypeItem, not in a copy.
                    for (int i = 0; i < _dicVarTypeItem[VarItem.Types.CustomControl].Count; i++)
                    {
                        _dicVarTypeItem[VarItem.Types.CustomControl][i].VarID = (uint)(i + 1);
                    }
                    // ListCutom refers to the same list that the dictionary holds, so both views
                    // of the custom variables stay the same.
                    step.ListCutom = _dicVarTypeItem[VarItem.Types.CustomControl];
                }
                step.DicVarTypeItem = _dicVarTypeItem;
                step.Df = _df;
                step.Rt = _rt;
                // Uses the backup state from the last successful CheckStep. SaveStep replaces it
                // after checking again.
                if (_isSetBackup && _backupParam != null)
                {
                    step.BackupParam = _backupParam.Clone(true);
                }
                return step;
            }
            catch (Exception ex)
            {
                // Any exception while reading the controls is logged and becomes a null return.
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Converts the text in a box into the base-unit string stored in Step9, through the system
        /// unit settings for type t. SetValue does the reverse.
        /// </summary>
        string GetValue(TextBox txt, Unit.type t)
        {
            return _sysConfig.SysUnit.ToBaseValueStr(txt.Text, t);
        }
        /// <summary>
        /// 检查步次
        /// </summary>
        /// <returns></returns>
        bool CheckStep(Step9 step, bool bStart)
        {
            bool bReset = false;
            // Step reset mode is passed to the step's own check through StepCheckCnd.IsStepReset.
            if (_wndType == StepEdit.type.stepReset)
            {
                bReset = true;
            }
            StepCheckCnd sc = new StepCheckCnd();
            sc.VoltRange = _voltRange;
            sc.CurrRange = _currRange;
            sc.SysSet = _sysConfig.sysSet;
            sc.IsStepReset = bReset;
            // Step9.CheckStep fills ListCheckErr and ListCheckWarning using the voltage and
            // current ranges and the system settings.
            step.CheckStep(sc);
            // Warnings alone also stop the save or start here. Carrying on is left to the error
            // window, whose ignore event resumes through _stepErrWnd_OnIgnore.
            if (step.ListCheckErr.Count > 0 || step.ListCheckWarning.Count > 0)
            {
                // The window is created lazily and reused. The two handlers are attached only when
                // a new instance is made, so they are never added twice to the same window.
                if (_stepErrWnd == null || _stepErrWnd.IsDisposed)
                {
                    _stepErrWnd = new StepErrWnd();
                    _stepErrWnd.CellDoubleClick += _stepErrWnd_CellDoubleClick;
                    _stepErrWnd.OnIgnore += _stepErrWnd_OnIgnore;
                }
                // SaveStep passes bStart as false. NotCheckStepWhenSave is handed to the window
                // along with the error and warning lists.
                _stepErrWnd.ShowErr(step.ListCheckErr, step.ListCheckWarning, this, bStart, _sysConfig.sysSet.NotCheckStepWhenSave);
                return false;
            }
            // A clean check closes an error window still open from an earlier attempt.
            if (_stepErrWnd != null && !_stepErrWnd.IsDisposed)
            {
                _stepErrWnd.Close();
            }
            // Backup settings are taken only after the step passes. If OnApply rejects them, false
            // is returned and _backupParam keeps its previous value.
            _isSetBackup = checkBoxBackup.Checked;
            if (_isSetBackup)
            {
                if (!_backup.OnApply())
                {
                    return false;
                }
                _backupParam = _backup.BackupParam;
            }
            return true;
        }
        #endregion

        #region New Step
        /// <summary>
        /// 检查条码
        /// </summary>
        /// <returns></returns>
        bool CheckBarcode()
        {
            // Barcode checks apply only to build-test windows; every other window type passes.
            if (_wndType != StepEdit.type.BuildTest)
            {
                return true;
            }
            // Collects (channel, trimmed barcode) pairs for checked rows only. Empty barcodes are
            // kept as empty strings for the checks that follow.
            List<Tuple<Channel, string>> barList = new List<Tuple<Channel, string>>();
            foreach (DataGridViewRow row in dataGridViewBarcode.Rows)
            {
                string strBarcode = string.Empty;
                if (row.Cells[colBarcode.Name].Value != null)
                {
                    strBarcode = row.Cells[colBarcode.Name].Value.ToString().Trim();
                }
                if ((bool)row.Cells[colBarcodeCheck.Name].Value)
                {
                    barList.Add(new Tuple<Channel, string>(((StepEdit.StepChl)row.Cells[colBarcodeChl.Name].Value).Chl, strBarcode));
                }
            }

            // A BarcodeLength of 0 turns the length check off. Empty barcodes are skipped here and
            // left to the empty-barcode check below.
            if (_sysConfig.sysSet.BarcodeLength != 0)
            {
                List<Tuple<Channel, string>> barLengthErrList = barList.Where(table => !string.IsNullOrWhiteSpace(table.Item2) && table.Item2.Length != _sysConfig.sysSet.BarcodeLength).ToList();
                if (barLengthErrList.Count > 0)
                {
                    string strErr = string.Empty;
                    // Builds a comma list of DevID-UnitIDDisplay-ChlIDDisplay labels naming at
                    // most the first 33 channels and the last one, with ",..." between them. With
                    // 40 channels, indices 0 to 32 are written, 33 to 37 are skipped, index 38
                    // adds ",..." and index 39 is written last. With 34 or fewer channels, every
                    // one is written.
                    for (int i = 0; i < barLengthErrList.Count; i++)
                    {
                        if (i > 32 && i != barLengthErrList.Count - 1)
                        {
                            if (i == barLengthErrList.Count - 2)
                            {
                                strErr += ",...";
                            }
                            continue;
                        }
                        Tuple<Channel, string> b = barLengthErrList[i];
                        if (!string.IsNullOrWhiteSpace(strErr))
                        {
                            strErr += ",";
                        }
                        strErr += string.Format("{0}-{1}-{2}", b.Item1.DevID, b.Item1.UnitIDDisplay, b.Item1.ChlIDDisplay);

                    }
                    strErr = Resource.Resource.chl + ":" + strErr + "," + Resource.Resource.barcodeLengthErr;
                    MessageBox.Show(strErr, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Switches the left dock bar to the barcode manager, when that item is
                    // present, so the user can correct the barcodes.
                    if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                    {
                        barLeft.SelectedDockContainerItem = dockContainerItemBarcodeManager;
                    }
                    return false;
                }
            }
            // NoBarcodeWhenStart decides what an empty barcode on a checked channel does. noTip
            // skips the check, forbitStart refuses, and queryStart asks with OK/Cancel. Any other
            // value lists the channels but shows nothing and passes.
            SystemSet.TipType ty = _sysConfig.sysSet.NoBarcodeWhenStart;
            if (ty != SystemSet.TipType.noTip)
            {
                //检查是否所有通道都有条码
                List<Channel> chlWithoutBar = new List<Channel>();
                foreach (DataGridViewRow row in dataGridViewBarcode.Rows)
                {
                    if ((bool)row.Cells[colBarcodeCheck.Name].Value)
                    {
                        StepEdit.StepChl sc = row.Cells[colBarcodeChl.Name].Value as StepEdit.StepChl;
                        if (sc != null)
                        {
                            if ((bool)row.Cells[colBarcodeCheck.Name].Value && string.IsNullOrWhiteSpace(row.Cells[colBarcode.Name].Value as string))
                            {
                                chlWithoutBar.Add(sc.Chl);
                            }
                        }
                    }
                }
                if (chlWithoutBar.Count > 0)
                {
                    string strErr = string.Empty;
                    for (int i = 0; i < chlWithoutBar.Count; i++)
                    {
                        // Uses the same first-33-plus-last shortening as the length message above.
                        if (i > 32 && i != chlWithoutBar.Count - 1)
                        {
                            if (i == chlWithoutBar.Count - 2)
                            {
                                strErr += ",...";
                            }
                            continue;
                        }
                        Channel temp = chlWithoutBar[i];
                        if (!string.IsNullOrWhiteSpace(strErr))
                        {
                            strErr += ",";
                        }
                        strErr += string.Format("{0}-{1}-{2}", temp.DevID, temp.UnitIDDisplay, temp.ChlIDDisplay);
                    }
                    if (ty == SystemSet.TipType.forbitStart)
                    {
                        strErr = Resource.Resource.chl + ":" + strErr + "," + Resource.Resource.barcodeEmptyForbitStart;
                        MessageBox.Show(strErr, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                        {
                            barLeft.SelectedDockContainerItem = dockContainerItemBarcodeManager;
                        }
                        return false;
                    }
                    else if (ty == SystemSet.TipType.queryStart)
                    {
                        strErr = Resource.Resource.chl + ":" + strErr + "," + Resource.Resource.barcodeEmptyQueryStart;
                        if (MessageBox.Show(strErr, Resource.Resource.ask, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                            {
                                barLeft.SelectedDockContainerItem = dockContainerItemBarcodeManager;
                            }
                            return false;
                        }
                    }
                }
            }
            // Looks up each non-empty barcode in the history on the channel's own server IP
            // through MySql.IsBarcodeExistInHistory, one lookup per channel.
            if (_sysConfig.sysSet.CheckHisBarcodeRepeate)
            {
                //检查历史数据
                List<Channel> chlInHis = new List<Channel>();
                foreach (var pair in barList)
                {
                    if (!string.IsNullOrWhiteSpace(pair.Item2) &&
                        MySql.IsBarcodeExistInHistory(pair.Item1.SvrIP, pair.Item2))
                    {
                        chlInHis.Add(pair.Item1);
                    }
                }
                if (chlInHis.Count > 0)
                {
                    string strErr = Resource.Resource.chl + ":";
                    for (int i = 0; i < chlInHis.Count; i++)
                    {
                        if (i > 32 && i != chlInHis.Count - 1)
                        {
                            if (i == chlInHis.Count - 2)
                            {
                                strErr += ",...";
                            }
                            continue;
                        }
                        Channel temp = chlInHis[i];
                        // The separator test uses i != 0 because strErr already starts with the
                        // channel label.
                        if (i != 0)
                        {
                            strErr += ",";
                        }
                        strErr += string.Format("{0}-{1}-{2}", temp.DevID, temp.UnitIDDisplay, temp.ChlIDDisplay);
                    }
                    strErr = strErr + "," + Resource.Resource.HisBarcodeRepeated + ",";
                    // forbitStart refuses outright. Any other RepeatWhenHisBarcode value asks, and
                    // OK lets the start go on.
                    if (_sysConfig.sysSet.RepeatWhenHisBarcode == SystemSet.TipType.forbitStart)
                    {
                        strErr += Resource.Resource.forbitStartt;
                        MessageBox.Show(strErr);
                        return false;
                    }
                    else
                    {
                        strErr += Resource.Resource.makeSureToStart;
                        if (MessageBox.Show(strErr, Resource.Resource.ask, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                            {
                                barLeft.SelectedDockContainerItem = dockContainerItemBarcodeManager;
                            }
                            return false;
                        }

                    }
                }
            }
            return true;

        }
        /// <summary>
        /// 检查防护报警设置
        /// </summary>
        /// <returns></returns>
        bool CheckPrtChl(List<Channel> listChl)
        {
            // As in CheckBarcode, only build-test windows are checked.
            if (_wndType != StepEdit.type.BuildTest)
            {
                return true;
            }
            // Triggers when any channel in the list has one of three work types: AlarmCheck,
            // ProtectCheckCheck or TestSpecialCheck.
            if (listChl.Where(table => table.WorkTypee == WorkType.type.AlarmCheck
                || table.WorkTypee == WorkType.type.ProtectCheckCheck
                || table.WorkTypee == WorkType.type.TestSpecialCheck).Count() > 0)
            {
                // StartIfProtected picks the reaction. A value other than forbitStart or
                // queryStart lets the start go on.
                if (_sysConfig.sysSet.StartIfProtected == SystemSet.TipType.forbitStart)
                {
                    MessageBox.Show(Resource.Resource.prtForbitStart, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (_sysConfig.sysSet.StartIfProtected == SystemSet.TipType.queryStart)
                {
                    if (MessageBox.Show(Resource.Resource.prtQueryStart, Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        != DialogResult.Yes)
                    {
                        return false;
                    }
                    // Even after Yes, start mode noextracmd still refuses, with the same error
                    // message as forbitStart.
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.noextracmd)
                    {
                        MessageBox.Show(Resource.Resource.prtForbitStart, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion
        #region ----   卡控界面事件  ----
        /// <summary>
        /// 忽略错误事件
        /// </summary>
        /// <param name="e"></param>
        void _stepErrWnd_OnIgnore(StepErrWnd.IgnoreEventArgs e)
        {
            // The window's IsStartTest flag routes the ignore back to the flow that raised the
            // check. A test start continues in StartAfterCheck; otherwise the save continues in
            // SaveStepAfterCheck, using the _isSaveAs value from the last SaveStep.
            if (e.Wnd.IsStartTest)
            {
                StartAfterCheck();
                return;
            }
            SaveStepAfterCheck();
        }
        /// <summary>
        /// 双击错误信息事件
        /// </summary>
        /// <param name="e"></param>
        void _stepErrWnd_CellDoubleClick(StepErrWnd.StepErrEventArgs e)
        {
            try
            {
                // Messages without a step ID have nothing to jump to.
                if (string.IsNullOrWhiteSpace(e.StepID))
                {
                    return;
                }
                // Only the part before the first '-' is used as the step number; for example,
                // "12-3" selects step 12. CutoffIndex is passed separately, and a non-numeric
                // first part is ignored.
                string[] StepPoint = e.StepID.Split('-');
                int step = 0;
                if (int.TryParse(StepPoint[0], out step))
                {
                    _stepWnd.SetCurrSelectStepID(step, e.CutoffIndex);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion
        #region ----   工步操作  ------
        /// <summary>
        /// 新工步
        /// </summary>
        public void NewStep()
        {
            // Step reset mode does not allow replacing the step file, and LoadStep refuses in the
            // same way.
            if (_wndType == StepEdit.type.stepReset)
            {
                MessageBox.Show(Resource.Resource.stepResetModeNoChangeFile, Resource.Resource.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //让整个dataGridView失去焦点，同时丢损当前焦点控件，把值保存到DataGridView中
            _stepWnd.dataGridViewLoseFouse();

            // Offers to save pending edits first. A failed or cancelled save aborts the new step,
            // so the current edits stay on screen.
            if (!CheckStepSave())
            {
                return;
            }
            // Clearing the path means the next save opens the file dialog.
            StepFilePath = string.Empty;
            StepFileName = string.Empty;
            RefreshTitle();
            Step9 step = new Step9();
            // SetStep fills every box from the empty Step9, and SetDefaultValue then fills only
            // the boxes that are still blank.
            SetStep(step);
            SetDefaultValue();

        }
        /// <summary>
        /// 设置默认值
        /// </summary>
        void SetDefaultValue()
        {
            // Only the record time and the main voltage and current limits get defaults from
            // sysSet. Each is converted to display units by SetValue, and a box that already has
            // text is never overwritten.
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
        /// 加载步次文件
        /// </summary>
        public void LoadStep()
        {
            if (_wndType == StepEdit.type.stepReset)
            {
                MessageBox.Show(Resource.Resource.stepResetModeNoChangeFile, Resource.Resource.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //让整个dataGridView失去焦点，同时丢损当前焦点控件，把值保存到DataGridView中
            _stepWnd.dataGridViewLoseFouse();

            if (!CheckStepSave())
            {
                return;
            }
            OpenFileDialog of = new OpenFileDialog();
            // Uses the same BTS.ini key as SaveStepAfterCheck, so load and save share the
            // last-used directory.
            string strDefaultDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "StepEditDir", "", 1024);
            if (!string.IsNullOrWhiteSpace(strDefaultDir) && Directory.Exists(strDefaultDir))
            {
                of.InitialDirectory = strDefaultDir;
            }
            of.Filter = "*.xmlx,*.njob,*.xml|*.xmlx;*.njob;*.xml";
            if (of.ShowDialog() == DialogResult.OK)
            {
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "StepEditDir", Path.GetDirectoryName(of.FileName));
                Step9 sl = null;
                string ext = Path.GetExtension(of.FileName).ToLower();
                // Handles three formats. An .njob file is read by NjobFile and converted into a
                // Step9, and an .xmlx file is read by XmlStep9. Anything else, which the filter
                // limits to .xml, is parsed as plain XML.
                if (ext == ".njob")
                {
                    NjobFile njob = new NjobFile();
                    njob.LoadStep(of.FileName);
                    sl = new Step9();
                    sl.ChangeFromNjob(njob, false);
                }
                else if (ext == ".xmlx")
                {
                    XmlStep9 xs = new XmlStep9();
                    sl = xs.LoadStep(of.FileName);
                }
                else
                {
                    // The whole file is read into memory and parsed. Malformed XML is logged and
                    // reported, and the current step stays on screen.
                    string strXml = File.ReadAllText(of.FileName);
                    XmlDocument doc = new XmlDocument();
                    try
                    {
                        doc.LoadXml(strXml);
                    }
                    catch (XmlException ex)
                    {
                        LogFile.LogErr(ex.ToString());
                        MessageBox.Show(Resource.Resource.loadStepFileFailed + ":" + XmlStep.ErrCode);
                        return;
                    }
                    StepParamItem item = new StepParamItem();
                    // The XML is mirrored into a StepParamItem tree only to test its shape: the
                    // document must have a root element named root with a Version child. Any other
                    // shape leaves sl null and ends in the failure message below.
                    SplitValus(doc, item);
                    StepParamItem node = FirstChlNode(item, "root");
                    if (node != null && FirstChlNode(node, "Version") != null)
                    {
                        sl = new Step9();
                        // When the shape matches, the XmlDocument itself, not the tree, is handed
                        // to XmlStep9Renlerio to fill the new step.
                        XmlStep9Renlerio xs = new XmlStep9Renlerio(doc);
                        xs.loadXmlStep(sl);
                    }
                }
                // A null here covers an .xmlx that XmlStep9 could not read and an .xml with the
                // wrong shape.
                if (sl == null)
                {
                    MessageBox.Show(Resource.Resource.loadStepFileFailed + ":" + XmlStep.ErrCode);
                    return;
                }
                // The path is set to the opened file whatever its format. Because
                // SaveStepAfterCheck only overwrites .xmlx files, saving a loaded .njob or .xml
                // asks for a new file.
                StepFilePath = of.FileName;
                SetStep(sl);
                RefreshTitle();
            }
        }
        /// <summary>
        /// 分割值
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="item">XML参数</param>
        void SplitValus(XmlNode node, StepParamItem item)
        {
            // Recursively copies a node into item. Attributes go to DicValues, and each child node
            // goes to DicItems keyed by its Name.
            if (node.Attributes != null)
            {
                foreach (XmlAttribute item2 in node.Attributes)
                {
                    item.DicValues[item2.Name] = item2.Value;
                }
            }
            if (node.ChildNodes != null)
            {
                // Children that share a name overwrite each other, so only the last same-named
                // sibling survives. Text and comment nodes are stored under names such as #text.
                foreach (XmlNode item3 in node.ChildNodes)
                {
                    item.DicItems[item3.Name] = new StepParamItem();
                    SplitValus(item3, item.DicItems[item3.Name]);
                }
            }
        }
        /// <summary>
        /// 获取节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="strChl"></param>
        /// <returns></returns>
        StepParamItem FirstChlNode(StepParamItem node, string strChl)
        {
            // Looks only at direct children and returns null when the name is missing.
            if (node.DicItems.ContainsKey(strChl))
            {
                return node.DicItems[strChl];
            }
            return null;
        }
        /// <summary>
        /// 设置步次
        /// </summary>
        public void SetStep(Step9 step)
        {
            // A null step is ignored and the form is left unchanged.
            if (step == null)
            {
                return;
            }
            // _isLoading is raised for the whole fill and restored to its earlier value rather
            // than cleared. A SetStep inside another load therefore keeps the flag set.
            bool loading = _isLoading;
            _isLoading = true;

            numericUpDownStartStepID.Value = step.StartStepID;
            // In step reset mode, the start step comes from the current channel's StepID,
            // overriding the value in the file.
            if (_wndType == StepEdit.type.stepReset && CurrChl != null)
            {
                numericUpDownStartStepID.Value = CurrChl.StepID;
            }
            txtBatteryType.Text = step.BatteryStyle;
            txtSN.Text = step.SN;
            txtTestName.Text = step.TestName;
            txtCreator.Text = step.Creator;
            // Battery mass is converted from the Base unit index with its own arguments, instead
            // of through SetValue.
            txtBatteryMass.Text = SystemUnit.ToDisplayValueStr(step.BatteryMass, Unit.UnitIndex.Base, 1000, true, 0);
            txtMultCap.Text = SetValue(step.NominalCapacity, Unit.type.Cap);
            txtLimitVolt.Text = SetValue(step.VoltLimit, Unit.type.Volt);

            //主保护和记录
            txtRecordMainTime.Text = SetValue(step.GlobalPrt.RecordTime, Unit.type.Time);
            txtRecordMainVolt.Text = SetValue(step.GlobalPrt.RecordVolt, Unit.type.Volt);
            txtRecordMainCurr.Text = SetValue(step.GlobalPrt.RecordCurr, Unit.type.Curr);
            txtPrtMainVoltL.Text = SetValue(step.GlobalPrt.PrtVoltL, Unit.type.Volt);
            txtPrtMainVoltH.Text = SetValue(step.GlobalPrt.PrtVoltH, Unit.type.Volt);
            txtPrtMainCurrL.Text = SetValue(step.GlobalPrt.PrtCurrL, Unit.type.Curr);
            txtPrtMainCurrH.Text = SetValue(step.GlobalPrt.PrtCurrH, Unit.type.Curr);
            txtPrtMainCapH.Text = SetValue(step.GlobalPrt.PrtCapH, Unit.type.Cap);
            txtPrtMainEngH.Text = SetValue(step.GlobalPrt.PrtEngH, Unit.type.Energy);
            txtPrtTempL.Text = SetValue(step.GlobalPrt.PrtTempL, Unit.type.Temp);
            txtPrtTempH.Text = SetValue(step.GlobalPrt.PrtTempH, Unit.type.Temp);
            txtPrtSingleVoltL.Text = SetValue(step.GlobalPrt.PrtSingleVoltL, Unit.type.Volt);
            txtPrtSingleVoltH.Text = SetValue(step.GlobalPrt.PrtSingleVoltH, Unit.type.Volt);

            #region ------  步次  --------
            // The form takes the step's own variable dictionary, not a copy, so later edits in the
            // variable windows change the object the step holds.
            _dicVarTypeItem = step.DicVarTypeItem;
            _stepWnd.ResetExtraOperationCombBox(_dicVarTypeItem);
            // The grid is filled before the rate-mode checkbox, which reads RateType back from
            // _stepWnd.
            _stepWnd.SetStep(step.ListStep);
            checkBoxRateMode.Checked = Step.IsRateModee(_stepWnd.RateType);
            //起点
            _rt = step.Rt;
            //终点
            _df = step.Df;
            //变量管理界面
            _varManager.SetVar(_dicVarTypeItem);
            //起始条件变量重新赋值
            _rtWnd.SetVar(_dicVarTypeItem, _rt);
            // _rt and _df were assigned from the step just above, so the start and end condition
            // windows receive the loaded values.
            _dfWnd.SetVar(_dicVarTypeItem, _df);
            // Removing the handler before adding it keeps exactly one subscription, however many
            // times SetStep runs.
            _varManager.ModifyCustomVarEvent -= _stepWnd.colExtraOperation_ModifyCustomVarEvent;
            _varManager.ModifyCustomVarEvent += _stepWnd.colExtraOperation_ModifyCustomVarEvent;
            _stepWnd.DicVarTypeItem = _dicVarTypeItem;
            #endregion
            _isLoading = loading;
        }
        /// <summary>
        /// 设置数值
        /// </summary>
        /// <param name="str"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        string SetValue(string str, Unit.type t)
        {
            // Converts a stored base-unit string to display text for unit type t through the
            // system unit settings. GetValue does the opposite.
            return _sysConfig.SysUnit.ToDisplayValueStr(str, t, 0.0001f, true, 0);
        }
        #endregion
    }
}
