/*
 * A search dialog that shows one grid row per named field, lets the user type a value for each
 * field and passes the filled-in values to whoever handles FindEvent. The constructor builds the
 * rows from a name-to-number map and keeps that map, and the Load handler grows the grid and form
 * to fit the rows. Fields whose name contains "HEX" accept only hexadecimal digits, both while
 * typing and when the cell is validated. Clicking the button fills dicFind with number-to-value
 * pairs and raises FindEvent. The outcome is reported back by invoking FindResEvent, which updates
 * the status label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonCtrl;

namespace Steps
{
    public class FindWnd : Form
    {
        #region"变量"
        /// <summary>
        /// Raised by btnFindNext_Click only after dicFind holds at least one entry, so handlers can
        /// read dicFind straight away.
        /// </summary>
        public EventHandler FindEvent;
        /// <summary>
        /// The constructor adds FindWnd_FindResEvent to this public delegate field. Assigning it
        /// with = instead of += would drop that handler and the status label would stop updating.
        /// </summary>
        public FindResult FindResEvent;

        /// <summary>
        /// 查找条件(key:编号,value:查找内容)
        /// </summary>
        public Dictionary<int, string> dicFind
        {
            get { return _dicFind; }
            // The click handler works through _dicFind, so a dictionary set here is the one it
            // clears and refills on the next click.
            set { _dicFind = value; }
        }

        /// <summary>
        /// Maps each field name to its number. CellValidating finds a row's name by position with
        /// ElementAt, which relies on enumeration order matching the order the rows were added.
        /// </summary>
        Dictionary<string, int> _dicNameIndex = new Dictionary<string, int>();
        Dictionary<int, string> _dicFind = new Dictionary<int, string>();
        #endregion"变量"

        #region"控件"
        private IContainer components;
        private Panel panelFind;
        private Label labFind;
        private DataGridViewNF dataGridViewDataFind;
        private Button btnFindNext;
        private Label labFindResult;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewLimitTextBoxColumn colFindValue;
        #endregion"控件"

        /// <summary>
        /// InitializeComponent must run before Init, because Init uses the grid and its columns.
        /// The designer placeholder text in labFindResult is cleared so the label starts empty.
        /// </summary>
        public FindWnd(Dictionary<string, int> dicName)
        {
            Icon = Common.ProgramImage.Icon;
            InitializeComponent();
            Init(dicName);
            RefreshLanguage();
            labFindResult.Text = string.Empty;
            FindResEvent += new FindResult(FindWnd_FindResEvent);
        }
        #region"初始化"
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init(Dictionary<string, int> dicName)
        {
            dataGridViewDataFind.ColumnHeadersVisible = false;
            // Clears any existing rows so that row i lines up with the i-th map entry.
            dataGridViewDataFind.RowCount = 0;
            int i = 0;
            foreach (KeyValuePair<string, int> p in dicName)
            {
                dataGridViewDataFind.Rows.Add();
                string strTooltip = string.Empty;
                // Non-hex rows get the DoesNotSupportCaseAndFuzzyQuery tooltip on both cells. Hex
                // rows keep an empty tooltip.
                if (!IsHexType(p.Key))
                {
                    strTooltip = Common.Resource.Resource.DoesNotSupportCaseAndFuzzyQuery;
                }
                if (dataGridViewDataFind.ColumnCount > colName.Index)
                {
                    dataGridViewDataFind.Rows[i].Cells[colName.Index].Value = p.Key;
                    dataGridViewDataFind.Rows[i].Cells[colName.Index].ToolTipText = strTooltip;
                }
                if (dataGridViewDataFind.ColumnCount > colFindValue.Index)
                {
                    dataGridViewDataFind.Rows[i].Cells[colFindValue.Index].ToolTipText = strTooltip;
                }
                // The value is the number that becomes the key in dicFind when the user clicks
                // find.
                _dicNameIndex[p.Key] = p.Value;
                i++;
            }
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.find;
            labFind.Text = Common.Resource.Resource.FindContent;
            btnFindNext.Text = Common.Resource.Resource.FindNext;
        }
        #endregion"初始化"

        #region"Event"
        private void FindWnd_Load(object sender, EventArgs e)
        {
            // With an empty map the designer size, which holds one row, is kept.
            if (_dicNameIndex.Count > 0)
            {
                // For example, with 3 fields and a row height of 25 the grid becomes 76 high. The
                // form then grows by 76 - 25 = 51, the space beyond the single row the designer
                // layout already holds, and the result label moves down by the same 51.
                dataGridViewDataFind.Height = _dicNameIndex.Count * dataGridViewDataFind.RowTemplate.Height + 1;
                Height += dataGridViewDataFind.Height - dataGridViewDataFind.RowTemplate.Height;
                labFindResult.Location = new Point(labFindResult.Location.X, labFindResult.Location.Y + dataGridViewDataFind.Height - dataGridViewDataFind.RowTemplate.Height);
            }
        }

        private void dataGridViewDataFind_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                int nRow = e.RowIndex;
                int nCol = e.ColumnIndex;
                // Ignores edits outside the value column and rows beyond the map.
                if (nRow < 0 || nRow >= _dicNameIndex.Count || nCol != colFindValue.Index)
                {
                    return;
                }
                if (IsHexType(_dicNameIndex.ElementAt(nRow).Key))
                {
                    string strValue = string.Empty;
                    if (e.FormattedValue != null)
                    {
                        strValue = e.FormattedValue.ToString().Trim();
                    }
                    // A blank value is accepted, because blank rows are skipped when searching.
                    if (string.IsNullOrWhiteSpace(strValue))
                    {
                        return;
                    }
                    // For example, "1aF" passes, while "0x1F" or "1 F" shows the pattern and sets
                    // Cancel, which keeps focus in the cell.
                    if (!Regex.IsMatch(strValue, "^[0-9A-Fa-f]+$"))
                    {
                        MessageBox.Show(string.Format("{0}:\n{1}", Common.Resource.Resource.pleaseInputValidRegex, "^[0-9A-Fa-f]+$"));
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A case-insensitive substring test, so "DataHex" and "HEXVALUE" both count as hex fields.
        /// </summary>
        private bool IsHexType(string str)
        {
            if (-1 != str.ToUpper().IndexOf("HEX"))
            {
                return true;
            }
            return false;
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared on every click so that values from an earlier search do not linger.
                _dicFind.Clear();
                foreach (DataGridViewRow item in dataGridViewDataFind.Rows)
                {
                    string strName = string.Empty;
                    string strValue = string.Empty;
                    // Cells 0 and 1 are used by position and match colName and colFindValue, given
                    // the order of Columns.AddRange.
                    if (item.Cells[0].Value != null)
                    {
                        strName = item.Cells[0].Value.ToString();
                    }
                    if (item.Cells[1].Value != null)
                    {
                        strValue = item.Cells[1].Value.ToString().Trim();
                    }
                    // Rows with a blank value, or with a name not in the map, are left out.
                    if (_dicNameIndex.ContainsKey(strName) &&
                        !string.IsNullOrWhiteSpace(strValue))
                    {
                        _dicFind[_dicNameIndex[strName]] = strValue;
                    }
                }
                // FindEvent is not raised when nothing was entered. The user gets the FindEmpty
                // message instead.
                if (_dicFind.Count == 0)
                {
                    MessageBox.Show(Common.Resource.Resource.FindEmpty);
                    return;
                }
                FindEvent?.Invoke(this, new EventArgs());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only repaints the status label and does not change its text or color.
        /// </summary>
        private void FindWnd_FindFail(object sender, EventArgs e)
        {
            try
            {
                labFindResult.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void FindWnd_FindResEvent(object sender, FindResultEvent e)
        {
            try
            {
                // A match shows blue text that is empty unless bLast is set, in which case
                // FindLastItem is shown. No match shows FindFail in red.
                if (e.bFind)
                {
                    labFindResult.ForeColor = Color.Blue;
                    labFindResult.Text = string.Empty;
                    if (e.bLast)
                    {
                        labFindResult.Text = Common.Resource.Resource.FindLastItem;
                    }
                }
                else
                {
                    labFindResult.Text = Common.Resource.Resource.FindFail;
                    labFindResult.ForeColor = Color.Red;
                }
                labFindResult.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Configures the editing text box each time a value cell enters edit mode. This is needed
        /// because hex and non-hex rows share one column.
        /// </summary>
        private void dataGridViewDataFind_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridViewCell dataGridCell = dataGridViewDataFind.CurrentCell;
                DataGridViewRow dataGridRow = dataGridViewDataFind.Rows[dataGridCell.RowIndex];
                if ((dataGridViewDataFind.CurrentCell is DataGridViewTextBoxCell) &&
                    dataGridCell.ColumnIndex == colFindValue.Index)
                {
                    string strName = string.Empty;
                    if (dataGridRow.Cells[colName.Index].Value != null)
                    {
                        strName = dataGridRow.Cells[colName.Index].Value.ToString();
                    }
                    // The cast assumes the column's editing control is a LimitTextBox, and an
                    // InvalidCastException would be logged by the catch below.
                    LimitTextBox editTextBox = (LimitTextBox)e.Control;
                    if (IsHexType(strName))
                    {
                        // Hex rows limit typing to these characters, while CellValidating also
                        // checks the committed value.
                        editTextBox.TextInputType = LimitTextBox.InputType.Hex;
                        editTextBox.RegexValue = "0123456789ABCDEFabcdef";
                    }
                    else
                    {
                        editTextBox.TextInputType = LimitTextBox.InputType.AllText;
                        editTextBox.RegexValue = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion"Event"

        #region"Designer"
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sizes the grid at 26 pixels, enough for one 25-pixel row, and FindWnd_Load
        /// enlarges it for more rows. EditOnEnter starts editing as soon as a cell is entered.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle colNameStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle colFindValueStyle = new DataGridViewCellStyle();
            panelFind = new Panel();
            labFindResult = new Label();
            btnFindNext = new Button();
            dataGridViewDataFind = new DataGridViewNF();
            labFind = new Label();
            colName = new DataGridViewTextBoxColumn();
            colFindValue = new DataGridViewLimitTextBoxColumn();
            panelFind.SuspendLayout();
            ((ISupportInitialize)dataGridViewDataFind).BeginInit();
            SuspendLayout();
            // 
            // panelFind
            // 
            panelFind.Controls.Add(labFindResult);
            panelFind.Controls.Add(btnFindNext);
            panelFind.Controls.Add(dataGridViewDataFind);
            panelFind.Controls.Add(labFind);
            panelFind.Dock = DockStyle.Fill;
            panelFind.Location = new Point(0, 0);
            panelFind.Name = "panelFind";
            panelFind.Size = new Size(503, 90);
            panelFind.TabIndex = 0;
            // 
            // labFindResult
            // 
            labFindResult.AutoSize = true;
            labFindResult.ForeColor = Color.Red;
            labFindResult.Location = new Point(33, 69);
            labFindResult.Name = "labFindResult";
            labFindResult.Size = new Size(29, 12);
            labFindResult.TabIndex = 35;
            labFindResult.Text = "错误";
            // 
            // btnFindNext
            // 
            btnFindNext.AccessibleRole = AccessibleRole.PushButton;
            btnFindNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFindNext.Location = new Point(412, 27);
            btnFindNext.Name = "btnFindNext";
            btnFindNext.Size = new Size(76, 23);
            btnFindNext.TabIndex = 34;
            btnFindNext.Text = "查找下一个";
            btnFindNext.Click += new EventHandler(btnFindNext_Click);
            // 
            // dataGridViewDataFind
            // 
            dataGridViewDataFind.AllowUserToAddRows = false;
            dataGridViewDataFind.BackgroundColor = SystemColors.Window;
            dataGridViewDataFind.BorderStyle = BorderStyle.None;
            dataGridViewDataFind.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewDataFind.ColumnHeadersHeight = 25;
            dataGridViewDataFind.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewDataFind.Columns.AddRange(new DataGridViewColumn[] { colName, colFindValue });
            dataGridViewDataFind.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridViewDataFind.GridColor = Color.FromArgb(208, 215, 229);
            dataGridViewDataFind.Location = new Point(87, 27);
            dataGridViewDataFind.Name = "dataGridViewDataFind";
            dataGridViewDataFind.ReDrawHead = false;
            dataGridViewDataFind.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewDataFind.RowHeadersDefaultCellStyle = rowHeadersStyle;
            dataGridViewDataFind.RowHeadersVisible = false;
            dataGridViewDataFind.RowHeadersWidth = 25;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewDataFind.RowsDefaultCellStyle = rowsStyle;
            dataGridViewDataFind.RowTemplate.Height = 25;
            dataGridViewDataFind.RowTemplate.Resizable = DataGridViewTriState.False;
            dataGridViewDataFind.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridViewDataFind.Size = new Size(311, 26);
            dataGridViewDataFind.TabIndex = 32;
            dataGridViewDataFind.CellValidating += new DataGridViewCellValidatingEventHandler(dataGridViewDataFind_CellValidating);
            dataGridViewDataFind.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewDataFind_EditingControlShowing);
            // 
            // labFind
            // 
            labFind.AutoSize = true;
            labFind.Location = new Point(15, 30);
            labFind.Name = "labFind";
            labFind.Size = new Size(59, 12);
            labFind.TabIndex = 0;
            labFind.Text = "查找内容:";
            // 
            // colName
            // 
            colNameStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            colName.DefaultCellStyle = colNameStyle;
            colName.HeaderText = "名称";
            colName.Name = "colName";
            colName.ReadOnly = true;
            colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            colName.Width = 110;
            // 
            // colFindValue
            // 
            colFindValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colFindValueStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            colFindValue.DefaultCellStyle = colFindValueStyle;
            colFindValue.HeaderText = "内容";
            colFindValue.MaxInputLength = 50;
            colFindValue.Name = "colFindValue";
            colFindValue.Resizable = DataGridViewTriState.True;
            colFindValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // FindWnd
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(503, 90);
            Controls.Add(panelFind);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FindWnd";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "查找";
            Load += new EventHandler(FindWnd_Load);
            panelFind.ResumeLayout(false);
            panelFind.PerformLayout();
            ((ISupportInitialize)dataGridViewDataFind).EndInit();
            ResumeLayout(false);
        }
        #endregion"Designer"

        /// <summary>
        /// Carries a search outcome to FindResEvent. bFind tells whether a match was found and
        /// bLast tells whether it was the last one. nIndex is not read in this file.
        /// </summary>
        public class FindResultEvent : EventArgs
        {
            int _nIndex;
            bool _bFind;
            bool _bLast;

            public int nIndex
            {
                get { return _nIndex; }
                set { _nIndex = value; }
            }

            public bool bFind
            {
                get { return _bFind; }
                set { _bFind = value; }
            }

            public bool bLast
            {
                get { return _bLast; }
                set { _bLast = value; }
            }
        }
        /// <summary>
        /// The signature invoked through FindResEvent.
        /// </summary>
        public delegate void FindResult(object sender, FindResultEvent e);
    }
}
