/*
 * A modal dialog lets the user pick cycle numbers and program steps, and hands the choice back as
 * an ExpandParam. The caller fills Step, ExpandParamm, ListCycleRange, CurrRange and SysUnit
 * before the window loads, because Init reads them once in the Loaded handler. Init builds one row
 * per step before the first END step, each with a readable summary from GetStepType. It then
 * restores a previous selection or applies defaults. Both action buttons run OnApply, which builds
 * the result with GetExpandParam and checks it. IsExpand records which button closed the dialog.
 */
using BTSDALib;
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using WpfBTSDALib.Models;
using PropertyChanged;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinExpendRange.xaml 的交互逻辑
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public partial class WinExpendRange : WpfControl.Controls.WindowPopup
    {
        /// <summary>
        /// Selection from an earlier use of the dialog; when null, Init selects every cycle and
        /// every selectable step instead.
        /// </summary>
        public ExpandParam ExpandParamm;

        /// <summary>
        /// Step program whose ListStep becomes the rows; its IsRateMode and GetRate also decide
        /// whether currents are shown as C rates.
        /// </summary>
        public Step Step;

        /// <summary>
        /// Rows bound to the step grid, with 1-based StepId values. This is a plain List, so rows
        /// added after DataContext is set would not reach the view.
        /// </summary>
        public List<ExpendRangeStepModel> ExpendRangeStepList { get; set; } = new List<ExpendRangeStepModel>();
        public int CycleCount = 1;
        /// <summary>
        /// Allowed cycle spans, each from X to Y inclusive. They fill the "all cycles" text and are
        /// the bounds OnApply checks entered cycles against.
        /// </summary>
        public List<System.Drawing.Point> ListCycleRange = new List<System.Drawing.Point>();
        /// <summary>
        /// Formats the raw current, voltage, resistance and power strings into display text and
        /// unit suffixes in GetStepType.
        /// </summary>
        public SystemUnit SysUnit = new SystemUnit();
        /// <summary>
        /// Current range used for display when a step has no CurrRange of its own.
        /// </summary>
        public float CurrRange = 1000;

        /// <summary>
        /// The woven change notification calls OnSelectAllChanged whenever the bound select-all box
        /// toggles.
        /// </summary>
        [OnChangedMethod(nameof(OnSelectAllChanged))]
        public bool StepSelectAll { get; set; }

        /// <summary>
        /// Output read by the caller after the dialog closes: false after the fold button, true
        /// after the expand button.
        /// </summary>
        public bool IsExpand = true;

        /// <summary>
        /// Bound to the action choice; GetExpandParam maps true to ActionType.循环 and false to
        /// ActionType.展开.
        /// </summary>
        public bool IsCycle { get; set; }

        public WinExpendRange()
        {
            InitializeComponent();
            // The fields the caller sets after construction are only read once Loaded fires, so
            // Init waits until then.
            this.Loaded += WinExpendRange_Loaded;
        }

        private void WinExpendRange_Loaded(object sender, RoutedEventArgs e)
        {
            Init();

            // DataContext is set only after Init has filled the plain row list and set IsCycle, so
            // the first binding pass already sees every row.
            this.DataContext = this;
        }

        /// <summary>
        /// Any exception, such as a step range that float.Parse rejects, is logged, and the rest of
        /// Init is skipped, including restoring the earlier selection.
        /// </summary>
        private void Init()
        {
            try
            {
                if (Step != null)
                {
                    foreach (var item in Step.ListStep)
                    {
                        // Steps after the first END never become rows, so StepId numbering covers
                        // only the program before END.
                        if (item.StepTypee == StepType.type.END)
                        {
                            break;
                        }

                        // StepId is the row's position plus one, so IDs run 1, 2, 3 with no gaps
                        // and ID k is stored at index k-1.
                        var eStep = new ExpendRangeStepModel()
                        {
                            StepId = ExpendRangeStepList.Count + 1,
                            StepTypeStr = GetStepType(item),
                        };

                        // LABEL and GOTO rows are marked read-only, so select-all and the default
                        // selection leave them unchecked.
                        if(item.StepTypee == StepType.type.LABEL || item.StepTypee == StepType.type.GOTO)
                        {
                            eStep.CheckReadOnly = true;
                        }

                        ExpendRangeStepList.Add(eStep);
                    }
                }

                if (ExpandParamm != null)
                {
                    // The cycle text is restored exactly as it was saved, which GetExpandParam
                    // normalized when it built that parameter.
                    txtCycleRange.Text = ExpandParamm.CycleRange;

                    if (ExpandParamm.ActionTypee == ExpandParam.ActionType.循环)
                    {
                        IsCycle = true;
                    }
                    else
                    {
                        IsCycle = false;
                    }

                    // Saved IDs outside 1..row count are ignored, for example 0, or 7 when only 5
                    // rows exist. In-range IDs are checked even on read-only rows.
                    foreach (var item in ExpandParamm.ListStepID)
                    {
                        if(item > 0 && item <= ExpendRangeStepList.Count)
                        {
                            ExpendRangeStepList[item - 1].IsChecked = true;
                        }
                    }
                }
                else
                {
                    // With no earlier selection, the default is cycle mode, the full allowed cycle
                    // text, and every selectable step checked.
                    IsCycle = true;

                    txtCycleRange.Text = GetAllCycleStr();

                    foreach (var item in ExpendRangeStepList)
                    {
                        if (!item.CheckReadOnly)
                        {
                            item.IsChecked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Joins the allowed spans with ';' and writes a span whose ends match as one number. For
        /// example, (1,5) and (8,8) give "1-5;8", and an empty list gives an empty string.
        /// </summary>
        private string GetAllCycleStr()
        {
            string returnStr = string.Empty;
            foreach (var item in ListCycleRange)
            {
                // A separator is added only once something has been written, so the string never
                // starts with ';'.
                if (!string.IsNullOrWhiteSpace(returnStr))
                {
                    returnStr += ";";
                }

                if (item.X != item.Y)
                {
                    returnStr += string.Format("{0}-{1}", item.X, item.Y);
                }
                else
                {
                    returnStr += item.X.ToString();
                }
            }

            return returnStr;
        }

        /// <summary>
        /// Builds the row label: the step type's text and a space, then the step's limit values
        /// joined by ',' in a fixed order per type. An empty value still keeps its comma, so a
        /// constant-current charge with only a cutoff voltage reads as the type text, a space, then
        /// ",&lt;volt&gt;mV". Types without a case, such as LABEL, show only the type text.
        /// </summary>
        private string GetStepType(StepItem stepItem)
        {
            float range = CurrRange;
            // A step's own CurrRange takes precedence over the dialog default. Non-numeric text
            // makes float.Parse throw, and Init's catch handles that.
            if(!string.IsNullOrWhiteSpace(stepItem.Prt.CurrRange))
            {
                range = float.Parse(stepItem.Prt.CurrRange);
            }

            string returnStr = StepType.Text(stepItem.StepTypee) + " ";
            switch (stepItem.StepTypee)
            {
                case StepType.type.CC_CHARGE:
                case StepType.type.CC_DISCHARGE:
                    // The whole current field depends on limitCurr being non-empty, so a step with
                    // a rate but no current shows nothing before the comma, even in rate mode.
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
                    {
                        // In rate mode the order is: stored limitRate with "C", then a rate
                        // derived from the current by Step.GetRate, then the current in mA scaled
                        // by range when no rate can be found.
                        if (Step.IsRateMode)
                        {
                            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitRate))
                            {
                                returnStr += stepItem.Limit.limitRate + "C";
                            }
                            else if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
                            {
                                string rate1 = Step.GetRate(stepItem.Limit.limitCurr);
                                if (!string.IsNullOrWhiteSpace(rate1))
                                {
                                    //倍率
                                    returnStr += rate1 + "C";
                                }
                                else
                                {
                                    returnStr += string.Format("{0}", SysUnit.ToDisplayCurrStr(stepItem.Limit.limitCurr, range)) + SysUnit.GetUnitStr(Unit.type.mA);
                                }
                            }
                        }
                        else
                        {
                            returnStr += string.Format("{0}", SysUnit.ToDisplayCurrStr(stepItem.Limit.limitCurr, range)) + SysUnit.GetUnitStr(Unit.type.mA);
                        }
                    }
                    returnStr += ",";
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffVolt))
                    {
                        returnStr += string.Format("{0}", SysUnit.ToDisplayVoltStr(stepItem.Limit.cutoffVolt)) + SysUnit.GetUnitStr(Unit.type.mV);
                    }
                    break;
                // CC and OCV steps show limit voltage first, then the cutoff current, which is
                // chosen by the same rate-then-current order as above.
                case StepType.type.CC:
                case StepType.type.OCV:
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitVolt))
                    {
                        returnStr += string.Format("{0}", SysUnit.ToDisplayVoltStr(stepItem.Limit.limitVolt)) + SysUnit.GetUnitStr(Unit.type.mV);
                    }
                    returnStr += ",";
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffCurr))
                    {
                        if (Step.IsRateMode)
                        {
                            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffRate))
                            {
                                returnStr += stepItem.Limit.cutoffRate + "C";
                            }
                            else if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffCurr))
                            {
                                string rate1 = Step.GetRate(stepItem.Limit.cutoffCurr);
                                if (!string.IsNullOrWhiteSpace(rate1))
                                {
                                    //倍率
                                    returnStr += rate1 + "C";
                                }
                                else
                                {
                                    returnStr += string.Format("{0}", SysUnit.ToDisplayCurrStr(stepItem.Limit.cutoffCurr, range)) + SysUnit.GetUnitStr(Unit.type.mA);
                                }
                            }
                        }
                        else
                        {
                            returnStr += string.Format("{0}", SysUnit.ToDisplayCurrStr(stepItem.Limit.cutoffCurr, range)) + SysUnit.GetUnitStr(Unit.type.mA);
                        }
                    }
                    break;
                // Constant-current/constant-voltage steps show three fields: limit current, limit
                // voltage, cutoff current.
                case StepType.type.CCCV_CHARGE:
                case StepType.type.CCCV_DISCHARGE:
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
                    {
                        if (Step.IsRateMode)
                        {
                            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitRate))
                            {
                                returnStr += stepItem.Limit.limitRate + "C";
                            }
                            else if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
                            {
                                string rate1 = Step.GetRate(stepItem.Limit.limitCurr);
                                if (!string.IsNullOrWhiteSpace(rate1))
                                {
                                    //倍率
                                    returnStr += rate1 + "C";
                                }
                                else
                                {
                                    returnStr += string.Format("{0}", SysUnit.ToDisplayCurrStr(stepItem.Limit.limitCurr, range)) + SysUnit.GetUnitStr(Unit.type.mA);
                                }
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
                        {
                            returnStr += string.Format("{0}", SysUnit.ToDisplayCurrStr(stepItem.Limit.limitCurr, range)) + SysUnit.GetUnitStr(Unit.type.mA);
                        }
                    }
                    returnStr += ",";
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitVolt))
                    {
                        returnStr += string.Format("{0}", SysUnit.ToDisplayVoltStr(stepItem.Limit.limitVolt)) + SysUnit.GetUnitStr(Unit.type.mV);
                    }
                    returnStr += ",";
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffCurr))
                    {
                        if (Step.IsRateMode)
                        {
                            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffRate))
                            {
                                returnStr += stepItem.Limit.cutoffRate + "C";
                            }
                            else if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffCurr))
                            {
                                string rate1 = Step.GetRate(stepItem.Limit.cutoffCurr);
                                if (!string.IsNullOrWhiteSpace(rate1))
                                {
                                    //倍率
                                    returnStr += rate1 + "C";
                                }
                                else
                                {
                                    returnStr += string.Format("{0}", SysUnit.ToDisplayCurrStr(stepItem.Limit.cutoffCurr, range)) + SysUnit.GetUnitStr(Unit.type.mA);
                                }
                            }
                        }
                        else
                        {
                            returnStr += string.Format("{0}", SysUnit.ToDisplayCurrStr(stepItem.Limit.cutoffCurr, range)) + SysUnit.GetUnitStr(Unit.type.mA);
                        }
                    }
                    break;
                // Pattern charge adds a fourth field, the auxiliary limit voltage, after the three
                // fields used by the constant-current/constant-voltage steps.
                case StepType.type.PATT_CHARGE:
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
                    {
                        if (Step.IsRateMode)
                        {
                            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitRate))
                            {
                                returnStr += stepItem.Limit.limitRate + "C";
                            }
                            else if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
                            {
                                string rate1 = Step.GetRate(stepItem.Limit.limitCurr);
                                if (!string.IsNullOrWhiteSpace(rate1))
                                {
                                    //倍率
                                    returnStr += rate1 + "C";
                                }
                                else
                                {
                                    returnStr += string.Format("{0}", SysUnit.ToDisplayCurrStr(stepItem.Limit.limitCurr, range)) + SysUnit.GetUnitStr(Unit.type.mA);
                                }
                            }
                        }
                        else
                        {
                            returnStr += string.Format("{0}", SysUnit.ToDisplayCurrStr(stepItem.Limit.limitCurr, range)) + SysUnit.GetUnitStr(Unit.type.mA);
                        }
                    }
                    returnStr += ",";
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitVolt))
                    {
                        returnStr += string.Format("{0}", SysUnit.ToDisplayVoltStr(stepItem.Limit.limitVolt)) + SysUnit.GetUnitStr(Unit.type.mV);
                    }
                    returnStr += ",";
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffCurr))
                    {
                        if (Step.IsRateMode)
                        {
                            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffRate))
                            {
                                returnStr += stepItem.Limit.cutoffRate + "C";
                            }
                            else if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffCurr))
                            {
                                string rate1 = Step.GetRate(stepItem.Limit.cutoffCurr);
                                if (!string.IsNullOrWhiteSpace(rate1))
                                {
                                    //倍率
                                    returnStr += rate1 + "C";
                                }
                                else
                                {
                                    returnStr += string.Format("{0}", SysUnit.ToDisplayCurrStr(stepItem.Limit.cutoffCurr, range)) + SysUnit.GetUnitStr(Unit.type.mA);
                                }
                            }
                        }
                        else
                        {
                            returnStr += string.Format("{0}", SysUnit.ToDisplayCurrStr(stepItem.Limit.cutoffCurr, range)) + SysUnit.GetUnitStr(Unit.type.mA);
                        }
                    }
                    returnStr += ",";
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.auxLimitVolt))
                    {
                        returnStr += SysUnit.ToDisplayVoltStr(stepItem.Limit.auxLimitVolt) + SysUnit.GetUnitStr(Unit.type.mV);
                    }
                    break;
                // Resistance steps show only the limit resistance, scaled by range and given in
                // mΩ.
                case StepType.type.IR:
                case StepType.type.OCIR: // IR(mΩ)
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitIr))
                    {
                        returnStr += string.Format("{0}", SysUnit.ToDisplayValueStr(stepItem.Limit.limitIr, Unit.type.mR, range)) + SysUnit.GetUnitStr(Unit.type.mR);
                    }
                    break;
                // These resistance variants add the limit voltage as a second field.
                case StepType.type.MIR:
                case StepType.type.MOCIR: // IR(mΩ)
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitIr))
                    {
                        returnStr += string.Format("{0}", SysUnit.ToDisplayValueStr(stepItem.Limit.limitIr, Unit.type.mR, range)) + SysUnit.GetUnitStr(Unit.type.mR);
                    }
                    returnStr += ",";
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitVolt))
                    {
                        returnStr += string.Format("{0}", SysUnit.ToDisplayVoltStr(stepItem.Limit.limitVolt)) + SysUnit.GetUnitStr(Unit.type.mV);
                    }
                    break;
                // Power steps show the limit power in mW; the M-prefixed variants below also
                // append the limit voltage.
                case StepType.type.POWER_CHARGE_POINT:
                case StepType.type.POWER_DISCHARGE_POINT:
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitPow))
                    {
                        returnStr += string.Format("{0}", SysUnit.ToDisplayValueStr(stepItem.Limit.limitPow, Unit.type.mW, range)) + SysUnit.GetUnitStr(Unit.type.mW);
                    }
                    break;
                case StepType.type.MPOWER_CHARGE_POINT:
                case StepType.type.MPOWER_DISCHARGE_POINT:
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitPow))
                    {
                        returnStr += string.Format("{0}", SysUnit.ToDisplayValueStr(stepItem.Limit.limitPow, Unit.type.mW, range)) + SysUnit.GetUnitStr(Unit.type.mW);
                    }
                    returnStr += ",";
                    if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitVolt))
                    {
                        returnStr += string.Format("{0}", SysUnit.ToDisplayVoltStr(stepItem.Limit.limitVolt)) + SysUnit.GetUnitStr(Unit.type.mV);
                    }
                    break;
                case StepType.type.GOTO:
                    // GOTO rows show the target step ID and the loop count separated by ", ",
                    // without unit formatting.
                    returnStr += stepItem.Limit.startStepID + ", " + stepItem.Limit.cycleCount;
                    break;
            }


            return returnStr;
        }

        /// <summary>
        /// Read-only rows are skipped in both directions, so a LABEL or GOTO row checked from a
        /// saved selection stays checked when select-all is cleared.
        /// </summary>
        private void OnSelectAllChanged()
        {
            foreach (var item in ExpendRangeStepList)
            {
                if (!item.CheckReadOnly)
                {
                    item.IsChecked = this.StepSelectAll;
                }
            }
        }

        /// <summary>
        /// Builds the result from the current UI state. It also writes the normalized cycle text
        /// back into the text box, so this call changes what the user sees even when OnApply then
        /// rejects the input.
        /// </summary>
        public ExpandParam GetExpandParam()
        {
            ExpandParam expandParam = new ExpandParam();

            string cycleRange = txtCycleRange.Text;
            // Normalization drops empty entries and keeps at most the first two numbers of each
            // span. For example, "1-3-5;;7;" becomes "1-3;7", and "-5" becomes "5" because the
            // empty piece before '-' is removed.
            if (!string.IsNullOrWhiteSpace(cycleRange))
            {
                string cycleRangeT = string.Empty;
                string[] tempList = cycleRange.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string temp in tempList)
                {
                    if (!string.IsNullOrWhiteSpace(cycleRangeT))
                    {
                        cycleRangeT += ";";
                    }

                    string[] tList = temp.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    if (tList.Count() == 1)
                    {
                        cycleRangeT += tList[0];
                    }
                    else if (tList.Count() >= 2)
                    {
                        cycleRangeT += tList[0] + '-' + tList[1];
                    }
                    // A segment with no pieces, such as a lone "-", leaves a trailing separator;
                    // trimming it keeps the text free of dangling ';'.
                    cycleRangeT = cycleRangeT.TrimEnd(new char[] { ';' });
                }

                txtCycleRange.Text = cycleRangeT;
            }

            expandParam.CycleRange = txtCycleRange.Text;

            if (IsCycle)
            {
                expandParam.ActionTypee = ExpandParam.ActionType.循环;
            }
            else
            {
                expandParam.ActionTypee = ExpandParam.ActionType.展开;
            }

            // Checked rows go into ListStepID in row order, which is also ascending StepId order.
            foreach (var item in this.ExpendRangeStepList)
            {
                if (item.IsChecked)
                {
                    expandParam.ListStepID.Add(item.StepId);
                }
            }

            return expandParam;
        }

        /// <summary>
        /// Returns false after showing a message for the first failed check. The checks are: no
        /// cycles, no steps in ActionType.展开 mode, or a cycle outside every allowed span. Only a
        /// true result lets a button close the dialog.
        /// </summary>
        private bool OnApply()
        {
            ExpandParam expandParam = GetExpandParam();

            if (expandParam.ListCycle.Count <= 0)
            {
                WpfControl.Utils.MessageBoxEx.Show(Common.Resource.Resource.cycleEmpty, Common.Resource.Resource.tip);
                return false;
            }

            // Cycle mode may have no steps checked; only ActionType.展开 requires at least one.
            if (expandParam.ActionTypee == ExpandParam.ActionType.展开 && expandParam.ListStepID.Count <= 0)
            {
                WpfControl.Utils.MessageBoxEx.Show(Common.Resource.Resource.stepTypeEmpty, Common.Resource.Resource.tip);
                return false;
            }

            bool inCyclrRange = true;
            // Each cycle must fall within at least one span, bounds inclusive. With spans (1,5)
            // and (8,8), cycle 8 passes and cycle 6 fails. If ListCycleRange is empty, every cycle
            // fails.
            foreach (var item in expandParam.ListCycle)
            {
                bool inRange = false;
                for (int i = 0; i < ListCycleRange.Count; i++)
                {
                    if (item >= ListCycleRange[i].X && item <= ListCycleRange[i].Y)
                    {
                        inRange = true;
                        break;
                    }
                }

                if (!inRange)
                {
                    inCyclrRange = false;
                    break;
                }
            }

            if (!inCyclrRange)
            {
                WpfControl.Utils.MessageBoxEx.Show(Common.Resource.Resource.cycleNotInRange, Common.Resource.Resource.tip);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes with a true DialogResult and IsExpand false, but only after the input passes
        /// OnApply; on failure the dialog stays open for correction.
        /// </summary>
        private void btnFold_Click(object sender, RoutedEventArgs e)
        {
            if (!OnApply())
            {
                return;
            }

            IsExpand = false;

            this.DialogResult = true;

            Close();
        }

        /// <summary>
        /// Same path as the fold button, except IsExpand is set to true so the caller can tell the
        /// two buttons apart.
        /// </summary>
        private void btnExpand_Click(object sender, RoutedEventArgs e)
        {
            if (!OnApply())
            {
                return;
            }

            IsExpand = true;

            this.DialogResult = true;

            Close();
        }

        /// <summary>
        /// Resets the cycle text to every allowed span. It does not change the step checks or the
        /// action choice.
        /// </summary>
        private void btnAllCycle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                txtCycleRange.Text = GetAllCycleStr();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
