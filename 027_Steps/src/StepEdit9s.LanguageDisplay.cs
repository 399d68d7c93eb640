/*
 * Localizes the step edit form's captions and unit labels, and decides which side dock tabs appear
 * for the current window type. It also handles closing, the step list context menu, the start
 * button and edits in the barcode grid. RefreshLanguage first calls RefreshTitle and RefreshUnit,
 * then sets every caption from the resource class, then lets the four embedded windows relocalize.
 * RemoveDockItem reads _wndType and the system hide list, and also fills the barcode grid with one
 * row per selected channel. Step edits fetch the list through GetStep, change it and hand it back
 * through SetStep. The _isStepChanged and _stepWnd.IsStepChanged flags drive the asterisk in the
 * title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Regedit;
using NWControl;
using System.Collections.Concurrent;
using System.Data.Common;
using System.Linq.Expressions;
using System.Xml.Linq;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace Steps
{
    public partial class StepEdit9s : Form
    {

        #region 多语言
        /// <summary>
        /// Reapplies every user-visible caption, tooltip and column header from the resource
        /// strings, so it can run again after the language changes. Each caption is read from the
        /// resource at call time rather than being cached.
        /// </summary>
        public void RefreshLanguage()
        {
            // The title and unit labels come first because they depend on the window type and unit
            // settings, not only on the resource strings.
            RefreshTitle();
            RefreshUnit();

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
            lblBatteryType.Text = Common.Resource.Resource.batteryType;
            lblSN.Text = Common.Resource.Resource.batterySn;
            lblTestName.Text = Common.Resource.Resource.testName;
            lblCreator.Text = Common.Resource.Resource.creator;

            checkBoxBackup.Text = Common.Resource.Resource.autoBackup;

            lblBatteryMass.Text = Common.Resource.Resource.batteryMas;
            lblCapMult.Text = Common.Resource.Resource.capMult;
            lblLimitVolt.Text = Common.Resource.Resource.limitVolt;
            lblStartStepID.Text = Common.Resource.Resource.startStep;
            checkBoxRateMode.Text = Common.Resource.Resource.rateMode;
            btnSelChl.Text = Common.Resource.Resource.selectChl;
            btnStart.Text = Common.Resource.Resource.start;

            //global print and record
            panelDockContainerPrt.Text = Common.Resource.Resource.globalPrtAndRecord;
            // The chained assignment gives the dock tab the same string as both its tooltip and
            // its caption.
            dockContainerItemPrt.Tooltip = dockContainerItemPrt.Text = Common.Resource.Resource.globalPrtAndRecord;
            barRight.Text = Common.Resource.Resource.globalPrtAndRecord;
            lblRecordMainType.Text = Common.Resource.Resource.record;
            lblRecordMainTimeType.Text = Common.Resource.Resource.timeInterval;
            lblRecordMainVoltType.Text = Common.Resource.Resource.voltInterval;
            lblRecordMainCurrType.Text = Common.Resource.Resource.currInterval;

            lblPrtMainType.Text = Common.Resource.Resource.protectCondition;
            lblPrtMainVoltLType.Text = Common.Resource.Resource.VoltL;
            lblPrtMainVoltHType.Text = Common.Resource.Resource.VoltH;
            lblPrtMainCurrLType.Text = Common.Resource.Resource.currL;
            lblPrtMainCurrHType.Text = Common.Resource.Resource.currH;
            lblPrtMainCapHType.Text = Common.Resource.Resource.capH;
            lblPrtMainEngHType.Text = Common.Resource.Resource.engH;
            lblPrtTempLType.Text = Common.Resource.Resource.tempL;
            lblPrtTempHType.Text = Common.Resource.Resource.tempH;
            lblPrtSingleVoltLType.Text = Common.Resource.Resource.singleVoltL;
            lblPrtSingleVoltHType.Text = Common.Resource.Resource.singleVoltH;

            //step
            panelDockContainerStepManager.Text = Common.Resource.Resource.stepManager;
            dockContainerItemStepManager.Tooltip = dockContainerItemStepManager.Text = Common.Resource.Resource.stepManager;
            btnStepSelectRoot.Tooltip = Common.Resource.Resource.selectRootPath;
            btnStepFolderAdd.Tooltip = Common.Resource.Resource.add;
            btnStepFolderDelete.Tooltip = Common.Resource.Resource.delete;
            btnStepFolderSet.Tooltip = Common.Resource.Resource.set;
            lblStepList.Text = Common.Resource.Resource.stepFileList;
            barLeft.Text = Common.Resource.Resource.stepManager;

            //barcode
            panelDockContainerBarcodeManager.Text = Common.Resource.Resource.barcodeManager;
            dockContainerItemBarcodeManager.Tooltip = dockContainerItemBarcodeManager.Text = Common.Resource.Resource.barcodeManager;


            //backup
            dockContainerItemBackup.Tooltip = dockContainerItemBackup.Text = Common.Resource.Resource.backupSet;

            lblAppleName.Text = Common.Resource.Resource.fileName;
            colBarcodeCheck.HeaderText = Common.Resource.Resource.select;
            colBarcodeChl.HeaderText = Common.Resource.Resource.chl;
            colBdmsBarcode.HeaderText = Common.Resource.Resource.bdmsBarcode;
            colBarcode.HeaderText = Common.Resource.Resource.barcode;

            // In the PrivalioArgon start mode the remark column holds the test name, so its header
            // follows that meaning instead of the generic remark text.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PrivalioArgon)
            {
                colRemark.HeaderText = Common.Resource.Resource.testName;
            }
            else
            {
                colRemark.HeaderText = Common.Resource.Resource.remark;
            }

            //smbus
            labDirSMBUS.Text = Common.Resource.Resource.directory;
            labFileNameSMBUS.Text = Common.Resource.Resource.fileName;
            colChipName.HeaderText = Common.Resource.Resource.ChipName;
            colRegisterName.HeaderText = Common.Resource.Resource.RegisterName;
            // The header gets a fixed "(Hex)" suffix that is not localized, telling the user the
            // address column is entered in hexadecimal.
            colRegisterAdrress.HeaderText = Common.Resource.Resource.RegisterAdrress + "(Hex)";
            colBitName.HeaderText = Common.Resource.Resource.BitName;
            colBitComment.HeaderText = Common.Resource.Resource.BitComment;
            btnEditSMBUS.Text = Common.Resource.Resource.smbusEdit;

            //dbc
            colDbcType.HeaderText = Common.Resource.Resource.type;
            colInterfaceId.HeaderText = Common.Resource.Resource.Interface;
            colPath.HeaderText = Common.Resource.Resource.directory;
            colMsgName.HeaderText = Common.Resource.Resource.message;
            colSigName.HeaderText = Common.Resource.Resource.signal;
            colSigComment.HeaderText = Common.Resource.Resource.comment;
            btnDBCdetails.Text = Common.Resource.Resource.dbcEdit;


            //var 
            dockContainerItemVar.Tooltip = dockContainerItemVar.Text = Common.Resource.Resource.varManager;
            panelDockContainerVar.Text = Common.Resource.Resource.varManager;
            //rt
            dockContainerItemRT.Tooltip = dockContainerItemRT.Text = Common.Resource.Resource.displaySetting;
            panelDockContainerRT.Text = Common.Resource.Resource.displaySetting;

            //record
            dockContainerItemDF.Tooltip = dockContainerItemDF.Text = Common.Resource.Resource.recordSetting;
            panelDockContainerDF.Text = Common.Resource.Resource.recordSetting;

            MenuItemSelect.Text = Common.Resource.Resource.select;
            MenuItemCancel.Text = Common.Resource.Resource.cancel;
            MenuItemDisplayAllChl.Text = Common.Resource.Resource.dispalyAllChl;
            MenuItemImport.Text = Common.Resource.Resource.import;
            MenuItemExport.Text = Common.Resource.Resource.export;
            MenuScanAutoBarcode.Text = Common.Resource.Resource.ManualEntryText4;
            MenuItemBarcodeCopy.Text = Common.Resource.Resource.copy;
            MenuItemBarcodePaste.Text = Common.Resource.Resource.paste;
            MenuItemBarcodeDel.Text = Common.Resource.Resource.delete;

            // Each embedded window localizes its own controls; this form only triggers them, after
            // its own captions are set.
            _stepWnd.RefreshLanguage();
            _varManager.RefreshLanguage();
            _rtWnd.RefreshLanguage();
            _dfWnd.RefreshLanguage();

        }

        // 全局单位更改
        private void RefreshUnit()
        {
            lblMultCapUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.cap);
            lblLimitVoltUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.volt);

            lblRecordMainTime.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.time);
            lblRecordMainVolt.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.volt);
            lblRecordMainCurr.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.curr);

            lblPrtMainVoltLUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.volt);
            lblPrtMainVoltHUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.volt);
            lblPrtMainCurrLUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.curr);
            lblPrtMainCurrHUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.curr);
            lblPrtMainCapHUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.cap);
            lblPrtMainEngHUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.eng);
            lblPrtTempLUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.temp);
            lblPrtTempHUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.temp);
            lblPrtSingleVoltLUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.volt);
            lblPrtSingleVoltHUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.volt);
        }
        #endregion
        #region 界面显示设置
        /// <summary>
        /// Embeds the backup form inside its dock panel and fills it.
        /// </summary>
        private void InitBackupWnd()
        {
            // A Form must have TopLevel set to false before WinForms lets it be added to another
            // control's Controls collection; adding it as a top-level form throws.
            _backup.TopLevel = false;

            panelDockContainerBackup.Controls.Add(_backup);
            _backup.Dock = DockStyle.Fill;
            _backup.Show();
        }

        /// <summary>
        /// Decides which tabs stay on the left dock bar from the hide list and _wndType, sets up
        /// the backup checkbox and backup form, and fills the barcode grid. Every add or remove is
        /// guarded by a Contains check, so calling it again does not duplicate or fail on the bar
        /// items.
        /// </summary>
        private void RemoveDockItem()
        {
            // back up
            if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.backup))
            {
                if (barLeft.Items.Contains(dockContainerItemBackup))
                {
                    barLeft.Items.Remove(dockContainerItemBackup);
                }
            }
            else if (_wndType != StepEdit.type.BuildTest)
            {
                if (!barLeft.Items.Contains(dockContainerItemBackup))
                {
                    barLeft.Items.Add(dockContainerItemBackup);
                }
            }
            // This block runs after the one above and can remove the tab again for these window
            // types or an auto-line start mode. The checkbox is hidden only when the tab was still
            // present at this point.
            if (_wndType == StepEdit.type.BuildTest || _wndType == StepEdit.type.StartAll || _wndType == StepEdit.type.stepReset || _wndType == StepEdit.type.SubStep || SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                if (barLeft.Items.Contains(dockContainerItemBackup))
                {
                    barLeft.Items.Remove(dockContainerItemBackup);
                    checkBoxBackup.Visible = false;
                }
            }
            else
            {
                // Outside those modes the checkbox starts from the stored _isSetBackup state and
                // is editable only when EnableBackup allows it.
                checkBoxBackup.Checked = _isSetBackup;
                checkBoxBackup.Enabled = EnableBackup;

                // When export auto-backup is configured, the choice is forced on and locked,
                // overriding both values set just above.
                if (_sysConfig.sysSet.ExportAutoBackup)
                {
                    checkBoxBackup.Checked = true;
                    checkBoxBackup.Enabled = false;
                }
                _backup.IsStartTest = true;
                _backup.Set(_backupParam);
                _backup.EnableEdit = EnableBackup;
                _backup.SetEnableExcel(true);
            }

            // Sub-step and step reset windows edit an existing step, so the step manager tab is
            // taken away in those modes.
            if (_wndType == StepEdit.type.SubStep || _wndType == StepEdit.type.stepReset)
            {
                if (barLeft.Items.Contains(dockContainerItemStepManager))
                {
                    barLeft.Items.Remove(dockContainerItemStepManager);
                }
            }

            //barcode
            if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.barcode))
            {
                if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                {
                    barLeft.Items.Remove(dockContainerItemBarcodeManager);
                }
            }
            else if (_wndType != StepEdit.type.BuildTest)
            {
                if (!barLeft.Items.Contains(dockContainerItemBarcodeManager))
                {
                    barLeft.Items.Add(dockContainerItemBarcodeManager);
                }
            }
            // The barcode rows are built only when _wndType is the enum's default value; in every
            // other window type the barcode tab is removed.
            if (_wndType != default(StepEdit.type) || _wndType == StepEdit.type.BuildTest)
            {
                if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                {
                    barLeft.Items.Remove(dockContainerItemBarcodeManager);
                }
            }
            else
            {
                if (_sysConfig.sysSet.BarcodeLength == 0)
                {
                    colBarcode.MaxInputLength = BTS9.PackBarcode.MaxBarcodeLength;
                    colBarcode.ChDoubleLen = true;
                }
                else
                {
                    colBarcode.MaxInputLength = BTS9.PackBarcode.MaxBarcodeLength;
                    colBarcode.ChDoubleLen = true;
                }

                // Adds one row per selected channel to the grid. Rows[i] is the row just added
                // only if the grid starts empty, so this relies on RemoveDockItem filling a fresh
                // grid. Every row starts checked.
                for (int i = 0; i < ListSelChl.Count; i++)
                {
                    dataGridViewBarcode.Rows.Add();
                    DataGridViewRow row = dataGridViewBarcode.Rows[i];
                    row.Cells[colBarcodeCheck.Name].Value = true;
                    // The channel is wrapped with its position in the full channel list, so a
                    // channel that is the third of ListChl carries index 2 even if it is the first
                    // selected.
                    StepEdit.StepChl stepChl = new StepEdit.StepChl(ListSelChl[i], ListChl.IndexOf(ListSelChl[i]));
                    stepChl.DevType = Common.DevType.type.PackTest;
                    if (SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
                    {
                        stepChl.ShowIndex = true;
                    }

                    row.Cells[colBarcodeChl.Name].Value = stepChl;
                    row.Cells[colBarcodeChl.Name].ToolTipText = stepChl.ToolTip();
                    // The stored barcode is trimmed before display, matching the trim that
                    // validation and write-back apply later.
                    row.Cells[colBarcode.Name].Value = ListSelChl[i].Barcode.Trim();
                    row.Cells[colRemark.Name].Value = ListSelChl[i].StartRemark;
                    row.Cells[colBdmsBarcode.Name].Value = ListSelChl[i].BdmsBarcode;
                }
            }

            // Looks for any tab left visible on the left bar after the removals above.
            bool flag = false;
            for (int i = 0; i < barLeft.Items.Count; i++)
            {
                if (barLeft.Items[i].Visible)
                {
                    flag = true;
                    break;
                }
            }

            // With no visible tab, the left dock site is detached from the bar, narrowed to 10
            // pixels and disabled, so an empty side panel takes up almost no space.
            if (flag == false)
            {
                barLeft.CanAutoHide = false;
                barLeftDockSite.Controls.Remove(barLeft);
                barLeftDockSite.Size = new Size(10, barLeftDockSite.Size.Height);
                barLeftDockSite.Margin = new Padding(3, 0, 0, 0);
                barLeftDockSite.Enabled = false;
            }

        }
        #endregion
        #region 生命周期

        /// <summary>
        /// Blocks closing while the step is not saved; otherwise it stores the dock layout. Any
        /// exception is logged and the close goes ahead.
        /// </summary>
        public void StepEdit9s_FormClosing(object sender, FormClosingEventArgs e)
        {
            //step
            try
            {
                // A false result from CheckStepSave cancels the close, and the layout is then not
                // written.
                if (!CheckStepSave())
                {
                    e.Cancel = true;
                    LogFile.LogErr(Common.Resource.Resource.notSaveStepFile);
                    return;
                }
                // Clearing the current cell ends any active barcode cell edit before the form goes
                // away.
                dataGridViewBarcode.CurrentCell = null;

                //window
                BTSAuto.Write("AutoHideStepEditManager9", barLeft.AutoHide ? "1" : "0");
                BTSAuto.Write("StepEditLeftSelectIndex9", barLeft.SelectedDockTab.ToString());
                BTSAuto.Write("AutoHideStepEditPrt9", barRight.AutoHide ? "1" : "0");
                BTSAuto.Write("StepEditRightSelectIndex9", barRight.SelectedDockTab.ToString());

                BTSAuto.WriteSize("StepLeftSize9", barLeftDockSite.Size);
                BTSAuto.WriteSize("StepRightSize9", barRightDockSite.Size);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 释放datagridview焦点



        /// <summary>
        /// Clicks on the form's background move focus off the grids.
        /// </summary>
        private void StepEdit_MouseClick(object sender, EventArgs e)
        {
            ReleaseFocus(sender);
        }

        /// <summary>
        /// Focuses the clicked control when it is one, then asks both this form's step grid and the
        /// embedded step window's grid to drop focus. Any failure is only logged.
        /// </summary>
        private void ReleaseFocus(object sender)
        {
            try
            {
                Control c = sender as Control;
                if (c != null)
                {
                    c.Focus();
                }

                dataGridViewStepLoseFouse();
                _stepWnd.dataGridViewLoseFouse();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        #endregion




        #endregion


        /// <summary>
        /// Builds the window caption from the window type, then appends the step file and a change
        /// marker. It also stores the result in TitleStr and raises OnRefreshTitle so listeners can
        /// mirror it.
        /// </summary>
        private void RefreshTitle()
        {
            string title = string.Empty;
            if (_wndType == StepEdit.type.BuildTest)
            {
                // Only the build test title carries the product version. When the start mode is
                // not Normal, that mode's text is appended after it.
                title = string.Format("{0} {1}({2})(R3)", Common.Resource.Resource.buildTest, this.ProductVersion.ToString(), "2024.07.11");
                if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.Normal)
                {
                    title += string.Format(" {0}", SystemSet.Text(_sysConfig.sysSet.StartModee));
                }
            }
            else if (_wndType == StepEdit.type.stepCopy)
            {
                title = Common.Resource.Resource.ChlCopy;
            }
            else if (_wndType == StepEdit.type.stepReset)
            {
                title = Common.Resource.Resource.resetStep;
            }
            else if (_wndType == StepEdit.type.StartAll)
            {
                title = Common.Resource.Resource.allStart;
            }
            else if (_wndType == StepEdit.type.SubStep)
            {
                title = Common.Resource.Resource.SubStep;
            }
            else
            {
                title = Common.Resource.Resource.startTest;
            }

            // Either change flag adds "*", and then only the path is used. For example, with title
            // "T" and an empty StepFilePath the caption is "T *".
            if (_isStepChanged || _stepWnd.IsStepChanged)
            {
                this.Text = title + " " + StepFilePath + "*";
            }
            else
            {
                // With no pending change, the full path is preferred, then the bare file name, and
                // finally the title alone.
                if (!string.IsNullOrWhiteSpace(StepFilePath))
                {
                    this.Text = title + " " + StepFilePath;
                }
                else if (!string.IsNullOrWhiteSpace(StepFileName))
                {
                    this.Text = title + " " + StepFileName;
                }
                else
                {
                    this.Text = title;
                }
            }

            TitleStr = this.Text;

            if (OnRefreshTitle != null)
            {
                OnRefreshTitle(this, new EventArgs());
            }
        }
        #region 操作说明

        #region Step文件夹管理初始化
        /// <summary>
        /// Selecting something else in the step list panel drops the current file name, so the
        /// title falls back to the path or the bare title.
        /// </summary>
        private void StepListPanelNormal_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                StepFileName = string.Empty;
                RefreshTitle();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// These click, key and selection handlers only forward their sender and arguments to the
        /// matching On... methods, which hold the actual behavior.
        /// </summary>
        private void btnStepFolderDelete_Click(object sender, EventArgs e)
        {
            OnBtnStepFolderDelete_Click(sender, e);
        }

        private void btnStepFolderAdd_Click(object sender, EventArgs e)
        {
            OnBtnStepFolderAdd_Click(sender, e);
        }

        private void btnStepSelectRoot_Click(object sender, EventArgs e)
        {
            OnBtnStepSelectRoot_Click(sender, e);
        }

        private void btnStepFolderSet_Click(object sender, EventArgs e)
        {
            OnBtnStepFolderSet_Click(sender, e);
        }

        private void comboBoxStepFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnComboBoxStepFolder_SelectedIndexChanged(sender, e);
        }

        private void dataGridViewStep_SelectionChanged(object sender, EventArgs e)
        {
            OnDataGridViewStep_SelectionChanged(sender, e);
        }

        private void dataGridViewStep_MouseClick(object sender, MouseEventArgs e)
        {
            OnDataGridViewStep_MouseClick(sender, e);
        }

        private void dataGridViewStep_KeyDown(object sender, KeyEventArgs e)
        {
            OnDataGridViewStep_KeyDown(sender, e);
        }

        private void MenuItemDeleteStep_Click(object sender, EventArgs e)
        {
            OnMenuItemDeleteStep_Click(sender, e);
        }

        private void MenuItemModifyStepName_Click(object sender, EventArgs e)
        {
            OnMenuItemModifyStepName_Click(sender, e);
        }

        private void MenuItemCopyStep_Click(object sender, EventArgs e)
        {
            OnMenuItemCopyStep_Click(sender, e);
        }

        private void MenuItemPaseStep_Click(object sender, EventArgs e)
        {
            OnMenuItemPaseStep_Click(sender, e);
        }

        private void MenuItemOpenDir_Click(object sender, EventArgs e)
        {
            OnMenuItemOpenDir_Click(sender, e);
        }

        /// <summary>
        /// Text typed into a bound box marks the step as changed. While _isLoading is set, fields
        /// filled from code do not raise the flag.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                _isStepChanged = true;
            }
        }

        /// <summary>
        /// Applies a step list context menu action to a copy of the step obtained from GetStep,
        /// then pushes it back with SetStep. Any action that changes the list sets
        /// _stepWnd.IsStepChanged. The sender must be a StepListWnd, since it also holds the copy
        /// buffer and the row selection.
        /// </summary>
        private void StepListPanelNormal_MenuItemClicked(object sender, MenuItemClickEventArgs e)
        {
            try
            {
                StepListWnd w = sender as StepListWnd;
                if (w == null)
                {
                    return;
                }

                Common.Step9 step = GetStep();
                // Clear is handled before the empty selection check because it needs no selected
                // rows.
                if (e.t == MenuItemClickEventArgs.type.clear)
                {
                    step.ListStep.Clear();
                    SetStep(step);
                    _stepWnd.IsStepChanged = true;
                    return;
                }

                if (e.ListStepIndex.Count <= 0)
                {
                    return;
                }

                // Adds one step at the first selected index while the list is below the PackTest
                // maximum. If that index is before the last step, the step there is cloned and
                // inserted in front of it. With five steps and index 4, a new StepEnd item is
                // inserted at index 4 instead.
                if (e.t == MenuItemClickEventArgs.type.add)
                {
                    int index = e.ListStepIndex[0];


                    if (step.ListStep.Count < Common.Step.MaxStepCount(Common.DevType.type.PackTest))
                    {
                        if (index < step.ListStep.Count - 1)
                        {
                            StepItem9 stepNew = step.ListStep[index].Clone();
                            step.ListStep.Insert(index, stepNew);
                        }
                        else
                        {
                            step.ListStep.Insert(index, new StepItem9(StepType.type.StepEnd));
                        }


                        SetStep(step);
                        // The selection is refreshed with the original indices after SetStep
                        // rebuilds the rows.
                        w.AddSelectedRow(e.ListStepIndex);
                        _stepWnd.IsStepChanged = true;
                    }
                }
                else if (e.t == MenuItemClickEventArgs.type.delete)
                {
                    // Gathers the selected step objects first, in reverse selection order, then
                    // removes them by reference. Removing by index inside the loop would shift the
                    // positions of the later selections.
                    List<StepItem9> listStepItem = new List<StepItem9>();
                    for (int i = e.ListStepIndex.Count - 1; i >= 0; i--)
                    {
                        listStepItem.Add(step.ListStep[e.ListStepIndex[i]]);
                    }



                    foreach (StepItem9 d in listStepItem)
                    {
                        step.ListStep.Remove(d);
                    }

                    SetStep(step);
                    _stepWnd.IsStepChanged = true;
                }
                else if (e.t == MenuItemClickEventArgs.type.copy)
                {
                    // Copy stores the step objects themselves in the list window's buffer; Clone
                    // is called only when they are inserted.
                    List<StepItem9> listCopyStepData = new List<StepItem9>();
                    foreach (int index in e.ListStepIndex)
                    {
                        listCopyStepData.Add(step.ListStep[index]);
                    }

                    w.SetCopyStepData(listCopyStepData);

                }
                else if (e.t == MenuItemClickEventArgs.type.pause)
                {
                    // The buffered steps are inserted right after the last selected index. An
                    // empty buffer does nothing.
                    int index = e.ListStepIndex[e.ListStepIndex.Count - 1];
                    List<StepItem9> listCopyStepData = w.GetCopyStepData();
                    if (listCopyStepData.Count <= 0)
                    {
                        return;
                    }

                    int copyNum = listCopyStepData.Count;
                    // When pasting would pass the maximum and the user agrees, only the number
                    // that fits is inserted. For example, with a maximum of 10, eight steps and
                    // five copied, copyNum becomes 2, so the first two go in at index + 1 and
                    // index + 2. If the list is already full, copyNum is 0 and the method returns.
                    if (listCopyStepData.Count + step.ListStep.Count > Common.Step.MaxStepCount(Common.DevType.type.PackTest))
                    {
                        if (MessageBox.Show(String.Format(Common.Resource.Resource1.stepTooMuch, Common.Step.MaxStepCount(Common.DevType.type.PackTest))
                            , Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }

                        copyNum = Common.Step.MaxStepCount(Common.DevType.type.PackTest) - step.ListStep.Count;
                    }

                    if (copyNum <= 0)
                    {
                        return;
                    }

                    for (int i = 0; i < copyNum; i++)
                    {
                        // Each insert takes a fresh Clone of the buffered item, so pasting the
                        // same buffer twice does not put one object in two places.
                        step.ListStep.Insert(index + 1 + i, listCopyStepData[i].Clone());
                    }

                    SetStep(step);
                    w.AddSelectedRow(e.ListStepIndex);
                    _stepWnd.IsStepChanged = true;

                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs the start checks in order, and any failure returns with the form open. The order
        /// is: the OnAllpyStart hook, then the barcodes, the protect settings for the channels, the
        /// step itself, and finally the backup path when backup is set.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (!OnAllpyStart())
                {
                    return;
                }

                // The step is read once here, and all later checks and the start event work on
                // this _startStep.
                _startStep = GetStep();
                _isSaveAs = false;

                if (!CheckBarcode()) return;

                if (!CheckPrtChl(_listChl))
                {
                    return;
                }

                if (!CheckStep(_startStep, false)) return;

                // With backup chosen, the current backup settings are attached to the step, so the
                // path check below runs only when some backup parameter is present.
                if (IsSetBackup)
                {
                    _startStep.BackupParam = BackupParam.Clone(true);
                }

                if (_startStep.BackupParam != null)
                {
                    if (!CheckBackupPath(_startStep.BackupParam))
                    {
                        return;
                    }
                }


                // Both change flags are cleared before start is raised, so RefreshTitle no longer
                // shows the asterisk for the started step.
                _stepWnd.IsStepChanged = false;
                _isStepChanged = false;
                StartAfterCheck();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Raises OnStartClick once every check has passed. Listeners read the prepared _startStep
        /// and channel data through this form.
        /// </summary>
        private void StartAfterCheck()
        {
            if (OnStartClick != null)
            {
                OnStartClick(this, new EventArgs());
            }
        }
        /// <summary>
        /// 针对每一行进行校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBarcode_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Validation is skipped while loading, for header rows and for read-only cells.
                if (_isLoading)
                {
                    return;
                }

                if (e.RowIndex < 0)
                {
                    return;
                }

                if (dataGridViewBarcode.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                {
                    return;
                }

                if (e.ColumnIndex == colBarcode.Index)
                {
                    // A non-empty barcode is compared, after trimming, against the stored value of
                    // every other row. For example, " ABC" typed in row 2 is rejected when row 0
                    // holds "ABC ". Empty barcodes are never compared, so several rows may stay
                    // blank.
                    string barcode = e.FormattedValue.ToString().Trim();
                    if (!String.IsNullOrWhiteSpace(barcode))
                    {
                        for (int j = 0; j < dataGridViewBarcode.RowCount; j++)
                        {
                            DataGridViewRow dr = dataGridViewBarcode.Rows[j];
                            if (dr.Cells[colBarcode.Name].Value != null && j != e.RowIndex)
                            {
                                if (barcode == dr.Cells[colBarcode.Name].Value.ToString().Trim())
                                {
                                    ShowTip(Common.Resource.Resource.barcodeExist);
                                    // Cancelling keeps the user in the cell until the duplicate is
                                    // changed.
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Copies an edited row back into the channel object held in its channel cell, then calls
        /// SaveNewBarcode. Rows whose channel cell does not hold a StepChl are ignored.
        /// </summary>
        private void dataGridViewBarcode_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isLoading) return;
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                StepEdit.StepChl stepChl = dataGridViewBarcode.Rows[e.RowIndex].Cells[colBarcodeChl.Name].Value as StepEdit.StepChl;
                if (stepChl == null) return;
                DataGridViewRow row = dataGridViewBarcode.Rows[e.RowIndex];

                // The barcode is written back only when automatic barcode saving is not turned
                // off; a null cell becomes an empty string.
                if (!_sysConfig.sysSet.SaveBarcodeUnAuto)
                {
                    if (row.Cells[colBarcode.Name].Value == null)
                    {
                        stepChl.Chl.Barcode = string.Empty;
                    }
                    else
                    {
                        stepChl.Chl.Barcode = row.Cells[colBarcode.Name].Value.ToString().Trim();
                    }
                }

                // Both the remark and the BDMS barcode are controlled by the single-remark
                // setting, and each is trimmed, with null stored as empty.
                if (!_sysConfig.sysSet.SaveSingleRemarkUnAuto)
                {
                    if (row.Cells[colRemark.Name].Value == null)
                    {
                        stepChl.Chl.StartRemark = string.Empty;
                    }
                    else
                    {
                        stepChl.Chl.StartRemark = row.Cells[colRemark.Name].Value.ToString().Trim();
                    }

                    if (row.Cells[colBdmsBarcode.Name].Value == null)
                    {
                        stepChl.Chl.BdmsBarcode = string.Empty;
                    }
                    else
                    {
                        stepChl.Chl.BdmsBarcode = row.Cells[colBdmsBarcode.Name].Value.ToString().Trim();
                    }
                }

                // This call runs after every handled cell change, whether or not either setting
                // allowed a write-back above.
                SaveNewBarcode();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #endregion
    }
}
