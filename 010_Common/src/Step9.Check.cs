using System;
using System.Collections.Generic;
using System.Globalization;

namespace Common
{
    public partial class Step9
    {
        /// <summary>
        /// Checks the 9S step file against cnd; what it finds goes to ListCheckErr (a start or
        /// save stops) and ListCheckWarning, each entry "step[-condition]\ttext" (StepErrWnd
        /// shows them so; a fault of the whole file has no step). Rules: the file has steps; a
        /// step's set voltage and current (numbers: a variable is checked when it runs) are within
        /// the voltage range (V) and the current range (A) where these are given; a jump
        /// condition has a value and goes to a step of the file other than its own; a loop starts
        /// at a step before it and runs more than 0 times; a reset's start step is a step of the
        /// file. A work step without any jump condition is only pointed out.
        /// </summary>
        public void CheckStep(StepCheckCnd cnd)
        {
            ListCheckErr.Clear();
            ListCheckWarning.Clear();
            if (cnd == null)
                cnd = new StepCheckCnd();
            int count = 0;
            foreach (StepItem9 item in ListStep)
            {
                if (item.StepValuee.StepType == StepType.type.StepEnd)
                    break;
                count++;
            }
            if (count == 0)
            {
                ListCheckErr.Add("\t" + Resource.Resource.stepCount + ": 0");
                return;
            }
            for (int i = 0; i < count; i++)
            {
                StepItem9 item = ListStep[i];
                int id = i + 1;
                StepType.type t = item.StepValuee.StepType;
                if (t == StepType.type.STLoop)
                {
                    if (item.StepValuee.CycleStartID < 1 || item.StepValuee.CycleStartID >= id)
                        AddErr(id, 0, Resource.Resource.cycleNotInRange + ": " + item.StepValuee.CycleStartID.ToString(CultureInfo.InvariantCulture));
                    bool countVar = item.StepValuee.ListStepValue.Exists(v => v.T == StepValueItem.Type.CYCLE_NUM && v.IsVar);
                    if (item.StepValuee.CycleCount <= 0 && !countVar)
                        AddErr(id, 0, Resource.Resource.CycleCnt + ": " + item.StepValuee.CycleCount.ToString(CultureInfo.InvariantCulture));
                    continue;
                }
                foreach (StepValueItem v in item.StepValuee.ListStepValue)
                {
                    double d;
                    if (v.IsVar || !double.TryParse(v.ValueStr, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        continue;
                    Unit.type u = StepValueItem.GetUnit(v.T);
                    if ((int)u == 32 && cnd.CurrRange > 0 && Math.Abs(d) > cnd.CurrRange)
                        AddErr(id, 0, Resource.Resource.NotWithinTheCurrentRange + ": " + v.ValueStr);
                    else if ((int)u == 16 && cnd.VoltRange > 0 && Math.Abs(d) > cnd.VoltRange)
                        AddErr(id, 0, Resource.Resource.NotWithinVoltageRange + ": " + v.ValueStr);
                }
                for (int n = 0; n < item.Cutoff.ListCutoff.Count; n++)
                {
                    CutoffValueItem c = item.Cutoff.ListCutoff[n];
                    ParamValueBase p = c.Value as ParamValueBase;
                    if ((p == null || !p.IsVar) && string.IsNullOrWhiteSpace(c.ValueStr))
                        AddErr(id, n + 1, Resource.Resource.inputFormatErr);
                    int a = (int)c.Actionn;
                    if (a > 0 && a < CutoffValueItem.FirstNamedAction && (a > count || a == id))
                        AddErr(id, n + 1, Resource.Resource.jumpStepID + ": " + a.ToString(CultureInfo.InvariantCulture));
                }
                if (item.Cutoff.ListCutoff.Count == 0 && t != StepType.type.Rest && t != StepType.type.STIDLE)
                    ListCheckWarning.Add(Entry(id, 0, Resource.Resource.Cutoff + ": 0"));
            }
            if (cnd.IsStepReset && StartStepID != 0 && (StartStepID < 1 || StartStepID > count))
                ListCheckErr.Add("\t" + Resource.Resource.FailedGetStepNotExist + string.Format(CultureInfo.InvariantCulture, ": {0}", StartStepID));
        }

        static string Entry(int stepID, int cutoffIndex, string text)
        {
            string s = cutoffIndex > 0 ? string.Format(CultureInfo.InvariantCulture, "{0}-{1}", stepID, cutoffIndex) : stepID.ToString(CultureInfo.InvariantCulture);
            return s + "\t" + text;
        }

        void AddErr(int stepID, int cutoffIndex, string text)
        {
            ListCheckErr.Add(Entry(stepID, cutoffIndex, text));
        }
    }
}
