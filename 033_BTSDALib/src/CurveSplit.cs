using System.Collections.Generic;
using Common;
using Common.Nda;

namespace BTSDALib
{
    /// <summary>
    /// A run of consecutive curve points (FirstPos, DataCount) that is drawn as one line: one
    /// step's points, or one cycle's points with its steps as ListSubSplit. LastStepCap is the
    /// capacity the earlier steps of the same cycle left, which is added on when capacity is
    /// accumulated across a cycle.
    /// </summary>
    public class CurveSplit
    {
        public int FirstPos;

        public int DataCount;

        public StepType.type StepType;

        public double LastStepCap;

        public List<CurveSplit> ListSubSplit;

        /// <summary>
        /// Cuts the curve points at step boundaries into listSplit (cleared first): the point of
        /// each step's FirstSeqID starts its split and the points up to its LastSeqID belong to
        /// it, found in the SeqID column of listCurveData. Nothing is cut without such a column.
        /// Each split's LastStepCap is the sum of the capacities of the steps before it in the
        /// same cycle.
        /// </summary>
        public static void SplitStepData(List<Common.Nda.Curve.StepParam> listStep, List<Common.Nda.Curve.CurveDatas> listCurveData, List<CurveSplit> listSplit)
        {
            listSplit.Clear();
            if (listStep == null || listCurveData == null)
            {
                return;
            }
            Common.Nda.Curve.CurveDatas seq = listCurveData.Find(c => c.Line != null && c.Line.AxisType == Common.Nda.Curve.AxisType.SeqID);
            if (seq == null)
            {
                return;
            }
            List<double> seqs = seq.ListData;
            int pos = 0;
            uint cycleID = 0;
            double cap = 0;
            foreach (Common.Nda.Curve.StepParam step in listStep)
            {
                while (pos < seqs.Count && seqs[pos] < step.FirstSeqID)
                {
                    pos++;
                }
                int first = pos;
                while (pos < seqs.Count && seqs[pos] <= step.LastSeqID)
                {
                    pos++;
                }
                if (step.CycleID != cycleID)
                {
                    cycleID = step.CycleID;
                    cap = 0;
                }
                CurveSplit split = new CurveSplit();
                split.FirstPos = first;
                split.DataCount = pos - first;
                split.StepType = step.StepTypee;
                split.LastStepCap = cap;
                listSplit.Add(split);
                cap += step.Cap;
            }
        }
    }
}
