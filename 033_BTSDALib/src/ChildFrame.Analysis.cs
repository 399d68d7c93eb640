using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BTSDALib.DCIR;
using BTSDALib.GITT;
using Common;
using Common.Ndc;
using Common.Resource;

namespace BTSDALib
{
    /// <summary>
    /// The file's DCIR values and GITT pulses, each on a tab of its own, worked out with the
    /// program's DCIR and GITT settings (DcirConfig.ini, GittConfig.ini in the config folder).
    /// </summary>
    public partial class ChildFrame
    {
        private DcirConfig _dcirConfig;
        private GittConfig _gittConfig;
        private DataGridView _gridDcir;
        private DataGridView _gridGitt;
        private List<DcirParam> _listDcir = new List<DcirParam>();
        private List<GittParam> _listGitt = new List<GittParam>();

        /// <summary>
        /// The DCIR settings (the program's shared ones unless set before the file opens).
        /// </summary>
        public DcirConfig DcirConfig
        {
            get { return _dcirConfig ?? (_dcirConfig = DcirConfig.GetInstance()); }
            set { _dcirConfig = value; }
        }

        /// <summary>
        /// The GITT settings (the program's shared ones unless set before the file opens).
        /// </summary>
        public GittConfig GittConfig
        {
            get { return _gittConfig ?? (_gittConfig = GittConfig.GetInstance()); }
            set { _gittConfig = value; }
        }

        public DataGridView GridDcir
        {
            get { return _gridDcir; }
        }

        public DataGridView GridGitt
        {
            get { return _gridGitt; }
        }

        public List<DcirParam> ListDcir
        {
            get { return _listDcir; }
        }

        public List<GittParam> ListGitt
        {
            get { return _listGitt; }
        }

        private void InitAnalysisView()
        {
            _gridDcir = NewGrid("No.", Resource.cycleID, Resource.stepID + "1", "V1(V)", "I1(A)", Resource.stepID + "2", "V2(V)", "I2(A)", "DCIR(mOhm)");
            _gridGitt = NewGrid("No.", Resource.cycleID, Resource.stepID, "tau(s)", "E0(V)", "E1(V)", "E2(V)", "E3(V)", "D(cm2/s)", "lgD");
            _tabControl.TabPages.Add(NewPage(Resource.DCIR, _gridDcir));
            _tabControl.TabPages.Add(NewPage("GITT", _gridGitt));
        }

        /// <summary>
        /// A DCIR for every two steps in a row that the settings accept (the later step's cycle
        /// following on from the earlier one's), in file order, numbered from 0.
        /// </summary>
        public List<DcirParam> MakeDcir()
        {
            List<DcirParam> list = new List<DcirParam>();
            DcirConfig cfg = this.DcirConfig;
            Common.Nda.Curve.StepParam prev = null;
            foreach (Common.Nda.Curve.CycleParam cycle in _ndaFile.CycleStatisticsEx(new NdcFile.CycleStatisticsCnd()))
            {
                foreach (Common.Nda.Curve.StepParam step in cycle.ListStep)
                {
                    if (prev != null && cfg.EnableStepTeam(prev.StepTypee, step.StepTypee))
                    {
                        DcirParam p = DcirCalculation.MackSingleDcir(_ndaFile, prev, step, cfg.Dcr1, cfg.Dcr2, null);
                        p.Index = list.Count;
                        list.Add(p);
                    }
                    prev = step;
                }
            }
            return list;
        }

        /// <summary>
        /// The GITT pulses (rest, pulse, rest within a cycle) of the cycles the condition names,
        /// with D worked out by the condition.
        /// </summary>
        public List<GittParam> MakeGitt()
        {
            List<GittParam> list = new List<GittParam>();
            GittCondition cnd = this.GittConfig.Condition;
            List<uint> cycles = cnd.ListCycle;
            foreach (Common.Nda.Curve.CycleParam cycle in _ndaFile.CycleStatisticsEx(new NdcFile.CycleStatisticsCnd()))
            {
                if (cycles.Count > 0 && !cycles.Contains(cycle.CycleID))
                {
                    continue;
                }
                List<Common.Nda.Curve.StepParam> steps = cycle.ListStep;
                for (int i = 0; i <= steps.Count - 3; i++)
                {
                    if (GittParam.IsValidStepTeam(steps[i].StepTypee, steps[i + 1].StepTypee, steps[i + 2].StepTypee))
                    {
                        GittParam p = new GittParam();
                        p.SetStepValue(steps[i], steps[i + 1], steps[i + 2]);
                        p.MakeGitt(cnd);
                        list.Add(p);
                    }
                }
            }
            return list;
        }

        private void FillAnalysis()
        {
            _listDcir = MakeDcir();
            foreach (DcirParam p in _listDcir)
            {
                _gridDcir.Rows.Add(p.Index + 1, StepCycle(p.SeqID2), p.StepID1 + " " + StepType.Text(p.StepType1), p.Volt1, p.Curr1,
                    p.StepID2 + " " + StepType.Text(p.StepType2), p.Volt2, p.Curr2, p.DCIR * 1000.0);
            }
            _listGitt = MakeGitt();
            for (int i = 0; i < _listGitt.Count; i++)
            {
                GittParam p = _listGitt[i];
                _gridGitt.Rows.Add(i + 1, p.CycleID, p.StepID1 + " " + StepType.Text(p.StepType1), p.Tau,
                    p.Volt0, p.Volt1, p.Volt2, p.Volt3, p.D, p.LgD);
            }
        }

        private uint StepCycle(uint seqID)
        {
            foreach (Common.Nda.Curve.CycleParam c in _listCycle)
            {
                foreach (Common.Nda.Curve.StepParam s in c.ListStep)
                {
                    if (seqID >= s.FirstSeqID && seqID <= s.LastSeqID)
                    {
                        return c.CycleID;
                    }
                }
            }
            return 0;
        }
    }
}
