/*
 * Lets the user edit a list of PLC state signals in a grid. Each row holds a signal bit, a field
 * name, a font color and a background color. The caller fills listPlcStateSignal before showing
 * the form, and the Shown handler copies it into the grid. The two color columns store their
 * colors as the cell background, set by double-click through a color dialog or by the context
 * menu. Save parses every row into a new list; only when all rows are valid does it refill the
 * same list instance and close with DialogResult.OK.
 */
using Common;
using Common.AutoLinePlusConfig;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.OperaDataGridView;

namespace BTS.MiniCellPlus.Config
{
    public class _SignalFieldWnd_Edit : Form
    {
        private IContainer components;
        private DataGridViewNF dataGridViewSignalField;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripDelete;
        private Button btnSave;
        private Button btnCancel;
        private DataGridViewTextBoxColumn colSignalBit;
        private DataGridViewTextBoxColumn colFieldName;
        private DataGridViewTextBoxColumn colFColor;
        private DataGridViewTextBoxColumn colBColor;
        private ToolStripMenuItem limeGreenToolStripMenuItem;
        private ToolStripMenuItem RedToolStripMenuItem;

        /// <summary>
        /// Input and output of the dialog: it is read once on Shown and, after a successful save,
        /// cleared and refilled in place (or created if it was null).
        /// </summary>
        public List<PlcStateSignal> listPlcStateSignal { get; set; } = new List<PlcStateSignal>();

        public _SignalFieldWnd_Edit()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
        }

        private void _SignalFieldWnd_Edit_Shown(object sender, EventArgs e)
        {
            // With no list the grid just stays empty; Save will still create a list from whatever
            // rows are entered.
            if (listPlcStateSignal == null)
            {
                return;
            }

            foreach (PlcStateSignal field in listPlcStateSignal)
            {
                int index = dataGridViewSignalField.Rows.Add();
                dataGridViewSignalField.Rows[index].Cells[colSignalBit.Index].Value = field.nSignal;
                dataGridViewSignalField.Rows[index].Cells[colFieldName.Index].Value = field.strSignalField;
                // Both color columns show their color as the cell's own background, and Save reads
                // it back from the same Style.BackColor.
                dataGridViewSignalField.Rows[index].Cells[colFColor.Index].Style.BackColor = field.FontColor;
                dataGridViewSignalField.Rows[index].Cells[colBColor.Index].Style.BackColor = field.BackgroundColor;
            }
        }

