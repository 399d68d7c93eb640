/*
 * Shows a multi-axis curve window: a check tree on the left lists each Y series of a CurverItem
 * with one child per task channel, and a panel on the right hosts the graph control of a
 * MultiYDemo. ResetItems rebuilds the tree and graph, then starts a background thread that looks
 * up each task's test ID and reads its NDC file into _dicData. When loading ends, UpdateCurve is
 * marshalled onto the UI thread with Invoke to add the lines, rescale and hide the progress
 * indicator. Checking tree nodes toggles curve visibility, and _resetNodes mutes the AfterCheck
 * handler while checks are set in code.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using static BTS.CurrentView.LgExport;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using BTS.CurrentView.QuavilorReport;
using Curve;

namespace BTS.CurrentView
{
    /// <summary>
    /// Tree node that wraps a JmReportParam and takes its text from JMReportConfig.Text; nothing in
    /// this file creates one.
    /// </summary>
    class NodeJm : Node
    {
        /// <summary>
        /// Set only through the constructor.
        /// </summary>
        public Common.JMReportConfig.JmReportParam T
        {
            get;
            private set;
        }

        public NodeJm(Common.JMReportConfig.JmReportParam t)
        {
            T = t;
        }
        public override string ToString()
        {
            return Common.JMReportConfig.Text(T);
        }
        /// <summary>
        /// Call after T changes so the displayed Text matches ToString.
        /// </summary>
        public void Refresh()
        {
            Text = Common.JMReportConfig.Text(T);
        }
    }
    public partial class LgCurver : Form
    {
        /// <summary>
        /// When false, Dispose hides the window instead of releasing it, so closing keeps the
        /// instance and its loaded data for reuse.
        /// </summary>
        private bool _allowDispose;
        /// <summary>
        /// Supplies the cycle mode and the step-type filters that LoadNdcData reads while the load
        /// thread runs.
        /// </summary>
        private SSReportWndConfig _sysConfig = new SSReportWndConfig();
        public SSReportWndConfig SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
        public bool AllowDispose
        {
            get { return _allowDispose; }
            set { _allowDispose = value; }
        }

        /// <summary>
        /// Recreated by ResetCurve; RefreshCurveAfterChecked and UpdateCurve expect it to be
        /// non-null.
        /// </summary>
        private MultiYDemo _curve;
        private CurverItem _curverItem = new CurverItem();
        /// <summary>
        /// Replaced wholesale by ResetItems; the load thread enumerates it.
        /// </summary>
        private List<TaskParam> _listTask = new List<TaskParam>();
        /// <summary>
        /// RunLoadFileThread only reads data when this is the local address; any other value logs
        /// an error instead.
        /// </summary>
        private string _svrIP = "127.0.0.1";
        /// <summary>
        /// Set while checks are changed in code so advTree_AfterCheck ignores the events that
        /// raises.
        /// </summary>
        private bool _resetNodes;
        /// <summary>
        /// Outer key is the task's channel name (task.Chl); inner keys are "X", each Y series'
        /// YAxisType, "StepID" and "StepType", one entry per kept row. Filled on the load thread
        /// and read by UpdateCurve on the UI thread.
        /// </summary>
        private Dictionary<string, Dictionary<string, List<double>>> _dicData = new Dictionary<string, Dictionary<string, List<double>>>();
        private Thread _threadLoadFile;
        public LgCurver()
        {
            // _curve is still null here, so CurvorDrawing returns without adding a graph until
            // ResetItems builds one.
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;

            // 曲线值列表
            CurvorDrawing();
        }
        /// <summary>
        /// Returning early skips base.Dispose, so the handle and controls remain and the form can
        /// be shown again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_allowDispose)
            {
                Hide();
                return;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void LgCurver_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 语言更改 刷新UI
        /// </summary>
        public void RefreshLanguage()
        {
            // 更改窗口标题
            Text = Common.Resource.Resource.curveDisplay;

            // Top-level nodes hold a CurverLineItem and their children a TaskParam, as built in
            // ResetItems.
            foreach (NodeEx node1 in advTree.Nodes)
            {
                CurverLineItem data = node1.Value as CurverLineItem;
                if (data != null)
                {
                    node1.Text = data.YText;
                }
                foreach (NodeEx node2 in node1.Nodes)
                {
                    TaskParam task = node2.Value as TaskParam;
                    // Rebuilds the same "TestName_Chl" text that ResetItems gives each child.
                    node2.Text = string.Format("{0}_{1}", task.TestName, task.Chl);
                }
            }

            // A fresh graph is built, UpdateCurve re-adds every series from the data already in
            // _dicData without reading files again, and the tree's checks are then reapplied.
            ResetCurve();
            OnFinishLoad();
            RefreshCurveAfterChecked();
        }

        /// <summary>
        /// Shows a new set of tasks: one top-level node per Y series in curveItem, each with one
        /// child per task, every node checked.
        /// </summary>
        public void ResetItems(List<TaskParam> listTask, CurverItem curveItem)
        {
            // Building nodes with Checked = true would otherwise run the AfterCheck handler and
            // redraw for each node.
            _resetNodes = true;
            try
            {
                // A load still running is aborted and waited for before the data is cleared, so
                // that two threads do not fill _dicData together; messages are pumped meanwhile so
                // its final redraw can finish on this thread.
                if (_threadLoadFile != null && _threadLoadFile.IsAlive)
                {
                    _threadLoadFile.Abort();
                    while (!_threadLoadFile.Join(50))
                    {
                        Application.DoEvents();
                    }
                }
                _listTask = listTask;
                _curverItem = curveItem;
                // Data from the previous task set is dropped; entries are keyed by channel name,
                // so two tasks with the same Chl share one entry.
                _dicData.Clear();

                // Uses the new curveItem so the new graph has the new axes before nodes and data
                // are added.
                ResetCurve();

                advTree.Nodes.Clear();
                foreach (Curve.CurverLineItem item in _curverItem.YName)
                {
                    NodeEx node1 = new NodeEx();
                    node1.CheckBoxVisible = true;
                    node1.Expanded = false;
                    node1.Checked = true;
                    node1.NodeType = NodeEx.type.other;
                    node1.Name = item.YText;
                    node1.Text = item.YText;
                    node1.imageList = imageListOnline;
                    node1.Value = item;
                    foreach (TaskParam task in _listTask)
                    {
                        NodeEx node2 = new NodeEx();
                        node2.CheckBoxVisible = true;
                        node2.Checked = true;
                        node2.NodeType = NodeEx.type.other;
                        node2.Name = String.Format("{0}_{1}", task.TestName, task.Chl);
                        node2.Text = node2.Name;
                        node2.Value = task;
                        // The child keeps its parent series' Y axis so SetCurverVisible can target
                        // that axis's curve for this channel.
                        node2.YAxis = item.YAxisType;
                        node2.Refresh();
                        node1.Nodes.Add(node2);
                    }
                    node1.Refresh();
                    advTree.Nodes.Add(node1);
                }

                // 曲线值列表
                CurvorDrawing();
                // The indicator stays visible until UpdateCurve hides it on the UI thread after
                // loading ends.
                progressLoadFile.IsRunning = true;
                progressLoadFile.Visible = true;
                _threadLoadFile = new Thread(new ThreadStart(RunLoadFileThread));
                // A background thread does not keep the process running when the application
                // exits.
                _threadLoadFile.IsBackground = true;
                _threadLoadFile.Start();
            }
            catch (Exception ex)
            {
                // _resetNodes is still cleared below after an exception, since that line follows
                // the catch.
                Common.LogFile.LogErr(ex.ToString());
            }
            _resetNodes = false;
        }

        /// <summary>
        /// Builds a new graph with no lines; the panel keeps showing the old control until
        /// CurvorDrawing swaps this one in.
        /// </summary>
        private void ResetCurve()
        {
            _curve = new MultiYDemo(_curverItem);
            _curve.IsCheckModule = false;
            _curve.ClickMode = MultiYDemo.enumClickMode.Default;
            _curve.TipMode = MultiYDemo.enumTipMode.AsZedGraph;
            _curve.IsShowLabelTitle = false;
            _curve.ClickMode = MultiYDemo.enumClickMode.Default;
        }
        /// <summary>
        /// Checks made in code are ignored; a user click cascades through the tree and then updates
        /// curve visibility.
        /// </summary>
        private void advTree_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            if (_resetNodes)
            {
                return;
            }
            RefreshAllNodeChecked(e);
            RefreshCurveAfterChecked();
        }
        /// <summary>
        /// e.Cell.Parent is the node whose box changed. At level 0 every child copies the parent's
        /// state; at level 1 the parent becomes checked if all siblings are checked, unchecked if
        /// none are, otherwise indeterminate. Example: 3 children with 2 checked leave the parent
        /// Indeterminate.
        /// </summary>
        private void RefreshAllNodeChecked(AdvTreeCellEventArgs e)
        {
            NodeEx node1 = e.Cell.Parent as NodeEx;
            if (node1 == null)
            {
                return;
            }

            // Mutes the nested AfterCheck events that the assignments below raise.
            _resetNodes = true;
            try
            {
                if (node1.Level == 0)
                {
                    foreach (var node in node1.Nodes)
                    {
                        (node as Node).Checked = node1.Checked;
                    }
                }
                else if (node1.Level == 1)
                {
                    Node node2 = node1.Parent;
                    bool bChecked = true;
                    bool bNotCheck = true;
                    foreach (var node in node2.Nodes)
                    {
                        if ((node as Node).Checked == true)
                        {
                            bNotCheck = false;
                        }
                        else
                        {
                            bChecked = false;
                        }
                    }
                    if (bChecked)
                    {
                        node2.Checked = true;
                    }
                    else if (bNotCheck)
                    {
                        node2.Checked = false;
                    }
                    else
                    {
                        node2.CheckState = CheckState.Indeterminate;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            _resetNodes = false;
        }
        /// <summary>
        /// Pushes every child's check state to the graph, covering all series and channels, not
        /// only the node just clicked.
        /// </summary>
        private void RefreshCurveAfterChecked()
        {
            foreach (NodeEx node1 in advTree.Nodes)
            {
                foreach (NodeEx node2 in node1.Nodes)
                {
                    {
                        TaskParam task = node2.Value as TaskParam;
                        if (task != null)
                        {
                            // The curve is identified by the parent's Text, the task's channel and
                            // the child's Y axis.
                            _curve.SetCurverVisible(node1.Text, node2.Checked, task.Chl, node2.YAxis);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the panel's contents with the current graph control, recomputes its axes, docks
        /// it to fill and resizes the master pane; called after every rebuild.
        /// </summary>
        private void CurvorDrawing()
        {
            var curveItem = this._curve;
            if (curveItem == null)
            {
                return;
            }

            this.panelCurve.Controls.Clear();
            this.panelCurve.Controls.Add(curveItem.BTSGraphControl);
            curveItem.BTSGraphControl.AxisChange();
            curveItem.BTSGraphControl.Dock = DockStyle.Fill;
            curveItem.BTSGraphControl.ResizeMasterPane();
            this.Invalidate();
        }
        /// <summary>
        /// Runs on the background thread: tasks with a blank test name, or whose test ID lookup
        /// returns 0, are skipped.
        /// </summary>
        private void RunLoadFileThread()
        {
            try
            {
                foreach (TaskParam task in _listTask)
                {
                    if (String.IsNullOrWhiteSpace(task.TestName))
                    {
                        continue;
                    }
                    else
                    {
                        // 数据库里所有数据都以备注为准
                        uint testID = Common.MySql.GetLgTestIDByRemark(_svrIP, task.DeviceType, (int)task.DevID, (int)task.UnitID, task.ChlID, task.TestName);
                        if (testID == 0)
                        {
                            LogFile.LogErr(string.Format("通道{0}获取测试ID为0", task.ToString()));
                            continue;
                        }
                        if (_svrIP == "127.0.0.1")
                        {
                            LoadNdcData(task.DeviceType, task, testID);
                        }
                        else
                        {
                            LogFile.LogErr("暂不支持对其他IP服务器数据获取");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // In finally, so the graph is updated and the progress indicator hidden even when
                // loading fails or is aborted partway.
                OnFinishLoad();
            }
        }
        /// <summary>
        /// Reads one channel's NDC file into _dicData[task.Chl]: with a cycle X axis, one row per
        /// cycle statistic; otherwise one row per record whose step type passes
        /// SysConfig.IsLgModeChecked.
        /// </summary>
        private void LoadNdcData(Common.DevType.type devType, TaskParam task, uint nTestID)
        {
            Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile();
            try
            {
                ndcFile.FilePathMain = Common.MySql.GetNdcPath(_svrIP, (byte)devType, (int)task.DevID, (int)task.UnitID, task.ChlID, nTestID);
                // On a failed open the file is closed and the channel gets no entry in _dicData.
                if (!ndcFile.OpenFile(true))
                {
                    ndcFile.CloseFile();
                    LogFile.LogErr(string.Format("{0}_{1}_{2}打开NDC文件失败", devType, task.Chl, nTestID));
                    return;
                }
                string chl = task.Chl;
                // The lists are created before the empty-data check below, so a channel with no
                // records still gets an entry with empty lists.
                _dicData[chl] = new Dictionary<string, List<double>>();
                _dicData[chl]["X"] = new List<double>();
                for (int i = 0; i < _curverItem.YName.Count; ++i)
                {
                    _dicData[chl][_curverItem.YName[i].YAxisType] = new List<double>();
                }
                _dicData[chl]["StepID"] = new List<double>();
                _dicData[chl]["StepType"] = new List<double>();

                if (ndcFile.DataCount(0, 0, 0, 0) <= 0)
                {
                    LogFile.LogErr(string.Format("{0}_{1}_{2}数据为空", devType, task.Chl, nTestID));
                    return;
                }
                // In this branch the StepID and StepType lists receive no values.
                if (_curverItem.XType == Common.Nda.Curve.AxisType.Cycle)
                {
                    Common.Ndc.NdcFile.CycleStatisticsCnd cnd = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                    cnd.CycleMode.CycleMode = _sysConfig.LGCycleMode;
                    cnd.CCStep = _sysConfig.LGCCModeChecked;
                    cnd.DCStep = _sysConfig.LGDCModeChecked;
                    cnd.RestStep = _sysConfig.LGRestModeChecked;
                    foreach (var item in ndcFile.CycleStatisticsEx(cnd))
                    {
                        // X is the cycle value in unit U_1; each Y comes from the same statistic
                        // in that series' configured unit.
                        _dicData[chl]["X"].Add(item.ToDisplayValue(Common.Nda.Curve.AxisType.Cycle, Common.Unit.UnitIndex.U_1));
                        foreach (var item1 in _curverItem.YName)
                        {
                            _dicData[chl][item1.YAxisType].Add(item.ToDisplayValue(item1.ParamType, item1.UnitIndex));
                        }
                    }
                }
                else
                {
                    // 记录上一个工步的时间
                    double last_time = 0;
                    // this_time holds the latest TestTime within the current step and is folded
                    // into last_time when the step or cycle changes, giving a running time across
                    // steps. Example: if step 1's last record has TestTime 100 and step 2's first
                    // has 30, X becomes 100 + 30 = 130.
                    double this_time = 0;
                    uint recordStepID = 0;
                    uint cycleId = 0;
                    for (uint i = 0; i < ndcFile.DataCount(0, 0, 0, 0); ++i)
                    {
                        // Records are addressed from 1, so index i is sought as i + 1.
                        ndcFile.Seek(0, i + 1, 0, 0);
                        if (ndcFile.IsOK())
                        {
                            // Compares with the previous record before the tracked IDs are updated
                            // below; on the first record this_time is still 0, so nothing is
                            // added.
                            if (cycleId != ndcFile.CycleID() || recordStepID != ndcFile.StepID())
                            {
                                last_time += this_time;
                            }
                            this_time = ndcFile.TestTime();
                            cycleId = ndcFile.CycleID();
                            recordStepID = ndcFile.StepID();
                            // The time accumulation above runs for every record, including ones
                            // filtered out here, so excluded steps still advance the time axis.
                            if (SysConfig.IsLgModeChecked(
                                (Common.StepType.type)ndcFile.StepType()))
                            {
                                if (_curverItem.XType == Common.Nda.Curve.AxisType.Time)
                                {
                                    _dicData[chl]["X"].Add(
                                        Common.SystemUnit.ToDisplayValue(last_time + this_time,
                                        Common.Unit.UnitIndex.Sys));
                                }
                                else
                                {
                                    _dicData[chl]["X"].Add(Common.Nda.Curve.ToDisplayValue(
                                        ndcFile, _curverItem.XType, _curverItem.UnitIndex));
                                }
                                foreach (var item in _curverItem.YName)
                                {
                                    _dicData[chl][item.YAxisType].Add(
                                        Common.Nda.Curve.ToDisplayValue(ndcFile,
                                        item.ParamType, item.UnitIndex));
                                }

                                // Step ID and type are kept per row so UpdateCurve can split each
                                // channel into per-step segments.
                                _dicData[chl]["StepID"].Add(ndcFile.StepID());
                                _dicData[chl]["StepType"].Add(ndcFile.StepType());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LoadNdcData {0}", ex.ToString()));
            }
            finally
            {
                ndcFile.CloseFile();
            }
        }
        /// <summary>
        /// Signature used with Invoke; the argument is not read.
        /// </summary>
        delegate void DelegateUpdateCurve(object obj);
        /// <summary>
        /// Called from the load thread and from RefreshLanguage on the UI thread; Invoke blocks the
        /// caller until UpdateCurve has finished on the UI thread. Nothing happens if the form is
        /// disposed or its handle is not yet created.
        /// </summary>
        private void OnFinishLoad()
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated == true)
                {
                    DelegateUpdateCurve m = new DelegateUpdateCurve(UpdateCurve);
                    this.Invoke(m, new object[] { new object() });
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Runs on the UI thread. For X types listed in CastByStepAxis each channel's rows are cut
        /// into runs of equal StepID, and each run is drawn as its own line so separate steps are
        /// not joined; otherwise one line per channel and series.
        /// </summary>
        private void UpdateCurve(object obj)
        {
            if (Common.Nda.Curve.CastByStepAxis.Contains(_curverItem.XType))
            {
                foreach (var dics in _dicData)
                {
                    var stepIDS = dics.Value["StepID"];
                    var stepTypes = dics.Value["StepType"];
                    // Each tuple is (first row, last row inclusive, step type of that last row).
                    List<Tuple<int, int, int>> indexs = new List<Tuple<int, int, int>>();
                    int lastV = -1;
                    int lastIndex = 0;
                    int realIndex = 0;
                    int lastType = 0;
                    for (int i = 0; i < stepIDS.Count(); ++i)
                    {
                        // Example: StepIDs [1,1,2,2,2] add (0,1) when ID 2 first appears at row 2,
                        // and the check after the loop adds (2,4).
                        if (lastV != (int)stepIDS[i])
                        {
                            if (lastV != -1)
                            {
                                indexs.Add(new Tuple<int, int, int>(lastIndex, realIndex, lastType));
                                lastIndex = realIndex + 1;
                            }
                            lastV = (int)stepIDS[i];
                        }
                        realIndex = i;
                        lastType = (int)stepTypes[i];
                    }
                    // The last run is added only when it spans more than one row; with empty lists
                    // realIndex and lastIndex are both 0 and nothing is added.
                    if (realIndex > lastIndex)
                    {
                        indexs.Add(new Tuple<int, int, int>(lastIndex, realIndex, lastType));
                    }
                    var xList = dics.Value["X"];
                    for (int i = 0; i < _curverItem.YName.Count; ++i)
                    {
                        var yList = dics.Value[_curverItem.YName[i].YAxisType];
                        foreach (var item in indexs)
                        {
                            // 老版本逻辑 不绘制静置工步数据
                            if (item.Item3 == 4 || item.Item3 == 21)
                            {
                                continue;
                            }
                            // X and Y are sliced with the same inclusive range, which relies on
                            // every list of the channel having the same length.
                            var xList1 = xList.GetRange(item.Item1, item.Item2 - item.Item1 + 1);
                            var yList1 = yList.GetRange(item.Item1, item.Item2 - item.Item1 + 1);
                            _curve.AddLineItem(_curverItem.YName[i].YAxisType,
                               _curverItem.YName[i].YLabel, xList1, yList1,
                               _curverItem.BackColor, _curverItem.YName[i].ForeColor, dics.Key);
                        }
                    }
                }
            }
            else
            {
                foreach (var dics in _dicData)
                {
                    var xList = dics.Value["X"];
                    for (int i = 0; i < _curverItem.YName.Count; ++i)
                    {
                        var yList = dics.Value[_curverItem.YName[i].YAxisType];
                        _curve.AddLineItem(_curverItem.YName[i].YAxisType,
                            _curverItem.YName[i].YLabel, xList, yList,
                            _curverItem.BackColor, _curverItem.YName[i].ForeColor, dics.Key);
                    }
                }
            }
            // Rescales both axes to the added data before the graph is put back in the panel.
            _curve.ResetScale(true, true);
            this.CurvorDrawing();
            // Hides the progress indicator started in ResetItems.
            this.progressLoadFile.Visible = false;
            this.progressLoadFile.IsRunning = false;
        }
    }
}
