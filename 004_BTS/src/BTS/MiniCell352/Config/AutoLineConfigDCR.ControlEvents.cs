/*
 * Keeps the DCR step configuration form's input controls consistent with its radio buttons and
 * check boxes, fills its localized captions, and lists offset files from a chosen folder.
 * Temperature compensation uses one check box that switches the whole coefficient area, and three
 * radio buttons that each select their own coefficient boxes. The DCIR offset controls are set in
 * two passes: IsUseDcirOffsetChecked first sets them all from the master check box, then
 * FileMatchesBarcodeChecked overrides the file combo box and limitTextBoxNumber. Manual voltage
 * input keeps its own SelectInput flag, which must match radioISelectInput's Checked state.
 */
#define TRACE
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonCtrl;
using DevComponents.DotNetBar;
using Common.Resource;
using System.IO;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 功能：设置DCR工步配置界面
    /// 创建时间：2014-5-8
    /// </summary>
    public partial class AutoLineConfigDCR : AutoLineConfigForm
    {
        #region 私有方法
        /// <summary>
        /// Rebuilds the offset file list from the folder named in TextBoxDcirOffsetFilePath. Only
        /// files directly in that folder are listed, not subfolders. If the path text is blank,
        /// nothing happens and the old items stay.
        /// </summary>
        private void comboBoxDcirOffsetFileChange_AddItem()
        {
            if (!string.IsNullOrWhiteSpace(TextBoxDcirOffsetFilePath.Text))
            {
                // The list is cleared before the existence check, so a path that doesn't exist
                // leaves the combo box empty rather than showing the previous folder's files.
                this.comboBoxDcirOffsetFileChange.Items.Clear();
                DirectoryInfo info = new DirectoryInfo(TextBoxDcirOffsetFilePath.Text);
                if (info.Exists)
                {
                    foreach (FileInfo fi in info.GetFiles())
                    {
                        comboBoxDcirOffsetFileChange.Items.Add(fi.ToString());
                    }
                }
            }
        }


        /// <summary>
        /// Each of the three calculation radio handlers passes its own new Checked value to the
        /// matching SetCalc method.
        /// </summary>
        private void radioBtnCal1_CheckedChanged(object sender, EventArgs e)
        {
            this.SetCalc1(this.radioBtnCal1.Checked);
        }

        private void radioBtnCal2_CheckedChanged(object sender, EventArgs e)
        {
            this.SetCalc2(this.radioBtnCal2.Checked);
        }
        private void radioBtnCal3_CheckedChanged(object sender, EventArgs e)
        {
            this.SetCalc3(this.radioBtnCal3.Checked);
        }

        /// <summary>
        /// Option 1 uses the A, B and C boxes. For example, isUseCal1 = true enables A/B/C and
        /// disables K, K-HX4 and A-HX4; false reverses all six.
        /// </summary>
        private void SetCalc1(bool isUseCal1)
        {
            // The value written back is the value the radio already has, so setting Checked here
            // does not raise CheckedChanged again.
            this.radioBtnCal1.Checked = isUseCal1;
            this.lmtxtAValue.Enabled = isUseCal1;
            this.lmtxtBValue.Enabled = isUseCal1;
            this.lmtxtCValue.Enabled = isUseCal1;
            this.lmtxtKValue.Enabled = !isUseCal1;
            lmtxtKValueHX4.Enabled = !isUseCal1;
            lmtxtAValueHX4.Enabled = !isUseCal1;
        }
        /// <summary>
        /// The parameter is the option-2 flag despite its name. True enables only the K box and
        /// disables A/B/C and both HX4 boxes.
        /// </summary>
        private void SetCalc2(bool isUseCal1)
        {
            this.lmtxtAValue.Enabled = !isUseCal1;
            this.lmtxtBValue.Enabled = !isUseCal1;
            this.lmtxtCValue.Enabled = !isUseCal1;
            this.radioBtnCal2.Checked = isUseCal1;
            this.lmtxtKValue.Enabled = isUseCal1;
            lmtxtKValueHX4.Enabled = !isUseCal1;
            lmtxtAValueHX4.Enabled = !isUseCal1;
        }
        /// <summary>
        /// Option 3 uses the two HX4 boxes. True enables K-HX4 and A-HX4 and disables A, B, C and
        /// K.
        /// </summary>
        private void SetCalc3(bool isUseCal1)
        {
            this.lmtxtAValue.Enabled = !isUseCal1;
            this.lmtxtBValue.Enabled = !isUseCal1;
            this.lmtxtCValue.Enabled = !isUseCal1;
            this.lmtxtKValue.Enabled = !isUseCal1;
            this.radioBtnCal3.Checked = isUseCal1;
            lmtxtKValueHX4.Enabled = isUseCal1;
            lmtxtAValueHX4.Enabled = isUseCal1;
        }
        /// <summary>
        /// Turns all three radios and all six coefficient boxes on or off together, without regard
        /// to which radio is checked. After enable = true, every box is editable until a radio
        /// handler runs again.
        /// </summary>
        private void SetCalcEnable(bool enable)
        {
            this.radioBtnCal1.Enabled = enable;
            this.radioBtnCal2.Enabled = enable;
            this.radioBtnCal3.Enabled = enable;
            this.lmtxtAValue.Enabled = enable;
            this.lmtxtBValue.Enabled = enable;
            this.lmtxtCValue.Enabled = enable;
            this.lmtxtKValue.Enabled = enable;
            lmtxtKValueHX4.Enabled = enable;
            lmtxtAValueHX4.Enabled = enable;
        }

        /// <summary>
        /// Checking temperature compensation makes the whole coefficient area usable, and
        /// unchecking locks it. The current radio choice is not reapplied here.
        /// </summary>
        private void chkUseTempCompen_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseTempCompen.Checked)
            {
                this.SetCalcEnable(true);
            }
            else
            {
                this.SetCalcEnable(false);
            }
        }

        /// <summary>
        /// Each V/I Seq and Time radio has a text box that is editable only while that radio is
        /// checked. The same pattern repeats for V1 to V4 and I1 to I4.
        /// </summary>
        private void radioV1Seq_CheckedChanged(object sender, EventArgs e)
        {
            this.txtV1Seq.ReadOnly = !this.radioV1Seq.Checked;
        }

        private void radioV1Time_CheckedChanged(object sender, EventArgs e)
        {
            this.txtV1Time.ReadOnly = !this.radioV1Time.Checked;
        }

        private void radioV2Seq_CheckedChanged(object sender, EventArgs e)
        {
            this.txtV2Seq.ReadOnly = !this.radioV2Seq.Checked;
        }

        private void radioV2Time_CheckedChanged(object sender, EventArgs e)
        {
            this.txtV2Time.ReadOnly = !this.radioV2Time.Checked;
        }

        private void radioI1Seq_CheckedChanged(object sender, EventArgs e)
        {
            this.txtI1Seq.ReadOnly = !this.radioI1Seq.Checked;
        }

        private void radioI1Time_CheckedChanged(object sender, EventArgs e)
        {
            this.txtI1Time.ReadOnly = !this.radioI1Time.Checked;
        }

        private void radioI2Seq_CheckedChanged(object sender, EventArgs e)
        {
            this.txtI2Seq.ReadOnly = !this.radioI2Seq.Checked;
        }

        private void radioI2Time_CheckedChanged(object sender, EventArgs e)
        {
            this.txtI2Time.ReadOnly = !this.radioI2Time.Checked;
        }

        /// <summary>
        /// The V3, V4, I3 and I4 pairs below follow the same rule: the box becomes read-only when
        /// its radio is unchecked.
        /// </summary>
        private void radioV3Seq_CheckedChanged(object sender, EventArgs e)
        {
            this.txtV3Seq.ReadOnly = !radioV3Seq.Checked;
        }

        private void radioV3Time_CheckedChanged(object sender, EventArgs e)
        {
            this.txtV3Time.ReadOnly = !radioV3Time.Checked;
        }

        private void radioV4Seq_CheckedChanged(object sender, EventArgs e)
        {
            this.txtV4Seq.ReadOnly = !radioV4Seq.Checked;
        }

        private void radioV4Time_CheckedChanged(object sender, EventArgs e)
        {
            this.txtV4Time.ReadOnly = !radioV4Time.Checked;
        }

        private void radioI3Seq_CheckedChanged(object sender, EventArgs e)
        {
            this.txtI3Seq.ReadOnly = !radioI3Seq.Checked;
        }

        private void radioI3Time_CheckedChanged(object sender, EventArgs e)
        {
            this.txtI3Time.ReadOnly = !radioI3Time.Checked;
        }

        private void radioI4Seq_CheckedChanged(object sender, EventArgs e)
        {
            this.txtI4Seq.ReadOnly = !radioI4Seq.Checked;
        }

        private void radioI4Time_CheckedChanged(object sender, EventArgs e)
        {
            this.txtI4Time.ReadOnly = !radioI4Time.Checked;
        }

        /// <summary>
        /// Handled on Click rather than CheckedChanged so that this radio button can be toggled off
        /// like a check box, which a plain radio button does not allow. The next state comes from
        /// the SelectInput field, not from the radio itself. If Checked were changed elsewhere
        /// without updating SelectInput, the next click would flip from the field's old value.
        /// </summary>
        private void radioISelectInput_Click(object sender, EventArgs e)
        {
            if (SelectInput)
            {
                radioISelectInput.Checked = false;
                SelectInput = false;
            }
            else
            {
                radioISelectInput.Checked = true;
                SelectInput = true;
            }
            // The manual start and end voltage boxes are editable only while manual input is
            // selected.
            this.TextBoxDcrStartV.ReadOnly = !radioISelectInput.Checked;
            this.TextBoxDcrEndV.ReadOnly = !radioISelectInput.Checked;
        }
        #endregion
        /// <summary>
        /// 语言显示更新
        /// </summary>
        private void RefreshLanguage()
        {
            //CC I2
            this.groupDcrI2.Text = Resource.CurI2Value;
            this.lblDcrICycle2.Text = Resource.Cycle;
            this.lblDcrICycleFrom2.Text = Resource.The;
            // Time captions are built by putting the literal "ms" in front of the localized record
            // text, and the same is done for every V/I group.
            this.lblI2Time.Text = "ms" + Resource.Rec;
            this.radioI2Time.Text = Resource.The;
            this.lblI2Seq.Text = Resource.TRec;
            this.radioI2Seq.Text = Resource.The;
            this.radioILastRecord2.Text = Resource.LastRecord;
            this.radioIFirstRecord2.Text = Resource.FirstRecord;
            this.lblDcrIStep2.Text = Resource.step;
            this.lblDcrIStepFrom2.Text = Resource.The;
            //温度
            this.groupPanelTemp.Text = Resource.CountTemp;
            this.label11.Text = Common.Resource.Resource.San01Compensation;
            this.label10.Text = Common.Resource.Resource.Gen3Compensation;
            this.chkUseTempCompen.Text = Common.Resource.Resource.EnableTemp;
            this.label7.Text = Resource.C_V + ":";
            this.label5.Text = Resource.B_V + ":";
            this.label9.Text = Resource.K_V + ":";
            // Two captions are set on this one line; label2 shows the K coefficient and label3 the
            // A coefficient.
            this.label2.Text = Resource.K_V + ":"; this.label3.Text = Resource.A_V + ":";
            this.label1.Text = Resource.A_V + ":";
            //CC
            this.groupDcrI.Text = Resource.CurIValue;
            this.lblDcrICycle.Text = Resource.Cycle;
            this.lblDcrICycleFrom.Text = Resource.The;
            this.lblI1Time.Text = "ms" + Resource.Rec;
            this.radioI1Time.Text = Resource.The;
            this.lblI1Seq.Text = Resource.TRec;
            this.radioI1Seq.Text = Resource.The;
            this.radioILastRecord.Text = Resource.LastRecord;
            this.radioIFirstRecord.Text = Resource.FirstRecord;
            this.lblDcrIStep.Text = Resource.step;
            this.lblDcrIStepFrom.Text = Resource.The;
            this.groupDcrV2.Text = Resource.Volt2Value;
            this.lblDcrV2Cycle.Text = Resource.Cycle;
            this.lblDcrV2CycleFrom.Text = Resource.The;
            this.lblV2Time.Text = "ms" + Resource.Rec;
            this.radioV2Time.Text = Resource.The;
            this.lblV2Seq.Text = Resource.TRec;
            this.radioV2Seq.Text = Resource.The;
            this.radioV2LastRecord.Text = Resource.LastRecord;
            this.radioV2FirstRecord.Text = Resource.FirstRecord;
            this.lblDcrV2Step.Text = Resource.step;
            this.lblDcrV2StepFrom.Text = Resource.The;
            this.groupDcrV1.Text = Resource.Volt1Value;
            this.lblDcrV1Cycle.Text = Resource.Cycle;
            this.lblDcrV1CycleFrom.Text = Resource.The;
            this.lblV1Time.Text = "ms" + Resource.Rec;
            this.radioV1Time.Text = Resource.The;
            this.lblV1Seq.Text = Resource.TRec;
            this.radioV1Seq.Text = Resource.The;
            this.radioV1LastRecord.Text = Resource.LastRecord;
            this.radioV1FirstRecord.Text = Resource.FirstRecord;
            this.lblDcrV1Step.Text = Resource.step;
            this.lblDcrV1StepFrom.Text = Resource.The;
            this.groupInputV.Text = Resource.ManualInputV;
            this.lblDcrInputEndV.Text = Resource.EndUValueT;
            this.lblDcrInputStartV.Text = Resource.StartUValueT;
            this.radioISelectInput.Text = Resource.InputV;
            this.lblDcrInputCycle.Text = Resource.Cycle;
            this.lblDcrInputCycleFrom.Text = Resource.The;
            this.lblDcrInputStep.Text = Resource.step;
            this.lblDcrInputStepFrom.Text = Resource.The;
            this.groupDcrV3.Text = Resource.Volt3Value;
            this.lblDcrV3Cycle.Text = Resource.Cycle;
            this.lblDcrV3CycleFrom.Text = Resource.The;
            this.lblV3Time.Text = "ms" + Resource.Rec;
            this.radioV3Time.Text = Resource.The;
            this.lblV3Seq.Text = Resource.TRec;
            this.radioV3Seq.Text = Resource.The;
            this.radioV3LastRecord.Text = Resource.LastRecord;
            this.radioV3FirstRecord.Text = Resource.FirstRecord;
            this.lblDcrV3Step.Text = Resource.step;
            this.lblDcrV3StepFrom.Text = Resource.The;
            this.groupDcrV4.Text = Resource.Volt4Value;
            this.lblDcrV3Cycle.Text = Resource.Cycle;
            this.lblDcrV3CycleFrom.Text = Resource.The;
            this.lblV3Time.Text = "ms" + Resource.Rec;
            this.radioV3Time.Text = Resource.The;
            this.lblV3Seq.Text = Resource.TRec;
            this.radioV3Seq.Text = Resource.The;
            this.radioV3LastRecord.Text = Resource.LastRecord;
            this.radioV3FirstRecord.Text = Resource.FirstRecord;
            this.lblDcrV3Step.Text = Resource.step;
            this.lblDcrV3StepFrom.Text = Resource.The;
            this.groupIntputI.Text = Resource.manualInputI;
            // These two captions label the manual current inputs, one for the capacity calculation
            // and one for the resistance calculation.
            this.lblCapInputI1From.Text = Resource.capcalcurI1;
            this.lblDCRInputI2From.Text = Resource.rescalcurI2;
            ckbIsUseDcirOffset.Text =Resource.IsUseDcirOffset;
            labelDcirOffsetFilePath.Text = Resource.OffsetFilePath;
            labelDcirOffsetFileChange.Text = Resource.OffsetFileChange;
            checkBoxFileMatchesBarcode.Text = Resource.OffsetFileMatchesBarcode;
            // The two labels are joined visually, with the opening parenthesis on labelPre and the
            // closing one on labelPlace.
            labelPre.Text = '(' + Resource.Front;
            labelPlace.Text = Resource.Place + ')';
        }
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }
        /// <summary>
        /// The order matters here. IsUseDcirOffsetChecked sets the combo box and limitTextBoxNumber
        /// from the master box, and FileMatchesBarcodeChecked then overrides both according to
        /// barcode matching.
        /// </summary>
        private void ckbIsUseDcirOffset_CheckedChanged(object sender, EventArgs e)
        {
            IsUseDcirOffsetChecked();
            FileMatchesBarcodeChecked();
        }

        private void checkBoxFileMatchesBarcode_CheckedChanged(object sender, EventArgs e)
        {
            FileMatchesBarcodeChecked();
        }

        /// <summary>
        /// The combo box is refilled even when the dialog is cancelled, so it always reflects
        /// whatever path is currently in the text box.
        /// </summary>
        private void btnSelDcirOffsetFilePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择补偿参数文件路径";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                TextBoxDcirOffsetFilePath.Text = dialog.SelectedPath;
            }
            this.comboBoxDcirOffsetFileChange_AddItem();
        }
        /// <summary>
        /// Every offset-related control follows the master check box. FileMatchesBarcodeChecked
        /// must run after this to apply the barcode rule.
        /// </summary>
        private void IsUseDcirOffsetChecked()
        {
            TextBoxDcirOffsetFilePath.Enabled = ckbIsUseDcirOffset.Checked;
            btnSelDcirOffsetFilePath.Enabled = ckbIsUseDcirOffset.Checked;
            checkBoxFileMatchesBarcode.Enabled = ckbIsUseDcirOffset.Checked;
            limitTextBoxNumber.Enabled = ckbIsUseDcirOffset.Checked;
            comboBoxDcirOffsetFileChange.Enabled = ckbIsUseDcirOffset.Checked;
        }
        /// <summary>
        /// With offsets on and barcode matching on, the combo box is disabled and
        /// limitTextBoxNumber is enabled; with barcode matching off it is the other way round.
        /// limitTextBoxNumber follows the barcode box even when offsets are off, because that line
        /// sits outside the if.
        /// </summary>
        private void FileMatchesBarcodeChecked()
        {
            if (ckbIsUseDcirOffset.Checked)
            {
                comboBoxDcirOffsetFileChange.Enabled = !checkBoxFileMatchesBarcode.Checked;
            }
            limitTextBoxNumber.Enabled = checkBoxFileMatchesBarcode.Checked;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. They are disposed only on an
            // explicit Dispose (disposing = true), not during finalization, and the base form then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
