/*
 * Edits the pretest (contact check) settings of the shared system configuration: an on/off switch,
 * a table of judgement rows (parameter, minimum, maximum, designated step), a step folder and a
 * re-read delay in milliseconds. SetConfig copies _sysConfig into the controls and GetConfig
 * copies them back, while OnApply validates the entries and returns false to refuse them. The
 * grid's editing handlers hide parameter types already chosen in other rows, so each type appears
 * at most once. When the judgement table is saved, each row becomes a three-string array keyed by
 * parameter type, and SetConfig reads rows back only in that form.
 */
using BTSJudgOKNG = Common.BTSJudgOKNG;
using Common;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public class AutoLineConfigPretest : AutoLineConfigForm
    {
        private IContainer components = null;
        private CommonCtrl.GroupBoxExBorder grpPretest;
        /// <summary>
        /// Judgement table whose four columns are ColPara, ColMinimum, ColMaximum and
        /// ColSpecifyStep; cells are addressed by column Name or Index.
        /// </summary>
        private DataGridViewNF dataGridViewPretest;
        private CheckBox chkPretest;
        private PanelExBorder panelExBorder1;
        private Label lblPretestDel;
        private Button btnSelPretestStep;
        /// <summary>
        /// Read-only in the designer, so it is filled only by the folder picker or by SetConfig.
        /// </summary>
        private LimitTextBox txtPretestStepFolder;
        private Label lblPretestStepPath;
        private DataGridViewComboBoxColumn ColPara;
        private DataGridViewTextBoxColumn ColMinimum;
        private DataGridViewTextBoxColumn ColMaximum;
        private DataGridViewTextBoxColumn ColSpecifyStep;
        /// <summary>
        /// Delay value; the label beside it shows "ms", and the designer sets integer input with a
        /// minimum of 1.
        /// </summary>
        private LimitTextBox txtTime;
        private Label label1;

        /// <summary>
        /// RefreshLanguage must run after InitializeComponent because it overwrites the texts of
        /// controls created there.
        /// </summary>
        public AutoLineConfigPretest()
        {
            this.InitializeComponent();
            this.RefreshLanguage();
        }

        /// <summary>
        /// 初始化Control界面语言
        /// </summary>
        private void RefreshLanguage()
        {
            this.chkPretest.Text = Common.Resource.Resource.JudgResource4;
            this.ColPara.HeaderText = Common.Resource.Resource.param;
            // The limit headers add the unit mΩ to the localized minimum and maximum labels.
            this.ColMinimum.HeaderText = Common.Resource.Resource.minValue + "（mΩ）";
            this.ColMaximum.HeaderText = Common.Resource.Resource.maxValue + "（mΩ）";
            this.ColSpecifyStep.HeaderText = Common.Resource.Resource.designetedStep;
            this.lblPretestStepPath.Text = Common.Resource.Resource.PretestStepPath + "：";
            this.lblPretestDel.Text = Common.Resource.Resource.PretestDel + "：";
        }

        /// <summary>
        /// Grid rules are checked only while the pretest box is ticked; the delay must be non-blank
        /// in every case.
        /// </summary>
        public override bool OnApply()
        {
            if (this.chkPretest.Checked)
            {
                if (!this.dataGridViewPretest_Judg())
                {
                    return false;
                }
            }

            if (string.IsNullOrWhiteSpace(txtTime.Text))
            {
                // The message text reuses the delay label's resource string to show which field is
                // missing.
                MessageBox.Show(Common.Resource.Resource.PretestDel, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取控件参数
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                int delTime = 0;
                this._sysConfig.IsDoPretest = chkPretest.Checked;
                this._sysConfig.PretestStepFolder = txtPretestStepFolder.Text;
                // A failed parse leaves delTime at 0, and that value is stored.
                int.TryParse(txtTime.Text, out delTime);
                this._sysConfig.PretestDelTime = delTime;
                // With the box unticked the table is not saved, so _sysConfig.PretestJudg keeps
                // its previous contents.
                if (this.chkPretest.Checked)
                {
                    this.dataGridViewPretestJudgSave();
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged; fields already assigned before it keep their new
                // values.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置控件参数
        /// </summary>
        public override void SetConfig()
        {
            try
            {
                this.chkPretest.Checked = this._sysConfig.IsDoPretest;
                this.txtPretestStepFolder.Text = this._sysConfig.PretestStepFolder;
                txtTime.Text = _sysConfig.PretestDelTime.ToString();

                // The parameter drop-down lists the display text of each default type, which
                // TextToType later maps back to a type.
                foreach (BTSJudgOKNG.PretestJudg.PretestJudgType type in BTSJudgOKNG.PretestJudg.DefaultType)
                {
                    this.ColPara.Items.Add(BTSJudgOKNG.PretestJudg.Text(type));
                }
                // A missing dictionary is replaced with an empty one, so the loop below adds no
                // rows instead of failing.
                if (this._sysConfig.PretestJudg == null)
                {
                    this._sysConfig.PretestJudg = new Dictionary<BTSJudgOKNG.PretestJudg.PretestJudgType, string[]>();
                }
                foreach (KeyValuePair<BTSJudgOKNG.PretestJudg.PretestJudgType, string[]> kvp in this._sysConfig.PretestJudg)
                {
                    // The row is added before the length check, so a stored value without exactly
                    // three strings shows as a blank row.
                    int k = this.dataGridViewPretest.Rows.Add();
                    if (kvp.Value.Length == 3)
                    {
                        this.dataGridViewPretest.Rows[k].Cells[ColPara.Name].Value = BTSJudgOKNG.PretestJudg.Text(kvp.Key);
                        this.dataGridViewPretest.Rows[k].Cells[ColMinimum.Name].Value = kvp.Value[0];
                        this.dataGridViewPretest.Rows[k].Cells[ColMaximum.Name].Value = kvp.Value[1];
                        this.dataGridViewPretest.Rows[k].Cells[ColSpecifyStep.Name].Value = kvp.Value[2];
                    }
                }

                // For these start modes the pretest group is hidden and the lower panel is moved
                // up into its place.
                if (this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.D模组分容柜 || this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.动力电芯定制柜 || this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Merry电芯定制柜A || this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.WELNETROMiniCell || this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.HorizontalDischargeCell)
                {
                    this.grpPretest.Visible = false;//不能执行接触防呆（预测）
                    this.panelExBorder1.Location = this.grpPretest.Location;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Folder picker; on cancel the existing path is kept.
        /// </summary>
        private void btnSelPretestStep_Click(object sender, EventArgs e)
        {
            Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog ofd = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
            ofd.IsFolderPicker = true;
            if (ofd.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
            {
                this.txtPretestStepFolder.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// The grid is editable and white only when the box is ticked and the base form allows
        /// editing; otherwise it is read-only and grey.
        /// </summary>
        private void chkPretest_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkPretest.Checked && this._enableEdit)
            {
                this.dataGridViewPretest.ReadOnly = false;
                this.dataGridViewPretest.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
            else
            {
                this.dataGridViewPretest.ReadOnly = true;
                this.dataGridViewPretest.DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
            }
        }

        /// <summary>
        /// 判定自定义表单
        /// </summary>
        private bool dataGridViewPretest_Judg()
        {
            // Returns true when at least one row has a parameter type other than Null and every
            // contact-impedance Vdc row passes its checks. Example: one row of Vdc with min "1",
            // max "5", step "3" gives count 1 and true; a min of "abc" shows the number message
            // and returns false.
            int count = 0;//参数选择变量
            Dictionary<BTSJudgOKNG.PretestJudg.PretestJudgType, int> judgCount = new Dictionary<BTSJudgOKNG.PretestJudg.PretestJudgType, int>();
            foreach (DataGridViewRow row in this.dataGridViewPretest.Rows)
            {
                // Rows whose parameter cell has no value, such as an untouched row, are skipped.
                if (row.Cells[ColPara.Name].Value != null)
                {
                    BTSJudgOKNG.PretestJudg.PretestJudgType type = BTSJudgOKNG.PretestJudg.TextToType(row.Cells[ColPara.Name].Value.ToString());
                    // Only the contact-impedance Vdc type has its limits and step checked; other
                    // types are accepted whatever their cells hold.
                    if (type == BTSJudgOKNG.PretestJudg.PretestJudgType.接触阻抗Vdc)
                    {
                        // A never-edited cell holds null, while a cleared cell can hold an empty
                        // string, so both null and blank text are refused.
                        if (row.Cells[ColMinimum.Name].Value == null || row.Cells[ColMaximum.Name].Value == null || row.Cells[ColSpecifyStep.Name].Value == null)
                        {
                            MessageBox.Show("执行接触防呆（预测）--输入框不可为空!", Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }

                        if (string.IsNullOrWhiteSpace(row.Cells[ColMinimum.Name].Value.ToString())
                          || string.IsNullOrWhiteSpace(row.Cells[ColMaximum.Name].Value.ToString())
                          | string.IsNullOrWhiteSpace(row.Cells[ColSpecifyStep.Name].Value.ToString()))
                        {
                            MessageBox.Show("执行接触防呆（预测）--输入框不可为空!", Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }

                        // Non-numeric text in either limit is refused with a message. Example: min "5",
                        // max "5" is refused below because 5 >= 5.
                        double mix;
                        double max;
                        if (!double.TryParse(row.Cells[ColMinimum.Name].Value.ToString(), out mix)
                          || !double.TryParse(row.Cells[ColMaximum.Name].Value.ToString(), out max))
                        {
                            MessageBox.Show("执行接触防呆（预测）--最小值和最大值必须为数字!", Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        if (mix >= max)
                        {
                            MessageBox.Show("执行接触防呆（预测）--最小值不能 >= 最大值!", Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    } // 接触阻抗Vdc End

                    // Rows whose text maps to the Null type do not count toward the required
                    // condition.
                    if (type != BTSJudgOKNG.PretestJudg.PretestJudgType.Null)
                    {
                        count++;
                        if (!judgCount.ContainsKey(type))
                        {
                            judgCount.Add(type, 0);
                        }
                        else
                        {
                            judgCount[type]++;
                        }
                    }
                }
            }

            // With the pretest enabled, at least one judgement condition is required.
            if (count <= 0)
            {
                MessageBox.Show("执行接触防呆（预测）--未设置任何判定条件!", Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void dataGridViewPretestJudgSave()
        {
            // Builds a fresh dictionary that replaces the stored one completely. Null cells become
            // "", so every array has exactly three entries, which is the length SetConfig needs to
            // show the row again. If two rows had the same type, Add would throw and GetConfig
            // would log it; the drop-down filtering keeps types unique.
            Dictionary<BTSJudgOKNG.PretestJudg.PretestJudgType, string[]> judgDic = new Dictionary<BTSJudgOKNG.PretestJudg.PretestJudgType, string[]>();
            foreach (DataGridViewRow row in this.dataGridViewPretest.Rows)
            {
                if (row.Cells[ColPara.Name].Value != null)
                {
                    // Text that maps to no known type is stored under whatever key TextToType
                    // returns.
                    BTSJudgOKNG.PretestJudg.PretestJudgType type = BTSJudgOKNG.PretestJudg.TextToType(row.Cells[ColPara.Name].Value.ToString());
                    string[] judgArray = new string[3];
                    if (row.Cells[ColMinimum.Name].Value == null)
                    {
                        judgArray[0] = "";
                    }
                    else
                    {
                        judgArray[0] = row.Cells[ColMinimum.Name].Value.ToString();
                    }

                    if (row.Cells[ColMaximum.Name].Value == null)
                    {
                        judgArray[1] = "";
                    }
                    else
                    {
                        judgArray[1] = row.Cells[ColMaximum.Name].Value.ToString();
                    }

                    if (row.Cells[ColSpecifyStep.Name].Value == null)
                    {
                        judgArray[2] = "";
                    }
                    else
                    {
                        judgArray[2] = row.Cells[ColSpecifyStep.Name].Value.ToString();
                    }

                    judgDic.Add(type, judgArray);
                }
            }
            this._sysConfig.PretestJudg = judgDic;
        }

        /// <summary>
        /// 查询框中，参数过滤
        /// </summary>
        private void dataGridViewPretest_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only the parameter column's combo editor is filtered; other cells return early.
                DataGridViewCell dataGridCell = this.dataGridViewPretest.CurrentCell;
                if (!(dataGridCell is DataGridViewComboBoxCell))
                {
                    return;
                }

                if (this.ColPara.Index != dataGridViewPretest.CurrentCell.ColumnIndex)
                {
                    return;
                }

                ComboBox cmb = (ComboBox)e.Control;
                foreach (DataGridViewRow row in this.dataGridViewPretest.Rows)
                {
                    if (row.Cells[ColPara.Name].Value != null)
                    {
                        // The current row's own value is kept so it stays selectable in its
                        // editor.
                        if (row.Index != this.dataGridViewPretest.CurrentCell.RowIndex)
                        {
                            string item = row.Cells[ColPara.Name].Value.ToString();
                            if (!string.IsNullOrWhiteSpace(item))
                            {
                                cmb.Items.Remove(item);
                            }
                        }
                    }
                }

                // Detaching before attaching leaves one subscription, so the handler runs once per
                // change even when the same editing control is shown again.
                cmb.SelectedIndexChanged -= this.JudgComboBox_SelectedIndexChanged;
                cmb.SelectedIndexChanged += this.JudgComboBox_SelectedIndexChanged;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 清空记录
        /// </summary>
        private void JudgComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox judgComboBox = (ComboBox)sender;
            // The position comes from CurrentCell because the sender is the editing control, not
            // the cell.
            int colu = this.dataGridViewPretest.CurrentCell.ColumnIndex;
            int rowi = this.dataGridViewPretest.CurrentCell.RowIndex;
            if (this.ColPara.Index == this.dataGridViewPretest.Columns[colu].Index)
            {
                // The combo text is the newly picked entry, while the cell Value still holds the
                // last committed choice.
                string newValue = judgComboBox.Text; // 新的值
                string oldValue = string.Empty;
                if (this.dataGridViewPretest.CurrentCell.Value != null)
                {
                    oldValue = this.dataGridViewPretest.CurrentCell.Value.ToString();
                }
                // Example: a row showing another type switched to Vdc has its minimum, maximum and
                // step reset to empty strings; picking the same type again changes nothing.
                if (newValue != oldValue)
                {
                    // 接触阻抗Vdc 
                    if (newValue == BTSJudgOKNG.PretestJudg.Text(BTSJudgOKNG.PretestJudg.PretestJudgType.接触阻抗Vdc))
                    {
                        this.dataGridViewPretest.Rows[rowi].Cells[ColMinimum.Index].Value = string.Empty;
                        this.dataGridViewPretest.Rows[rowi].Cells[ColMaximum.Index].Value = string.Empty;
                        this.dataGridViewPretest.Rows[rowi].Cells[ColSpecifyStep.Index].Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Releases designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the grid's EditingControlShowing, the checkbox's
        /// CheckedChanged and the button's Click handlers, and places the grid group above the
        /// folder and delay panel.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoLineConfigPretest));
            this.grpPretest = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewPretest = new DataGridViewNF();
            this.ColPara = new DataGridViewComboBoxColumn();
            this.ColMinimum = new DataGridViewTextBoxColumn();
            this.ColMaximum = new DataGridViewTextBoxColumn();
            this.ColSpecifyStep = new DataGridViewTextBoxColumn();
            this.chkPretest = new CheckBox();
            this.panelExBorder1 = new PanelExBorder();
            this.txtTime = new LimitTextBox();
            this.lblPretestDel = new Label();
            this.btnSelPretestStep = new Button();
            this.txtPretestStepFolder = new LimitTextBox();
            this.lblPretestStepPath = new Label();
            this.label1 = new Label();
            this.grpPretest.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewPretest).BeginInit();
            this.panelExBorder1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPretest
            // 
            this.grpPretest.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.grpPretest.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.grpPretest.Controls.Add(this.dataGridViewPretest);
            this.grpPretest.Controls.Add(this.chkPretest);
            this.grpPretest.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.grpPretest.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpPretest.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.grpPretest.Location = new System.Drawing.Point(11, 12);
            this.grpPretest.Name = "grpPretest";
            this.grpPretest.Size = new System.Drawing.Size(410, 202);
            this.grpPretest.TabIndex = 0;
            this.grpPretest.TabStop = false;
            this.grpPretest.Text = "grpBox";
            // 
            // dataGridViewPretest
            // 
            this.dataGridViewPretest.AllowUserToResizeRows = false;
            this.dataGridViewPretest.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewPretest.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewPretest.bIntervalColor = false;
            this.dataGridViewPretest.bNeedDisableGray = false;
            this.dataGridViewPretest.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewPretest.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            headerCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            headerCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewPretest.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewPretest.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPretest.Columns.AddRange(new DataGridViewColumn[] {
            this.ColPara,
            this.ColMinimum,
            this.ColMaximum,
            this.ColSpecifyStep});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewPretest.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewPretest.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewPretest.EnableHeadersVisualStyles = false;
            this.dataGridViewPretest.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewPretest.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewPretest.Location = new System.Drawing.Point(16, 22);
            this.dataGridViewPretest.Name = "dataGridViewPretest";
            this.dataGridViewPretest.ReDrawHead = false;
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            rowHeaderCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            rowHeaderCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            rowHeaderCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewPretest.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dataGridViewPretest.RowHeadersVisible = false;
            this.dataGridViewPretest.RowTemplate.Height = 23;
            this.dataGridViewPretest.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewPretest.Size = new System.Drawing.Size(375, 157);
            this.dataGridViewPretest.TabIndex = 1;
            this.dataGridViewPretest.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridViewPretest_EditingControlShowing);
            // 
            // ColPara
            // 
            this.ColPara.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ColPara.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColPara.FlatStyle = FlatStyle.Flat;
            this.ColPara.HeaderText = "参数";
            this.ColPara.Name = "ColPara";
            this.ColPara.Resizable = DataGridViewTriState.True;
            this.ColPara.Width = 80;
            // 
            // ColMinimum
            // 
            this.ColMinimum.HeaderText = "最小值（mΩ）";
            this.ColMinimum.Name = "ColMinimum";
            this.ColMinimum.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColMinimum.Width = 105;
            // 
            // ColMaximum
            // 
            this.ColMaximum.HeaderText = "最大值（mΩ）";
            this.ColMaximum.Name = "ColMaximum";
            this.ColMaximum.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColMaximum.Width = 105;
            // 
            // ColSpecifyStep
            // 
            this.ColSpecifyStep.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColSpecifyStep.HeaderText = "指定工步";
            this.ColSpecifyStep.Name = "ColSpecifyStep";
            this.ColSpecifyStep.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // chkPretest
            // 
            this.chkPretest.AutoSize = true;
            this.chkPretest.Location = new System.Drawing.Point(6, 0);
            this.chkPretest.Name = "chkPretest";
            this.chkPretest.Size = new System.Drawing.Size(99, 21);
            this.chkPretest.TabIndex = 0;
            this.chkPretest.Text = "执行接触防呆";
            this.chkPretest.UseVisualStyleBackColor = true;
            this.chkPretest.CheckedChanged += new EventHandler(this.chkPretest_CheckedChanged);
            // 
            // panelExBorder1
            // 
            this.panelExBorder1.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.panelExBorder1.Controls.Add(this.label1);
            this.panelExBorder1.Controls.Add(this.txtTime);
            this.panelExBorder1.Controls.Add(this.lblPretestDel);
            this.panelExBorder1.Controls.Add(this.btnSelPretestStep);
            this.panelExBorder1.Controls.Add(this.txtPretestStepFolder);
            this.panelExBorder1.Controls.Add(this.lblPretestStepPath);
            this.panelExBorder1.Location = new System.Drawing.Point(11, 233);
            this.panelExBorder1.Name = "panelExBorder1";
            this.panelExBorder1.Size = new System.Drawing.Size(410, 88);
            this.panelExBorder1.TabIndex = 1;
            // 
            // txtTime
            // 
            this.txtTime.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTime.BorderStyle = BorderStyle.FixedSingle;
            this.txtTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTime.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTime.Location = new System.Drawing.Point(162, 48);
            this.txtTime.MaxLength = 10;
            this.txtTime.Min = 1D;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(77, 23);
            this.txtTime.TabIndex = 96;
            this.txtTime.TextEncode = (System.Text.Encoding)resources.GetObject("txtTime.TextEncode");
            this.txtTime.TextInputType = LimitTextBox.InputType.Integer;
            // 
            // lblPretestDel
            // 
            this.lblPretestDel.AutoSize = true;
            this.lblPretestDel.Location = new System.Drawing.Point(14, 53);
            this.lblPretestDel.Name = "lblPretestDel";
            this.lblPretestDel.Size = new System.Drawing.Size(137, 12);
            this.lblPretestDel.TabIndex = 3;
            this.lblPretestDel.Text = "重新获取预测信号延时：";
            // 
            // btnSelPretestStep
            // 
            this.btnSelPretestStep.AccessibleRole = AccessibleRole.PushButton;
            this.btnSelPretestStep.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelPretestStep.Location = new System.Drawing.Point(356, 14);
            this.btnSelPretestStep.Name = "btnSelPretestStep";
            this.btnSelPretestStep.Size = new System.Drawing.Size(35, 23);
            this.btnSelPretestStep.TabIndex = 2;
            this.btnSelPretestStep.Text = "...";
            this.btnSelPretestStep.UseVisualStyleBackColor = true;
            this.btnSelPretestStep.Click += new EventHandler(this.btnSelPretestStep_Click);
            // 
            // txtPretestStepFolder
            // 
            this.txtPretestStepFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPretestStepFolder.BackColor = System.Drawing.SystemColors.Control;
            this.txtPretestStepFolder.BorderStyle = BorderStyle.FixedSingle;
            this.txtPretestStepFolder.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPretestStepFolder.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPretestStepFolder.Location = new System.Drawing.Point(108, 15);
            this.txtPretestStepFolder.MaxLength = 200;
            this.txtPretestStepFolder.Name = "txtPretestStepFolder";
            this.txtPretestStepFolder.ReadOnly = true;
            this.txtPretestStepFolder.Size = new System.Drawing.Size(248, 23);
            this.txtPretestStepFolder.TabIndex = 1;
            this.txtPretestStepFolder.TextEncode = (System.Text.Encoding)resources.GetObject("txtPretestStepFolder.TextEncode");
            // 
            // lblPretestStepPath
            // 
            this.lblPretestStepPath.AutoSize = true;
            this.lblPretestStepPath.Location = new System.Drawing.Point(13, 18);
            this.lblPretestStepPath.Name = "lblPretestStepPath";
            this.lblPretestStepPath.Size = new System.Drawing.Size(89, 12);
            this.lblPretestStepPath.TabIndex = 0;
            this.lblPretestStepPath.Text = "预测工步路径：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(256, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 97;
            this.label1.Text = "ms";
            // 
            // AutoLineConfigPretest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 450);
            this.Controls.Add(this.panelExBorder1);
            this.Controls.Add(this.grpPretest);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "AutoLineConfigPretest";
            this.Text = "AutoLineConfigPretest";
            this.grpPretest.ResumeLayout(false);
            this.grpPretest.PerformLayout();
            ((ISupportInitialize)this.dataGridViewPretest).EndInit();
            this.panelExBorder1.ResumeLayout(false);
            this.panelExBorder1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
