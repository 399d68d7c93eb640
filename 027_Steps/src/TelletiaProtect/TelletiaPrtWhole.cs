/*
 * Moves one whole-protection settings object between this form's controls and its string fields,
 * in both directions. SetWhole fills the controls: millisecond delays are split into hour, minute
 * and second boxes, and most other values are formatted through TelletiaPrtData.SetText with a
 * unit index and the current range. GetWhole reads the same controls back and converts them to
 * base-unit strings, but writes most fields only when their box is non-blank, so cleared boxes
 * keep the object's earlier values. It throws an Exception with a resource message when an
 * upper/lower pair compares wrong or the tail-battery inputs are half filled. Fields assigned
 * before a throw stay assigned, so a failed call can leave the object partly updated.
 */
using System;
using System.Windows.Forms;


namespace Steps.TelletiaProtect
{
    public partial class TelletiaPrtWhole : Form
    {
        /// <summary>
        /// 激活整体设置
        /// </summary>
        /// <param name="whole"></param>
        /// <param name="nCurrRange">当前的电流量程</param>
        public void SetWhole(Common.TelletiaPrtWhole whole, int nCurrRange)
        {
            // GetWhole copies this back only while the checkbox is visible, so a hidden checkbox
            // still shows the stored value but never changes it.
            this.checkBoxTempRange.Checked = whole.UsingTempRange;

            //延时时间
            if (!string.IsNullOrWhiteSpace(whole.delayTime))
            {
                long nDelayTime = 0;
                // If parsing fails, nDelayTime stays 0, all three components come out 0, and all
                // three boxes end up blank.
                long.TryParse(whole.delayTime, out nDelayTime);

                // Example: "3725000" ms becomes 3725 s, so nt1 = 5 s. Then 62 min gives nt2 = 2
                // min and nt3 = 1 h. Any sub-second remainder is dropped, so 1500 ms shows as 1 s.
                nDelayTime = nDelayTime / 1000;
                int nt1 = (int)(nDelayTime % 60);
                nDelayTime = nDelayTime / 60;
                int nt2 = (int)(nDelayTime % 60);
                // Here nt1 is seconds and nt3 is hours, the reverse of GetWhole, where nt1 holds
                // hours. Hours are not wrapped, so 90 hours shows as 90.
                int nt3 = (int)(nDelayTime / 60);

                // A zero component leaves its box blank instead of writing "0". A delay of
                // exactly one hour fills only the hour box.
                this.txtWholeDelayTimeH.Text = "";
                this.txtWholeDelayTimeMin.Text = "";
                this.txtWholeDelayTimeS.Text = "";
                if (nt3 != 0)
                {
                    this.txtWholeDelayTimeH.Text = nt3.ToString();
                }

                if (nt2 != 0)
                {
                    this.txtWholeDelayTimeMin.Text = nt2.ToString();
                }

                if (nt1 != 0)
                {
                    this.txtWholeDelayTimeS.Text = nt1.ToString();
                }
            }
            else
            {
                // A blank stored delay clears all three boxes. A zero component in a stored delay
                // likewise leaves its box blank.
                this.txtWholeDelayTimeH.Text = "";
                this.txtWholeDelayTimeMin.Text = "";
                this.txtWholeDelayTimeS.Text = "";
            }

            //延时时间
            if (!string.IsNullOrWhiteSpace(whole.delayStep))
            {
                long nDelayTime = 0;
                // Same conversion as the delay above, applied to delayStep and shown in the
                // step-delay boxes.
                long.TryParse(whole.delayStep, out nDelayTime);

                nDelayTime = nDelayTime / 1000;
                int nt1 = (int)(nDelayTime % 60);
                nDelayTime = nDelayTime / 60;
                int nt2 = (int)(nDelayTime % 60);
                int nt3 = (int)(nDelayTime / 60);

                this.txtStepDelayH.Text = "";
                this.txtStepDelayMin.Text = "";
                this.txtStepDelayS.Text = "";
                if (nt3 != 0)
                {
                    this.txtStepDelayH.Text = nt3.ToString();
                }

                if (nt2 != 0)
                {
                    this.txtStepDelayMin.Text = nt2.ToString();
                }

                if (nt1 != 0)
                {
                    this.txtStepDelayS.Text = nt1.ToString();
                }
            }
            else
            {
                this.txtStepDelayH.Text = "";
                this.txtStepDelayMin.Text = "";
                this.txtStepDelayS.Text = "";
            }

            // The same four voltage and current boxes show deviation values in deviation-making
            // mode and protection limits otherwise. GetWhole writes them back to the matching set
            // of fields under the same test.
            if (_startMode == Common.SystemSet.StartMode.modeMakeDev)
            {
                TelletiaPrtData.SetText(whole.prtDeviationVoltH, txtWholeVoltH, Common.Unit.UnitIndex.unitVoltUser, nCurrRange);
                TelletiaPrtData.SetText(whole.PrtDeviationVoltL, txtWholeVoltL, Common.Unit.UnitIndex.unitVoltUser, nCurrRange);

                TelletiaPrtData.SetText(whole.prtDeviationCurrH, txtWholeCurrH, Common.Unit.UnitIndex.unitCurrent, nCurrRange);
                TelletiaPrtData.SetText(whole.PrtDeviationCurrL, txtWholeCurrL, Common.Unit.UnitIndex.unitCurrent, nCurrRange);
            }
            else
            {
                TelletiaPrtData.SetText(whole.prtVoltH, txtWholeVoltH, Common.Unit.UnitIndex.unitVoltUser, nCurrRange);
                TelletiaPrtData.SetText(whole.prtVoltL, txtWholeVoltL, Common.Unit.UnitIndex.unitVoltUser, nCurrRange);

                TelletiaPrtData.SetText(whole.prtCurrH, txtWholeCurrH, Common.Unit.UnitIndex.unitCurrent, nCurrRange);
                TelletiaPrtData.SetText(whole.prtCurrL, txtWholeCurrL, Common.Unit.UnitIndex.unitCurrent, nCurrRange);
            }

            TelletiaPrtData.SetText(whole.voltInspect, txtWholeVoltInspect, Common.Unit.UnitIndex.unitVoltUser, nCurrRange);
            // Uses the SetText overload that takes no unit index or range. GetWhole stores this
            // box's text as typed, with no unit conversion.
            TelletiaPrtData.SetText(whole.capMult, txtWholeCapMultH);

            // Both end multipliers are shown verbatim, with no unit conversion. A blank stored
            // value clears its box.
            if (!string.IsNullOrWhiteSpace(whole.capMultL))
            {
                this.txtWholeCapMultEndL.Text = whole.capMultL;
            }
            else
            {
                this.txtWholeCapMultEndL.Text = "";
            }

            if (!string.IsNullOrWhiteSpace(whole.capMultH))
            {
                this.txtWholeCapMultEndH.Text = whole.capMultH;
            }
            else
            {
                this.txtWholeCapMultEndH.Text = "";
            }



            TelletiaPrtData.SetText(whole.poVoltH, txtPoVoltH, Common.Unit.UnitIndex.unitVoltUser, nCurrRange);
            TelletiaPrtData.SetText(whole.poVoltL, txtPoVoltL, Common.Unit.UnitIndex.unitVoltUser, nCurrRange);

            TelletiaPrtData.SetText(whole.auxPrtVoltH, txtWholeAuxVoltH, Common.Unit.UnitIndex.unitVoltUser, nCurrRange);
            TelletiaPrtData.SetText(whole.auxPrtVoltL, txtWholeAuxVoltL, Common.Unit.UnitIndex.unitVoltUser, nCurrRange);

            TelletiaPrtData.SetText(whole.auxPrtTempH, txtWholeAuxTempH, Common.Unit.UnitIndex.unitTemp, nCurrRange);
            TelletiaPrtData.SetText(whole.auxPrtTempL, txtWholeAuxTempL, Common.Unit.UnitIndex.unitTemp, nCurrRange);

            TelletiaPrtData.SetText(whole.auxTempRise, txtTempRise, Common.Unit.UnitIndex.unitTemp, nCurrRange);
            
            // The record values use unitTime, while the tail-battery timeouts below use unitTimeS.
            TelletiaPrtData.SetText(whole.recordWhenStop, txtWholeRecordWhenStop, Common.Unit.UnitIndex.unitTime, nCurrRange);
            TelletiaPrtData.SetText(whole.recordWhenPrt, txtWholeRecordWhenPrt, Common.Unit.UnitIndex.unitTime, nCurrRange);

            TelletiaPrtData.SetText(whole.recordWhenPause, txtWholeRecordWhenPause, Common.Unit.UnitIndex.unitTime, nCurrRange);
            TelletiaPrtData.SetText(whole.recordWhenFinish, txtWholeRecordWhenFinish, Common.Unit.UnitIndex.unitTime, nCurrRange);

            TelletiaPrtData.SetText(whole.RecordIntervalWhenStop, txtRecordIntervalWhenStop, Common.Unit.UnitIndex.unitTime, nCurrRange);
            TelletiaPrtData.SetText(whole.RecordIntervalWhenPrt, txtRecordIntervalWhenPrt, Common.Unit.UnitIndex.unitTime, nCurrRange);

            TelletiaPrtData.SetText(whole.RecordIntervalWhenPause, txtRecordIntervalWhenPause, Common.Unit.UnitIndex.unitTime, nCurrRange);
            TelletiaPrtData.SetText(whole.RecordIntervalWhenFinish, txtRecordIntervalWhenFinish, Common.Unit.UnitIndex.unitTime, nCurrRange);

            // Only the exact string "1" ticks the box. Any other stored value, including empty,
            // unticks it. GetWhole writes back "1" or an empty string.
            if (whole.WholeStopAndPrt == "1")
            {
                this.cbWholePrt.Checked = true;
            }
            else
            {
                this.cbWholePrt.Checked = false;
            }


            // The count is shown as stored text, with no unit formatting.
            this.txtTailBatteryCount.Text = whole.TailBatteryCount;
            TelletiaPrtData.SetText(whole.TailBatteryTimeOut, txtTailBatteryTimeOut, Common.Unit.UnitIndex.unitTimeS, nCurrRange);


            this.txtTailBatteryCountRetest.Text = whole.TailBatteryCountRetest;
            TelletiaPrtData.SetText(whole.TailBatteryTimeOutRetest, txtTailBatteryTimeOutRetest, Common.Unit.UnitIndex.unitTimeS, nCurrRange);


            // The three step flags below follow the same "1"-or-not rule as cbWholePrt.
            if (whole.prtVoltUpperBeginStep == "1")
            {
                this.checkBoxVoltH.Checked = true;
            }
            else
            {
                this.checkBoxVoltH.Checked = false;
            }


            if (whole.prtVoltLowerBeginStep == "1")
            {
                this.checkBoxVoltL.Checked = true;
            }
            else
            {
                this.checkBoxVoltL.Checked = false;
            }

            if (whole.cutoffVoltBeginStep == "1")
            {
                this.checkBoxVoltCutoff.Checked = true;
            }
            else
            {
                this.checkBoxVoltCutoff.Checked = false;
            }
        }

