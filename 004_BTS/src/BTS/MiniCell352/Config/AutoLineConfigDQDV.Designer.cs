namespace BTS.MiniCell352.Config
{
    using CommonCtrl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class AutoLineConfigDQDV : AutoLineConfigForm
    {
        private IContainer components = null;
        private CheckBox checkBoxDQDV;
        private DataGridViewTextBoxColumn colCustomType;
        private DataGridViewTextBoxColumn colCustomValue;
        private DataGridViewNF dataGridViewDQDV;
        private GroupBoxExBorder groupPanelDQDV;

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            this.groupPanelDQDV = new GroupBoxExBorder();
            this.dataGridViewDQDV = new DataGridViewNF();
            this.checkBoxDQDV = new CheckBox();
            this.colCustomType = new DataGridViewTextBoxColumn();
            this.colCustomValue = new DataGridViewTextBoxColumn();
            this.groupPanelDQDV.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewDQDV).BeginInit();
            base.SuspendLayout();
            this.groupPanelDQDV.BorderColor = Color.FromArgb(113, 147, 180);
            this.groupPanelDQDV.BorderFontColor = Color.FromArgb(25, 0x41, 0x70);
            this.groupPanelDQDV.Controls.Add(this.dataGridViewDQDV);
            this.groupPanelDQDV.Controls.Add(this.checkBoxDQDV);
            this.groupPanelDQDV.DefaultBackgroundColor = Color.FromArgb(0xe3, 0xef, 0xff);
            this.groupPanelDQDV.Location = new Point(10, 12);
            this.groupPanelDQDV.Name = "groupPanelDQDV";
            this.groupPanelDQDV.Size = new Size(402, 270);
            this.groupPanelDQDV.TabIndex = 0x48;
            this.groupPanelDQDV.TabStop = false;
            this.dataGridViewDQDV.AllowUserToAddRows = false;
            this.dataGridViewDQDV.AllowUserToDeleteRows = false;
            this.dataGridViewDQDV.AllowUserToResizeRows = false;
            this.dataGridViewDQDV.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewDQDV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDQDV.Columns.AddRange(new DataGridViewColumn[] { this.colCustomType, this.colCustomValue });
            this.dataGridViewDQDV.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewDQDV.Location = new Point(8, 0x19);
            this.dataGridViewDQDV.Name = "dataGridViewDQDV";
            this.dataGridViewDQDV.RowHeadersVisible = false;
            this.dataGridViewDQDV.RowTemplate.Height = 0x17;
            this.dataGridViewDQDV.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDQDV.Size = new Size(0x17d, 0xe9);
            this.dataGridViewDQDV.TabIndex = 20;
            this.dataGridViewDQDV.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridViewDQDV_CellValidating);
            this.dataGridViewDQDV.SelectionChanged += new EventHandler(this.dataGridViewDQDV_SelectionChanged);
            this.checkBoxDQDV.AutoSize = true;
            this.checkBoxDQDV.ForeColor = Color.Black;
            this.checkBoxDQDV.Location = new Point(6, 0);
            this.checkBoxDQDV.Name = "checkBoxDQDV";
            this.checkBoxDQDV.Size = new Size(0x30, 0x10);
            this.checkBoxDQDV.TabIndex = 0;
            this.checkBoxDQDV.Text = "dQdV";
            this.checkBoxDQDV.UseVisualStyleBackColor = true;
            this.checkBoxDQDV.CheckedChanged += new EventHandler(this.chkPerformAutoJudg_CheckedChanged);
            this.colCustomType.HeaderText = "类型";
            this.colCustomType.Name = "colCustomType";
            this.colCustomType.ReadOnly = true;
            this.colCustomType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCustomType.Width = 200;
            this.colCustomValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colCustomValue.HeaderText = "值";
            this.colCustomValue.Name = "colCustomValue";
            this.colCustomValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1a1, 560);
            base.Controls.Add(this.groupPanelDQDV);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "AutoLineConfigDQDV";
            this.Text = "AutoLineConfigDQDV";
            this.groupPanelDQDV.ResumeLayout(false);
            this.groupPanelDQDV.PerformLayout();
            ((ISupportInitialize)this.dataGridViewDQDV).EndInit();
            base.ResumeLayout(false);
        }
    }
}
