/*
 * Backs the external device adapter configuration window with its file and lifecycle handling:
 * localized captions, loading and closing the form, creating, opening and saving adapter
 * configuration files, and the helper tool windows. Load builds an adapter model in _allPlc, hosts
 * an AdapterPlcWnd editor over it, and restores the dock layout saved on the previous close. New,
 * Open and Save replace or write _allPlc and then move the file-list grid's selection to match
 * _filePath. _isChanged, checked through CheckSave, is what decides whether closing the form or
 * starting a new file first offers to save. Separate view mode, set by _isViewChlInfo, skips the
 * file manager and layout persistence and instead shows an existing adapter, read-only when
 * _enableEdit is false.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    //ExternalDevAdapterConfiguration,外部设备转接器设置
    public partial class ExternalAdapterWnd : CommonCtrl.FormEx
    {
        /// <summary>
        /// Copies every user-visible caption, header and tooltip from the shared resource strings,
        /// so the window shows the current language whenever this runs.
        /// </summary>
        void RefreshLanguage()
        {
            // Dock tab captions and tooltips use the same resource string, so a hidden tab shows
            // the same name when hovered.
            lblTitle.Text = Common.Resource.Resource.AdapterConfig;

            dockContainerItemFileManager.Text = Common.Resource.Resource.FileManager;
            dockContainerItemFileManager.Tooltip = Common.Resource.Resource.FileManager;
            dockContainerItemGlobalFunCmdRead.Text = Common.Resource.Resource.ReadFun;
            dockContainerItemGlobalFunCmdRead.Tooltip = Common.Resource.Resource.ReadFun;
            dockContainerItemGlobalFunCmdWrite.Text = Common.Resource.Resource.WriteFun;
            dockContainerItemGlobalFunCmdWrite.Tooltip = Common.Resource.Resource.WriteFun;
            dockContainerItemDataExport.Text = Common.Resource.Resource.exportData;
            dockContainerItemDataExport.Tooltip = Common.Resource.Resource.exportData;
            dockContainerItemAssociationProtects.Text = Common.Resource.Resource.ExtAssociationPrt;
            dockContainerItemAssociationProtects.Tooltip = Common.Resource.Resource.ExtAssociationPrt;
            dockContainerItemUpload.Text = Common.Resource.Resource.UploadDevStatus;
            dockContainerItemUpload.Tooltip = Common.Resource.Resource.UploadDevStatus;

            //panel file
            MenuItemNew.Text = Common.Resource.Resource.New;
            // The menu items and the toolbar buttons below share one resource string per action,
            // so the menu and toolbar always read the same.
            MenuItemOpen.Text = Common.Resource.Resource.Open;
            MenuItemSave.Text = Common.Resource.Resource.save;
            MenuItemSaveAs.Text = Common.Resource.Resource.saveAss;
            MenuItemEscapeCharacter.Text = Common.Resource.Resource.EscapeCharList;
            MenuItemDataConvertTool.Text = Common.Resource.Resource.DataConvertTool;
            MenuItemCheckTool.Text = Common.Resource.Resource.CheckTool;

            btnNew.Tooltip = Common.Resource.Resource.New;
            btnOpen.Tooltip = Common.Resource.Resource.Open;
            btnSave.Tooltip = Common.Resource.Resource.save;
            btnSaveAs.Tooltip = Common.Resource.Resource.saveAss;

            btnNew.Text = Common.Resource.Resource.New;
            btnOpen.Text = Common.Resource.Resource.Open;
            btnSave.Text = Common.Resource.Resource.save;
            btnSaveAs.Text = Common.Resource.Resource.saveAss;

            // The left bar caption starts as the file manager name; ResetDockItem and
            // barLeft_TabIndexChanged later replace it with the selected tab's text.
            barLeft.Text = Common.Resource.Resource.FileManager;
            colFile.HeaderText = Common.Resource.Resource.FileList;
            MenuItemDeleteFile.Text = Common.Resource.Resource.delete;
            MenuItemModifyFileName.Text = Common.Resource.Resource.renameFileName;
            MenuItemOpenDir.Text = Common.Resource.Resource.openFileDir;
            MenuItemCopyFile.Text = Common.Resource.Resource.copy;
            MenuItemPaseFile.Text = Common.Resource.Resource.paste;

            //panel read fun
            panelDockContainerGlobalFunCmdRead.Text = Common.Resource.Resource.ReadFun;
            // The read, write and export grids share the unit and floor column captions, so
            // renaming one of those resources changes all three grids.
            colFunReadFunName.HeaderText = Common.Resource.Resource.FunName;
            colFunReadUnit.HeaderText = Common.Resource.Resource.unit;
            colFunReadCollectionLevelIndex.HeaderText = Common.Resource.Resource.floorID;
            colFunReadCollectionName.HeaderText = Common.Resource.Resource.Name;
            btnGlobalFunCmdRead.Text = Common.Resource.Resource.ReadFunSet;

            //panel write fun
            panelDockContainerGlobalFunCmdWrite.Text = Common.Resource.Resource.WriteFun;
            colFunWriteFunName.HeaderText = Common.Resource.Resource.FunName;
            colFunWriteUnit.HeaderText = Common.Resource.Resource.unit;
            colFunWriteCollectionLevelIndex.HeaderText = Common.Resource.Resource.floorID;
            colFunWriteCollectionName.HeaderText = Common.Resource.Resource.Name;
            btnGlobalFunCmdWrite.Text = Common.Resource.Resource.WriteFunSet;

            //panel export data
            panelDockContainerDataExport.Text = Common.Resource.Resource.exportData;
            colDataExportName.HeaderText = Common.Resource.Resource.VariableName;
            colDataExportStatLayer.HeaderText = Common.Resource.Resource.StatLayer;
            colDataExportUnit.HeaderText = Common.Resource.Resource.unit;
            colDataExportSignalLevel.HeaderText = Common.Resource.Resource.floorID;
            colDataExportSignalName.HeaderText = Common.Resource.Resource.Name;
            btnDataExportStatVarSet.Text = Common.Resource.Resource.StatVarSet;

            //panel upload
            panelDockContainerUpload.Text = Common.Resource.Resource.UploadDevStatus;

            // The PLC column header is a fixed literal rather than a resource, so it does not
            // change with the language.
            colPlcIndex.HeaderText = "PLC";
            colLevelNum.HeaderText = Common.Resource.Resource.floorID;
            colExtDevType.HeaderText = Common.Resource.Resource.devType;
            colRunStatus.HeaderText = Common.Resource.Resource.RunStatus;
            colRunCode.HeaderText = Common.Resource.Resource.RunErrCode;

            //panel association
            panelDockContainerAssociationProtects.Text = Common.Resource.Resource.ExtAssociationPrt;
            colProtectsPlc.HeaderText = "PLC";
            colProtectsLevel.HeaderText = Common.Resource.Resource.floorID;
            colProtectsTypes.HeaderText = Common.Resource.Resource.EnableType;
            colProtectsExtraAction.HeaderText = Common.Resource.Resource.ExtraOperation;
            colProtectsContinue.HeaderText = Common.Resource.Resource.ContinueFoolProofing;
            // The association-protect grid and the main grid each have their own context menu,
            // built from the same set of resource strings.
            ProtectsMenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            ProtectsMenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            ProtectsMenuItemDelete.Text = Common.Resource.Resource.delete;
            ProtectsMenuItemCopy.Text = Common.Resource.Resource.copy;
            ProtectsMenuItemPaste.Text = Common.Resource.Resource.paste;
            ProtectsMenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            ProtectsMenuItemClear.Text = Common.Resource.Resource.Clear;

            MenuItemInsertDown.Text = Common.Resource.Resource.InsertDown;
            MenuItemInsertUp.Text = Common.Resource.Resource.InsertUp;
            MenuItemDelete.Text = Common.Resource.Resource.delete;
            MenuItemCopy.Text = Common.Resource.Resource.copy;
            MenuItemPaste.Text = Common.Resource.Resource.paste;
            MenuItemNextLine.Text = Common.Resource.Resource.PasteNextLine;
            MenuItemClear.Text = Common.Resource.Resource.Clear;

            //tab page 1
            lblProtoType.Text = Common.Resource.Resource.ProtoType;
            lblPort.Text = Common.Resource.Resource.Port;
            lblDevAddr.Text = Common.Resource.Resource.ExtDevAddr;
            // Time fields get their unit appended to the localized text, for example "(ms)" for
            // intervals and timeouts and "(s)" for offline and normal-time lengths.
            lblFrameCommInterval.Text = Common.Resource.Resource.FrameCommInterval + "(ms)";
            lblCommTimeout.Text = Common.Resource.Resource.RevTimeOut + "(ms)";
            lblRepeactReadNum.Text = Common.Resource.Resource.RevTimeOutCount;
            lblPlcRemark.Text = Common.Resource.Resource.remark;
            lblErrJudge.Text = Common.Resource.Resource.CommExceptionJudgmentLogic;
            lblLogicType.Text = Common.Resource.Resource.LogicTypes;
            lblErrMax.Text = Common.Resource.Resource.CommErrMax;
            lblStopComTime.Text = Common.Resource.Resource.PauseCommTime + "(ms)";
            lblStopComErrMax.Text = Common.Resource.Resource.PauseCommErrNumMax;
            lblContinueErrCnt.Text = Common.Resource.Resource.ContinueErrCnt;
            lblOfflineTime.Text = Common.Resource.Resource.OfflineTime + "(s)";
            lblNormalTimeLen.Text = Common.Resource.Resource.NormalTimeLen + "(s)";
            lblOfflineCntInNormalTime.Text = Common.Resource.Resource.OfflineCntInNormalTime;

            btnFolderDelete.Tooltip = Common.Resource.Resource.delete;
            btnFolderAdd.Tooltip = Common.Resource.Resource.add;
            btnSelectRoot.Tooltip = Common.Resource.Resource.selectRootPath;
            btnFolderSet.Tooltip = Common.Resource.Resource.set;

            lblSelectDev.Text = Common.Resource.Resource.selectDev;
            btnOK.Text = Common.Resource.Resource.sentSetting;

            lblLevSyncTimeout.Text = Common.Resource.Resource.SynchronizeTimeout + "(s)";
        }

        /// <summary>
        /// Runs once when the form is shown; ordering matters because the editor, dock layout and
        /// file manager each depend on the step before.
        /// </summary>
        private void ExternalAdapterWnd_Load(object sender, EventArgs e)
        {
            try
            {
                // Editing mode always starts from an empty adapter model; view mode keeps the
                // _allPlc handed in before the form loaded.
                if (!_isViewChlInfo)
                {
                    _allPlc = new Common.AdapterInfo();
                }

                // Moves bar1 out of the form's own control collection and into the title panel at
                // a fixed offset, so the toolbar sits inside the title area.
                Controls.Remove(bar1);
                bar1.Location = new System.Drawing.Point(3, 20);
                PanleTitle.Controls.Add(bar1);

                Init();

                // The embedded editor works on the same _allPlc object, so its edits reach this
                // form's model through that shared reference and the subscribed events.
                _wnd = new AdapterPlcWnd(_allPlc);
                _wnd.PlcChangedEvent += new Action<PlcNodeEx>(AdapterPlcWnd_PlcChangedEvent);
                _wnd.ValueChangedEvent += ValueChanged;
                _wnd.ElementChangedEvent += ElementValueChanged;

                _wnd.DeleteElementEvent += AdapterPlcWnd_DeleteElementEvent;

                // TopLevel must be false before the editor form can be added as a child control of
                // panel1; it is then filled into the panel.
                _wnd.TopLevel = false;
                _wnd.EnableEdit = _enableEdit;
                panel1.Controls.Add(_wnd);
                _wnd.Show();
                _wnd.Dock = DockStyle.Fill;
                // The file manager tab is removed before the saved layout is restored, because
                // ResetDockItem checks the saved tab index against barLeft.Items.Count.
                RemoveDockItem();
                ResetDockItem();

                if (!_isViewChlInfo)
                {
                    // Only editing mode fills the file list and pushes values to the controls;
                    // with no PLC selected yet, the base PLC panel stays disabled until
                    // AdapterPlcWnd_PlcChangedEvent supplies a node.
                    InitFileManager(true);

                    SetValueToControl();

                    if (_currPlcNode == null)
                    {
                        SetControlEnable(panelPlcBase, false);
                    }
                }
                else
                {
                    // In read-only view mode every editable panel and grid is disabled, and the
                    // device selector and send button are hidden in both view cases.
                    if (_enableEdit == false)
                    {
                        SetControlEnable(panelPlcBase, _enableEdit);
                        SetControlEnable(panelBottom, _enableEdit);
                        SetDataGridViewEnabled(_enableEdit);
                    }
                    lblSelectDev.Visible = false;
                    comboBoxSelectDev.Visible = false;
                    btnOK.Visible = false;

                    SetAdapterInfo();
                }
                // Clearing _isLoading last marks the end of initialization; an exception before
                // this point leaves it set and is only logged.
                _isLoading = false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Closing is cancelled when CheckSave reports that the user asked to save and the save did
        /// not succeed, for example because validation errors were found or the save dialog was
        /// cancelled.
        /// </summary>
        private void ExternalAdapterWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!CheckSave())
                {
                    e.Cancel = true;
                    Common.LogFile.LogErr("外部设备转换器配置文件未保存!");
                    return;
                }

                // Window size, dock auto-hide flags, the selected left tab and dock site sizes are
                // persisted only in editing mode; ResetDockItem reads the same keys back on the
                // next load.
                if (!_isViewChlInfo)
                {
                    Common.BTSAuto.WriteSize("ExternalAdapterEditSize", Size);
                    // Booleans are stored as "1" or "0", matching ResetDockItem, which treats any
                    // value other than 0 as true.
                    Common.BTSAuto.Write("ExternalAdapterEditLeftAutoHide", (barLeft.AutoHide ? 1 : 0).ToString());
                    Common.BTSAuto.Write("ExternalAdapterLeftSelectIndex", barLeft.SelectedDockTab.ToString());
                    Common.BTSAuto.Write("ExternalAdapterEditRightAutoHide", (barRight.AutoHide ? 1 : 0).ToString());
                    Common.BTSAuto.WriteSize("ExternalAdapterEditLeftSize", barLeftDockSite.Size);
                    Common.BTSAuto.WriteSize("ExternalAdapterEditRightSize", barRightDockSite.Size);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Detaches from the embedded editor's events and closes every auxiliary window this form
        /// opened, so none of them outlive it.
        /// </summary>
        private void ExternalAdapterWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (_wnd != null)
                {
                    // A freshly created delegate still removes the earlier subscription, because
                    // delegates compare equal when they point to the same method on the same
                    // target.
                    _wnd.PlcChangedEvent -= new Action<PlcNodeEx>(AdapterPlcWnd_PlcChangedEvent);
                    _wnd.ValueChangedEvent -= ValueChanged;
                    _wnd.ElementChangedEvent -= ElementValueChanged;
                    _wnd.DeleteElementEvent -= AdapterPlcWnd_DeleteElementEvent;
                }

                // The validation error window is closed only while it still exists; a disposed
                // instance is skipped.
                if (_adapterErrWnd != null && _adapterErrWnd.IsDisposed == false)
                {
                    _adapterErrWnd.Close();
                }

                // Data conversion and check tool windows can be opened several times, so each list
                // entry is closed and both lists are emptied afterwards.
                foreach (AdapterDataConvertTool tool in _listDataConvertTool)
                {
                    if (tool != null)
                    {
                        tool.Close();
                    }
                }
                _listDataConvertTool.Clear();

                foreach (AdapterCheckTool tool in _listCheckTool)
                {
                    if (tool != null)
                    {
                        tool.Close();
                    }
                }
                _listCheckTool.Clear();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Called by the embedded editor when its selected PLC changes; a null node means no PLC is
        /// selected.
        /// </summary>
        public void AdapterPlcWnd_PlcChangedEvent(PlcNodeEx currNode)
        {
            try
            {
                // Pulls the editor's pending values into the model first, so the previous PLC's
                // edits are kept before the panel switches to the new node.
                _wnd.GetValue();

                // _isLoading is raised while the panel is refilled and then restored to its prior
                // value rather than cleared, so a change arriving during Load does not end the
                // loading phase early.
                bool tempFlag = _isLoading;
                _isLoading = true;

                if (currNode == null)
                {
                    _currPlcNode = null;
                    // Without a node the base PLC panel is always disabled; with one it follows
                    // _enableEdit, so read-only view mode stays read-only.
                    SetControlEnable(panelPlcBase, false);
                }
                else
                {
                    _currPlcNode = currNode;
                    SetControlEnable(panelPlcBase, _enableEdit);
                }

                // Both the right bar caption and the base values are refreshed from _currPlcNode,
                // which must be assigned before these two calls.
                RefreshBarRightText();
                SetPlcBaseValue();

                _isLoading = tempFlag;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only view mode drops the file manager tab, because opening and switching files does not
        /// apply to an adapter shown from elsewhere.
        /// </summary>
        private void RemoveDockItem()
        {
            if ((_isViewChlInfo) && barLeft.Items.Contains(dockContainerItemFileManager))
            {
                barLeft.Items.Remove(dockContainerItemFileManager);
            }
        }

        /// <summary>
        /// Restores the dock state written by ExternalAdapterWnd_FormClosing; missing keys fall
        /// back to tab 0, auto-hidden bars and no stored size.
        /// </summary>
        private void ResetDockItem()
        {
            try
            {
                int index = Common.BTSAuto.ReadInt("ExternalAdapterLeftSelectIndex", "0");
                // Left-bar settings apply only when the bar has at least one tab, which matters in
                // view mode after the file manager tab was removed.
                if (index >= 0 && barLeft.Items.Count > 0)
                {
                    bool autoHideLeftDock = (Common.BTSAuto.ReadInt("ExternalAdapterEditLeftAutoHide", "1") == 0) ? false : true;
                    barLeft.AutoHide = autoHideLeftDock;
                    Size dockSizeLeft = Common.BTSAuto.ReadSize("ExternalAdapterEditLeftSize", "");
                    // A stored size is applied only to a docked (not auto-hidden) bar with a
                    // positive width; if the dock site still ends up zero wide, it gets a default
                    // of 242 by 521.
                    if ((autoHideLeftDock == false) && !dockSizeLeft.IsEmpty)
                    {
                        if (dockSizeLeft.Width > 0)
                        {
                            barLeftDockSite.Size = dockSizeLeft;
                        }

                        Size size = new Size(242, 521);
                        if (barLeftDockSite.Size.Width == 0)
                        {
                            barLeftDockSite.Size = size;
                        }
                    }

                    // An out-of-range stored index, such as 3 when only 2 tabs remain, leaves the
                    // current selection and resets the stored index to "0" for the next load.
                    if (index < barLeft.Items.Count)
                    {
                        barLeft.SelectedDockTab = index;
                    }
                    else
                    {
                        Common.BTSAuto.Write("ExternalAdapterLeftSelectIndex", "0");
                    }

                    barLeft.Text = barLeft.SelectedDockContainerItem.Text;

                }

                // The right bar is always restored whether or not the left bar had tabs, and it
                // always opens on its first tab.
                bool autoHideRightDock = (Common.BTSAuto.ReadInt("ExternalAdapterEditRightAutoHide", "1") == 0) ? false : true;
                barRight.AutoHide = autoHideRightDock;
                Size dockSizeRight = Common.BTSAuto.ReadSize("ExternalAdapterEditRightSize", "");
                if ((autoHideRightDock == false) && !dockSizeRight.IsEmpty)
                {
                    barRightDockSite.Size = dockSizeRight;
                }

                barRight.SelectedDockTab = 0;
                // The right caption is set only when a selected item exists; the left bar's
                // equivalent line assumes one exists.
                if (barRight.SelectedDockContainerItem != null)
                {
                    barRight.Text = barRight.SelectedDockContainerItem.Text;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #region-----------------菜单---------------------
        /// <summary>
        /// Opens the settings menu just below the settings picture box, using its left X and its
        /// client-area bottom as the offset within this form.
        /// </summary>
        protected override void OnSetClick(object sender, EventArgs e)
        {
            MenuStripSet.Show(this, new Point(PictureBox_Set.Location.X,
                                                    PictureBox_Set.ClientRectangle.Bottom));
            base.OnSetClick(sender, e);
        }
        #endregion

        /// <summary>
        /// Starts an empty configuration after the unsaved-changes check; a declined or failed save
        /// leaves the current file open.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckSave())
                {
                    return;
                }

                // Clearing _filePath makes the next plain Save ask for a location, and clearing
                // the grid selection shows that no listed file is open.
                _filePath = string.Empty;
                dataGridViewFile.ClearSelection();
                dataGridViewFile.CurrentCell = null;
                RefreshTitle();

                _allPlc = new Common.AdapterInfo();
                SetAdapterInfo();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Lets the user pick a configuration file, loads it into a new model, and, if it lies in
        /// the folder shown in the file manager, selects it in the file list.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                // The last used directory is remembered in BTS.ini under DefaultDir/AdapterInfo
                // and is used only when it still exists.
                string path = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "AdapterInfo", "", 1024);
                if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
                {
                    fileDialog.InitialDirectory = path;
                }

                fileDialog.Filter = "*.xml|*.xml";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file's directory is stored back as the new default before
                    // loading, so it is remembered even when the load fails.
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "AdapterInfo", Path.GetDirectoryName(fileDialog.FileName));

                    // Files ending in .json (any letter case) are read with Json.NET as
                    // AllPlcConfig and converted; every other file goes through the XML loader.
                    if (Path.GetExtension(fileDialog.FileName).ToLower().Equals(".json"))
                    {
                        Common.ExternalAdapter.AllPlcConfig allPlcConfig = Newtonsoft.Json.JsonConvert.DeserializeObject<Common.ExternalAdapter.AllPlcConfig>(File.ReadAllText(fileDialog.FileName));
                        if (allPlcConfig != null)
                        {
                            Common.AdapterInfo info = new Common.AdapterInfo();
                            // The converted model replaces _allPlc only when OtherConvertThis
                            // succeeds; otherwise the load-failed message is shown and the current
                            // model stays.
                            if (info.OtherConvertThis(allPlcConfig))
                            {
                                _filePath = fileDialog.FileName;
                                _allPlc = info;
                                SetAdapterInfo();
                                RefreshTitle();
                            }
                            else
                            {
                                MessageBox.Show(Common.Resource.Resource.loadFailed);
                            }
                        }
                        else
                        {
                            MessageBox.Show(Common.Resource.Resource.loadFailed);
                        }
                    }
                    else
                    {
                        // A null result from the XML loader counts as a load failure, and
                        // _filePath and _allPlc remain as they were.
                        Common.AdapterInfo readInfo = Common.XmlAdapter.LoadFile(fileDialog.FileName);
                        if (readInfo == null)
                        {
                            MessageBox.Show(Common.Resource.Resource.loadFailed);
                        }
                        else
                        {
                            _filePath = fileDialog.FileName;
                            _allPlc = readInfo;
                            SetAdapterInfo();
                            RefreshTitle();
                        }
                    }

                    // Matching compares the file's directory with root plus "\\" plus folder; for
                    // example root C:\cfg and folder A match only files directly inside C:\cfg\A.
                    string dir = Path.GetDirectoryName(_filePath);
                    string filefolder = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text;
                    if (dir == filefolder)
                    {
                        string fileName = Path.GetFileName(_filePath);
                        // The grid row index is taken as the file's position in _listFile, so the
                        // grid rows must stay in the same order as that list.
                        int index = _listFile.IndexOf(fileName);
                        if (index != -1)
                        {
                            dataGridViewFile.CurrentCell = dataGridViewFile.Rows[index].Cells[colFile.Name];
                        }
                    }
                    else
                    {
                        dataGridViewFile.CurrentCell = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Load exceptions are both logged and shown to the user with the exception
                // message.
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            OnSave(false);
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            OnSave(true);
        }

        /// <summary>
        /// Returns false only when there are unsaved changes, the user chooses Yes, and the save
        /// fails; answering No discards the changes and returns true.
        /// </summary>
        private bool CheckSave()
        {
            if (_isChanged)
            {
                if (MessageBox.Show(Common.Resource.Resource.AdapterInfoFileChangeIsSave, Common.Resource.Resource.ask,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    return OnSave(false);
                }
            }
            else
            {
                // With nothing unsaved, any open validation error window is closed because its
                // errors no longer apply.
                if (_adapterErrWnd != null && _adapterErrWnd.IsDisposed == false)
                {
                    _adapterErrWnd.Close();
                }
                
            }

            return true;
        }

        /// <summary>
        /// Collects the UI into the model, validates it, chooses the target path and writes the XML
        /// file; returns true only when the file was written.
        /// </summary>
        private bool OnSave(bool bSaveAs)
        {
            try
            {
                // GetAdapterInfo must run first, so that validation and saving see the values
                // currently shown in the controls.
                GetAdapterInfo();

                List<Common.AdapterErr> errLst = new List<Common.AdapterErr>();
                // CheckingParam returning true means the check itself ran; errors found are
                // returned in errLst, and any entry at all blocks the save.
                if (_allPlc.CheckingParam(errLst))
                {
                    if (errLst.Count > 0)
                    {
                        bool isNew = false;
                        // The error window is reused while it is alive and recreated after
                        // disposal; isNew tells ShowErr which of the two happened.
                        if (_adapterErrWnd == null || _adapterErrWnd.IsDisposed)
                        {
                            _adapterErrWnd = new AdapterErrWnd();
                            isNew = true;
                        }

                        _adapterErrWnd.ShowErr(errLst, this, isNew);
                        // btnOK is re-enabled whenever the save stops at validation, in both the
                        // error-list path and the check-failure path.
                        btnOK.Enabled = true;
                        return false;
                    }
                    
                    if (_adapterErrWnd != null && _adapterErrWnd.IsDisposed == false)
                    {
                        _adapterErrWnd.Close();
                    }
                }
                else
                {
                    // If the check itself fails, a single generic message is shown in the same
                    // error window and the save is abandoned.
                    errLst.Add(new Common.AdapterErr(Common.Resource.Resource.CheckParamException));
                    bool isNew = false;
                    if (_adapterErrWnd == null || _adapterErrWnd.IsDisposed)
                    {
                        _adapterErrWnd = new AdapterErrWnd();
                        isNew = true;
                    }

                    _adapterErrWnd.ShowErr(errLst, this, isNew);
                    btnOK.Enabled = true;
                    return false;
                }

                string filepath = _filePath;
                string defFilefolder = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text;
                bool isExtern = false;
                // A file opened from .json is never overwritten in place: the isExtern flag forces
                // the save dialog so the data is written out as XML under a chosen name.
                if (!string.IsNullOrWhiteSpace(filepath) && Path.GetExtension(filepath).ToLower().Equals(".json"))
                {
                    isExtern = true;
                }

                // The dialog appears for Save As, for a file never saved, or for a .json source;
                // otherwise the current _filePath is reused silently.
                if ((bSaveAs || string.IsNullOrWhiteSpace(filepath)) || isExtern)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    string path = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "AdapterInfo", "", 1024);
                    // The dialog starts in the remembered directory, or, if that is missing, in
                    // the folder shown in the file manager when it exists.
                    if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
                    {
                        saveFileDialog.InitialDirectory = path;
                    }
                    else
                    {
                        if (Directory.Exists(defFilefolder))
                        {
                            saveFileDialog.InitialDirectory = defFilefolder;
                        }
                    }

                    saveFileDialog.Filter = "*.xml|*.xml";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "AdapterInfo", Path.GetDirectoryName(saveFileDialog.FileName));
                        filepath = saveFileDialog.FileName;
                    }
                    else
                    {
                        // Cancelling the dialog returns false, which also makes CheckSave report
                        // failure and stops a pending close or New.
                        return false;
                    }
                }

                // Each save stamps the model with a new GUID, so two saves of the same data carry
                // different identifiers.
                _allPlc.GUID = Guid.NewGuid().ToString();
                _allPlc.GetElement();
                // The version string written into the file is built from the product version plus
                // fixed text.
                string version = string.Format("BTS Client {0}({1})(R3)", ProductVersion.ToString(), "2024.07.11");
                Common.XmlAdapter.SaveFile(_allPlc, filepath, version, CommonCtrl.FormStyle.SkinMac);
                // _filePath and _isChanged are updated only after SaveFile returns; an exception
                // thrown while writing skips them and returns false.
                _filePath = filepath;
                _isChanged = false;

                RefreshTitle();

                // After saving into the displayed folder, the file is selected if already listed
                // (except on Save As), or appended to _listFile and the grid row count grown to
                // match before selecting the new last row.
                if (Path.GetDirectoryName(filepath) == defFilefolder)
                {
                    string fileName = Path.GetFileName(filepath);
                    int index = _listFile.IndexOf(fileName);
                    if (index != -1)
                    {
                        if (!bSaveAs)
                        {
                            dataGridViewFile.CurrentCell = dataGridViewFile.Rows[index].Cells[colFile.Name];
                        }
                    }
                    else
                    {
                        _listFile.Add(fileName);
                        dataGridViewFile.RowCount = _listFile.Count;
                        dataGridViewFile.CurrentCell = dataGridViewFile.Rows[_listFile.Count - 1].Cells[colFile.Name];
                    }
                }
                else
                {
                    dataGridViewFile.CurrentCell = null;
                }

                // A successful save is written to the log with the target path through the same
                // logging call used for errors.
                Common.LogFile.LogErr(string.Format("保存外部设备转换器配置文件:{0}", filepath));

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Keeps at most one escape-character window: creates and centers it on first use, re-shows
        /// it if hidden, or restores and brings it to the front.
        /// </summary>
        private void MenuItemEscapeCharacter_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ecWnd == null)
                {
                    _ecWnd = new EscapeCharacterWnd();
                    _ecWnd.FormClosed += new FormClosedEventHandler(EscapeCharacterWnd_FormClosed);
                    _ecWnd.Show(this);
                    // Centering runs after Show, when the child's size is known; for example, with
                    // this form at X 100 and 800 wide and a child 400 wide, the child lands at X
                    // 300.
                    _ecWnd.Location = new Point(Location.X + (Width - _ecWnd.Width) / 2, Location.Y + (Height - _ecWnd.Height) / 2);

                }
                else
                {
                    if (_ecWnd.Visible == false)
                    {
                        _ecWnd.Show(this);
                    }
                    else
                    {
                        if (_ecWnd.WindowState == FormWindowState.Minimized)
                        {
                            _ecWnd.WindowState = FormWindowState.Normal;
                        }

                        _ecWnd.Activate(); //(其自动设置窗口为前端窗口)
                    }

                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Dropping the reference on close makes the next menu click create a new window instead of
        /// touching a disposed one.
        /// </summary>
        private void EscapeCharacterWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                _ecWnd = null;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Unlike the escape-character window, each click opens another conversion tool, and each
        /// one is tracked so it can be closed with this form.
        /// </summary>
        private void MenuItemDataConvertTool_Click(object sender, EventArgs e)
        {
            try
            {
                AdapterDataConvertTool wnd = new AdapterDataConvertTool();
                wnd.FormClosed += new FormClosedEventHandler(AdapterDataConvertTool_FormClosed);
                wnd.Show(this);
                wnd.Location = new Point(Location.X + (Width - wnd.Width) / 2, Location.Y + (Height - wnd.Height) / 2);
                _listDataConvertTool.Add(wnd);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the closed tool from the tracking list; a window not found in the list is
        /// ignored.
        /// </summary>
        private void AdapterDataConvertTool_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                AdapterDataConvertTool wnd = sender as AdapterDataConvertTool;
                if(wnd != null)
                {
                    int index = _listDataConvertTool.IndexOf(wnd);
                    if(index != -1)
                    {
                        _listDataConvertTool[index] = null;
                        _listDataConvertTool.RemoveAt(index);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same pattern as the data conversion tool: each click opens a new, centered check tool
        /// that is tracked in _listCheckTool.
        /// </summary>
        private void MenuItemCheckTool_Click(object sender, EventArgs e)
        {
            try
            {
                AdapterCheckTool wnd = new AdapterCheckTool();
                wnd.FormClosed += new FormClosedEventHandler(AdapterCheckTool_FormClosed);
                wnd.Show(this);
                wnd.Location = new Point(Location.X + (Width - wnd.Width) / 2, Location.Y + (Height - wnd.Height) / 2);
                _listCheckTool.Add(wnd);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the closed check tool from _listCheckTool so that ExternalAdapterWnd_FormClosed
        /// does not try to close it again.
        /// </summary>
        private void AdapterCheckTool_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                AdapterCheckTool wnd = sender as AdapterCheckTool;
                if (wnd != null)
                {
                    int index = _listCheckTool.IndexOf(wnd);
                    if (index != -1)
                    {
                        _listCheckTool[index] = null;
                        _listCheckTool.RemoveAt(index);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Keeps the left bar's caption equal to the text of the dock tab that is now selected.
        /// </summary>
        private void barLeft_TabIndexChanged(object sender, EventArgs e)
        {
            barLeft.Text = barLeft.SelectedDockContainerItem.Text;
        }

        /// <summary>
        /// The file context menu does not open at all unless both a root path and a folder are set,
        /// because every file action resolves paths from those two values.
        /// </summary>
        private void contextMenuStripFileManager_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtFileRoot.Text) || string.IsNullOrWhiteSpace(comboBoxFileFolder.Text))
                {
                    e.Cancel = true;
                }
                else
                {
                    // Paste is enabled only when a file path was copied earlier into
                    // _copyFilePath.
                    if (string.IsNullOrWhiteSpace(_copyFilePath))
                    {
                        MenuItemPaseFile.Enabled = false;
                    }
                    else
                    {
                        MenuItemPaseFile.Enabled = true;
                    }

                    // Copy, open-directory, rename and delete need a current grid cell that holds
                    // a file name; otherwise all four are disabled.
                    if (dataGridViewFile.CurrentCell == null || dataGridViewFile.CurrentCell.Value == null)
                    {
                        MenuItemCopyFile.Enabled = false;
                        MenuItemOpenDir.Enabled = false;
                        MenuItemModifyFileName.Enabled = false;
                        MenuItemDeleteFile.Enabled = false;
                    }
                    else
                    {
                        MenuItemCopyFile.Enabled = true;
                        MenuItemOpenDir.Enabled = true;
                        MenuItemModifyFileName.Enabled = true;
                        MenuItemDeleteFile.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