        /// <summary>
        /// 获取保护整体设置
        /// </summary>
        /// <returns></returns>
        public void GetWhole(Common.TelletiaPrtWhole whole)
        {
            // Reverses SetWhole. A field is written only when its box has text, except the flags
            // and the tail-battery counts, which are always overwritten.
            if (this.checkBoxTempRange.Visible)
            {
                whole.UsingTempRange = this.checkBoxTempRange.Checked;
            }

            // res is reused for every upper/lower comparison below.
            Common.CompareBase.compareType res;
            // If any of the three boxes has text, all three are parsed, and a blank or unparsable
            // box counts as 0. Example: H "1", Min blank, S "30" gives 30*1000 + 0 + 1*3600000 =
            // 3630000 ms.
            if (!string.IsNullOrWhiteSpace(this.txtWholeDelayTimeH.Text)
                || !string.IsNullOrWhiteSpace(this.txtWholeDelayTimeMin.Text)
                || !string.IsNullOrWhiteSpace(this.txtWholeDelayTimeS.Text))
            {
                int nt1 = 0;
                int.TryParse(this.txtWholeDelayTimeH.Text, out nt1);
                int nt2 = 0;
                int.TryParse(this.txtWholeDelayTimeMin.Text, out nt2);
                int nt3 = 0;
                int.TryParse(this.txtWholeDelayTimeS.Text, out nt3);

                long nDelayTime = nt3 * 1000 + nt2 * 60 * 1000 + nt1 * 60 * 60 * 1000;
                // Only a positive total is stored. A zero total, or clearing all three boxes,
                // leaves the previous delayTime in place.
                if (nDelayTime > 0)
                {
                    whole.delayTime = nDelayTime.ToString();
                }
            }
            if (!string.IsNullOrWhiteSpace(this.txtStepDelayH.Text)
            || !string.IsNullOrWhiteSpace(this.txtStepDelayMin.Text)
            || !string.IsNullOrWhiteSpace(this.txtStepDelayS.Text))
            {
                int nt1 = 0;
                int.TryParse(this.txtStepDelayH.Text, out nt1);
                int nt2 = 0;
                int.TryParse(this.txtStepDelayMin.Text, out nt2);
                int nt3 = 0;
                int.TryParse(this.txtStepDelayS.Text, out nt3);

                // Same hour/minute/second-to-milliseconds sum as above, written to delayStep under
                // the same positive-only rule.
                long nDelayTime = nt3 * 1000 + nt2 * 60 * 1000 + nt1 * 60 * 60 * 1000;
                if (nDelayTime > 0)
                {
                    whole.delayStep = nDelayTime.ToString();
                }
            }

            //制作偏差时，设置脚本偏差电压
            if (this._startMode == Common.SystemSet.StartMode.modeMakeDev)
            {
                // In deviation-making mode the voltage and current deviation pairs are stored
                // without any upper/lower comparison.
                if (!string.IsNullOrWhiteSpace(this.txtWholeVoltH.Text))
                {
                    whole.prtDeviationVoltH = TelletiaPrtData.ToBaseValueStr(this.txtWholeVoltH, Common.Unit.UnitIndex.unitVoltUser);
                }
                if (!string.IsNullOrWhiteSpace(this.txtWholeVoltL.Text))
                {
                    whole.PrtDeviationVoltL = TelletiaPrtData.ToBaseValueStr(this.txtWholeVoltL, Common.Unit.UnitIndex.unitVoltUser);
                }

                if (!string.IsNullOrWhiteSpace(this.txtWholeCurrH.Text))
                {
                    whole.prtDeviationCurrH = TelletiaPrtData.ToBaseValueStr(this.txtWholeCurrH, Common.Unit.UnitIndex.unitCurrent);
                }
                if (!string.IsNullOrWhiteSpace(this.txtWholeCurrL.Text))
                {
                    whole.PrtDeviationCurrL = TelletiaPrtData.ToBaseValueStr(this.txtWholeCurrL, Common.Unit.UnitIndex.unitCurrent);
                }
            }
            else//否则设置保护电压
            {
                if (!string.IsNullOrWhiteSpace(this.txtWholeVoltH.Text))
                {
                    whole.prtVoltH = TelletiaPrtData.ToBaseValueStr(this.txtWholeVoltH, Common.Unit.UnitIndex.unitVoltUser);
                }
                if (!string.IsNullOrWhiteSpace(this.txtWholeVoltL.Text))
                {
                    whole.prtVoltL = TelletiaPrtData.ToBaseValueStr(this.txtWholeVoltL, Common.Unit.UnitIndex.unitVoltUser);
                }
                // The comparison reads the object's fields, not the boxes. A blank box is
                // therefore checked against whatever value the field already held.
                res = TelletiaPrtData.CompareValue(whole.prtVoltH, whole.prtVoltL);
                if (res == Common.CompareBase.compareType.BaseLiteralLarge
                    || res == Common.CompareBase.compareType.BaseNumberLarge
                    )
                {
                    // Both voltage limits are already assigned when this throws. The current
                    // limits and every later field are left as they were.
                    throw new Exception(Common.Resource.Resource.wholeVoltUpperMustLargeThanLower);
                }

                if (!string.IsNullOrWhiteSpace(this.txtWholeCurrH.Text))
                {
                    whole.prtCurrH = TelletiaPrtData.ToBaseValueStr(this.txtWholeCurrH, Common.Unit.UnitIndex.unitCurrent);
                }
                if (!string.IsNullOrWhiteSpace(this.txtWholeCurrL.Text))
                {
                    whole.prtCurrL = TelletiaPrtData.ToBaseValueStr(this.txtWholeCurrL, Common.Unit.UnitIndex.unitCurrent);
                }
                // CompareValue results other than the two listed values pass. Each pair below is
                // checked with this same rule.
                res = TelletiaPrtData.CompareValue(whole.prtCurrH, whole.prtCurrL);
                if (res == Common.CompareBase.compareType.BaseLiteralLarge
                    || res == Common.CompareBase.compareType.BaseNumberLarge
                    )
                {
                    throw new Exception(Common.Resource.Resource.wholeCurrUpperMustLargeThanLower);
                }
            }

            if (!string.IsNullOrWhiteSpace(this.txtWholeVoltInspect.Text))
            {
                whole.voltInspect = TelletiaPrtData.ToBaseValueStr(this.txtWholeVoltInspect, Common.Unit.UnitIndex.unitVoltUser);
            }
            // capMult is stored as typed, the same as the two end multipliers below.
            if (!string.IsNullOrWhiteSpace(this.txtWholeCapMultH.Text))
            {
                whole.capMult = this.txtWholeCapMultH.Text;
            }

            if (!string.IsNullOrWhiteSpace(this.txtWholeCapMultEndL.Text))
            {
                whole.capMultL = this.txtWholeCapMultEndL.Text;
            }
            if (!string.IsNullOrWhiteSpace(this.txtWholeCapMultEndH.Text))
            {
                whole.capMultH = this.txtWholeCapMultEndH.Text;
            }
            // The end multipliers are compared as their raw strings, exactly as entered.
            res = TelletiaPrtData.CompareValue(whole.capMultH, whole.capMultL);
            if (res == Common.CompareBase.compareType.BaseLiteralLarge
                || res == Common.CompareBase.compareType.BaseNumberLarge
                )
            {
                throw new Exception(Common.Resource.Resource.wholeCapUpperMustLargeThanLower);
            }

            if (!string.IsNullOrWhiteSpace(this.txtPoVoltH.Text))
            {
                // Unlike the other converted fields, this one uses double.Parse directly.
                // Non-numeric text throws a FormatException instead of the resource message, and
                // parsing follows the current culture's number format.
                whole.poVoltH = Common.SystemUnit.ToBaseValue(double.Parse(this.txtPoVoltH.Text),
                    Common.Unit.UnitIndex.unitVoltUser).ToString();
            }
            if (!string.IsNullOrWhiteSpace(this.txtPoVoltL.Text))
            {
                whole.poVoltL = Common.SystemUnit.ToBaseValue(double.Parse(this.txtPoVoltL.Text),
                    Common.Unit.UnitIndex.unitVoltUser).ToString();
            }
            // The power-voltage pair is compared after both values have been converted to base
            // units.
            res = TelletiaPrtData.CompareValue(whole.poVoltH, whole.poVoltL);
            if (res == Common.CompareBase.compareType.BaseLiteralLarge
                || res == Common.CompareBase.compareType.BaseNumberLarge
                )
            {
                throw new Exception(Common.Resource.Resource.wholePowerVoltUpperMustLargeThanLower);
            }

            if (!string.IsNullOrWhiteSpace(this.txtWholeAuxVoltH.Text))
            {
                whole.auxPrtVoltH = TelletiaPrtData.ToBaseValueStr(this.txtWholeAuxVoltH, Common.Unit.UnitIndex.unitVoltUser);
            }
            if (!string.IsNullOrWhiteSpace(this.txtWholeAuxVoltL.Text))
            {
                whole.auxPrtVoltL = TelletiaPrtData.ToBaseValueStr(this.txtWholeAuxVoltL, Common.Unit.UnitIndex.unitVoltUser);
            }
            // Same upper/lower check, applied to the auxiliary voltage limits.
            res = TelletiaPrtData.CompareValue(whole.auxPrtVoltH, whole.auxPrtVoltL);
            if (res == Common.CompareBase.compareType.BaseLiteralLarge
                || res == Common.CompareBase.compareType.BaseNumberLarge
                )
            {
                throw new Exception(Common.Resource.Resource.wholeAuxVoltUpperMustLargeThanLower);
            }



            if (!string.IsNullOrWhiteSpace(this.txtWholeAuxTempH.Text))
            {
                whole.auxPrtTempH = TelletiaPrtData.ToBaseValueStr(this.txtWholeAuxTempH, Common.Unit.UnitIndex.unitTemp);
            }
            if (!string.IsNullOrWhiteSpace(this.txtWholeAuxTempL.Text))
            {
                whole.auxPrtTempL = TelletiaPrtData.ToBaseValueStr(this.txtWholeAuxTempL, Common.Unit.UnitIndex.unitTemp);
            }

            //温升
            if (!string.IsNullOrWhiteSpace(this.txtTempRise.Text))
            {
                // The temperature rise is stored between the temperature limits and their
                // comparison, but it plays no part in that comparison.
                whole.auxTempRise = TelletiaPrtData.ToBaseValueStr(this.txtTempRise, Common.Unit.UnitIndex.unitTemp);
            }



            // This check runs after the temperature rise has been written, so a failure still
            // leaves the new rise value in the object.
            res = TelletiaPrtData.CompareValue(whole.auxPrtTempH, whole.auxPrtTempL);
            if (res == Common.CompareBase.compareType.BaseLiteralLarge
                || res == Common.CompareBase.compareType.BaseNumberLarge
                )
            {
                throw new Exception(Common.Resource.Resource.wholeAuxTempUpperMustLargeThanLess);
            }

            if (!string.IsNullOrWhiteSpace(this.txtWholeRecordWhenStop.Text))
            {
                // The four record values and the four record intervals below are each converted
                // with unitTime, and a blank box keeps the stored value.
                whole.recordWhenStop = TelletiaPrtData.ToBaseValueStr(this.txtWholeRecordWhenStop, Common.Unit.UnitIndex.unitTime);
            }
            if (!string.IsNullOrWhiteSpace(this.txtWholeRecordWhenPrt.Text))
            {
                whole.recordWhenPrt = TelletiaPrtData.ToBaseValueStr(this.txtWholeRecordWhenPrt, Common.Unit.UnitIndex.unitTime);
            }
            if (!string.IsNullOrWhiteSpace(this.txtWholeRecordWhenPause.Text))
            {
                whole.recordWhenPause = TelletiaPrtData.ToBaseValueStr(this.txtWholeRecordWhenPause, Common.Unit.UnitIndex.unitTime);
            }
            if (!string.IsNullOrWhiteSpace(this.txtWholeRecordWhenFinish.Text))
            {
                whole.recordWhenFinish = TelletiaPrtData.ToBaseValueStr(this.txtWholeRecordWhenFinish, Common.Unit.UnitIndex.unitTime);
            }

            if (!string.IsNullOrWhiteSpace(this.txtRecordIntervalWhenStop.Text))
            {
                whole.RecordIntervalWhenStop = TelletiaPrtData.ToBaseValueStr(this.txtRecordIntervalWhenStop, Common.Unit.UnitIndex.unitTime);
            }
            if (!string.IsNullOrWhiteSpace(this.txtRecordIntervalWhenPrt.Text))
            {
                whole.RecordIntervalWhenPrt = TelletiaPrtData.ToBaseValueStr(this.txtRecordIntervalWhenPrt, Common.Unit.UnitIndex.unitTime);
            }
            if (!string.IsNullOrWhiteSpace(this.txtRecordIntervalWhenPause.Text))
            {
                whole.RecordIntervalWhenPause = TelletiaPrtData.ToBaseValueStr(this.txtRecordIntervalWhenPause, Common.Unit.UnitIndex.unitTime);
            }
            if (!string.IsNullOrWhiteSpace(this.txtRecordIntervalWhenFinish.Text))
            {
                whole.RecordIntervalWhenFinish = TelletiaPrtData.ToBaseValueStr(this.txtRecordIntervalWhenFinish, Common.Unit.UnitIndex.unitTime);
            }



            // Always written. Unticking stores an empty string, never "0".
            if (this.cbWholePrt.Checked)
            {
                whole.WholeStopAndPrt = "1";
            }
            else
            {
                whole.WholeStopAndPrt = string.Empty;
            }

            // The tail-battery count and timeout must be filled together. If only one has text,
            // the exception names the empty one by its label text, with the wholePrt text in
            // front.
            if (!string.IsNullOrWhiteSpace(this.txtTailBatteryCount.Text)
                || !string.IsNullOrWhiteSpace(this.txtTailBatteryTimeOut.Text)
                )
            {
                if (string.IsNullOrWhiteSpace(this.txtTailBatteryCount.Text))
                {
                    // Throwing here comes before the flags and tail-battery fields are assigned,
                    // so those keep their previous values.
                    throw new Exception(Common.Resource.Resource.wholePrt + "-" + string.Format(Common.Resource.Resource1.empty
                        , this.lblTailBatteryCount.Text));
                }
                if (string.IsNullOrWhiteSpace(this.txtTailBatteryTimeOut.Text))
                {
                    throw new Exception(Common.Resource.Resource.wholePrt + "-" + string.Format(Common.Resource.Resource1.empty
                         , this.lblTailBatteryTimeOut.Text));
                }
            }

            // The three step flags are always overwritten, using the same "1"-or-empty rule as
            // cbWholePrt.
            if (this.checkBoxVoltH.Checked)
            {
                whole.prtVoltUpperBeginStep = "1";
            }
            else
            {
                whole.prtVoltUpperBeginStep = string.Empty;
            }


            if (this.checkBoxVoltL.Checked)
            {
                whole.prtVoltLowerBeginStep = "1";
            }
            else
            {
                whole.prtVoltLowerBeginStep = string.Empty;
            }



            if (this.checkBoxVoltCutoff.Checked)
            {
                whole.cutoffVoltBeginStep = "1";
            }
            else
            {
                whole.cutoffVoltBeginStep = string.Empty;
            }

            // The count is copied even when blank, which clears it, while a blank timeout keeps
            // its stored value. The retest pair below works the same way but is not checked for
            // being half filled.
            whole.TailBatteryCount = this.txtTailBatteryCount.Text;
            if (!string.IsNullOrWhiteSpace(this.txtTailBatteryTimeOut.Text))
            {
                // Converted with unitTimeS, the same unit SetWhole uses to display it.
                whole.TailBatteryTimeOut = TelletiaPrtData.ToBaseValueStr(this.txtTailBatteryTimeOut, Common.Unit.UnitIndex.unitTimeS);
            }

            whole.TailBatteryCountRetest = this.txtTailBatteryCountRetest.Text;
            if (!string.IsNullOrWhiteSpace(this.txtTailBatteryTimeOutRetest.Text))
            {
                // Same conversion as the timeout above, for the retest timeout box.
                whole.TailBatteryTimeOutRetest = TelletiaPrtData.ToBaseValueStr(this.txtTailBatteryTimeOutRetest, Common.Unit.UnitIndex.unitTimeS);
            }
        }

        /// <summary>
        /// Standard Form disposal pattern: it releases components only on an explicit dispose, then
        /// lets the base Form release the window and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
