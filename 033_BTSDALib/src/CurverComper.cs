using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Nda;
using ZedGraph;

namespace BTSDALib
{
    /// <summary>
    /// The curve compare of channels: the voltage of each channel's test (ListChl; a TestID of 0
    /// is the channel's current test) over the test's total time, one line a channel, in one
    /// graph. The data file of a test is the one the database names for it. Embedded (hosted in
    /// another window as a control), it has no border of its own.
    /// </summary>
    public class CurverComper : Form
    {
        private static readonly Color[] LineColors = new Color[]
        {
            Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Magenta, Color.DarkCyan,
        };

        private readonly ZedGraphControl _graph = new ZedGraphControl();
        private readonly List<CurverComperItem> _items = new List<CurverComperItem>();
        private List<Channel> _listChl = new List<Channel>();

        public CurverComper(bool embedded)
        {
            this.Text = Common.Resource.Resource.curveCompare;
            this.Size = new Size(900, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            if (embedded)
            {
                this.FormBorderStyle = FormBorderStyle.None;
            }
            _graph.Dock = DockStyle.Fill;
            _graph.GraphPane.Title.Text = Common.Resource.Resource.curveCompare;
            _graph.GraphPane.XAxis.Title.Text = "Time(s)";
            _graph.GraphPane.YAxis.Title.Text = "Voltage(V)";
            this.Controls.Add(_graph);
            this.Load += new EventHandler(CurverComper_Load);
        }

        public SysConfigParam SysConfig { get; set; }

        /// <summary>
        /// The channels whose tests are compared.
        /// </summary>
        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value ?? new List<Channel>(); }
        }

        private void CurverComper_Load(object sender, EventArgs e)
        {
            _items.Clear();
            _graph.GraphPane.CurveList.Clear();
            for (int i = 0; i < _listChl.Count; i++)
            {
                CurverComperItem item = new CurverComperItem(_listChl[i]);
                _items.Add(item);
                try
                {
                    PointPairList points = ReadVoltCurve(Common.MySql.GetNdcPath(_listChl[i], _listChl[i].TestID));
                    if (points == null)
                    {
                        item.OpenStatuss = CurverComperItem.OpenStatus.LoadFailed;
                        continue;
                    }
                    item.OpenStatuss = CurverComperItem.OpenStatus.LoadOK;
                    LineItem line = _graph.GraphPane.AddCurve(_listChl[i].ToString(), points, LineColors[i % LineColors.Length], SymbolType.None);
                    line.Line.Width = 1.5F;
                }
                catch (Exception ex)
                {
                    item.OpenStatuss = CurverComperItem.OpenStatus.LoadFailed;
                    LogFile.LogErr("CurverComper " + _listChl[i] + " " + ex.ToString());
                }
            }
            _graph.AxisChange();
            _graph.Invalidate();
        }

        /// <summary>
        /// The voltage (V) of a data file's records over the test's total time (s): each record's
        /// time in its step after the times of the steps before. Null when the file cannot be read.
        /// </summary>
        public static PointPairList ReadVoltCurve(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return null;
            }
            NdaFile file = BTSData.OpenNdaFile(path);
            if (file == null)
            {
                return null;
            }
            try
            {
                PointPairList points = new PointPairList();
                List<Common.Nda.Curve.StepParam> steps = file.StepStatistics();
                int stepIndex = 0;
                uint count = file.DataCount(0, 0, 0, 0);
                for (uint i = 1; i <= count; i++)
                {
                    file.Seek(0, i, 0, 0);
                    if (!file.IsOK())
                    {
                        continue;
                    }
                    uint seq = file.SeqID(true);
                    while (stepIndex < steps.Count - 1 && seq > steps[stepIndex].LastSeqID)
                    {
                        stepIndex++;
                    }
                    double stepStart = 0;
                    if (steps.Count > 0)
                    {
                        stepStart = (steps[stepIndex].TotalTime - steps[stepIndex].TestTime * 1000.0) / 1000.0;
                    }
                    points.Add(stepStart + file.TestTime(Unit.UnitIndex.S), file.Volt(Unit.UnitIndex.V));
                }
                return points;
            }
            finally
            {
                file.CloseFile();
            }
        }
    }
}
