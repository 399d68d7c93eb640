/*
 * Shows the channels of the first few device numbers reported by the client, one per row, and lets
 * the user give each channel a position label within a fixture. These labels are saved as fixture
 * configuration records. On load, any existing record that matches a row's device, unit and
 * channel fills in that row's label. Context-menu items fill labels in sequence or as
 * floor-channel pairs, or clear the selected rows. When editing is off the menu is blocked.
 * Confirming rebuilds the shared record list from the labelled rows and warns if the count differs
 * from floors times channels per floor. ClientBts must be set before the form loads, because
 * loading queries it.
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
    /// 第三方通道设置
    /// </summary>
    public class ChlSetWnd : Form
    {
        private IContainer components;
        private DataGridViewNF dataGridViewX1;
        private Button btnOK;
        private Button btnCancel;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItemSetFixture;
        private ToolStripMenuItem ToolStripMenuItemFreeFixture;
        private DataGridViewTextBoxColumn colDevID;
        private DataGridViewTextBoxColumn colUnitID;
        private DataGridViewTextBoxColumn colChlID;
        private DataGridViewTextBoxColumn colChlIndex;
        private DataGridViewTextBoxColumn colFill;
        private ToolStripMenuItem ToolStripMenuItemSetFixtureByFloor;

        /// <summary>
        /// Device type passed to every channel lookup made on load.
        /// </summary>
        private DevType.type _devType = Common.DevType.type.TYPE_CH_MINICELL;
        /// <summary>
        /// 设备类型
        /// </summary>
        public DevType.type DevType
        {
            get { return _devType; }
            set { _devType = value; }
        }

        /// <summary>
        /// On load, device numbers 1 through this value are queried; the default of 3 queries
        /// devices 1, 2 and 3.
        /// </summary>
        private int _devCountEarchFix = 3;
        /// <summary>
        /// 每个工装上设备数布数
        /// </summary>
        public int DevCountEarchFix
        {
            get { return _devCountEarchFix; }
            set { _devCountEarchFix = value; }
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

        /// <summary>
        /// Write-only, and read only by the load handler.
        /// </summary>
        private Client _client;
        /// <summary>
        /// 客户端
        /// </summary>
        public Client ClientBts { set { _client = value; } }

        /// <summary>
        /// The list is both input and output: it is read on load to prefill labels, then cleared
        /// and refilled in place on OK, so a list handed in through the setter is itself changed.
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
            // Non-positive values are ignored, which keeps the divide and remainder in the
            // by-floor labelling away from zero.
            set { if (value > 0) { _chlCountEachFloor = value; } }
        }


        /// <summary>
        /// Together with ChlCountEachFloor this gives the expected label count, 20 × 16 = 320 by
        /// default.
        /// </summary>
        private int _floorCount = 20;
        /// <summary>
        /// 层数
        /// </summary>
        public int FloorCount
        {
            get { return _floorCount; }
            set { _floorCount = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChlSetWnd()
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
            colChlIndex.HeaderText = Resource.chlIndex;
            ToolStripMenuItemSetFixture.Text = Resource.defaultSet;
            ToolStripMenuItemSetFixtureByFloor.Text = Resource.layerSet;
            ToolStripMenuItemFreeFixture.Text = Resource.deleteSelectedSet;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        private void ChlSetWnd_Load(object sender, EventArgs e)
        {
            List<Channel> listChl = new List<Channel>();
            for (int i = 0; i < _devCountEarchFix; i++)
            {
                // Device numbers are 1-based, so loop index 0 asks for device 1.
                listChl.AddRange(_client.LookForChls(_devType, (ushort)(byte)(i + 1)));
            }
            ((ISupportInitialize)dataGridViewX1).BeginInit();
            // Setting RowCount creates all the rows empty; they are then filled by position inside
            // the BeginInit/EndInit pair.
            dataGridViewX1.RowCount = listChl.Count;
            for (int i = 0; i < listChl.Count; i++)
            {
                dataGridViewX1.Rows[i].Cells[colDevID.Name].Value = listChl[i].DevID;
                dataGridViewX1.Rows[i].Cells[colUnitID.Name].Value = listChl[i].UnitID;
                dataGridViewX1.Rows[i].Cells[colChlID.Name].Value = listChl[i].ChlID;
                // Only the first record matching all three IDs is used; any later duplicates are
                // ignored.
                List<FixtureConfig> list = _listFixtureConfig.Where(table => (table.UnitID == listChl[i].UnitID && table.ChlID == listChl[i].ChlID && table.DevID == listChl[i].DevID)).ToList();
                if (list != null && list.Count > 0)
                {
                    dataGridViewX1.Rows[i].Cells[colChlIndex.Name].Value = list[0].Remark;
                }
            }
            // Only the label column needs locking, because the designer already makes the ID
            // columns read-only.
            if (!_enableEdit)
            {
                colChlIndex.ReadOnly = true;
            }
            ((ISupportInitialize)dataGridViewX1).EndInit();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_enableEdit)
            {
                _listFixtureConfig.Clear();
                // Index numbers only the labelled rows, in grid order, so labelled rows 1 and 3
                // get indexes 0 and 1.
                int index = 0;
                foreach (DataGridViewRow row in dataGridViewX1.Rows)
                {
                    if (row.Cells[colChlIndex.Name].Value != null)
                    {
                        FixtureConfig c = new FixtureConfig();
                        // These unboxing casts need the cells to still hold the exact types stored
                        // on load: a ushort device ID, a byte unit ID and an int channel ID.
                        c.DevID = (ushort)row.Cells[colDevID.Name].Value;
                        c.UnitID = (byte)row.Cells[colUnitID.Name].Value;
                        c.ChlID = (int)row.Cells[colChlID.Name].Value;
                        c.Remark = row.Cells[colChlIndex.Name].Value.ToString();
                        c.Index = index++;
                        _listFixtureConfig.Add(c);
                    }
                }
                // For example, with 20 floors of 16 channels, anything other than 320 labels asks
                // for confirmation. Answering No keeps the dialog open, even though the list has
                // already been rebuilt.
                if (_listFixtureConfig.Count != _floorCount * _chlCountEachFloor)
                {
                    if (MessageBox.Show(String.Format(Resource1.ChlSetWndShow1, _floorCount * _chlCountEachFloor), Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                // When editing is disabled this is skipped, so closing a modal dialog leaves the
                // result as Cancel.
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ToolStripMenuItemSetFixture_Click(object sender, EventArgs e)
        {
            for (int row = 0; row < dataGridViewX1.RowCount; row++)
            {
                // Labels rows "1", "2", … in grid order across every device.
                dataGridViewX1.Rows[row].Cells[colChlIndex.Name].Value = (row + 1).ToString();
            }
        }

        private void ToolStripMenuItemSetFixtureByFloor_Click(object sender, EventArgs e)
        {
            for (int row = 0; row < dataGridViewX1.RowCount; row++)
            {
                // Row index 17 with 16 channels per floor gives 17/16+1 = 2 and 17%16+1 = 2, so
                // the label is "2-2".
                dataGridViewX1.Rows[row].Cells[colChlIndex.Name].Value = String.Format("{0}-{1}", row / ChlCountEachFloor + 1, row % ChlCountEachFloor + 1);
            }
        }

        private void ToolStripMenuItemFreeFixture_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
            {
                // Rows cleared here are left out of the records rebuilt on OK.
                row.Cells[colChlIndex.Name].Value = null;
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!_enableEdit)
            {
                // Cancelling stops the menu from opening at all, so no labelling action can run in
                // read-only mode.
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

        /// <summary>
        /// Designer texts set here are placeholders that RefreshLanguage replaces right after
        /// construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataGridViewX1 = new DataGridViewNF();
            this.colDevID = new DataGridViewTextBoxColumn();
            this.colUnitID = new DataGridViewTextBoxColumn();
            this.colChlID = new DataGridViewTextBoxColumn();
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
            this.colChlIndex,
            this.colFill});
            this.dataGridViewX1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewX1.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewX1.Location = new Point(12, 13);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new Size(459, 571);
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
            this.contextMenuStrip1.Size = new Size(149, 70);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // ToolStripMenuItemSetFixture
            // 
            this.ToolStripMenuItemSetFixture.Name = "ToolStripMenuItemSetFixture";
            this.ToolStripMenuItemSetFixture.Size = new Size(148, 22);
            this.ToolStripMenuItemSetFixture.Text = "默认设置";
            this.ToolStripMenuItemSetFixture.Click += new EventHandler(this.ToolStripMenuItemSetFixture_Click);
            // 
            // ToolStripMenuItemSetFixtureByFloor
            // 
            this.ToolStripMenuItemSetFixtureByFloor.Name = "ToolStripMenuItemSetFixtureByFloor";
            this.ToolStripMenuItemSetFixtureByFloor.Size = new Size(148, 22);
            this.ToolStripMenuItemSetFixtureByFloor.Text = "按层设置";
            this.ToolStripMenuItemSetFixtureByFloor.Click += new EventHandler(this.ToolStripMenuItemSetFixtureByFloor_Click);
            // 
            // ToolStripMenuItemFreeFixture
            // 
            this.ToolStripMenuItemFreeFixture.Name = "ToolStripMenuItemFreeFixture";
            this.ToolStripMenuItemFreeFixture.Size = new Size(148, 22);
            this.ToolStripMenuItemFreeFixture.Text = "删除选择设置";
            this.ToolStripMenuItemFreeFixture.Click += new EventHandler(this.ToolStripMenuItemFreeFixture_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.Location = new Point(142, 599);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.Location = new Point(261, 599);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ChlSetWnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(483, 634);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridViewX1);
            this.MinimizeBox = false;
            this.Name = "ChlSetWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "通道设置";
            this.Load += new EventHandler(this.ChlSetWnd_Load);
            ((ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
