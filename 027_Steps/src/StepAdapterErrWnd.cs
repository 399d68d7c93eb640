/*
 * Shows a list of step and message pairs in a read-only grid and asks the user to answer yes or
 * no. The constructor builds the controls, sets their localized texts and stores the list. On Load
 * the grid's row count is set, and the grid, running in virtual mode, then pulls each cell's text
 * from the list as it draws. Resizing the form re-spaces the two buttons, and only the Yes button
 * sets a dialog result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Steps

{
    /// <summary>
    /// 工步错误窗口
    /// </summary>
    public class StepAdapterErrWnd : Form
    {
        private IContainer components;
        private Panel paneBody;
        private Button btnYes;
        private Panel panel1;
        private CommonCtrl.DataGridViewNF dataGridView1;
        private Button btnNo;
        private DevComponents.DotNetBar.LabelX lblCheckType;
        private DevComponents.DotNetBar.LabelX lblErrTip;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colStep;
        private DataGridViewTextBoxColumn colTip;

        /// <summary>
        /// Each entry fills one grid row: Item1 goes in the step column and Item2 in the tip
        /// column.
        /// </summary>
        private List<Tuple<string, string>> _listErr = new List<Tuple<string, string>>();

        /// <summary>
        /// 工步错误窗口
        /// </summary>
        public StepAdapterErrWnd(List<Tuple<string, string>> listItem)
        {
            InitializeComponent();
            RefreshLanguage();
            // This replaces the empty default list, so listItem must not be null, because Init
            // reads its Count when the form loads.
            _listErr = listItem;
            Icon = Common.ProgramImage.Icon;
        }

        private void StepAdapterErrWnd_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// 关闭窗体前事件
        /// </summary>
        public void StepAdapterErrWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void StepAdapterErrWnd_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Splits the width left over after both buttons into three equal gaps, so the
                // buttons stay evenly spaced. For example, a width of 672 with two 84-wide buttons
                // gives a gap of 168: Yes is placed at x 168 and No at 168 + 84 + 168 = 420.
                var iParss = (Width - btnYes.Width - btnNo.Width) / 3;
                btnYes.Location = new Point(iParss, btnYes.Location.Y);
                btnNo.Location = new Point(btnYes.Right + iParss, btnYes.Location.Y);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void Init()
        {
            // In virtual mode the grid keeps no values of its own, so this count alone decides how
            // many rows it asks CellValueNeeded to fill. An empty list gives an empty grid.
            dataGridView1.RowCount = _listErr.Count;
        }

        #region 语言

        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.tip;
            colStep.HeaderText = Common.Resource.Resource.stepID;
            colTip.HeaderText = Common.Resource.Resource.stepInfo;
            lblCheckType.Text = Common.Resource.Resource.AutoImportAdapterConfMismatch;
            lblErrTip.Text = Common.Resource.Resource.ImportClearStepParamWhetherToContinue;
            btnYes.Text = Common.Resource.Resource.yes;
            btnNo.Text = Common.Resource.Resource.no;
        }

        #endregion

        #region 刷新数据

        /// <summary>
        /// Supplies each visible cell on demand. Header cells (index -1) and rows beyond the list
        /// are skipped, so a row count that no longer matches the list shows blanks rather than
        /// failing.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                var iCount = _listErr.Count;
                if (e.RowIndex >= iCount)
                {
                    return;
                }

                var item = _listErr[e.RowIndex];

                if (e.ColumnIndex == colIndex.Index)
                {
                    // Row numbers are 1-based, so row index 0 displays "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colStep.Index)
                {
                    e.Value = item.Item1.ToString();
                }
                else if (e.ColumnIndex == colTip.Index)
                {
                    e.Value = item.Item2;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #endregion

        #region 按键处理

        private void btnYes_Click(object sender, EventArgs e)
        {
            Close();
            // btnNo_Click never assigns a result, so Yes is the only result this form itself sets.
            DialogResult = DialogResult.Yes;
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region 自动产生的代码

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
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
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            paneBody = new Panel();
            lblErrTip = new DevComponents.DotNetBar.LabelX();
            lblCheckType = new DevComponents.DotNetBar.LabelX();
            btnNo = new Button();
            panel1 = new Panel();
            dataGridView1 = new CommonCtrl.DataGridViewNF();
            colIndex = new DataGridViewTextBoxColumn();
            colStep = new DataGridViewTextBoxColumn();
            colTip = new DataGridViewTextBoxColumn();
            btnYes = new Button();
            paneBody.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize) dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // paneBody
            // 
            paneBody.BackColor = SystemColors.Control;
            paneBody.Controls.Add(lblErrTip);
            paneBody.Controls.Add(lblCheckType);
            paneBody.Controls.Add(btnNo);
            paneBody.Controls.Add(panel1);
            paneBody.Controls.Add(btnYes);
            paneBody.Dock = DockStyle.Fill;
            paneBody.Location = new Point(10, 10);
            paneBody.Margin = new Padding(0);
            paneBody.Name = "paneBody";
            paneBody.Size = new Size(652, 398);
            paneBody.TabIndex = 72;
            // 
            // lblErrTip
            // 
            lblErrTip.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            // 
            // 
            // 
            lblErrTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            lblErrTip.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            lblErrTip.ForeColor = Color.Red;
            lblErrTip.Location = new Point(14, 337);
            lblErrTip.Name = "lblErrTip";
            lblErrTip.Size = new Size(623, 24);
            lblErrTip.TabIndex = 225;
            lblErrTip.Text = "若导入将会清除不存在的工步参数，是否继续导入?";
            lblErrTip.WordWrap = true;
            // 
            // lblCheckType
            // 
            lblCheckType.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            // 
            // 
            // 
            lblCheckType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            lblCheckType.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            lblCheckType.ForeColor = SystemColors.ControlText;
            lblCheckType.Location = new Point(14, 3);
            lblCheckType.Name = "lblCheckType";
            lblCheckType.Size = new Size(623, 25);
            lblCheckType.TabIndex = 224;
            lblCheckType.Text = "自动导入的外部设备转换器配置与工步中参数不匹配:";
            lblCheckType.WordWrap = true;
            // 
            // btnNo
            // 
            btnNo.AccessibleRole = AccessibleRole.PushButton;
            btnNo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnNo.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            btnNo.Location = new Point(417, 363);
            btnNo.Name = "btnNo";
            btnNo.Size = new Size(84, 28);
            btnNo.TabIndex = 81;
            btnNo.Text = "否";
            btnNo.Click += btnNo_Click;
            // 
            // panel1
            // 
            panel1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            panel1.BackColor = SystemColors.Window;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(dataGridView1);
            panel1.Location = new Point(14, 30);
            panel1.Name = "panel1";
            panel1.Size = new Size(623, 305);
            panel1.TabIndex = 80;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            dataGridView1.BackgroundColor = SystemColors.Window;
            dataGridView1.bIntervalColor = false;
            dataGridView1.bNeedDisableGray = false;
            dataGridView1.BorderStyle = BorderStyle.None;
            dataGridView1.bWhetherWrap = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] {colIndex, colStep, colTip});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridView1.EnableCellValueChanged = true;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.Font = new Font("微软雅黑", 9F);
            dataGridView1.GridColor = Color.FromArgb(208, 215, 229);
            dataGridView1.Location = new Point(1, 1);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReDrawHead = false;
            dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowHeadersWidth = 20;
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView1.RowTemplate.Height = 25;
            dataGridView1.RowTemplate.Resizable = DataGridViewTriState.False;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(619, 301);
            dataGridView1.TabIndex = 3;
            dataGridView1.VirtualMode = true;
            dataGridView1.CellValueNeeded += dataGridView1_CellValueNeeded;
            dataGridView1.DataError += dataGridView1_DataError;
            // 
            // colIndex
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            colIndex.DefaultCellStyle = dataGridViewCellStyle5;
            colIndex.HeaderText = "#";
            colIndex.Name = "colIndex";
            colIndex.ReadOnly = true;
            colIndex.Width = 45;
            // 
            // colStep
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            colStep.DefaultCellStyle = dataGridViewCellStyle6;
            colStep.HeaderText = "工步号";
            colStep.Name = "colStep";
            colStep.ReadOnly = true;
            colStep.SortMode = DataGridViewColumnSortMode.NotSortable;
            colStep.Width = 80;
            // 
            // colTip
            // 
            colTip.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.ForeColor = Color.Red;
            dataGridViewCellStyle7.SelectionForeColor = Color.Red;
            colTip.DefaultCellStyle = dataGridViewCellStyle7;
            colTip.HeaderText = "提示";
            colTip.Name = "colTip";
            colTip.ReadOnly = true;
            colTip.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // btnYes
            // 
            btnYes.AccessibleRole = AccessibleRole.PushButton;
            btnYes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnYes.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            btnYes.Location = new Point(161, 363);
            btnYes.Name = "btnYes";
            btnYes.Size = new Size(84, 28);
            btnYes.TabIndex = 55;
            btnYes.Text = "是";
            btnYes.Click += btnYes_Click;
            // 
            // StepAdapterErrWnd
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.Control;
            ClientSize = new Size(672, 418);
            Controls.Add(paneBody);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            ForeColor = SystemColors.ControlText;
            MinimumSize = new Size(360, 360);
            Name = "StepAdapterErrWnd";
            Padding = new Padding(10);
            StartPosition = FormStartPosition.CenterParent;
            Text = "错误";
            FormClosing += StepAdapterErrWnd_FormClosing;
            Load += StepAdapterErrWnd_Load;
            SizeChanged += StepAdapterErrWnd_SizeChanged;
            paneBody.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((ISupportInitialize) dataGridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
