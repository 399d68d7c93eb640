namespace BTS.MenuBarView.Config
{
    partial class ConfigQuavilor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlStartNoMesInfo = new DevComponents.DotNetBar.PanelEx();
            this.ckbStartNoMesInfo_TipNoStart = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ckbStartNoMesInfo_TipStart = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ckbStartNoMesInfo_NoTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStartNoMesInfo = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewQuavilorMESConfig = new CommonCtrl.DataGridViewNF();
            this.colParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValues = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbMesClient = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblQuavilorMESConfig = new DevComponents.DotNetBar.LabelX();
            this.pnlStartNoMesInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewQuavilorMESConfig)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlStartNoMesInfo
            // 
            this.pnlStartNoMesInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlStartNoMesInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlStartNoMesInfo.Controls.Add(this.ckbStartNoMesInfo_TipNoStart);
            this.pnlStartNoMesInfo.Controls.Add(this.ckbStartNoMesInfo_TipStart);
            this.pnlStartNoMesInfo.Controls.Add(this.ckbStartNoMesInfo_NoTip);
            this.pnlStartNoMesInfo.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlStartNoMesInfo.Location = new System.Drawing.Point(45, 307);
            this.pnlStartNoMesInfo.Name = "pnlStartNoMesInfo";
            this.pnlStartNoMesInfo.Size = new System.Drawing.Size(367, 66);
            // 
            // 
            // 
            this.pnlStartNoMesInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlStartNoMesInfo.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlStartNoMesInfo.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlStartNoMesInfo.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlStartNoMesInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlStartNoMesInfo.Style.GradientAngle = 90;
            this.pnlStartNoMesInfo.TabIndex = 86;
            this.pnlStartNoMesInfo.Click += new System.EventHandler(this.ConfigQuavilor_Click);
            // 
            // ckbStartNoMesInfo_TipNoStart
            // 
            this.ckbStartNoMesInfo_TipNoStart.AutoSize = true;
            // 
            // 
            // 
            this.ckbStartNoMesInfo_TipNoStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbStartNoMesInfo_TipNoStart.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.ckbStartNoMesInfo_TipNoStart.Location = new System.Drawing.Point(3, 47);
            this.ckbStartNoMesInfo_TipNoStart.Name = "ckbStartNoMesInfo_TipNoStart";
            this.ckbStartNoMesInfo_TipNoStart.Size = new System.Drawing.Size(150, 18);
            this.ckbStartNoMesInfo_TipNoStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckbStartNoMesInfo_TipNoStart.TabIndex = 10;
            this.ckbStartNoMesInfo_TipNoStart.Text = "提示并且不能启动测试";
            // 
            // ckbStartNoMesInfo_TipStart
            // 
            this.ckbStartNoMesInfo_TipStart.AutoSize = true;
            // 
            // 
            // 
            this.ckbStartNoMesInfo_TipStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbStartNoMesInfo_TipStart.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.ckbStartNoMesInfo_TipStart.Location = new System.Drawing.Point(3, 25);
            this.ckbStartNoMesInfo_TipStart.Name = "ckbStartNoMesInfo_TipStart";
            this.ckbStartNoMesInfo_TipStart.Size = new System.Drawing.Size(138, 18);
            this.ckbStartNoMesInfo_TipStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckbStartNoMesInfo_TipStart.TabIndex = 9;
            this.ckbStartNoMesInfo_TipStart.Text = "提示但可以启动测试";
            // 
            // ckbStartNoMesInfo_NoTip
            // 
            this.ckbStartNoMesInfo_NoTip.AutoSize = true;
            // 
            // 
            // 
            this.ckbStartNoMesInfo_NoTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbStartNoMesInfo_NoTip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.ckbStartNoMesInfo_NoTip.Location = new System.Drawing.Point(3, 3);
            this.ckbStartNoMesInfo_NoTip.Name = "ckbStartNoMesInfo_NoTip";
            this.ckbStartNoMesInfo_NoTip.Size = new System.Drawing.Size(64, 18);
            this.ckbStartNoMesInfo_NoTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckbStartNoMesInfo_NoTip.TabIndex = 8;
            this.ckbStartNoMesInfo_NoTip.Text = "不提示";
            // 
            // lblStartNoMesInfo
            // 
            this.lblStartNoMesInfo.AutoSize = true;
            // 
            // 
            // 
            this.lblStartNoMesInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStartNoMesInfo.Location = new System.Drawing.Point(24, 289);
            this.lblStartNoMesInfo.Name = "lblStartNoMesInfo";
            this.lblStartNoMesInfo.Size = new System.Drawing.Size(192, 18);
            this.lblStartNoMesInfo.TabIndex = 85;
            this.lblStartNoMesInfo.Text = "启动通道时如果没有绑定MES信息:";
            this.lblStartNoMesInfo.Click += new System.EventHandler(this.ConfigQuavilor_Click);
            // 
            // dataGridViewQuavilorMESConfig
            // 
            this.dataGridViewQuavilorMESConfig.AllowUserToAddRows = false;
            this.dataGridViewQuavilorMESConfig.AllowUserToResizeColumns = false;
            this.dataGridViewQuavilorMESConfig.AllowUserToResizeRows = false;
            this.dataGridViewQuavilorMESConfig.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewQuavilorMESConfig.bIntervalColor = false;
            this.dataGridViewQuavilorMESConfig.bNeedDisableGray = false;
            this.dataGridViewQuavilorMESConfig.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewQuavilorMESConfig.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewQuavilorMESConfig.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewQuavilorMESConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewQuavilorMESConfig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colParameter,
            this.colValues});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewQuavilorMESConfig.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewQuavilorMESConfig.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewQuavilorMESConfig.EnableHeadersVisualStyles = false;
            this.dataGridViewQuavilorMESConfig.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewQuavilorMESConfig.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewQuavilorMESConfig.Location = new System.Drawing.Point(45, 53);
            this.dataGridViewQuavilorMESConfig.MultiSelect = false;
            this.dataGridViewQuavilorMESConfig.Name = "dataGridViewQuavilorMESConfig";
            this.dataGridViewQuavilorMESConfig.ReDrawHead = false;
            this.dataGridViewQuavilorMESConfig.RowHeadersVisible = false;
            this.dataGridViewQuavilorMESConfig.RowTemplate.Height = 23;
            this.dataGridViewQuavilorMESConfig.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewQuavilorMESConfig.Size = new System.Drawing.Size(387, 221);
            this.dataGridViewQuavilorMESConfig.TabIndex = 84;
            this.dataGridViewQuavilorMESConfig.Click += new System.EventHandler(this.ConfigQuavilor_Click);
            // 
            // colParameter
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colParameter.DefaultCellStyle = dataGridViewCellStyle2;
            this.colParameter.HeaderText = "参数";
            this.colParameter.Name = "colParameter";
            this.colParameter.ReadOnly = true;
            this.colParameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colValues
            // 
            this.colValues.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colValues.DefaultCellStyle = dataGridViewCellStyle4;
            this.colValues.HeaderText = "值";
            this.colValues.Name = "colValues";
            this.colValues.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ckbMesClient
            // 
            this.ckbMesClient.AutoSize = true;
            // 
            // 
            // 
            this.ckbMesClient.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbMesClient.Location = new System.Drawing.Point(30, 29);
            this.ckbMesClient.Name = "ckbMesClient";
            this.ckbMesClient.Size = new System.Drawing.Size(181, 18);
            this.ckbMesClient.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckbMesClient.TabIndex = 83;
            this.ckbMesClient.Text = "程序为(√客户端/□服务器)";
            this.ckbMesClient.Click += new System.EventHandler(this.ConfigQuavilor_Click);
            // 
            // lblQuavilorMESConfig
            // 
            this.lblQuavilorMESConfig.AutoSize = true;
            // 
            // 
            // 
            this.lblQuavilorMESConfig.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblQuavilorMESConfig.Location = new System.Drawing.Point(5, 5);
            this.lblQuavilorMESConfig.Name = "lblQuavilorMESConfig";
            this.lblQuavilorMESConfig.Size = new System.Drawing.Size(74, 18);
            this.lblQuavilorMESConfig.TabIndex = 82;
            this.lblQuavilorMESConfig.Text = "三星MES配置";
            this.lblQuavilorMESConfig.Click += new System.EventHandler(this.ConfigQuavilor_Click);
            // 
            // ConfigQuavilor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 380);
            this.Controls.Add(this.pnlStartNoMesInfo);
            this.Controls.Add(this.lblStartNoMesInfo);
            this.Controls.Add(this.dataGridViewQuavilorMESConfig);
            this.Controls.Add(this.ckbMesClient);
            this.Controls.Add(this.lblQuavilorMESConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigQuavilor";
            this.Text = "ConfigQuavilor";
            this.Click += new System.EventHandler(this.ConfigQuavilor_Click);
            this.pnlStartNoMesInfo.ResumeLayout(false);
            this.pnlStartNoMesInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewQuavilorMESConfig)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlStartNoMesInfo;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckbStartNoMesInfo_TipNoStart;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckbStartNoMesInfo_TipStart;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckbStartNoMesInfo_NoTip;
        private DevComponents.DotNetBar.LabelX lblStartNoMesInfo;
        private CommonCtrl.DataGridViewNF dataGridViewQuavilorMESConfig;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValues;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckbMesClient;
        private DevComponents.DotNetBar.LabelX lblQuavilorMESConfig;
    }
}
