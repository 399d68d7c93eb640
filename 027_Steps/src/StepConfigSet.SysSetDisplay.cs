/*
 * Copies system settings between a Common.SysConfigParam and the controls of the step
 * configuration form. InitSysSet writes the display units, ratios, current ranges, step-column
 * lists, step-type table, default values and option pairs into the controls, then calls
 * InitHideItem. GetSysSetFromDisplay reads the same controls back into the same SysUnit and sysSet
 * objects, changing them in place, so it assumes InitSysSet has already built the grids. Current
 * ranges typed by the user are encoded to integers by GetCurrRange. The button handlers reorder
 * the shown step columns or move them to the hidden grid, and rows 0 to 2 of the shown grid stay
 * fixed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Steps
{
    public partial class StepConfigSet : CommonCtrl.FormEx
    {
        #region 初始化显示
        /// <summary>
        /// Fills every settings control from sysConfig; it only writes to the controls and reads
        /// sysConfig, and each grid is cleared before it is rebuilt, so calling it again refreshes
        /// the form.
        /// </summary>
        private void InitSysSet(Common.SysConfigParam sysConfig)
        {
            Common.SystemSet set = sysConfig.sysSet;
            // Each combo box shows the unit string for one unit type; GetSysSetFromDisplay turns
            // the same texts back into indices, with comboBoxStepTime feeding StepEditTime.
            comboBoxTime.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Time);
            comboBoxStepTime.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Editstep);
            comboBoxVolt.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Volt);
            comboBoxCurr.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Curr);
            comboBoxCap.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Cap);
            comboBoxEng.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Eng);
            comboBoxPow.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Power);
            comboBoxIR.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.IR);
            comboBoxTemp.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.TempMomo);
            comboBoxWeight.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Weight);
            comboBoxF.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Force);
            comboBoxPa.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Pa);
            comboBoxLength.Text = sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Length);
            // Ratio values are kept as strings and copied unchanged in both directions.
            txtRadioTime.Text = sysConfig.SysUnit.RadioTime;
            txtRadioVolt.Text = sysConfig.SysUnit.RadioVolt;
            txtRadioCurr.Text = sysConfig.SysUnit.RadioCurr;
            txtRadioCap.Text = sysConfig.SysUnit.RadioCap;
            txtRadioEng.Text = sysConfig.SysUnit.RadioEng;
            txtRadioPow.Text = sysConfig.SysUnit.RadioPow;
            txtRadioIr.Text = sysConfig.SysUnit.RadioIR;
            txtRadioTemp.Text = sysConfig.SysUnit.RadioTemp;
            txtRadioWeight.Text = sysConfig.SysUnit.RadioWeight;
            txtRadioF.Text = sysConfig.SysUnit.RadioF;
            txtRadioPa.Text = sysConfig.SysUnit.RadioPa;
            txtRadioLength.Text = sysConfig.SysUnit.RadioLength;
            // A range of zero is skipped, so the text box keeps whatever text it already held.
            if (set.VoltRange != 0)
            {
                txtRangeVolt.Text = set.VoltRange.ToString();
            }
            if (set.CurrRange != 0)
            {
                // The stored current range is shown through Common.Unit.GetCurrRange; on save the
                // text is encoded again by this form's GetCurrRange.
                txtRangeCurr.Text = Common.Unit.GetCurrRange(set.CurrRange).ToString();
            }
            if (set.AuxVoltRange != 0)
            {
                txtRangeAuxVolt.Text = set.AuxVoltRange.ToString();
            }
            if (set.AuxTempRange != 0)
            {
                txtRangeAuxTemp.Text = set.AuxTempRange.ToString();
            }

            // At most the first four list entries are shown; because saving clears the list and
            // rebuilds it from these four boxes, any fifth or later entry is dropped on save.
            if (set.ListCurrRange.Count > 0)
            {
                txtRange1.Text = Common.Unit.GetCurrRange((float)(set.ListCurrRange[0])).ToString();
            }
            if (set.ListCurrRange.Count > 1)
            {
                txtRange2.Text = Common.Unit.GetCurrRange(set.ListCurrRange[1]).ToString();
            }
            if (set.ListCurrRange.Count > 2)
            {
                txtRange3.Text = Common.Unit.GetCurrRange(set.ListCurrRange[2]).ToString();
            }
            if (set.ListCurrRange.Count > 3)
            {
                txtRange4.Text = Common.Unit.GetCurrRange(set.ListCurrRange[3]).ToString();
            }

            // The shown grid keeps the order of ListSysStepLimit, and GetSysSetFromDisplay reads
            // it back in row order, so moving rows changes the saved order.
            dataGridViewStepColShow.Rows.Clear();
            for (int i = 0; i < set.ListSysStepLimit.Count; i++)
            {
                dataGridViewStepColShow.Rows.Add();
                dataGridViewStepColShow.Rows[dataGridViewStepColShow.RowCount - 1].Cells[0].Value = Common.SysStepLimit.Text(set.ListSysStepLimit[i]);
                // The first three rows are grayed out; the up, down and move-right handlers refuse
                // to move rows 0 to 2.
                if (i <= 2)//前三条不可以M掉
                {
                    dataGridViewStepColShow.Rows[dataGridViewStepColShow.RowCount - 1].Cells[0].Style.ForeColor = System.Drawing.Color.Gray;
                    dataGridViewStepColShow.Rows[dataGridViewStepColShow.RowCount - 1].Cells[0].Style.SelectionForeColor = System.Drawing.Color.Gray;
                }
            }

            // Each type in AllType that is not already in the shown list gets one row here, so a
            // type is listed in only one of the two grids.
            dataGridViewStepColHide.Rows.Clear();
            Common.SysStepLimit.type[] l = Common.SysStepLimit.AllType;
            for (int i = 0; i < l.Count(); i++)
            {
                if (!set.ListSysStepLimit.Contains(l[i]))
                {
                    dataGridViewStepColHide.Rows.Add();
                    dataGridViewStepColHide.Rows[dataGridViewStepColHide.RowCount - 1].Cells[0].Value = Common.SysStepLimit.Text(l[i]);
                }
            }

            dataGridViewStepType.Rows.Clear();

            // One row per entry of DisplayStepType, in that order.
            for (int i = 0; i < Common.StepType.DisplayStepType.Count(); i++)
            {
                Common.StepType.type ntype = Common.StepType.DisplayStepType[i];
                dataGridViewStepType.Rows.Add();
                System.Windows.Forms.DataGridViewRow row = dataGridViewStepType.Rows[dataGridViewStepType.RowCount - 1];
                // The check column records whether the type is in ListStepType; it is always set
                // to true or false, so GetSysSetFromDisplay never sees a null here.
                if (set.ListStepType.Contains(Common.StepType.DisplayStepType[i]))
                {
                    row.Cells[colStepTypeCheck.Index].Value = true;
                }
                else
                {
                    row.Cells[colStepTypeCheck.Index].Value = false;
                }
                row.Cells[colStepType.Index].Value = Common.StepType.Text(Common.StepType.DisplayStepType[i]);
                // The back-color column shows the same type name drawn in the chosen colors, as a
                // preview.
                row.Cells[colStepBackColor.Index].Value = Common.StepType.Text(ntype);

                if (set.DicStepStepTypeCustom.ContainsKey(ntype))
                {
                    row.Cells[colStepTypeCustom.Index].Value = set.DicStepStepTypeCustom[ntype];
                }

                // Types without a stored color are shown as black text on a white background.
                System.Drawing.Color color = System.Drawing.Color.Black;
                if (set.DicStepColor.ContainsKey(ntype))
                {
                    color = set.DicStepColor[ntype];
                }

                System.Drawing.Color bColor = System.Drawing.Color.White;
                if (set.DicStepBlackColor.ContainsKey(ntype))
                {
                    bColor = set.DicStepBlackColor[ntype];
                }

                // The text color goes to all three text cells, but the background color only to
                // colStepBackColor; GetSysSetFromDisplay reads the colors back from these cell
                // styles.
                row.Cells[colStepType.Index].Style.ForeColor = color;
                row.Cells[colStepType.Index].Style.SelectionForeColor = color;

                row.Cells[colStepTypeCustom.Index].Style.ForeColor = color;
                row.Cells[colStepTypeCustom.Index].Style.SelectionForeColor = color;

                row.Cells[colStepBackColor.Index].Style.ForeColor = color;
                row.Cells[colStepBackColor.Index].Style.SelectionForeColor = color;
                row.Cells[colStepBackColor.Index].Style.BackColor = bColor;
                row.Cells[colStepBackColor.Index].Style.SelectionBackColor = bColor;

                // The cc_exit row's check box is read-only, so its checked state stays as loaded.
                if (Common.StepType.DisplayStepType[i] == Common.StepType.type.cc_exit)
                {
                    row.Cells[colStepTypeCheck.Index].ReadOnly = true;
                }
            }

            txtStepDefaultRecord.Text = set.DefaultRecordTime.ToString();
            txtStepMinRecord.Text = set.MinRecordTime.ToString();
            txtStepDefaultVoltH.Text = set.DefaultVoltH;
            txtStepDefaultVoltL.Text = set.DefaultVoltL;
            txtStepDefaultCurrH.Text = set.DefaultCurrH;
            txtStepDefaultCurrL.Text = set.DefaultCurrL;
            txtStepRangePercent.Text = set.PrtRange.ToString();
            txtStepCurrAbsDefault.Text = set.CurrAbsDefault;
            txtCanDbcCount.Text = set.CanDbcCount.ToString();
            txtRs485Count.Text = set.Rs485Count.ToString();

            // Each option is shown as a pair of boxes; only the box that matches the flag is set
            // to true, and the other box is not changed here.
            if (set.MustSetCutoffCurrWhenCCCVChg)
            {
                checkBoxStepCCCVChgCutoffCurr.Checked = true;
            }
            else
            {
                checkBoxStepCCCVChgNoCutoffCurr.Checked = true;
            }

            if (set.MustSetCutoffCurrWhenCCCVDCChg)
            {
                checkBoxStepCCCVDCChgCutoffCurr.Checked = true;
            }
            else
            {
                checkBoxStepCCCVDCChgNoCutoffCurr.Checked = true;
            }

            if (set.MustSeCutoffCurrWhenCVChg)
            {
                checkBoxStepCVChgCutoffCurr.Checked = true;
            }
            else
            {
                checkBoxStepCVChgNoCutoffCurr.Checked = true;
            }

            if (set.MustSetCutoffCurrWhenCVDChg)
            {
                checkBoxStepCVDChgCutoffCurr.Checked = true;
            }
            else
            {
                checkBoxStepCVDChgNoCutoffCurr.Checked = true;
            }

            if (set.MustSetCutoffCurrWhenPCCCV)
            {
                checkBoxStepPCCCVChgCutoffCurr.Checked = true;
            }
            else
            {
                checkBoxStepPCCCVChgNoCutoffCurr.Checked = true;
            }
            // A TipType outside the three cases checks none of the boxes.
            switch(set.TipWhenRecordLessThanThousand)
            {
                case Common.SystemSet.TipType.None:
                    checkBoxStepRecordRangeLimitNoTip.Checked = true;
                    break;
                case Common.SystemSet.TipType.TIP:
                    checkBoxStepRecordRangeLimitTip.Checked = true;
                    break;
                case Common.SystemSet.TipType.Forbid:
                    checkBoxStepRecordRangeLimitForbit.Checked = true;
                    break;
            }
            switch (set.TipWhenStepValueLessThenThousand)
            {
                case Common.SystemSet.TipType.None:
                    checkBoxStepRangeLimitNoTip.Checked = true;
                    break;
                case Common.SystemSet.TipType.TIP:
                    checkBoxStepRangeLimitTip.Checked = true;
                    break;
                case Common.SystemSet.TipType.Forbid:
                    checkBoxStepRangeLimitForbit.Checked = true;
                    break;
            }
            if (set.IsCCToCV)
            {
                checkBoxStepCCToCVYes.Checked = true;
            }
            else
            {
                checkBoxStepCCToCVNo.Checked = true;
            }

            if (set.IsCCToCVCurr)
            {
                checkBoxStepCCToCVCurrYes.Checked = true;
            }
            else
            {
                checkBoxStepCCToCVCurrNo.Checked = true;
            }

            if (set.IsDCToDV)
            {
                checkBoxStepDCToDVYes.Checked = true;
            }
            else
            {
                checkBoxStepDCToDVNo.Checked = true;
            }

            if(set.IsDCToDVCurr)
            {
                checkBoxStepDCToDVCurrYes.Checked = true;
            }
            else
            {
                checkBoxStepDCToDVCurrNo.Checked = true;
            }

            checkBoxStepLoadTelletiaPrtInSingleStep.Checked = set.AllowTelletiaPrtInSingleStep;
            checkBoxStepHideCtrlStepID.Checked = set.HideCtrlStepID;
            // The box shows the inverse of NotCheckStepWhenSave, and GetSysSetFromDisplay inverts
            // it again on save.
            checkBoxCheckWhenSave.Checked = !set.NotCheckStepWhenSave;
            txtStepPTN.Text = set.StepManagerDir;
            // Also inverted: checked means changing the directory in the step manager is allowed.
            checkBoxStepPTN.Checked = !set.DisableChgPTNInStepManager;

            if (set.MustJudgeCutofflimitWhenCVChg)
            {
                checkcutofflimit.Checked  = true;
            }
            else
            {
                checkBoxcutofflimitNO.Checked = true;
            }
            if (set.IsNominalSpecificCap)
            {
                checkBoxNominalSpecificCap.Checked = true;
            }
            else
            {
                checkBoxNominalCap.Checked = true;
            }
            // One row per AllPrtType; only true is written, so unchecked cells stay null, and the
            // save code treats null as unchecked.
            dataGridViewMustSet.Rows.Clear();
            foreach (Common.SysStepLimit.type val in Common.SysStepLimit.AllPrtType)
            {
                dataGridViewMustSet.Rows.Add();
                System.Windows.Forms.DataGridViewRow row = dataGridViewMustSet.Rows[dataGridViewMustSet.RowCount - 1];
                row.Cells[colStepMustSetValueType.Name].Value = Common.SysStepLimit.Text(val);

                if (set.ListMustSetSingleStep.Contains(val))
                {
                    row.Cells[colStepMustSetCheckSingle.Name].Value = true;
                }
                if (set.ListMustSetGloble.Contains(val))
                {
                    row.Cells[colStepMustStepCheckGloble.Name].Value = true;
                }
                if (set.ListMustSetTipOnly.Contains(val))
                {
                    row.Cells[colStepMustSetTipOnly.Name].Value = true;
                }
            }

            checkBoxStepMustSetCreator.Checked = set.MustSetCreator;
            checkBoxStepMustSetSn.Checked = set.MustSetSn;
            checkBoxStepMustSetRemark.Checked = set.MustSetReamrk;
            // Hidden items are loaded last; the save side reads them from _listSysHide.
            InitHideItem(set);
        }
        #endregion

        #region 获取列表设置
        /// <summary>
        /// Writes the control values back into sysConfig.SysUnit and sysConfig.sysSet. Unparsable
        /// numbers usually leave the old setting, but the CAN and RS485 counts store 0 instead.
        /// </summary>
        private void GetSysSetFromDisplay(Common.SysConfigParam sysConfig)
        {
            Common.SystemSet set = sysConfig.sysSet;
            // The mask keeps only the low four bits of the unit index; for example index 0x12 is
            // stored as 2.
            sysConfig.SysUnit.Time = (int)Common.Unit.GetIndex(comboBoxTime.Text) & 0x0F;
            sysConfig.SysUnit.Volt = (int)Common.Unit.GetIndex(comboBoxVolt.Text) & 0x0F;
            sysConfig.SysUnit.Curr = (int)Common.Unit.GetIndex(comboBoxCurr.Text) & 0x0F;
            sysConfig.SysUnit.Cap = (int)Common.Unit.GetIndex(comboBoxCap.Text) & 0x0F;
            sysConfig.SysUnit.Eng = (int)Common.Unit.GetIndex(comboBoxEng.Text) & 0x0F;
            sysConfig.SysUnit.Pow = (int)Common.Unit.GetIndex(comboBoxPow.Text) & 0x0F;
            sysConfig.SysUnit.IR = (int)Common.Unit.GetIndex(comboBoxIR.Text) & 0x0F;
            sysConfig.SysUnit.Temp = (int)Common.Unit.GetIndex(comboBoxTemp.Text) & 0x0F;
            sysConfig.SysUnit.Weight = (int)Common.Unit.GetIndex(comboBoxWeight.Text) & 0x0F;
            sysConfig.SysUnit.F = (int)Common.Unit.GetIndex(comboBoxF.Text) & 0x0F;
            sysConfig.SysUnit.Pa = (int)Common.Unit.GetIndex(comboBoxPa.Text) & 0x0F;
            sysConfig.SysUnit.Length = (int)Common.Unit.GetIndex(comboBoxLength.Text) & 0x0F;
            sysConfig.SysUnit.StepEditTime = (int)Common.Unit.GetIndex(comboBoxStepTime.Text) & 0x0F;
            sysConfig.SysUnit.RadioTime = txtRadioTime.Text;
            sysConfig.SysUnit.RadioVolt = txtRadioVolt.Text;
            sysConfig.SysUnit.RadioCurr = txtRadioCurr.Text;
            sysConfig.SysUnit.RadioCap = txtRadioCap.Text;
            sysConfig.SysUnit.RadioEng = txtRadioEng.Text;
            sysConfig.SysUnit.RadioPow = txtRadioPow.Text;
            sysConfig.SysUnit.RadioIR = txtRadioIr.Text;
            sysConfig.SysUnit.RadioTemp = txtRadioTemp.Text;
            sysConfig.SysUnit.RadioWeight = txtRadioWeight.Text;
            sysConfig.SysUnit.RadioF = txtRadioF.Text;
            sysConfig.SysUnit.RadioPa = txtRadioPa.Text;
            sysConfig.SysUnit.RadioLength = txtRadioLength.Text;

            // iValue and fValue are reused by every parse below; when a TryParse fails, the
            // matching setting keeps its previous value.
            int iValue = 0;
            double fValue = 0;
            if (int.TryParse(txtRangeVolt.Text, out iValue))
            {
                set.VoltRange = iValue;
            }
            // Typed current is encoded by GetCurrRange; a result of 0 (input under 0.001) leaves
            // CurrRange unchanged.
            if (double.TryParse(txtRangeCurr.Text, out fValue))
            {
                iValue = GetCurrRange(fValue);
                if (iValue != 0)
                {
                    set.CurrRange = iValue;
                }
            }
            if (int.TryParse(txtRangeAuxVolt.Text, out iValue))
            {
                set.AuxVoltRange = iValue;
            }
            if (int.TryParse(txtRangeAuxTemp.Text, out iValue))
            {
                set.AuxTempRange = iValue;
            }

            // The list is rebuilt from the four boxes in order, skipping boxes that are empty,
            // unparsable or under 0.001, so later values move up: boxes "", "5", "2000", "" give
            // [-5, 2000].
            set.ListCurrRange.Clear();
            if (double.TryParse(txtRange1.Text, out fValue))
            {
                iValue = GetCurrRange(fValue);
                if (iValue != 0)
                {
                    set.ListCurrRange.Add(iValue);
                }
            }

            if (double.TryParse(txtRange2.Text, out fValue))
            {
                iValue = GetCurrRange(fValue);
                if (iValue != 0)
                {
                    set.ListCurrRange.Add(iValue);
                }
            }

            if (double.TryParse(txtRange3.Text, out fValue))
            {
                iValue = GetCurrRange(fValue);
                if (iValue != 0)
                {
                    set.ListCurrRange.Add(iValue);
                }
            }

            if (double.TryParse(txtRange4.Text, out fValue))
            {
                iValue = GetCurrRange(fValue);
                if (iValue != 0)
                {
                    set.ListCurrRange.Add(iValue);
                }
            }


            // Row texts are turned back into types with TextToType, which must match the names
            // Text produced in InitSysSet; rows that map to Null are left out.
            List<Common.SysStepLimit.type> listType = new List<Common.SysStepLimit.type>();
            foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewStepColShow.Rows)
            {
                Common.SysStepLimit.type ntype = Common.SysStepLimit.TextToType(row.Cells[0].Value.ToString());
                if (ntype != Common.SysStepLimit.type.Null)
                {
                    listType.Add(ntype);
                }
            }
            // The stored list is replaced only when more than four columns are shown; with four or
            // fewer the previous list is kept unchanged.
            if (listType.Count > 4)
            {
                set.ListSysStepLimit.Clear();//这个条线的前三条是不可以M掉的
                set.ListSysStepLimit.AddRange(listType);
            }

            // Step types and custom names are rebuilt from scratch, but the two color dictionaries
            // are not cleared, so unchecked types keep their earlier colors.
            set.ListStepType.Clear();//工步类型
            set.DicStepStepTypeCustom.Clear();
            foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewStepType.Rows)
            {
                // Only checked rows with a type name are saved; unchecked rows lose their custom
                // name because the dictionary was just cleared.
                if (row.Cells[colStepTypeCheck.Index].Value != null && row.Cells[colStepType.Index].Value != null && (bool)row.Cells[colStepTypeCheck.Index].Value)
                {
                    Common.StepType.type ntype = Common.StepType.GetStepType((string)row.Cells[colStepType.Index].Value);
                    // A type is enabled only if it is one of the displayed types, but its colors
                    // and custom name are stored even when it is not.
                    if (Common.StepType.DisplayStepType.Contains(ntype))
                    {
                        set.ListStepType.Add(ntype);
                    }

                    // Colors come from the cell styles set in InitSysSet, so any color change made
                    // on the grid cells is what gets saved here.
                    set.DicStepColor[ntype] = row.Cells[colStepType.Index].Style.ForeColor;
                    set.DicStepBlackColor[ntype] = row.Cells[colStepBackColor.Index].Style.BackColor;
                    if (row.Cells[colStepTypeCustom.Index].Value != null)
                    {
                        string test = row.Cells[colStepTypeCustom.Index].Value.ToString();
                        // A blank or whitespace-only custom name is not stored, so that type has
                        // no custom name entry.
                        if (!string.IsNullOrWhiteSpace(test))
                        {
                            set.DicStepStepTypeCustom[ntype] = test;
                        }
                    }

                }
            }

            // Default record times and voltage and current limits are stored as typed, without
            // being parsed or checked.
            set.DefaultRecordTime = txtStepDefaultRecord.Text;

            set.DefaultVoltH = txtStepDefaultVoltH.Text;

            set.DefaultVoltL = txtStepDefaultVoltL.Text;

            set.DefaultCurrH = txtStepDefaultCurrH.Text;

            set.DefaultCurrL = txtStepDefaultCurrL.Text;

            set.MinRecordTime = txtStepMinRecord.Text;
            // PrtRange keeps its old value if the text is not a number.
            if (double.TryParse(txtStepRangePercent.Text, out fValue))
            {
                set.PrtRange = fValue;
            }
            set.CurrAbsDefault = txtStepCurrAbsDefault.Text;

            // uint.TryParse sets temp to 0 on failure, so empty, negative or non-numeric text
            // stores 0 instead of keeping the old count.
            uint temp = 0;
            uint.TryParse(txtCanDbcCount.Text, out temp);
            set.CanDbcCount = temp;
            uint.TryParse(txtRs485Count.Text, out temp);
            set.Rs485Count = temp;

            // Only the "must set" box of each pair is read; if it is not checked, the flag is
            // saved as false whatever the other box shows.
            if (checkBoxStepCCCVChgCutoffCurr.Checked)
            {
                set.MustSetCutoffCurrWhenCCCVChg = true;
            }
            else
            {
                set.MustSetCutoffCurrWhenCCCVChg = false;
            }

            if (checkBoxStepCCCVDCChgCutoffCurr.Checked)
            {
                set.MustSetCutoffCurrWhenCCCVDCChg = true;
            }
            else
            {
                set.MustSetCutoffCurrWhenCCCVDCChg = false;
            }

            if (checkBoxStepCVChgCutoffCurr.Checked)
            {
                set.MustSeCutoffCurrWhenCVChg = true;
            }
            else
            {
                set.MustSeCutoffCurrWhenCVChg = false;
            }

            if (checkBoxStepCVDChgCutoffCurr.Checked)
            {
                set.MustSetCutoffCurrWhenCVDChg = true;
            }
            else
            {
                set.MustSetCutoffCurrWhenCVDChg = false;
            }

            if (checkBoxStepPCCCVChgCutoffCurr.Checked)
            {
                set.MustSetCutoffCurrWhenPCCCV = true;
            }
            else
            {
                set.MustSetCutoffCurrWhenPCCCV = false;
            }

            // If none of the three tip boxes is checked, the stored TipType is left unchanged.
            if(checkBoxStepRangeLimitNoTip.Checked)
            {
                set.TipWhenStepValueLessThenThousand = Common.SystemSet.TipType.None;
            }
            else if(checkBoxStepRangeLimitTip.Checked)
            {
                set.TipWhenStepValueLessThenThousand = Common.SystemSet.TipType.TIP;
            }
            else if (checkBoxStepRangeLimitForbit.Checked)
            {
                set.TipWhenStepValueLessThenThousand = Common.SystemSet.TipType.Forbid;
            }

            if (checkBoxStepRecordRangeLimitNoTip.Checked)
            {
                set.TipWhenRecordLessThanThousand = Common.SystemSet.TipType.None;
            }
            else if (checkBoxStepRecordRangeLimitTip.Checked)
            {
                set.TipWhenRecordLessThanThousand = Common.SystemSet.TipType.TIP;
            }
            else if (checkBoxStepRecordRangeLimitForbit.Checked)
            {
                set.TipWhenRecordLessThanThousand = Common.SystemSet.TipType.Forbid;
            }
            // As with the cutoff flags, only the "Yes" box decides; otherwise the flag is saved as
            // false.
            if (checkBoxStepCCToCVYes.Checked)
            {
                set.IsCCToCV = true;
            }
            else
            {
                set.IsCCToCV = false;
            }

            if (checkBoxStepCCToCVCurrYes.Checked)
            {
                set.IsCCToCVCurr = true;
            }
            else
            {
                set.IsCCToCVCurr = false;
            }

            if (checkBoxStepDCToDVYes.Checked)
            {
                set.IsDCToDV = true;
            }
            else
            {
                set.IsDCToDV = false;
            }

            if (checkBoxStepDCToDVCurrYes.Checked)
            {
                set.IsDCToDVCurr = true;
            }
            else
            {
                set.IsDCToDVCurr = false;
            }


            set.AllowTelletiaPrtInSingleStep = checkBoxStepLoadTelletiaPrtInSingleStep.Checked;
            set.HideCtrlStepID = checkBoxStepHideCtrlStepID.Checked;

            set.StepManagerDir = txtStepPTN.Text;
            // Saved as the inverse of the box, matching how InitSysSet displayed it.
            set.DisableChgPTNInStepManager = !checkBoxStepPTN.Checked;

            if (checkcutofflimit.Checked)
            {
                set.MustJudgeCutofflimitWhenCVChg = true;
            }
            else
            {
                set.MustJudgeCutofflimitWhenCVChg = false;
            }
            if (checkBoxNominalSpecificCap.Checked)
            {
                set.IsNominalSpecificCap = true;
            }
            else
            {
                set.IsNominalSpecificCap = false;            
            }

            // The three must-set lists are rebuilt from the grid columns; a null cell counts as
            // unchecked, and one value type may appear in several lists.
            set.ListMustSetSingleStep.Clear();
            set.ListMustSetGloble.Clear();
            set.ListMustSetTipOnly.Clear();
            foreach(System.Windows.Forms.DataGridViewRow row in dataGridViewMustSet.Rows)
            {
                // The row label is mapped back to its type with TextToType, so it must be exactly
                // the text InitSysSet wrote.
                Common.SysStepLimit.type val = Common.SysStepLimit.TextToType(row.Cells[colStepMustSetValueType.Name].Value.ToString());
                if (row.Cells[colStepMustSetCheckSingle.Name].Value != null && (bool)row.Cells[colStepMustSetCheckSingle.Name].Value)
                {
                    set.ListMustSetSingleStep.Add(val);
                }
                if (row.Cells[colStepMustStepCheckGloble.Name].Value != null && (bool)row.Cells[colStepMustStepCheckGloble.Name].Value)
                {
                    set.ListMustSetGloble.Add(val);
                }
                if (row.Cells[colStepMustSetTipOnly.Name].Value != null && (bool)row.Cells[colStepMustSetTipOnly.Name].Value)
                {
                    set.ListMustSetTipOnly.Add(val);
                }
            }
            set.NotCheckStepWhenSave = !checkBoxCheckWhenSave.Checked;
            set.MustSetCreator = checkBoxStepMustSetCreator.Checked;
            set.MustSetSn = checkBoxStepMustSetSn.Checked;
            set.MustSetReamrk = checkBoxStepMustSetRemark.Checked;

            // Only items marked bHide in _listSysHide are saved as hidden.
            set.ListSysHideItem = _listSysHide.Where(p => p.bHide).Select(p => p.HideItem).ToList();
        }
        #endregion

        #region 界面响应
        /// <summary>
        /// Encodes a current range typed by the user as an int. 0 means "no value" and callers
        /// ignore it. Values of 1000 or more are kept positive and truncated: 2500.9 gives 2500.
        /// Values from 0.001 up to 1 are scaled by 1e9 and negated: 0.5 gives -500000000. Values
        /// from 1 up to 1000 are truncated and negated: 20.7 gives -20. Values under 0.001 give 0.
        /// </summary>
        private int GetCurrRange(double dRange)
        {
            if (dRange < 0.001)
            {
                return 0;
            }
            else if (dRange >= 1000)
            {
                return (int)dRange;
            }
            else if (dRange < 1)
            {
                // dRange is under 1 here, so the scaled value stays below 1e9 and fits in an int.
                return (int)-(dRange * 1000000000);
            }
            else
            {
                return -(int)dRange;
            }
        }

        /// <summary>
        /// Moves the current shown column up one place by swapping cell values with the row above.
        /// </summary>
        private void btnStepColUp_Click(object sender, EventArgs e)
        {
            if (dataGridViewStepColShow.CurrentCell == null)
            {
                return;
            }
            // Row 3 cannot move into fixed row 2, and rows 0 to 2 cannot move at all.
            if (dataGridViewStepColShow.CurrentCell.RowIndex <= 3)
            {
                return;
            }

            // Only the values are swapped, not the rows, so row styles such as the gray text on
            // rows 0 to 2 stay at their positions.
            System.Windows.Forms.DataGridViewCell next = dataGridViewStepColShow.Rows[dataGridViewStepColShow.CurrentCell.RowIndex - 1].Cells[dataGridViewStepColShow.CurrentCell.ColumnIndex];
            object t = next.Value;
            next.Value = dataGridViewStepColShow.CurrentCell.Value;
            dataGridViewStepColShow.CurrentCell.Value = t;
            // The selection follows the moved value, so repeated clicks keep moving the same
            // column.
            dataGridViewStepColShow.CurrentCell = next;
        }

        /// <summary>
        /// Moves the current shown column down one place by swapping values with the row below.
        /// </summary>
        private void btnStepColDown_Click(object sender, EventArgs e)
        {
            if (dataGridViewStepColShow.CurrentCell == null)
            {
                return;
            }
            // Rows 0 to 2 are fixed, so rows from index 3 up to the second-to-last row can move
            // down.
            if (dataGridViewStepColShow.CurrentCell.RowIndex <= 2)
            {
                return;
            }
            // The last row has no row below it to swap with.
            if (dataGridViewStepColShow.CurrentCell.RowIndex >= dataGridViewStepColShow.RowCount - 1)
            {
                return;
            }

            System.Windows.Forms.DataGridViewCell next = dataGridViewStepColShow.Rows[dataGridViewStepColShow.CurrentCell.RowIndex + 1].Cells[dataGridViewStepColShow.CurrentCell.ColumnIndex];
            object t = next.Value;
            next.Value = dataGridViewStepColShow.CurrentCell.Value;
            dataGridViewStepColShow.CurrentCell.Value = t;
            dataGridViewStepColShow.CurrentCell = next;
        }

        /// <summary>
        /// Moves the selected shown columns to the hidden grid, skipping the fixed rows 0 to 2.
        /// </summary>
        private void btnToRigth_Click(object sender, EventArgs e)
        {
            // Rows are collected first so that ToRight removing rows does not change the
            // collection being enumerated.
            List<System.Windows.Forms.DataGridViewRow> head = new List<System.Windows.Forms.DataGridViewRow>();
            foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewStepColShow.SelectedRows)
            {
                if (row.Index > 2)
                {
                    head.Add(row);
                }
            }

            foreach (System.Windows.Forms.DataGridViewRow row in head)
            {
                ToRight(row);
            }
        }

        /// <summary>
        /// Moves every shown column except the fixed first three to the hidden grid; the rows are
        /// collected first for the same reason as above.
        /// </summary>
        private void btnToRightAll_Click(object sender, EventArgs e)
        {
            List<System.Windows.Forms.DataGridViewRow> head = new List<System.Windows.Forms.DataGridViewRow>();
            foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewStepColShow.Rows)
            {
                if (row.Index > 2)
                {
                    head.Add(row);
                }
            }

            foreach (System.Windows.Forms.DataGridViewRow row in head)
            {
                ToRight(row);
            }
        }

        /// <summary>
        /// Appends the row's text to the end of the hidden grid and removes the row from the shown
        /// grid.
        /// </summary>
        private void ToRight(System.Windows.Forms.DataGridViewRow row)
        {

            // "as string" gives null for a value that is not a string, so such rows and blank rows
            // stay in the shown grid.
            if (string.IsNullOrWhiteSpace(row.Cells[0].Value as string))
            {
                return;
            }

            dataGridViewStepColHide.Rows.Add();
            dataGridViewStepColHide.Rows[dataGridViewStepColHide.RowCount - 1].Cells[0].Value = row.Cells[0].Value;
            dataGridViewStepColShow.Rows.Remove(row);
        }
        #endregion
    }
}