        /// <summary>
        /// Row removal is handed to the shared grid helper along with the menu sender; any failure
        /// is logged and shown rather than escaping the click handler.
        /// </summary>
        private void ToolStripDelete_Click(object sender, EventArgs e)
        {
            try
            {
                OperaDataGridView.DeleteDataGridViewRow(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewSignalField ToolStripDelete_Click Exception:" + ex.ToString());
                MessageBox.Show(ex.Message);
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows.Count includes the new-row placeholder the grid keeps at the bottom, since
                // adding rows is left enabled, so a count below two means no real entries.
                if (dataGridViewSignalField.Rows.Count < 2)
                {
                    MessageBox.Show("内容不能为空");
                    return;
                }
                List<PlcStateSignal> listNew = new List<PlcStateSignal>();
                // Stops before the placeholder row: with three entered rows Count is 4 and i runs
                // from 0 to 2.
                for (int i = 0; i < dataGridViewSignalField.Rows.Count - 1; i++)
                {
                    PlcStateSignal field = new PlcStateSignal();
                    // EditedFormattedValue also returns text still being typed, which matters with
                    // EditOnEnter when Save is clicked while a cell is in edit mode.
                    string strSignalBit = dataGridViewSignalField.Rows[i].Cells[colSignalBit.Index].EditedFormattedValue.ToString();
                    int nSignalBit = 0;
                    if (false == int.TryParse(strSignalBit, out nSignalBit))
                    {
                        // The reported row is 1-based; returning here leaves listPlcStateSignal
                        // unchanged because results are gathered only in listNew.
                        MessageBox.Show(string.Format("第{0}行，信号位 格式错误", i + 1));
                        return;
                    }
                    field.nSignal = nSignalBit;
                    field.strSignalField = dataGridViewSignalField.Rows[i].Cells[colFieldName.Index].EditedFormattedValue.ToString();
                    field.FontColor = dataGridViewSignalField.Rows[i].Cells[colFColor.Index].Style.BackColor;
                    field.BackgroundColor = dataGridViewSignalField.Rows[i].Cells[colBColor.Index].Style.BackColor;
                    listNew.Add(field);

                }
                if (listPlcStateSignal == null)
                {
                    listPlcStateSignal = new List<PlcStateSignal>();
                }
                // Cleared and refilled rather than reassigned, so a caller holding a reference to
                // this list sees the new entries.
                listPlcStateSignal.Clear();
                listPlcStateSignal.AddRange(listNew);
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewSignalField btnSave_Click Exception:" + ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        private void dataGridViewSignalField_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                var cell = dataGridViewSignalField.CurrentCell;
                if (cell == null)
                {
                    return;
                }
                // Only the two color columns react. They are read-only, so this dialog and the
                // context menu are the ways their colors change.
                if (cell.ColumnIndex == colFColor.Index || cell.ColumnIndex == colBColor.Index)
                {
                    ColorDialog cDialog = new ColorDialog();
                    if (cDialog.ShowDialog() == DialogResult.OK)
                    {
                        cell.Style.BackColor = cDialog.Color;
                    }
                }


            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewSignalField_MouseDoubleClick Exception:" + ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        private void limeGreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCellColor(sender, Color.LimeGreen);
        }

        private void RedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCellColor(sender, Color.Red);
        }

        /// <summary>
        /// Used by both preset-color menu items. It colors every selected cell that lies in a color
        /// column and ignores cells in the bit and name columns.
        /// </summary>
        private void SetCellColor(object sender, Color color)
        {
            try
            {

                DataGridView selectDgw = OperaDataGridView.GetMenuDataGridView(sender);
                if (selectDgw == null)
                {
                    return;
                }
                // Does nothing unless the grid uses cell selection, the mode set in
                // InitializeComponent.
                if (DataGridViewSelectionMode.CellSelect != selectDgw.SelectionMode)
                {
                    return;
                }



                foreach (DataGridViewCell cell in selectDgw.SelectedCells)
                {
                    if (cell.ColumnIndex == colFColor.Index || cell.ColumnIndex == colBColor.Index)
                    {
                        cell.Style.BackColor = color;
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewSignalField SetCellColor Exception:" + ex.ToString());
                MessageBox.Show(ex.Message);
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
        /// Designer setup: the grid keeps the default user-addable new row that Save skips, and its
        /// context menu carries delete plus the two preset colors.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataGridViewSignalField = new DataGridViewNF();
            this.colSignalBit = new DataGridViewTextBoxColumn();
            this.colFieldName = new DataGridViewTextBoxColumn();
            this.colFColor = new DataGridViewTextBoxColumn();
            this.colBColor = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.ToolStripDelete = new ToolStripMenuItem();
            this.limeGreenToolStripMenuItem = new ToolStripMenuItem();
            this.RedToolStripMenuItem = new ToolStripMenuItem();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.dataGridViewSignalField)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewSignalField
            // 
            this.dataGridViewSignalField.AllowUserToResizeColumns = false;
            this.dataGridViewSignalField.AllowUserToResizeRows = false;
            this.dataGridViewSignalField.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewSignalField.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSignalField.Columns.AddRange(new DataGridViewColumn[] {
            this.colSignalBit,
            this.colFieldName,
            this.colFColor,
            this.colBColor});
            this.dataGridViewSignalField.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewSignalField.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSignalField.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewSignalField.Location = new Point(12, 12);
            this.dataGridViewSignalField.MultiSelect = false;
            this.dataGridViewSignalField.Name = "dataGridViewSignalField";
            this.dataGridViewSignalField.ReDrawHead = false;
            this.dataGridViewSignalField.RowHeadersVisible = false;
            this.dataGridViewSignalField.RowTemplate.Height = 23;
            this.dataGridViewSignalField.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewSignalField.Size = new Size(556, 351);
            this.dataGridViewSignalField.TabIndex = 83;
            this.dataGridViewSignalField.MouseDoubleClick += new MouseEventHandler(this.dataGridViewSignalField_MouseDoubleClick);
            // 
            // colSignalBit
            // 
            this.colSignalBit.HeaderText = "信号位";
            this.colSignalBit.Name = "colSignalBit";
            this.colSignalBit.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colFieldName
            // 
            this.colFieldName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFieldName.HeaderText = "字段名";
            this.colFieldName.Name = "colFieldName";
            this.colFieldName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colFColor
            // 
            this.colFColor.HeaderText = "字体色";
            this.colFColor.Name = "colFColor";
            this.colFColor.ReadOnly = true;
            this.colFColor.Resizable = DataGridViewTriState.True;
            this.colFColor.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colBColor
            // 
            this.colBColor.HeaderText = "背景色";
            this.colBColor.Name = "colBColor";
            this.colBColor.ReadOnly = true;
            this.colBColor.Resizable = DataGridViewTriState.True;
            this.colBColor.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.ToolStripDelete,
            this.limeGreenToolStripMenuItem,
            this.RedToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(175, 92);
            // 
            // ToolStripDelete
            // 
            this.ToolStripDelete.Name = "ToolStripDelete";
            this.ToolStripDelete.Size = new Size(174, 22);
            this.ToolStripDelete.Text = "删除";
            this.ToolStripDelete.Click += new EventHandler(this.ToolStripDelete_Click);
            // 
            // limeGreenToolStripMenuItem
            // 
            this.limeGreenToolStripMenuItem.Name = "limeGreenToolStripMenuItem";
            this.limeGreenToolStripMenuItem.Size = new Size(174, 22);
            this.limeGreenToolStripMenuItem.Text = "LimeGreen背景色";
            this.limeGreenToolStripMenuItem.Click += new EventHandler(this.limeGreenToolStripMenuItem_Click);
            // 
            // RedToolStripMenuItem
            // 
            this.RedToolStripMenuItem.Name = "RedToolStripMenuItem";
            this.RedToolStripMenuItem.Size = new Size(174, 22);
            this.RedToolStripMenuItem.Text = "Red背景色";
            this.RedToolStripMenuItem.Click += new EventHandler(this.RedToolStripMenuItem_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(399, 369);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 85;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(493, 369);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 86;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // _SignalFieldWnd_Edit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(580, 399);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dataGridViewSignalField);
            this.Name = "_SignalFieldWnd_Edit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "编辑";
            this.Shown += new EventHandler(this._SignalFieldWnd_Edit_Shown);
            ((ISupportInitialize)(this.dataGridViewSignalField)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
