/*
 * Edits two comma-separated name lists stored under the keys LgTestModel and LgTestProcess, one
 * grid per list with one name per row. Load splits each string returned by BTSAuto.Read into rows.
 * Save joins the non-blank rows back with commas, writes each list under its key and closes with
 * DialogResult.OK. Blank rows are dropped, so saving an empty grid writes an empty string.
 */
using Common;
using CommonCtrl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public class LgJudgmentRuleWnd : Form
    {
        private SysConfigParam _sysConfig = new SysConfigParam();
        public SysConfigParam sysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
        public LgJudgmentRuleWnd()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLangeuage();
        }

        void RefreshLangeuage()
        {
            Text = Common.Resource.Resource.ModelNameManagement;
            btnSave.Text = Common.Resource.Resource.save;
            colModel.HeaderText = Common.Resource.Resource.ModelName;
            colNoCYSymbolInTestNaming.HeaderText = Common.Resource.Resource.NoCYSymbolInTestNaming;
        }

        private void LgJudgmentRuleWnd_Load(object sender, EventArgs e)
        {
            dataGridViewLG4.Rows.Clear();
            // Split without options keeps empty pieces, so doubled commas in the stored text
            // become blank rows, which Save later drops.
            foreach (var item in BTSAuto.Read("LgTestModel", "X1132,X1442,X1443,X620,X621,X771,X772,X1388H,X1388V,X997,X593LRGL,X593LRGR,X593SML,X593MEDL,X593MEDR,K43,X1478,X1187,X1666,X1807", 1024).Split(','))
            {
                dataGridViewLG4.Rows.Add(item);
            }
            dataGridViewLg7.Rows.Clear();
            foreach (var item in BTSAuto.Read("LgTestProcess", "DCIR,CYDCIR,GWQ,GWH,FCQ,FCH", 1024).Split(','))
            {
                dataGridViewLg7.Rows.Add(item);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> list = new List<string>();
                // The bound stops one short of Rows.Count because the last row is the grid's
                // new-row placeholder when users may add rows; EditedFormattedValue also picks up
                // a cell that is still being edited.
                for (int i = 0; i < dataGridViewLG4.Rows.Count - 1; i++)
                {
                    var ddd = dataGridViewLG4.Rows[i].Cells[0].EditedFormattedValue.ToString();
                    if (string.IsNullOrWhiteSpace(ddd))
                    {
                        continue;
                    }
                    list.Add(ddd);
                }
                // The first list is written before the second is read, so an exception in the
                // second loop leaves the first list saved.
                BTSAuto.Write("LgTestModel", string.Join(",", list.ToArray()));

                list.Clear();
                for (int i = 0; i < dataGridViewLg7.Rows.Count - 1; i++)
                {
                    var ddd = dataGridViewLg7.Rows[i].Cells[0].EditedFormattedValue.ToString();
                    if (string.IsNullOrWhiteSpace(ddd))
                    {
                        continue;
                    }
                    list.Add(ddd);
                }
                BTSAuto.Write("LgTestProcess", string.Join(",", list.ToArray()));
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Errors only show their message; the window stays open and DialogResult is not
                // set.
                MessageBox.Show(ex.Message);
            }
        }

        private IContainer components = null;
        private DataGridViewNF dataGridViewLG4;
        private DataGridViewTextBoxColumn colModel;
        private DataGridViewNF dataGridViewLg7;
        private Button btnSave;
        private DataGridViewTextBoxColumn colNoCYSymbolInTestNaming;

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
            this.dataGridViewLG4 = new DataGridViewNF();
            this.colModel = new DataGridViewTextBoxColumn();
            this.dataGridViewLg7 = new DataGridViewNF();
            this.colNoCYSymbolInTestNaming = new DataGridViewTextBoxColumn();
            this.btnSave = new Button();
            ((ISupportInitialize)(this.dataGridViewLG4)).BeginInit();
            ((ISupportInitialize)(this.dataGridViewLg7)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewLG4
            // 
            this.dataGridViewLG4.AllowUserToResizeColumns = false;
            this.dataGridViewLG4.AllowUserToResizeRows = false;
            this.dataGridViewLG4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dataGridViewLG4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLG4.Columns.AddRange(new DataGridViewColumn[] { this.colModel });
            this.dataGridViewLG4.Location = new Point(12, 12);
            this.dataGridViewLG4.Name = "dataGridViewLG4";
            this.dataGridViewLG4.ReDrawHead = false;
            this.dataGridViewLG4.RowHeadersVisible = false;
            this.dataGridViewLG4.RowTemplate.Height = 23;
            this.dataGridViewLG4.Size = new Size(122, 287);
            this.dataGridViewLG4.TabIndex = 0;
            // 
            // colModel
            // 
            this.colModel.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colModel.HeaderText = "型号名称(4)";
            this.colModel.Name = "colModel";
            this.colModel.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewLg7
            // 
            this.dataGridViewLg7.AllowUserToResizeColumns = false;
            this.dataGridViewLg7.AllowUserToResizeRows = false;
            this.dataGridViewLg7.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dataGridViewLg7.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLg7.Columns.AddRange(new DataGridViewColumn[] { this.colNoCYSymbolInTestNaming });
            this.dataGridViewLg7.Location = new Point(140, 12);
            this.dataGridViewLg7.Name = "dataGridViewLg7";
            this.dataGridViewLg7.ReDrawHead = false;
            this.dataGridViewLg7.RowHeadersVisible = false;
            this.dataGridViewLg7.RowTemplate.Height = 23;
            this.dataGridViewLg7.Size = new Size(137, 287);
            this.dataGridViewLg7.TabIndex = 1;
            // 
            // colNoCYSymbolInTestNaming
            // 
            this.colNoCYSymbolInTestNaming.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colNoCYSymbolInTestNaming.HeaderText = "测试命名无CY符号(7)";
            this.colNoCYSymbolInTestNaming.Name = "colNoCYSymbolInTestNaming";
            this.colNoCYSymbolInTestNaming.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(202, 305);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // LgJudgmentRuleWnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(295, 335);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dataGridViewLg7);
            this.Controls.Add(this.dataGridViewLG4);
            this.Name = "LgJudgmentRuleWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "型号名称管理";
            this.Load += new EventHandler(this.LgJudgmentRuleWnd_Load);
            ((ISupportInitialize)(this.dataGridViewLG4)).EndInit();
            ((ISupportInitialize)(this.dataGridViewLg7)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
