/*
 * Implements a settings dialog that edits either a plain expression step or a global-variable
 * assignment, picked with IsGrobleSet before the form is shown. The grid on the left lists every
 * entry of Expression.DefaultValue; entering an editable text box makes it the target, and
 * double-clicking a row writes that row's key into it. _currTextBox is the state shared by the
 * Enter handler, the grid styling and the double-click insert. The two radio-style check boxes
 * pick SetType, and RefreshExpressEnable turns the expression editor on or off to match. On OK the
 * inputs are checked and any expression is compiled with ExpressionFile.Complit; only a non-null
 * result lets the dialog close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar.Validator;
using Common;



namespace Steps
{
    public partial class ExpressionWnd : Form
    {
        /// <summary>
        /// The text box that grid double-clicks write into. It is set only when the entered box is
        /// editable and enabled, and null otherwise, which greys out the whole grid and makes
        /// double-clicks do nothing.
        /// </summary>
        private TextBoxBase _currTextBox = null;

        /// <summary>
        /// Chooses the global-variable layout. ExpressionWnd_Load reads it to hide the global-name
        /// box and the type check boxes, so it must be set before the form is shown.
        /// </summary>
        private bool _isGrobleSet = false;
        public bool IsGrobleSet
        {
            get { return _isGrobleSet; }
            set
            {
                _isGrobleSet = value;
            }
        }

        /// <summary>
        /// Reads as Groble only while checkBoxGroble is checked and as Expression otherwise. The
        /// setter checks the matching box and then refreshes the editor state itself, because only
        /// checkBoxExpression has a CheckedChanged handler.
        /// </summary>
        public Common.ConditionStep.SetType SetType
        {
            get
            {
                if (this.checkBoxGroble.Checked)
                    return ConditionStep.SetType.Groble;
                else
                    return ConditionStep.SetType.Expression;
            }
            set
            {
                if (value == ConditionStep.SetType.Groble)
                    this.checkBoxGroble.Checked = true;
                else
                    this.checkBoxExpression.Checked = true;
                RefreshExpressEnable();
            }
        }

        /// <summary>
        /// All three text getters trim, so a value of spaces reads back as empty.
        /// </summary>
        public string GrobalName
        {
            get { return this.txtGrobleName.Text.Trim(); }
            set { this.txtGrobleName.Text = value; }
        }

        public string ExpressionName
        {
            get { return this.txtGrobleSetName.Text.Trim(); }
            set { this.txtGrobleSetName.Text = value; }
        }

        public string ExpressionValue
        {
            get { return this.txtExpressionEdit.Text.Trim(); }
            set { this.txtExpressionEdit.Text = value; }
        }

        /// <summary>
        /// When false, Load disables every input, the grid keeps its designer style, double-clicks
        /// are ignored and OK closes without any checks.
        /// </summary>
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }


        /// <summary>
        /// Used for rows that can be chosen; it matches the designer's default cell style.
        /// </summary>
        DataGridViewCellStyle dataGridViewCellStyleEnable = new DataGridViewCellStyle();
        /// <summary>
        /// Same as the enabled style except that text, including selected text, is DarkGray, so
        /// rows that cannot be chosen look greyed out.
        /// </summary>
        DataGridViewCellStyle dataGridViewCellStyleDisable = new DataGridViewCellStyle();
        public ExpressionWnd()
        {
            // InitializeComponent must run first because InitExpression and RefreshLanguage write
            // into the controls it creates.
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;//获取主界面icon 
            InitExpression();
            // Replaces the designer's fixed captions with text from the shared resource strings.
            this.RefreshLanguage();

            dataGridViewCellStyleDisable.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleDisable.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyleDisable.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyleDisable.ForeColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyleDisable.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleDisable.SelectionForeColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyleDisable.WrapMode = System.Windows.Forms.DataGridViewTriState.False;

            dataGridViewCellStyleEnable.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleEnable.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyleEnable.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyleEnable.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyleEnable.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleEnable.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyleEnable.WrapMode = System.Windows.Forms.DataGridViewTriState.False;

            // The stand-alone compile-and-save button is shown only when TestSimuIni reports the
            // client debug mode.
            if (!Common.TestSimuIni.IsBTSClientDebug())
            { 
                this.btnComplit.Visible = false;
            }

        }

        /// <summary>
        /// Fills the grid from Expression.DefaultValue, one row per value. Any exception is logged
        /// and leaves the grid partly filled.
        /// </summary>
        private void InitExpression()
        {
            try
            {
                // Setting RowCount first creates all rows, so the loop can index them in order
                // instead of adding them.
                this.dataGridViewExpression.RowCount = Expression.DefaultValue.Count();

                int row = 0;
                foreach (Common.Expression.ValueType s in Common.Expression.DefaultValue)
                {
                    DataGridViewRow dr = dataGridViewExpression.Rows[row++];
                    // row was already incremented on the line above, so the index column counts
                    // from 1: the first value sits in row 0 and shows 1.
                    dr.Cells[this.colIndex.Name].Value = row;
                    dr.Cells[this.colType.Name].Value = Expression.Key(s);

                    Common.Unit.UnitIndex idx = Expression.Unit(s);
                    // A unit is added in brackets only when the value has one; for example, a text
                    // "T" with unit "s" is shown as "T(s)".
                    if (idx != Common.Unit.UnitIndex.无单位)
                        dr.Cells[this.colDescribe.Name].Value = Expression.Text(s) + "(" + Common.Unit.GetUnit(idx) + ")";
                    else
                        dr.Cells[this.colDescribe.Name].Value = Expression.Text(s);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only captions are set here. lblGrobleSetName is set again by RefreshExpressEnable, so
        /// its final text depends on the mode.
        /// </summary>
        private void RefreshLanguage()
        { 
            this.Text = Common.Resource.Resource.set;
            this.groupExpressionType.Text = Common.Resource.Resource.doubleClickSetFous ;

            this.colIndex.HeaderText = Common.Resource.Resource.index;
            this.colType.HeaderText = Common.Resource.Resource.variableType;
            this.colDescribe.HeaderText = Common.Resource.Resource.variableDescriable;

            this.checkBoxExpression.Text = Common.Resource.Resource.expressionType ;
            this.checkBoxGroble.Text = Common.Resource.Resource.grobleType;
            // "(UserN)" is added to the localized caption, in the same form as the designer text.
            this.lblGrobleName.Text = Common.Resource.Resource.grobleVarant  + "(UserN)";
            this.lblGrobleSetName.Text = Common.Resource.Resource.grobleVarantName ;
            this.groupExpressionEdit.Text = Common.Resource.Resource.editExpression ;
            this.groupBuildResult.Text = Common.Resource.Resource.compileResult ;

            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
        }

        /// <summary>
        /// Runs after the caller has set IsGrobleSet, EnableEdit and the values, and applies them
        /// to the controls before the first refresh.
        /// </summary>
        private void ExpressionWnd_Load(object sender, EventArgs e)
        {
            if (!EnableEdit)
            {
                this.txtGrobleName.Enabled = false;
                this.txtGrobleSetName.Enabled = false;
                this.txtExpressionEdit.Enabled = false;
                this.checkBoxExpression.Enabled = false;
                this.checkBoxGroble.Enabled = false;
            }
            // Without the global layout only the name box and the expression editor remain, so OK
            // takes its non-global branch.
            if (!_isGrobleSet)
            {
                this.lblGrobleName.Visible = false;
                this.txtGrobleName.Visible = false;
                this.checkBoxExpression.Visible = false;
                this.checkBoxGroble.Visible = false;
            }
            RefreshExpressEnable();
            RefreshDatagridViewExpressionEnable();
        }

        /// <summary>
        /// Sets only how rows look; dataGridViewExpression_CellDoubleClick repeats the same type
        /// checks to decide what is really accepted.
        /// </summary>
        private void RefreshDatagridViewExpressionEnable() 
        {
            if (_enableEdit == false)
                return;
            
            if (_currTextBox == null)
            {
                foreach (DataGridViewRow dr in dataGridViewExpression.Rows)
                {
                    foreach (DataGridViewCell cell in dr.Cells)
                    {
                        cell.Style = dataGridViewCellStyleDisable;
                    }
                }
                return;
            }

            foreach (DataGridViewRow dr in dataGridViewExpression.Rows)
            {
                string s = string.Empty;
                if (dr.Cells[this.colType.Name].Value != null)
                    s = dr.Cells[this.colType.Name].Value.ToString();
                Common.Expression.ValueType type = Expression.KeyToType(s);
                // Keys in the 全局布尔型..全局字符串 or 局部布尔型..局部字符串 ranges are variables and are offered to
                // every target box. These are enum order ranges, so inserting a member between the
                // bounds changes what is accepted here, in btnOK_Click and in the double-click
                // handler.
                if ((type >= Expression.ValueType.全局布尔型 && type <= Expression.ValueType.全局字符串) || (type >= Expression.ValueType.局部布尔型 && type <= Expression.ValueType.局部字符串))
                {
                    foreach (DataGridViewCell cell in dr.Cells)
                    {
                        cell.Style = dataGridViewCellStyleEnable;
                    }
                }
                else
                { 
                    //是全局变量名则只能选择全局变量类型
                    if (_currTextBox == this.txtGrobleName)
                    {
                        foreach (DataGridViewCell cell in dr.Cells)
                        {
                            cell.Style = dataGridViewCellStyleDisable;
                        }
                    }
                    else
                    { 
                        foreach (DataGridViewCell cell in dr.Cells)
                        {
                            cell.Style = dataGridViewCellStyleEnable;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the inputs in a fixed order, showing a message and focusing the first invalid
        /// box. Compiler output goes to txtBuildResult, and a null compile result keeps the dialog
        /// open so the user can correct the expression.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (EnableEdit)
                {
                    if (_isGrobleSet)
                    {
                        if (string.IsNullOrWhiteSpace(this.GrobalName))
                        {
                            MessageBox.Show(Common.Resource.Resource.globalNameEmpty);
                            this.txtGrobleName.Focus();
                            return;
                        }
                        if (string.IsNullOrWhiteSpace(this.ExpressionName))
                        {
                            MessageBox.Show(Common.Resource.Resource.globalNameSetEmpty);
                            this.txtGrobleSetName.Focus();
                            return;
                        }

                        // The global name must be the key of a variable in one of the two variable
                        // ranges; a name that is not a known key fails here.
                        Common.Expression.ValueType typeName = Expression.KeyToType(this.GrobalName);
                        if (!(typeName >= Expression.ValueType.全局布尔型 && typeName <= Expression.ValueType.全局字符串) && !(typeName >= Expression.ValueType.局部布尔型 && typeName <= Expression.ValueType.局部字符串))
                        {
                            MessageBox.Show(Common.Resource.Resource.unableGlobalName);
                            this.txtGrobleName.Focus();
                            return;
                        }

                        // With Groble set, the value to assign must be neither a variable key nor
                        // any type from 全局绑定路径布尔型 upward; with Expression set, the expression text
                        // must be present and compile.
                        if (this.SetType == ConditionStep.SetType.Groble)
                        {
                            Common.Expression.ValueType typeNameSet = Expression.KeyToType(this.ExpressionName);
                            if (typeNameSet >= Expression.ValueType.全局绑定路径布尔型 || (typeNameSet >= Expression.ValueType.全局布尔型 && typeNameSet <= Expression.ValueType.全局字符串) || (typeNameSet >= Expression.ValueType.局部布尔型 && typeNameSet <= Expression.ValueType.局部字符串))
                            {
                                MessageBox.Show(Common.Resource.Resource.unableGlobalName);
                                this.txtGrobleSetName.Focus();
                                return;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(this.ExpressionValue))
                            {
                                MessageBox.Show(Common.Resource.Resource.expressionEmpty);
                                this.txtExpressionEdit.Focus();
                                return;
                            }
                            else
                            {
                                string s = string.Empty;
                                // Complit returns the compiled bytes, or null on failure, and puts
                                // its messages in s either way.
                                byte[] result = ExpressionFile.Complit(this.ExpressionValue, ref s);
                                this.txtBuildResult.Text = s;
                                if (result == null)
                                    return;
                            }
                        }
                    }
                    else
                    { 
                        //非全局变量
                        if (string.IsNullOrWhiteSpace(this.txtGrobleSetName.Text))
                        {
                            MessageBox.Show(Common.Resource.Resource.expressionNameEmpty);
                            this.txtGrobleSetName.Focus();
                            return;
                        }

                        if (string.IsNullOrWhiteSpace(this.ExpressionValue))
                        {
                            MessageBox.Show(Common.Resource.Resource.expressionEmpty);
                            this.txtExpressionEdit.Focus();
                            return;
                        }
                        else
                        {
                            string s = string.Empty;
                            byte[] result = ExpressionFile.Complit(this.ExpressionValue, ref s);
                            this.txtBuildResult.Text = s;
                            if (result == null)
                                return;
                        }
                    }
                }
                // This line is reached only after every check has passed, or straight away when
                // editing is disabled.
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared Enter handler for all four text boxes. It moves the blue highlight to the entered
        /// box only if that box can be edited, then restyles the grid for the new target.
        /// </summary>
        private void textBoxX1_Enter(object sender, EventArgs e)
        {
            if (_currTextBox != null)
                highlighter1.SetHighlightColor(_currTextBox, eHighlightColor.None);
            // The read-only compile-result box, and the expression editor while Groble is chosen,
            // fail this test, so entering them clears the target.
            TextBoxBase txt = sender as TextBoxBase;
            if(txt!= null && !txt.ReadOnly  && txt.Enabled)
            {
                this.highlighter1.SetHighlightColor(txt, eHighlightColor.Blue);
                _currTextBox = txt;
            }
            else
                _currTextBox = null;          
            RefreshDatagridViewExpressionEnable();
        }

        /// <summary>
        /// Copies the double-clicked row's key into the current target box, after the same enable
        /// and type checks that RefreshDatagridViewExpressionEnable shows as styles.
        /// </summary>
        private void dataGridViewExpression_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (EnableEdit == false)
                    return;
                if (_currTextBox == null)
                {
                    return;
                }
                if (_currTextBox.ReadOnly)
                    return;
                if (!_currTextBox.Enabled)
                    return;

                // Exceptions here, such as one from a header-row index, are caught and logged
                // below.
                DataGridViewRow dr = dataGridViewExpression.Rows[e.RowIndex];
                string s = string.Empty;
                if (dr.Cells[this.colType.Name].Value != null)
                    s = dr.Cells[this.colType.Name].Value.ToString();
                Common.Expression.ValueType type = Expression.KeyToType(s);
                if (type == Expression.ValueType.InvalidValue)
                    return;
                // Non-variable keys are refused only when the global-name box is the target.
                if (!(type >= Expression.ValueType.全局布尔型 && type <= Expression.ValueType.全局字符串) && !(type >= Expression.ValueType.局部布尔型 && type <= Expression.ValueType.局部字符串))
                {
                    if (_currTextBox == this.txtGrobleName)
                        return;
                }
                if (dr.Cells[this.colType.Name].Value == null)
                    return;
                string txt = dr.Cells[this.colType.Name].Value.ToString();
                if (txt.Length <= 0)
                    return;

                // In the expression editor the key replaces the selection at the caret. For
                // example, text "a+b" with "b" selected (start 2, length 1) and key "X" gives
                // "a+X" with the caret at 3.
                if (_currTextBox == this.txtExpressionEdit)
                {
                    int rm = this.txtExpressionEdit.SelectionLength;
                    int index = this.txtExpressionEdit.SelectionStart;
                    if (rm > 0)
                        this.txtExpressionEdit.Text = this.txtExpressionEdit.Text.Remove(index, rm);
                    this.txtExpressionEdit.Text = this.txtExpressionEdit.Text.Insert(index, txt);
                    //光标移动到添加的变量的最后
                    _currTextBox.SelectionStart = index + txt.Length;
                    _currTextBox.SelectionLength = 0;
                }
                else
                {
                    // Name boxes take a single key, so the whole text is replaced and the caret is
                    // put at its end.
                    _currTextBox.Text = txt;
                    _currTextBox.SelectionStart = txt.Length;
                    _currTextBox.SelectionLength = 0;

                }
                // Focus goes back to the target so the next double-click still finds it current.
                _currTextBox.Focus();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Debug-only action that compiles the untrimmed editor text and, if that succeeds, writes
        /// the bytes to a .byte file the user picks. Compiler messages are shown whether or not it
        /// succeeds.
        /// </summary>
        private void btnComplit_Click(object sender, EventArgs e)
        {
            try
            {
                string s = string.Empty;
                byte[] result = ExpressionFile.Complit(txtExpressionEdit.Text, ref s);
                this.txtBuildResult.Text = s; 
                
                if (result != null)
                {
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.Filter = "*.byte|*.byte";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        FileStream writer = new FileStream(dialog.FileName, FileMode.Create);
                        BinaryWriter binWriter = new BinaryWriter(writer);
                        binWriter.Write(result, 0, result.Count());
                        binWriter.Close();
                        writer.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Wired only to checkBoxExpression; the SetType setter calls RefreshExpressEnable directly
        /// for the other direction.
        /// </summary>
        private void checkBoxExpression_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshExpressEnable();
        }

        /// <summary>
        /// In the global layout, choosing Groble makes the expression editor read-only with a grey
        /// background and labels the name box with grobleVarantName; choosing Expression reverses
        /// that. Without the global layout, only the label is set.
        /// </summary>
        private void RefreshExpressEnable()
        {
            if (IsGrobleSet)
            {
                if (this.checkBoxGroble.Checked)
                {
                    this.txtExpressionEdit.ReadOnly = true;
                    this.txtExpressionEdit.BackColor = System.Drawing.SystemColors.Control;
                    this.lblGrobleSetName.Text = Common.Resource.Resource.grobleVarantName;
                }
                else
                {
                    this.txtExpressionEdit.ReadOnly = false;
                    this.txtExpressionEdit.BackColor = System.Drawing.Color.White;
                    this.lblGrobleSetName.Text = Common.Resource.Resource.expressionName;
                }
            }
            else
            {
                this.lblGrobleSetName.Text = Common.Resource.Resource.expressionName;
            }
        }


    }
}
