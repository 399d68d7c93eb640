/*
 * Shows the Excel export settings on a settings page and writes them back. SetConfigToDisplay
 * copies the held SystemDA values and the passed SystemSet flag into the controls, and
 * GetConfigFromDisplay copies them out again. SysDa must be assigned before SetConfigToDisplay,
 * because the load reads the held object and not a parameter. Clicks and value changes on every
 * control, and on the form itself, go through one handler to the OnClicked event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Common;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// The second download settings page of the system settings (between the file-name page and
    /// the viewer page): how downloaded data is exported to Excel. It edits the data-analysis
    /// settings the host hands it in SysDa (the rows a workbook takes before the next one is
    /// begun, the Excel exports run at once) and the system setting that exports the auxiliary
    /// channels with the main ones. The host loads it with SetConfigToDisplay and saves it with
    /// GetConfigFromDisplay, then takes SysDa back.
    /// </summary>
    public class ConfigDownload2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Raised for clicks and changes on the page, so the host knows it was edited.
        /// </summary>
        public event EventHandler OnClicked;

        /// <summary>
        /// Starts as a fresh object so the page works even if the host never assigns SysDa, and the
        /// setter turns null into a fresh object, so _sysDa is never null.
        /// </summary>
        private SystemDA _sysDa = new SystemDA();

        private DevComponents.DotNetBar.LabelX lblExcelSet;
        private DevComponents.DotNetBar.LabelX lblExcelMaxRow;
        private System.Windows.Forms.NumericUpDown numExcelMaxRow;
        private DevComponents.DotNetBar.LabelX lblExcelThreadCount;
        private System.Windows.Forms.NumericUpDown numExcelThreadCount;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxExportAux;
        private System.ComponentModel.IContainer components = null;

        public ConfigDownload2()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// The data-analysis settings the page edits.
        /// </summary>
        public SystemDA SysDa
        {
            get { return _sysDa; }
            set { _sysDa = value ?? new SystemDA(); }
        }

        private void RefreshLanguage()
        {
            this.lblExcelSet.Text = Common.Resource.Resource.ExcelSet;
            // This label is a fixed English string, while the other texts come from the resource
            // class.
            this.lblExcelMaxRow.Text = "Excel max row:";
            this.lblExcelThreadCount.Text = Common.Resource.Resource.ExportingTheNumberOfThreads;
            this.checkBoxExportAux.Text = Common.Resource.Resource.auxChl;
        }

        /// <summary>
        /// 将系统配置显示给页面
        /// </summary>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            // Clamped because assigning a NumericUpDown a value outside Minimum..Maximum throws: a
            // stored 2000000 rows shows as 1048575, and a stored 0 shows as 1.
            this.numExcelMaxRow.Value = Math.Max(this.numExcelMaxRow.Minimum, Math.Min(this.numExcelMaxRow.Maximum, _sysDa.ExcelMaxRow));
            this.numExcelThreadCount.Value = Math.Max(this.numExcelThreadCount.Minimum, Math.Min(this.numExcelThreadCount.Maximum, _sysDa.ExcelThreadCount));
            this.checkBoxExportAux.Checked = sysSet.IsExportAux;
        }

        /// <summary>
        /// 获取界面值
        /// </summary>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            // The casts lose nothing because both controls keep the default of no decimal places.
            // A value clamped on load is saved back as the clamped value.
            _sysDa.ExcelMaxRow = (int)this.numExcelMaxRow.Value;
            _sysDa.ExcelThreadCount = (int)this.numExcelThreadCount.Value;
            sysSet.IsExportAux = this.checkBoxExportAux.Checked;
        }

        private void ConfigDownload_Click(object sender, EventArgs e)
        {
            // Forwards the original sender, so a handler can tell which control fired. Nothing is
            // raised when no one has subscribed.
            if (this.OnClicked != null) this.OnClicked(sender, e);
        }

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
            lblExcelSet = new DevComponents.DotNetBar.LabelX();
            lblExcelMaxRow = new DevComponents.DotNetBar.LabelX();
            numExcelMaxRow = new System.Windows.Forms.NumericUpDown();
            lblExcelThreadCount = new DevComponents.DotNetBar.LabelX();
            numExcelThreadCount = new System.Windows.Forms.NumericUpDown();
            checkBoxExportAux = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(numExcelMaxRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numExcelThreadCount)).BeginInit();
            SuspendLayout();
            // 
            // lblExcelSet
            // 
            lblExcelSet.AutoSize = true;
            lblExcelSet.Location = new System.Drawing.Point(30, 8);
            lblExcelSet.Name = "lblExcelSet";
            lblExcelSet.Size = new System.Drawing.Size(62, 18);
            lblExcelSet.Text = "Excel设置";
            lblExcelSet.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // lblExcelMaxRow
            // 
            lblExcelMaxRow.AutoSize = true;
            lblExcelMaxRow.Location = new System.Drawing.Point(49, 36);
            lblExcelMaxRow.Name = "lblExcelMaxRow";
            lblExcelMaxRow.Size = new System.Drawing.Size(130, 18);
            lblExcelMaxRow.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // numExcelMaxRow
            // 
            numExcelMaxRow.Location = new System.Drawing.Point(232, 34);
            numExcelMaxRow.Maximum = new decimal(new int[] { 1048575, 0, 0, 0 });
            numExcelMaxRow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numExcelMaxRow.Name = "numExcelMaxRow";
            numExcelMaxRow.Size = new System.Drawing.Size(120, 21);
            numExcelMaxRow.Value = new decimal(new int[] { 1000000, 0, 0, 0 });
            numExcelMaxRow.ValueChanged += new System.EventHandler(ConfigDownload_Click);
            // 
            // lblExcelThreadCount
            // 
            lblExcelThreadCount.AutoSize = true;
            lblExcelThreadCount.Location = new System.Drawing.Point(49, 64);
            lblExcelThreadCount.Name = "lblExcelThreadCount";
            lblExcelThreadCount.Size = new System.Drawing.Size(130, 18);
            lblExcelThreadCount.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // numExcelThreadCount
            // 
            numExcelThreadCount.Location = new System.Drawing.Point(232, 62);
            numExcelThreadCount.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            numExcelThreadCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numExcelThreadCount.Name = "numExcelThreadCount";
            numExcelThreadCount.Size = new System.Drawing.Size(120, 21);
            numExcelThreadCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numExcelThreadCount.ValueChanged += new System.EventHandler(ConfigDownload_Click);
            // 
            // checkBoxExportAux
            // 
            checkBoxExportAux.AutoSize = true;
            checkBoxExportAux.Location = new System.Drawing.Point(30, 94);
            checkBoxExportAux.Name = "checkBoxExportAux";
            checkBoxExportAux.Size = new System.Drawing.Size(130, 18);
            checkBoxExportAux.Click += new System.EventHandler(ConfigDownload_Click);
            // 
            // ConfigDownload2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(560, 124);
            Controls.Add(lblExcelSet);
            Controls.Add(lblExcelMaxRow);
            Controls.Add(numExcelMaxRow);
            Controls.Add(lblExcelThreadCount);
            Controls.Add(numExcelThreadCount);
            Controls.Add(checkBoxExportAux);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "ConfigDownload2";
            Text = "ConfigDownload2";
            Click += new System.EventHandler(ConfigDownload_Click);
            ((System.ComponentModel.ISupportInitialize)(numExcelMaxRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numExcelThreadCount)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
