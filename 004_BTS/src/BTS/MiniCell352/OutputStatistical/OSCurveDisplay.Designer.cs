namespace BTS.MiniCell352.OutputStatistical
{
    partial class OSCurveDisplay
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.chartPolyline = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.circularProgress = new DevComponents.DotNetBar.Controls.CircularProgress();
            ((System.ComponentModel.ISupportInitialize)(this.chartPolyline)).BeginInit();
            this.SuspendLayout();
            // 
            // chartPolyline
            // 
            this.chartPolyline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartPolyline.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Angle = 90;
            chartArea1.Name = "ChartArea1";
            this.chartPolyline.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chartPolyline.Legends.Add(legend1);
            this.chartPolyline.Location = new System.Drawing.Point(12, 12);
            this.chartPolyline.Name = "chartPolyline";
            this.chartPolyline.Size = new System.Drawing.Size(737, 474);
            this.chartPolyline.TabIndex = 0;
            this.chartPolyline.Text = "chartPolyline";
            // 
            // circularProgress
            // 
            this.circularProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.circularProgress.BackColor = System.Drawing.Color.Transparent;
            this.circularProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgress.Location = new System.Drawing.Point(317, 192);
            this.circularProgress.Name = "circularProgress";
            this.circularProgress.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.circularProgress.ProgressColor = System.Drawing.Color.SpringGreen;
            this.circularProgress.Size = new System.Drawing.Size(114, 114);
            this.circularProgress.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgress.TabIndex = 13;
            this.circularProgress.Visible = false;
            // 
            // OSCurveDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(761, 498);
            this.Controls.Add(this.circularProgress);
            this.Controls.Add(this.chartPolyline);
            this.Name = "OSCurveDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "曲线图";
            this.Load += new System.EventHandler(this.OSCurveDisplay_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OSCurveDisplay_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.chartPolyline)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataVisualization.Charting.Chart chartPolyline;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress;
    }
}
