using System.Windows.Forms;
using BTS.MiniCell352.Config;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigFormOrCap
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupPanelFixDisable = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewFixFormOrCap = new CommonCtrl.DataGridViewNF();
            this.colFixtrueID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormOrCap = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.checkBoxIsFixFormOrCap = new System.Windows.Forms.CheckBox();
            this.contextMenuStripFormOrCap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemForm = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCap = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxIsRepeatUseBarcode = new System.Windows.Forms.CheckBox();
            this.groupPanelBarcodeUse = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanelReqConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxReq1 = new System.Windows.Forms.CheckBox();
            this.groupPanelFixDisable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixFormOrCap)).BeginInit();
            this.contextMenuStripFormOrCap.SuspendLayout();
            this.groupPanelBarcodeUse.SuspendLayout();
            this.groupPanelReqConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanelFixDisable
            // 
            this.groupPanelFixDisable.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupPanelFixDisable.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupPanelFixDisable.Controls.Add(this.dataGridViewFixFormOrCap);
            this.groupPanelFixDisable.Controls.Add(this.checkBoxIsFixFormOrCap);
            this.groupPanelFixDisable.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupPanelFixDisable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupPanelFixDisable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupPanelFixDisable.Location = new System.Drawing.Point(15, 12);
            this.groupPanelFixDisable.Name = "groupPanelFixDisable";
            this.groupPanelFixDisable.Size = new System.Drawing.Size(402, 270);
            this.groupPanelFixDisable.TabIndex = 71;
            this.groupPanelFixDisable.TabStop = false;
            // 
            // dataGridViewFixFormOrCap
            // 
            this.dataGridViewFixFormOrCap.AllowUserToAddRows = false;
            this.dataGridViewFixFormOrCap.AllowUserToResizeColumns = false;
            this.dataGridViewFixFormOrCap.AllowUserToResizeRows = false;
            this.dataGridViewFixFormOrCap.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewFixFormOrCap.bIntervalColor = false;
            this.dataGridViewFixFormOrCap.bNeedDisableGray = false;
            this.dataGridViewFixFormOrCap.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFixFormOrCap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFixFormOrCap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFixFormOrCap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFixFormOrCap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFixtrueID,
            this.colFormOrCap});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFixFormOrCap.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewFixFormOrCap.EnableHeadersVisualStyles = false;
            this.dataGridViewFixFormOrCap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFixFormOrCap.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewFixFormOrCap.Location = new System.Drawing.Point(10, 22);
            this.dataGridViewFixFormOrCap.Name = "dataGridViewFixFormOrCap";
            this.dataGridViewFixFormOrCap.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFixFormOrCap.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewFixFormOrCap.RowHeadersVisible = false;
            this.dataGridViewFixFormOrCap.RowTemplate.Height = 23;
            this.dataGridViewFixFormOrCap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewFixFormOrCap.Size = new System.Drawing.Size(381, 233);
            this.dataGridViewFixFormOrCap.TabIndex = 70;
            this.dataGridViewFixFormOrCap.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewFixFormOrCap_CellMouseClick);
            // 
            // colFixtrueID
            // 
            this.colFixtrueID.FillWeight = 91.37056F;
            this.colFixtrueID.HeaderText = "夹具号";
            this.colFixtrueID.MinimumWidth = 10;
            this.colFixtrueID.Name = "colFixtrueID";
            this.colFixtrueID.ReadOnly = true;
            this.colFixtrueID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colFixtrueID.Width = 190;
            // 
            // colFormOrCap
            // 
            this.colFormOrCap.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFormOrCap.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colFormOrCap.FillWeight = 108.6294F;
            this.colFormOrCap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colFormOrCap.HeaderText = "化成/容量";
            this.colFormOrCap.MinimumWidth = 10;
            this.colFormOrCap.Name = "colFormOrCap";
            // 
            // checkBoxIsFixFormOrCap
            // 
            this.checkBoxIsFixFormOrCap.AutoSize = true;
            this.checkBoxIsFixFormOrCap.ForeColor = System.Drawing.Color.Black;
            this.checkBoxIsFixFormOrCap.Location = new System.Drawing.Point(6, 0);
            this.checkBoxIsFixFormOrCap.Name = "checkBoxIsFixFormOrCap";
            this.checkBoxIsFixFormOrCap.Size = new System.Drawing.Size(160, 21);
            this.checkBoxIsFixFormOrCap.TabIndex = 0;
            this.checkBoxIsFixFormOrCap.Text = "执行夹具(化成/容量)配置";
            this.checkBoxIsFixFormOrCap.UseVisualStyleBackColor = true;
            this.checkBoxIsFixFormOrCap.CheckedChanged += new System.EventHandler(this.checkBoxIsFixFormOrCap_CheckedChanged);
            // 
            // contextMenuStripFormOrCap
            // 
            this.contextMenuStripFormOrCap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemForm,
            this.ToolStripMenuItemCap,
            this.ToolStripMenuItemSeparator,
            this.ToolStripMenuItemDefault});
            this.contextMenuStripFormOrCap.Name = "contextMenuStripFormOrCap";
            this.contextMenuStripFormOrCap.Size = new System.Drawing.Size(113, 76);
            this.contextMenuStripFormOrCap.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripFormOrCap_Opening);
            // 
            // ToolStripMenuItemForm
            // 
            this.ToolStripMenuItemForm.Name = "ToolStripMenuItemForm";
            this.ToolStripMenuItemForm.Size = new System.Drawing.Size(112, 22);
            this.ToolStripMenuItemForm.Text = "全化成";
            this.ToolStripMenuItemForm.Click += new System.EventHandler(this.ToolStripMenuItemForm_Click);
            // 
            // ToolStripMenuItemCap
            // 
            this.ToolStripMenuItemCap.Name = "ToolStripMenuItemCap";
            this.ToolStripMenuItemCap.Size = new System.Drawing.Size(112, 22);
            this.ToolStripMenuItemCap.Text = "全容量";
            this.ToolStripMenuItemCap.Click += new System.EventHandler(this.ToolStripMenuItemCap_Click);
            // 
            // ToolStripMenuItemSeparator
            // 
            this.ToolStripMenuItemSeparator.Name = "ToolStripMenuItemSeparator";
            this.ToolStripMenuItemSeparator.Size = new System.Drawing.Size(109, 6);
            // 
            // ToolStripMenuItemDefault
            // 
            this.ToolStripMenuItemDefault.Name = "ToolStripMenuItemDefault";
            this.ToolStripMenuItemDefault.Size = new System.Drawing.Size(112, 22);
            this.ToolStripMenuItemDefault.Text = "默认值";
            this.ToolStripMenuItemDefault.Click += new System.EventHandler(this.ToolStripMenuItemDefault_Click);
            // 
            // checkBoxIsRepeatUseBarcode
            // 
            this.checkBoxIsRepeatUseBarcode.AutoSize = true;
            this.checkBoxIsRepeatUseBarcode.ForeColor = System.Drawing.Color.Black;
            this.checkBoxIsRepeatUseBarcode.Location = new System.Drawing.Point(15, 3);
            this.checkBoxIsRepeatUseBarcode.Name = "checkBoxIsRepeatUseBarcode";
            this.checkBoxIsRepeatUseBarcode.Size = new System.Drawing.Size(120, 16);
            this.checkBoxIsRepeatUseBarcode.TabIndex = 75;
            this.checkBoxIsRepeatUseBarcode.Text = "允许重复使用条码";
            this.checkBoxIsRepeatUseBarcode.UseVisualStyleBackColor = true;
            // 
            // groupPanelBarcodeUse
            // 
            this.groupPanelBarcodeUse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelBarcodeUse.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelBarcodeUse.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelBarcodeUse.Controls.Add(this.checkBoxIsRepeatUseBarcode);
            this.groupPanelBarcodeUse.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelBarcodeUse.DrawTitleBox = false;
            this.groupPanelBarcodeUse.Location = new System.Drawing.Point(15, 294);
            this.groupPanelBarcodeUse.Name = "groupPanelBarcodeUse";
            this.groupPanelBarcodeUse.Size = new System.Drawing.Size(402, 53);
            this.groupPanelBarcodeUse.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelBarcodeUse.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelBarcodeUse.Style.BackColorGradientAngle = 90;
            this.groupPanelBarcodeUse.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBarcodeUse.Style.BorderBottomWidth = 1;
            this.groupPanelBarcodeUse.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelBarcodeUse.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBarcodeUse.Style.BorderLeftWidth = 1;
            this.groupPanelBarcodeUse.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBarcodeUse.Style.BorderRightWidth = 1;
            this.groupPanelBarcodeUse.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBarcodeUse.Style.BorderTopWidth = 1;
            this.groupPanelBarcodeUse.Style.CornerDiameter = 4;
            this.groupPanelBarcodeUse.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelBarcodeUse.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelBarcodeUse.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelBarcodeUse.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelBarcodeUse.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelBarcodeUse.TabIndex = 77;
            this.groupPanelBarcodeUse.Text = "条码管理";
            this.groupPanelBarcodeUse.Visible = false;
            // 
            // groupPanelReqConfig
            // 
            this.groupPanelReqConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelReqConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelReqConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelReqConfig.Controls.Add(this.checkBoxReq1);
            this.groupPanelReqConfig.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelReqConfig.DrawTitleBox = false;
            this.groupPanelReqConfig.Location = new System.Drawing.Point(15, 353);
            this.groupPanelReqConfig.Name = "groupPanelReqConfig";
            this.groupPanelReqConfig.Size = new System.Drawing.Size(402, 53);
            this.groupPanelReqConfig.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelReqConfig.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelReqConfig.Style.BackColorGradientAngle = 90;
            this.groupPanelReqConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelReqConfig.Style.BorderBottomWidth = 1;
            this.groupPanelReqConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelReqConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelReqConfig.Style.BorderLeftWidth = 1;
            this.groupPanelReqConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelReqConfig.Style.BorderRightWidth = 1;
            this.groupPanelReqConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelReqConfig.Style.BorderTopWidth = 1;
            this.groupPanelReqConfig.Style.CornerDiameter = 4;
            this.groupPanelReqConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelReqConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelReqConfig.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelReqConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelReqConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelReqConfig.TabIndex = 78;
            this.groupPanelReqConfig.Text = "EQI配置";
            this.groupPanelReqConfig.Visible = false;
            // 
            // checkBoxReq1
            // 
            this.checkBoxReq1.AutoSize = true;
            this.checkBoxReq1.ForeColor = System.Drawing.Color.Black;
            this.checkBoxReq1.Location = new System.Drawing.Point(15, 3);
            this.checkBoxReq1.Name = "checkBoxReq1";
            this.checkBoxReq1.Size = new System.Drawing.Size(90, 16);
            this.checkBoxReq1.TabIndex = 75;
            this.checkBoxReq1.Text = "是否执行EQI";
            this.checkBoxReq1.UseVisualStyleBackColor = true;
            // 
            // AutoLineConfigFormOrCap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.groupPanelReqConfig);
            this.Controls.Add(this.groupPanelBarcodeUse);
            this.Controls.Add(this.groupPanelFixDisable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigFormOrCap";
            this.Text = "AutoLineConfigFormOrCap";
            this.groupPanelFixDisable.ResumeLayout(false);
            this.groupPanelFixDisable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixFormOrCap)).EndInit();
            this.contextMenuStripFormOrCap.ResumeLayout(false);
            this.groupPanelBarcodeUse.ResumeLayout(false);
            this.groupPanelBarcodeUse.PerformLayout();
            this.groupPanelReqConfig.ResumeLayout(false);
            this.groupPanelReqConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private CommonCtrl.GroupBoxExBorder groupPanelFixDisable;
        private CommonCtrl.DataGridViewNF dataGridViewFixFormOrCap;
        private CheckBox checkBoxIsFixFormOrCap;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFormOrCap;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemForm;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCap;
        private System.Windows.Forms.ToolStripSeparator ToolStripMenuItemSeparator;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDefault;
        private CheckBox checkBoxIsRepeatUseBarcode;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelBarcodeUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFixtrueID;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFormOrCap;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelReqConfig;
        private CheckBox checkBoxReq1;

    }
}
