/*
 * Shows a BmsCommTimeParam's bus entries as grid rows of four numbers and builds a new setting
 * from the grid on OK. Load fills the grid from BmsCommTime, so that property must be set before
 * the form is shown. When EnableEdit is false, the grid becomes read-only and rows cannot be added
 * or deleted. On OK, GetCommTime validates every non-blank row, and the new setting replaces
 * BmsCommTime only if all rows pass. Otherwise an error box names the column, the bad cell is
 * selected, and the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Resource = Common.Resource;

namespace Steps
{
    /// <summary>
    /// Edits a step's BMS communication times (BmsCommTime): one grid row a bus, with its index, the
    /// time one read may take, the timeouts allowed in a row and the RS485 reads. OK is refused while a
    /// filled row holds a value that is not a whole number of 0 or more, or repeats a bus index; empty
    /// rows are dropped. In view-only mode (EnableEdit false) nothing can be changed or returned.
    /// </summary>
    public class BmsCommTimeWnd : Form
    {
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        private BmsCommTimeParam _bmsCommTime = new BmsCommTimeParam();
        public BmsCommTimeParam BmsCommTime
        {
            get { return _bmsCommTime; }
            // Null is allowed; Load then shows an empty grid, and OK still builds a new setting
            // from the grid.
            set { _bmsCommTime = value; }
        }

        public BmsCommTimeWnd()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            Text = Resource.Resource.BMSCommunicationTimeSetting;
            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
        }

        private void BmsCommTimeWnd_Load(object sender, EventArgs e)
        {
            if (_bmsCommTime != null)
            {
                foreach (BmsCommTimeParam.BusCommTime item in _bmsCommTime.ListBusCommTime)
                {
                    dataGridViewCommTime.Rows.Add(item.BusIndex.ToString(), item.SingleTimeOut.ToString(), item.TimeOutNum.ToString(), item.Rs485ReadNum.ToString());
                }
            }
            // Set after the rows are filled. Turning off AllowUserToAddRows also removes the blank
            // entry row in view-only mode.
            dataGridViewCommTime.ReadOnly = !_enableEdit;
            dataGridViewCommTime.AllowUserToAddRows = _enableEdit;
            dataGridViewCommTime.AllowUserToDeleteRows = _enableEdit;
            btnOK.Enabled = _enableEdit;
        }

        /// <summary>
        /// The grid's rows as a setting; null (after telling why) when a row is wrong.
        /// </summary>
        private BmsCommTimeParam GetCommTime()
        {
            BmsCommTimeParam param = new BmsCommTimeParam();
            foreach (DataGridViewRow row in dataGridViewCommTime.Rows)
            {
                // The grid's blank entry row is never read.
                if (row.IsNewRow)
                {
                    continue;
                }
                // A row whose cells are all null or whitespace is skipped as if it were deleted,
                // so clearing a row removes that bus.
                bool empty = true;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (!string.IsNullOrWhiteSpace(Convert.ToString(cell.Value)))
                    {
                        empty = false;
                    }
                }
                if (empty)
                {
                    continue;
                }
                // One value per column, in column order: bus index, single timeout, timeout count,
                // RS485 reads. A partly filled row fails below, because an empty cell converts to
                // an empty string that does not parse.
                uint[] values = new uint[row.Cells.Count];
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    string text = Convert.ToString(row.Cells[i].Value).Trim();
                    // Both checks must pass; text such as "-1" or "1.5" fails uint.TryParse, and
                    // the row is rejected.
                    if (!ValueValidate.IsUInt(text) || !uint.TryParse(text, out values[i]))
                    {
                        MessageBox.Show(dataGridViewCommTime.Columns[i].HeaderText + " " + Resource.Resource.inputFormatErr, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        dataGridViewCommTime.CurrentCell = row.Cells[i];
                        return null;
                    }
                }
                // Bus index must be unique among the rows kept so far. For rows 1,100,3,2 and then
                // 1,50,2,1, checking stops at the second row's index cell.
                if (param.ListBusCommTime.Exists(item => item.BusIndex == values[0]))
                {
                    MessageBox.Show(colBusIndex.HeaderText + " " + values[0] + " " + Resource.Resource.inputFormatErr, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dataGridViewCommTime.CurrentCell = row.Cells[0];
                    return null;
                }
                param.ListBusCommTime.Add(new BmsCommTimeParam.BusCommTime
                {
                    BusIndex = values[0],
                    SingleTimeOut = values[1],
                    TimeOutNum = values[2],
                    Rs485ReadNum = values[3],
                });
            }
            return param;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so its typed text is in Value before validation.
            dataGridViewCommTime.EndEdit();
            BmsCommTimeParam param = GetCommTime();
            if (param == null)
            {
                return;
            }
            // Only a fully valid grid replaces the setting; a failed check keeps the old setting
            // and the dialog open.
            _bmsCommTime = param;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private IContainer components = null;
        private DataGridViewNF dataGridViewCommTime;
        private DataGridViewTextBoxColumn colBusIndex;
        private DataGridViewTextBoxColumn colSingleTimeOut;
        private DataGridViewTextBoxColumn colTimeOutNum;
        private DataGridViewTextBoxColumn colRs485ReadNum;
        private Button btnOK;
        private Button btnCancel;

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
            this.dataGridViewCommTime = new DataGridViewNF();
            this.colBusIndex = new DataGridViewTextBoxColumn();
            this.colSingleTimeOut = new DataGridViewTextBoxColumn();
            this.colTimeOutNum = new DataGridViewTextBoxColumn();
            this.colRs485ReadNum = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.dataGridViewCommTime)).BeginInit();
            this.SuspendLayout();
            // 
            // colBusIndex
            // 
            this.colBusIndex.HeaderText = "Bus index";
            this.colBusIndex.Name = "colBusIndex";
            // 
            // colSingleTimeOut
            // 
            this.colSingleTimeOut.HeaderText = "Single timeout(ms)";
            this.colSingleTimeOut.Name = "colSingleTimeOut";
            // 
            // colTimeOutNum
            // 
            this.colTimeOutNum.HeaderText = "Timeout count";
            this.colTimeOutNum.Name = "colTimeOutNum";
            // 
            // colRs485ReadNum
            // 
            this.colRs485ReadNum.HeaderText = "RS485 reads";
            this.colRs485ReadNum.Name = "colRs485ReadNum";
            // 
            // dataGridViewCommTime
            // 
            this.dataGridViewCommTime.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewCommTime.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCommTime.Columns.AddRange(new DataGridViewColumn[] {
            this.colBusIndex,
            this.colSingleTimeOut,
            this.colTimeOutNum,
            this.colRs485ReadNum});
            this.dataGridViewCommTime.Location = new Point(12, 12);
            this.dataGridViewCommTime.Name = "dataGridViewCommTime";
            this.dataGridViewCommTime.RowHeadersVisible = false;
            this.dataGridViewCommTime.RowTemplate.Height = 23;
            this.dataGridViewCommTime.Size = new Size(460, 200);
            this.dataGridViewCommTime.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(296, 224);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(397, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // BmsCommTimeWnd
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 259);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridViewCommTime);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BmsCommTimeWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.BmsCommTimeWnd_Load);
            ((ISupportInitialize)(this.dataGridViewCommTime)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
