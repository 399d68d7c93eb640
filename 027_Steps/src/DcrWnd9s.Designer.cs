namespace Steps {
    partial class DcrWnd9s {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private CommonCtrl.LimitTextBox txtPulseOneTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelPulse;
        private System.Windows.Forms.GroupBox gpbCurrMode;
        private System.Windows.Forms.ComboBox comBoxCurrMode;
        private System.Windows.Forms.Label lblCurrMode;
        private System.Windows.Forms.GroupBox gpbPulseTwo;
        private System.Windows.Forms.Label lblPulseTwoCurrUnit;
        private System.Windows.Forms.Label lblPulseTwoCurr;
        private System.Windows.Forms.Label lblPulseTwoTimeUnit;
        private System.Windows.Forms.Label lblPulseTwoTime;
        private System.Windows.Forms.GroupBox gpbRestTime;
        private System.Windows.Forms.Label lblRestTimeUnit;
        private System.Windows.Forms.Label lblRestTime;
        private System.Windows.Forms.GroupBox gpbPulseOne;
        private System.Windows.Forms.Label lblPulseOneCurrUnit;
        private System.Windows.Forms.Label lblPulseOneCurr;
        private System.Windows.Forms.Label lblPulseOneTimeUnit;
        private System.Windows.Forms.Label lblPulseOneTime;
        private CommonCtrl.LimitTextBox txtPulseTwoCurr;
        private CommonCtrl.LimitTextBox txtPulseTwoTime;
        private CommonCtrl.LimitTextBox txtRestTime;
        private CommonCtrl.LimitTextBox txtPulseOneCurr;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gpbCurrMode = new System.Windows.Forms.GroupBox();
            this.comBoxCurrMode = new System.Windows.Forms.ComboBox();
            this.lblCurrMode = new System.Windows.Forms.Label();
            this.gpbPulseTwo = new System.Windows.Forms.GroupBox();
            this.txtPulseTwoCurr = new CommonCtrl.LimitTextBox();
            this.txtPulseTwoTime = new CommonCtrl.LimitTextBox();
            this.lblPulseTwoCurrUnit = new System.Windows.Forms.Label();
            this.lblPulseTwoCurr = new System.Windows.Forms.Label();
            this.lblPulseTwoTimeUnit = new System.Windows.Forms.Label();
            this.lblPulseTwoTime = new System.Windows.Forms.Label();
            this.gpbRestTime = new System.Windows.Forms.GroupBox();
            this.txtRestTime = new CommonCtrl.LimitTextBox();
            this.lblRestTimeUnit = new System.Windows.Forms.Label();
            this.lblRestTime = new System.Windows.Forms.Label();
            this.gpbPulseOne = new System.Windows.Forms.GroupBox();
            this.txtPulseOneCurr = new CommonCtrl.LimitTextBox();
            this.lblPulseOneCurrUnit = new System.Windows.Forms.Label();
            this.lblPulseOneCurr = new System.Windows.Forms.Label();
            this.lblPulseOneTimeUnit = new System.Windows.Forms.Label();
            this.lblPulseOneTime = new System.Windows.Forms.Label();
            this.txtPulseOneTime = new CommonCtrl.LimitTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelPulse = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.panel1.SuspendLayout();
            this.gpbCurrMode.SuspendLayout();
            this.gpbPulseTwo.SuspendLayout();
            this.gpbRestTime.SuspendLayout();
            this.gpbPulseOne.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelPulse.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart1.BackColor = System.Drawing.SystemColors.Control;
            this.chart1.BorderlineColor = System.Drawing.Color.FromArgb(91, 102, 115);
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Triangle;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Margin = new System.Windows.Forms.Padding(0);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series1.Color = System.Drawing.Color.Red;
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(544, 254);
            this.chart1.TabIndex = 0;
            title1.Name = "Title1";
            this.chart1.Titles.Add(title1);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.gpbCurrMode);
            this.panel1.Controls.Add(this.gpbPulseTwo);
            this.panel1.Controls.Add(this.gpbRestTime);
            this.panel1.Controls.Add(this.gpbPulseOne);
            this.panel1.Location = new System.Drawing.Point(12, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(544, 235);
            this.panel1.TabIndex = 15;
            // 
            // gpbCurrMode
            // 
            this.gpbCurrMode.Controls.Add(this.comBoxCurrMode);
            this.gpbCurrMode.Controls.Add(this.lblCurrMode);
            this.gpbCurrMode.Location = new System.Drawing.Point(13, 9);
            this.gpbCurrMode.Name = "gpbCurrMode";
            this.gpbCurrMode.Size = new System.Drawing.Size(516, 48);
            this.gpbCurrMode.TabIndex = 9;
            this.gpbCurrMode.TabStop = false;
            this.gpbCurrMode.Text = "电流模式";
            // 
            // comBoxCurrMode
            // 
            this.comBoxCurrMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxCurrMode.FormattingEnabled = true;
            this.comBoxCurrMode.Location = new System.Drawing.Point(82, 18);
            this.comBoxCurrMode.Name = "comBoxCurrMode";
            this.comBoxCurrMode.Size = new System.Drawing.Size(100, 25);
            this.comBoxCurrMode.TabIndex = 1;
            this.comBoxCurrMode.SelectedIndexChanged += new System.EventHandler(this.comBoxCurrMode_SelectedIndexChanged);
            // 
            // lblCurrMode
            // 
            this.lblCurrMode.AutoSize = true;
            this.lblCurrMode.Location = new System.Drawing.Point(27, 22);
            this.lblCurrMode.Name = "lblCurrMode";
            this.lblCurrMode.Size = new System.Drawing.Size(32, 17);
            this.lblCurrMode.TabIndex = 0;
            this.lblCurrMode.Text = "模式";
            // 
            // gpbPulseTwo
            // 
            this.gpbPulseTwo.Controls.Add(this.txtPulseTwoCurr);
            this.gpbPulseTwo.Controls.Add(this.txtPulseTwoTime);
            this.gpbPulseTwo.Controls.Add(this.lblPulseTwoCurrUnit);
            this.gpbPulseTwo.Controls.Add(this.lblPulseTwoCurr);
            this.gpbPulseTwo.Controls.Add(this.lblPulseTwoTimeUnit);
            this.gpbPulseTwo.Controls.Add(this.lblPulseTwoTime);
            this.gpbPulseTwo.Location = new System.Drawing.Point(13, 174);
            this.gpbPulseTwo.Name = "gpbPulseTwo";
            this.gpbPulseTwo.Size = new System.Drawing.Size(516, 48);
            this.gpbPulseTwo.TabIndex = 8;
            this.gpbPulseTwo.TabStop = false;
            this.gpbPulseTwo.Text = "脉冲2";
            // 
            // txtPulseTwoCurr
            // 
            this.txtPulseTwoCurr.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPulseTwoCurr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPulseTwoCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPulseTwoCurr.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPulseTwoCurr.Location = new System.Drawing.Point(375, 16);
            this.txtPulseTwoCurr.MaxLength = 10;
            this.txtPulseTwoCurr.Name = "txtPulseTwoCurr";
            this.txtPulseTwoCurr.Size = new System.Drawing.Size(100, 23);
            this.txtPulseTwoCurr.TabIndex = 11;
            this.txtPulseTwoCurr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPulseTwoCurr.TextEncode = null;
            this.txtPulseTwoCurr.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtPulseTwoCurr.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtPulseTwoCurr.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtPulseTwoCurr_MouseDoubleClick);
            // 
            // txtPulseTwoTime
            // 
            this.txtPulseTwoTime.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPulseTwoTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPulseTwoTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPulseTwoTime.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPulseTwoTime.Location = new System.Drawing.Point(83, 16);
            this.txtPulseTwoTime.Max = 4000000000D;
            this.txtPulseTwoTime.MaxLength = 10;
            this.txtPulseTwoTime.Min = 1D;
            this.txtPulseTwoTime.Name = "txtPulseTwoTime";
            this.txtPulseTwoTime.Size = new System.Drawing.Size(100, 23);
            this.txtPulseTwoTime.TabIndex = 10;
            this.txtPulseTwoTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPulseTwoTime.TextEncode = null;
            this.txtPulseTwoTime.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            this.txtPulseTwoTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPulseTwoCurrUnit
            // 
            this.lblPulseTwoCurrUnit.AutoSize = true;
            this.lblPulseTwoCurrUnit.Location = new System.Drawing.Point(482, 20);
            this.lblPulseTwoCurrUnit.Name = "lblPulseTwoCurrUnit";
            this.lblPulseTwoCurrUnit.Size = new System.Drawing.Size(27, 17);
            this.lblPulseTwoCurrUnit.TabIndex = 7;
            this.lblPulseTwoCurrUnit.Text = "mA";
            // 
            // lblPulseTwoCurr
            // 
            this.lblPulseTwoCurr.AutoSize = true;
            this.lblPulseTwoCurr.Location = new System.Drawing.Point(311, 20);
            this.lblPulseTwoCurr.Name = "lblPulseTwoCurr";
            this.lblPulseTwoCurr.Size = new System.Drawing.Size(32, 17);
            this.lblPulseTwoCurr.TabIndex = 6;
            this.lblPulseTwoCurr.Text = "电流";
            // 
            // lblPulseTwoTimeUnit
            // 
            this.lblPulseTwoTimeUnit.AutoSize = true;
            this.lblPulseTwoTimeUnit.Location = new System.Drawing.Point(189, 20);
            this.lblPulseTwoTimeUnit.Name = "lblPulseTwoTimeUnit";
            this.lblPulseTwoTimeUnit.Size = new System.Drawing.Size(25, 17);
            this.lblPulseTwoTimeUnit.TabIndex = 7;
            this.lblPulseTwoTimeUnit.Text = "ms";
            // 
            // lblPulseTwoTime
            // 
            this.lblPulseTwoTime.AutoSize = true;
            this.lblPulseTwoTime.Location = new System.Drawing.Point(27, 20);
            this.lblPulseTwoTime.Name = "lblPulseTwoTime";
            this.lblPulseTwoTime.Size = new System.Drawing.Size(32, 17);
            this.lblPulseTwoTime.TabIndex = 6;
            this.lblPulseTwoTime.Text = "时间";
            // 
            // gpbRestTime
            // 
            this.gpbRestTime.Controls.Add(this.txtRestTime);
            this.gpbRestTime.Controls.Add(this.lblRestTimeUnit);
            this.gpbRestTime.Controls.Add(this.lblRestTime);
            this.gpbRestTime.Location = new System.Drawing.Point(13, 119);
            this.gpbRestTime.Name = "gpbRestTime";
            this.gpbRestTime.Size = new System.Drawing.Size(516, 48);
            this.gpbRestTime.TabIndex = 7;
            this.gpbRestTime.TabStop = false;
            this.gpbRestTime.Text = "搁置时间";
            // 
            // txtRestTime
            // 
            this.txtRestTime.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtRestTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRestTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRestTime.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtRestTime.Location = new System.Drawing.Point(83, 16);
            this.txtRestTime.Max = 4000000000D;
            this.txtRestTime.MaxLength = 10;
            this.txtRestTime.Min = 1D;
            this.txtRestTime.Name = "txtRestTime";
            this.txtRestTime.Size = new System.Drawing.Size(100, 23);
            this.txtRestTime.TabIndex = 10;
            this.txtRestTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRestTime.TextEncode = null;
            this.txtRestTime.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            this.txtRestTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblRestTimeUnit
            // 
            this.lblRestTimeUnit.AutoSize = true;
            this.lblRestTimeUnit.Location = new System.Drawing.Point(189, 21);
            this.lblRestTimeUnit.Name = "lblRestTimeUnit";
            this.lblRestTimeUnit.Size = new System.Drawing.Size(25, 17);
            this.lblRestTimeUnit.TabIndex = 7;
            this.lblRestTimeUnit.Text = "ms";
            // 
            // lblRestTime
            // 
            this.lblRestTime.AutoSize = true;
            this.lblRestTime.Location = new System.Drawing.Point(27, 21);
            this.lblRestTime.Name = "lblRestTime";
            this.lblRestTime.Size = new System.Drawing.Size(32, 17);
            this.lblRestTime.TabIndex = 6;
            this.lblRestTime.Text = "时间";
            // 
            // gpbPulseOne
            // 
            this.gpbPulseOne.Controls.Add(this.txtPulseOneCurr);
            this.gpbPulseOne.Controls.Add(this.lblPulseOneCurrUnit);
            this.gpbPulseOne.Controls.Add(this.lblPulseOneCurr);
            this.gpbPulseOne.Controls.Add(this.lblPulseOneTimeUnit);
            this.gpbPulseOne.Controls.Add(this.lblPulseOneTime);
            this.gpbPulseOne.Controls.Add(this.txtPulseOneTime);
            this.gpbPulseOne.Location = new System.Drawing.Point(13, 64);
            this.gpbPulseOne.Name = "gpbPulseOne";
            this.gpbPulseOne.Size = new System.Drawing.Size(516, 48);
            this.gpbPulseOne.TabIndex = 6;
            this.gpbPulseOne.TabStop = false;
            this.gpbPulseOne.Text = "脉冲1";
            // 
            // txtPulseOneCurr
            // 
            this.txtPulseOneCurr.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPulseOneCurr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPulseOneCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPulseOneCurr.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPulseOneCurr.Location = new System.Drawing.Point(375, 16);
            this.txtPulseOneCurr.MaxLength = 10;
            this.txtPulseOneCurr.Name = "txtPulseOneCurr";
            this.txtPulseOneCurr.Size = new System.Drawing.Size(100, 23);
            this.txtPulseOneCurr.TabIndex = 9;
            this.txtPulseOneCurr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPulseOneCurr.TextEncode = null;
            this.txtPulseOneCurr.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtPulseOneCurr.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtPulseOneCurr.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtPulseOneCurr_MouseDoubleClick);
            // 
            // lblPulseOneCurrUnit
            // 
            this.lblPulseOneCurrUnit.AutoSize = true;
            this.lblPulseOneCurrUnit.Location = new System.Drawing.Point(482, 21);
            this.lblPulseOneCurrUnit.Name = "lblPulseOneCurrUnit";
            this.lblPulseOneCurrUnit.Size = new System.Drawing.Size(27, 17);
            this.lblPulseOneCurrUnit.TabIndex = 3;
            this.lblPulseOneCurrUnit.Text = "mA";
            // 
            // lblPulseOneCurr
            // 
            this.lblPulseOneCurr.AutoSize = true;
            this.lblPulseOneCurr.Location = new System.Drawing.Point(311, 21);
            this.lblPulseOneCurr.Name = "lblPulseOneCurr";
            this.lblPulseOneCurr.Size = new System.Drawing.Size(32, 17);
            this.lblPulseOneCurr.TabIndex = 2;
            this.lblPulseOneCurr.Text = "电流";
            // 
            // lblPulseOneTimeUnit
            // 
            this.lblPulseOneTimeUnit.AutoSize = true;
            this.lblPulseOneTimeUnit.Location = new System.Drawing.Point(189, 21);
            this.lblPulseOneTimeUnit.Name = "lblPulseOneTimeUnit";
            this.lblPulseOneTimeUnit.Size = new System.Drawing.Size(25, 17);
            this.lblPulseOneTimeUnit.TabIndex = 1;
            this.lblPulseOneTimeUnit.Text = "ms";
            // 
            // lblPulseOneTime
            // 
            this.lblPulseOneTime.AutoSize = true;
            this.lblPulseOneTime.Location = new System.Drawing.Point(27, 21);
            this.lblPulseOneTime.Name = "lblPulseOneTime";
            this.lblPulseOneTime.Size = new System.Drawing.Size(32, 17);
            this.lblPulseOneTime.TabIndex = 0;
            this.lblPulseOneTime.Text = "时间";
            // 
            // txtPulseOneTime
            // 
            this.txtPulseOneTime.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPulseOneTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPulseOneTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPulseOneTime.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPulseOneTime.Location = new System.Drawing.Point(82, 16);
            this.txtPulseOneTime.Max = 4000000000D;
            this.txtPulseOneTime.MaxLength = 10;
            this.txtPulseOneTime.Min = 1D;
            this.txtPulseOneTime.Name = "txtPulseOneTime";
            this.txtPulseOneTime.Size = new System.Drawing.Size(100, 23);
            this.txtPulseOneTime.TabIndex = 4;
            this.txtPulseOneTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPulseOneTime.TextEncode = null;
            this.txtPulseOneTime.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            this.txtPulseOneTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.chart1);
            this.panel2.Location = new System.Drawing.Point(12, 252);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(544, 254);
            this.panel2.TabIndex = 16;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(325, 519);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(135, 519);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelPulse
            // 
            this.panelPulse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPulse.Controls.Add(this.btnOK);
            this.panelPulse.Controls.Add(this.btnCancel);
            this.panelPulse.Controls.Add(this.panel1);
            this.panelPulse.Controls.Add(this.panel2);
            this.panelPulse.Location = new System.Drawing.Point(0, 0);
            this.panelPulse.Name = "panelPulse";
            this.panelPulse.Size = new System.Drawing.Size(568, 552);
            this.panelPulse.TabIndex = 17;
            // 
            // DcrWnd9s
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(568, 552);
            this.Controls.Add(this.panelPulse);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DcrWnd9s";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DCR";
            this.Load += new System.EventHandler(this.PulseWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.gpbCurrMode.ResumeLayout(false);
            this.gpbCurrMode.PerformLayout();
            this.gpbPulseTwo.ResumeLayout(false);
            this.gpbPulseTwo.PerformLayout();
            this.gpbRestTime.ResumeLayout(false);
            this.gpbRestTime.PerformLayout();
            this.gpbPulseOne.ResumeLayout(false);
            this.gpbPulseOne.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panelPulse.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
