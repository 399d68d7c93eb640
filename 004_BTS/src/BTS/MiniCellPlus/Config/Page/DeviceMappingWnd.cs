/*
 * Edits the fixture-to-device mapping held in the shared _configPlus object: a grid of fixture
 * number, device number and extension name, plus device type, layers per fixture and channels per
 * layer. LoadPageWnd copies the config into the controls. The user then edits cells, inserts or
 * deletes rows from the context menu, or regenerates the whole grid through the mapping dialog.
 * VerifyParameIsLegal checks the inputs and rebuilds listFixDeviceMapping from the grid, and
 * SaveParame then writes the text-box values. The OneZwjSomeFix flag decides three things: which
 * column is shown first, which number drives row shading, and which number steps once per row in a
 * generated preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;


namespace BTS.MiniCellPlus.Config.Page
{
    public class DeviceMappingWnd : PageBasisWnd
    {
        public DeviceMappingWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validation also writes to the config: on success, listFixDeviceMapping has been replaced
        /// by the grid contents. Any exception from the empty checks, from a non-numeric cell or
        /// from a fixture number over 999 is logged, shown to the user and turned into false.
        /// </summary>
        public override bool VerifyParameIsLegal()
        { 
            try
            {
                // The empty checks run first, so the conversion only runs when at least one data
                // row exists.
                ParameterCannotBeEmpty();
                GetDataGridViewPreviewAndEditConvertToConfig();
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 显示或关闭之前的操作
        /// </summary>
        public override void ShowHide()
        {
            // Only the language strings are reapplied when the page is shown or hidden; the data
            // is not reloaded.
            languageRendition();
        }


        #region 初始化界面

        /// <summary>
        /// 界面文字语言渲染
        /// </summary>
        private void languageRendition()
        {
            // LoadPageWnd and GeneratePreview overwrite the extension column header with the
            // config's ExtendedNaming, so whichever runs last decides which header text is shown.
            grbFixtureAndDeviceMapping.Text = Common.Resource.Resource.JigDeviceMapping;
            lblDevType.Text = Common.Resource.Resource.devType;
            lblFixtureLayers.Text = Common.Resource.Resource.EachFixtureLayers;
            lblLayerChannels.Text = Common.Resource.Resource.ChannelsEach;
            colFixID.HeaderText = Common.Resource.Resource.FixtureID;
            colDevID.HeaderText = Common.Resource.Resource.devID;
            colExtensionName.HeaderText = Common.Resource.Resource.ExtendedNaming;
            this.grpChlConfig.Text = Common.Resource.Resource.ChannelConfiguration;
            this.btnChlConfig.Text = Common.Resource.Resource.ChannelConfiguration;
        }

        /// <summary>
        /// 唤起界面
        /// </summary>
        public override void LoadPageWnd()
        {
            LoadDevType();
            colExtensionName.HeaderText = _configPlus.ExtendedNaming;
            // DisplayIndex changes only the on-screen column order; all cell access uses column
            // Index, so values stay in their own columns whichever layout is chosen.
            dataGridViewFixtureAndDeviceMappingColLayout();
            LoadGrid_FixtureAndDeviceMapping();
            txtFixtureLayers.Text = _configPlus.OneFixfloorCount.ToString();
            txtLayerChannels.Text = _configPlus.FloorChlCount.ToString();
        }

        /// <summary>
        /// 加载设备类型选项
        /// </summary>
        private void LoadDevType()
        {
            // Only one device type is offered. When the config has no type, the Count - 1 below
            // therefore selects index 0.
            List<Common.DevType.type> listDevTypeConfig = new List<DevType.type>
             {
                 Common.DevType.type.CELLPLUS
             };
            foreach (Common.DevType.type item in listDevTypeConfig)
            {
                cmbDevType.Items.Add(Common.DevType.Text(item));
            }
            // A blank or whitespace-only saved type falls back to the last listed entry; otherwise
            // the combo is matched by its text.
            if (string.IsNullOrWhiteSpace(_configPlus.DevType))
                cmbDevType.SelectedIndex = cmbDevType.Items.Count - 1;
            else
                cmbDevType.Text = _configPlus.DevType;

        }

        /// <summary>
        /// 加载表格
        /// </summary>
        private void LoadGrid_FixtureAndDeviceMapping()
        {
            // Rows are added in nIndex order, and nIndex is written as the grid position when
            // saving, so the saved order comes back unchanged.
            dataGridViewFixtureAndDeviceMapping.Rows.Clear();
            foreach (var item in _configPlus.listFixDeviceMapping.OrderBy(c => c.nIndex))
            {
                this.DataGridViewFixtureAndDeviceMappingAddRows(item.FixID, item.DevID, item.ExtensionName);
            }
        }

        /// <summary>
        /// 控制'夹具与设备映射'表格列的顺序
        /// </summary>
        private void dataGridViewFixtureAndDeviceMappingColLayout()
        {
            // 夹具号--设备号
            if (_configPlus.OneZwjSomeFix == true)
            {
                // In OneZwjSomeFix mode the device column is shown first, because that mode groups
                // several fixtures under one device.
                this.colDevID.DisplayIndex = 0;
                this.colFixID.DisplayIndex = 1;
                return;
            }

            // old 默认方式 
            this.colFixID.DisplayIndex = 0;
            this.colDevID.DisplayIndex = 1;
        }

        #endregion


        #region 保存界面参数

        public override void SaveParame()
        {
            // Convert.ToInt32 throws on non-integer text. VerifyParameIsLegal only checks that
            // these boxes are not blank, and the LimitTextBox INT setting restricts input, so
            // callers should validate first, as btnChlConfig_Click does.
            _configPlus.DevType = cmbDevType.Text;
            _configPlus.OneFixfloorCount = Convert.ToInt32(txtFixtureLayers.Text);
            _configPlus.FloorChlCount = Convert.ToInt32(txtLayerChannels.Text);
        }

        /// <summary>
        /// 添加'夹具与设备映射'表格里的单行内容
        /// </summary>
        /// <param name="nFixNumbel">夹具编号</param>
        /// <param name="nDevNumbel">设备编号</param>
        /// <param name="nExtendedNaming">扩展命名</param>
        private void DataGridViewFixtureAndDeviceMappingAddRows(Int32 nFixNumbel, Int32 nDevNumbel, Int32 nExtendedNaming)
        {
            // Rows.Add returns the index of the new row, which is placed before the grid's new-row
            // entry.
            int nRowIndex = dataGridViewFixtureAndDeviceMapping.Rows.Add();
            dataGridViewFixtureAndDeviceMapping.Rows[nRowIndex].Cells[colFixID.Index].Value = nFixNumbel;
            dataGridViewFixtureAndDeviceMapping.Rows[nRowIndex].Cells[colDevID.Index].Value = nDevNumbel;
            dataGridViewFixtureAndDeviceMapping.Rows[nRowIndex].Cells[colExtensionName.Index].Value = nExtendedNaming;

            // Shading is keyed to the column shown first: the device number in OneZwjSomeFix mode,
            // the fixture number otherwise. For example, devices 10,10,11,11 give blue, blue,
            // white, white, so neighbouring groups alternate.
            if (_configPlus.OneZwjSomeFix)
            {
                ChangeGridBackgroundColor(nRowIndex, nDevNumbel);
                return;
            }

            ChangeGridBackgroundColor(nRowIndex, nFixNumbel);
        }
        #endregion


        #region '预览与编辑'按钮
        /// <summary>
        /// 插入行
        /// </summary>
        private void ToolStripInsertRows_Click(object sender, EventArgs e)
        {
            try
            {
                //1.获取当前单元格对象
                DataGridViewCell currentCell = dataGridViewFixtureAndDeviceMapping.CurrentCell;

                // With no current cell there is no position to insert after, so the click does
                // nothing.
                if (currentCell == null) return;

                //2. 创建一个新行 Row对象
                DataGridViewRow row = new DataGridViewRow();

                //3.插入行
                this.dataGridViewFixtureAndDeviceMapping.Rows.Insert(currentCell.RowIndex + 1, row);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewFixtureAndDeviceMapping ToolStripInsertRows_Click Exception:" + ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 删除'预览与编辑'表格中鼠标光标所在行的内容
        /// </summary>
        private void ToolStripDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Which row is removed is decided by the shared helper, which receives the menu
                // item's sender and event args.
                Common.OperaDataGridView.OperaDataGridView.DeleteDataGridViewRow(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("dataGridViewFixtureAndDeviceMapping ToolStripDelete_Click Exception:" + ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }
        #endregion


        #region 将'预览与编辑'表格里的内容转换为配置
        /// <summary>
        /// 将'预览与编辑'表格里的内容转换为配置
        /// </summary>
        private void GetDataGridViewPreviewAndEditConvertToConfig()
        {
            // The list is rebuilt from scratch, so rows deleted in the grid disappear from the
            // config.
            _configPlus.listFixDeviceMapping = new List<Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping>();
            // The last row is skipped as the grid's empty new-row entry. With 4 data rows,
            // RowCount is 5 and indexes 0–3 are read.
            int nRowCount = dataGridViewFixtureAndDeviceMapping.RowCount - 1;
            for (int nRowIndex = 0; nRowIndex < nRowCount; nRowIndex++)
            {
                Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping info = new Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping();
                // The grid position becomes nIndex, which LoadGrid_FixtureAndDeviceMapping sorts
                // by on the next load.
                info.nIndex = nRowIndex;
                // EditedFormattedValue includes text still being edited in a cell. A blank or
                // non-numeric value throws, which VerifyParameIsLegal catches.
                int nFixId = Convert.ToInt32(dataGridViewFixtureAndDeviceMapping.Rows[nRowIndex].Cells[colFixID.Index].EditedFormattedValue);
                // Only the fixture number has an upper bound. There is no lower bound, and
                // duplicate fixture or device numbers are accepted.
                if (nFixId > 999) throw new Exception(string.Format("配置夹具号{0}大于999,夹具数不能大于999", nFixId));
                info.FixID = nFixId;
                info.DevID = Convert.ToInt32(dataGridViewFixtureAndDeviceMapping.Rows[nRowIndex].Cells[colDevID.Index].EditedFormattedValue);
                info.ExtensionName = Convert.ToInt32(dataGridViewFixtureAndDeviceMapping.Rows[nRowIndex].Cells[colExtensionName.Index].EditedFormattedValue);
                _configPlus.listFixDeviceMapping.Add(info);
            }

        }
        #endregion


        #region 字符串输入验证 
        /// <summary>
        /// 参数不能为空
        /// </summary>
        private void ParameterCannotBeEmpty()
        {
            // A RowCount of 1 means only the new-row entry is present, i.e. no data rows.
            if (dataGridViewFixtureAndDeviceMapping.RowCount - 1 < 1)
            {
                throw new Exception("'预览与编辑'表格内容不能为空");
            }
            if (string.IsNullOrWhiteSpace(txtFixtureLayers.Text))
            {
                throw new Exception("每个夹具层数 不能为空");
            }

            if (string.IsNullOrWhiteSpace(txtLayerChannels.Text))
            {
                throw new Exception("每层通道数 不能为空");
            }
        }
        #endregion


        #region 设备映射
        private void toolStripDeviceMapping_Click(object sender, EventArgs e)
        {
            // The dialog works on the current config. On OK, the page adopts the returned config
            // and regenerates the grid, which discards any manual edits. On any other result
            // nothing changes.
            DeviceMapping_RightMenu_MappingRelations frm = new DeviceMapping_RightMenu_MappingRelations();
            frm.ConfigPlus = _configPlus;
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                _configPlus = frm.ConfigPlus;
                GeneratePreview();
            }
        }
        #endregion


        /// <summary>
        /// Builds Units × OneUnitFewLines rows into the grid only; the config list is not updated
        /// until VerifyParameIsLegal runs. If the product is zero the loops do not run, so the
        /// division by OneUnitFewLines is never reached.
        /// </summary>
        private void GeneratePreview()
        {
            try
            {
                colExtensionName.HeaderText = _configPlus.ExtendedNaming;
                dataGridViewFixtureAndDeviceMapping.Rows.Clear();
                int nStartFixNumbel = _configPlus.StartingFixture;
                int nStartChl = _configPlus.StartingDevID;
                Int32 nDevCount = _configPlus.Units;
                int nOneFixfloorCount = _configPlus.OneUnitFewLines;
                if (_configPlus.OneZwjSomeFix == true)
                {
                    int nIndex = 0;
                    // The fixture number steps every row, and the device number steps every
                    // OneUnitFewLines rows. With StartingFixture 1, StartingDevID 10, Units 2 and
                    // 3 lines: fixtures 1–6, devices 10,10,10,11,11,11, extensions 1,2,3,1,2,3.
                    for (int i = 0; i < nDevCount * nOneFixfloorCount; i++)
                    {
                        nIndex++;
                        int nFixNumbel = nStartFixNumbel + i;
                        int ndevNumbel = nStartChl + i / nOneFixfloorCount;
                        int nExtendedNaming = (i % nOneFixfloorCount) + 1;
                        this.DataGridViewFixtureAndDeviceMappingAddRows(nFixNumbel, ndevNumbel, nExtendedNaming);
                    }
                }
                else
                {
                    int nIndex = 0;
                    // The roles are swapped: the device number steps every row and the fixture
                    // number every OneUnitFewLines rows. With the same inputs: devices 10–15,
                    // fixtures 1,1,1,2,2,2, extensions 1,2,3,1,2,3.
                    for (int i = 0; i < nDevCount * nOneFixfloorCount; i++)
                    {
                        nIndex++;
                        int ndevNumbel = nStartChl + i;
                        int nFixNumbel = nStartFixNumbel + i / nOneFixfloorCount;
                        int nExtendedNaming = (i % nOneFixfloorCount) + 1;
                        this.DataGridViewFixtureAndDeviceMappingAddRows(nFixNumbel, ndevNumbel, nExtendedNaming);
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("dataGridViewFixtureAndDeviceMapping benGeneratePreview_Click Exception:" + ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 通道配置
        /// </summary>
        private void btnChlConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Verification must come first. It copies the grid into listFixDeviceMapping and
                // ensures the text boxes are not blank before SaveParame converts them, so the
                // dialog receives an up-to-date config object.
                if (!this.VerifyParameIsLegal())
                {
                    return;
                }
                SaveParame();
                DeviceMapping_ChannelConfig frm = new DeviceMapping_ChannelConfig();
                frm.ConfigPlus = this._configPlus;
                frm.Client = this._client;
                frm.EnableEdit = this._enableEdit;
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        private void dataGridViewFixtureAndDeviceMapping_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index refers to a header rather than a data row, so it is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            // Only edits to the key column re-shade the row, following the same rule as
            // DataGridViewFixtureAndDeviceMappingAddRows: the device column in this mode, the
            // fixture column otherwise.
            if (_configPlus.OneZwjSomeFix == true)
            {
                if (e.ColumnIndex == colDevID.Index)
                {
                    GridCellEndEdit(e.RowIndex, e.ColumnIndex);
                }

                return;
            }


            if (e.ColumnIndex == colFixID.Index)
            {
                GridCellEndEdit(e.RowIndex, e.ColumnIndex);
            }

        }

        private void GridCellEndEdit(int nRowIndex, int nColumnIndex)
        {
            string cellValue = dataGridViewFixtureAndDeviceMapping.Rows[nRowIndex].Cells[nColumnIndex].EditedFormattedValue.ToString();
            int nNumbel = 0;
            // Text that is not an integer leaves the row's current colour unchanged.
            bool bResult = Int32.TryParse(cellValue, out nNumbel);
            if (!bResult)
            {
                return;
            }

            ChangeGridBackgroundColor(nRowIndex, nNumbel);
        }

        private void ChangeGridBackgroundColor(int nRowIndex, int nNumbel)
        {

            // Even numbers give light blue. Any nonzero remainder, including -1 for negative odd
            // numbers, gives white.
            if (nNumbel % 2 == 0)
            {
                dataGridViewFixtureAndDeviceMapping.Rows[nRowIndex].DefaultCellStyle.BackColor = Color.FromArgb(217, 237, 247);        //LightBlue;
            }
            else
            {

                dataGridViewFixtureAndDeviceMapping.Rows[nRowIndex].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);       // White;
            }
        }

        #region 界面控件初始化
        private System.ComponentModel.IContainer components;
        private CommonCtrl.GroupBoxExSingleLine grbFixtureAndDeviceMapping;
        private CommonCtrl.DataGridViewNF dataGridViewFixtureAndDeviceMapping;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripDeviceMapping;
        private DataGridViewTextBoxColumn colFixID;
        private DataGridViewTextBoxColumn colDevID;
        private DataGridViewTextBoxColumn colExtensionName;
        private Panel pnlLayerChannels;
        private CommonCtrl.LimitTextBox txtLayerChannels;
        private Label lblLayerChannels;
        private Panel pnlFixtureLayers;
        private CommonCtrl.LimitTextBox txtFixtureLayers;
        private Label lblFixtureLayers;
        private Panel pnlDevType;
        private ComboBox cmbDevType;
        private Label lblDevType;
        private System.Windows.Forms.Button btnChlConfig;
        private System.Windows.Forms.GroupBox grpChlConfig;
        private ToolStripMenuItem ToolStripInsertRows; 


        /// <summary>
        /// The components container owns the context menu, so disposing it also releases the menu.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grbFixtureAndDeviceMapping = new CommonCtrl.GroupBoxExSingleLine();
            this.dataGridViewFixtureAndDeviceMapping = new CommonCtrl.DataGridViewNF();
            this.colFixID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExtensionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripDeviceMapping = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripInsertRows = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlLayerChannels = new System.Windows.Forms.Panel();
            this.btnChlConfig = new System.Windows.Forms.Button();
            this.txtLayerChannels = new CommonCtrl.LimitTextBox();
            this.lblLayerChannels = new System.Windows.Forms.Label();
            this.pnlFixtureLayers = new System.Windows.Forms.Panel();
            this.txtFixtureLayers = new CommonCtrl.LimitTextBox();
            this.lblFixtureLayers = new System.Windows.Forms.Label();
            this.pnlDevType = new System.Windows.Forms.Panel();
            this.cmbDevType = new System.Windows.Forms.ComboBox();
            this.lblDevType = new System.Windows.Forms.Label();
            this.grpChlConfig = new System.Windows.Forms.GroupBox();
            this.grbFixtureAndDeviceMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixtureAndDeviceMapping)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlLayerChannels.SuspendLayout();
            this.pnlFixtureLayers.SuspendLayout();
            this.pnlDevType.SuspendLayout();
            this.grpChlConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbFixtureAndDeviceMapping
            // 
            this.grbFixtureAndDeviceMapping.Controls.Add(this.dataGridViewFixtureAndDeviceMapping);
            this.grbFixtureAndDeviceMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbFixtureAndDeviceMapping.Location = new System.Drawing.Point(10, 10);
            this.grbFixtureAndDeviceMapping.Name = "grbFixtureAndDeviceMapping";
            this.grbFixtureAndDeviceMapping.Size = new System.Drawing.Size(521, 292);
            this.grbFixtureAndDeviceMapping.TabIndex = 6;
            this.grbFixtureAndDeviceMapping.TabStop = false;
            this.grbFixtureAndDeviceMapping.Text = "夹具与设备映射";
            // 
            // dataGridViewFixtureAndDeviceMapping
            // 
            this.dataGridViewFixtureAndDeviceMapping.AllowUserToResizeRows = false;
            this.dataGridViewFixtureAndDeviceMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFixtureAndDeviceMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFixID,
            this.colDevID,
            this.colExtensionName});
            this.dataGridViewFixtureAndDeviceMapping.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewFixtureAndDeviceMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFixtureAndDeviceMapping.Location = new System.Drawing.Point(3, 17);
            this.dataGridViewFixtureAndDeviceMapping.Name = "dataGridViewFixtureAndDeviceMapping";
            this.dataGridViewFixtureAndDeviceMapping.RowHeadersVisible = false;
            this.dataGridViewFixtureAndDeviceMapping.RowTemplate.Height = 23;
            this.dataGridViewFixtureAndDeviceMapping.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewFixtureAndDeviceMapping.Size = new System.Drawing.Size(515, 272);
            this.dataGridViewFixtureAndDeviceMapping.TabIndex = 0;
            this.dataGridViewFixtureAndDeviceMapping.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFixtureAndDeviceMapping_CellEndEdit);
            // 
            // colFixID
            // 
            this.colFixID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colFixID.DefaultCellStyle = dataGridViewCellStyle1;
            this.colFixID.HeaderText = "夹具号";
            this.colFixID.Name = "colFixID";
            this.colFixID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDevID
            // 
            this.colDevID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDevID.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDevID.HeaderText = "设备号";
            this.colDevID.Name = "colDevID";
            this.colDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colExtensionName
            // 
            this.colExtensionName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colExtensionName.DefaultCellStyle = dataGridViewCellStyle3;
            this.colExtensionName.HeaderText = "扩展命名";
            this.colExtensionName.Name = "colExtensionName";
            this.colExtensionName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDeviceMapping,
            this.ToolStripDelete,
            this.ToolStripInsertRows});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            // 
            // toolStripDeviceMapping
            // 
            this.toolStripDeviceMapping.Name = "toolStripDeviceMapping";
            this.toolStripDeviceMapping.Size = new System.Drawing.Size(124, 22);
            this.toolStripDeviceMapping.Text = "设备映射";
            this.toolStripDeviceMapping.Click += new System.EventHandler(this.toolStripDeviceMapping_Click);
            // 
            // ToolStripDelete
            // 
            this.ToolStripDelete.Name = "ToolStripDelete";
            this.ToolStripDelete.Size = new System.Drawing.Size(124, 22);
            this.ToolStripDelete.Text = "删除";
            this.ToolStripDelete.Click += new System.EventHandler(this.ToolStripDelete_Click);
            // 
            // ToolStripInsertRows
            // 
            this.ToolStripInsertRows.Name = "ToolStripInsertRows";
            this.ToolStripInsertRows.Size = new System.Drawing.Size(124, 22);
            this.ToolStripInsertRows.Text = "插入行";
            this.ToolStripInsertRows.Click += new System.EventHandler(this.ToolStripInsertRows_Click);
            // 
            // pnlLayerChannels
            // 
            this.pnlLayerChannels.Controls.Add(this.btnChlConfig);
            this.pnlLayerChannels.Controls.Add(this.txtLayerChannels);
            this.pnlLayerChannels.Controls.Add(this.lblLayerChannels);
            this.pnlLayerChannels.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLayerChannels.Location = new System.Drawing.Point(3, 79);
            this.pnlLayerChannels.Name = "pnlLayerChannels";
            this.pnlLayerChannels.Size = new System.Drawing.Size(515, 31);
            this.pnlLayerChannels.TabIndex = 18;
            // 
            // btnChlConfig
            // 
            this.btnChlConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChlConfig.Location = new System.Drawing.Point(414, 4);
            this.btnChlConfig.Name = "btnChlConfig";
            this.btnChlConfig.Size = new System.Drawing.Size(75, 23);
            this.btnChlConfig.TabIndex = 30;
            this.btnChlConfig.Text = "通道配置";
            this.btnChlConfig.UseVisualStyleBackColor = true;
            this.btnChlConfig.Click += new System.EventHandler(this.btnChlConfig_Click);
            // 
            // txtLayerChannels
            // 
            this.txtLayerChannels.Location = new System.Drawing.Point(200, 4);
            this.txtLayerChannels.Min = 1D;
            this.txtLayerChannels.Name = "txtLayerChannels";
            this.txtLayerChannels.Size = new System.Drawing.Size(100, 21);
            this.txtLayerChannels.TabIndex = 29;
            this.txtLayerChannels.Text = "1";
            this.txtLayerChannels.TextInputType = CommonCtrl.LimitTextBox.InputType.INT;
            // 
            // lblLayerChannels
            // 
            this.lblLayerChannels.AutoSize = true;
            this.lblLayerChannels.Location = new System.Drawing.Point(21, 10);
            this.lblLayerChannels.Name = "lblLayerChannels";
            this.lblLayerChannels.Size = new System.Drawing.Size(65, 12);
            this.lblLayerChannels.TabIndex = 0;
            this.lblLayerChannels.Text = "每层通道数";
            // 
            // pnlFixtureLayers
            // 
            this.pnlFixtureLayers.Controls.Add(this.txtFixtureLayers);
            this.pnlFixtureLayers.Controls.Add(this.lblFixtureLayers);
            this.pnlFixtureLayers.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFixtureLayers.Location = new System.Drawing.Point(3, 48);
            this.pnlFixtureLayers.Name = "pnlFixtureLayers";
            this.pnlFixtureLayers.Size = new System.Drawing.Size(515, 31);
            this.pnlFixtureLayers.TabIndex = 17;
            // 
            // txtFixtureLayers
            // 
            this.txtFixtureLayers.Location = new System.Drawing.Point(200, 4);
            this.txtFixtureLayers.Min = 1D;
            this.txtFixtureLayers.Name = "txtFixtureLayers";
            this.txtFixtureLayers.Size = new System.Drawing.Size(100, 21);
            this.txtFixtureLayers.TabIndex = 29;
            this.txtFixtureLayers.Text = "1";
            this.txtFixtureLayers.TextInputType = CommonCtrl.LimitTextBox.InputType.INT;
            // 
            // lblFixtureLayers
            // 
            this.lblFixtureLayers.AutoSize = true;
            this.lblFixtureLayers.Location = new System.Drawing.Point(21, 10);
            this.lblFixtureLayers.Name = "lblFixtureLayers";
            this.lblFixtureLayers.Size = new System.Drawing.Size(77, 12);
            this.lblFixtureLayers.TabIndex = 0;
            this.lblFixtureLayers.Text = "每个夹具层数";
            // 
            // pnlDevType
            // 
            this.pnlDevType.Controls.Add(this.cmbDevType);
            this.pnlDevType.Controls.Add(this.lblDevType);
            this.pnlDevType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDevType.Location = new System.Drawing.Point(3, 17);
            this.pnlDevType.Name = "pnlDevType";
            this.pnlDevType.Size = new System.Drawing.Size(515, 31);
            this.pnlDevType.TabIndex = 14;
            // 
            // cmbDevType
            // 
            this.cmbDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevType.FormattingEnabled = true;
            this.cmbDevType.Location = new System.Drawing.Point(200, 5);
            this.cmbDevType.Name = "cmbDevType";
            this.cmbDevType.Size = new System.Drawing.Size(100, 20);
            this.cmbDevType.TabIndex = 1;
            // 
            // lblDevType
            // 
            this.lblDevType.AutoSize = true;
            this.lblDevType.Location = new System.Drawing.Point(21, 10);
            this.lblDevType.Name = "lblDevType";
            this.lblDevType.Size = new System.Drawing.Size(53, 12);
            this.lblDevType.TabIndex = 0;
            this.lblDevType.Text = "设备类型";
            // 
            // grpChlConfig
            // 
            this.grpChlConfig.Controls.Add(this.pnlLayerChannels);
            this.grpChlConfig.Controls.Add(this.pnlFixtureLayers);
            this.grpChlConfig.Controls.Add(this.pnlDevType);
            this.grpChlConfig.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpChlConfig.Location = new System.Drawing.Point(10, 302);
            this.grpChlConfig.Name = "grpChlConfig";
            this.grpChlConfig.Size = new System.Drawing.Size(521, 118);
            this.grpChlConfig.TabIndex = 19;
            this.grpChlConfig.TabStop = false;
            this.grpChlConfig.Text = "通道配置";
            // 
            // DeviceMappingWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 430);
            this.Controls.Add(this.grbFixtureAndDeviceMapping);
            this.Controls.Add(this.grpChlConfig);
            this.Name = "DeviceMappingWnd";
            this.Text = "DeviceMapping";
            this.Controls.SetChildIndex(this.grpChlConfig, 0);
            this.Controls.SetChildIndex(this.grbFixtureAndDeviceMapping, 0);
            this.grbFixtureAndDeviceMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixtureAndDeviceMapping)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlLayerChannels.ResumeLayout(false);
            this.pnlLayerChannels.PerformLayout();
            this.pnlFixtureLayers.ResumeLayout(false);
            this.pnlFixtureLayers.PerformLayout();
            this.pnlDevType.ResumeLayout(false);
            this.pnlDevType.PerformLayout();
            this.grpChlConfig.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
