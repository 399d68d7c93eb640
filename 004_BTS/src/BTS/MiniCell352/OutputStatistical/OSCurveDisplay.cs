/*
 * Draws a 3D column chart of channel results grouped into time buckets. The caller fills
 * listOutPutResult and sets _TimeShow and _ModeShow before the form loads. Load then shows a
 * spinner and starts a background thread running DataCalculation, which fills _listTimeSortingData
 * and finally hands off to one of two chart builders. Those builders switch to the UI thread with
 * Invoke, add one series (yield ratio or channel total) and hide the spinner. IncrementalTime sets
 * the bucket width for the bucketing loop, and the Paint handler fills the form with a vertical
 * gradient.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BTS.MiniCell352.OutputStatistical
{
    public partial class OSCurveDisplay : Form
    {
        /// <summary>
        /// Leaves _ModeShow at its enum default, which decides which chart DataCalculation draws.
        /// </summary>
        public OSCurveDisplay()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
        }

        /// <summary>
        /// Sets the chart mode; _TimeShow and listOutPutResult still have to be assigned before the
        /// form is shown.
        /// </summary>
        public OSCurveDisplay(OutputStatistics.ModeShow modeShow)
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            this._ModeShow = modeShow;
        }

        private void OSCurveDisplay_Load(object sender, EventArgs e)
        {
            this.circularProgress.Visible = true;
            this.circularProgress.IsRunning = true;
            // Bucketing runs off the UI thread so the spinner keeps turning. As a background
            // thread it does not keep the process alive if the form closes first.
            Thread thread = new Thread(new ThreadStart(DataCalculation))
            {
                IsBackground = true
            };
            thread.Start();
        }

        /// <summary>
        /// Bucket width read by IncrementalTime; any value other than day, week or month means one
        /// year.
        /// </summary>
        public OutputStatistics.TimeShow _TimeShow;
        /// <summary>
        /// Written by the background thread in DataCalculation and read afterwards inside Invoke,
        /// one entry per time bucket in ascending order.
        /// </summary>
        private List<TimeSortingData> _listTimeSortingData = new List<TimeSortingData>();
        /// <summary>
        /// Input records; each UpdateTime must parse with Convert.ToDateTime, or the exception is
        /// logged and bucketing stops at that point.
        /// </summary>
        public List<OutPutResult> listOutPutResult = new List<OutPutResult>();
        public OutputStatistics.ModeShow _ModeShow;

        /// <summary>
        /// One time bucket: its date label plus the summed OK and total channel counts of the
        /// records that fall in it.
        /// </summary>
        private class TimeSortingData
        {
            public string strTimePoint { get; set; }
            public int TotalOkNumber { get; set; }
            public int TotalCount { get; set; }
        }

        /// <summary>
        /// Buckets start at the earliest record's exact timestamp, not at midnight: in day mode
        /// with a first record at 10:30, every bucket runs from 10:30 to 10:30 the next day, yet
        /// its label shows only the date. The loop continues while the bucket start is at or before
        /// the last record, so the latest record always lands in the final bucket.
        /// </summary>
        private void DataCalculation()
        {
            try
            {
                _listTimeSortingData.Clear();
                // Sorting lets the inner scan stop early once records pass the current bucket.
                List<OutPutResult> LisSort = listOutPutResult.OrderBy(a => Convert.ToDateTime(a.UpdateTime)).ToList();
                // This early return still passes through finally, so an empty input draws an empty
                // chart and hides the spinner.
                if (LisSort.Count < 1)
                {
                    return;
                }
                DateTime dtstart = Convert.ToDateTime(LisSort[0].UpdateTime);
                DateTime dtend = Convert.ToDateTime(LisSort[LisSort.Count - 1].UpdateTime);
                for (DateTime CurrentTime = dtstart; CurrentTime <= dtend; CurrentTime = IncrementalTime(CurrentTime))
                {
                    TimeSortingData timeSortingData = new TimeSortingData();
                    timeSortingData.strTimePoint = CurrentTime.ToString("yyyy MM dd");
                    //优率=ok通道数/总通道数
                    int TotalOkNumberTem = 0;
                    int TotalCountTem = 0;
                    foreach (var item in LisSort)
                    {
                        DateTime TimeTem = Convert.ToDateTime(item.UpdateTime);
                        // Half-open interval: a record exactly at the next bucket start is counted
                        // in the next bucket.
                        if (TimeTem >= CurrentTime && TimeTem < IncrementalTime(CurrentTime))
                        {
                            TotalOkNumberTem += item.OKChlCount;
                            TotalCountTem += item.ChlCount;
                        }
                        // Every later record lies beyond this bucket, so the scan stops; a record
                        // exactly on the boundary does not stop it but is excluded by the test
                        // above.
                        if (TimeTem > IncrementalTime(CurrentTime))
                        {
                            break;
                        }
                    }
                    timeSortingData.TotalOkNumber = TotalOkNumberTem;
                    timeSortingData.TotalCount = TotalCountTem;
                    _listTimeSortingData.Add(timeSortingData);
                }
            }
            catch (Exception ex)
            {
                // Buckets finished before the failure stay in the list and are still drawn by
                // finally.
                Common.LogFile.LogErr("曲线图--计算数据异常" + ex.ToString());
            }
            finally
            {
                // Runs after success, early return or exception alike, so a chart is always
                // attempted.
                if (_ModeShow == OutputStatistics.ModeShow.TimeYXhistogram)
                {
                    ShowCurveChart();
                }
                else
                {
                    ShowOutputCurveChart();
                }
            }
        }
        private void ShowCurveChart()
        {
            try
            {
                // If the form is already closed or its handle does not exist yet, nothing is drawn
                // and Invoke is not called.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(new Action(() =>
                    {
                        ChartArea ca = chartPolyline.ChartAreas[0];
                        ca.Area3DStyle.Enable3D = true;
                        ca.Area3DStyle.Rotation = 15;
                        ca.Area3DStyle.Inclination = 45;
                        ca.Area3DStyle.LightStyle = LightStyle.Realistic;
                        ca.BackColor = Color.FromArgb(204, 218, 238);
                        ca.BackGradientStyle = GradientStyle.TopBottom;
                        ca.ShadowColor = Color.Gainsboro;
                        ca.ShadowOffset = 5;
                        // Y values are ratios from 0 to 1 shown as percentages; a maximum of 1.1
                        // puts 110% at the top, above a full 100% column.
                        ca.AxisY.LabelStyle.Format = "{0:P}";
                        ca.AxisY.Minimum = 0;
                        ca.AxisY.Maximum = 1.1;
                        ca.AxisY.Interval = 0.1;
                        ca.AxisX.Minimum = 0;
                        // String X values place points at positions 1 to Count, so Count + 1
                        // leaves an empty slot at each end.
                        ca.AxisX.Maximum = _listTimeSortingData.Count + 1;
                        ca.AxisX.Interval = 1;
                        ca.AxisX.LabelStyle.Angle = 0;
                        //添加一个series到chart对象的Serial集中 
                        string seriesName = "优率";
                        chartPolyline.Series.Add(seriesName);
                        //将其设置为柱状图   
                        chartPolyline.Series[seriesName].ChartType = SeriesChartType.Column;
                        //曲线颜色
                        chartPolyline.Series[seriesName].Color = Color.FromArgb(51, 255, 204);
                        chartPolyline.Series[seriesName].BorderWidth = 2;
                        // Only every Jg-th bucket gets a date label so that at most about 15 show.
                        // For example, 40 buckets give Jg 3, labelling buckets 3, 6, … 39, while
                        // the others get a blank X value.
                        int Jg = _listTimeSortingData.Count / 15 + 1;
                        int index = 1;
                        foreach (var item in _listTimeSortingData)
                        {
                            bool ShowNameType = false;
                            if (index % Jg == 0)
                            {
                                ShowNameType = true;
                            }
                            chartPolyline.Series[seriesName].Label = "#VAL{P}";
                            // Yield is OK channels over total channels, rounded to four places: 47
                            // of 50 gives 0.94. A bucket with no channels plots 0 instead of
                            // dividing by zero.
                            double result = item.TotalCount == 0 ? 0 : Math.Round(Convert.ToDouble(item.TotalOkNumber) / Convert.ToDouble(item.TotalCount), 4);
                            chartPolyline.Series[seriesName].Points.AddXY(ShowNameType ? item.strTimePoint : " ", result);
                            index++;
                        }
                        this.circularProgress.Visible = false;
                        this.circularProgress.IsRunning = false;
                    }));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("曲线图--显示曲线图异常" + ex.ToString());
            }
        }
        private void ShowOutputCurveChart()
        {
            int YMax = 0;
            try
            {
                foreach (var item in _listTimeSortingData)
                {
                    YMax = item.TotalCount > YMax ? item.TotalCount : YMax;
                }
                // The axis top is the largest bucket total plus one, so the tallest column stays
                // below it; an empty list gives 1.
                YMax += 1;
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(new Action(() =>
                    {
                        ChartArea ca = chartPolyline.ChartAreas[0];
                        ca.Area3DStyle.Enable3D = true;
                        ca.Area3DStyle.Rotation = 15;
                        ca.Area3DStyle.Inclination = 45;
                        ca.Area3DStyle.LightStyle = LightStyle.Realistic;
                        ca.BackColor = Color.FromArgb(204, 218, 238);
                        ca.BackGradientStyle = GradientStyle.TopBottom;
                        ca.ShadowColor = Color.Gainsboro;
                        ca.ShadowOffset = 5;
                        ca.AxisY.Minimum = 0;
                        ca.AxisY.Maximum = YMax;
                        // Integer division: a YMax of 57 gives gridlines every 5.
                        ca.AxisY.Interval = YMax / 10;
                        ca.AxisX.Minimum = 0;
                        ca.AxisX.Maximum = _listTimeSortingData.Count + 1;
                        ca.AxisX.Interval = 1;
                        ca.AxisX.LabelStyle.Angle = 0;
                        //添加一个series到chart对象的Serial集中 
                        string seriesName = "产量";
                        chartPolyline.Series.Add(seriesName);
                        //将其设置为柱状图   
                        chartPolyline.Series[seriesName].ChartType = SeriesChartType.Column;
                        //曲线颜色
                        chartPolyline.Series[seriesName].Color = Color.FromArgb(51, 255, 204);
                        chartPolyline.Series[seriesName].BorderWidth = 2;
                        int Jg = _listTimeSortingData.Count / 15 + 1;
                        int index = 1;
                        foreach (var item in _listTimeSortingData)
                        {
                            bool ShowNameType = false;
                            if (index % Jg == 0)
                            {
                                ShowNameType = true;
                            }
                            chartPolyline.Series[seriesName].Label = "#VAL";
                            // Plots each bucket's summed channel count, not its OK count.
                            chartPolyline.Series[seriesName].Points.AddXY(ShowNameType ? item.strTimePoint : " ", item.TotalCount);
                            index++;
                        }
                        this.circularProgress.Visible = false;
                        this.circularProgress.IsRunning = false;
                    }));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("曲线图--显示曲线图异常" + ex.ToString());
            }
        }

        /// <summary>
        /// Adds one bucket width. AddMonths clamps to the month's last day, so a bucket starting on
        /// the 31st moves to the 28th or 29th after February and stays on that day.
        /// </summary>
        private DateTime IncrementalTime(DateTime dt)
        {
            if (_TimeShow == OutputStatistics.TimeShow.day)
            {
                return dt.AddDays(1);
            }
            else if (_TimeShow == OutputStatistics.TimeShow.week)
            {
                return dt.AddDays(7);
            }
            else if (_TimeShow == OutputStatistics.TimeShow.month)
            {
                return dt.AddMonths(1);
            }
            else
            {
                return dt.AddYears(1);
            }
        }

        /// <summary>
        /// Paints a vertical gradient over the client area; the chart's transparent background lets
        /// it show around the plot.
        /// </summary>
        private void OSCurveDisplay_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color color1 = Color.FromArgb(213, 224, 241);
            Color color2 = Color.FromArgb(252, 253, 254);

            using (Brush brush = new LinearGradientBrush
                         (this.ClientRectangle, color1, color2, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, this.ClientRectangle);
            }
        }
    }
}
