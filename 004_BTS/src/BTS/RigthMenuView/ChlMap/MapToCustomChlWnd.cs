/*
 * Dialog that lets the user tick which channels a map applies to. The caller sets ListAllChlPanel
 * and ListSelectChlPanel. Load lists each channel whose MainPanel exists and allows mapping, and
 * ticks those already in the selected list. OK clears the selected list, refills it with the
 * ticked channels in grid order and closes with DialogResult.OK. The context menu ticks or unticks
 * all highlighted rows at once.
 */
using BTS.ChlMap;
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BTS.RigthMenuView.ChlMap
{
    public class MapToCustomChlWnd : Form
    {
        private IContainer components = null;
        private CommonCtrl.DataGridViewNF dataGridView1;
        private DataGridViewCheckBoxColumn colSelect;
        private DataGridViewTextBoxColumn colChl;
        private Button btnOK;
        private Button btnCancel;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem MenuItemSelect;
        private ToolStripMenuItem MenuItemCancel;

        private List<PanelChl> _listAllChlPanel = new List<PanelChl>();
        public List<PanelChl> ListAllChlPanel
        {
            get { return _listAllChlPanel; }
            set { _listAllChlPanel = value; }
        }

        /// <summary>
        /// OK clears and refills this same list object, so a list the caller passed in is changed
        /// in place.
        /// </summary>
        private List<PanelChl> _listSelectChlPanel = new List<PanelChl>();
        public List<PanelChl> ListSelectChlPanel
        {
            get { return _listSelectChlPanel; }
            set { _listSelectChlPanel = value; }
        }

        /// <summary>
        /// Cell value for the channel column: the grid shows its text, while OK reads the PanelChl
        /// back out of it.
        /// </summary>
        class PanelChlItem
        {
            private PanelChl _chl;
            public PanelChl Chl
            {
                get { return _chl; }
            }

            public PanelChlItem(PanelChl chl)
            {
                _chl = chl;
            }

            public override string ToString()
            {
                if (_chl == null)
                {
                    return string.Empty;
                }

                if (_chl.MainPanel == null)
                {
                    return string.Empty;
                }

                // Shown as unit-channel from the main panel's Aux map IDs, so MapUnitID 2 and
                // MapChlID 5 display as 2-5. A missing channel or main panel shows as empty.
                return string.Format("{0}-{1}", _chl.MainPanel.Aux.MapUnitID, _chl.MainPanel.Aux.MapChlID);
            }
        }

        public MapToCustomChlWnd()
        {
            InitializeComponent();

            Icon = ProgramImage.Icon;

            RefreshLanguage();
        }

        /// <summary>
        /// 刷新多语言
        /// </summary>
        private void RefreshLanguage()
        {
            // 窗口标题
            Text = Resource.MapToCustomChl;

            colSelect.HeaderText = Resource.select;
            colChl.HeaderText = Resource.chl;
        }

        private void MapToCustomChl_Load(object sender, EventArgs e)
        {
            try 
	        {	        
		        for (int i = 0; i < this._listAllChlPanel.Count; i++)
                {
                    // Channels without a main panel, or with AllowMap false, get no row, so after
                    // OK they never remain in the selected list.
                    if (this._listAllChlPanel[i].MainPanel != null && this._listAllChlPanel[i].MainPanel.AllowMap)
                    {
                        dataGridView1.Rows.Add();

                        DataGridViewRow newRow = dataGridView1.Rows[dataGridView1.RowCount - 1];
                        newRow.Cells[colChl.Name].Value = new PanelChlItem(this._listAllChlPanel[i]);

                        if (_listSelectChlPanel.Contains(this._listAllChlPanel[i]))
                        {
                            newRow.Cells[colSelect.Name].Value = true;
                        }
                        else
                        {
                            newRow.Cells[colSelect.Name].Value = false;
                        }
                    }
                }
	        }
	        catch (Exception ex)
	        {
		        // An exception stops the loop: rows added before it stay, and the error is only
		        // logged.
		        LogFile.LogErr(string.Format("MapToCustomChl_Load {0}", ex.ToString()));
	        }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this._listSelectChlPanel.Clear();

            // Every row was given a bool in Load, and the cast below relies on that.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if ((bool)row.Cells[colSelect.Name].Value)
                {
                    this._listSelectChlPanel.Add(((PanelChlItem)row.Cells[colChl.Name].Value).Chl);
                }
            }

            Close();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving the current cell to the read-only channel column ends any check-box edit
                // in progress before the highlighted rows are changed.
                dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[colChl.Index];

                // Acts on every highlighted row, since the grid selects full rows.
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    row.Cells[colSelect.Name].Value = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MapToCustomChlWnd.MenuItemSelect_Click {0}", ex.ToString()));
            }
        }

        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Same current-cell move as in MenuItemSelect_Click, made before unticking the
                // rows.
                dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[colChl.Index];

                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    row.Cells[colSelect.Name].Value = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MapToCustomChlWnd.MenuItemCancel_Click {0}", ex.ToString()));
            }
        }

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
            this.components = new Container();
            this.dataGridView1 = new CommonCtrl.DataGridViewNF();
            this.colSelect = new DataGridViewCheckBoxColumn();
            this.colChl = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.MenuItemSelect = new ToolStripMenuItem();
            this.MenuItemCancel = new ToolStripMenuItem();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.colSelect,
            this.colChl});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReDrawHead = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(357, 374);
            this.dataGridView1.TabIndex = 0;
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "选择";
            this.colSelect.Name = "colSelect";
            this.colSelect.Resizable = DataGridViewTriState.True;
            this.colSelect.Width = 80;
            // 
            // colChl
            // 
            this.colChl.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colChl.HeaderText = "通道";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(102, 401);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(216, 401);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.MenuItemSelect,
            this.MenuItemCancel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            // 
            // MenuItemSelect
            // 
            this.MenuItemSelect.Name = "MenuItemSelect";
            this.MenuItemSelect.Size = new System.Drawing.Size(152, 22);
            this.MenuItemSelect.Text = "选择";
            this.MenuItemSelect.Click += new EventHandler(this.MenuItemSelect_Click);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Name = "MenuItemCancel";
            this.MenuItemCancel.Size = new System.Drawing.Size(152, 22);
            this.MenuItemCancel.Text = "取消";
            this.MenuItemCancel.Click += new EventHandler(this.MenuItemCancel_Click);
            // 
            // MapToCustomChlWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 436);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapToCustomChlWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "映射到指定通道";
            this.Load += new EventHandler(this.MapToCustomChl_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
