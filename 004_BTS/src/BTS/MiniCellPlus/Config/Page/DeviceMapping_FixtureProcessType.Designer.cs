using CommonCtrl;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    partial class DeviceMapping_FixtureProcessType : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private DataGridViewNF dataGridViewFixtureProcessType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFix;
        private System.Windows.Forms.DataGridViewComboBoxColumn colProcessType;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dataGridViewFixtureProcessType = new CommonCtrl.DataGridViewNF();
            this.colFix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProcessType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixtureProcessType)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.Location = new System.Drawing.Point(243, 327);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 27);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.Location = new System.Drawing.Point(126, 327);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(67, 27);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dataGridViewFixtureProcessType
            // 
            this.dataGridViewFixtureProcessType.AllowUserToAddRows = false;
            this.dataGridViewFixtureProcessType.AllowUserToDeleteRows = false;
            this.dataGridViewFixtureProcessType.AllowUserToResizeRows = false;
            this.dataGridViewFixtureProcessType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridViewFixtureProcessType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFixtureProcessType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFix,
            this.colProcessType});
            this.dataGridViewFixtureProcessType.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewFixtureProcessType.Name = "dataGridViewFixtureProcessType";
            this.dataGridViewFixtureProcessType.RowHeadersVisible = false;
            this.dataGridViewFixtureProcessType.RowTemplate.Height = 23;
            this.dataGridViewFixtureProcessType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFixtureProcessType.Size = new System.Drawing.Size(447, 299);
            this.dataGridViewFixtureProcessType.TabIndex = 4;
            // 
            // colFix
            // 
            this.colFix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colFix.DefaultCellStyle = dataGridViewCellStyle1;
            this.colFix.HeaderText = "夹具号";
            this.colFix.Name = "colFix";
            this.colFix.ReadOnly = true;
            this.colFix.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colProcessType
            // 
            this.colProcessType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colProcessType.DefaultCellStyle = dataGridViewCellStyle2;
            this.colProcessType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colProcessType.HeaderText = "工艺类型";
            this.colProcessType.Name = "colProcessType";
            this.colProcessType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // DeviceMapping_FixtureProcessType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 366);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridViewFixtureProcessType);
            this.Name = "DeviceMapping_FixtureProcessType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "工艺类型配置";
            this.Shown += new System.EventHandler(this.DeviceMapping_FixtureProcessType_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixtureProcessType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
