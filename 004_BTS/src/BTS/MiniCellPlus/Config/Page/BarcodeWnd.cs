/*
 * Moves the barcode settings between _configPlus and the page's controls: LoadPageWnd fills the
 * controls, and SaveParame writes each value back, turning the combo texts into their enum values
 * again. The method combo's change handler decides which groups are visible. The path box and the
 * grid's path cells are read-only, so directories are set only through a folder picker. The
 * per-fixture grid is built from the fixture-device mapping and is read back row by row into
 * dicFixbarcodePath.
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
    /// <summary>
    /// Settings page for how a tray's barcodes are obtained (GetBarcodeMethodOfObta), the directory
    /// the local barcode file is read from (one for all fixtures, or one a fixture) and the barcode
    /// file template; the values localBarcode and StandardProcessApproach read.
    /// </summary>
    public class BarcodeWnd : PageBasisWnd
    {
        private IContainer components = null;
        private GroupBoxExSingleLine grpMethodOfObta;
        private Label lblMethodOfObta;
        private ComboBox cmbMethodOfObta;
        private GroupBoxExSingleLine grpSinglePath;
        private Label lblLocalBarcodePath;
        /// <summary>
        /// Read-only; btnOpen_Click is the only way to change it. The saved value is also the
        /// fallback for fixtures with no directory of their own.
        /// </summary>
        private LimitTextBox txtLocalBarcodePath;
        private Button btnOpen;
        private GroupBoxExSingleLine grpMultipath;
        /// <summary>
        /// One row per fixture: the fixture id in colFix and its directory in colPath. Both columns
        /// are read-only, and users can neither add nor delete rows.
        /// </summary>
        private DataGridViewNF dataGridViewMultipath;
        private DataGridViewTextBoxColumn colFix;
        private DataGridViewTextBoxColumn colPath;
        private GroupBoxExSingleLine grpTemplateContent;
        private Label lblTemplateContent;
        private ComboBox cmbTemplateContent;

        public BarcodeWnd()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Accepts every entry. Nothing on this page is checked before SaveParame runs.
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            return true;
        }

        /// <summary>
        /// Replaces the designer's captions with the resource strings for the current language.
        /// </summary>
        public override void ShowHide()
        {
            this.grpMethodOfObta.Text = Common.Resource.Resource.MethodOfObtaining;
            this.grpSinglePath.Text = Common.Resource.Resource.SinglePath;
            this.grpMultipath.Text = Common.Resource.Resource.Multipath;
            this.colFix.HeaderText = Common.Resource.Resource.FixtureID;
            this.colPath.HeaderText = Common.Resource.Resource.path;
            this.grpTemplateContent.Text = Common.Resource.Resource.TemplateContent;
            this.lblTemplateContent.Text = Common.Resource.Resource.TemplateContent;
        }

        /// <summary>
        /// The method is loaded first so its change handler sets which groups are visible before
        /// the values are filled in.
        /// </summary>
        public override void LoadPageWnd()
        {
            this.LoadMethodOfObt();
            this.txtLocalBarcodePath.Text = this._configPlus.LocalbarcodePath;
            this.LoadMultipath();
            this.LoadTemplateContent();
        }

        public override void SaveParame()
        {
            // Reverses the text mapping LoadMethodOfObt used, so the stored value matches the
            // entry shown in the list.
            this._configPlus.GetBarcodeMethodOfObta = Common.AutoLinePlusConfig.MethodOfObta.TextToGetBarcodeTheWay(this.cmbMethodOfObta.Text);
            this._configPlus.LocalbarcodePath = this.txtLocalBarcodePath.Text;
            this.SaveMultipath();
            this._configPlus.GetBarcodeTemplateContent = Common.AutoLinePlusConfig.GetTemplate.TextToGetBarcodeTemplate(this.cmbTemplateContent.Text);
        }

        /// <summary>
        /// The combo is a drop-down list, so setting Text selects the matching item. That selection
        /// raises SelectedIndexChanged, which sets which groups are visible.
        /// </summary>
        private void LoadMethodOfObt()
        {
            this.cmbMethodOfObta.Items.Clear();
            foreach (Common.AutoLinePlusConfig.MethodOfObta.GetBarcodeTheWay barcodeTheWay in this._configPlus.listGetBarcodeTheWay)
            {
                this.cmbMethodOfObta.Items.Add(Common.AutoLinePlusConfig.MethodOfObta.GetBarcodeTheWayText(barcodeTheWay));
            }
            this.cmbMethodOfObta.Text = Common.AutoLinePlusConfig.MethodOfObta.GetBarcodeTheWayText(this._configPlus.GetBarcodeMethodOfObta);
        }

        /// <summary>
        /// The local and temporary sources and the unified directory read the one directory; the
        /// single-directory source reads each fixture's own directory, the one directory standing in
        /// for a fixture that has none. PLC, MES and WCF need neither.
        /// </summary>
        private void cmbMethodOfObta_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides all three groups first, so switching methods doesn't leave a group from the
            // previous method showing. Empty text, or a method not listed in the switch, leaves
            // all three hidden.
            this.grpSinglePath.Visible = false;
            this.grpMultipath.Visible = false;
            this.grpTemplateContent.Visible = false;

            if (string.IsNullOrWhiteSpace(this.cmbMethodOfObta.Text))
            {
                return;
            }

            Common.AutoLinePlusConfig.MethodOfObta.GetBarcodeTheWay way = Common.AutoLinePlusConfig.MethodOfObta.TextToGetBarcodeTheWay(this.cmbMethodOfObta.Text);
            switch (way)
            {
                case Common.AutoLinePlusConfig.MethodOfObta.GetBarcodeTheWay.LocalGetBarcode:
                case Common.AutoLinePlusConfig.MethodOfObta.GetBarcodeTheWay.TempGetBarcode:
                case Common.AutoLinePlusConfig.MethodOfObta.GetBarcodeTheWay.FromUnifiedDirectory:
                    this.grpSinglePath.Visible = true;
                    this.grpTemplateContent.Visible = true;
                    break;
                case Common.AutoLinePlusConfig.MethodOfObta.GetBarcodeTheWay.FromSingleDirectory:
                    this.grpSinglePath.Visible = true;
                    this.grpMultipath.Visible = true;
                    this.grpTemplateContent.Visible = true;
                    break;
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, the path box keeps its old text.
            CommonOpenFileDialog fileDialog = new CommonOpenFileDialog();
            fileDialog.IsFolderPicker = true;
            if (fileDialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                this.txtLocalBarcodePath.Text = fileDialog.FileName;
            }
        }

        /// <summary>
        /// One row a fixture bound to a device; a fixture with no directory of its own starts with
        /// the one directory.
        /// </summary>
        private void LoadMultipath()
        {
            // Distinct gives a fixture mapped to several devices only one row. For example,
            // mappings with FixIDs 1, 1 and 2 give rows 1 and 2. When no fixture is mapped, the
            // grid is left as it is.
            IEnumerable<int> fixIDs = (from f in this._configPlus.listFixDeviceMapping select f.FixID).Distinct();
            if (fixIDs.Count() > 0)
            {
                this.dataGridViewMultipath.Rows.Clear();
                foreach (int fix in fixIDs)
                {
                    int index = this.dataGridViewMultipath.Rows.Add();
                    this.dataGridViewMultipath.Rows[index].Cells[this.colFix.Index].Value = fix;
                    this.dataGridViewMultipath.Rows[index].Cells[this.colPath.Index].Value = this._configPlus.dicFixbarcodePath.ContainsKey(fix) ? this._configPlus.dicFixbarcodePath[fix] : this._configPlus.LocalbarcodePath;
                }
            }
        }

        private void SaveMultipath()
        {
            // The dictionary is cleared first, so it ends up holding exactly the fixtures in the
            // grid. Fixtures that have dropped out of the mapping lose their stored directory.
            this._configPlus.dicFixbarcodePath.Clear();
            foreach (DataGridViewRow rowView in this.dataGridViewMultipath.Rows)
            {
                int fix = Convert.ToInt32(rowView.Cells[this.colFix.Index].Value.ToString());
                // EditedFormattedValue reads the text the cell shows. Because the dictionary
                // indexer is used, a repeated fixture id keeps the last row's path instead of
                // throwing.
                this._configPlus.dicFixbarcodePath[fix] = rowView.Cells[this.colPath.Index].EditedFormattedValue.ToString();
            }
        }

        private void dataGridViewMultipath_MouseDoubleClick(object sender, EventArgs e)
        {
            DataGridViewCell cell = this.dataGridViewMultipath.CurrentCell;
            // CurrentCell is null when the grid has no rows. A double click on the fixture column
            // does nothing.
            if (cell == null || cell.ColumnIndex != this.colPath.Index)
            {
                return;
            }
            CommonOpenFileDialog fileDialog = new CommonOpenFileDialog();
            fileDialog.IsFolderPicker = true;
            if (fileDialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                cell.Value = fileDialog.FileName;
            }
        }

        private void LoadTemplateContent()
        {
            this.cmbTemplateContent.Items.Clear();
            foreach (Common.AutoLinePlusConfig.GetTemplate.GetBarcodeTemplate template in this._configPlus.listGetBarcodeTemplate)
            {
                this.cmbTemplateContent.Items.Add(Common.AutoLinePlusConfig.GetTemplate.GetBarcodeTemplateText(template));
            }
            this.cmbTemplateContent.Text = Common.AutoLinePlusConfig.GetTemplate.GetBarcodeTemplateText(this._configPlus.GetBarcodeTemplateContent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four groups are docked to the top. The SetChildIndex calls move each group to the
        /// front in turn, which stacks them top to bottom as method, single path, multipath and
        /// template, matching their design locations.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpMethodOfObta = new GroupBoxExSingleLine();
            this.lblMethodOfObta = new Label();
            this.cmbMethodOfObta = new ComboBox();
            this.grpSinglePath = new GroupBoxExSingleLine();
            this.lblLocalBarcodePath = new Label();
            this.txtLocalBarcodePath = new LimitTextBox();
            this.btnOpen = new Button();
            this.grpMultipath = new GroupBoxExSingleLine();
            this.dataGridViewMultipath = new DataGridViewNF();
            this.colFix = new DataGridViewTextBoxColumn();
            this.colPath = new DataGridViewTextBoxColumn();
            this.grpTemplateContent = new GroupBoxExSingleLine();
            this.lblTemplateContent = new Label();
            this.cmbTemplateContent = new ComboBox();
            this.grpMethodOfObta.SuspendLayout();
            this.grpSinglePath.SuspendLayout();
            this.grpMultipath.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewMultipath)).BeginInit();
            this.grpTemplateContent.SuspendLayout();
            this.SuspendLayout();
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
            this.lblMethodOfObta.Text = "条码获取方式";
            // 
            // cmbMethodOfObta
            // 
            this.cmbMethodOfObta.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMethodOfObta.FormattingEnabled = true;
            this.cmbMethodOfObta.Location = new Point(186, 20);
            this.cmbMethodOfObta.Name = "cmbMethodOfObta";
            this.cmbMethodOfObta.Size = new Size(160, 20);
            this.cmbMethodOfObta.TabIndex = 0;
            this.cmbMethodOfObta.SelectedIndexChanged += new EventHandler(this.cmbMethodOfObta_SelectedIndexChanged);
            // 
            // grpSinglePath
            // 
            this.grpSinglePath.Controls.Add(this.btnOpen);
            this.grpSinglePath.Controls.Add(this.txtLocalBarcodePath);
            this.grpSinglePath.Controls.Add(this.lblLocalBarcodePath);
            this.grpSinglePath.Dock = DockStyle.Top;
            this.grpSinglePath.Location = new Point(10, 54);
            this.grpSinglePath.Name = "grpSinglePath";
            this.grpSinglePath.Size = new Size(495, 51);
            this.grpSinglePath.TabIndex = 12;
            this.grpSinglePath.TabStop = false;
            this.grpSinglePath.Text = "单路径";
            // 
            // lblLocalBarcodePath
            // 
            this.lblLocalBarcodePath.AutoSize = true;
            this.lblLocalBarcodePath.Location = new Point(18, 19);
            this.lblLocalBarcodePath.Name = "lblLocalBarcodePath";
            this.lblLocalBarcodePath.Size = new Size(77, 12);
            this.lblLocalBarcodePath.TabIndex = 3;
            this.lblLocalBarcodePath.Text = "本地条码路径";
            // 
            // txtLocalBarcodePath
            // 
            this.txtLocalBarcodePath.Location = new Point(120, 16);
            this.txtLocalBarcodePath.Name = "txtLocalBarcodePath";
            this.txtLocalBarcodePath.ReadOnly = true;
            this.txtLocalBarcodePath.Size = new Size(319, 21);
            this.txtLocalBarcodePath.TabIndex = 4;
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
            this.dataGridViewMultipath.BackgroundColor = Color.White;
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
            this.colFix.HeaderText = "夹具号";
            this.colFix.Name = "colFix";
            this.colFix.ReadOnly = true;
            this.colFix.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFix.Width = 80;
            // 
            // colPath
            // 
            this.colPath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colPath.HeaderText = "路径";
            this.colPath.Name = "colPath";
            this.colPath.ReadOnly = true;
            this.colPath.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            this.cmbTemplateContent.Size = new Size(160, 20);
            this.cmbTemplateContent.TabIndex = 0;
            // 
            // BarcodeWnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(515, 400);
            this.Controls.Add(this.grpTemplateContent);
            this.Controls.Add(this.grpMultipath);
            this.Controls.Add(this.grpSinglePath);
            this.Controls.Add(this.grpMethodOfObta);
            this.Name = "BarcodeWnd";
            this.Text = "BarcodeWnd";
            this.Controls.SetChildIndex(this.grpMethodOfObta, 0);
            this.Controls.SetChildIndex(this.grpSinglePath, 0);
            this.Controls.SetChildIndex(this.grpMultipath, 0);
            this.Controls.SetChildIndex(this.grpTemplateContent, 0);
            this.grpMethodOfObta.ResumeLayout(false);
            this.grpMethodOfObta.PerformLayout();
            this.grpSinglePath.ResumeLayout(false);
            this.grpSinglePath.PerformLayout();
            this.grpMultipath.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewMultipath)).EndInit();
            this.grpTemplateContent.ResumeLayout(false);
            this.grpTemplateContent.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
