/*
 * Opens a test data file and shows it on four tabs: a virtual record grid read row by row from the
 * open file, step and cycle grids filled from one statistics pass, and a voltage and current curve
 * over elapsed test time. OpenFile runs in a fixed order: it opens the new file, disposes the old
 * one, rebuilds the tabs with InitView, then fills each tab. The open NdaFile stays in use until
 * the next file or until the form closes, because the record grid seeks into it whenever it paints
 * a cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using Common.Nda;
using Common.Ndc;
using Common.Resource;
using Curve;

namespace BTSDALib
{
    public partial class ChildFrame
    {
        /// <summary>
        /// Held open for the record grid's on-demand reads; CloseNda disposes it.
        /// </summary>
        private NdaFile _ndaFile;
        /// <summary>
        /// Computed once per file in OpenFile and read by both FillStep and FillCycle.
        /// </summary>
        private List<Common.Nda.Curve.CycleParam> _listCycle = new List<Common.Nda.Curve.CycleParam>();
        private TabControl _tabControl;
        private DataGridView _gridRecord;
        private DataGridView _gridStep;
        private DataGridView _gridCycle;
        private MultiYDemo _curve;

        /// <summary>
        /// The record table (rows read from the file as they are shown).
        /// </summary>
        public DataGridView GridRecord
        {
            get { return _gridRecord; }
        }

        /// <summary>
        /// The grids and the curve are replaced on every OpenFile, and the old ones are disposed
        /// with their tab control, so a reference kept from an earlier file points at a disposed
        /// control.
        /// </summary>
        public DataGridView GridStep
        {
            get { return _gridStep; }
        }

        public DataGridView GridCycle
        {
            get { return _gridCycle; }
        }

        /// <summary>
        /// The voltage and current curve over the test's time.
        /// </summary>
        public MultiYDemo CurveChart
        {
            get { return _curve; }
        }

        /// <summary>
        /// Opens a data file to show: its records, its steps and cycles, and its curve each on a
        /// tab. False (logged) when the file cannot be read.
        /// </summary>
        public bool OpenFile(string strPath)
        {
            // The new file is opened before the old one is closed, so a failed open leaves the
            // current file and view as they were.
            NdaFile file = OpenNda(strPath);
            if (file == null)
            {
                return false;
            }
            CloseNda();
            _ndaFile = file;
            _filePathName = strPath;
            this.Text = Path.GetFileName(strPath);
            _listCycle = _ndaFile.CycleStatisticsEx(new NdcFile.CycleStatisticsCnd());
            // InitView must come first, because the fill methods write into the grids and tab page
            // it creates.
            InitView();
            FillRecord();
            FillStep();
            FillCycle();
            FillCurve();
            FillAnalysis();
            return true;
        }

        private void CloseNda()
        {
            if (_ndaFile != null)
            {
                _ndaFile.Dispose();
                _ndaFile = null;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            CloseNda();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Each column uses its header text as its name. The grids are read-only, with no
        /// user-added or deleted rows and no row headers.
        /// </summary>
        private static DataGridView NewGrid(params string[] columns)
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            foreach (string col in columns)
            {
                grid.Columns.Add(col, col);
            }
            return grid;
        }

        private static TabPage NewPage(string text, Control control)
        {
            TabPage page = new TabPage(text);
            page.Controls.Add(control);
            return page;
        }

        private void InitView()
        {
            // Removing and disposing the old tabs and curve keeps a reopened file from stacking a
            // second set of controls.
            if (_tabControl != null)
            {
                this.Controls.Remove(_tabControl);
                _tabControl.Dispose();
            }
            if (_curve != null)
            {
                _curve.Dispose();
            }
            _gridRecord = NewGrid(Resource.seqID, Resource.cycleID, Resource.stepID, Resource.stepType, Resource.stepTime + "(s)",
                Resource.Voltage + "(V)", Resource.current + "(A)", "CCap(Ah)", "DCap(Ah)", "CEng(Wh)", "DEng(Wh)", Resource.absTime);
            // In virtual mode the grid stores no values. It asks GridRecord_CellValueNeeded for
            // each cell it shows, so FillRecord only sets RowCount.
            _gridRecord.VirtualMode = true;
            _gridRecord.CellValueNeeded += new DataGridViewCellValueEventHandler(this.GridRecord_CellValueNeeded);
            _gridStep = NewGrid(Resource.stepIndex, Resource.cycleID, Resource.stepID, Resource.stepType, Resource.stepTime + "(s)",
                "StartVolt(V)", Resource.endVolt + "(V)", "CCap(Ah)", "DCap(Ah)", "CEng(Wh)", "DEng(Wh)");
            _gridCycle = NewGrid(Resource.cycleID, "CCap(Ah)", "DCap(Ah)", Resource.chgDchgEff + "(%)", "CEng(Wh)", "DEng(Wh)");

            _tabControl = new TabControl();
            _tabControl.Dock = DockStyle.Fill;
            _tabControl.TabPages.Add(NewPage(Resource.record, _gridRecord));
            _tabControl.TabPages.Add(NewPage(Resource.step, _gridStep));
            _tabControl.TabPages.Add(NewPage(Resource.Cycle, _gridCycle));
            _tabControl.TabPages.Add(new TabPage(Resource.curve));
            InitAnalysisView();
            this.Controls.Add(_tabControl);
        }

        private void FillRecord()
        {
            _gridRecord.RowCount = (int)_ndaFile.DataCount(0, 0, 0, 0);
        }

        private void GridRecord_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (_ndaFile == null || e.RowIndex < 0)
                {
                    return;
                }
                // Grid row 0 seeks to record 1. Every cell seeks again, so one row of twelve cells
                // costs twelve seeks.
                _ndaFile.Seek(0, (uint)e.RowIndex + 1, 0, 0);
                // A failed seek leaves the cell empty rather than showing another record's value.
                if (!_ndaFile.IsOK())
                {
                    return;
                }
                // The cases follow the column order given to NewGrid in InitView; a new column
                // needs a case at the same index.
                switch (e.ColumnIndex)
                {
                    case 0: e.Value = _ndaFile.SeqID(true); break;
                    case 1: e.Value = _ndaFile.CycleID(); break;
                    case 2: e.Value = _ndaFile.StepID(); break;
                    case 3: e.Value = StepType.Text((StepType.type)_ndaFile.StepType()); break;
                    case 4: e.Value = _ndaFile.TestTime(Unit.UnitIndex.S); break;
                    case 5: e.Value = _ndaFile.Volt(Unit.UnitIndex.V); break;
                    case 6: e.Value = _ndaFile.Curr(Unit.UnitIndex.A); break;
                    case 7: e.Value = _ndaFile.CCap(Unit.UnitIndex.Ah); break;
                    case 8: e.Value = _ndaFile.DCap(Unit.UnitIndex.Ah); break;
                    case 9: e.Value = _ndaFile.CEng(Unit.UnitIndex.WH); break;
                    case 10: e.Value = _ndaFile.DEng(Unit.UnitIndex.WH); break;
                    case 11: e.Value = _ndaFile.ATime().ToString("yyyy-MM-dd HH:mm:ss"); break;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the cell stays empty, so one bad record does not stop
                // the grid painting.
                LogFile.LogErr("GridRecord_CellValueNeeded " + ex.Message);
            }
        }

        private void FillStep()
        {
            // Rows run cycle by cycle, with each cycle's steps in their list order.
            foreach (Common.Nda.Curve.CycleParam cycle in _listCycle)
            {
                foreach (Common.Nda.Curve.StepParam s in cycle.ListStep)
                {
                    _gridStep.Rows.Add(s.StepIndex, s.CycleID, s.StepID, StepType.Text(s.StepTypee), s.TestTime,
                        s.StartVolt, s.EndVolt, s.CCap, s.DCap, s.CEng, s.DEng);
                }
            }
        }

        private void FillCycle()
        {
            foreach (Common.Nda.Curve.CycleParam c in _listCycle)
            {
                // The efficiency column takes ChgDchgDff.
                _gridCycle.Rows.Add(c.CycleID, c.CCap, c.DCap, c.ChgDchgDff, c.CEng, c.DEng);
            }
        }

        /// <summary>
        /// Voltage (Y1) and current (Y2) over the test's total time in ms, the step times
        /// laid end to end, drawn by the multi-axis curve on the curve tab.
        /// </summary>
        private void FillCurve()
        {
            List<double> x = new List<double>();
            List<double> volt = new List<double>();
            List<double> curr = new List<double>();
            List<Common.Nda.Curve.StepParam> steps = _ndaFile.StepStatistics();
            int stepIndex = 0;
            // Every record is read once, in order, so stepIndex only moves forward.
            uint count = _ndaFile.DataCount(0, 0, 0, 0);
            for (uint i = 0; i < count; i++)
            {
                _ndaFile.Seek(0, i + 1, 0, 0);
                if (!_ndaFile.IsOK())
                {
                    // A skipped record adds no point, so the three lists stay the same length.
                    continue;
                }
                uint seq = _ndaFile.SeqID(true);
                // Advances to the step whose LastSeqID covers this record, but never past the last
                // step, so later records stay on the last step.
                while (stepIndex < steps.Count - 1 && seq > steps[stepIndex].LastSeqID)
                {
                    stepIndex++;
                }
                double stepStart = 0;
                if (steps.Count > 0)
                {
                    // The step's start on the overall time line is TotalTime minus TestTime ×
                    // 1000, divided by 1000. Example: TotalTime 5000 and TestTime 2 give a start
                    // of 3, so a record 1.5 s into the step lands at (3 + 1.5) × 1000 = 4500 on X.
                    // With no steps, the start is 0.
                    stepStart = (steps[stepIndex].TotalTime - steps[stepIndex].TestTime * 1000.0) / 1000.0;
                }
                x.Add((stepStart + _ndaFile.TestTime(Unit.UnitIndex.S)) * 1000.0);
                volt.Add(_ndaFile.Volt(Unit.UnitIndex.V));
                curr.Add(_ndaFile.Curr(Unit.UnitIndex.A));
            }
            // The Y series go in the order volt, curr, matching the Y1 and Y2 lines that
            // NewCurverItem adds.
            _curve = new MultiYDemo(NewCurverItem(), x, new List<double>[] { volt, curr });
            // The curve takes a time axis in ms and marks it a date axis, which the served graph
            // reads as days: the axis is drawn linear here, its labels as elapsed time.
            _curve.GraphPane.XAxis.Type = ZedGraph.AxisType.Linear;
            _curve.GraphPane.XAxis.ScaleFormatEvent += new ZedGraph.Axis.ScaleFormatHandler(FormatElapsed);
            _curve.BTSGraphControl.AxisChange();
            _curve.BTSGraphControl.Dock = DockStyle.Fill;
            _tabControl.TabPages[3].Controls.Add(_curve.BTSGraphControl);
            // The menu handler attaches to the new curve's control, so it is hooked up only once
            // that control exists.
            InitScaleMenu();
        }

        /// <summary>
        /// A time in ms as hours:minutes:seconds.
        /// </summary>
        private static string FormatElapsed(ZedGraph.GraphPane pane, ZedGraph.Axis axis, double val, int index)
        {
            TimeSpan t = TimeSpan.FromMilliseconds(val);
            // Hours are the floor of TotalHours, so they keep counting past a day: 90061000 ms
            // shows as 25:01:01.
            return string.Format("{0}:{1:D2}:{2:D2}", (long)Math.Floor(t.TotalHours), t.Minutes, t.Seconds);
        }

        /// <summary>
        /// The curve's axes: total time in ms on X, voltage in V on Y1, current in A on Y2.
        /// </summary>
        private static CurverItem NewCurverItem()
        {
            CurverItem item = new CurverItem();
            item.XType = Common.Nda.Curve.AxisType.TotalTime;
            item.UnitIndex = Unit.UnitIndex.S;
            item.BackColor = Color.White;
            item.XVisable = true;
            item.Y1Visable = true;
            item.Y2Visable = true;
            item.TitleVisable = true;
            CurverLineItem lineVolt = new CurverLineItem();
            lineVolt.YAxisType = "Y1";
            lineVolt.ParamType = Common.Nda.Curve.AxisType.Volt;
            lineVolt.UnitIndex = Unit.UnitIndex.V;
            lineVolt.ForeColor = Color.Red;
            lineVolt.IsShow = true;
            CurverLineItem lineCurr = new CurverLineItem();
            lineCurr.YAxisType = "Y2";
            lineCurr.ParamType = Common.Nda.Curve.AxisType.Curr;
            lineCurr.UnitIndex = Unit.UnitIndex.A;
            lineCurr.ForeColor = Color.Blue;
            lineCurr.IsShow = true;
            // The lines are added in the same order as the series FillCurve passes.
            item.YName.Add(lineVolt);
            item.YName.Add(lineCurr);
            return item;
        }
    }
}
