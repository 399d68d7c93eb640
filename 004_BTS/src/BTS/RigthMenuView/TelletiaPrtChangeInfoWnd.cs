/*
 * Dialog that lists protection-parameter changes from a StepChangeInfo in a virtual-mode grid. The
 * stepChangeInfo setter must be called before the form loads. The Load handler sizes the grid from
 * the two change lists and builds the header line. No rows are stored: CellValueNeeded fetches
 * each value on demand, with the listChangeInfoPrtForm entries first and the listChangeInfoPrtCap
 * entries after them.
 */
using System;
using System.Windows.Forms;

namespace BTS.RigthMenuView
{
    /// <summary>
    /// 参数修改信息
    /// </summary>
    public class TelletiaPrtChangeInfoWnd : Form
    {
        /// <summary>
        /// Write-only; Load and CellValueNeeded dereference it without a null check.
        /// </summary>
        private Common.StepChangeInfo _stepChangeInfo;
        /// <summary>
        /// 参数修改信息
        /// </summary>
        public Common.StepChangeInfo stepChangeInfo
        {
            set
            {
                _stepChangeInfo = value;
            }
        }

        /// <summary>
        /// 参数修改信息
        /// </summary>
        public TelletiaPrtChangeInfoWnd()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
        }

        /// <summary>
        /// 参数修改信息
        /// </summary>
        private void TelletiaPrtChangeInfoWnd_Load(object sender, EventArgs e)
        {
            // In virtual mode the row count alone decides which rows the grid asks CellValueNeeded
            // for.
            dataGridViewShow.RowCount = _stepChangeInfo.listChangeInfoPrtForm.Count + _stepChangeInfo.listChangeInfoPrtCap.Count;
            dataGridViewShow.Invalidate();
            // Shows all-equipment text, or device text followed by devID, then InputTrayText1 only
            // when bRetestPrt is set.
            string text = string.Format("{0} {1}", _stepChangeInfo.bApplyAll ? Common.Resource.Resource.AllEquipment : Common.Resource.Resource.device + _stepChangeInfo.devID, _stepChangeInfo.bRetestPrt ? Common.Resource.Resource.InputTrayText1 : "");
            lblInfo.Text = text;
        }

        /// <summary>
        /// 参数修改信息
        /// </summary>
        private void dataGridViewShow_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Negative indexes belong to header cells, which need no value.
                if (e.ColumnIndex < 0 || e.RowIndex < 0) { return; }

                int count1 = _stepChangeInfo.listChangeInfoPrtForm.Count;
                int count2 = _stepChangeInfo.listChangeInfoPrtCap.Count;
                // Rows beyond both lists get no value.
                if (e.RowIndex >= count1 + count2) { return; }

                Common.ChangeInfoPrt changeInfoPrt = new Common.ChangeInfoPrt();
                string text = "";
                // With 3 formation entries, row 4 maps to capacity entry 1.
                if (e.RowIndex < count1)
                {
                    changeInfoPrt = _stepChangeInfo.listChangeInfoPrtForm[e.RowIndex];
                    text = Common.Resource.Resource.formation;
                }
                else
                {
                    changeInfoPrt = _stepChangeInfo.listChangeInfoPrtCap[e.RowIndex - count1];
                    text = Common.Resource.Resource.cap;
                }

                if (e.ColumnIndex == colProcessType.Index)
                {
                    e.Value = text;
                }
                else if (e.ColumnIndex == colStepType.Index)
                {
                    // An Unknow step type shows as a blank cell.
                    e.Value = changeInfoPrt.stepType == Common.StepChangeInfo.StepChangeType.Unknow ? "" : Common.StepChangeInfo.Text(changeInfoPrt.stepType);
                }
                else if (e.ColumnIndex == colPrtType.Index)
                {
                    e.Value = Common.StepChangeInfo.Text(changeInfoPrt.prtType);
                }
                else if (e.ColumnIndex == colOriginalValue.Index)
                {
                    e.Value = changeInfoPrt.OriginalValue;
                }
                else if (e.ColumnIndex == colModifyValue.Index)
                {
                    e.Value = changeInfoPrt.ModifyValue;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the cell stays empty.
                Common.LogFile.LogErr(ex.ToString());
            }

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets VirtualMode and wires CellValueNeeded; colFill takes the remaining width and never
        /// receives a value.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewShow = new CommonCtrl.DataGridViewNF();
            this.colProcessType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrtType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOriginalValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModifyValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewShow)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewShow
            // 
            this.dataGridViewShow.AllowUserToAddRows = false;
            this.dataGridViewShow.AllowUserToDeleteRows = false;
            this.dataGridViewShow.AllowUserToResizeRows = false;
            this.dataGridViewShow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewShow.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewShow.bIntervalColor = false;
            this.dataGridViewShow.bNeedDisableGray = false;
            this.dataGridViewShow.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewShow.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewShow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewShow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProcessType,
            this.colStepType,
            this.colPrtType,
            this.colOriginalValue,
            this.colModifyValue,
            this.colFill});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewShow.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewShow.EnableHeadersVisualStyles = false;
            this.dataGridViewShow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewShow.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewShow.Location = new System.Drawing.Point(12, 36);
            this.dataGridViewShow.Name = "dataGridViewShow";
            this.dataGridViewShow.ReDrawHead = false;
            this.dataGridViewShow.RowHeadersVisible = false;
            this.dataGridViewShow.RowTemplate.Height = 23;
            this.dataGridViewShow.Size = new System.Drawing.Size(813, 392);
            this.dataGridViewShow.TabIndex = 0;
            this.dataGridViewShow.VirtualMode = true;
            this.dataGridViewShow.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewShow_CellValueNeeded);
            // 
            // colProcessType
            // 
            this.colProcessType.HeaderText = "工艺类型";
            this.colProcessType.Name = "colProcessType";
            this.colProcessType.ReadOnly = true;
            // 
            // colStepType
            // 
            this.colStepType.HeaderText = "工步类型";
            this.colStepType.Name = "colStepType";
            this.colStepType.ReadOnly = true;
            // 
            // colPrtType
            // 
            this.colPrtType.HeaderText = "保护类型";
            this.colPrtType.Name = "colPrtType";
            this.colPrtType.ReadOnly = true;
            this.colPrtType.Width = 200;
            // 
            // colOriginalValue
            // 
            this.colOriginalValue.HeaderText = "原值";
            this.colOriginalValue.Name = "colOriginalValue";
            this.colOriginalValue.ReadOnly = true;
            this.colOriginalValue.Width = 200;
            // 
            // colModifyValue
            // 
            this.colModifyValue.HeaderText = "修改值";
            this.colModifyValue.Name = "colModifyValue";
            this.colModifyValue.ReadOnly = true;
            this.colModifyValue.Width = 200;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(22, 13);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 12);
            this.lblInfo.TabIndex = 1;
            // 
            // TelletiaPrtChangeInfoWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 473);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.dataGridViewShow);
            this.Name = "TelletiaPrtChangeInfoWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保护参数变化信息";
            this.Load += new System.EventHandler(this.TelletiaPrtChangeInfoWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewShow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonCtrl.DataGridViewNF dataGridViewShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProcessType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrtType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOriginalValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModifyValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.Label lblInfo;
    }
}
