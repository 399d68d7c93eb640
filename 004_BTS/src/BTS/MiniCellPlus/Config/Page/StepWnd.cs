/*
 * Edits how process-step files are obtained, reading and writing the shared _configPlus object
 * inherited from the base page. LoadPageWnd copies each setting into its control and SaveParame
 * writes every control back, section by section, whichever groups are visible. Choosing a way in
 * cmbMethodOfObta shows only the groups that way uses. The multipath grid gets one row per
 * distinct fixture ID taken from the fixture-device mappings. The foolproof check boxes are stored
 * inverted in the config.
 */
using CommonCtrl;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    public class StepWnd : PageBasisWnd
    {
        private IContainer components = null;
        private GroupBoxExSingleLine grpMultipath;
        private DataGridViewNF dataGridViewMultipath;
        private DataGridViewTextBoxColumn colFix;
        private DataGridViewTextBoxColumn colPath;
        private GroupBoxExSingleLine grpSinglePath;
        private Button btnOpen;
        private LimitTextBox txtLocalStepPath;
        private Label lblLocalStepPath;
        private GroupBoxExSingleLine grpMethodOfObta;
        private Label lblMethodOfObta;
        private ComboBox cmbMethodOfObta;
        private GroupBoxExSingleLine grpTemplateContent;
        private Label lblTemplateContent;
        private ComboBox cmbTemplateContent;
        private GroupBoxExSingleLine grpDefe;
        private CheckBox ckbProcessTypeDefe;
        private CheckBox ckbVerifyStepDefe;
        private Panel pnlVerifyStepDefe;
        private Panel pnlProcessTypeDefe;
        private Panel panel1;
        private CheckBox ckbCutStepFile;

        public StepWnd()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only the single-path text box is checked, whatever way is selected in cmbMethodOfObta.
        /// Any exception is logged and counts as invalid.
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.txtLocalStepPath.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.LocalProcessStepPathCanNotBeEmpty);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exce)
            {
                Common.LogFile.LogErr(exce.ToString());
                return false;
            }
        }

        /// <summary>
        /// Replaces the designer's fixed captions with resource strings. Both the template group
        /// and its label use the same TemplateContent string.
        /// </summary>
        public override void ShowHide()
        {
            this.grpMethodOfObta.Text = Common.Resource.Resource.MethodOfObtaining;
            this.lblMethodOfObta.Text = Common.Resource.Resource.ObtainingProcessStep;
            this.grpSinglePath.Text = Common.Resource.Resource.SinglePath;
            this.lblLocalStepPath.Text = Common.Resource.Resource.LocalProcessStepPath;
            this.grpMultipath.Text = Common.Resource.Resource.Multipath;
            this.colFix.HeaderText = Common.Resource.Resource.FixtureID;
            this.colPath.HeaderText = Common.Resource.Resource.path;
            this.grpTemplateContent.Text = Common.Resource.Resource.TemplateContent;
            this.lblTemplateContent.Text = Common.Resource.Resource.TemplateContent;
            this.grpDefe.Text = Common.Resource.Resource.FoolProof;
            this.ckbVerifyStepDefe.Text = Common.Resource.Resource.EnableWorkersToCheckTheNumberOfStepsFoolproof;
            this.ckbProcessTypeDefe.Text = Common.Resource.Resource.EnableFlowTypeNameFoolproof;
        }

        /// <summary>
        /// The way of obtaining steps is loaded first. Setting its combo box text can raise
        /// SelectedIndexChanged, which sets which groups are visible before the other sections fill
        /// in.
        /// </summary>
        public override void LoadPageWnd()
        {
            this.LoadMethodOfObt();
            this.LoadSinglePath();
            this.LoadMultipath();
            this.LoadTemplateContent();
            this.LoadDefe();
        }

        /// <summary>
        /// Every section is saved, including groups hidden for the current way, so their values
        /// survive a change of way.
        /// </summary>
        public override void SaveParame()
        {
            this.SaveMethodOfObt();
            this.SaveSinglePath();
            this.SaveMultipath();
            this.SaveTemplateContent();
            this.SaveDefe();
        }

        /// <summary>
        /// 加载工步获取方式
        /// </summary>
        private void LoadMethodOfObt()
        {
            // The list is cleared first so that reloading the page does not add the items a second
            // time.
            this.cmbMethodOfObta.Items.Clear();

            //获取下拉框绑定值
            foreach (Common.AutoLinePlusConfig.MethodOfObta.GetStepTheWay stepTheWay in this._configPlus.listGetStepTheWay)
            {
                // The combo box holds display texts, not enum values. Saving and the visibility
                // handler convert the text back with TextToGetStepTheWay.
                this.cmbMethodOfObta.Items.Add(Common.AutoLinePlusConfig.MethodOfObta.GetStepTheWayText(stepTheWay));
            }

            //加载工步获取方式
            this.cmbMethodOfObta.Text = Common.AutoLinePlusConfig.MethodOfObta.GetStepTheWayText(this._configPlus.GetStepMethodOfObta);
        }

        /// <summary>
        /// Turns the selected display text back into the enum value, the reverse of
        /// LoadMethodOfObt.
        /// </summary>
        private void SaveMethodOfObt()
        {
            //保存下拉框绑定值
            this._configPlus.GetStepMethodOfObta = Common.AutoLinePlusConfig.MethodOfObta.TextToGetStepTheWay(this.cmbMethodOfObta.Text);
        }

        private void cmbMethodOfObta_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every optional group is hidden first and then shown again for the chosen way. An
            // empty selection leaves all three hidden.
            this.grpSinglePath.Visible = false;
            this.grpMultipath.Visible = false;
            this.grpTemplateContent.Visible = false;

            if (string.IsNullOrWhiteSpace(this.cmbMethodOfObta.Text))
            {
                return;
            }

            //获取工步获取方式
            Common.AutoLinePlusConfig.MethodOfObta.GetStepTheWay getStepTheWay = Common.AutoLinePlusConfig.MethodOfObta.TextToGetStepTheWay(this.cmbMethodOfObta.Text);

            // OneWayPath and DynamicAcquisitionOfSingleLine show the single path and the template.
            // MultipathPath shows the grid and the template. Platform shows none of them. For
            // example, selecting MultipathPath leaves grpSinglePath hidden.
            if (getStepTheWay == Common.AutoLinePlusConfig.MethodOfObta.GetStepTheWay.OneWayPath)
            {
                this.grpSinglePath.Visible = true;
                this.grpTemplateContent.Visible = true;
            }
            else if (getStepTheWay == Common.AutoLinePlusConfig.MethodOfObta.GetStepTheWay.MultipathPath)
            {
                this.grpMultipath.Visible = true;
                this.grpTemplateContent.Visible = true;
            }
            else if (getStepTheWay == Common.AutoLinePlusConfig.MethodOfObta.GetStepTheWay.Platform)
            {

            }
            else if (getStepTheWay == Common.AutoLinePlusConfig.MethodOfObta.GetStepTheWay.DynamicAcquisitionOfSingleLine)
            {
                this.grpSinglePath.Visible = true;
                this.grpTemplateContent.Visible = true;
            }
        }

        private void SaveSinglePath()
        {
            //保存单路径
            this._configPlus.LocalStepPath = this.txtLocalStepPath.Text;
        }

        private void LoadSinglePath()
        {
            //加载单路径
            this.txtLocalStepPath.Text = this._configPlus.LocalStepPath;
        }

        /// <summary>
        /// txtLocalStepPath is read-only, so this folder picker is the only way the user sets it.
        /// The stored path is therefore a directory, not a file.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            //打开文件路径
            CommonOpenFileDialog fileDialog = new CommonOpenFileDialog();
            fileDialog.IsFolderPicker = true;
            if (fileDialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                this.txtLocalStepPath.Text = fileDialog.FileName;
            }
        }

        /// <summary>
        /// 加载多路径
        /// </summary>
        private void LoadMultipath()
        {
            //获取夹具绑定设备中的夹具号
            IEnumerable<int> IfixIDBindingDevice = from f in this._configPlus.listFixDeviceMapping
                                                   select f.FixID;
            // When there are no mappings the grid is left unchanged.
            if (IfixIDBindingDevice.Count() > 0)
            {
                // Several devices can share one fixture, so IDs are de-duplicated. For example,
                // mappings with FixID 1, 1 and 2 give two rows, for fixtures 1 and 2.
                IEnumerable<int> IDisFixIDBindingDevice = IfixIDBindingDevice.Distinct<int>();

                this.dataGridViewMultipath.Rows.Clear();

                foreach (int fix in IDisFixIDBindingDevice)
                {
                    //按夹具号加载路径
                    int index = this.dataGridViewMultipath.Rows.Add();
                    this.dataGridViewMultipath.Rows[index].Cells[this.colFix.Index].Value = fix;
                    // A fixture that has no saved path yet shows the single local path as its
                    // starting value.
                    this.dataGridViewMultipath.Rows[index].Cells[this.colPath.Index].Value = this._configPlus.dicFixStepPath.ContainsKey(fix) ? this._configPlus.dicFixStepPath[fix] : this._configPlus.LocalStepPath;
                }
            }
        }

        /// <summary>
        /// 保存多路径
        /// </summary>
        private void SaveMultipath()
        {
            // The dictionary is rebuilt from the grid, so a fixture that no longer has a row loses
            // its entry.
            this._configPlus.dicFixStepPath.Clear();
            foreach (DataGridViewRow rowView in this.dataGridViewMultipath.Rows)
            {
                // colFix cells hold the int stored by LoadMultipath. It goes through its string
                // form back to an int key.
                int fix = Convert.ToInt32(rowView.Cells[this.colFix.Index].Value.ToString());
                // EditedFormattedValue reads the text the cell currently displays.
                string stepPath = rowView.Cells[this.colPath.Index].EditedFormattedValue.ToString();
                this._configPlus.dicFixStepPath[fix] = stepPath;
            }
        }

        /// <summary>
        /// Both grid columns are read-only, so this dialog is how a fixture's path changes.
        /// Double-clicks outside colPath, or with no current cell, do nothing.
        /// </summary>
        private void dataGridViewMultipath_MouseDoubleClick(object sender, EventArgs e)
        {
            DataGridViewCell deviceCell = this.dataGridViewMultipath.CurrentCell;
            if (deviceCell == null)
            {
                return;
            }

            if (deviceCell.ColumnIndex == this.colPath.Index)
            {
                //打开文件路径
                CommonOpenFileDialog fileDialog = new CommonOpenFileDialog();
                fileDialog.IsFolderPicker = true;
                if (fileDialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    deviceCell.Value = fileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Fills and selects the template combo box the same way LoadMethodOfObt does, using
        /// display texts that SaveTemplateContent converts back.
        /// </summary>
        private void LoadTemplateContent()
        {
            this.cmbTemplateContent.Items.Clear();

            //获取下拉框绑定值
            foreach (Common.AutoLinePlusConfig.GetTemplate.GetStepTemplate getStepTemplate in this._configPlus.listGetStepTemplate)
            {
                this.cmbTemplateContent.Items.Add(Common.AutoLinePlusConfig.GetTemplate.GetStepTemplateText(getStepTemplate));
            }

            //加载模板内容
            this.cmbTemplateContent.Text = Common.AutoLinePlusConfig.GetTemplate.GetStepTemplateText(this._configPlus.GetStepTemplateContent);
        }

        private void SaveTemplateContent()
        {
            //保存下拉框绑定值
            this._configPlus.GetStepTemplateContent = Common.AutoLinePlusConfig.GetTemplate.TextToGetStepTemplate(this.cmbTemplateContent.Text);
        }

        private void LoadDefe()
        {
            // Each check box shows the negation of its flag. For example, anti_IsCheckNumberSteps
            // = true loads as unchecked, and SaveDefe negates it again, so a load followed by a
            // save keeps the value.
            this.ckbVerifyStepDefe.Checked = !this._configPlus.anti_IsCheckNumberSteps;
            this.ckbProcessTypeDefe.Checked = !this._configPlus.anti_IsProcessTypeDefensive;
            // CutStepFile is stored directly, without inversion.
            this.ckbCutStepFile.Checked = this._configPlus.CutStepFile;
        }

        /// <summary>
        /// Reverses the negation done in LoadDefe, so a checked box saves its anti_ flag as false.
        /// </summary>
        private void SaveDefe()
        {
            this._configPlus.anti_IsCheckNumberSteps = !this.ckbVerifyStepDefe.Checked;
            this._configPlus.anti_IsProcessTypeDefensive = !this.ckbProcessTypeDefe.Checked;
            this._configPlus.CutStepFile = this.ckbCutStepFile.Checked;
        }

        #region 自动生成
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, before the base
            // class releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.grpMultipath = new GroupBoxExSingleLine();
            this.dataGridViewMultipath = new DataGridViewNF();
            this.colFix = new DataGridViewTextBoxColumn();
            this.colPath = new DataGridViewTextBoxColumn();
            this.grpSinglePath = new GroupBoxExSingleLine();
            this.btnOpen = new Button();
            this.txtLocalStepPath = new LimitTextBox();
            this.lblLocalStepPath = new Label();
            this.grpMethodOfObta = new GroupBoxExSingleLine();
            this.lblMethodOfObta = new Label();
            this.cmbMethodOfObta = new ComboBox();
            this.grpTemplateContent = new GroupBoxExSingleLine();
            this.lblTemplateContent = new Label();
            this.cmbTemplateContent = new ComboBox();
            this.grpDefe = new GroupBoxExSingleLine();
            this.ckbProcessTypeDefe = new CheckBox();
            this.ckbVerifyStepDefe = new CheckBox();
            this.pnlVerifyStepDefe = new Panel();
            this.pnlProcessTypeDefe = new Panel();
            this.panel1 = new Panel();
            this.ckbCutStepFile = new CheckBox();
            this.grpMultipath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMultipath)).BeginInit();
            this.grpSinglePath.SuspendLayout();
            this.grpMethodOfObta.SuspendLayout();
            this.grpTemplateContent.SuspendLayout();
            this.pnlVerifyStepDefe.SuspendLayout();
            this.pnlProcessTypeDefe.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMultipath
            // 
            this.grpMultipath.Controls.Add(this.dataGridViewMultipath);
            this.grpMultipath.Dock = DockStyle.Top;
            this.grpMultipath.Location = new Point(10, 105);
            this.grpMultipath.Name = "grpMultipath";
            this.grpMultipath.Size = new Size(495, 221);
            this.grpMultipath.TabIndex = 13;
            this.grpMultipath.TabStop = false;
            this.grpMultipath.Text = "多路径";
            // 
            // dataGridViewMultipath
            // 
            this.dataGridViewMultipath.AllowUserToAddRows = false;
            this.dataGridViewMultipath.AllowUserToDeleteRows = false;
            this.dataGridViewMultipath.AllowUserToResizeRows = false;
            this.dataGridViewMultipath.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.dataGridViewMultipath.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewMultipath.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMultipath.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMultipath.Columns.AddRange(new DataGridViewColumn[] {
            this.colFix,
            this.colPath});
            this.dataGridViewMultipath.Location = new Point(6, 20);
            this.dataGridViewMultipath.Name = "dataGridViewMultipath";
            this.dataGridViewMultipath.RowHeadersVisible = false;
            this.dataGridViewMultipath.RowTemplate.Height = 23;
            this.dataGridViewMultipath.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMultipath.Size = new Size(483, 195);
            this.dataGridViewMultipath.TabIndex = 2;
            this.dataGridViewMultipath.MouseDoubleClick += new MouseEventHandler(this.dataGridViewMultipath_MouseDoubleClick);
            // 
            // colFix
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colFix.DefaultCellStyle = dataGridViewCellStyle2;
            this.colFix.HeaderText = "夹具号";
            this.colFix.Name = "colFix";
            this.colFix.ReadOnly = true;
            this.colFix.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFix.Width = 80;
            // 
            // colPath
            // 
            this.colPath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colPath.DefaultCellStyle = dataGridViewCellStyle3;
            this.colPath.HeaderText = "路径";
            this.colPath.Name = "colPath";
            this.colPath.ReadOnly = true;
            this.colPath.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // grpSinglePath
            // 
            this.grpSinglePath.Controls.Add(this.btnOpen);
            this.grpSinglePath.Controls.Add(this.txtLocalStepPath);
            this.grpSinglePath.Controls.Add(this.lblLocalStepPath);
            this.grpSinglePath.Dock = DockStyle.Top;
            this.grpSinglePath.Location = new Point(10, 54);
            this.grpSinglePath.Name = "grpSinglePath";
            this.grpSinglePath.Size = new Size(495, 51);
            this.grpSinglePath.TabIndex = 12;
            this.grpSinglePath.TabStop = false;
            this.grpSinglePath.Text = "单路径";
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnOpen.Location = new Point(445, 14);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(36, 23);
            this.btnOpen.TabIndex = 5;
            this.btnOpen.Text = "...";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // txtLocalStepPath
            // 
            this.txtLocalStepPath.Location = new Point(120, 16);
            this.txtLocalStepPath.Min = 0D;
            this.txtLocalStepPath.Name = "txtLocalStepPath";
            this.txtLocalStepPath.ReadOnly = true;
            this.txtLocalStepPath.Size = new Size(319, 21);
            this.txtLocalStepPath.TabIndex = 4;
            // 
            // lblLocalStepPath
            // 
            this.lblLocalStepPath.AutoSize = true;
            this.lblLocalStepPath.Location = new Point(18, 19);
            this.lblLocalStepPath.Name = "lblLocalStepPath";
            this.lblLocalStepPath.Size = new Size(77, 12);
            this.lblLocalStepPath.TabIndex = 3;
            this.lblLocalStepPath.Text = "本地工步路径";
            // 
            // grpMethodOfObta
            // 
            this.grpMethodOfObta.Controls.Add(this.lblMethodOfObta);
            this.grpMethodOfObta.Controls.Add(this.cmbMethodOfObta);
            this.grpMethodOfObta.Dock = DockStyle.Top;
            this.grpMethodOfObta.Location = new Point(10, 10);
            this.grpMethodOfObta.Name = "grpMethodOfObta";
            this.grpMethodOfObta.Size = new Size(495, 44);
            this.grpMethodOfObta.TabIndex = 11;
            this.grpMethodOfObta.TabStop = false;
            this.grpMethodOfObta.Text = "获取方式";
            // 
            // lblMethodOfObta
            // 
            this.lblMethodOfObta.AutoSize = true;
            this.lblMethodOfObta.Location = new Point(18, 23);
            this.lblMethodOfObta.Name = "lblMethodOfObta";
            this.lblMethodOfObta.Size = new Size(77, 12);
            this.lblMethodOfObta.TabIndex = 1;
            this.lblMethodOfObta.Text = "工步获取方式";
            // 
            // cmbMethodOfObta
            // 
            this.cmbMethodOfObta.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMethodOfObta.FormattingEnabled = true;
            this.cmbMethodOfObta.Location = new Point(186, 20);
            this.cmbMethodOfObta.Name = "cmbMethodOfObta";
            this.cmbMethodOfObta.Size = new Size(121, 20);
            this.cmbMethodOfObta.TabIndex = 0;
            this.cmbMethodOfObta.SelectedIndexChanged += new EventHandler(this.cmbMethodOfObta_SelectedIndexChanged);
            // 
            // grpTemplateContent
            // 
            this.grpTemplateContent.Controls.Add(this.lblTemplateContent);
            this.grpTemplateContent.Controls.Add(this.cmbTemplateContent);
            this.grpTemplateContent.Dock = DockStyle.Top;
            this.grpTemplateContent.Location = new Point(10, 326);
            this.grpTemplateContent.Name = "grpTemplateContent";
            this.grpTemplateContent.Size = new Size(495, 44);
            this.grpTemplateContent.TabIndex = 14;
            this.grpTemplateContent.TabStop = false;
            this.grpTemplateContent.Text = "模板内容";
            // 
            // lblTemplateContent
            // 
            this.lblTemplateContent.AutoSize = true;
            this.lblTemplateContent.Location = new Point(18, 22);
            this.lblTemplateContent.Name = "lblTemplateContent";
            this.lblTemplateContent.Size = new Size(53, 12);
            this.lblTemplateContent.TabIndex = 1;
            this.lblTemplateContent.Text = "模板内容";
            // 
            // cmbTemplateContent
            // 
            this.cmbTemplateContent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTemplateContent.FormattingEnabled = true;
            this.cmbTemplateContent.Location = new Point(186, 19);
            this.cmbTemplateContent.Name = "cmbTemplateContent";
            this.cmbTemplateContent.Size = new Size(121, 20);
            this.cmbTemplateContent.TabIndex = 0;
            // 
            // grpDefe
            // 
            this.grpDefe.Dock = DockStyle.Top;
            this.grpDefe.Location = new Point(10, 370);
            this.grpDefe.Name = "grpDefe";
            this.grpDefe.Size = new Size(495, 22);
            this.grpDefe.TabIndex = 15;
            this.grpDefe.TabStop = false;
            this.grpDefe.Text = "防呆";
            // 
            // ckbProcessTypeDefe
            // 
            this.ckbProcessTypeDefe.AutoSize = true;
            this.ckbProcessTypeDefe.Location = new Point(20, 5);
            this.ckbProcessTypeDefe.Name = "ckbProcessTypeDefe";
            this.ckbProcessTypeDefe.Size = new Size(132, 16);
            this.ckbProcessTypeDefe.TabIndex = 17;
            this.ckbProcessTypeDefe.Text = "启用流程类型名防呆";
            this.ckbProcessTypeDefe.UseVisualStyleBackColor = true;
            // 
            // ckbVerifyStepDefe
            // 
            this.ckbVerifyStepDefe.AutoSize = true;
            this.ckbVerifyStepDefe.Location = new Point(20, 4);
            this.ckbVerifyStepDefe.Name = "ckbVerifyStepDefe";
            this.ckbVerifyStepDefe.Size = new Size(132, 16);
            this.ckbVerifyStepDefe.TabIndex = 16;
            this.ckbVerifyStepDefe.Text = "启用检查工步数防呆";
            this.ckbVerifyStepDefe.UseVisualStyleBackColor = true;
            // 
            // pnlVerifyStepDefe
            // 
            this.pnlVerifyStepDefe.Controls.Add(this.ckbVerifyStepDefe);
            this.pnlVerifyStepDefe.Dock = DockStyle.Top;
            this.pnlVerifyStepDefe.Location = new Point(10, 392);
            this.pnlVerifyStepDefe.Name = "pnlVerifyStepDefe";
            this.pnlVerifyStepDefe.Size = new Size(495, 24);
            this.pnlVerifyStepDefe.TabIndex = 18;
            // 
            // pnlProcessTypeDefe
            // 
            this.pnlProcessTypeDefe.Controls.Add(this.ckbProcessTypeDefe);
            this.pnlProcessTypeDefe.Dock = DockStyle.Top;
            this.pnlProcessTypeDefe.Location = new Point(10, 416);
            this.pnlProcessTypeDefe.Name = "pnlProcessTypeDefe";
            this.pnlProcessTypeDefe.Size = new Size(495, 24);
            this.pnlProcessTypeDefe.TabIndex = 19;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ckbCutStepFile);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(10, 440);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(495, 24);
            this.panel1.TabIndex = 20;
            // 
            // ckbCutStepFile
            // 
            this.ckbCutStepFile.AutoSize = true;
            this.ckbCutStepFile.Location = new Point(20, 5);
            this.ckbCutStepFile.Name = "ckbCutStepFile";
            this.ckbCutStepFile.Size = new Size(96, 16);
            this.ckbCutStepFile.TabIndex = 17;
            this.ckbCutStepFile.Text = "剪切工步文件";
            this.ckbCutStepFile.UseVisualStyleBackColor = true;
            // 
            // StepWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 493);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlProcessTypeDefe);
            this.Controls.Add(this.pnlVerifyStepDefe);
            this.Controls.Add(this.grpDefe);
            this.Controls.Add(this.grpTemplateContent);
            this.Controls.Add(this.grpMultipath);
            this.Controls.Add(this.grpSinglePath);
            this.Controls.Add(this.grpMethodOfObta);
            this.Name = "StepWnd";
            this.Text = "StepWnd";
            this.Controls.SetChildIndex(this.grpMethodOfObta, 0);
            this.Controls.SetChildIndex(this.grpSinglePath, 0);
            this.Controls.SetChildIndex(this.grpMultipath, 0);
            this.Controls.SetChildIndex(this.grpTemplateContent, 0);
            this.Controls.SetChildIndex(this.grpDefe, 0);
            this.Controls.SetChildIndex(this.pnlVerifyStepDefe, 0);
            this.Controls.SetChildIndex(this.pnlProcessTypeDefe, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.grpMultipath.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMultipath)).EndInit();
            this.grpSinglePath.ResumeLayout(false);
            this.grpSinglePath.PerformLayout();
            this.grpMethodOfObta.ResumeLayout(false);
            this.grpMethodOfObta.PerformLayout();
            this.grpTemplateContent.ResumeLayout(false);
            this.grpTemplateContent.PerformLayout();
            this.pnlVerifyStepDefe.ResumeLayout(false);
            this.pnlVerifyStepDefe.PerformLayout();
            this.pnlProcessTypeDefe.ResumeLayout(false);
            this.pnlProcessTypeDefe.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
