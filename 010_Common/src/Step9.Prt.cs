/*
 * Fills each blank protection or recording field of one step item from the step file's global
 * values, one field at a time, and creates the item's Prt block if it has none.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public partial class Step9
    {
        /// <summary>
        /// Gives the step item the step file's whole-test protections and records where it sets
        /// none of its own (its own values stay).
        /// </summary>
        public static void MergeWholePrt(Step9 step, StepItem9 item)
        {
            // When any of these is null the method returns early, leaving item.Prt unchanged and
            // not creating it.
            if (step == null || step.GlobalPrt == null || item == null)
                return;
            StepPrtAndRecord g = step.GlobalPrt;
            // The assignment inside ?? attaches the new block to the item, so the writes below
            // land on the item itself.
            StepItem9Prt p = item.Prt ?? (item.Prt = new StepItem9Prt());
            p.PrtCapH = Pick(p.PrtCapH, g.PrtCapH);
            p.PrtCurrH = Pick(p.PrtCurrH, g.PrtCurrH);
            p.PrtCurrL = Pick(p.PrtCurrL, g.PrtCurrL);
            p.PrtEngH = Pick(p.PrtEngH, g.PrtEngH);
            p.PrtSingleVoltH = Pick(p.PrtSingleVoltH, g.PrtSingleVoltH);
            p.PrtSingleVoltL = Pick(p.PrtSingleVoltL, g.PrtSingleVoltL);
            p.PrtTempH = Pick(p.PrtTempH, g.PrtTempH);
            p.PrtTempL = Pick(p.PrtTempL, g.PrtTempL);
            p.PrtVoltH = Pick(p.PrtVoltH, g.PrtVoltH);
            p.PrtVoltL = Pick(p.PrtVoltL, g.PrtVoltL);
            p.RecordCurr = Pick(p.RecordCurr, g.RecordCurr);
            p.RecordTime = Pick(p.RecordTime, g.RecordTime);
            p.RecordVolt = Pick(p.RecordVolt, g.RecordVolt);
        }

        static string Pick(string own, string whole)
        {
            // A value of only whitespace counts as unset. When both values are null the result is
            // "", so after a merge no field is ever null.
            return string.IsNullOrWhiteSpace(own) ? (whole ?? "") : own;
        }
    }
}
