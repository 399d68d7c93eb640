using System;
using System.Collections.Generic;
using Common;
using Curve;

namespace BTSDALib
{
    /// <summary>
    /// One chart of the data analysis: the curve settings it draws (CurveParam: an X type and up
    /// to four Y lines), the chart's axes made from them (CurverItem) and the chart itself
    /// (Curve). A Y line is drawn from the file's curve columns cut at each step, so a line does
    /// not join the end of one step to the start of the next; with capacity accumulation on,
    /// capacity values go on from what the earlier steps of the same cycle gave.
    /// </summary>
    public class CurveDisplay
    {
        public CurveDisplay(CurveParam curveParam, SystemUnit sysUnit)
            : this(curveParam, sysUnit, default(Step.RateType))
        {
        }

        public CurveDisplay(CurveParam curveParam, SystemUnit sysUnit, Step.RateType rateType)
        {
            CurveParam = curveParam;
            RateType = rateType;
            CurverItem = NewCurverItem(curveParam);
            Curve = new MultiYDemo(CurverItem);
        }

        public CurveParam CurveParam { get; private set; }

        public CurverItem CurverItem { get; private set; }

        public MultiYDemo Curve { get; private set; }

        /// <summary>
        /// The rate capacities are shown in.
        /// </summary>
        public Step.RateType RateType { get; private set; }

        /// <summary>
        /// The chart's axes: X of the curve's X type, Y1 to Y4 from its first four Y lines.
        /// </summary>
        private static CurverItem NewCurverItem(CurveParam p)
        {
            CurverItem item = new CurverItem();
            item.XType = p.XType;
            item.UnitIndex = Common.Unit.GetPlusDefaultIndex(Common.Nda.Curve.UnitType(p.XType));
            item.BackColor = p.BackColor;
            item.XVisable = true;
            item.Y1Visable = true;
            item.Y2Visable = true;
            item.Y3Visable = true;
            item.Y4Visable = true;
            item.TitleVisable = true;
            for (int i = 0; i < Math.Min(4, p.ListYLine.Count); i++)
            {
                CurveLineParam line = p.ListYLine[i];
                CurverLineItem y = new CurverLineItem();
                y.YAxisType = "Y" + (i + 1);
                y.ParamType = line.AxisType;
                y.UnitIndex = Common.Unit.GetPlusDefaultIndex(Common.Nda.Curve.UnitType(line.AxisType));
                y.ForeColor = line.Color;
                y.IsShow = line.IsShow;
                y.AuxID = line.AuxID;
                y.AuxType = line.AuxType;
                y.TypeID = line.TypeID;
                item.YName.Add(y);
            }
            return item;
        }

        /// <summary>
        /// Draws Y line yIndex anew from the curve columns: one run of points a step split (all
        /// points as one run without splits), scaled by unitMag, with chRange as the line's range.
        /// False when the columns hold no X or no Y of the line's types.
        /// </summary>
        public bool DrawSingleLine(List<Common.Nda.Curve.CurveDatas> listCurveData, List<CurveSplit> listStepDataSplit, int yIndex,
            double chRange, double unitMag, bool bEnableCapAccumulation)
        {
            CurverLineItem yName = CurverItem.YName[yIndex];
            Curve.RemoveCurver(yName, "");
            Common.Nda.Curve.AxisType xType = CurverItem.XType;
            Common.Nda.Curve.AxisType yType = CurveParam.ListYLine[yIndex].AxisType;
            Common.Nda.Curve.CurveDatas x = Find(listCurveData, xType);
            Common.Nda.Curve.CurveDatas y = Find(listCurveData, yType);
            if (x == null || y == null)
            {
                return false;
            }
            List<List<double>> xs = new List<List<double>>();
            List<List<double>> ys = new List<List<double>>();
            if (listStepDataSplit == null || listStepDataSplit.Count == 0)
            {
                xs.Add(new List<double>(x.ListData));
                ys.Add(new List<double>(y.ListData));
            }
            else
            {
                foreach (CurveSplit split in listStepDataSplit)
                {
                    int count = Math.Min(split.DataCount, Math.Min(x.ListData.Count, y.ListData.Count) - split.FirstPos);
                    if (count <= 0)
                    {
                        continue;
                    }
                    List<double> xv = x.ListData.GetRange(split.FirstPos, count);
                    List<double> yv = y.ListData.GetRange(split.FirstPos, count);
                    AddAccumulationCap(xv, split.LastStepCap, xType, bEnableCapAccumulation);
                    AddAccumulationCap(yv, split.LastStepCap, yType, bEnableCapAccumulation);
                    xs.Add(xv);
                    ys.Add(yv);
                }
            }
            Curve.AddLineItem(yName, xs, ys, CurverItem.BackColor, unitMag, "", -1, chRange);
            return true;
        }

        private static Common.Nda.Curve.CurveDatas Find(List<Common.Nda.Curve.CurveDatas> list, Common.Nda.Curve.AxisType t)
        {
            if (list == null)
            {
                return null;
            }
            return list.Find(c => c.Line != null && c.Line.AxisType == t);
        }

        /// <summary>
        /// Adds the capacity the earlier steps left to capacity values (in place), when
        /// accumulation is on.
        /// </summary>
        public static void AddAccumulationCap(List<double> listValue, double dAccumulationCap, Common.Nda.Curve.AxisType t, bool bEnable)
        {
            if (!bEnable || t != Common.Nda.Curve.AxisType.Cap || dAccumulationCap == 0)
            {
                return;
            }
            for (int i = 0; i < listValue.Count; i++)
            {
                listValue[i] += dAccumulationCap;
            }
        }

        /// <summary>
        /// The values with each step's split getting the capacity its cycle's earlier steps left,
        /// when accumulation is on and the values are capacities; values already laid out by
        /// cycle (bCycleLayer) come back as they are.
        /// </summary>
        public static List<double> AddAccumulationCap(List<double> listValue, Common.Nda.Curve.AxisType t, bool bCycleLayer, bool bEnable,
            List<CurveSplit> listStepDataSplit)
        {
            if (bCycleLayer || !bEnable || t != Common.Nda.Curve.AxisType.Cap || listStepDataSplit == null)
            {
                return listValue;
            }
            List<double> list = new List<double>(listValue);
            foreach (CurveSplit split in listStepDataSplit)
            {
                for (int i = split.FirstPos; i < split.FirstPos + split.DataCount && i < list.Count; i++)
                {
                    list[i] += split.LastStepCap;
                }
            }
            return list;
        }
    }
}
