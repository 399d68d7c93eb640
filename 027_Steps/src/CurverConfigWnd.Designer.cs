using Common.Ndc;
using CommonCtrl;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Steps
{
    partial class CurverConfigWnd
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.expandablePanelY3 = new DevComponents.DotNetBar.ExpandablePanel();
            this.advTreeY3 = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector4 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle10 = new DevComponents.DotNetBar.ElementStyle();
            this.expandablePanelY2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.advTreeY2 = new DevComponents.AdvTree.AdvTree();
            this.node1 = new DevComponents.AdvTree.Node();
            this.node2 = new DevComponents.AdvTree.Node();
            this.node3 = new DevComponents.AdvTree.Node();
            this.nodeConnector3 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle9 = new DevComponents.DotNetBar.ElementStyle();
            this.expandablePanelY4 = new DevComponents.DotNetBar.ExpandablePanel();
            this.advTreeY4 = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector5 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle11 = new DevComponents.DotNetBar.ElementStyle();
            this.contextMenuStripCurveList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.lblBackColor = new DevComponents.DotNetBar.LabelX();
            this.lblCurveName = new DevComponents.DotNetBar.LabelX();
            this.txtCurverName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnAdd = new System.Windows.Forms.Button();
            this.groupPanelCurveProperty = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewLine = new CommonCtrl.DataGridViewNF();
            this.btnxOk = new System.Windows.Forms.Button();
            this.btnxCancel = new System.Windows.Forms.Button();
            this.colorPickerDropDown1 = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.curverColor = new DevComponents.DotNetBar.LabelX();
            this.advTreeCurveList = new DevComponents.AdvTree.AdvTree();
            this.elementStyle6 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeConnector6 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle12 = new DevComponents.DotNetBar.ElementStyle();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAxis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colXAxis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYAxis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expandablePanelX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeX)).BeginInit();
            this.expandablePanelY1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeY1)).BeginInit();
            this.expandablePanelY3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeY3)).BeginInit();
            this.expandablePanelY2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeY2)).BeginInit();
            this.expandablePanelY4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeY4)).BeginInit();
            this.contextMenuStripCurveList.SuspendLayout();
            this.groupPanelCurveProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeCurveList)).BeginInit();
            this.SuspendLayout();
            // 
            // expandablePanelX
            // 
            // 
            // 
            // 
            this.expandablePanelX.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelX.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            this.expandablePanelX.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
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
            this.expandablePanelY1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            this.expandablePanelY1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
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
            this.expandablePanelY1.TitleText = "Y1轴：";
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
            // expandablePanelY3
            // 
            // 
            // 
            // 
            this.expandablePanelY3.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelY3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelY3.Controls.Add(this.advTreeY3);
            this.expandablePanelY3.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelY3.ExpandButtonVisible = false;
            this.expandablePanelY3.HideControlsWhenCollapsed = true;
            this.expandablePanelY3.Location = new System.Drawing.Point(492, 12);
            this.expandablePanelY3.Name = "expandablePanelY3";
            this.expandablePanelY3.Size = new System.Drawing.Size(155, 265);
            // 
            // 
            // 
            this.expandablePanelY3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelY3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelY3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelY3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelY3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanelY3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelY3.Style.GradientAngle = 90;
            this.expandablePanelY3.TabIndex = 2;
            this.expandablePanelY3.TitleStyle.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelY3.TitleStyle.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelY3.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelY3.TitleStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanelY3.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelY3.TitleStyle.GradientAngle = 90;
            this.expandablePanelY3.TitleText = "Y3轴：";
            // 
            // advTreeY3
            // 
            this.advTreeY3.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeY3.AllowDrop = true;
            this.advTreeY3.AllowExternalDrop = false;
            this.advTreeY3.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advTreeY3.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeY3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeY3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeY3.DragDropEnabled = false;
            this.advTreeY3.ExpandWidth = 12;
            this.advTreeY3.Location = new System.Drawing.Point(0, 26);
            this.advTreeY3.Name = "advTreeY3";
            this.advTreeY3.NodesConnector = this.nodeConnector4;
            this.advTreeY3.NodeStyle = this.elementStyle4;
            this.advTreeY3.NodeStyleMouseOver = this.elementStyle10;
            this.advTreeY3.NodeStyleSelected = this.elementStyle10;
            this.advTreeY3.PathSeparator = ";";
            this.advTreeY3.SelectionBox = false;
            this.advTreeY3.Size = new System.Drawing.Size(155, 239);
            this.advTreeY3.Styles.Add(this.elementStyle4);
            this.advTreeY3.Styles.Add(this.elementStyle10);
            this.advTreeY3.TabIndex = 1;
            this.advTreeY3.Text = "advTreeY3";
            this.advTreeY3.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.advTreeY3_AfterCheck);
            this.advTreeY3.Click += new System.EventHandler(this.advTree_Click);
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
            // expandablePanelY2
            // 
            // 
            // 
            // 
            this.expandablePanelY2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelY2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelY2.Controls.Add(this.advTreeY2);
            this.expandablePanelY2.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelY2.ExpandButtonVisible = false;
            this.expandablePanelY2.HideControlsWhenCollapsed = true;
            this.expandablePanelY2.Location = new System.Drawing.Point(331, 12);
            this.expandablePanelY2.Name = "expandablePanelY2";
            this.expandablePanelY2.Size = new System.Drawing.Size(155, 265);
            // 
            // 
            // 
            this.expandablePanelY2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelY2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelY2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelY2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelY2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanelY2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelY2.Style.GradientAngle = 90;
            this.expandablePanelY2.TabIndex = 2;
            this.expandablePanelY2.TitleStyle.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelY2.TitleStyle.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelY2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelY2.TitleStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanelY2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelY2.TitleStyle.GradientAngle = 90;
            this.expandablePanelY2.TitleText = "Y2轴：";
            // 
            // advTreeY2
            // 
            this.advTreeY2.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeY2.AllowDrop = true;
            this.advTreeY2.AllowExternalDrop = false;
            this.advTreeY2.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advTreeY2.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeY2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeY2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeY2.DragDropEnabled = false;
            this.advTreeY2.ExpandWidth = 12;
            this.advTreeY2.Location = new System.Drawing.Point(0, 26);
            this.advTreeY2.Name = "advTreeY2";
            this.advTreeY2.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.advTreeY2.NodesConnector = this.nodeConnector3;
            this.advTreeY2.NodeStyle = this.elementStyle3;
            this.advTreeY2.NodeStyleMouseOver = this.elementStyle9;
            this.advTreeY2.NodeStyleSelected = this.elementStyle9;
            this.advTreeY2.PathSeparator = ";";
            this.advTreeY2.SelectionBox = false;
            this.advTreeY2.Size = new System.Drawing.Size(155, 239);
            this.advTreeY2.Styles.Add(this.elementStyle3);
            this.advTreeY2.Styles.Add(this.elementStyle9);
            this.advTreeY2.TabIndex = 1;
            this.advTreeY2.Text = "advTreeY2";
            this.advTreeY2.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.advTreeY2_AfterCheck);
            this.advTreeY2.Click += new System.EventHandler(this.advTree_Click);
            // 
            // node1
            // 
            this.node1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.node1.CheckBoxVisible = true;
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node2,
            this.node3});
            this.node1.Text = "1";
            // 
            // node2
            // 
            this.node2.CheckBoxVisible = true;
            this.node2.Expanded = true;
            this.node2.Name = "node2";
            this.node2.Text = "2";
            // 
            // node3
            // 
            this.node3.Name = "node3";
            this.node3.Text = "3";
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
            // expandablePanelY4
            // 
            // 
            // 
            // 
            this.expandablePanelY4.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelY4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelY4.Controls.Add(this.advTreeY4);
            this.expandablePanelY4.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanelY4.ExpandButtonVisible = false;
            this.expandablePanelY4.HideControlsWhenCollapsed = true;
            this.expandablePanelY4.Location = new System.Drawing.Point(653, 12);
            this.expandablePanelY4.Name = "expandablePanelY4";
            this.expandablePanelY4.Size = new System.Drawing.Size(155, 265);
            // 
            // 
            // 
            this.expandablePanelY4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelY4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelY4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelY4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelY4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanelY4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelY4.Style.GradientAngle = 90;
            this.expandablePanelY4.TabIndex = 3;
            this.expandablePanelY4.TitleStyle.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelY4.TitleStyle.BackColor2.Color = System.Drawing.Color.White;
            this.expandablePanelY4.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelY4.TitleStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanelY4.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelY4.TitleStyle.GradientAngle = 90;
            this.expandablePanelY4.TitleText = "Y4轴：";
            // 
            // advTreeY4
            // 
            this.advTreeY4.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeY4.AllowDrop = true;
            this.advTreeY4.AllowExternalDrop = false;
            this.advTreeY4.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advTreeY4.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeY4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeY4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeY4.DragDropEnabled = false;
            this.advTreeY4.ExpandWidth = 12;
            this.advTreeY4.Location = new System.Drawing.Point(0, 26);
            this.advTreeY4.Name = "advTreeY4";
            this.advTreeY4.NodesConnector = this.nodeConnector5;
            this.advTreeY4.NodeStyle = this.elementStyle5;
            this.advTreeY4.NodeStyleMouseOver = this.elementStyle11;
            this.advTreeY4.NodeStyleSelected = this.elementStyle11;
            this.advTreeY4.PathSeparator = ";";
            this.advTreeY4.SelectionBox = false;
            this.advTreeY4.Size = new System.Drawing.Size(155, 239);
            this.advTreeY4.Styles.Add(this.elementStyle5);
            this.advTreeY4.Styles.Add(this.elementStyle11);
            this.advTreeY4.TabIndex = 1;
            this.advTreeY4.Text = "advTreeY4";
            this.advTreeY4.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.advTreeY4_AfterCheck);
            this.advTreeY4.Click += new System.EventHandler(this.advTree_Click);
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
            // lblBackColor
            // 
            // 
            // 
            // 
            this.lblBackColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBackColor.Location = new System.Drawing.Point(12, 281);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(89, 30);
            this.lblBackColor.TabIndex = 6;
            this.lblBackColor.Text = "背景色";
            this.lblBackColor.WordWrap = true;
            // 
            // lblCurveName
            // 
            // 
            // 
            // 
            this.lblCurveName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurveName.Location = new System.Drawing.Point(170, 279);
            this.lblCurveName.Name = "lblCurveName";
            this.lblCurveName.Size = new System.Drawing.Size(86, 30);
            this.lblCurveName.TabIndex = 8;
            this.lblCurveName.Text = "曲线名称：";
            this.lblCurveName.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblCurveName.WordWrap = true;
            // 
            // txtCurverName
            // 
            // 
            // 
            // 
            this.txtCurverName.Border.Class = "TextBoxBorder";
            this.txtCurverName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCurverName.Location = new System.Drawing.Point(262, 284);
            this.txtCurverName.Name = "txtCurverName";
            this.txtCurverName.PreventEnterBeep = true;
            this.txtCurverName.Size = new System.Drawing.Size(464, 21);
            this.txtCurverName.TabIndex = 9;
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.Location = new System.Drawing.Point(732, 284);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "添加曲线";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // groupPanelCurveProperty
            // 
            // 
            // 
            // 
            this.groupPanelCurveProperty.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanelCurveProperty.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCurveProperty.Controls.Add(this.dataGridViewLine);
            this.groupPanelCurveProperty.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelCurveProperty.DrawTitleBox = false;
            this.groupPanelCurveProperty.Location = new System.Drawing.Point(9, 313);
            this.groupPanelCurveProperty.Name = "groupPanelCurveProperty";
            this.groupPanelCurveProperty.Size = new System.Drawing.Size(798, 188);
            // 
            // 
            // 
            this.groupPanelCurveProperty.Style.BackColor = System.Drawing.Color.White;
            this.groupPanelCurveProperty.Style.BackColor2 = System.Drawing.Color.White;
            this.groupPanelCurveProperty.Style.BackColorGradientAngle = 90;
            this.groupPanelCurveProperty.Style.BorderBottomWidth = 1;
            this.groupPanelCurveProperty.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelCurveProperty.Style.BorderLeftWidth = 1;
            this.groupPanelCurveProperty.Style.BorderRightWidth = 1;
            this.groupPanelCurveProperty.Style.BorderTopWidth = 1;
            this.groupPanelCurveProperty.Style.CornerDiameter = 4;
            this.groupPanelCurveProperty.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCurveProperty.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelCurveProperty.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelCurveProperty.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelCurveProperty.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCurveProperty.TabIndex = 11;
            this.groupPanelCurveProperty.Text = "曲线属性";
            // 
            // dataGridViewLine
            // 
            this.dataGridViewLine.AllowUserToAddRows = false;
            this.dataGridViewLine.AllowUserToResizeRows = false;
            this.dataGridViewLine.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewLine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colAxis,
            this.colChecked,
            this.colColor,
            this.colXAxis,
            this.colYAxis,
            this.colFill});
            this.dataGridViewLine.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewLine.Name = "dataGridViewLine";
            this.dataGridViewLine.RowHeadersVisible = false;
            this.dataGridViewLine.RowTemplate.Height = 23;
            this.dataGridViewLine.Size = new System.Drawing.Size(792, 164);
            this.dataGridViewLine.TabIndex = 0;
            this.dataGridViewLine.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLine_CellClick);
            this.dataGridViewLine.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewLine_CellPainting);
            this.dataGridViewLine.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLine_CellValueChanged);
            this.dataGridViewLine.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewLine_CurrentCellDirtyStateChanged);
            // 
            // btnxOk
            // 
            this.btnxOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxOk.Location = new System.Drawing.Point(834, 512);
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
            this.btnxCancel.Location = new System.Drawing.Point(930, 512);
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
            // curverColor
            // 
            this.curverColor.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.curverColor.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            // 
            // 
            // 
            this.curverColor.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.curverColor.BackgroundStyle.BorderBottomWidth = 1;
            this.curverColor.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarStripeColor;
            this.curverColor.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            // 
            // 
            // 
            this.curverColor.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.curverColor.BackgroundStyle.BorderLeftWidth = 1;
            // 
            // 
            // 
            this.curverColor.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.curverColor.BackgroundStyle.BorderRightWidth = 1;
            // 
            // 
            // 
            this.curverColor.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.curverColor.BackgroundStyle.BorderTopWidth = 1;
            // 
            // 
            // 
            this.curverColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.curverColor.Location = new System.Drawing.Point(107, 284);
            this.curverColor.Name = "curverColor";
            this.curverColor.Size = new System.Drawing.Size(55, 21);
            this.curverColor.TabIndex = 16;
            this.curverColor.Click += new System.EventHandler(this.curverColor_Click);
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
            this.advTreeCurveList.Location = new System.Drawing.Point(819, 38);
            this.advTreeCurveList.Name = "advTreeCurveList";
            this.advTreeCurveList.NodesConnector = this.nodeConnector6;
            this.advTreeCurveList.NodeStyle = this.elementStyle6;
            this.advTreeCurveList.NodeStyleMouseOver = this.elementStyle12;
            this.advTreeCurveList.NodeStyleSelected = this.elementStyle12;
            this.advTreeCurveList.PathSeparator = ";";
            this.advTreeCurveList.SelectionBox = false;
            this.advTreeCurveList.Size = new System.Drawing.Size(186, 463);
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
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 50;
            // 
            // colAxis
            // 
            this.colAxis.HeaderText = "坐标轴";
            this.colAxis.Name = "colAxis";
            this.colAxis.ReadOnly = true;
            this.colAxis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAxis.Width = 60;
            // 
            // colChecked
            // 
            this.colChecked.HeaderText = "显示";
            this.colChecked.Name = "colChecked";
            this.colChecked.Width = 50;
            // 
            // colColor
            // 
            this.colColor.HeaderText = "颜色";
            this.colColor.Name = "colColor";
            this.colColor.ReadOnly = true;
            this.colColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colColor.Width = 60;
            // 
            // colXAxis
            // 
            this.colXAxis.HeaderText = "X轴参数";
            this.colXAxis.Name = "colXAxis";
            this.colXAxis.ReadOnly = true;
            this.colXAxis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colXAxis.Width = 200;
            // 
            // colYAxis
            // 
            this.colYAxis.HeaderText = "Y轴参数";
            this.colYAxis.Name = "colYAxis";
            this.colYAxis.ReadOnly = true;
            this.colYAxis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colYAxis.Width = 200;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CurverConfigWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1017, 551);
            this.Controls.Add(this.advTreeCurveList);
            this.Controls.Add(this.curverColor);
            this.Controls.Add(this.btnxCancel);
            this.Controls.Add(this.btnxOk);
            this.Controls.Add(this.groupPanelCurveProperty);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtCurverName);
            this.Controls.Add(this.lblCurveName);
            this.Controls.Add(this.lblBackColor);
            this.Controls.Add(this.expandablePanelY4);
            this.Controls.Add(this.expandablePanelY3);
            this.Controls.Add(this.expandablePanelY2);
            this.Controls.Add(this.expandablePanelY1);
            this.Controls.Add(this.expandablePanelX);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CurverConfigWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "曲线设置";
            this.Load += new System.EventHandler(this.CurverConfigWnd_Load);
            this.expandablePanelX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeX)).EndInit();
            this.expandablePanelY1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeY1)).EndInit();
            this.expandablePanelY3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeY3)).EndInit();
            this.expandablePanelY2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeY2)).EndInit();
            this.expandablePanelY4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeY4)).EndInit();
            this.contextMenuStripCurveList.ResumeLayout(false);
            this.groupPanelCurveProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeCurveList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ExpandablePanel expandablePanelX;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanelY1;
        private DevComponents.AdvTree.AdvTree advTreeX;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanelY3;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanelY2;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanelY4;
        private DevComponents.AdvTree.AdvTree advTreeY3;
        private DevComponents.AdvTree.NodeConnector nodeConnector4;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.AdvTree.AdvTree advTreeY2;
        private DevComponents.AdvTree.NodeConnector nodeConnector3;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.AdvTree.AdvTree advTreeY4;
        private DevComponents.AdvTree.NodeConnector nodeConnector5;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.DotNetBar.LabelX lblBackColor;
        private DevComponents.DotNetBar.LabelX lblCurveName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCurverName;
        private System.Windows.Forms.Button btnAdd;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCurveProperty;
        private System.Windows.Forms.Button btnxOk;
        private System.Windows.Forms.Button btnxCancel;
        private DevComponents.DotNetBar.ColorPickerDropDown colorPickerDropDown1;
        private DevComponents.AdvTree.AdvTree advTreeY1;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.LabelX curverColor;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCurveList;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private Node node1;
        private Node node2;
        private Node node3;
        private DevComponents.AdvTree.AdvTree advTreeCurveList;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.AdvTree.NodeConnector nodeConnector6;
        private DataGridViewNF dataGridViewLine;
        private DevComponents.DotNetBar.ElementStyle elementStyle7;
        private DevComponents.DotNetBar.ElementStyle elementStyle8;
        private DevComponents.DotNetBar.ElementStyle elementStyle10;
        private DevComponents.DotNetBar.ElementStyle elementStyle9;
        private DevComponents.DotNetBar.ElementStyle elementStyle11;
        private DevComponents.DotNetBar.ElementStyle elementStyle12;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRename;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colAxis;
        private DataGridViewCheckBoxColumn colChecked;
        private DataGridViewTextBoxColumn colColor;
        private DataGridViewTextBoxColumn colXAxis;
        private DataGridViewTextBoxColumn colYAxis;
        private DataGridViewTextBoxColumn colFill;
    }
}
