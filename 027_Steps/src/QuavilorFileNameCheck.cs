/*
 * Shows a dialog listing the selected channels with each one's 1-based position in the full
 * channel list, its barcode and its trimmed file name, both read through MySql. If the selected
 * channels do not all share one file name, it shows an error and disables OK. Callers must set
 * ListAllChl and ListSelChl before the form loads, because the Load handler reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Common;
using Common.Resource;

namespace Steps
{
    public class QuavilorFileNameCheck : Form
    {
        private IContainer components;
        private CommonCtrl.DataGridViewNF dataGridViewNF1;
        private DataGridViewTextBoxColumn colChl;
        private DataGridViewTextBoxColumn colBarcode;
        private DataGridViewTextBoxColumn colFileName;
        private Label lblError;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The full list is used only to find each selected channel's position; both lists start
        /// empty.
        /// </summary>
        private List<Channel> _listAllChl = new List<Channel>();
        private List<Channel> _listSelChl = new List<Channel>();

        public List<Channel> ListAllChl
        {
            get { return _listAllChl; }
            set { _listAllChl = value; }
        }
        public List<Channel> ListSelChl
        {
            get { return _listSelChl; }
            set { _listSelChl = value; }
        }

        public QuavilorFileNameCheck()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because it sets texts on controls created
            // there and replaces the designer's fixed texts.
            RefreshLanguage();

            this.Icon = ProgramImage.Icon;
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.lastBarcodeCheck;
            colChl.HeaderText = Resource.chl;
            colBarcode.HeaderText = Resource.barcode;
            colFileName.HeaderText = Resource.fileName;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
            lblError.Text = Resource.CanNotStartByFileName;
        }

        private void QuavilorFileNameCheck_Load(object sender, EventArgs e)
        {
            // 需要一起启动的通道文件名列表，里面文件名不能有重复
            List<string> listFileName = new List<string>();
            // Creates one row per selected channel; with no selection the grid is empty and OK
            // stays enabled.
            dataGridViewNF1.RowCount = _listSelChl.Count;
            for (int i = 0; i < dataGridViewNF1.RowCount; i++)
            {
                DataGridViewRow row = dataGridViewNF1.Rows[i];
                // IndexOf is zero-based, so the third channel in the full list shows 3; a channel
                // missing from that list shows 0.
                row.Cells[colChl.Name].Value = _listAllChl.IndexOf(_listSelChl[i]) + 1;
                row.Cells[colBarcode.Name].Value = MySql.GetBarcode(_listSelChl[i], 0);

                // The name is trimmed so that names differing only by surrounding spaces count as
                // the same.
                string fileName = MySql.GetCreator(_listSelChl[i], 0).Trim();
                row.Cells[colFileName.Name].Value = fileName;

                if (!listFileName.Contains(fileName))
                {
                    listFileName.Add(fileName);
                }
            }

            // Selected names "A", "A" and "B" give two distinct entries, so OK is blocked.
            if (listFileName.Count > 1)
            {
                lblError.Visible = true;
                btnOK.Enabled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
            // Only this path sets DialogResult.OK, so the caller can tell confirmation apart from
            // Cancel or closing the window.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with three read-only columns, the hidden red error label and both
        /// buttons, and wires the click and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            this.dataGridViewNF1 = new CommonCtrl.DataGridViewNF();
            this.colChl = new DataGridViewTextBoxColumn();
            this.colBarcode = new DataGridViewTextBoxColumn();
            this.colFileName = new DataGridViewTextBoxColumn();
            this.lblError = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)this.dataGridViewNF1).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewNF1
            // 
            this.dataGridViewNF1.AllowUserToAddRows = false;
            this.dataGridViewNF1.AllowUserToDeleteRows = false;
            this.dataGridViewNF1.AllowUserToResizeRows = false;
            this.dataGridViewNF1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewNF1.BackgroundColor = Color.FromArgb(240, 240, 240);
            this.dataGridViewNF1.bIntervalColor = false;
            this.dataGridViewNF1.bNeedDisableGray = false;
            this.dataGridViewNF1.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewNF1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(232, 232, 232);
            headerStyle.Font = new Font("微软雅黑", 9F);
            headerStyle.ForeColor = Color.FromArgb(36, 47, 68);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewNF1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridViewNF1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNF1.Columns.AddRange(new DataGridViewColumn[] { this.colChl, this.colBarcode, this.colFileName });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("微软雅黑", 9F);
            cellStyle.ForeColor = Color.FromArgb(36, 47, 68);
            cellStyle.SelectionBackColor = Color.FromArgb(255, 170, 5);
            cellStyle.SelectionForeColor = Color.FromArgb(36, 47, 68);
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewNF1.DefaultCellStyle = cellStyle;
            this.dataGridViewNF1.EnableCellValueChanged = true;
            this.dataGridViewNF1.EnableHeadersVisualStyles = false;
            this.dataGridViewNF1.Font = new Font("微软雅黑", 9F);
            this.dataGridViewNF1.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewNF1.Location = new Point(12, 12);
            this.dataGridViewNF1.Name = "dataGridViewNF1";
            this.dataGridViewNF1.ReDrawHead = false;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("微软雅黑", 9F);
            rowHeaderStyle.ForeColor = Color.FromArgb(36, 47, 68);
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(255, 170, 5);
            rowHeaderStyle.SelectionForeColor = Color.FromArgb(36, 47, 68);
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewNF1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridViewNF1.RowHeadersVisible = false;
            this.dataGridViewNF1.RowTemplate.Height = 23;
            this.dataGridViewNF1.Size = new Size(624, 355);
            this.dataGridViewNF1.TabIndex = 0;
            // 
            // colChl
            // 
            this.colChl.HeaderText = "通道";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.Width = 150;
            // 
            // colBarcode
            // 
            this.colBarcode.HeaderText = "条码";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.ReadOnly = true;
            this.colBarcode.Width = 200;
            // 
            // colFileName
            // 
            this.colFileName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFileName.HeaderText = "文件名";
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            // 
            // lblError
            // 
            this.lblError.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblError.AutoSize = true;
            this.lblError.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblError.ForeColor = Color.Red;
            this.lblError.Location = new Point(10, 373);
            this.lblError.Name = "lblError";
            this.lblError.Size = new Size(174, 12);
            this.lblError.TabIndex = 1;
            this.lblError.Text = "文件名不一致，不能一起启动";
            this.lblError.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.Location = new Point(191, 389);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 27);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.Location = new Point(391, 389);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // QuavilorFileNameCheck
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(648, 423);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.dataGridViewNF1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MinimizeBox = false;
            this.Name = "QuavilorFileNameCheck";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "上一次测试条码和文件名确认";
            this.Load += new EventHandler(this.QuavilorFileNameCheck_Load);
            ((ISupportInitialize)this.dataGridViewNF1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
