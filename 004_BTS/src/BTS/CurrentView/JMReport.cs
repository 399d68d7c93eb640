/*
 * Exports a report for every channel in ListChl, using the directory, file-name prefix, field
 * list, field order and units the user picks here. Load fills the unit lists and builds the field
 * tree from JMReportConfig: a select-all node first, then the saved fields, checked and in saved
 * order, then the remaining fields unchecked. OK stores these choices back into the config, saves
 * it and starts a background thread. That thread runs one ChildFrame per channel and polls it
 * until it reports a final status. The thread and the frame's event handlers share _btsda,
 * _exportIndex and _downloadFinish, and they reach the controls only through Invoke. When the last
 * channel ends, FinishExport closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Resource;
using BTSDALib;
using DevComponents.AdvTree;
using Newtonsoft.Json;

namespace BTS.CurrentView
{
    /// <summary>
    /// JM报表
    /// </summary>
    public partial class JMReport : Form
    {
        /// <summary>
        /// Supplied by the constructor. ExportSingleChl copies its aux export flags into SysDA and
        /// hands the whole object to each ChildFrame.
        /// </summary>
        SysConfigParam _sysConfig = null;
        /// <summary>
        /// Must be filled by the caller before OK is pressed. Channels are exported in list order,
        /// and the progress calculation divides by this list's count.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>(); //已选择通道List
        public List<Channel> ListChl
        {
            get
            {
                return _listChl;
            }
            set
            {
                _listChl = value;
            }
        }
        /// <summary>
        /// Tri-state summary node that Load adds as the first tree node. While it is null,
        /// ResetNodeChecked and ResetAllSetNodeChecked return without doing anything.
        /// </summary>
        private NodeJm _nodeSelectAll = null;
        /// <summary>
        /// Loaded in the constructor so Load can read the saved field order, units and directory.
        /// btnOK_Click overwrites these values and saves them.
        /// </summary>
        private JMReportConfig _config = new JMReportConfig();
        /// <summary>
        /// Count of channels already finished by the worker thread. Item_ResetProgress uses it as
        /// the base of the overall percentage.
        /// </summary>
        private int _exportIndex = 0;
        /// <summary>
        /// Frame exporting the current channel. It is null between channels, and the progress and
        /// status handlers ignore events while it is null.
        /// </summary>
        private ChildFrame _btsda = null;
        /// <summary>
        /// Set by Item_ResetStatus and cleared before each channel starts. It is the second way out
        /// of the polling loop in ExportSingleChl.
        /// </summary>
        private Boolean _downloadFinish = false;
        /// <summary>
        /// RefreshLanguage runs after InitializeComponent because it overwrites the texts the
        /// designer set. The config is loaded here so that Load can use it.
        /// </summary>
        public JMReport(SysConfigParam sysConfig)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
            _sysConfig = sysConfig;
            _config.Load();
        }

        /// <summary>
        /// 刷新中英文语言
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Resource.JMReport;
            gbPath.Text = Resource.saveSet;
            lblFileName.Text = Resource.fileName;
            lblDir.Text = Resource.filePath;
            gbParam.Text = Resource.exportField;
            gbUnit.Text = Resource.unit;
            lblVolt.Text = Resource.volt;
            lblCurr.Text = Resource.curr;
            lblCap.Text = Resource.cap;
            lblIr.Text = Resource.ir;
            lblTime.Text = Resource.time;
            btnOK.Text = Resource.export;
        }

        /// <summary>
        /// 载入
        /// </summary>
        private void JMReport_Load(object sender, EventArgs e)
        {
            // Sorts each unit index below 214 into the combo box for its unit type. Indices of any
            // other type are skipped.
            for (int i = 0; i < 214; i++)
            {
                switch (Unit.GetUnitType((Unit.UnitIndex)i))
                {                   
                    case Unit.type.UT__T:
                        AddComboBoxItem(cbTime, i);
                        break;
                    case Unit.type.UT__V:
                        AddComboBoxItem(cbVolt, i);
                        break;
                    case Unit.type.UT__A:
                        AddComboBoxItem(cbCurr, i);
                        break;
                    case Unit.type.UT___AH:
                        AddComboBoxItem(cbCap, i);
                        break;
                    case Unit.type.UT__OHM:
                        AddComboBoxItem(cbIr, i);
                        break;
                }
            }

            // Selects, in each drop-down list, the item whose text equals the saved unit's string.
            cbTime.Text = Unit.GetUnit(_config.JmUnitTime);
            cbVolt.Text = Unit.GetUnit(_config.JmUnitVolt);
            cbCurr.Text = Unit.GetUnit(_config.JmUnitCurr);
            cbCap.Text = Unit.GetUnit(_config.JmUnitCap);
            cbIr.Text = Unit.GetUnit(_config.JmUnitIr);
            txtDir.Text = _config.JmReportDir;
            // Removes the designer's placeholder node before the real nodes are added.
            advTreeExportParam.Nodes.Clear();
            // On the first Load, the select-all node becomes index 0 of the tree.
            if (null == _nodeSelectAll)
            {
                _nodeSelectAll = new NodeJm(JMReportConfig.JmReportParam.JMREPORT_PARAM_SELECT_ALL);
                _nodeSelectAll.Name = _nodeSelectAll.T.ToString();
                _nodeSelectAll.CheckBoxVisible = true;
                _nodeSelectAll.Refresh();
                this.advTreeExportParam.Nodes.Add(_nodeSelectAll);
            }
            //排序勾选
            foreach (JMReportConfig.JmReportParam p in _config.ListJmReportParam)
            {
                // Saved fields are appended in their saved order and checked. The channel export
                // index node is disabled so the user cannot uncheck it.
                NodeJm nodeJm = new NodeJm(p);
                nodeJm.Name = p.ToString();
                nodeJm.CheckBoxVisible = true;
                nodeJm.Refresh();
                this.advTreeExportParam.Nodes.Add(nodeJm);
                nodeJm.Checked = true;
                if (p == JMReportConfig.JmReportParam.DPM_JM_TABLE_CHANNEL_EXPORT_INDEX)
                {
                    nodeJm.Enabled = false;
                }
            }
            //未排序不勾选
            foreach (JMReportConfig.JmReportParam p in JMReportConfig.AllJmReportParams)
            {
                // Fields missing from the saved list are appended after the saved ones. Example:
                // saved [A, C] with all fields [A, B, C, IDX] gives SelectAll, A checked, C
                // checked, B unchecked, then IDX checked and disabled.
                if (!_config.ListJmReportParam.Contains(p))
                {
                    NodeJm nodeJm = new NodeJm(p);
                    nodeJm.Name = p.ToString();
                    nodeJm.CheckBoxVisible = true;
                    nodeJm.Refresh();
                    this.advTreeExportParam.Nodes.Add(nodeJm);
                    if (p == JMReportConfig.JmReportParam.DPM_JM_TABLE_CHANNEL_EXPORT_INDEX)
                    {
                        nodeJm.Checked = true;
                        nodeJm.Enabled = false;
                    }
                    else
                    {
                        nodeJm.Checked = false;
                    }
                }
            }
            // Sets the select-all node's state from the field nodes now in the tree.
            ResetNodeChecked();
        }

        /// <summary>
        /// 添加下拉控件子项
        /// </summary>
        /// <param name="combBox">下拉控件</param>
        /// <param name="nUnitIndex">单位索引</param>
        private void AddComboBoxItem(ComboBox combBox, int nUnitIndex)
        {
            // Time units at or above the hour index are left out, so cbTime only offers units
            // below that index.
            if (combBox == cbTime && nUnitIndex >= (int)Unit.UnitIndex.DPM_UNIT_TIME_HOUR)
            {
                return;
            }
            string strUnit = Unit.GetUnit((Unit.UnitIndex)nUnitIndex);
            // Indices that have no unit string are not offered.
            if (string.IsNullOrEmpty(strUnit))
            {
                return;
            }
            // The ohm unit is inserted at the top, so it heads cbIr whatever order the loop finds
            // it in.
            if (nUnitIndex == (int)Unit.UnitIndex.DPM_UNIT_OHM)
            {
                combBox.Items.Insert(0, strUnit);
            }
            else
            {
                combBox.Items.Add(strUnit);
            }
        }

        /// <summary>
        /// 刷节点
        /// </summary>
        private void ResetNodeChecked()
        {
            try
            {
                if (null == _nodeSelectAll)
                {
                    return;
                }
                // Both flags start true. Each checked field clears bAllNotChecked and each
                // unchecked field clears bAllChecked. The select-all and export index nodes are
                // not counted. Example: three checked and one unchecked gives Indeterminate. With
                // no countable fields, both flags stay true and Checked wins.
                bool bAllChecked = true;
                bool bAllNotChecked = true;
                foreach (Node node in this.advTreeExportParam.Nodes)
                {
                    if (node is NodeJm
                        && ((NodeJm)node).T != JMReportConfig.JmReportParam.JMREPORT_PARAM_SELECT_ALL
                        && ((NodeJm)node).T != JMReportConfig.JmReportParam.DPM_JM_TABLE_CHANNEL_EXPORT_INDEX)
                    {
                        if (node.Checked)
                        {
                            bAllNotChecked = false;
                        }
                        else
                        {
                            bAllChecked = false;
                        }
                    }
                }
                if (bAllChecked)
                {
                    _nodeSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else if (bAllNotChecked)
                {
                    _nodeSelectAll.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
                else
                {
                    _nodeSelectAll.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a tree problem does not end the click
                // handler.
                LogFile.LogErr(string.Format("ResetNodeChecked {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 设置所有节点
        /// </summary>
        private void ResetAllSetNodeChecked()
        {
            try
            {
                if (null == _nodeSelectAll)
                {
                    return;
                }
                // Pushes the select-all node's current state down to every countable field. An
                // Indeterminate state changes nothing.
                if (_nodeSelectAll.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    foreach (Node node in this.advTreeExportParam.Nodes)
                    {
                        if (node is NodeJm
                        && ((NodeJm)node).T != JMReportConfig.JmReportParam.JMREPORT_PARAM_SELECT_ALL
                        && ((NodeJm)node).T != JMReportConfig.JmReportParam.DPM_JM_TABLE_CHANNEL_EXPORT_INDEX)
                        {
                            node.Checked = true;
                        }
                    }
                }
                else if (_nodeSelectAll.CheckState == System.Windows.Forms.CheckState.Unchecked)
                {
                    foreach (Node node in this.advTreeExportParam.Nodes)
                    {
                        if (node is NodeJm
                        && ((NodeJm)node).T != JMReportConfig.JmReportParam.JMREPORT_PARAM_SELECT_ALL
                        && ((NodeJm)node).T != JMReportConfig.JmReportParam.DPM_JM_TABLE_CHANNEL_EXPORT_INDEX)
                        {
                            node.Checked = false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ResetAllSetNodeChecked {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 节点点击
        /// </summary>
        private void advTreeExportParam_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                if (!(e.Node is NodeJm))
                {
                    return;
                }
                // A click on select-all pushes its state down to the fields. A click on any other
                // field recomputes the select-all state from the fields.
                if (((NodeJm)e.Node).T == JMReportConfig.JmReportParam.JMREPORT_PARAM_SELECT_ALL)
                {
                    ResetAllSetNodeChecked();
                }
                else
                {
                    ResetNodeChecked();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("advTreeExportParam_NodeClick {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 节点双击
        /// </summary>
        private void advTreeExportParam_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            // Routed the same way as a single click, so a double click also keeps the select-all
            // state consistent.
            try
            {
                if (!(e.Node is NodeJm))
                {
                    return;
                }
                if (((NodeJm)e.Node).T == JMReportConfig.JmReportParam.JMREPORT_PARAM_SELECT_ALL)
                {
                    ResetAllSetNodeChecked();
                }
                else
                {
                    ResetNodeChecked();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("advTreeExportParam_NodeDoubleClick {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 选中节点改变
        /// </summary>
        private void advTreeExportParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUpDownBtn();
        }

        /// <summary>
        /// 行刷新
        /// </summary>
        private void RefreshUpDownBtn()
        {
            try
            {
                // The nodes at indexes 0 and 1 cannot move, and nothing may move above index 2, so
                // the top two positions stay fixed. A SelectedIndex of -1, meaning nothing is
                // selected, also falls in this branch. The last node can only move up.
                if (this.advTreeExportParam.SelectedIndex < 2)
                {
                    this.btnUp.Enabled = false;
                    this.btnDown.Enabled = false;
                }
                else if (this.advTreeExportParam.SelectedIndex == 2)
                {
                    this.btnUp.Enabled = false;
                    this.btnDown.Enabled = true;
                }
                else if (this.advTreeExportParam.SelectedIndex == this.advTreeExportParam.Nodes.Count - 1)
                {
                    this.btnUp.Enabled = true;
                    this.btnDown.Enabled = false;
                }
                else
                {
                    this.btnUp.Enabled = true;
                    this.btnDown.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RefreshUpDownBtn {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 向上
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                // The index is read before Remove and the node is reinserted one place higher.
                // RefreshUpDownBtn enables Up only from index 3, so the target is never above
                // index 2. Reselecting the node lets the user press again to keep moving it.
                int nIndex = this.advTreeExportParam.SelectedIndex;
                Node selectedNode = this.advTreeExportParam.SelectedNode;
                this.advTreeExportParam.Nodes.Remove(selectedNode);
                this.advTreeExportParam.Nodes.Insert(nIndex - 1, selectedNode);
                this.advTreeExportParam.SelectedNode = selectedNode;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnUp_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 向下
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                // After Remove the list is one shorter, so inserting at nIndex + 1 moves the node
                // one place down. Example: a node at 3 of 6 is removed, leaving 5, and is inserted
                // at 4. Down is disabled on the last node, so the target index never passes the
                // end.
                int nIndex = this.advTreeExportParam.SelectedIndex;
                Node selectedNode = this.advTreeExportParam.SelectedNode;
                this.advTreeExportParam.Nodes.Remove(selectedNode);
                this.advTreeExportParam.Nodes.Insert(nIndex + 1, selectedNode);
                this.advTreeExportParam.SelectedNode = selectedNode;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnDown_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 选择导出目录
        /// </summary>
        private void btnSelectDir_Click(object sender, EventArgs e)
        {
            try
            {
                // txtDir is read-only, so this dialog is the only way to change the directory
                // loaded from the config.
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    this.txtDir.Text = folderBrowserDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnSelectDir_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty directory is refused. Create makes any missing folders, and Exists is
                // checked afterwards before any setting is saved.
                if (string.IsNullOrWhiteSpace(this.txtDir.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, this.lblDir.Text));
                    return;
                }
                DirectoryInfo folderInfo = new DirectoryInfo(this.txtDir.Text);
                folderInfo.Create();
                if (!folderInfo.Exists)
                {
                    MessageBox.Show(string.Format(Resource1.pathDonotExist, this.lblDir.Text));
                    return;
                }
                _config.JmReportDir = this.txtDir.Text;
                // The saved field list is rebuilt from the tree's current order, keeping only
                // checked nodes other than select-all. This way the Up/Down order becomes the
                // export order, and the always-checked export index node is always included.
                _config.ListJmReportParam.Clear();
                foreach (NodeJm nodeJm in this.advTreeExportParam.Nodes)
                {
                    if (nodeJm.T != JMReportConfig.JmReportParam.JMREPORT_PARAM_SELECT_ALL
                    && nodeJm.Checked)
                    {
                        _config.ListJmReportParam.Add(nodeJm.T);
                    }
                }
                // Each unit is saved as its index by looking up the selected text with
                // Unit.GetIndex.
                _config.JmUnitVolt = Unit.GetIndex(this.cbVolt.Text);
                _config.JmUnitCurr = Unit.GetIndex(this.cbCurr.Text);
                _config.JmUnitIr = Unit.GetIndex(this.cbIr.Text);
                _config.JmUnitTime = Unit.GetIndex(this.cbTime.Text);
                _config.JmUnitCap = Unit.GetIndex(this.cbCap.Text);
                _config.Save();
                // The file name is read here on the UI thread and passed as the thread argument,
                // so the worker never reads the control. The background flag keeps the thread from
                // holding the process open.
                this.circularProgress1.Visible = true;
                SetEnable(false);
                Thread thread = new Thread(new ParameterizedThreadStart(RunThreadExport));
                thread.IsBackground = true;
                thread.Start(this.txtFileName.Text);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnOK_Click {0}", ex.ToString()));
                // Besides logging, the message is shown to the user, because a failure here means
                // no export was started.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 设置使能状态
        /// </summary>
        /// <param name="bEnable"></param>
        private void SetEnable(bool bEnable)
        {
            // Disabling locks every node, including select-all. Enabling restores every node
            // except the export index node, which stays locked, and then recomputes the Up/Down
            // buttons from the selection.
            this.btnOK.Enabled = bEnable;
            this.txtFileName.ReadOnly = !bEnable;
            this.btnSelectDir.Enabled = bEnable;
            if (!bEnable)
            {
                this.btnUp.Enabled = false;
                this.btnDown.Enabled = false;
                foreach (Node node in this.advTreeExportParam.Nodes)
                {
                    node.Enabled = false;
                }
            }
            else
            {
                foreach (NodeJm nodeJm in this.advTreeExportParam.Nodes)
                {
                    if (nodeJm.T != JMReportConfig.JmReportParam.DPM_JM_TABLE_CHANNEL_EXPORT_INDEX)
                    {
                        nodeJm.Enabled = true;
                    }
                }
                RefreshUpDownBtn();
            }
        }

        /// <summary>
        /// 运行导出线程
        /// </summary>
        /// <param name="objCustomFileName"></param>
        private void RunThreadExport(Object objCustomFileName)
        {
            try
            {
                // ExportSingleChl blocks until its channel ends, so channels run one at a time.
                // The finally block makes OnFinishExport run after an exception too, so the form
                // is still unlocked and closed.
                _exportIndex = 0;
                foreach (Channel chl in _listChl)
                {
                    ExportSingleChl(chl, (string)objCustomFileName);
                    _exportIndex++;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunThreadExport {0}", ex.ToString()));
            }
            finally
            {
                OnFinishExport();
            }
        }

        /// <summary>
        /// 导出单通道
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="strCustom"></param>
        private void ExportSingleChl(Channel chl, string strCustom)
        {
            try
            {
                // A TestID of 0 is replaced by the current test ID, looked up by server IP, device
                // type, device ID, unit ID and channel ID.
                uint nTestID = chl.TestID;
                if (0 == nTestID)
                {
                    nTestID = Common.MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
                }
                // 临时新建窗口导出数据
                _btsda = new ChildFrame();
                // Copies the aux export and main/aux merge settings into SysDA before the frame
                // receives the config.
                _sysConfig.SysDA.ExportAux = _sysConfig.sysSet.IsExportAux;
                _sysConfig.SysDA.ExportMainAuxMerge = _sysConfig.sysSet.IsMergeMainAux;
                _btsda.SysConfig = _sysConfig;
                // With a prefix, the output path is the directory plus the prefix and "_", for
                // example dir plus "abc_". Without one, it is the directory followed by a
                // backslash.
                if (!string.IsNullOrWhiteSpace(strCustom))
                {
                    _btsda.SaveAsPath = Path.Combine(_config.JmReportDir, strCustom + "_");
                }
                else
                {
                    _btsda.SaveAsPath = Path.Combine(_config.JmReportDir, "")+"\\";
                }
                _btsda.ClientVersion = string.Format("BTS Client {0}({1})", this.ProductVersion, "2021.07.02");
                _btsda.SaveAsExcel = true;
                _btsda.ExportType = Common.SystemDA.ExportType.TM_EXPORTDATA_TYPE_JMREPORT;
                // A new Channel carries only the identifying fields plus the resolved test ID, so
                // the frame does not work on the caller's channel object.
                _btsda.Chl = new Channel();
                _btsda.Chl.SvrIP = chl.SvrIP;
                _btsda.Chl.DevType = chl.DevType;
                _btsda.Chl.DevID = chl.DevID;
                _btsda.Chl.UnitID = chl.UnitID;
                _btsda.Chl.ChlID = chl.ChlID;
                _btsda.Chl.TestID = nTestID;
                // The handlers are attached before the export thread starts. _downloadFinish is
                // reset so that a value left from the previous channel cannot end this channel's
                // wait at once.
                _btsda.ResetStatus += Item_ResetStatus;
                _btsda.ResetProgress += Item_ResetProgress;
                _btsda.DownloadNdcSuccess += Item_DownloadNdcSuccess;
                _downloadFinish = false;

                // 开线程，下载数据并导出excel
                _btsda.StartExportThread();
                // Checks every 100 ms for one of the three final statuses or the flag set by
                // Item_ResetStatus. The loop has no other exit.
                while (true)
                {
                    if (ChildFrame.SaveAsStatus.DataBaseComplete == _btsda.SaveAsStatuss
                        || ChildFrame.SaveAsStatus.SaveAsError == _btsda.SaveAsStatuss
                        || ChildFrame.SaveAsStatus.SaveasComplete == _btsda.SaveAsStatuss
                        || _downloadFinish)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ExportSingleChl {0}", ex.ToString()));
            }
            finally
            {
                // Disposing and clearing the frame here makes any later event from it fail the
                // null or sender check in the handlers.
                if (null != _btsda)
                {
                    _btsda.Dispose();
                    _btsda = null;
                }
            }
        }

        /// <summary>
        /// 下载ndc成功
        /// </summary>
        private void Item_DownloadNdcSuccess(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 重置进度
        /// </summary>
        private void Item_ResetProgress(object sender, EventArgs e)
        {
            try
            {
                // Ignores events when no frame is active and events from any frame other than the
                // current one.
                if (null == _btsda)
                {
                    return;
                }
                if (_btsda != sender)
                {
                    return;
                }
                // Each channel gets an equal share of 100. Example: with 4 channels the share is
                // 25, and the third channel (index 2) at 40% gives 25*2 + 40*25/100 = 60.
                double nChlProgress = 100.0 / _listChl.Count;
                double nProgress = nChlProgress * _exportIndex + _btsda.SaveAsProgress * nChlProgress / 100.0;
                UpdateProgress((int)nProgress);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("Item_ResetProgress {0}", ex.ToString()));
            }

            return;
        }

        /// <summary>
        /// 重置状态
        /// </summary>
        private void Item_ResetStatus(object sender, EventArgs e)
        {
            // Sets the flag for the same three final statuses the polling loop checks, so either
            // path ends the wait.
            if (null != _btsda)
            {
                if (ChildFrame.SaveAsStatus.DataBaseComplete == _btsda.SaveAsStatuss
                || ChildFrame.SaveAsStatus.SaveAsError == _btsda.SaveAsStatuss
                || ChildFrame.SaveAsStatus.SaveasComplete == _btsda.SaveAsStatuss)
                {
                    _downloadFinish = true;
                }
            }
        }

        /// <summary>
        /// Lets the worker thread run FinishExport on the form's UI thread through Invoke.
        /// </summary>
        private delegate void DelegateFinishExport(object obj);
        /// <summary>
        /// 结束导出处理
        /// </summary>
        private void OnFinishExport()
        {
            try
            {
                // Skips the call when the form is already disposed or has no handle. Otherwise
                // Invoke blocks the worker until FinishExport returns.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    DelegateFinishExport callback = new DelegateFinishExport(FinishExport);
                    this.Invoke(callback, new object[] { new object() });
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 结束
        /// </summary>
        /// <param name="obj"></param>
        private void FinishExport(object obj)
        {
            // Shows 100%, hides the spinner and unlocks the controls, then closes the form. Every
            // run ends with the form closing, whether it succeeded or failed.
            UpdateProgress(100);
            this.circularProgress1.Visible = false;
            SetEnable(true);
            this.Close();
        }
        /// <summary>
        /// The value is passed boxed in an object array, and Invoke unboxes it to the int parameter
        /// of OnUpdateProgress.
        /// </summary>
        private delegate void DelegateUpdateProgress(int nProgress);

        /// <summary>
        /// 更新进度
        /// </summary>
        private void UpdateProgress(object obj)
        {
            try
            {
                // Callable from the worker thread or the UI thread, because Invoke moves the
                // update onto the form's thread either way.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    DelegateUpdateProgress callback = new DelegateUpdateProgress(OnUpdateProgress);
                    this.Invoke(callback, new object[] { obj });
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 更新进度
        /// </summary>
        /// <param name="nProgress"></param>
        private void OnUpdateProgress(int nProgress)
        {
            try
            {
                // Clamps the value to 0 to 100 before it is assigned to the progress control.
                if (nProgress > 100)
                {
                    nProgress = 100;
                }
                if (nProgress < 0)
                {
                    nProgress = 0;
                }
                this.circularProgress1.Value = nProgress;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
