/*
 * Edits which fixture, and which place in that fixture, each channel of device 1 takes. On load
 * the grid lists the channels the client returns for the device type and fills the fixture and
 * place cells from matching ListFixtureConfig entries. The context menu can refill those cells in
 * grid order or clear selected rows. OK checks the fixture numbers and the channel count per
 * fixture before it saves. ClientBts and the count properties must be set before the dialog is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Network;
using Common;
using CommonCtrl;
using AutoLine;
using Common.Resource;

namespace BTS.MiniCell352
{
    /// <summary>
    /// Channel layout for one middle controller serving several fixtures (the line config's
    /// OneZwjSomeFix, opened by the device page beside ChlSetWnd): the first device's channels are
    /// shared out to the fixtures of a device, each entry saying which fixture (FixID, 1 to
    /// FixCountEachDev) a channel belongs to and its place in that fixture (Remark). The engine
    /// reads a fixture's channels by that number (AutoLineSysConfig.GetChlConfig) and takes the
    /// device from the fixture, so every device repeats this layout.
    /// </summary>
    public class ChlSetWnd10PPM : Form
    {
        private IContainer components;
        private DataGridViewNF dataGridViewX1;
        private Button btnOK;
        private Button btnCancel;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItemSetFixture;
        private ToolStripMenuItem ToolStripMenuItemSetFixtureByFloor;
        private ToolStripMenuItem ToolStripMenuItemFreeFixture;
        private DataGridViewTextBoxColumn colDevID;
        private DataGridViewTextBoxColumn colUnitID;
        private DataGridViewTextBoxColumn colChlID;
        private DataGridViewTextBoxColumn colFixID;
        private DataGridViewTextBoxColumn colChlIndex;
        private DataGridViewTextBoxColumn colFill;

        private DevType.type _devType = Common.DevType.type.TYPE_CH_MINICELL;
        /// <summary>
        /// 设备类型
        /// </summary>
        public DevType.type DevType
        {
            get { return _devType; }
            set { _devType = value; }
        }

        private int _fixCountEachDev = 1;
        /// <summary>
        /// 每个中位机对应的夹具数
        /// </summary>
        public int FixCountEachDev
        {
            get { return _fixCountEachDev; }
            // Non-positive values are ignored: the default layout divides by it.
            set { if (value > 0) { _fixCountEachDev = value; } }
        }

        private bool _enableEdit = true;
        /// <summary>
        /// 是否允许编辑
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        private Client _client;
        /// <summary>
        /// 客户端
        /// </summary>
        public Client ClientBts { set { _client = value; } }

        /// <summary>
        /// Read on load. After a valid OK it is cleared and refilled, not replaced, so the list
        /// object the caller assigned receives the new entries.
        /// </summary>
        private List<FixtureConfig> _listFixtureConfig = new List<FixtureConfig>();
        /// <summary>
        /// 夹具配置
        /// </summary>
        public List<FixtureConfig> ListFixtureConfig
        {
            get { return _listFixtureConfig; }
            set { _listFixtureConfig = value; }
        }

        private int _chlCountEachFloor = 16;
        /// <summary>
        /// 每层夹具通道数
        /// </summary>
        public int ChlCountEachFloor
        {
            get { return _chlCountEachFloor; }
            set { if (value > 0) { _chlCountEachFloor = value; } }
        }

        private int _floorCount = 20;
        /// <summary>
        /// 每个夹具的层数
        /// </summary>
        public int FloorCount
        {
            get { return _floorCount; }
            // Zero or negative values are stored as given here. Zero makes the expected count per
            // fixture zero in the OK check.
            set { _floorCount = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChlSetWnd10PPM()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Resource.chlSet;
            colDevID.HeaderText = Resource.devID;
            colUnitID.HeaderText = Resource.unitID;
            colChlID.HeaderText = Resource.chlID;
            colFixID.HeaderText = Resource.FixtureID;
            colChlIndex.HeaderText = Resource.chlIndex;
            ToolStripMenuItemSetFixture.Text = Resource.defaultSet;
            ToolStripMenuItemSetFixtureByFloor.Text = Resource.layerSet;
            ToolStripMenuItemFreeFixture.Text = Resource.deleteSelectedSet;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        private void ChlSetWnd10PPM_Load(object sender, EventArgs e)
        {
            // The layout is made on the first device; ClientBts must be set before the dialog loads.
            List<Channel> listChl = _client.LookForChls(_devType, (ushort)1);
            ((ISupportInitialize)dataGridViewX1).BeginInit();
            // Setting RowCount on this unbound grid creates the empty rows at once; users cannot
            // add rows, and the loop then fills them by index.
            dataGridViewX1.RowCount = listChl.Count;
            for (int i = 0; i < listChl.Count; i++)
            {
                dataGridViewX1.Rows[i].Cells[colDevID.Name].Value = listChl[i].DevID;
                dataGridViewX1.Rows[i].Cells[colUnitID.Name].Value = listChl[i].UnitID;
                dataGridViewX1.Rows[i].Cells[colChlID.Name].Value = listChl[i].ChlID;
                // A channel's entry is found by unit and channel: the layout holds for every device.
                FixtureConfig cfg = _listFixtureConfig.FirstOrDefault(table => table.UnitID == listChl[i].UnitID && table.ChlID == listChl[i].ChlID);
                // A channel with no entry keeps empty fixture and place cells, so OK leaves it out
                // of the saved list.
                if (cfg != null)
                {
                    dataGridViewX1.Rows[i].Cells[colFixID.Name].Value = cfg.FixID.ToString();
                    dataGridViewX1.Rows[i].Cells[colChlIndex.Name].Value = cfg.Remark;
                }
            }
            // With editing off, the two editable columns are read-only, the context menu is
            // cancelled when it opens, and OK closes without saving.
            if (!_enableEdit)
            {
                colFixID.ReadOnly = true;
                colChlIndex.ReadOnly = true;
            }
            ((ISupportInitialize)dataGridViewX1).EndInit();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // When editing is off nothing is saved and DialogResult is never set to OK, so the
            // caller does not see the dialog as accepted.
            if (_enableEdit)
            {
                List<FixtureConfig> list = new List<FixtureConfig>();
                int index = 0;
                foreach (DataGridViewRow row in dataGridViewX1.Rows)
                {
                    object fix = row.Cells[colFixID.Name].Value;
                    object pos = row.Cells[colChlIndex.Name].Value;
                    if (fix == null || pos == null)
                    {
                        // A channel without a fixture or a place is not used.
                        continue;
                    }
                    int nFixID = 0;
                    // The fixture number must parse as a whole number from 1 to FixCountEachDev;
                    // the place is only checked for being present. With 3 fixtures, "4" or "a"
                    // focuses that cell and stops the whole save, so no partial list is kept.
                    if (!int.TryParse(fix.ToString(), out nFixID) || nFixID < 1 || nFixID > _fixCountEachDev)
                    {
                        dataGridViewX1.CurrentCell = row.Cells[colFixID.Name];
                        MessageBox.Show(String.Format("{0}: 1 - {1}", Resource.FixtureID, _fixCountEachDev), Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    FixtureConfig c = new FixtureConfig();
                    // These unboxing casts need the cells to hold exactly the ushort, byte and int
                    // values boxed on load, because unboxing to any other type throws.
                    c.DevID = (ushort)row.Cells[colDevID.Name].Value;
                    c.UnitID = (byte)row.Cells[colUnitID.Name].Value;
                    c.ChlID = (int)row.Cells[colChlID.Name].Value;
                    c.FixID = nFixID;
                    c.Remark = pos.ToString();
                    // Index counts only the kept rows, so it is the entry's position in the saved
                    // list, not its grid row.
                    c.Index = index++;
                    list.Add(c);
                }
                // Each fixture is expected to hold FloorCount times ChlCountEachFloor channels.
                int nExpected = _floorCount * _chlCountEachFloor;
                for (int nFix = 1; nFix <= _fixCountEachDev; nFix++)
                {
                    // Only the first fixture with a wrong count asks. Yes skips the check for the
                    // rest through the break; No returns with the dialog still open and nothing
                    // saved. With 20 layers of 16 channels, a fixture holding 319 channels
                    // triggers the question.
                    if (list.Count(c => c.FixID == nFix) != nExpected)
                    {
                        if (MessageBox.Show(String.Format(Resource1.ChlSetWndShow1, nExpected), Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                        break;
                    }
                }
                _listFixtureConfig.Clear();
                _listFixtureConfig.AddRange(list);
                DialogResult = DialogResult.OK;
            }
            // Runs in both branches. DialogResult was already set to OK in the editing branch, so
            // ShowDialog returns OK only after a save.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shares the channels out in grid order: the first part to fixture 1, the next to fixture
        /// 2 ..., each numbered from 1 in its fixture. With 48 channels and 3 fixtures each fixture
        /// gets 16.
        /// </summary>
        private void ToolStripMenuItemSetFixture_Click(object sender, EventArgs e)
        {
            int nChlEachFix = ChlCountEachFix();
            for (int row = 0; row < dataGridViewX1.RowCount; row++)
            {
                // Rows that do not divide evenly spill past the last fixture. With 50 rows and 3
                // fixtures each fixture gets 16, so rows 48 and 49 get fixture 4, which OK then
                // rejects.
                dataGridViewX1.Rows[row].Cells[colFixID.Name].Value = (row / nChlEachFix + 1).ToString();
                dataGridViewX1.Rows[row].Cells[colChlIndex.Name].Value = (row % nChlEachFix + 1).ToString();
            }
        }

        /// <summary>
        /// As the default layout, but a channel's place is its layer and its place on the layer
        /// ("2-1" is the first channel of the second layer).
        /// </summary>
        private void ToolStripMenuItemSetFixtureByFloor_Click(object sender, EventArgs e)
        {
            int nChlEachFix = ChlCountEachFix();
            for (int row = 0; row < dataGridViewX1.RowCount; row++)
            {
                // The place within the fixture is split into layer and position using
                // ChlCountEachFloor, which is always positive. With 16 per layer, nInFix 19
                // becomes "2-4".
                int nInFix = row % nChlEachFix;
                dataGridViewX1.Rows[row].Cells[colFixID.Name].Value = (row / nChlEachFix + 1).ToString();
                dataGridViewX1.Rows[row].Cells[colChlIndex.Name].Value = String.Format("{0}-{1}", nInFix / ChlCountEachFloor + 1, nInFix % ChlCountEachFloor + 1);
            }
        }

        /// <summary>
        /// The channels of one fixture: the device's channels shared evenly, at least one.
        /// </summary>
        private int ChlCountEachFix()
        {
            // Integer division drops the remainder. When there are fewer rows than fixtures the
            // result is 0, which is raised to 1 so neither layout divides by zero.
            int n = dataGridViewX1.RowCount / _fixCountEachDev;
            return n > 0 ? n : 1;
        }

        private void ToolStripMenuItemFreeFixture_Click(object sender, EventArgs e)
        {
            // The grid selects whole rows, so both cells of each selected row are cleared. Cleared
            // rows are skipped when OK is pressed.
            foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
            {
                row.Cells[colFixID.Name].Value = null;
                row.Cells[colChlIndex.Name].Value = null;
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (!_enableEdit)
            {
                // Cancelling here stops the menu from showing at all, so the layouts cannot refill
                // the read-only cells.
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataGridViewX1 = new DataGridViewNF();
            this.colDevID = new DataGridViewTextBoxColumn();
            this.colUnitID = new DataGridViewTextBoxColumn();
            this.colChlID = new DataGridViewTextBoxColumn();
            this.colFixID = new DataGridViewTextBoxColumn();
            this.colChlIndex = new DataGridViewTextBoxColumn();
            this.colFill = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.ToolStripMenuItemSetFixture = new ToolStripMenuItem();
            this.ToolStripMenuItemSetFixtureByFloor = new ToolStripMenuItem();
            this.ToolStripMenuItemFreeFixture = new ToolStripMenuItem();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new DataGridViewColumn[] {
            this.colDevID,
            this.colUnitID,
            this.colChlID,
            this.colFixID,
            this.colChlIndex,
            this.colFill});
            this.dataGridViewX1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewX1.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewX1.Location = new Point(12, 12);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new Size(559, 575);
            this.dataGridViewX1.TabIndex = 0;
            // 
            // colDevID
            // 
            this.colDevID.HeaderText = "设备号";
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            this.colDevID.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colUnitID
            // 
            this.colUnitID.HeaderText = "单元号";
            this.colUnitID.Name = "colUnitID";
            this.colUnitID.ReadOnly = true;
            this.colUnitID.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colChlID
            // 
            this.colChlID.HeaderText = "通道号";
            this.colChlID.Name = "colChlID";
            this.colChlID.ReadOnly = true;
            this.colChlID.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colFixID
            // 
            this.colFixID.HeaderText = "夹具号";
            this.colFixID.Name = "colFixID";
            this.colFixID.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFixID.ToolTipText = "通道所在的夹具(设备内的序号)";
            // 
            // colChlIndex
            // 
            this.colChlIndex.HeaderText = "通道序号";
            this.colChlIndex.Name = "colChlIndex";
            this.colChlIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colChlIndex.ToolTipText = "通道在夹具中的序号";
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.ToolStripMenuItemSetFixture,
            this.ToolStripMenuItemSetFixtureByFloor,
            this.ToolStripMenuItemFreeFixture});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // ToolStripMenuItemSetFixture
            // 
            this.ToolStripMenuItemSetFixture.Name = "ToolStripMenuItemSetFixture";
            this.ToolStripMenuItemSetFixture.Text = "默认设置";
            this.ToolStripMenuItemSetFixture.Click += new EventHandler(this.ToolStripMenuItemSetFixture_Click);
            // 
            // ToolStripMenuItemSetFixtureByFloor
            // 
            this.ToolStripMenuItemSetFixtureByFloor.Name = "ToolStripMenuItemSetFixtureByFloor";
            this.ToolStripMenuItemSetFixtureByFloor.Text = "按层设置";
            this.ToolStripMenuItemSetFixtureByFloor.Click += new EventHandler(this.ToolStripMenuItemSetFixtureByFloor_Click);
            // 
            // ToolStripMenuItemFreeFixture
            // 
            this.ToolStripMenuItemFreeFixture.Name = "ToolStripMenuItemFreeFixture";
            this.ToolStripMenuItemFreeFixture.Text = "删除选择设置";
            this.ToolStripMenuItemFreeFixture.Click += new EventHandler(this.ToolStripMenuItemFreeFixture_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(415, 597);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(496, 597);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ChlSetWnd10PPM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(583, 634);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridViewX1);
            this.MinimizeBox = false;
            this.Name = "ChlSetWnd10PPM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "通道设置";
            this.Load += new EventHandler(this.ChlSetWnd10PPM_Load);
            ((ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
