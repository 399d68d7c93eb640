/*
 * Copies the DCR settings entered on this configuration form into the shared _sysConfig object.
 * GetConfig reads text boxes, check boxes and radio buttons in a fixed order and writes them onto
 * _sysConfig and its DcrCndParam members (DcrV1 to DcrV4, DcrI1 to DcrI4, DcrInput). Some branches
 * depend on the start mode held in _sysConfigParam.sysSet. Some fields are skipped when their
 * control is hidden or blank, so they keep their previous values. Nothing is rolled back: if a
 * parse throws part way, the fields already written keep their new values, and the error is logged
 * and rethrown.
 */
using System;
using System.Windows.Forms;
using Common;
using static Common.SysSet;
using DevComponents.DotNetBar.Controls;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigDCR : AutoLineConfigForm
    {
        /// <summary>
        /// Mixes throwing and non-throwing parses. int.Parse and uint.Parse throw FormatException
        /// on empty or non-numeric text and OverflowException when the value is out of range. The
        /// TryParse calls further down store 0 instead. A maintainer changing a field from one
        /// style to the other changes whether bad input aborts the whole save.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                // In the 修磨DCRIR mode, a blank A, B or C box is stored as "0". In every other mode
                // the text is stored exactly as typed, blank included. These values stay strings
                // and are not parsed here.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.修磨DCRIR)
                {
                    if (string.IsNullOrWhiteSpace(lmtxtAValue.Text))
                    {
                        _sysConfig.DcrAValue = "0";
                    }
                    else
                    {
                        _sysConfig.DcrAValue = lmtxtAValue.Text;
                    }
                    if (string.IsNullOrWhiteSpace(lmtxtBValue.Text))
                    {
                        _sysConfig.DcrBValue = "0";
                    }
                    else
                    {
                        _sysConfig.DcrBValue = lmtxtBValue.Text;
                    }
                    if (string.IsNullOrWhiteSpace(lmtxtCValue.Text))
                    {
                        _sysConfig.DcrCValue = "0";
                    }
                    else
                    {
                        _sysConfig.DcrCValue = lmtxtCValue.Text;
                    }
                }
                else
                {
                    _sysConfig.DcrAValue = lmtxtAValue.Text;
                    _sysConfig.DcrBValue = lmtxtBValue.Text;
                    _sysConfig.DcrCValue = lmtxtCValue.Text;
                }
                // K, temperature compensation and the HX4 values are copied in every start mode,
                // without any check. Each of the three calculation flags stores only the Checked
                // state of its own radio button.
                _sysConfig.DcrKValue = lmtxtKValue.Text;
                _sysConfig.DcrUseTempCompen = chkUseTempCompen.Checked;
                _sysConfig.IsDcrUseGen3 = radioBtnCal1.Checked;
                _sysConfig.IsDcrUseSan01 = radioBtnCal2.Checked;
                _sysConfig.IsDcrUseHX4 = radioBtnCal3.Checked;
                _sysConfig.DcrKValueHX4 = this.lmtxtKValueHX4.Text;
                _sysConfig.DcrIndoorTemp = this.lmtxtAValueHX4.Text;

                // The record type comes from the first checked radio button in this order. 首笔 and
                // 尾笔 leave N unchanged. The sequence and time choices parse N with uint.Parse, so
                // an empty box or a value such as "-1" throws. If no button is checked, T keeps
                // its previous value.
                if (radioV1FirstRecord.Checked)
                {
                    _sysConfig.DcrV1.T = DcrCndParam.type.首笔;
                }
                else if (radioV1LastRecord.Checked)
                {
                    _sysConfig.DcrV1.T = DcrCndParam.type.尾笔;
                }
                else if (radioV1Seq.Checked)
                {
                    _sysConfig.DcrV1.T = DcrCndParam.type.执行序号;
                    _sysConfig.DcrV1.N = uint.Parse(txtV1Seq.Text);
                }
                else if (radioV1Time.Checked)
                {
                    _sysConfig.DcrV1.T = DcrCndParam.type.执行时间;
                    _sysConfig.DcrV1.N = uint.Parse(txtV1Time.Text);
                }
                // StepID is parsed whatever record type was chosen, so an empty V1 step box throws
                // even when the first-record option is selected.
                _sysConfig.DcrV1.StepID = int.Parse(TextBoxStepV1.Text);

                if (radioV2FirstRecord.Checked)
                {
                    _sysConfig.DcrV2.T = DcrCndParam.type.首笔;
                }
                else if (radioV2LastRecord.Checked)
                {
                    _sysConfig.DcrV2.T = DcrCndParam.type.尾笔;
                }
                else if (radioV2Seq.Checked)
                {
                    _sysConfig.DcrV2.T = DcrCndParam.type.执行序号;
                    _sysConfig.DcrV2.N = uint.Parse(txtV2Seq.Text);
                }
                else if (radioV2Time.Checked)
                {
                    _sysConfig.DcrV2.T = DcrCndParam.type.执行时间;
                    _sysConfig.DcrV2.N = uint.Parse(txtV2Time.Text);
                }
                _sysConfig.DcrV2.StepID = int.Parse(TextBoxStepV2.Text);
                // CycleID is written only when the box has text. A blank box keeps the earlier
                // CycleID instead of resetting it to 0.
                if (!string.IsNullOrWhiteSpace(TextBoxCycleV2.Text))
                {
                    _sysConfig.DcrV2.CycleID = int.Parse(TextBoxCycleV2.Text);
                }

                // DcrI1 follows the same pattern as DcrV2: a required step and an optional cycle.
                if (radioIFirstRecord.Checked)
                {
                    _sysConfig.DcrI1.T = DcrCndParam.type.首笔;
                }
                else if (radioILastRecord.Checked)
                {
                    _sysConfig.DcrI1.T = DcrCndParam.type.尾笔;
                }
                else if (radioI1Seq.Checked)
                {
                    _sysConfig.DcrI1.T = DcrCndParam.type.执行序号;
                    _sysConfig.DcrI1.N = uint.Parse(txtI1Seq.Text);
                }
                else if (radioI1Time.Checked)
                {
                    _sysConfig.DcrI1.T = DcrCndParam.type.执行时间;
                    _sysConfig.DcrI1.N = uint.Parse(txtI1Time.Text);
                }
                _sysConfig.DcrI1.StepID = int.Parse(TextBoxCurrent.Text);
                if (!string.IsNullOrWhiteSpace(TextBoxCycle1.Text))
                {
                    _sysConfig.DcrI1.CycleID = int.Parse(TextBoxCycle1.Text);
                }


                if (radioIFirstRecord2.Checked)
                {
                    _sysConfig.DcrI2.T = DcrCndParam.type.首笔;
                }
                else if (radioILastRecord2.Checked)
                {
                    _sysConfig.DcrI2.T = DcrCndParam.type.尾笔;
                }
                else if (radioI2Seq.Checked)
                {
                    _sysConfig.DcrI2.T = DcrCndParam.type.执行序号;
                    _sysConfig.DcrI2.N = uint.Parse(txtI2Seq.Text);
                }
                else if (radioI2Time.Checked)
                {
                    _sysConfig.DcrI2.T = DcrCndParam.type.执行时间;
                    _sysConfig.DcrI2.N = uint.Parse(txtI2Time.Text);
                }
                // The I2 step is read only while its group is shown, so a hidden group's stale
                // text cannot cause a parse error. The record type above and the cycle below are
                // still read even when the group is hidden.
                if (this.groupDcrI2.Visible)
                {
                    _sysConfig.DcrI2.StepID = int.Parse(TextBoxCurrent2.Text);
                }
                if (!string.IsNullOrWhiteSpace(TextBoxCycle2.Text))
                {
                    _sysConfig.DcrI2.CycleID = int.Parse(TextBoxCycle2.Text);
                }

                // DcrInput and DcrSelectMode are updated only in the 修磨DCR mode. In other modes
                // they keep whatever values they already had.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.修磨DCR)
                {
                    _sysConfig.DcrInput.StepID = int.Parse(TextBoxDcrinputstep.Text);
                    if (!string.IsNullOrWhiteSpace(TextBoxDcrinputCycle.Text))
                    {
                        _sysConfig.DcrInput.CycleID = int.Parse(TextBoxDcrinputCycle.Text);
                    }
                    // The start and end voltages entered are multiplied by 1000 before storing, so
                    // an entry of "3.2" is stored as 3200. double.Parse uses the current culture's
                    // decimal separator.
                    _sysConfig.DcrInput.DcrIntputStartV = double.Parse(TextBoxDcrStartV.Text) * 1000;
                    _sysConfig.DcrInput.DcrIntputEndV = double.Parse(TextBoxDcrEndV.Text) * 1000;
                    // DcrSelectMode becomes 1 when the input-selection radio button is checked and
                    // 0 otherwise.
                    if (radioISelectInput.Checked)
                    {
                        _sysConfig.DcrSelectMode = 1;
                    }
                    else
                    {
                        _sysConfig.DcrSelectMode = 0;
                    }
                }

                // DcrV3 and DcrV4 are created on demand because the assignments below would
                // otherwise throw NullReferenceException. DcrV1, DcrV2 and DcrI1 to DcrI4 get no
                // such check, so they must already exist when this method runs.
                if (_sysConfig.DcrV3 == null)
                {
                    _sysConfig.DcrV3 = new DcrCndParam();
                }
                if (radioV3FirstRecord.Checked)
                {
                    _sysConfig.DcrV3.T = DcrCndParam.type.首笔;
                }
                else if (radioV3LastRecord.Checked)
                {
                    _sysConfig.DcrV3.T = DcrCndParam.type.尾笔;
                }
                else if (radioV3Seq.Checked)
                {
                    _sysConfig.DcrV3.T = DcrCndParam.type.执行序号;
                    uint v3Seq;
                    // Unlike V1 and V2, V3 uses TryParse, so invalid or blank text stores N = 0
                    // instead of aborting the save. For example, "abc" gives N = 0.
                    uint.TryParse(txtV3Seq.Text, out v3Seq);
                    _sysConfig.DcrV3.N = v3Seq;
                }
                else if (radioV3Time.Checked)
                {
                    _sysConfig.DcrV3.T = DcrCndParam.type.执行时间;
                    uint v3Time;
                    uint.TryParse(txtV3Time.Text, out v3Time);
                    _sysConfig.DcrV3.N = v3Time;
                }

                // DcrV4 mirrors DcrV3, with the same lazy creation and the same non-throwing
                // parse.
                if (_sysConfig.DcrV4 == null)
                {
                    _sysConfig.DcrV4 = new DcrCndParam();
                }
                if (radioV4FirstRecord.Checked)
                {
                    _sysConfig.DcrV4.T = DcrCndParam.type.首笔;
                }
                else if (radioV4LastRecord.Checked)
                {
                    _sysConfig.DcrV4.T = DcrCndParam.type.尾笔;
                }
                else if (radioV4Seq.Checked)
                {
                    _sysConfig.DcrV4.T = DcrCndParam.type.执行序号;
                    uint v4Seq;
                    uint.TryParse(txtV4Seq.Text, out v4Seq);
                    _sysConfig.DcrV4.N = v4Seq;
                }
                else if (radioV4Time.Checked)
                {
                    _sysConfig.DcrV4.T = DcrCndParam.type.执行时间;
                    uint v4Time;
                    uint.TryParse(txtV4Time.Text, out v4Time);
                    _sysConfig.DcrV4.N = v4Time;
                }
                // stepId is a scratch variable reused for four values. Each TryParse overwrites
                // it, with 0 on failure, so no value carries over from the previous box. For
                // example, "5" in the V3 box and "x" in the V4 box give StepIDs of 5 and 0.
                int stepId;
                int.TryParse(TextBoxStepV3.Text, out stepId);
                _sysConfig.DcrV3.StepID = stepId;
                int.TryParse(TextBoxStepV4.Text, out stepId);
                _sysConfig.DcrV4.StepID = stepId;

                // The two current values reuse the same scratch variable and are stored as whole
                // numbers. Decimal text such as "1.5" fails int.TryParse and stores 0.
                int.TryParse(TextBoxCapI1.Text, out stepId);
                _sysConfig.DcrPutI1Value = stepId;
                int.TryParse(TextBoxDCRI2.Text, out stepId);
                _sysConfig.DcrPutI2Value = stepId;

                // DcrI3 and DcrI4 repeat the DcrI2 pattern: a throwing parse for sequence and
                // time, a step read only while the group is visible, and a cycle read only when
                // its box is filled.
                if (radioIFirstRecord3.Checked)
                {
                    _sysConfig.DcrI3.T = DcrCndParam.type.首笔;
                }
                else if (radioILastRecord3.Checked)
                {
                    _sysConfig.DcrI3.T = DcrCndParam.type.尾笔;
                }
                else if (radioI3Seq.Checked)
                {
                    _sysConfig.DcrI3.T = DcrCndParam.type.执行序号;
                    _sysConfig.DcrI3.N = uint.Parse(txtI3Seq.Text);
                }
                else if (radioI3Time.Checked)
                {
                    _sysConfig.DcrI3.T = DcrCndParam.type.执行时间;
                    _sysConfig.DcrI3.N = uint.Parse(txtI3Time.Text);
                }
                if (this.groupDcrI3.Visible)
                {
                    _sysConfig.DcrI3.StepID = int.Parse(TextBoxCurrent3.Text);
                }
                if (!string.IsNullOrWhiteSpace(TextBoxCycle3.Text))
                {
                    _sysConfig.DcrI3.CycleID = int.Parse(TextBoxCycle3.Text);
                }

                if (radioIFirstRecord4.Checked)
                {
                    _sysConfig.DcrI4.T = DcrCndParam.type.首笔;
                }
                else if (radioILastRecord4.Checked)
                {
                    _sysConfig.DcrI4.T = DcrCndParam.type.尾笔;
                }
                else if (radioI4Seq.Checked)
                {
                    _sysConfig.DcrI4.T = DcrCndParam.type.执行序号;
                    _sysConfig.DcrI4.N = uint.Parse(txtI4Seq.Text);
                }
                else if (radioI4Time.Checked)
                {
                    _sysConfig.DcrI4.T = DcrCndParam.type.执行时间;
                    _sysConfig.DcrI4.N = uint.Parse(txtI4Time.Text);
                }
                if (this.groupDcrI4.Visible)
                {
                    _sysConfig.DcrI4.StepID = int.Parse(TextBoxCurrent4.Text);
                }
                if (!string.IsNullOrWhiteSpace(TextBoxCycle4.Text))
                {
                    _sysConfig.DcrI4.CycleID = int.Parse(TextBoxCycle4.Text);
                }

               
                // The offset file path is copied only while offset use is enabled. Turning the
                // option off leaves the old path in the configuration.
                _sysConfig.IsUseDcirOffset = this.ckbIsUseDcirOffset.Checked;
                if (_sysConfig.IsUseDcirOffset)
                {
                    _sysConfig.OffsetFilePath = TextBoxDcirOffsetFilePath.Text;
                }
                // The barcode-match flag and the file-change text are always stored.
                // OffsetFileChange takes the combo box's displayed text, not an index.
                _sysConfig.OffsetMatchesBarcode = checkBoxFileMatchesBarcode.Checked;
                _sysConfig.OffsetFileChange = comboBoxDcirOffsetFileChange.Text;
                // The match count is read only when barcode matching is on. A blank or non-numeric
                // entry stores 0.
                if (_sysConfig.OffsetMatchesBarcode)
                {
                    int number;
                    int.TryParse(limitTextBoxNumber.Text, out number);
                    _sysConfig.OffsetMatchesNumber = number;
                }
            }
            catch (Exception error)
            {
                // A parse failure ends up here. It is logged and rethrown, so the caller knows
                // that the configuration was only partly updated.
                LogFile.LogErr(error.ToString());
                throw;


            }
        }
    }
}
