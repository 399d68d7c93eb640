/*
 * Exercises the 9S step model without a device. RtCustom reads a channel's reported list of values
 * by each entry's position and unit. OtherValue9 writes cutoff conditions as step-list text.
 * ReversePolish compiles an assignment into operator codes and variable and constant tables.
 * Step9.CheckStep collects errors keyed by step and condition. StepListWnd and StepEdit9s give
 * back the steps they hold, and XmlStep9 keeps values, variables and conditions through a file.
 * Each test builds its own objects, so no state carries between tests.
 */
using System;
using System.Collections.Generic;
using BTS9;
using Common;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The 9S step model: a running channel's reported values read by its real-time table, the
    /// jump conditions as the step list shows them, a variable's formula, the step check.
    /// </summary>
    public class StepModel9Tests
    {
        /// <summary>
        /// Wraps a built-in variable with a chosen unit in an RtParam; the order in which entries
        /// are added to ListRtParam decides which position of the reported values each one reads.
        /// </summary>
        static RtParam Entry(VarBuildIn.Type t, Unit.UnitIndex u)
        {
            VarItem v = new VarItem(VarItem.Types.BuildIn);
            v.SetVarBuildInType(t);
            v.Unit = u;
            return new RtParam(v);
        }

        [Fact]
        public void ReportedValuesAreReadInBaseUnitsByTheirEntry()
        {
            RtCustom rt = new RtCustom();
            // The reported values below line up with these entries by position: 90600 is the total
            // time, 2500 the capacity and 3650 the aux voltage.
            rt.ListRtParam.Add(Entry(VarBuildIn.Type.V_TotalTime, (Unit.UnitIndex)4));  // ms
            rt.ListRtParam.Add(Entry(VarBuildIn.Type.V_Cap, (Unit.UnitIndex)51));       // mAh
            RtParam aux = Entry(VarBuildIn.Type.V_AuxVolt, (Unit.UnitIndex)19);         // mV
            aux.AuxID = 3;
            rt.ListRtParam.Add(aux);
            List<double> values = new List<double> { 90600, 2500, 3650 };

            // 90600 ms is 90.6 s and the result is 91, so the fraction is not simply dropped.
            Assert.Equal(91UL, rt.GetChlTotalTime(values));
            // 2500 in mAh comes back as 2.5 in the base unit.
            Assert.Equal(2.5, rt.GetCap(values), 6);
            // No energy entry was added, so GetEng returns 0 instead of failing.
            Assert.Equal(0, rt.GetEng(values));
            Tuple<string, RtParam> t = Assert.Single(rt.GetAllAuxType());
            // The aux key is made from the variable's type name and its AuxID, giving "AuxVolt_3".
            Assert.Equal("AuxVolt_3", t.Item1);
            // 3650 in mV comes back as 3.65 in the base unit.
            Assert.Equal(3.65, rt.GetValueFloatBase(values, t.Item2), 6);
        }

        [Fact]
        public void ConditionsJoinedByAndReadAsOneIf()
        {
            SysConfigParam config = new SysConfigParam();
            // The checks below expect one text line per condition.
            config.sysSet.Is9sSimpleEditMode = true;
            Steps.OtherValue9 other = new Steps.OtherValue9(config);
            other.ListCutoff.Add(new CutoffValueItem { T = CutoffValueItem.Type.VOLT, Operator = CompareBase.compareType.LargerEqual, Value = "4.2", Actionn = CutoffValueItem.Action.Next });
            // This action is cast from 5 instead of using a named member; the second line ends in
            // " goto 5".
            other.ListCutoff.Add(new CutoffValueItem { T = CutoffValueItem.Type.TIME, Operator = CompareBase.compareType.LargerEqual, Value = "60", Actionn = (CutoffValueItem.Action)5 });

            List<string> lines = other.GetAllParamStr();

            Assert.Equal(2, lines.Count);
            // The first condition opens with If and ends in " And", which ties it to the next
            // line.
            Assert.StartsWith(Common.Resource.Resource.If + " " + Common.Resource.Resource.volt + " >= 4.2", lines[0]);
            Assert.EndsWith(" And", lines[0]);
            // The second line starts with seven spaces where the first had If, so the two lines
            // read as one If.
            Assert.StartsWith("       " + Common.Resource.Resource.time + " >= ", lines[1]);
            Assert.EndsWith(" goto 5", lines[1]);
        }

        [Fact]
        public void FormulaIsWrittenInReversePolishOrder()
        {
            // ExplainPoloshUseID fills every table passed by ref: variables read and written,
            // intermediates, float, int and u32 constants, the code list and messages.
            ReversePolish rp = new ReversePolish();
            ConstomVarS read = new ConstomVarS();
            PtrVarS written = new PtrVarS();
            InterMediateVarS mid = new InterMediateVarS();
            FConstVarS f = new FConstVarS();
            IntConstVarS n = new IntConstVarS();
            U32ConstVarS u = new U32ConstVarS();
            ExcuteCodeS codes = new ExcuteCodeS();
            MsgSubPackTS msg = new MsgSubPackTS();
            string err = "";
            string expr = "a=b+c*2";

            Assert.True(rp.ExplainPoloshUseID(0, ref expr, ref read, ref written, ref mid, ref f, ref n, ref u, ref codes, ref msg, ref err));
            // For "a=b+c*2" the multiply is emitted first, then the add, then the assignment to a,
            // which is reverse Polish order.
            Assert.Equal(new[] { BTS9.BTS.EnumOperatorID.OP_Mul_2, BTS9.BTS.EnumOperatorID.OP_Plus_2, BTS9.BTS.EnumOperatorID.OP_Assign_2 },
                codes.m_vcExcuteCodes.ConvertAll(c => c.OpID).ToArray());
            // The add's right operand is "#1" rather than a variable name.
            Assert.Equal("#1", codes.m_vcExcuteCodes[1].Right);
            Assert.Equal(new[] { "a" }, written.m_vcVarName.ToArray());
            // The literal 2 goes into the int constant table.
            Assert.Equal(new[] { 2 }, n.m_vcConst.ToArray());

            // The same, already filled tables are reused; the unbalanced parenthesis makes the
            // call return false with a non-empty message in err.
            expr = "a=(b+1";
            Assert.False(rp.ExplainPoloshUseID(0, ref expr, ref read, ref written, ref mid, ref f, ref n, ref u, ref codes, ref msg, ref err));
            Assert.NotEqual("", err);
        }

        [Fact]
        public void CheckNamesTheStepAndConditionAtFault()
        {
            Step9 step = new Step9();
            StepItem9 cc = new StepItem9(StepType.type.CC);
            cc.StepValuee.SetValue(new StepValueItem(StepValueItem.Type.Curr) { Value = "12" });
            // The action is cast from 7 while the list holds only three steps; this condition
            // produces the "1-1" error checked below.
            cc.Cutoff.ListCutoff.Add(new CutoffValueItem { T = CutoffValueItem.Type.TIME, Value = "10", Actionn = (CutoffValueItem.Action)7 });
            StepItem9 loop = new StepItem9(StepType.type.STLoop);
            // The loop is the second step and its start ID is 2, so it starts at itself.
            loop.StepValuee.CycleStartID = 2;
            loop.StepValuee.CycleCount = 3;
            step.ListStep.Add(cc);
            step.ListStep.Add(loop);
            step.ListStep.Add(new StepItem9(StepType.type.StepEnd));

            // CheckStep records problems in ListCheckErr instead of throwing; each entry starts
            // with its step number, or step-condition, and a tab.
            step.CheckStep(new StepCheckCnd { CurrRange = 10, VoltRange = 5 });

            Assert.Equal(3, step.ListCheckErr.Count);
            Assert.StartsWith("1\t", step.ListCheckErr[0]);      // 12 A over a 10 A range
            Assert.StartsWith("1-1\t", step.ListCheckErr[1]);    // goto a step the file lacks
            Assert.StartsWith("2\t", step.ListCheckErr[2]);      // a loop starting at itself
        }
        [Fact]
        public void StepListGivesBackTheStepsItShows()
        {
            SysConfigParam config = new SysConfigParam();
            using (StepListWnd wnd = new StepListWnd(config))
            {
                StepItem9 cc = new StepItem9(StepType.type.CC);
                cc.StepValuee.SetValue(new StepValueItem(StepValueItem.Type.Curr) { Value = "1.5" });
                cc.Cutoff.ListCutoff.Add(new CutoffValueItem { T = CutoffValueItem.Type.VOLT, Operator = CompareBase.compareType.LargerEqual, Value = "4.2", Actionn = CutoffValueItem.Action.BREAK_GO_NEXT });
                // SetStep fills the list window; GetStep builds the steps again from what the
                // window shows.
                wnd.SetStep(new List<StepItem9> { cc, new StepItem9(StepType.type.StepEnd) });

                List<StepItem9> back = wnd.GetStep(new Step9());

                Assert.Equal(2, back.Count);
                Assert.Equal(StepType.type.CC, back[0].StepValuee.StepType);
                // The value comes back as the same text "1.5".
                Assert.Equal("1.5", Assert.Single(back[0].StepValuee.ListStepValue).ValueStr);
                CutoffValueItem c = Assert.Single(back[0].Cutoff.ListCutoff);
                Assert.Equal("4.2", c.ValueStr);
                Assert.Equal(CutoffValueItem.Action.BREAK_GO_NEXT, c.Actionn);
                Assert.Equal(StepType.type.StepEnd, back[1].StepValuee.StepType);
            }
        }
        [Fact]
        public void NewStepReportsAndRecordsTheBuiltInVariables()
        {
            // Built as a new step with no step passed in; Show lets the form fill in its defaults
            // before GetStep.
            using (StepEdit9s wnd = new StepEdit9s(new SysConfigParam(), StepEdit.type.newAdd, null))
            {
                wnd.Show();
                Step9 step = wnd.GetStep();

                // A new step reports every built-in entry and records every built-in record; its
                // built-in variable list holds 104 items.
                Assert.Equal(RtCustom.ListBuildInRt.Count, step.Rt.Count());
                Assert.Equal("AuxVolt_1", step.Rt.GetAllAuxType()[0].Item1);
                Assert.Equal(DfCustom.ListBuildInDf.Count, step.Df.ListAllDfParam.Count);
                Assert.Equal(104, step.DicVarTypeItem[VarItem.Types.BuildIn].Count);
                wnd.Close();
            }
        }
        [Fact]
        public void SavedStepFileKeepsValuesVariablesAndConditions()
        {
            // A custom variable; the current below refers to it by name instead of holding a
            // number.
            VarItem x = new VarItem(VarItem.Types.CUSTOM) { Name = "x", Default = "2" };
            Step9 step = new Step9();
            step.DicVarTypeItem[VarItem.Types.CUSTOM] = new List<VarItem> { x };
            StepItem9 cc = new StepItem9(StepType.type.CC);
            ParamValueBase curr = new ParamValueBase();
            // The current is a ParamValueBase holding a VarParam for x, so saving must store a
            // variable reference.
            curr.SetValue(new VarParam(x));
            cc.StepValuee.SetValue(new StepValueItem(StepValueItem.Type.Curr) { Value = curr });
            cc.StepValuee.SetValue(new StepValueItem(StepValueItem.Type.Volt) { Value = "4.2" });
            cc.Cutoff.ListCutoff.Add(new CutoffValueItem { T = CutoffValueItem.Type.TIME, Value = "60", Actionn = (CutoffValueItem.Action)3 });
            step.ListStep.Add(cc);
            // A unique name per run; the finally block deletes the file.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "s9_" + Guid.NewGuid().ToString("N") + ".xmlx");
            try
            {
                // SaveStep takes the file, the step and a version text, and returns whether it
                // wrote.
                Assert.True(new XmlStep9().SaveStep(file, step, "9"));
                Step9 back = new XmlStep9().LoadStep(file);

                Assert.Equal("x", Assert.Single(back.DicVarTypeItem[VarItem.Types.CUSTOM]).Name);
                List<StepValueItem> values = back.ListStep[0].StepValuee.ListStepValue;
                // After loading, the current still names x rather than its default "2".
                Assert.Equal("x", values.Find(v => v.T == StepValueItem.Type.Curr).VarValue.VarName);
                Assert.Equal("4.2", values.Find(v => v.T == StepValueItem.Type.Volt).ValueStr);
                CutoffValueItem c = Assert.Single(back.ListStep[0].Cutoff.ListCutoff);
                Assert.Equal("60", c.ValueStr);
                Assert.Equal(3, (int)c.Actionn);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }
    }
}
