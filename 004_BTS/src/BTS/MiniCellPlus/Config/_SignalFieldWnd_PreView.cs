/*
 * Shows a read-only pivot of the signal fields of every PLC status type. The first column lists
 * signal bits, and each entry in dicplcStatusSignalField adds one column headed by its status
 * text. The caller fills the dictionary before showing the form; on Shown the grid is rebuilt.
 * Rows are shared across columns through dicSignalAndRowsIndex, so each bit appears on one row.
 */
using Common;
using Common.AutoLinePlusConfig;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config
{
    public class _SignalFieldWnd_PreView : Form
    {
        private IContainer components;
        private DataGridViewNF dataGridViewReView;

        public Dictionary<PlcStatus.type, List<PlcStateSignal>> dicplcStatusSignalField { get; set; } =
            new Dictionary<PlcStatus.type, List<PlcStateSignal>>();

        /// <summary>
        /// Maps a signal bit to the grid row that holds it, so a bit used by several status types
        /// fills one row.
        /// </summary>
        private Dictionary<int, int> dicSignalAndRowsIndex = new Dictionary<int, int>();
        public _SignalFieldWnd_PreView()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
        }

        private void _SignalFieldWnd_PreView_Shown(object sender, EventArgs e)
        {
            dataGridViewReView.Columns.Clear();
            dataGridViewReView.Rows.Clear();
            dataGridViewReView.ReadOnly = true;
            dataGridViewReView.Columns.Add("colSignal", "信号位");
            foreach (KeyValuePair<PlcStatus.type, List<PlcStateSignal>> item in dicplcStatusSignalField)
            {
                int nColumn = dataGridViewReView.Columns.Add("col" + PlcStatus.Text(item.Key), PlcStatus.Text(item.Key));
                foreach (PlcStateSignal plcSignal in item.Value)
                {
                    int nSignal = plcSignal.nSignal;
                    // A row is added only the first time a bit is seen. If the first type has bits
                    // 0 and 1 and the second has bits 1 and 2, rows for 0, 1 and 2 are made in
                    // that order, and the row for bit 1 gets text in both columns.
                    if (false == dicSignalAndRowsIndex.ContainsKey(nSignal))
                    {
                        int index = dataGridViewReView.Rows.Add();
                        dicSignalAndRowsIndex[nSignal] = index;
                        dataGridViewReView.Rows[index].Cells["colSignal"].Value = nSignal;
                    }
                    dataGridViewReView.Rows[dicSignalAndRowsIndex[nSignal]].Cells[nColumn].Value = plcSignal.strSignalField;
                    // Unlike the edit form, where the font color is kept as a swatch background,
                    // here it becomes the cell's text color.
                    dataGridViewReView.Rows[dicSignalAndRowsIndex[nSignal]].Cells[nColumn].Style.ForeColor = plcSignal.FontColor;
                    dataGridViewReView.Rows[dicSignalAndRowsIndex[nSignal]].Cells[nColumn].Style.BackColor = plcSignal.BackgroundColor;


                }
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
            this.dataGridViewReView = new DataGridViewNF();
            ((ISupportInitialize)(this.dataGridViewReView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewReView
            // 
            this.dataGridViewReView.AllowUserToAddRows = false;
            this.dataGridViewReView.AllowUserToDeleteRows = false;
            this.dataGridViewReView.AllowUserToResizeColumns = false;
            this.dataGridViewReView.AllowUserToResizeRows = false;
            this.dataGridViewReView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewReView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewReView.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewReView.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewReView.Location = new Point(12, 12);
            this.dataGridViewReView.MultiSelect = false;
            this.dataGridViewReView.Name = "dataGridViewReView";
            this.dataGridViewReView.ReDrawHead = false;
            this.dataGridViewReView.RowHeadersVisible = false;
            this.dataGridViewReView.RowTemplate.Height = 23;
            this.dataGridViewReView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewReView.Size = new Size(664, 323);
            this.dataGridViewReView.TabIndex = 83;
            // 
            // _SignalFieldWnd_PreView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(688, 347);
            this.Controls.Add(this.dataGridViewReView);
            this.Name = "_SignalFieldWnd_PreView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "预览";
            this.Shown += new EventHandler(this._SignalFieldWnd_PreView_Shown);
            ((ISupportInitialize)(this.dataGridViewReView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
