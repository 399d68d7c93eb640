using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Common
{
    /// <summary>
    /// What a step file gets before it is started: the protections merged into its steps and the
    /// check of its steps against the channel and the device (the start, the reset and the step
    /// editor call these; a start goes on only with ListCheckErr empty).
    ///
    /// Values are in their base units (A, V, W, degree C); a channel's current ranges come as the
    /// device gives them (negative for mA) and are read through Unit.GetCurrRange.
    /// Check rules: the file has steps, no more than the device numbers (Step.MaxStepCount); a
    /// step's current values (limit, cutoff) are within the channel's largest range (a charge step
    /// within the charge range of the parallel channels when one is given), its voltage values
    /// within the voltage range, its power limit within current range times voltage range; aux
    /// limits within the aux channel's ranges when the channel has aux channels; a jump goes to a
    /// step of the file; a cycle starts at a step before it and counts more than 0; a CCCV / CV
    /// (dis)charge step sets its cutoff current when the settings ask for it; a reset given a start
    /// step (StartStepID not 0) starts at a step of the file. A fault of one step carries its StepID and type, a fault of the whole file
    /// an empty StepID.
    /// </summary>
    public partial class Step
    {
        /// <summary>
        /// The ATL protection the file was saved with (null: none); merged by MergeAtlPrt.
        /// </summary>
        public StepAtlPrt AtlPrt { get; set; }

        /// <summary>
        /// The backup the test's data get when it ends (null: none).
        /// </summary>
        public BackupParam BackupParam { get; set; }

        /// <summary>
        /// Faults the last CheckStep / CheckZwjVer found (not saved with the file).
        /// </summary>
        public List<StepErr> ListCheckErr { get; } = new List<StepErr>();

        /// <summary>
        /// What the last check only points out (not saved with the file).
        /// </summary>
        public List<StepErr> ListCheckWarning { get; } = new List<StepErr>();

        public void CheckStep(List<float> listRange, float currRange, int voltRange, bool auxChl, int auxVoltRange, int auxTempRange,
            SystemSet sysSet, bool isStepReset, DevType.type devType, Device dev)
        {
            CheckStep(new StepCheckCnd(listRange, currRange, voltRange, auxChl, auxVoltRange, auxTempRange, sysSet, isStepReset, devType, dev));
        }

        public void CheckStep(List<float> listRange, float currRange, int voltRange, bool auxChl, int auxVoltRange, int auxTempRange,
            SystemSet sysSet, DevType.type devType, Device dev)
        {
            CheckStep(new StepCheckCnd(listRange, currRange, voltRange, auxChl, auxVoltRange, auxTempRange, sysSet, false, devType, dev));
        }

        /// <summary>
        /// Checks the file against cnd (see the class comment); the faults go to ListCheckErr.
        /// </summary>
        public void CheckStep(StepCheckCnd cnd)
        {
            ListCheckErr.Clear();
            ListCheckWarning.Clear();
            if (cnd == null)
            {
                cnd = new StepCheckCnd();
            }
            int maxCount = MaxStepCount(cnd.DevType);
            if (ListStep.Count == 0)
            {
                AddErr(null, Resource.Resource.stepCount + ": 0");
                return;
            }
            if (ListStep.Count > maxCount)
            {
                AddErr(null, (maxCount == 255 ? Resource.Resource.stepCount255 : Resource.Resource.stepCount)
                    + string.Format(CultureInfo.InvariantCulture, ": {0} > {1}", ListStep.Count, maxCount));
            }

            HashSet<int> ids = new HashSet<int>();
            foreach (StepItem item in ListStep)
            {
                ids.Add(item.StepID);
            }
            float maxRange = 0;
            foreach (float r in cnd.ListRange ?? new List<float>())
            {
                maxRange = Math.Max(maxRange, Unit.GetCurrRange(r));
            }

            for (int i = 0; i < ListStep.Count; i++)
            {
                StepItem item = ListStep[i];
                Common.StepType.type t = item.StepTypee;
                StepLimitItem limit = item.Limit ?? new StepLimitItem();

                float range = maxRange;
                if (Common.StepType.IsCharge(t) && cnd.CurrRange > 0)
                {
                    range = cnd.CurrRange;
                }
                if (range > 0)
                {
                    CheckMax(item, limit.limitCurr, range, Resource.Resource.NotWithinTheCurrentRange);
                    CheckMax(item, limit.cutoffCurr, range, Resource.Resource.NotWithinTheCurrentRange);
                }
                if (cnd.VoltRange > 0)
                {
                    CheckMax(item, limit.limitVolt, cnd.VoltRange, Resource.Resource.NotWithinVoltageRange);
                    CheckMax(item, limit.cutoffVolt, cnd.VoltRange, Resource.Resource.NotWithinVoltageRange);
                }
                if (range > 0 && cnd.VoltRange > 0)
                {
                    CheckMax(item, limit.limitPow, range * cnd.VoltRange, Resource.Resource.Power + " " + Resource.Resource.LimitRange);
                }
                if (cnd.AuxChl)
                {
                    if (cnd.AuxVoltRange > 0)
                    {
                        CheckMax(item, limit.auxLimitVoltH, cnd.AuxVoltRange, Resource.Resource.NotWithinVoltageRange);
                        CheckMax(item, limit.auxLimitVolt, cnd.AuxVoltRange, Resource.Resource.NotWithinVoltageRange);
                    }
                    if (cnd.AuxTempRange > 0)
                    {
                        CheckMax(item, limit.auxLimitTempH, cnd.AuxTempRange, Resource.Resource.tempNotInRange);
                    }
                }

                double jump;
                if (Number(limit.jumpStepID, out jump) && !ids.Contains((int)jump))
                {
                    AddErr(item, Resource.Resource.jumpStepID + ": " + limit.jumpStepID.Trim());
                }

                if (t == Common.StepType.type.CYCLE)
                {
                    double start;
                    double count;
                    bool before = false;
                    if (Number(limit.startStepID, out start))
                    {
                        for (int j = 0; j < i; j++)
                        {
                            if (ListStep[j].StepID == (int)start)
                            {
                                before = true;
                            }
                        }
                    }
                    if (!before)
                    {
                        AddErr(item, Resource.Resource.cycleNotInRange + ": " + limit.startStepID);
                    }
                    if (!Number(limit.cycleCount, out count) || count < 1)
                    {
                        AddErr(item, Resource.Resource.CycleCnt + ": " + limit.cycleCount);
                    }
                }

                if (cnd.SysSet != null && string.IsNullOrWhiteSpace(limit.cutoffCurr))
                {
                    bool must = (t == Common.StepType.type.CCCV && cnd.SysSet.MustSetCutoffCurrWhenCCCVChg)
                        || (t == Common.StepType.type.CCCVDch && cnd.SysSet.MustSetCutoffCurrWhenCCCVDCChg)
                        || (t == Common.StepType.type.CV && cnd.SysSet.MustSeCutoffCurrWhenCVChg)
                        || (t == Common.StepType.type.CV_DC && cnd.SysSet.MustSetCutoffCurrWhenCVDChg)
                        || (t == Common.StepType.type.PCCCV && cnd.SysSet.MustSetCutoffCurrWhenPCCCV);
                    if (must)
                    {
                        AddErr(item, Resource.Resource.mustSetCurrCutoff);
                    }
                }
            }

            // StartStepID 0: no start step chosen (the API and the editor's reset send it so).
            if (cnd.IsStepReset && StartStepID != 0 && !ids.Contains(StartStepID))
            {
                AddErr(null, Resource.Resource.FailedGetStepNotExist + string.Format(CultureInfo.InvariantCulture, ": {0}", StartStepID));
            }
        }

        /// <summary>
        /// The steps the device's middle machine cannot run: a device that reports the step
        /// functions it runs (ListZwjFunc, by the protocol's step type numbers) runs only those.
        /// Each one also goes to ListCheckErr. A device that reports none, or no device, passes.
        /// </summary>
        public List<Tuple<int, Common.StepType.type, SysStepLimit.type>> CheckZwjVer(Device dev, bool globalPrtApplyToAll = false)
        {
            List<Tuple<int, Common.StepType.type, SysStepLimit.type>> list = new List<Tuple<int, Common.StepType.type, SysStepLimit.type>>();
            if (dev == null || dev.ListZwjFunc == null || dev.ListZwjFunc.Count == 0)
            {
                return list;
            }
            foreach (StepItem item in ListStep)
            {
                if (!dev.ListZwjFunc.Contains((uint)item.StepTypee))
                {
                    list.Add(new Tuple<int, Common.StepType.type, SysStepLimit.type>(item.StepID, item.StepTypee, default(SysStepLimit.type)));
                    AddErr(item, Resource.Resource1.Unsupported + " (" + Resource.Resource.ZwjVersion + " " + dev.ZwjVer + ")");
                }
            }
            return list;
        }

        /// <summary>
        /// The text of what CheckZwjVer found, one step a line, with the advice to update the
        /// middle machine when the client allows its functions to be checked.
        /// </summary>
        public string GetCheckZwjVerStr(List<Tuple<int, Common.StepType.type, SysStepLimit.type>> list, bool allowZwjFunc)
        {
            string text = string.Empty;
            foreach (Tuple<int, Common.StepType.type, SysStepLimit.type> item in list ?? new List<Tuple<int, Common.StepType.type, SysStepLimit.type>>())
            {
                text += string.Format(Resource.Resource1.stepNo, item.Item1) + "(" + Common.StepType.Text(item.Item2) + "): " + Resource.Resource1.Unsupported + "\n";
            }
            if (allowZwjFunc && text.Length > 0)
            {
                text += Resource.Resource.pleaseUpdateZwj;
            }
            return text;
        }

        /// <summary>
        /// Gives the file's whole protection (WholePrt) to each step that leaves a value empty
        /// (overWrite: the whole value replaces the step's own): a 4S board keeps protections by
        /// step only. Settings that protect nothing in the step file (sysSet) are not read.
        /// </summary>
        public void MergeWholePrt(SystemSet sysSet, bool overWrite = true)
        {
            if (WholePrt == null)
            {
                return;
            }
            foreach (StepItem item in ListStep)
            {
                if (item.StepTypee == Common.StepType.type.CYCLE || item.StepTypee == Common.StepType.type.END)
                {
                    continue;
                }
                if (item.Prt == null)
                {
                    item.Prt = new StepPrtItem();
                }
                MergeValues(WholePrt, item.Prt, overWrite);
            }
        }

        /// <summary>
        /// Sets the current range of each CCCV step that has none: the first range of the channel
        /// (with its parallel channels) that holds the step's limit current, else the largest;
        /// the range is kept as its number from 1 (the step record's range byte).
        /// </summary>
        public void SetCCCVRange(SystemSet sysSet, List<float> listParalRange)
        {
            if (listParalRange == null || listParalRange.Count == 0)
            {
                return;
            }
            foreach (StepItem item in ListStep)
            {
                Common.StepType.type t = item.StepTypee;
                if (t != Common.StepType.type.CCCV && t != Common.StepType.type.CCCVDch && t != Common.StepType.type.PCCCV)
                {
                    continue;
                }
                if (item.Prt == null)
                {
                    item.Prt = new StepPrtItem();
                }
                if (!string.IsNullOrWhiteSpace(item.Prt.CurrRange))
                {
                    continue;
                }
                double curr;
                Number(item.Limit == null ? "" : item.Limit.limitCurr, out curr);
                int best = -1;
                int largest = 0;
                for (int i = 0; i < listParalRange.Count; i++)
                {
                    float r = Unit.GetCurrRange(listParalRange[i]);
                    if (r > Unit.GetCurrRange(listParalRange[largest]))
                    {
                        largest = i;
                    }
                    if (r >= Math.Abs(curr) && (best < 0 || r < Unit.GetCurrRange(listParalRange[best])))
                    {
                        best = i;
                    }
                }
                item.Prt.CurrRange = ((best < 0 ? largest : best) + 1).ToString(CultureInfo.InvariantCulture);
            }
        }

        public void MergeAtlPrt(StepAtlPrt prt, SystemSet sysSet, float chgParalRange = 0, bool overWrite = true)
        {
            if (prt != null)
            {
                MergeAtlPrt(prt.Atl, sysSet, chgParalRange, overWrite);
            }
        }

        /// <summary>
        /// Gives the ATL protection prt to the steps: each step gets the section of its type (CC
        /// charge, CCCV charge, CC discharge, CV charge, rest) and the sections of every step
        /// (safe, whole, lead, record, other), in the values it leaves empty; with overWrite, or
        /// where the settings allow no ATL protection of a single step, prt's values replace the
        /// step's. chgParalRange (the parallel charge range) is taken for the callers; the values
        /// are not scaled by it.
        /// </summary>
        public void MergeAtlPrt(StepAtlPrtItem prt, SystemSet sysSet, float chgParalRange = 0, bool overWrite = true)
        {
            if (prt == null)
            {
                return;
            }
            bool replace = overWrite || (sysSet != null && !sysSet.AllowAtlPrtInSingleStep);
            foreach (StepItem item in ListStep)
            {
                if (item.Atl == null)
                {
                    item.Atl = new StepAtlPrtItem();
                }
                Common.StepType.type t = item.StepTypee;
                if (t == Common.StepType.type.CC)
                {
                    MergeValues(prt.CCChg, item.Atl.CCChg, replace);
                }
                else if (t == Common.StepType.type.CCCV)
                {
                    MergeValues(prt.CCCVChg, item.Atl.CCCVChg, replace);
                }
                else if (t == Common.StepType.type.CCD)
                {
                    MergeValues(prt.CCDChg, item.Atl.CCDChg, replace);
                }
                else if (t == Common.StepType.type.CV)
                {
                    MergeValues(prt.CVChg, item.Atl.CVChg, replace);
                }
                else if (t == Common.StepType.type.REST)
                {
                    MergeValues(prt.Rest, item.Atl.Rest, replace);
                }
                MergeValues(prt.Safe, item.Atl.Safe, replace);
                MergeValues(prt.Whole, item.Atl.Whole, replace);
                MergeValues(prt.Lead, item.Atl.Lead, replace);
                MergeValues(prt.Record, item.Atl.Record, replace);
                MergeValues(prt.Other, item.Atl.Other, replace);
            }
        }

        /// <summary>
        /// Gives the file's global protection to its steps: the fire temperature limits become the
        /// temperature protection of each step that sets none.
        /// </summary>
        public void MergeStepGlobalPrt()
        {
            if (GlobalPrt == null)
            {
                return;
            }
            foreach (StepItem item in ListStep)
            {
                if (item.StepTypee == Common.StepType.type.CYCLE || item.StepTypee == Common.StepType.type.END)
                {
                    continue;
                }
                if (item.Prt == null)
                {
                    item.Prt = new StepPrtItem();
                }
                if (string.IsNullOrWhiteSpace(item.Prt.prtTempH) && !string.IsNullOrWhiteSpace(GlobalPrt.FireTempH))
                {
                    item.Prt.prtTempH = GlobalPrt.FireTempH;
                }
                if (string.IsNullOrWhiteSpace(item.Prt.prtTempL) && !string.IsNullOrWhiteSpace(GlobalPrt.FireTempL))
                {
                    item.Prt.prtTempL = GlobalPrt.FireTempL;
                }
            }
        }

        void AddErr(StepItem item, string error)
        {
            StepErr err = new StepErr();
            err.Error = error;
            if (item != null)
            {
                err.StepID = item.StepID.ToString(CultureInfo.InvariantCulture);
                err.StepType = item.StepTypee;
            }
            ListCheckErr.Add(err);
        }

        void CheckMax(StepItem item, string text, double max, string error)
        {
            double value;
            if (Number(text, out value) && Math.Abs(value) > max + 1e-9)
            {
                AddErr(item, string.Format(CultureInfo.InvariantCulture, "{0}: {1} > {2}", error, text.Trim(), max));
            }
        }

        static bool Number(string text, out double value)
        {
            value = 0;
            return !string.IsNullOrWhiteSpace(text)
                && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Copies src's values into dst: text values where dst's is empty (all of src's set ones
        /// with overWrite), value objects looked into, lists where dst's is empty.
        /// </summary>
        static void MergeValues(object src, object dst, bool overWrite)
        {
            if (src == null || dst == null || src.GetType() != dst.GetType())
            {
                return;
            }
            foreach (PropertyInfo p in src.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                object s = p.GetValue(src, null);
                object d = p.GetValue(dst, null);
                if (p.PropertyType == typeof(string))
                {
                    if (!string.IsNullOrWhiteSpace((string)s) && (overWrite || string.IsNullOrWhiteSpace((string)d)))
                    {
                        p.SetValue(dst, s, null);
                    }
                }
                else if (s is IList)
                {
                    if (d == null || ((IList)d).Count == 0 || overWrite)
                    {
                        IList copy = (IList)Activator.CreateInstance(s.GetType());
                        foreach (object x in (IList)s)
                        {
                            copy.Add(x);
                        }
                        p.SetValue(dst, copy, null);
                    }
                }
                else if (p.PropertyType.IsClass && s != null)
                {
                    if (d == null)
                    {
                        p.SetValue(dst, s, null);
                    }
                    else
                    {
                        MergeValues(s, d, overWrite);
                    }
                }
            }
        }
    }
}
