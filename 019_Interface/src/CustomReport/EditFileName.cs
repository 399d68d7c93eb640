/*
 * Runs a dialog for building a file-name or directory template from free text mixed with #name#
 * placeholders. The Shown handler picks the placeholder variables from the constructor flags and
 * lists each one in the grid with a sample value. It also loads the incoming editValue into the
 * rich text box, so callers set editValue before showing the form. Preview and Save both go
 * through CheckString, which fills in the placeholders with the grid's sample values and checks
 * the result. Save then stores the raw template, placeholders included, back in editValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using CommonCtrl;

namespace Interface.CustomReport
{
    public class EditFileName : System.Windows.Forms.Form
    {
        /// <summary>
        /// True selects the file-name title and file-name character check; false selects the
        /// directory title, path check and root check.
        /// </summary>
        private bool _bfileNameType;
        /// <summary>
        /// When true, two production variables are offered as well.
        /// </summary>
        private bool _boneZwjManyFix;
        /// <summary>
        /// Only has an effect when _bExport is also true; it then adds the board and channel
        /// variables.
        /// </summary>
        private bool _bsingleChannel;
        private string _editValue;
        /// <summary>
        /// Filled only in the Shown handler. Its order sets both the grid row order and the order
        /// in which placeholders are replaced.
        /// </summary>
        private List<Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableName> _listExportEditVariableName = new List<Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableName>();
        private bool _bExport;

        private System.ComponentModel.IContainer components;
        private CommonCtrl.DataGridViewNF dataGridViewVariableArea;
        private CommonCtrl.LimitTextBox txtPreview;
        private System.Windows.Forms.RichTextBox txtEdit;
        private System.Windows.Forms.GroupBox grpPreview;
        private System.Windows.Forms.Button btnGeneratePreview;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVariableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTestPreviewValue;

        /// <summary>
        /// Holds the template going in and, after a successful Save, the edited template coming
        /// out.
        /// </summary>
        public string editValue
        {
            get { return _editValue; }
            set { _editValue = value; }
        }

        /// <summary>
        /// Only stores the flags; the variable list stays empty until the form is shown.
        /// </summary>
        public EditFileName(bool bfileNameType, bool boneZwjManyFix, bool bsingleChannel, bool bExport)
        {
            InitializeComponent();

            this.Icon = Common.ProgramImage.Icon;
            _bfileNameType = bfileNameType;
            _boneZwjManyFix = boneZwjManyFix;
            _bsingleChannel = bsingleChannel;
            _bExport = bExport;
        }

        private void EditFileName_Shown(object sender, EventArgs e)
        {
            if (_bfileNameType)
            {
                this.Text = "编辑文件名";
            }
            else
            {
                this.Text = "编辑目录";
            }

            // Platform and ProductionBnType are offered in every mode.
            _listExportEditVariableName.Add(Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableName.Platform);

            _listExportEditVariableName.Add(Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableName.ProductionBnType);
            if (_boneZwjManyFix)
            {
                _listExportEditVariableName.Add(Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableName.ProductionLh);
                _listExportEditVariableName.Add(Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableName.Productionlbw);
            }

            if (_bExport)
            {
                _listExportEditVariableName.Add(Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableName.reportTemplateSelect);
                _listExportEditVariableName.Add(Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableName.packageTemplateSelect);
                if (_bsingleChannel)
                {
                    _listExportEditVariableName.Add(Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableName.testBoardName);
                    _listExportEditVariableName.Add(Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableName.testBoardNo);
                    _listExportEditVariableName.Add(Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableName.testChannelName);
                    _listExportEditVariableName.Add(Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableName.testChannelNo);
                }                
            }

            // Rows must exist before the preview line below, because txtEditReplace reads its
            // sample values from the grid.
            foreach (var VariableName in _listExportEditVariableName)
            {
                dataGridViewVariableArea.Rows.Add(Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableNameText(VariableName), Common.AutoLinePlusConfig.ExportData.CustomReportEnum.TestPreviewValue(VariableName));
            }

            txtEdit.Text = _editValue;

            txtPreview.Text = txtEditReplace(_editValue);
        }

        /// <summary>
        /// Acts on the current cell, not the clicked point. Only a variable-name cell appends text,
        /// so a grid row shown as Name appends #Name# to the end of the template.
        /// </summary>
        private void dataGridViewVariableArea_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridViewCell curCell = this.dataGridViewVariableArea.CurrentCell;
            if (curCell == null)
            {
                return;
            }
            if (curCell.ColumnIndex == this.colVariableName.Index)
            {
                this.txtEdit.AppendText(string.Format("#{0}#", curCell.EditedFormattedValue.ToString()));
            }
        }

        private void txtEdit_TextChanged(object sender, EventArgs e)
        {
            txtEditTextChanged();
        }

        /// <summary>
        /// Paints the whole text black and highlights each known placeholder. It then puts the
        /// caret back where it was with no selection, so typing continues in black.
        /// </summary>
        private void txtEditTextChanged()
        {
            int selstart = txtEdit.SelectionStart;

            txtEdit.SelectionStart = 0;
            txtEdit.SelectionLength = this.txtEdit.Text.Length;
            txtEdit.SelectionColor = Color.Black;

            foreach (var VariableName in _listExportEditVariableName)
            {
                ChangeKeyColor(string.Format("#{0}#", Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableNameText(VariableName)), Color.LimeGreen);
            }

            txtEdit.SelectionStart = selstart;
            txtEdit.SelectionLength = 0;
            txtEdit.SelectionColor = Color.Black;
        }

        /// <summary>
        /// The key is used as a regex pattern. The highlight length is key.Length, which equals the
        /// matched length as long as the key contains no regex metacharacters.
        /// </summary>
        public void ChangeKeyColor(string key, Color color)
        {
            Regex rx = new Regex(key);

            MatchCollection mc = rx.Matches(this.txtEdit.Text);

            foreach (Match item in mc)
            {
                this.txtEdit.SelectionStart = item.Index;
                this.txtEdit.SelectionLength = key.Length;
                this.txtEdit.SelectionColor = color;
            }
        }

        /// <summary>
        /// The preview changes only when validation passes; otherwise CheckString has already shown
        /// the reason.
        /// </summary>
        private void btnGeneratePreview_Click(object sender, EventArgs e)
        {
            string strReplace = "";
            if (!CheckString(out strReplace))
            {
                return;
            }

            this.txtPreview.Clear();
            this.txtPreview.AppendText(strReplace);
        }

        /// <summary>
        /// The substituted text is used only for validation; the raw template in txtEdit is what
        /// gets saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string strReplace = "";
            if (!CheckString(out strReplace))
            {
                return;
            }
            _editValue = txtEdit.Text;

            Close();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Leaves _editValue unchanged, so the caller keeps the value it passed in.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Maps each grid name to the value currently shown in its sample cell, including unsaved
        /// edits, so changing a sample changes the preview. Each listed #name# is then replaced,
        /// and a name missing from the grid becomes an empty string. For example, "#A#_log" with
        /// row A set to "01" gives "01_log". Text between # signs that is not in the list is left
        /// as typed.
        /// </summary>
        private string txtEditReplace(string str)
        {
            Dictionary<string, string> dicdataGridViewVariableArea = new Dictionary<string, string>();
            foreach (DataGridViewRow row in dataGridViewVariableArea.Rows)
            {
                string VariableName = row.Cells[colVariableName.Index].EditedFormattedValue.ToString();
                string TestPreviewValue = row.Cells[colTestPreviewValue.Index].EditedFormattedValue.ToString();
                dicdataGridViewVariableArea[VariableName] = TestPreviewValue;
            }

            Func<string, string> func = VariableName =>
            {
                if (!dicdataGridViewVariableArea.ContainsKey(VariableName))
                {
                    return "";
                }

                return dicdataGridViewVariableArea[VariableName];
            };

            string strReplace = str;
            foreach (var VariableName in _listExportEditVariableName)
            {
                string VariableText = Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ExportEditVariableNameText(VariableName);
                strReplace = Regex.Replace(strReplace, string.Format("#{0}#", VariableText), func(VariableText));
            }

            return strReplace;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: an empty or whitespace-only result,
        /// then invalid characters for the mode, then, for directories, the root rule.
        /// </summary>
        public bool CheckString(out string strReplace)
        {
            strReplace = txtEditReplace(txtEdit.Text);
            if (string.IsNullOrWhiteSpace(strReplace))
            {
                MessageBox.Show("编辑的值不能为空");
                return false;
            }
            if (_bfileNameType)
            {
                //文件名验证
                if (strReplace.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    MessageBox.Show(@"编辑的值含有非法字符 \ / : * ? "" < > | 等，请重新输入");
                    return false;
                }
            }
            else
            {
                //目录验证
                if (strReplace.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                {
                    MessageBox.Show(@"编辑的值含有非法字符 "" < > | 等，请重新输入");
                    return false;
                }
                // Accepts text that starts with a drive letter, colon and backslash, or with a
                // bare backslash. "D:\Out" and "\\host\share" pass; "Out\logs" and "D:Out" fail.
                Regex rx = new Regex(@"(^([a-zA-Z]:|)\\)");
                if (!rx.Match(strReplace).Success)
                {
                    MessageBox.Show("编辑的值不是目录");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Frees the designer component container when one was created, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. The name column is read-only and the sample column edits
        /// on entry, which is why the code reads cells through EditedFormattedValue.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewVariableArea = new CommonCtrl.DataGridViewNF();
            this.txtPreview = new CommonCtrl.LimitTextBox();
            this.txtEdit = new System.Windows.Forms.RichTextBox();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.btnGeneratePreview = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpEdit = new System.Windows.Forms.GroupBox();
            this.colVariableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTestPreviewValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariableArea)).BeginInit();
            this.grpPreview.SuspendLayout();
            this.grpEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewVariableArea
            // 
            this.dataGridViewVariableArea.AllowUserToAddRows = false;
            this.dataGridViewVariableArea.AllowUserToDeleteRows = false;
            this.dataGridViewVariableArea.AllowUserToResizeRows = false;
            this.dataGridViewVariableArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewVariableArea.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewVariableArea.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVariableName,
            this.colTestPreviewValue});
            this.dataGridViewVariableArea.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewVariableArea.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewVariableArea.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewVariableArea.Name = "dataGridViewVariableArea";
            this.dataGridViewVariableArea.ReDrawHead = false;
            this.dataGridViewVariableArea.RowHeadersVisible = false;
            this.dataGridViewVariableArea.RowTemplate.Height = 23;
            this.dataGridViewVariableArea.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVariableArea.Size = new System.Drawing.Size(331, 217);
            this.dataGridViewVariableArea.TabIndex = 1;
            this.dataGridViewVariableArea.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewVariableArea_MouseDoubleClick);
            // 
            // txtPreview
            // 
            this.txtPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPreview.Location = new System.Drawing.Point(6, 20);
            this.txtPreview.Multiline = true;
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.ReadOnly = true;
            this.txtPreview.Size = new System.Drawing.Size(661, 83);
            this.txtPreview.TabIndex = 3;
            // 
            // txtEdit
            // 
            this.txtEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEdit.Location = new System.Drawing.Point(6, 20);
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new System.Drawing.Size(307, 190);
            this.txtEdit.TabIndex = 4;
            this.txtEdit.Text = "";
            this.txtEdit.TextChanged += new System.EventHandler(this.txtEdit_TextChanged);
            // 
            // grpPreview
            // 
            this.grpPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPreview.Controls.Add(this.txtPreview);
            this.grpPreview.Location = new System.Drawing.Point(12, 264);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(673, 109);
            this.grpPreview.TabIndex = 5;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "预览";
            // 
            // btnGeneratePreview
            // 
            this.btnGeneratePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGeneratePreview.Location = new System.Drawing.Point(604, 235);
            this.btnGeneratePreview.Name = "btnGeneratePreview";
            this.btnGeneratePreview.Size = new System.Drawing.Size(75, 23);
            this.btnGeneratePreview.TabIndex = 6;
            this.btnGeneratePreview.Text = "生成预览";
            this.btnGeneratePreview.UseVisualStyleBackColor = true;
            this.btnGeneratePreview.Click += new System.EventHandler(this.btnGeneratePreview_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(194, 379);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(409, 379);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpEdit
            // 
            this.grpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEdit.Controls.Add(this.txtEdit);
            this.grpEdit.Location = new System.Drawing.Point(360, 13);
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new System.Drawing.Size(319, 216);
            this.grpEdit.TabIndex = 9;
            this.grpEdit.TabStop = false;
            this.grpEdit.Text = "编辑";
            // 
            // colVariableName
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colVariableName.DefaultCellStyle = dataGridViewCellStyle1;
            this.colVariableName.HeaderText = "变量名";
            this.colVariableName.Name = "colVariableName";
            this.colVariableName.ReadOnly = true;
            this.colVariableName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colVariableName.Width = 120;
            // 
            // colTestPreviewValue
            // 
            this.colTestPreviewValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTestPreviewValue.HeaderText = "测试预览值";
            this.colTestPreviewValue.Name = "colTestPreviewValue";
            this.colTestPreviewValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EditFileName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(697, 412);
            this.Controls.Add(this.grpEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnGeneratePreview);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.dataGridViewVariableArea);
            this.Name = "EditFileName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.Shown += new System.EventHandler(this.EditFileName_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariableArea)).EndInit();
            this.grpPreview.ResumeLayout(false);
            this.grpPreview.PerformLayout();
            this.grpEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
