/*
 * Dialog that edits a list of chart curves, each pairing one X axis type with one Y axis type. On
 * load, the X list is filled with radio nodes from XAxis and the first one is checked. The curve
 * list shows every curve from ListCurve plus one blank curve at the end, which is selected.
 * Checking an X node rebuilds the Y choices from YAxis and rewrites the selected curve from the
 * current X and Y selections. Selecting a curve moves the X and Y selections to match it, with
 * _isEnableRefreshSgcCurverTable cleared so those check changes do not write back into the curve.
 * OK replaces the contents of ListCurve with every listed curve that has at least one Y line.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using AxisType = Common.Nda.Curve.AxisType;
using YAxisType = Common.Nda.Curve.YAxisType;

namespace Steps
{
    /// <summary>
    /// Set ListCurve, XAxis and YAxis before the form loads, because the Load handler reads them to
    /// build all three lists.
    /// </summary>
    public class LineChartConfig : Form
    {
        /// <summary>
        /// Radio node in the X or Y list that holds one axis type; its displayed text comes from
        /// Common.Nda.Curve.Text for that type.
        /// </summary>
        class NodeAxis : Node
        {
            private AxisType _AxisType;
            /// <summary>
            ///  绑定 轴 类型
            /// </summary>
            public AxisType AxisType
            {
                get { return _AxisType; }
            }
            public NodeAxis(AxisType axisType)
            {
                _AxisType = axisType;
                // The node text is fixed here, so it is set once when the node is built.
                this.Text = ToString();
            }
            public override string ToString()
            {
                return Common.Nda.Curve.Text(_AxisType);
            }
        }
        /// <summary>
        /// 列表界面中  每一条曲线
        /// </summary>
        public class NodeCurve : Node
        {
            /// <summary>
            /// Starts with a fresh curve so the node is never empty; the Curve setter replaces it
            /// and updates the node text to match.
            /// </summary>
            private Common.CurveParam _curve = new Common.CurveParam();
            /// <summary>
            /// 绑定 曲线 类型
            /// </summary>
            public Common.CurveParam Curve
            {
                get { return _curve; }
                set
                {
                    _curve = value;
                    // The node text is kept in step with the curve only through this setter; code
                    // that changes a curve's fields in place must set Text again itself, as
                    // btnAdd_Click and MenuItemRename_Click do.
                    this.Text = _curve.ToString();
                }
            }
            public override string ToString()
            {
                return _curve.ToString();
            }
        }
        /// <summary>
        /// 是否允许刷新列表
        /// </summary>
        private bool _isEnableRefreshSgcCurverTable = true;
        /// <summary>
        /// Designer component container; Dispose releases it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// 外界传入 曲线列表
        /// </summary>
        private List<Common.CurveParam> _listCurve = new List<Common.CurveParam>();
        /// <summary>
        /// This is the caller's list itself. OK clears it and refills it.
        /// </summary>
        public List<Common.CurveParam> ListCurve
        {
            get { return _listCurve; }
            // Replacing the list takes effect only if done before the form loads, since
            // InitCurverListBox reads it once on Load.
            set { _listCurve = value; }
        }
        /// <summary>
        /// X轴可选类型
        /// </summary>
        private AxisType[] _XAxis = Common.Nda.Curve.XAxis;
        /// <summary>
        /// The X axis types offered as radio nodes; read once by InitXAxis on Load.
        /// </summary>
        public AxisType[] XAxis
        {
            get { return _XAxis; }
            set { _XAxis = value; }
        }
        /// <summary>
        /// Y轴可选类型
        /// </summary>
        private Dictionary<AxisType, AxisType[]> _YAxis = Common.Nda.Curve.YAxis;
        /// <summary>
        /// Maps each X axis type to the Y axis types allowed with it; an X type that has no key
        /// leaves the Y list unchanged.
        /// </summary>
        public Dictionary<AxisType, AxisType[]> YAxis
        {
            get { return _YAxis; }
            set { _YAxis = value; }
        }

        private ExpandablePanel expandablePanelX;
        private AdvTree advTreeX;
        private ElementStyle elementStyle1;
        private NodeConnector nodeConnector1;
        private NodeConnector nodeConnector4;
        private ElementStyle elementStyle4;
        private NodeConnector nodeConnector3;
        private ElementStyle elementStyle3;
        private NodeConnector nodeConnector5;
        private ElementStyle elementStyle5;
        private ExpandablePanel expandablePanelY1;
        private Button btnxOk;
        private Button btnxCancel;
        private ColorPickerDropDown colorPickerDropDown1;
        private AdvTree advTreeY1;
        private NodeConnector nodeConnector2;
        private ElementStyle elementStyle2;
        private ContextMenuStrip contextMenuStripCurveList;
        private ToolStripMenuItem MenuItemDelete;
        private AdvTree advTreeCurveList;
        private ElementStyle elementStyle6;
        private NodeConnector nodeConnector6;
        private ElementStyle elementStyle7;
        private ElementStyle elementStyle8;
        private ElementStyle elementStyle10;
        private ElementStyle elementStyle9;
        private ElementStyle elementStyle11;
        private ElementStyle elementStyle12;
        private ToolStripMenuItem MenuItemRename;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCurverName;
        private LabelX lblCurveName;
        private Button btnAdd;
        public LineChartConfig()
        {
            this.InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// 刷新界面语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Runs after InitializeComponent, so these resource strings overwrite the designer's
            // fixed Chinese captions.
            this.Text = Common.Resource.Resource.CurveSet;
            expandablePanelX.TitleText = string.Format(Common.Resource.Resource1.axis, "X") + ":";
            expandablePanelY1.TitleText = string.Format(Common.Resource.Resource1.axis, "Y") + ":";

            lblCurveName.Text = Common.Resource.Resource.curveName;
            btnAdd.Text = Common.Resource.Resource.addCurve;
            btnxOk.Text = Common.Resource.Resource.ok;
            btnxCancel.Text = Common.Resource.Resource.cancel;

            MenuItemDelete.Text = Common.Resource.Resource.delete;
            MenuItemRename.Text = Common.Resource.Resource.Rename;
        }

        /// <summary>
        /// 初始化 曲线 列表
        /// </summary>
        private void InitCurverListBox()
        {
            // The trailing blank curve gives the user an entry to fill in; it has no Y line until
            // an axis is picked, so OK drops it if it is left untouched.
            Common.CurveParam newCurve = new Common.CurveParam();
            foreach (Common.CurveParam cur in _listCurve)
            {
                AddCurveToTree(cur);
            }
            AddCurveToTree(newCurve);
            // Selecting the last node, the blank curve, raises AfterNodeSelect, which moves the
            // axis selections to that curve.
            advTreeCurveList.SelectedIndex = advTreeCurveList.Nodes.Count - 1;
        }

        /// <summary>
        /// Adds a checkbox node bound to the given curve object, with the box ticked when the
        /// curve's IsShow is set, and returns the node so callers can select it.
        /// </summary>
        private NodeCurve AddCurveToTree(Common.CurveParam cur)
        {
            NodeCurve n = new NodeCurve();
            n.Curve = cur;
            n.CheckBoxStyle = eCheckBoxStyle.CheckBox;
            n.CheckBoxVisible = true;
            n.Checked = cur.IsShow;
            advTreeCurveList.Nodes.Add(n);
            return n;
        }
        private void InitXAxis()
        {
            // Runs before InitCurverListBox on Load, so an X type is already chosen when the first
            // curve is selected and synced.
            InitAxis(this.advTreeX, _XAxis);
            if (advTreeX.Nodes.Count > 0)
            {
                advTreeX.SelectedNode = advTreeX.Nodes[0];
                advTreeX.SelectedNode.Checked = true;
            }
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        /// <param name="advTree"></param>
        /// <param name="axisTypes"></param>
        private void InitAxis(AdvTree advTree, AxisType[] axisTypes)
        {
            // Clears the list first, so calling this again replaces the choices instead of adding
            // to them.
            advTree.Nodes.Clear();
            foreach (AxisType axisType in axisTypes)
            {
                NodeAxis n = new NodeAxis(axisType);
                n.CheckBoxStyle = eCheckBoxStyle.RadioButton;
                n.CheckBoxVisible = true;
                advTree.Nodes.Add(n);
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void CurverConfigWnd_Load(object sender, EventArgs e)
        {
            InitXAxis();
            InitCurverListBox();
        }

        /// <summary>
        /// 用户漆选中  X轴类型的按钮
        /// </summary>
        private void advTreeX_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            // Any exception is logged and not rethrown, so a failure leaves the dialog open with
            // its current state.
            try
            {
                if (advTreeX.SelectedNode != null)
                {
                    // An unchecked top-level radio node is checked again and the handler returns,
                    // so the X list never ends up with no choice.
                    if (advTreeX.SelectedNode.Level == 0 && !advTreeX.SelectedNode.Checked)
                    {
                        advTreeX.SelectedNode.Checked = true;
                        return;
                    }
                    NodeAxis node = advTreeX.SelectedNode as NodeAxis;
                    if (node != null)
                    {
                        //刷新Y轴
                        SetYAxis(node.AxisType);
                    }
                }
                NodeCurve curverNode = advTreeCurveList.SelectedNode as NodeCurve;
                RefreshCurrTreeNode(curverNode);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("advTreeX_AfterCheck {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 设置Y轴可选项
        /// </summary>
        private void SetYAxis(AxisType xAxis)
        {
            // When the X type has no entry in YAxis, the old Y choices stay as they are.
            if (!_YAxis.ContainsKey(xAxis))
            {
                return;
            }
            AxisType[] axisYs = _YAxis[xAxis];
            // Holds only advTreeY1; the loops are written over a list of trees.
            List<AdvTree> listAdvTreeY = new List<AdvTree>() { this.advTreeY1 };
            // 在重画界面中使用BeginUpdate和EndUpdate方法，禁止控件重画，结束后再重画控件
            foreach (AdvTree advTree in listAdvTreeY)
            {
                // Painting is held off while every tree is rebuilt; EndUpdate in the second loop
                // lets it repaint once.
                advTree.BeginUpdate();
                InitAxis(advTree, axisYs);
            }
            foreach (AdvTree advTree in listAdvTreeY)
            {
                // The first Y type is selected and checked, so every change of X resets the Y
                // choice to its first option.
                advTree.SelectedNode = advTree.Nodes[0];
                advTree.SelectedNode.Checked = true;
                advTree.EndUpdate();
            }
        }

        /// <summary>
        /// Y轴某个曲线链表被选中
        /// </summary>
        private void advTree_Click(object sender, EventArgs e)
        {
            // Only real mouse clicks count; clicking a top-level node checks its radio, so
            // clicking the text works like clicking the button.
            AdvTree advTree = sender as AdvTree;
            MouseEventArgs mouseEvent = e as MouseEventArgs;
            if (mouseEvent == null)
            {
                return;
            }
            if (advTree != null && advTree.SelectedNode != null)
            {
                if (advTree.SelectedNode.Level == 0)
                {
                    advTree.SelectedNode.Checked = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 用户选中  Y轴类型的按钮
        /// </summary>
        private void advTreeY1_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            // Handles the user checking a Y node by rewriting the selected curve.
            advTreeY_AfterCheck(advTreeY1, YAxisType.Y1, Color.Red, true);
        }

        /// <summary>
        /// 用户选中  Y轴类型的按钮
        /// </summary>
        private void advTreeY_AfterCheck(AdvTree advTreeY, YAxisType yAxisType, Color defaultColor, bool bShow)
        {
            // Skipped while AfterNodeSelect is syncing the lists, so restoring a curve's axes does
            // not rebuild that curve.
            if (!_isEnableRefreshSgcCurverTable)
            {
                return;
            }
            NodeCurve curverNode = this.advTreeCurveList.SelectedNode as NodeCurve;
            RefreshCurrTreeNode(curverNode);
        }

        /// <summary>
        /// 添加 一条曲线
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Reuses the first curve that still has no Y lines, usually the trailing blank
                // entry, rather than adding another empty one. For example, with curves A (one Y
                // line) and a blank entry, the typed name goes to the blank entry.
                foreach (object obj in this.advTreeCurveList.Nodes)
                {
                    NodeCurve n = obj as NodeCurve;
                    // 找到没有添加子项的结点
                    if (n != null && n.Curve.ListYLine.Count <= 0)
                    {
                        n.Curve.LabelName = txtCurverName.Text;
                        this.advTreeCurveList.SelectedNode = n;
                        n.Text = n.Curve.ToString();
                        txtCurverName.Text = string.Empty;
                        return;
                    }
                }
                // 都添加子项了也允许添加： 手动在表格中添加一条 空的曲线
                Common.CurveParam newCurve = new Common.CurveParam();
                // Reached only when every curve already has a Y line; the new curve gets a name
                // but no axes until the user checks an X or Y node.
                newCurve.LabelName = txtCurverName.Text;
                NodeCurve node = AddCurveToTree(newCurve);
                this.advTreeCurveList.SelectedNode = node;
                txtCurverName.Text = string.Empty;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("btnAdd_Click {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 刷新 表格 相应行
        /// </summary>
        /// <param name="node">列表框中 一条 曲线的 结点</param>
        private void RefreshCurrTreeNode(NodeCurve node)
        {
            // Rebuilds the given curve node from the current X and Y selections, keeping only its
            // label name.
            if (node == null)
            {
                return;
            }
            // False while AfterNodeSelect is setting the axes from the selected curve, so that
            // sync never writes back into the curve.
            if (!_isEnableRefreshSgcCurverTable)
            {
                return;
            }
            // A new curve object is built, so settings other than the label, X type and Y line are
            // not carried over from the old curve.
            Common.CurveParam curve = new Common.CurveParam();
            curve.LabelName = node.Curve.LabelName;
            NodeAxis xNode = advTreeX.SelectedNode as NodeAxis;
            NodeAxis yNode1 = advTreeY1.SelectedNode as NodeAxis;
            if (xNode != null)
            {
                curve.XType = xNode.AxisType;
            }
            if (yNode1 != null)
            {
                // Only the single selected Y type is kept, so a curve built here has exactly one Y
                // line.
                curve.ListYLine.Clear();
                Common.CurveLineParam param = new Common.CurveLineParam();
                param.AxisType = yNode1.AxisType;
                curve.ListYLine.Add(param);
            }
            node.Curve = curve;
            node.CheckBoxStyle = eCheckBoxStyle.CheckBox;
            node.CheckBoxVisible = true;
            // A rebuilt curve is always ticked, whatever its box showed before.
            node.Checked = true;
        }

        /// <summary>
        /// 界面：取消按钮
        /// </summary>
        private void btnxCancel_Click(object sender, EventArgs e)
        {
            // Sets DialogResult to Cancel, so ListCurve is left unchanged.
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 界面：确定
        /// </summary>
        private void btnxOk_Click(object sender, EventArgs e)
        {
            // The caller's list is emptied and refilled, so the caller sees the result without
            // reading ListCurve again.
            _listCurve.Clear();
            // Every node in this list is a NodeCurve, since AddCurveToTree is the only place nodes
            // are added.
            foreach (NodeCurve n in this.advTreeCurveList.Nodes)
            {
                Common.CurveParam cur = n.Curve;
                // Curves without a Y line, such as an untouched blank entry, are dropped; the
                // others are kept in list order.
                if (cur.ListYLine.Count > 0)
                {
                    // The tick box becomes the curve's IsShow flag.
                    cur.IsShow = n.Checked;
                    _listCurve.Add(cur);
                }
            }
            this.Close();
            this.DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Delete is disabled when one node or none is left, so the list cannot be emptied from the
        /// menu.
        /// </summary>
        private void contextMenuStripCurveList_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (advTreeCurveList.Nodes.Count <= 1)
                {
                    MenuItemDelete.Enabled = false;
                }
                else
                {
                    MenuItemDelete.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("contextMenuStripCurveList_Opening {0}", ex.ToString()));
            }
        }

        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes the selected curve from the list; ListCurve itself changes only when OK
                // is pressed.
                Node node = advTreeCurveList.SelectedNode;
                advTreeCurveList.Nodes.Remove(node);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemDelete_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// A rename changes only the label and node text; the curve's axes stay as they are.
        /// </summary>
        private void MenuItemRename_Click(object sender, EventArgs e)
        {
            try
            {
                NodeCurve node = advTreeCurveList.SelectedNode as NodeCurve;
                if (node != null)
                {
                    // WndRename is shown as a modal dialog; the label changes only if it returns
                    // OK.
                    WndRename wnd = new WndRename();
                    if (wnd.ShowDialog() == DialogResult.OK)
                    {
                        node.Curve.LabelName = wnd.CurveName;
                        node.Text = node.Curve.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemDelete_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Moves the X and Y selections to match the newly selected curve without changing that
        /// curve.
        /// </summary>
        private void advTreeCurveList_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                NodeCurve node = advTreeCurveList.SelectedNode as NodeCurve;
                if (node == null)
                {
                    return;
                }
                // Cleared here and set again in finally, so an exception cannot leave refreshing
                // turned off.
                _isEnableRefreshSgcCurverTable = false;
                // X is restored first because an X change runs advTreeX_AfterCheck, which rebuilds
                // the Y list through SetYAxis; the Y match is searched afterwards in whatever list
                // is shown then.
                foreach (NodeAxis subNode in this.advTreeX.Nodes)
                {
                    if (subNode.AxisType == node.Curve.XType)
                    {
                        this.advTreeX.SelectedIndex = subNode.Index;
                        subNode.Checked = true;
                        break;
                    }
                }
                // Only the curve's first Y line is matched against the Y list.
                bool foundY1 = false;
                if (node.Curve.ListYLine.Count > 0)
                {
                    foreach (NodeAxis subNode in this.advTreeY1.Nodes)
                    {
                        if (subNode.AxisType == node.Curve.ListYLine[0].AxisType)
                        {
                            subNode.Checked = true;
                            this.advTreeY1.SelectedIndex = subNode.Index;
                            foundY1 = true;
                            break;
                        }
                    }
                }
                // A curve with no Y line, or one whose Y type is not offered, leaves every Y node
                // unchecked with the first node selected.
                if (!foundY1)
                {
                    foreach (Node yNode in this.advTreeY1.Nodes)
                    {
                        yNode.Checked = false;
                    }
                    this.advTreeY1.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("advTreeCurveList_SelectedIndexChanged {0}", ex.ToString()));
            }
            finally
            {
                _isEnableRefreshSgcCurverTable = true;
            }
        }

        private void advTreeCurveList_MouseClick(object sender, MouseEventArgs e)
        {

        }


        /// <summary>
        /// 清理资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 初始化设计器
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.expandablePanelX = new DevComponents.DotNetBar.ExpandablePanel();
            this.advTreeX = new DevComponents.AdvTree.AdvTree();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle7 = new DevComponents.DotNetBar.ElementStyle();
            this.expandablePanelY1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.advTreeY1 = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle8 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeConnector4 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle10 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeConnector3 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle9 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeConnector5 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle11 = new DevComponents.DotNetBar.ElementStyle();
            this.contextMenuStripCurveList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.btnxOk = new System.Windows.Forms.Button();
            this.btnxCancel = new System.Windows.Forms.Button();
            this.colorPickerDropDown1 = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.advTreeCurveList = new DevComponents.AdvTree.AdvTree();
            this.elementStyle6 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeConnector6 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle12 = new DevComponents.DotNetBar.ElementStyle();
            this.txtCurverName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCurveName = new DevComponents.DotNetBar.LabelX();
            this.btnAdd = new System.Windows.Forms.Button();
            this.expandablePanelX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeX)).BeginInit();
            this.expandablePanelY1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeY1)).BeginInit();
            this.contextMenuStripCurveList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeCurveList)).BeginInit();
            this.SuspendLayout();
            // 
            // expandablePanelX
            // 
            // 
            // 
            // 
            this.expandablePanelX.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelX.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanelX.Controls.Add(this.advTreeX);
            this.expandablePanelX.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelX.ExpandButtonVisible = false;
            this.expandablePanelX.HideControlsWhenCollapsed = true;
            this.expandablePanelX.Location = new System.Drawing.Point(9, 12);
            this.expandablePanelX.Name = "expandablePanelX";
            this.expandablePanelX.Size = new System.Drawing.Size(155, 265);
            // 
            // 
            // 
            this.expandablePanelX.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelX.Style.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelX.Style.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelX.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.expandablePanelX.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanelX.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelX.Style.GradientAngle = 90;
            this.expandablePanelX.TabIndex = 0;
            this.expandablePanelX.TitleStyle.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelX.TitleStyle.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelX.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelX.TitleStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanelX.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelX.TitleStyle.GradientAngle = 90;
            this.expandablePanelX.TitleText = "X轴:";
            // 
            // advTreeX
            // 
            this.advTreeX.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeX.AllowDrop = true;
            this.advTreeX.AllowExternalDrop = false;
            this.advTreeX.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advTreeX.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeX.CellStyleDefault = this.elementStyle1;
            this.advTreeX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeX.DragDropEnabled = false;
            this.advTreeX.ExpandWidth = 12;
            this.advTreeX.Location = new System.Drawing.Point(0, 26);
            this.advTreeX.MultiSelect = true;
            this.advTreeX.Name = "advTreeX";
            this.advTreeX.NodesConnector = this.nodeConnector1;
            this.advTreeX.NodeStyle = this.elementStyle1;
            this.advTreeX.NodeStyleMouseOver = this.elementStyle7;
            this.advTreeX.NodeStyleSelected = this.elementStyle7;
            this.advTreeX.PathSeparator = ";";
            this.advTreeX.SelectionBox = false;
            this.advTreeX.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            this.advTreeX.Size = new System.Drawing.Size(155, 239);
            this.advTreeX.Styles.Add(this.elementStyle1);
            this.advTreeX.Styles.Add(this.elementStyle7);
            this.advTreeX.TabIndex = 1;
            this.advTreeX.Text = "advTreeX";
            this.advTreeX.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.advTreeX_AfterCheck);
            this.advTreeX.Click += new System.EventHandler(this.advTree_Click);
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            this.elementStyle1.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle7
            // 
            this.elementStyle7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle7.BackColor2 = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle7.BackColorGradientAngle = 90;
            this.elementStyle7.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle7.Name = "elementStyle7";
            this.elementStyle7.TextColor = System.Drawing.Color.Black;
            // 
            // expandablePanelY1
            // 
            // 
            // 
            // 
            this.expandablePanelY1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelY1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanelY1.Controls.Add(this.advTreeY1);
            this.expandablePanelY1.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelY1.ExpandButtonVisible = false;
            this.expandablePanelY1.HideControlsWhenCollapsed = true;
            this.expandablePanelY1.Location = new System.Drawing.Point(170, 12);
            this.expandablePanelY1.Name = "expandablePanelY1";
            this.expandablePanelY1.Size = new System.Drawing.Size(155, 265);
            // 
            // 
            // 
            this.expandablePanelY1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelY1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelY1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelY1.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.expandablePanelY1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanelY1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelY1.Style.GradientAngle = 90;
            this.expandablePanelY1.TabIndex = 1;
            this.expandablePanelY1.TitleStyle.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelY1.TitleStyle.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelY1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelY1.TitleStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanelY1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelY1.TitleStyle.GradientAngle = 90;
            this.expandablePanelY1.TitleText = "Y轴：";
            // 
            // advTreeY1
            // 
            this.advTreeY1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeY1.AllowDrop = true;
            this.advTreeY1.AllowExternalDrop = false;
            this.advTreeY1.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advTreeY1.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeY1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeY1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeY1.DragDropEnabled = false;
            this.advTreeY1.ExpandWidth = 12;
            this.advTreeY1.Location = new System.Drawing.Point(0, 26);
            this.advTreeY1.Name = "advTreeY1";
            this.advTreeY1.NodesConnector = this.nodeConnector2;
            this.advTreeY1.NodeStyle = this.elementStyle2;
            this.advTreeY1.NodeStyleMouseOver = this.elementStyle8;
            this.advTreeY1.NodeStyleSelected = this.elementStyle8;
            this.advTreeY1.PathSeparator = ";";
            this.advTreeY1.SelectionBox = false;
            this.advTreeY1.Size = new System.Drawing.Size(155, 239);
            this.advTreeY1.Styles.Add(this.elementStyle2);
            this.advTreeY1.Styles.Add(this.elementStyle8);
            this.advTreeY1.TabIndex = 2;
            this.advTreeY1.Text = "advTreeY1";
            this.advTreeY1.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.advTreeY1_AfterCheck);
            this.advTreeY1.Click += new System.EventHandler(this.advTree_Click);
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle8
            // 
            this.elementStyle8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle8.BackColor2 = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle8.BackColorGradientAngle = 90;
            this.elementStyle8.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle8.Name = "elementStyle8";
            // 
            // nodeConnector4
            // 
            this.nodeConnector4.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle4
            // 
            this.elementStyle4.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle10
            // 
            this.elementStyle10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle10.BackColor2 = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle10.BackColorGradientAngle = 90;
            this.elementStyle10.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle10.Name = "elementStyle10";
            // 
            // nodeConnector3
            // 
            this.nodeConnector3.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle3
            // 
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle9
            // 
            this.elementStyle9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle9.BackColor2 = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle9.BackColorGradientAngle = 90;
            this.elementStyle9.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle9.Name = "elementStyle9";
            // 
            // nodeConnector5
            // 
            this.nodeConnector5.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle5
            // 
            this.elementStyle5.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle5.Name = "elementStyle5";
            this.elementStyle5.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle11
            // 
            this.elementStyle11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle11.BackColor2 = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle11.BackColorGradientAngle = 90;
            this.elementStyle11.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle11.Name = "elementStyle11";
            // 
            // contextMenuStripCurveList
            // 
            this.contextMenuStripCurveList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDelete,
            this.MenuItemRename});
            this.contextMenuStripCurveList.Name = "contextMenuStrip1";
            this.contextMenuStripCurveList.Size = new System.Drawing.Size(113, 48);
            this.contextMenuStripCurveList.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCurveList_Opening);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new System.Drawing.Size(112, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // MenuItemRename
            // 
            this.MenuItemRename.Name = "MenuItemRename";
            this.MenuItemRename.Size = new System.Drawing.Size(112, 22);
            this.MenuItemRename.Text = "重命名";
            this.MenuItemRename.Click += new System.EventHandler(this.MenuItemRename_Click);
            // 
            // btnxOk
            // 
            this.btnxOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxOk.Location = new System.Drawing.Point(340, 286);
            this.btnxOk.Name = "btnxOk";
            this.btnxOk.Size = new System.Drawing.Size(75, 23);
            this.btnxOk.TabIndex = 13;
            this.btnxOk.Text = "确定";
            this.btnxOk.UseVisualStyleBackColor = true;
            this.btnxOk.Click += new System.EventHandler(this.btnxOk_Click);
            // 
            // btnxCancel
            // 
            this.btnxCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxCancel.Location = new System.Drawing.Point(421, 286);
            this.btnxCancel.Name = "btnxCancel";
            this.btnxCancel.Size = new System.Drawing.Size(75, 23);
            this.btnxCancel.TabIndex = 14;
            this.btnxCancel.Text = "取消";
            this.btnxCancel.UseVisualStyleBackColor = true;
            this.btnxCancel.Click += new System.EventHandler(this.btnxCancel_Click);
            // 
            // colorPickerDropDown1
            // 
            this.colorPickerDropDown1.CanCustomize = false;
            this.colorPickerDropDown1.GlobalItem = false;
            this.colorPickerDropDown1.Name = "colorPickerDropDown1";
            this.colorPickerDropDown1.Text = "colorPickerDropDown1";
            // 
            // advTreeCurveList
            // 
            this.advTreeCurveList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeCurveList.AllowDrop = true;
            this.advTreeCurveList.AllowExternalDrop = false;
            this.advTreeCurveList.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advTreeCurveList.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeCurveList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeCurveList.CellStyleDefault = this.elementStyle6;
            this.advTreeCurveList.ContextMenuStrip = this.contextMenuStripCurveList;
            this.advTreeCurveList.DragDropEnabled = false;
            this.advTreeCurveList.ExpandWidth = 12;
            this.advTreeCurveList.Location = new System.Drawing.Point(331, 12);
            this.advTreeCurveList.Name = "advTreeCurveList";
            this.advTreeCurveList.NodesConnector = this.nodeConnector6;
            this.advTreeCurveList.NodeStyle = this.elementStyle6;
            this.advTreeCurveList.NodeStyleMouseOver = this.elementStyle12;
            this.advTreeCurveList.NodeStyleSelected = this.elementStyle12;
            this.advTreeCurveList.PathSeparator = ";";
            this.advTreeCurveList.SelectionBox = false;
            this.advTreeCurveList.Size = new System.Drawing.Size(165, 265);
            this.advTreeCurveList.Styles.Add(this.elementStyle6);
            this.advTreeCurveList.Styles.Add(this.elementStyle12);
            this.advTreeCurveList.TabIndex = 17;
            this.advTreeCurveList.Text = "advTree1";
            this.advTreeCurveList.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTreeCurveList_AfterNodeSelect);
            this.advTreeCurveList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.advTreeCurveList_MouseClick);
            // 
            // elementStyle6
            // 
            this.elementStyle6.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle6.Name = "elementStyle6";
            this.elementStyle6.TextColor = System.Drawing.SystemColors.ControlText;
            this.elementStyle6.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // nodeConnector6
            // 
            this.nodeConnector6.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle12
            // 
            this.elementStyle12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle12.BackColor2 = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle12.BackColorGradientAngle = 90;
            this.elementStyle12.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle12.Name = "elementStyle12";
            // 
            // txtCurverName
            // 
            // 
            // 
            // 
            this.txtCurverName.Border.Class = "TextBoxBorder";
            this.txtCurverName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCurverName.Location = new System.Drawing.Point(79, 286);
            this.txtCurverName.Name = "txtCurverName";
            this.txtCurverName.PreventEnterBeep = true;
            this.txtCurverName.Size = new System.Drawing.Size(158, 21);
            this.txtCurverName.TabIndex = 19;
            // 
            // lblCurveName
            // 
            this.lblCurveName.AutoSize = true;
            // 
            // 
            // 
            this.lblCurveName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurveName.Location = new System.Drawing.Point(8, 287);
            this.lblCurveName.Name = "lblCurveName";
            this.lblCurveName.Size = new System.Drawing.Size(68, 18);
            this.lblCurveName.TabIndex = 18;
            this.lblCurveName.Text = "曲线名称：";
            this.lblCurveName.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblCurveName.WordWrap = true;
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.Location = new System.Drawing.Point(243, 286);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 20;
            this.btnAdd.Text = "添加曲线";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // LineChartConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(511, 317);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtCurverName);
            this.Controls.Add(this.lblCurveName);
            this.Controls.Add(this.advTreeCurveList);
            this.Controls.Add(this.btnxCancel);
            this.Controls.Add(this.btnxOk);
            this.Controls.Add(this.expandablePanelY1);
            this.Controls.Add(this.expandablePanelX);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LineChartConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "曲线设置";
            this.Load += new System.EventHandler(this.CurverConfigWnd_Load);
            this.expandablePanelX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeX)).EndInit();
            this.expandablePanelY1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeY1)).EndInit();
            this.contextMenuStripCurveList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeCurveList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
