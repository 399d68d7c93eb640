namespace BTS.MiniCellPlus.Config.Page
{
    partial class GetResult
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
            this.components = new System.ComponentModel.Container();
            this.grpMethodOfObta = new CommonCtrl.GroupBoxExSingleLine();
            this.lblMethodOfObta = new System.Windows.Forms.Label();
            this.cmbMethodOfObta = new System.Windows.Forms.ComboBox();
            this.grpCustomize = new System.Windows.Forms.GroupBox();
            this.lblDecisionResultNotStarted = new System.Windows.Forms.Label();
            this.txtDecisionResultNotStarted = new CommonCtrl.LimitTextBox();
            this.dataGridViewGetResCustomize = new CommonCtrl.DataGridViewNF();
            this.colCheckTypeName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDiffeProcessTypes = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colNGJudgResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.lblOKJudgResult = new System.Windows.Forms.Label();
            this.txtOKJudgResult = new CommonCtrl.LimitTextBox();
            this.grpMethodOfObta.SuspendLayout();
            this.grpCustomize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGetResCustomize)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMethodOfObta
            // 
            this.grpMethodOfObta.Controls.Add(this.lblMethodOfObta);
            this.grpMethodOfObta.Controls.Add(this.cmbMethodOfObta);
            this.grpMethodOfObta.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMethodOfObta.Location = new System.Drawing.Point(10, 10);
            this.grpMethodOfObta.Name = "grpMethodOfObta";
            this.grpMethodOfObta.Size = new System.Drawing.Size(769, 56);
            this.grpMethodOfObta.TabIndex = 5;
            this.grpMethodOfObta.TabStop = false;
            this.grpMethodOfObta.Text = "获取方式";
            // 
            // lblMethodOfObta
            // 
            this.lblMethodOfObta.AutoSize = true;
            this.lblMethodOfObta.Location = new System.Drawing.Point(27, 26);
            this.lblMethodOfObta.Name = "lblMethodOfObta";
            this.lblMethodOfObta.Size = new System.Drawing.Size(101, 12);
            this.lblMethodOfObta.TabIndex = 1;
            this.lblMethodOfObta.Text = "测试结果获取方式";
            // 
            // cmbMethodOfObta
            // 
            this.cmbMethodOfObta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMethodOfObta.FormattingEnabled = true;
            this.cmbMethodOfObta.Location = new System.Drawing.Point(186, 23);
            this.cmbMethodOfObta.Name = "cmbMethodOfObta";
            this.cmbMethodOfObta.Size = new System.Drawing.Size(121, 20);
            this.cmbMethodOfObta.TabIndex = 0;
            this.cmbMethodOfObta.SelectedIndexChanged += new System.EventHandler(this.cmbMethodOfObta_SelectedIndexChanged);
            // 
            // grpCustomize
            // 
            this.grpCustomize.Controls.Add(this.lblDecisionResultNotStarted);
            this.grpCustomize.Controls.Add(this.txtDecisionResultNotStarted);
            this.grpCustomize.Controls.Add(this.dataGridViewGetResCustomize);
            this.grpCustomize.Controls.Add(this.lblOKJudgResult);
            this.grpCustomize.Controls.Add(this.txtOKJudgResult);
            this.grpCustomize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCustomize.Location = new System.Drawing.Point(10, 66);
            this.grpCustomize.Name = "grpCustomize";
            this.grpCustomize.Size = new System.Drawing.Size(769, 390);
            this.grpCustomize.TabIndex = 6;
            this.grpCustomize.TabStop = false;
            this.grpCustomize.Text = "自定义";
            // 
            // lblDecisionResultNotStarted
            // 
            this.lblDecisionResultNotStarted.AutoSize = true;
            this.lblDecisionResultNotStarted.Location = new System.Drawing.Point(27, 45);
            this.lblDecisionResultNotStarted.Name = "lblDecisionResultNotStarted";
            this.lblDecisionResultNotStarted.Size = new System.Drawing.Size(89, 12);
            this.lblDecisionResultNotStarted.TabIndex = 6;
            this.lblDecisionResultNotStarted.Text = "未启动判定结果";
            // 
            // txtDecisionResultNotStarted
            // 
            this.txtDecisionResultNotStarted.Location = new System.Drawing.Point(186, 40);
            this.txtDecisionResultNotStarted.Name = "txtDecisionResultNotStarted";
            this.txtDecisionResultNotStarted.Size = new System.Drawing.Size(121, 21);
            this.txtDecisionResultNotStarted.TabIndex = 5;
            this.txtDecisionResultNotStarted.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // dataGridViewGetResCustomize
            // 
            this.dataGridViewGetResCustomize.AllowUserToResizeRows = false;
            this.dataGridViewGetResCustomize.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewGetResCustomize.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGetResCustomize.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckTypeName,
            this.colDiffeProcessTypes,
            this.colNGJudgResult,
            this.colValue});
            this.dataGridViewGetResCustomize.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewGetResCustomize.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewGetResCustomize.Location = new System.Drawing.Point(6, 66);
            this.dataGridViewGetResCustomize.Name = "dataGridViewGetResCustomize";
            this.dataGridViewGetResCustomize.RowHeadersVisible = false;
            this.dataGridViewGetResCustomize.RowTemplate.Height = 23;
            this.dataGridViewGetResCustomize.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewGetResCustomize.Size = new System.Drawing.Size(757, 318);
            this.dataGridViewGetResCustomize.TabIndex = 2;
            this.dataGridViewGetResCustomize.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewGetResCustomize_EditingControlShowing);
            this.dataGridViewGetResCustomize.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewGetResCustomize_MouseDoubleClick);
            // 
            // colCheckTypeName
            // 
            this.colCheckTypeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colCheckTypeName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colCheckTypeName.HeaderText = "检查类型名";
            this.colCheckTypeName.Name = "colCheckTypeName";
            this.colCheckTypeName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colDiffeProcessTypes
            // 
            this.colDiffeProcessTypes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colDiffeProcessTypes.HeaderText = "区分工艺类型";
            this.colDiffeProcessTypes.Name = "colDiffeProcessTypes";
            this.colDiffeProcessTypes.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colNGJudgResult
            // 
            this.colNGJudgResult.HeaderText = "NG判定结果";
            this.colNGJudgResult.Name = "colNGJudgResult";
            this.colNGJudgResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.HeaderText = "取值";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 48);
            // 
            // ToolStripDelete
            // 
            this.ToolStripDelete.Name = "ToolStripDelete";
            this.ToolStripDelete.Size = new System.Drawing.Size(152, 22);
            this.ToolStripDelete.Text = "删除";
            this.ToolStripDelete.Click += new System.EventHandler(this.ToolStripDelete_Click);
            // 
            // lblOKJudgResult
            // 
            this.lblOKJudgResult.AutoSize = true;
            this.lblOKJudgResult.Location = new System.Drawing.Point(27, 19);
            this.lblOKJudgResult.Name = "lblOKJudgResult";
            this.lblOKJudgResult.Size = new System.Drawing.Size(65, 12);
            this.lblOKJudgResult.TabIndex = 4;
            this.lblOKJudgResult.Text = "OK判定结果";
            // 
            // txtOKJudgResult
            // 
            this.txtOKJudgResult.Location = new System.Drawing.Point(186, 12);
            this.txtOKJudgResult.Name = "txtOKJudgResult";
            this.txtOKJudgResult.Size = new System.Drawing.Size(121, 21);
            this.txtOKJudgResult.TabIndex = 3;
            this.txtOKJudgResult.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // GetResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 466);
            this.Controls.Add(this.grpCustomize);
            this.Controls.Add(this.grpMethodOfObta);
            this.Name = "GetResult";
            this.Text = "GetResult";
            this.Controls.SetChildIndex(this.grpMethodOfObta, 0);
            this.Controls.SetChildIndex(this.grpCustomize, 0);
            this.grpMethodOfObta.ResumeLayout(false);
            this.grpMethodOfObta.PerformLayout();
            this.grpCustomize.ResumeLayout(false);
            this.grpCustomize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGetResCustomize)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private CommonCtrl.GroupBoxExSingleLine grpMethodOfObta;
        private System.Windows.Forms.Label lblMethodOfObta;
        private System.Windows.Forms.ComboBox cmbMethodOfObta;
        private System.Windows.Forms.GroupBox grpCustomize;
        private CommonCtrl.DataGridViewNF dataGridViewGetResCustomize;
        private System.Windows.Forms.Label lblOKJudgResult;
        private CommonCtrl.LimitTextBox txtOKJudgResult;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDelete;
        private System.Windows.Forms.Label lblDecisionResultNotStarted;
        private CommonCtrl.LimitTextBox txtDecisionResultNotStarted;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCheckTypeName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDiffeProcessTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNGJudgResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
    }
}
