namespace BTS
{
    partial class UserManagerWnd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.advTree1 = new DevComponents.AdvTree.AdvTree();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeUserGroup = new DevComponents.AdvTree.Node();
            this.nodeAddUserGroup = new DevComponents.AdvTree.Node();
            this.nodeModifyUserGroup = new DevComponents.AdvTree.Node();
            this.nodeDelUserGroup = new DevComponents.AdvTree.Node();
            this.nodeUser = new DevComponents.AdvTree.Node();
            this.nodeAddUser = new DevComponents.AdvTree.Node();
            this.nodeModifyUser = new DevComponents.AdvTree.Node();
            this.nodeDelUser = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.panelDelUser = new DevComponents.DotNetBar.PanelEx();
            this.comboBoxUserDel = new System.Windows.Forms.ComboBox();
            this.lblUserName1 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxGroupInUserDel = new System.Windows.Forms.ComboBox();
            this.lblUserGroup4 = new DevComponents.DotNetBar.LabelX();
            this.lblDelUser = new DevComponents.DotNetBar.LabelX();
            this.panelAddUser = new DevComponents.DotNetBar.PanelEx();
            this.txtNewPwdInUserAdd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblNewPwdInUserAdd = new DevComponents.DotNetBar.LabelX();
            this.checkBoxShowCharacter2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPwdInUserAdd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPwd2 = new DevComponents.DotNetBar.LabelX();
            this.txtNewUserName = new CommonCtrl.LimitTextBox();
            this.lblUserName3 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxGroupInUserAdd = new System.Windows.Forms.ComboBox();
            this.lblUserGroup6 = new DevComponents.DotNetBar.LabelX();
            this.lblAddUser = new DevComponents.DotNetBar.LabelX();
            this.panelModifyUser = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxShowCharacter1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboBoxUserName = new System.Windows.Forms.ComboBox();
            this.txtPwdInUserModify = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPwd1 = new DevComponents.DotNetBar.LabelX();
            this.lblUserName2 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxGroupInUserModify = new System.Windows.Forms.ComboBox();
            this.lblUserGroup5 = new DevComponents.DotNetBar.LabelX();
            this.lblModifyUser = new DevComponents.DotNetBar.LabelX();
            this.panelAddGroup = new DevComponents.DotNetBar.PanelEx();
            this.advTreeUserGroupAdd = new DevComponents.AdvTree.AdvTree();
            this.txtNewGroupName = new CommonCtrl.LimitTextBox();
            this.lblUserGroup3 = new DevComponents.DotNetBar.LabelX();
            this.lblAddUserGroup = new DevComponents.DotNetBar.LabelX();
            this.panelModifyGroup = new DevComponents.DotNetBar.PanelEx();
            this.advTreeUserGroupModify = new DevComponents.AdvTree.AdvTree();
            this.comboBoxGroupModify = new System.Windows.Forms.ComboBox();
            this.lblUserGroup2 = new DevComponents.DotNetBar.LabelX();
            this.lblModifyUserGroup = new DevComponents.DotNetBar.LabelX();
            this.panelDelGroup = new DevComponents.DotNetBar.PanelEx();
            this.comboBoxGroupDel = new System.Windows.Forms.ComboBox();
            this.lblUserGroup1 = new DevComponents.DotNetBar.LabelX();
            this.lblDelUserGroup = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
            this.panelDelUser.SuspendLayout();
            this.panelAddUser.SuspendLayout();
            this.panelModifyUser.SuspendLayout();
            this.panelAddGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeUserGroupAdd)).BeginInit();
            this.panelModifyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeUserGroupModify)).BeginInit();
            this.panelDelGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.advTree1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelDelUser);
            this.splitContainer1.Panel2.Controls.Add(this.panelAddUser);
            this.splitContainer1.Panel2.Controls.Add(this.panelModifyUser);
            this.splitContainer1.Panel2.Controls.Add(this.panelAddGroup);
            this.splitContainer1.Panel2.Controls.Add(this.panelModifyGroup);
            this.splitContainer1.Panel2.Controls.Add(this.panelDelGroup);
            this.splitContainer1.Size = new System.Drawing.Size(500, 314);
            this.splitContainer1.SplitterDistance = 163;
            this.splitContainer1.TabIndex = 0;
            // 
            // advTree1
            // 
            this.advTree1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree1.AllowDrop = true;
            this.advTree1.AllowExternalDrop = false;
            this.advTree1.BackColor = System.Drawing.SystemColors.Control;
            this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree1.Columns.Add(this.columnHeader1);
            this.advTree1.ColumnsVisible = false;
            this.advTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTree1.Location = new System.Drawing.Point(0, 0);
            this.advTree1.Name = "advTree1";
            this.advTree1.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeUserGroup,
            this.nodeUser});
            this.advTree1.NodesConnector = this.nodeConnector1;
            this.advTree1.NodeStyle = this.elementStyle1;
            this.advTree1.PathSeparator = ";";
            this.advTree1.Size = new System.Drawing.Size(163, 314);
            this.advTree1.Styles.Add(this.elementStyle2);
            this.advTree1.TabIndex = 1;
            this.advTree1.Text = "advTree1";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "Column";
            this.columnHeader1.Width.Absolute = 160;
            // 
            // nodeUserGroup
            // 
            this.nodeUserGroup.Expanded = true;
            this.nodeUserGroup.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Hidden;
            this.nodeUserGroup.Name = "nodeUserGroup";
            this.nodeUserGroup.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeAddUserGroup,
            this.nodeModifyUserGroup,
            this.nodeDelUserGroup});
            this.nodeUserGroup.Text = "用户组";
            // 
            // nodeAddUserGroup
            // 
            this.nodeAddUserGroup.Expanded = true;
            this.nodeAddUserGroup.Name = "nodeAddUserGroup";
            this.nodeAddUserGroup.Text = "添加用户组";
            this.nodeAddUserGroup.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeModifyUserGroup
            // 
            this.nodeModifyUserGroup.Expanded = true;
            this.nodeModifyUserGroup.Name = "nodeModifyUserGroup";
            this.nodeModifyUserGroup.Text = "修改用户组";
            this.nodeModifyUserGroup.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeDelUserGroup
            // 
            this.nodeDelUserGroup.Expanded = true;
            this.nodeDelUserGroup.Name = "nodeDelUserGroup";
            this.nodeDelUserGroup.Text = "删除用户组";
            this.nodeDelUserGroup.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeUser
            // 
            this.nodeUser.Expanded = true;
            this.nodeUser.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Hidden;
            this.nodeUser.Name = "nodeUser";
            this.nodeUser.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeAddUser,
            this.nodeModifyUser,
            this.nodeDelUser});
            this.nodeUser.Text = "用户";
            // 
            // nodeAddUser
            // 
            this.nodeAddUser.Expanded = true;
            this.nodeAddUser.Name = "nodeAddUser";
            this.nodeAddUser.Text = "添加用户";
            this.nodeAddUser.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeModifyUser
            // 
            this.nodeModifyUser.Expanded = true;
            this.nodeModifyUser.Name = "nodeModifyUser";
            this.nodeModifyUser.Text = "修改用户";
            this.nodeModifyUser.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeDelUser
            // 
            this.nodeDelUser.Expanded = true;
            this.nodeDelUser.Name = "nodeDelUser";
            this.nodeDelUser.Text = "删除用户";
            this.nodeDelUser.NodeClick += new System.EventHandler(this.node_NodeClick);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(210, 224, 252);
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderBottomWidth = 1;
            this.elementStyle2.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle2.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderLeftWidth = 1;
            this.elementStyle2.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderRightWidth = 1;
            this.elementStyle2.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderTopWidth = 1;
            this.elementStyle2.CornerDiameter = 4;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Description = "BlueLight";
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 1;
            this.elementStyle2.PaddingLeft = 1;
            this.elementStyle2.PaddingRight = 1;
            this.elementStyle2.PaddingTop = 1;
            this.elementStyle2.TextColor = System.Drawing.Color.FromArgb(69, 84, 115);
            // 
            // panelDelUser
            // 
            this.panelDelUser.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDelUser.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDelUser.Controls.Add(this.comboBoxUserDel);
            this.panelDelUser.Controls.Add(this.lblUserName1);
            this.panelDelUser.Controls.Add(this.comboBoxGroupInUserDel);
            this.panelDelUser.Controls.Add(this.lblUserGroup4);
            this.panelDelUser.Controls.Add(this.lblDelUser);
            this.panelDelUser.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDelUser.Location = new System.Drawing.Point(153, 87);
            this.panelDelUser.Name = "panelDelUser";
            this.panelDelUser.Size = new System.Drawing.Size(143, 70);
            this.panelDelUser.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDelUser.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelDelUser.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelDelUser.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelDelUser.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDelUser.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDelUser.Style.GradientAngle = 90;
            this.panelDelUser.TabIndex = 0;
            this.panelDelUser.Visible = false;
            // 
            // comboBoxUserDel
            // 
            this.comboBoxUserDel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUserDel.FormattingEnabled = true;
            this.comboBoxUserDel.ItemHeight = 12;
            this.comboBoxUserDel.Location = new System.Drawing.Point(122, 95);
            this.comboBoxUserDel.Name = "comboBoxUserDel";
            this.comboBoxUserDel.Size = new System.Drawing.Size(170, 20);
            this.comboBoxUserDel.TabIndex = 15;
            // 
            // lblUserName1
            // 
            this.lblUserName1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserName1.Location = new System.Drawing.Point(22, 93);
            this.lblUserName1.Name = "lblUserName1";
            this.lblUserName1.Size = new System.Drawing.Size(94, 23);
            this.lblUserName1.TabIndex = 14;
            this.lblUserName1.Text = "用户名：";
            this.lblUserName1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxGroupInUserDel
            // 
            this.comboBoxGroupInUserDel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupInUserDel.FormattingEnabled = true;
            this.comboBoxGroupInUserDel.ItemHeight = 12;
            this.comboBoxGroupInUserDel.Location = new System.Drawing.Point(122, 52);
            this.comboBoxGroupInUserDel.Name = "comboBoxGroupInUserDel";
            this.comboBoxGroupInUserDel.Size = new System.Drawing.Size(170, 20);
            this.comboBoxGroupInUserDel.TabIndex = 13;
            this.comboBoxGroupInUserDel.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroupInUserDel_SelectedIndexChanged);
            // 
            // lblUserGroup4
            // 
            this.lblUserGroup4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserGroup4.Location = new System.Drawing.Point(22, 50);
            this.lblUserGroup4.Name = "lblUserGroup4";
            this.lblUserGroup4.Size = new System.Drawing.Size(94, 23);
            this.lblUserGroup4.TabIndex = 12;
            this.lblUserGroup4.Text = "用户组：";
            this.lblUserGroup4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblDelUser
            // 
            this.lblDelUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDelUser.Location = new System.Drawing.Point(22, 12);
            this.lblDelUser.Name = "lblDelUser";
            this.lblDelUser.Size = new System.Drawing.Size(149, 23);
            this.lblDelUser.TabIndex = 11;
            this.lblDelUser.Text = "删除用户";
            // 
            // panelAddUser
            // 
            this.panelAddUser.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelAddUser.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelAddUser.Controls.Add(this.txtNewPwdInUserAdd);
            this.panelAddUser.Controls.Add(this.lblNewPwdInUserAdd);
            this.panelAddUser.Controls.Add(this.checkBoxShowCharacter2);
            this.panelAddUser.Controls.Add(this.txtPwdInUserAdd);
            this.panelAddUser.Controls.Add(this.lblPwd2);
            this.panelAddUser.Controls.Add(this.txtNewUserName);
            this.panelAddUser.Controls.Add(this.lblUserName3);
            this.panelAddUser.Controls.Add(this.comboBoxGroupInUserAdd);
            this.panelAddUser.Controls.Add(this.lblUserGroup6);
            this.panelAddUser.Controls.Add(this.lblAddUser);
            this.panelAddUser.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelAddUser.Location = new System.Drawing.Point(153, 163);
            this.panelAddUser.Name = "panelAddUser";
            this.panelAddUser.Size = new System.Drawing.Size(143, 142);
            this.panelAddUser.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelAddUser.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelAddUser.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelAddUser.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelAddUser.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelAddUser.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelAddUser.Style.GradientAngle = 90;
            this.panelAddUser.TabIndex = 0;
            this.panelAddUser.Visible = false;
            // 
            // txtNewPwdInUserAdd
            // 
            this.txtNewPwdInUserAdd.Border.Class = "TextBoxBorder";
            this.txtNewPwdInUserAdd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNewPwdInUserAdd.Location = new System.Drawing.Point(122, 183);
            this.txtNewPwdInUserAdd.Name = "txtNewPwdInUserAdd";
            this.txtNewPwdInUserAdd.PasswordChar = '*';
            this.txtNewPwdInUserAdd.PreventEnterBeep = true;
            this.txtNewPwdInUserAdd.Size = new System.Drawing.Size(121, 21);
            this.txtNewPwdInUserAdd.TabIndex = 28;
            // 
            // lblNewPwdInUserAdd
            // 
            this.lblNewPwdInUserAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNewPwdInUserAdd.Location = new System.Drawing.Point(22, 181);
            this.lblNewPwdInUserAdd.Name = "lblNewPwdInUserAdd";
            this.lblNewPwdInUserAdd.Size = new System.Drawing.Size(94, 23);
            this.lblNewPwdInUserAdd.TabIndex = 27;
            this.lblNewPwdInUserAdd.Text = "确认新密码：";
            this.lblNewPwdInUserAdd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // checkBoxShowCharacter2
            // 
            this.checkBoxShowCharacter2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxShowCharacter2.Location = new System.Drawing.Point(249, 181);
            this.checkBoxShowCharacter2.Name = "checkBoxShowCharacter2";
            this.checkBoxShowCharacter2.Size = new System.Drawing.Size(125, 23);
            this.checkBoxShowCharacter2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxShowCharacter2.TabIndex = 23;
            this.checkBoxShowCharacter2.Text = "显示字符";
            this.checkBoxShowCharacter2.CheckedChanged += new System.EventHandler(this.checkBoxAddUser_CheckedChanged);
            // 
            // txtPwdInUserAdd
            // 
            this.txtPwdInUserAdd.Border.Class = "TextBoxBorder";
            this.txtPwdInUserAdd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPwdInUserAdd.Location = new System.Drawing.Point(122, 140);
            this.txtPwdInUserAdd.Name = "txtPwdInUserAdd";
            this.txtPwdInUserAdd.PasswordChar = '*';
            this.txtPwdInUserAdd.PreventEnterBeep = true;
            this.txtPwdInUserAdd.Size = new System.Drawing.Size(121, 21);
            this.txtPwdInUserAdd.TabIndex = 22;
            // 
            // lblPwd2
            // 
            this.lblPwd2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPwd2.Location = new System.Drawing.Point(22, 138);
            this.lblPwd2.Name = "lblPwd2";
            this.lblPwd2.Size = new System.Drawing.Size(94, 23);
            this.lblPwd2.TabIndex = 21;
            this.lblPwd2.Text = "密码：";
            this.lblPwd2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtNewUserName
            // 
            this.txtNewUserName.Location = new System.Drawing.Point(122, 95);
            this.txtNewUserName.MaxLength = 40;
            this.txtNewUserName.Name = "txtNewUserName";
            this.txtNewUserName.RegexValue = "^[A-Za-z0-9_-]+$";
            this.txtNewUserName.Size = new System.Drawing.Size(170, 21);
            this.txtNewUserName.TabIndex = 20;
            this.txtNewUserName.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // lblUserName3
            // 
            this.lblUserName3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserName3.Location = new System.Drawing.Point(22, 93);
            this.lblUserName3.Name = "lblUserName3";
            this.lblUserName3.Size = new System.Drawing.Size(94, 23);
            this.lblUserName3.TabIndex = 19;
            this.lblUserName3.Text = "用户名：";
            this.lblUserName3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxGroupInUserAdd
            // 
            this.comboBoxGroupInUserAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupInUserAdd.FormattingEnabled = true;
            this.comboBoxGroupInUserAdd.ItemHeight = 12;
            this.comboBoxGroupInUserAdd.Location = new System.Drawing.Point(122, 52);
            this.comboBoxGroupInUserAdd.Name = "comboBoxGroupInUserAdd";
            this.comboBoxGroupInUserAdd.Size = new System.Drawing.Size(170, 20);
            this.comboBoxGroupInUserAdd.TabIndex = 18;
            this.comboBoxGroupInUserAdd.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroupInUserAdd_SelectedIndexChanged);
            // 
            // lblUserGroup6
            // 
            this.lblUserGroup6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserGroup6.Location = new System.Drawing.Point(22, 50);
            this.lblUserGroup6.Name = "lblUserGroup6";
            this.lblUserGroup6.Size = new System.Drawing.Size(94, 23);
            this.lblUserGroup6.TabIndex = 17;
            this.lblUserGroup6.Text = "用户组：";
            this.lblUserGroup6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblAddUser
            // 
            this.lblAddUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAddUser.Location = new System.Drawing.Point(22, 12);
            this.lblAddUser.Name = "lblAddUser";
            this.lblAddUser.Size = new System.Drawing.Size(106, 23);
            this.lblAddUser.TabIndex = 16;
            this.lblAddUser.Text = "添加用户";
            // 
            // panelModifyUser
            // 
            this.panelModifyUser.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelModifyUser.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelModifyUser.Controls.Add(this.checkBoxShowCharacter1);
            this.panelModifyUser.Controls.Add(this.comboBoxUserName);
            this.panelModifyUser.Controls.Add(this.txtPwdInUserModify);
            this.panelModifyUser.Controls.Add(this.lblPwd1);
            this.panelModifyUser.Controls.Add(this.lblUserName2);
            this.panelModifyUser.Controls.Add(this.comboBoxGroupInUserModify);
            this.panelModifyUser.Controls.Add(this.lblUserGroup5);
            this.panelModifyUser.Controls.Add(this.lblModifyUser);
            this.panelModifyUser.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelModifyUser.Location = new System.Drawing.Point(7, 164);
            this.panelModifyUser.Name = "panelModifyUser";
            this.panelModifyUser.Size = new System.Drawing.Size(136, 141);
            this.panelModifyUser.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelModifyUser.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelModifyUser.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelModifyUser.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelModifyUser.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelModifyUser.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelModifyUser.Style.GradientAngle = 90;
            this.panelModifyUser.TabIndex = 0;
            this.panelModifyUser.Visible = false;
            // 
            // checkBoxShowCharacter1
            // 
            this.checkBoxShowCharacter1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxShowCharacter1.Location = new System.Drawing.Point(250, 139);
            this.checkBoxShowCharacter1.Name = "checkBoxShowCharacter1";
            this.checkBoxShowCharacter1.Size = new System.Drawing.Size(110, 23);
            this.checkBoxShowCharacter1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxShowCharacter1.TabIndex = 31;
            this.checkBoxShowCharacter1.Text = "显示字符";
            this.checkBoxShowCharacter1.CheckedChanged += new System.EventHandler(this.checkBoxModifyUser_CheckedChanged);
            // 
            // comboBoxUserName
            // 
            this.comboBoxUserName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUserName.FormattingEnabled = true;
            this.comboBoxUserName.ItemHeight = 12;
            this.comboBoxUserName.Location = new System.Drawing.Point(122, 95);
            this.comboBoxUserName.Name = "comboBoxUserName";
            this.comboBoxUserName.Size = new System.Drawing.Size(170, 20);
            this.comboBoxUserName.TabIndex = 30;
            this.comboBoxUserName.SelectedIndexChanged += new System.EventHandler(this.comboBoxUserName_SelectedIndexChanged);
            // 
            // txtPwdInUserModify
            // 
            this.txtPwdInUserModify.Border.Class = "TextBoxBorder";
            this.txtPwdInUserModify.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPwdInUserModify.Location = new System.Drawing.Point(122, 140);
            this.txtPwdInUserModify.Name = "txtPwdInUserModify";
            this.txtPwdInUserModify.PasswordChar = '*';
            this.txtPwdInUserModify.PreventEnterBeep = true;
            this.txtPwdInUserModify.Size = new System.Drawing.Size(121, 21);
            this.txtPwdInUserModify.TabIndex = 29;
            // 
            // lblPwd1
            // 
            this.lblPwd1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPwd1.Location = new System.Drawing.Point(22, 138);
            this.lblPwd1.Name = "lblPwd1";
            this.lblPwd1.Size = new System.Drawing.Size(94, 23);
            this.lblPwd1.TabIndex = 28;
            this.lblPwd1.Text = "密码：";
            this.lblPwd1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblUserName2
            // 
            this.lblUserName2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserName2.Location = new System.Drawing.Point(22, 93);
            this.lblUserName2.Name = "lblUserName2";
            this.lblUserName2.Size = new System.Drawing.Size(94, 23);
            this.lblUserName2.TabIndex = 26;
            this.lblUserName2.Text = "用户名：";
            this.lblUserName2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxGroupInUserModify
            // 
            this.comboBoxGroupInUserModify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupInUserModify.FormattingEnabled = true;
            this.comboBoxGroupInUserModify.ItemHeight = 12;
            this.comboBoxGroupInUserModify.Location = new System.Drawing.Point(122, 52);
            this.comboBoxGroupInUserModify.Name = "comboBoxGroupInUserModify";
            this.comboBoxGroupInUserModify.Size = new System.Drawing.Size(170, 20);
            this.comboBoxGroupInUserModify.TabIndex = 25;
            this.comboBoxGroupInUserModify.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroupInUserModify_SelectedIndexChanged);
            // 
            // lblUserGroup5
            // 
            this.lblUserGroup5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserGroup5.Location = new System.Drawing.Point(22, 50);
            this.lblUserGroup5.Name = "lblUserGroup5";
            this.lblUserGroup5.Size = new System.Drawing.Size(94, 23);
            this.lblUserGroup5.TabIndex = 24;
            this.lblUserGroup5.Text = "用户组：";
            this.lblUserGroup5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblModifyUser
            // 
            this.lblModifyUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModifyUser.Location = new System.Drawing.Point(22, 12);
            this.lblModifyUser.Name = "lblModifyUser";
            this.lblModifyUser.Size = new System.Drawing.Size(118, 23);
            this.lblModifyUser.TabIndex = 23;
            this.lblModifyUser.Text = "修改用户";
            // 
            // panelAddGroup
            // 
            this.panelAddGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelAddGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelAddGroup.Controls.Add(this.advTreeUserGroupAdd);
            this.panelAddGroup.Controls.Add(this.txtNewGroupName);
            this.panelAddGroup.Controls.Add(this.lblUserGroup3);
            this.panelAddGroup.Controls.Add(this.lblAddUserGroup);
            this.panelAddGroup.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelAddGroup.Location = new System.Drawing.Point(7, 87);
            this.panelAddGroup.Name = "panelAddGroup";
            this.panelAddGroup.Size = new System.Drawing.Size(136, 70);
            this.panelAddGroup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelAddGroup.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelAddGroup.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelAddGroup.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelAddGroup.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelAddGroup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelAddGroup.Style.GradientAngle = 90;
            this.panelAddGroup.TabIndex = 0;
            this.panelAddGroup.Visible = false;
            // 
            // advTreeUserGroupAdd
            // 
            this.advTreeUserGroupAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeUserGroupAdd.AllowDrop = true;
            this.advTreeUserGroupAdd.AllowExternalDrop = false;
            this.advTreeUserGroupAdd.BackColor = System.Drawing.SystemColors.Window;
            this.advTreeUserGroupAdd.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeUserGroupAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeUserGroupAdd.DragDropEnabled = false;
            this.advTreeUserGroupAdd.DragDropNodeCopyEnabled = false;
            this.advTreeUserGroupAdd.ExpandWidth = 10;
            this.advTreeUserGroupAdd.FormattingEnabled = true;
            this.advTreeUserGroupAdd.Location = new System.Drawing.Point(24, 90);
            this.advTreeUserGroupAdd.Name = "advTreeUserGroupAdd";
            this.advTreeUserGroupAdd.NodesConnector = this.nodeConnector1;
            this.advTreeUserGroupAdd.NodeStyle = this.elementStyle1;
            this.advTreeUserGroupAdd.PathSeparator = ";";
            this.advTreeUserGroupAdd.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            this.advTreeUserGroupAdd.Size = new System.Drawing.Size(269, 196);
            this.advTreeUserGroupAdd.Styles.Add(this.elementStyle1);
            this.advTreeUserGroupAdd.TabIndex = 10;
            this.advTreeUserGroupAdd.Text = "advTree1";
            this.advTreeUserGroupAdd.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeUserGroupAdd_NodeClick);
            this.advTreeUserGroupAdd.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeUserGroupAdd_NodeClick);
            // 
            // txtNewGroupName
            // 
            this.txtNewGroupName.Location = new System.Drawing.Point(122, 50);
            this.txtNewGroupName.MaxLength = 40;
            this.txtNewGroupName.Name = "txtNewGroupName";
            this.txtNewGroupName.RegexValue = "^[A-Za-z0-9_-]+$";
            this.txtNewGroupName.Size = new System.Drawing.Size(170, 21);
            this.txtNewGroupName.TabIndex = 2;
            this.txtNewGroupName.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // lblUserGroup3
            // 
            this.lblUserGroup3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserGroup3.Location = new System.Drawing.Point(22, 50);
            this.lblUserGroup3.Name = "lblUserGroup3";
            this.lblUserGroup3.Size = new System.Drawing.Size(94, 23);
            this.lblUserGroup3.TabIndex = 1;
            this.lblUserGroup3.Text = "用户组：";
            this.lblUserGroup3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblAddUserGroup
            // 
            this.lblAddUserGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAddUserGroup.Location = new System.Drawing.Point(22, 12);
            this.lblAddUserGroup.Name = "lblAddUserGroup";
            this.lblAddUserGroup.Size = new System.Drawing.Size(155, 23);
            this.lblAddUserGroup.TabIndex = 0;
            this.lblAddUserGroup.Text = "添加用户组";
            // 
            // panelModifyGroup
            // 
            this.panelModifyGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelModifyGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelModifyGroup.Controls.Add(this.advTreeUserGroupModify);
            this.panelModifyGroup.Controls.Add(this.comboBoxGroupModify);
            this.panelModifyGroup.Controls.Add(this.lblUserGroup2);
            this.panelModifyGroup.Controls.Add(this.lblModifyUserGroup);
            this.panelModifyGroup.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelModifyGroup.Location = new System.Drawing.Point(153, 12);
            this.panelModifyGroup.Name = "panelModifyGroup";
            this.panelModifyGroup.Size = new System.Drawing.Size(143, 53);
            this.panelModifyGroup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelModifyGroup.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelModifyGroup.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelModifyGroup.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelModifyGroup.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelModifyGroup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelModifyGroup.Style.GradientAngle = 90;
            this.panelModifyGroup.TabIndex = 1;
            this.panelModifyGroup.Visible = false;
            // 
            // advTreeUserGroupModify
            // 
            this.advTreeUserGroupModify.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeUserGroupModify.AllowDrop = true;
            this.advTreeUserGroupModify.AllowExternalDrop = false;
            this.advTreeUserGroupModify.BackColor = System.Drawing.SystemColors.Window;
            this.advTreeUserGroupModify.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeUserGroupModify.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeUserGroupModify.DragDropEnabled = false;
            this.advTreeUserGroupModify.DragDropNodeCopyEnabled = false;
            this.advTreeUserGroupModify.ExpandWidth = 10;
            this.advTreeUserGroupModify.FormattingEnabled = true;
            this.advTreeUserGroupModify.Location = new System.Drawing.Point(24, 90);
            this.advTreeUserGroupModify.Name = "advTreeUserGroupModify";
            this.advTreeUserGroupModify.NodesConnector = this.nodeConnector1;
            this.advTreeUserGroupModify.NodeStyle = this.elementStyle1;
            this.advTreeUserGroupModify.PathSeparator = ";";
            this.advTreeUserGroupModify.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            this.advTreeUserGroupModify.Size = new System.Drawing.Size(269, 196);
            this.advTreeUserGroupModify.TabIndex = 9;
            this.advTreeUserGroupModify.Text = "advTree1";
            this.advTreeUserGroupModify.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeUserGroupModify_NodeClick);
            this.advTreeUserGroupModify.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeUserGroupModify_NodeClick);
            // 
            // comboBoxGroupModify
            // 
            this.comboBoxGroupModify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupModify.FormattingEnabled = true;
            this.comboBoxGroupModify.ItemHeight = 12;
            this.comboBoxGroupModify.Location = new System.Drawing.Point(122, 52);
            this.comboBoxGroupModify.Name = "comboBoxGroupModify";
            this.comboBoxGroupModify.Size = new System.Drawing.Size(170, 20);
            this.comboBoxGroupModify.TabIndex = 7;
            this.comboBoxGroupModify.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroupModify_SelectedIndexChanged);
            // 
            // lblUserGroup2
            // 
            this.lblUserGroup2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserGroup2.Location = new System.Drawing.Point(22, 50);
            this.lblUserGroup2.Name = "lblUserGroup2";
            this.lblUserGroup2.Size = new System.Drawing.Size(94, 23);
            this.lblUserGroup2.TabIndex = 6;
            this.lblUserGroup2.Text = "用户组：";
            this.lblUserGroup2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblModifyUserGroup
            // 
            this.lblModifyUserGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModifyUserGroup.Location = new System.Drawing.Point(22, 12);
            this.lblModifyUserGroup.Name = "lblModifyUserGroup";
            this.lblModifyUserGroup.Size = new System.Drawing.Size(157, 23);
            this.lblModifyUserGroup.TabIndex = 4;
            this.lblModifyUserGroup.Text = "修改用户组";
            // 
            // panelDelGroup
            // 
            this.panelDelGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDelGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDelGroup.Controls.Add(this.comboBoxGroupDel);
            this.panelDelGroup.Controls.Add(this.lblUserGroup1);
            this.panelDelGroup.Controls.Add(this.lblDelUserGroup);
            this.panelDelGroup.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDelGroup.Location = new System.Drawing.Point(7, 12);
            this.panelDelGroup.Name = "panelDelGroup";
            this.panelDelGroup.Size = new System.Drawing.Size(136, 53);
            this.panelDelGroup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDelGroup.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelDelGroup.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelDelGroup.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelDelGroup.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDelGroup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDelGroup.Style.GradientAngle = 90;
            this.panelDelGroup.TabIndex = 2;
            this.panelDelGroup.Visible = false;
            // 
            // comboBoxGroupDel
            // 
            this.comboBoxGroupDel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupDel.FormattingEnabled = true;
            this.comboBoxGroupDel.ItemHeight = 12;
            this.comboBoxGroupDel.Location = new System.Drawing.Point(122, 52);
            this.comboBoxGroupDel.Name = "comboBoxGroupDel";
            this.comboBoxGroupDel.Size = new System.Drawing.Size(170, 20);
            this.comboBoxGroupDel.TabIndex = 10;
            // 
            // lblUserGroup1
            // 
            this.lblUserGroup1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserGroup1.Location = new System.Drawing.Point(22, 50);
            this.lblUserGroup1.Name = "lblUserGroup1";
            this.lblUserGroup1.Size = new System.Drawing.Size(94, 23);
            this.lblUserGroup1.TabIndex = 9;
            this.lblUserGroup1.Text = "用户组：";
            this.lblUserGroup1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblDelUserGroup
            // 
            this.lblDelUserGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDelUserGroup.Location = new System.Drawing.Point(22, 12);
            this.lblDelUserGroup.Name = "lblDelUserGroup";
            this.lblDelUserGroup.Size = new System.Drawing.Size(132, 23);
            this.lblDelUserGroup.TabIndex = 8;
            this.lblDelUserGroup.Text = "删除用户组";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(149, 331);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "提交";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(284, 331);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UserManagerWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(500, 369);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserManagerWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户管理";
            this.Load += new System.EventHandler(this.UserManagerWnd_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).EndInit();
            this.panelDelUser.ResumeLayout(false);
            this.panelAddUser.ResumeLayout(false);
            this.panelAddUser.PerformLayout();
            this.panelModifyUser.ResumeLayout(false);
            this.panelAddGroup.ResumeLayout(false);
            this.panelAddGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeUserGroupAdd)).EndInit();
            this.panelModifyGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeUserGroupModify)).EndInit();
            this.panelDelGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.Node nodeUserGroup;
        private DevComponents.AdvTree.Node nodeAddUserGroup;
        private DevComponents.AdvTree.Node nodeModifyUserGroup;
        private DevComponents.AdvTree.Node nodeDelUserGroup;
        private DevComponents.AdvTree.Node nodeUser;
        private DevComponents.AdvTree.Node nodeAddUser;
        private DevComponents.AdvTree.Node nodeModifyUser;
        private DevComponents.AdvTree.Node nodeDelUser;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private DevComponents.DotNetBar.PanelEx panelAddGroup;
        private CommonCtrl.LimitTextBox txtNewGroupName;
        private DevComponents.DotNetBar.LabelX lblUserGroup3;
        private DevComponents.DotNetBar.LabelX lblAddUserGroup;
        private DevComponents.DotNetBar.PanelEx panelDelGroup;
        private DevComponents.DotNetBar.PanelEx panelModifyGroup;
        private DevComponents.DotNetBar.LabelX lblModifyUserGroup;
        private System.Windows.Forms.ComboBox comboBoxGroupModify;
        private DevComponents.DotNetBar.LabelX lblUserGroup2;
        private DevComponents.DotNetBar.PanelEx panelDelUser;
        private System.Windows.Forms.ComboBox comboBoxGroupDel;
        private DevComponents.DotNetBar.LabelX lblUserGroup1;
        private DevComponents.DotNetBar.LabelX lblDelUserGroup;
        private System.Windows.Forms.ComboBox comboBoxGroupInUserDel;
        private DevComponents.DotNetBar.LabelX lblUserGroup4;
        private DevComponents.DotNetBar.LabelX lblDelUser;
        private System.Windows.Forms.ComboBox comboBoxUserDel;
        private DevComponents.DotNetBar.LabelX lblUserName1;
        private DevComponents.DotNetBar.PanelEx panelModifyUser;
        private System.Windows.Forms.ComboBox comboBoxUserName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPwdInUserModify;
        private DevComponents.DotNetBar.LabelX lblPwd1;
        private DevComponents.DotNetBar.LabelX lblUserName2;
        private System.Windows.Forms.ComboBox comboBoxGroupInUserModify;
        private DevComponents.DotNetBar.LabelX lblUserGroup5;
        private DevComponents.DotNetBar.LabelX lblModifyUser;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxShowCharacter1;
        private DevComponents.AdvTree.AdvTree advTreeUserGroupModify;
        private DevComponents.AdvTree.AdvTree advTreeUserGroupAdd;
        private DevComponents.DotNetBar.PanelEx panelAddUser;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxShowCharacter2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPwdInUserAdd;
        private DevComponents.DotNetBar.LabelX lblPwd2;
        private CommonCtrl.LimitTextBox txtNewUserName;
        private DevComponents.DotNetBar.LabelX lblUserName3;
        private System.Windows.Forms.ComboBox comboBoxGroupInUserAdd;
        private DevComponents.DotNetBar.LabelX lblUserGroup6;
        private DevComponents.DotNetBar.LabelX lblAddUser;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNewPwdInUserAdd;
        private DevComponents.DotNetBar.LabelX lblNewPwdInUserAdd;
    }
}
