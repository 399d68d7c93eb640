/*
 * Edits the CustomVar list of a Grouping in a virtual-mode grid, whose columns map through
 * Grouping.CusVarCol to each variable's fields. CellValueNeeded reads from Groups.ListCusGroup and
 * CellValuePushed writes straight into it. The Grouping passed in therefore changes while the user
 * edits, whether or not OK is pressed later. Add appends a variable with a name not yet used,
 * Delete removes the current row, and OK accepts only non-blank unique names with a calculation
 * type set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// The custom variable group list of the CAN editor: variables (name, calculation type, unit)
    /// are added, changed and deleted; opened from a signal's cell (ShowType.CellClick) it lists
    /// the signal's variables, of which the user may remove some. On OK, Groups holds the result.
    /// </summary>
    public class EditGroup : Form
    {
        public enum ShowType
        {
            Normal = 0,
            CellClick,
        }

        private DataGridView dataGridView;
        private Button btnAdd;
        private Button btnDel;
        private Button btnOk;
        private Button btnCancel;

        public Grouping Groups { get; set; }

        public ShowType ShowMode { get; set; } = ShowType.Normal;

        public bool EnableEdit { get; set; } = true;

        public EditGroup(Grouping groups)
        {
            // A null argument becomes an empty Grouping, so Groups is never null after
            // construction.
            Groups = groups ?? new Grouping();
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.btnAdd = new Button();
            this.btnDel = new Button();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            Panel panelBottom = new Panel();
            this.SuspendLayout();
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.Columns.Add("colIndex", Common.Resource.Resource.index);
            this.dataGridView.Columns.Add("colName", Common.Resource.Resource.CustomVarName);
            DataGridViewComboBoxColumn colType = new DataGridViewComboBoxColumn();
            colType.HeaderText = Common.Resource.Resource.CalculateType;
            for (byte i = 1; i < 6; i++)
            {
                colType.Items.Add(CustomVar.GetCusType(i));
            }
            this.dataGridView.Columns.Add(colType);
            this.dataGridView.Columns.Add("colUnit", Common.Resource.Resource.unit);
            this.dataGridView.Columns[0].ReadOnly = true;
            this.dataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
            this.dataGridView.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridView_CellValuePushed);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 40;
            SetButton(this.btnAdd, "+", 8, panelBottom);
            SetButton(this.btnDel, "-", 96, panelBottom);
            SetButton(this.btnOk, Common.Resource.Resource.ok, 260, panelBottom);
            SetButton(this.btnCancel, Common.Resource.Resource.cancel, 348, panelBottom);
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(panelBottom);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(440, 320);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Common.Resource.Resource.CustomVar;
            this.Load += new EventHandler(this.EditGroup_Load);
            this.ResumeLayout(false);
        }

        private static void SetButton(Button button, string strText, int nLeft, Panel panel)
        {
            button.Text = strText;
            button.Size = new Size(80, 26);
            button.Location = new Point(nLeft, 7);
            panel.Controls.Add(button);
        }

        private void EditGroup_Load(object sender, EventArgs e)
        {
            bool bCellClick = ShowMode == ShowType.CellClick;
            // From a signal's cell the variables themselves are not changed, only removed from it.
            this.dataGridView.ReadOnly = !EnableEdit || bCellClick;
            this.btnAdd.Visible = EnableEdit && !bCellClick;
            // In CellClick mode Delete stays available even though the grid is read-only.
            this.btnDel.Visible = EnableEdit;
            this.btnOk.Enabled = EnableEdit;
            // RowCount is set only here at load. Add and Delete reset it themselves whenever the
            // list changes.
            this.dataGridView.RowCount = Groups.ListCusGroup.Count;
        }

        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Rows outside the list and columns beyond CusVarCol are left blank.
            if (e.RowIndex < 0 || e.RowIndex >= Groups.ListCusGroup.Count || e.ColumnIndex >= Grouping.CusVarCol.Length)
            {
                return;
            }
            Grouping.ColType colType = Grouping.CusVarCol[e.ColumnIndex];
            // The NO column shows a 1-based position, so row 0 shows "1". Every other column asks
            // Grouping for that variable's field.
            e.Value = colType == Grouping.ColType.NO ? (object)(e.RowIndex + 1).ToString() : Grouping.GetParamValue(colType, Groups.ListCusGroup[e.RowIndex]);
        }

        private void dataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= Groups.ListCusGroup.Count || e.ColumnIndex >= Grouping.CusVarCol.Length)
            {
                return;
            }
            // A committed cell value goes into the variable at once, and Cancel does not undo it.
            Groups.ListCusGroup[e.RowIndex].SetParamValue(Grouping.CusVarCol[e.ColumnIndex], e.Value);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // EndEdit commits any cell still being edited before the list grows.
            this.dataGridView.EndEdit();
            CustomVar cusVar = new CustomVar();
            // The number starts at count + 1 and counts up past names already taken. Example: with
            // Var1 and Var3 present, n starts at 3, Var3 exists, so the new variable is Var4.
            int n = Groups.ListCusGroup.Count + 1;
            while (Groups.ListCusGroup.Exists(p => p.Name == "Var" + n))
            {
                n++;
            }
            cusVar.Name = "Var" + n;
            // Type 1 is the first entry the type column lists, so a new row always passes OK's
            // type check.
            cusVar.CusType = 1;
            Groups.ListCusGroup.Add(cusVar);
            this.dataGridView.RowCount = Groups.ListCusGroup.Count;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.dataGridView.CurrentCell == null)
            {
                return;
            }
            int nRow = this.dataGridView.CurrentCell.RowIndex;
            if (nRow < 0 || nRow >= Groups.ListCusGroup.Count)
            {
                return;
            }
            Groups.ListCusGroup.RemoveAt(nRow);
            // Resetting to zero first makes the grid ask for every row again, because the removal
            // shifts later variables up by one.
            this.dataGridView.RowCount = 0;
            this.dataGridView.RowCount = Groups.ListCusGroup.Count;
        }

        /// <summary>
        /// Every variable needs a name of its own and a calculation type.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // EndEdit pushes any edit in progress so that its value is checked as well.
            this.dataGridView.EndEdit();
            for (int i = 0; i < Groups.ListCusGroup.Count; i++)
            {
                CustomVar cusVar = Groups.ListCusGroup[i];
                if (string.IsNullOrWhiteSpace(cusVar.Name) || cusVar.CusType == 0
                    || Groups.ListCusGroup.FindIndex(p => p.Name == cusVar.Name) != i)
                {
                    // The message gives only the 1-based row, not which of the three rules failed.
                    MessageBox.Show(string.Format("{0} {1}", Common.Resource.Resource.CustomVarName, i + 1), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
