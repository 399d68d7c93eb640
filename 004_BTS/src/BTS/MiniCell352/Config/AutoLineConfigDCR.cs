/*
 * Checks the DCR settings page of an auto-line configuration form before it is applied, and
 * reports the first required field that was left blank. OnApply reads two inherited settings to
 * pick the fields it checks. _sysConfig.DcrSelectMode chooses between a manual-input layout and a
 * step-based layout. In the step-based layout, the configured start mode decides which current,
 * voltage and offset-file fields apply. A field tied to an option is required only when the radio
 * button or check box that uses it is selected. The checks only test for blank or whitespace text;
 * they never parse numbers or test ranges.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigDCR : AutoLineConfigForm
    {
        private bool SelectInput;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The I2 group holds a step box, first/last record choices, and by-sequence and by-time
        /// options, each with its own text box. The I1, I3, I4 and V1 to V4 groups below follow the
        /// same layout.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrI2;
        private RadioButton radioILastRecord2;
        private RadioButton radioIFirstRecord2;
        private Label lblDcrIStep2;
        /// <summary>
        /// Step box for the second current. OnApply requires it in the nine DCIR-family start modes
        /// and in TJ_Space modes, and nowhere else.
        /// </summary>
        private LimitTextBox TextBoxCurrent2;
        private Label lblDcrIStepFrom2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelTemp;
        private RadioButton radioBtnCal2;
        private RadioButton radioBtnCal1;
        private Label label11;
        private Label label10;
        /// <summary>
        /// The temperature-compensation controls in this block, including the A, K, B and C value
        /// boxes, are never read by OnApply, so they are not checked for blanks here.
        /// </summary>
        private CheckBox chkUseTempCompen;
        private Label label7;
        private Label label5;
        private Label label9;
        private Label label3;
        private LimitTextBox lmtxtCValue;
        private LimitTextBox lmtxtBValue;
        private LimitTextBox lmtxtKValue;
        private LimitTextBox lmtxtAValue;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrI;
        private RadioButton radioILastRecord;
        private RadioButton radioIFirstRecord;
        private Label lblDcrIStep;
        /// <summary>
        /// Step box for the first current. OnApply requires it in every step-based start mode
        /// except DCIRP.
        /// </summary>
        private LimitTextBox TextBoxCurrent;
        private Label lblDcrIStepFrom;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrV2;
        private RadioButton radioV2LastRecord;
        private RadioButton radioV2FirstRecord;
        private Label lblDcrV2Step;
        /// <summary>
        /// Step box for V2. OnApply requires it, together with TextBoxStepV1, in every step-based
        /// mode, before it looks at the start mode.
        /// </summary>
        private LimitTextBox TextBoxStepV2;
        private Label lblDcrV2StepFrom;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrV1;
        private RadioButton radioV1LastRecord;
        private RadioButton radioV1FirstRecord;
        private Label lblDcrV1Step;
        private LimitTextBox TextBoxStepV1;
        private Label lblDcrV1StepFrom;
        private Label lblI2Time;
        private LimitTextBox txtI2Time;
        /// <summary>
        /// Like every Seq/Time radio button here, this one makes its matching text box required
        /// only while it is checked. If the first-record or last-record option is chosen instead,
        /// that text box may stay empty.
        /// </summary>
        private RadioButton radioI2Time;
        private Label lblI2Seq;
        private LimitTextBox txtI2Seq;
        private RadioButton radioI2Seq;
        private Label lblI1Time;
        private LimitTextBox txtI1Time;
        private RadioButton radioI1Time;
        private Label lblI1Seq;
        private LimitTextBox txtI1Seq;
        private RadioButton radioI1Seq;
        private Label lblV2Time;
        private LimitTextBox txtV2Time;
        private RadioButton radioV2Time;
        private Label lblV2Seq;
        private LimitTextBox txtV2Seq;
        private RadioButton radioV2Seq;
        private Label lblV1Time;
        private LimitTextBox txtV1Time;
        private RadioButton radioV1Time;
        private Label lblV1Seq;
        private LimitTextBox txtV1Seq;
        private RadioButton radioV1Seq;
        private Label lblDcrICycle;
        private LimitTextBox TextBoxCycle1;
        private Label lblDcrICycleFrom;
        private Label lblDcrV2Cycle;
        private LimitTextBox TextBoxCycleV2;
        private Label lblDcrV2CycleFrom;
        private Label lblDcrV1Cycle;
        private LimitTextBox TextBoxCycleV1;
        private Label lblDcrV1CycleFrom;
        private DevComponents.DotNetBar.Controls.GroupPanel groupInputV;
        private Label lblDcrICycle2;
        private LimitTextBox TextBoxCycle2;
        private Label lblDcrICycleFrom2;
        /// <summary>
        /// The end, start, cycle and step boxes of the input group are checked only when
        /// DcrSelectMode is 1. In that case, none of the step-based fields are looked at.
        /// </summary>
        private LimitTextBox TextBoxDcrEndV;
        private Label lblDcrInputEndV;
        private Label lblDcrInputStartV;
        private LimitTextBox TextBoxDcrStartV;
        private RadioButton radioISelectInput;
        private Label lblDcrInputCycle;
        private LimitTextBox TextBoxDcrinputCycle;
        private Label lblDcrInputCycleFrom;
        private Label lblDcrInputStep;
        private LimitTextBox TextBoxDcrinputstep;
        private Label lblDcrInputStepFrom;
        private DevComponents.DotNetBar.Controls.GroupPanel groupIntputI;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrV3;
        private Label lblDcrV3Cycle;
        private LimitTextBox TextBoxCycleV3;
        private Label lblDcrV3CycleFrom;
        private Label lblV3Time;
        private LimitTextBox txtV3Time;
        private RadioButton radioV3Time;
        private Label lblV3Seq;
        private LimitTextBox txtV3Seq;
        private RadioButton radioV3Seq;
        private RadioButton radioV3LastRecord;
        private RadioButton radioV3FirstRecord;
        private Label lblDcrV3Step;
        /// <summary>
        /// Step box for V3. OnApply requires it in the DCIRP, DCIRPPL4 and TJ_Space start modes.
        /// </summary>
        private LimitTextBox TextBoxStepV3;
        private Label lblDcrV3StepFrom;
        private Label lblDCRInputI2From;
        private Label lblCapInputI1From;
        /// <summary>
        /// TextBoxDCRI2 and TextBoxCapI1 are checked only in DCIRP mode. In that mode they take the
        /// place of the I1 and I2 step boxes.
        /// </summary>
        private LimitTextBox TextBoxDCRI2;
        private LimitTextBox TextBoxCapI1;
        private Label lblDCRI2Intput;
        private Label lblCapI1Intput;
        private ToolTip toolTip1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrV4;
        private Label lblDcrV4Cycle;
        private LimitTextBox TextBoxCycleV4;
        private Label lblDcrV4CycleFrom;
        private Label lblV4Time;
        private LimitTextBox txtV4Time;
        private RadioButton radioV4Time;
        private Label lblV4Seq;
        private LimitTextBox txtV4Seq;
        private RadioButton radioV4Seq;
        private RadioButton radioV4LastRecord;
        private RadioButton radioV4FirstRecord;
        private Label lblDcrV4Step;
        /// <summary>
        /// Step box for V4. OnApply requires it in DCIRP and TJ_Space modes. In the TJ_Space
        /// branch, its error message is literal text rather than a Resource entry.
        /// </summary>
        private LimitTextBox TextBoxStepV4;
        private Label lblDcrV4StepFrom;
        private GroupBoxExBorder grpDcirOffset;
        private Panel pnlWCF;
        /// <summary>
        /// Turns on the offset-file checks, which apply only when the start mode is DCIRPPL4.
        /// </summary>
        private CheckBox ckbIsUseDcirOffset;
        private Label labelDcirOffsetFilePath;
        private Button btnSelDcirOffsetFilePath;
        private LimitTextBox TextBoxDcirOffsetFilePath;
        private Label labelDcirOffsetFileChange;
        /// <summary>
        /// Changeover choice for the offset file. It must be filled in only when the offset is in
        /// use and barcode matching is off.
        /// </summary>
        private ComboBox comboBoxDcirOffsetFileChange;
        private Label labelPlace;
        /// <summary>
        /// Number box for barcode matching. In DCIRPPL4 mode it is required whenever
        /// checkBoxFileMatchesBarcode is checked, even if ckbIsUseDcirOffset is not.
        /// </summary>
        private LimitTextBox limitTextBoxNumber;
        private Label labelPre;
        private CheckBox checkBoxFileMatchesBarcode;
        private RadioButton radioBtnCal3;
        private Label label12;
        private Label label2;
        private LimitTextBox lmtxtKValueHX4;
        private Label label1;
        private LimitTextBox lmtxtAValueHX4;
        private PanelExBorder panelExBorder2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrI3;
        private Label lblDcrICycle3;
        private LimitTextBox TextBoxCycle3;
        private Label lblDcrICycleFrom3;
        private Label lblI3Time;
        private LimitTextBox txtI3Time;
        private RadioButton radioI3Time;
        private Label lblI3Seq;
        private LimitTextBox txtI3Seq;
        private RadioButton radioI3Seq;
        private RadioButton radioILastRecord3;
        private RadioButton radioIFirstRecord3;
        private Label lblDcrIStep3;
        /// <summary>
        /// The step boxes for the third and fourth currents, with their record and time boxes, are
        /// checked only when SystemSet.IsTJ_Space is true for the start mode.
        /// </summary>
        private LimitTextBox TextBoxCurrent3;
        private Label lblDcrIStepFrom3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrI4;
        private Label lblDcrICycle4;
        private LimitTextBox TextBoxCycle4;
        private Label lblDcrICycleFrom4;
        private Label lblI4Time;
        private LimitTextBox txtI4Time;
        private RadioButton radioI4Time;
        private Label lblI4Seq;
        private LimitTextBox txtI4Seq;
        private RadioButton radioI4Seq;
        private RadioButton radioILastRecord4;
        private RadioButton radioIFirstRecord4;
        private Label lblDcrIStep4;
        private LimitTextBox TextBoxCurrent4;
        private Label lblDcrIStepFrom4;

        public AutoLineConfigDCR()
        {
            // The controls are built first, so that RefreshLanguage runs against controls that
            // already exist.
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Returns false as soon as a required field is blank, after showing that field's message,
        /// so the user only ever sees one message. For example, in the step-based layout with both
        /// the V1 step and the I1 step blank, only the V1 message appears, because V1 is checked
        /// first. Returns true only when every field checked for the active layout and start mode
        /// has text.
        /// </summary>
        public override bool OnApply()
        {

            // Only the value 1 selects the manual-input layout. Any other value falls through to
            // the step-based checks.
            if (_sysConfig.DcrSelectMode == 1)
            {
                // The manual-input fields are checked in a fixed order: step, cycle, start value,
                // then end value. The first blank one decides which message is shown.
                if (string.IsNullOrWhiteSpace(TextBoxDcrinputstep.Text))
                {
                    MessageBox.Show(Resource.DCRParaManualEmpty);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(TextBoxDcrinputCycle.Text))
                {
                    MessageBox.Show(Resource.DCRParaCyclelEmpty);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(TextBoxDcrStartV.Text))
                {
                    MessageBox.Show(Resource.DCRParaStaCaplEmpty);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(TextBoxDcrEndV.Text))
                {
                    MessageBox.Show(Resource.DCRParaEndCaplEmpty);
                    return false;
                }

            }
            else
            {
                // The V1 and V2 step boxes are required whatever the start mode is. Because they
                // are checked before the start-mode branches, a blank V1 step hides any problem in
                // the current fields.
                if (string.IsNullOrWhiteSpace(TextBoxStepV1.Text))
                {
                    MessageBox.Show(Resource.DCRParV1StepNoEmpty);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(TextBoxStepV2.Text))
                {
                    MessageBox.Show(Resource.DCRParV2StepNoEmpty);
                    return false;
                }
                // A record number is needed only when V1 is set to pick its record by sequence.
                // The time check below works the same way for the by-time option.
                if (this.radioV1Seq.Checked && string.IsNullOrWhiteSpace(txtV1Seq.Text))
                {
                    MessageBox.Show(Resource.DCRParV1RecordNoEmpty);
                    return false;
                }
                if (this.radioV1Time.Checked && string.IsNullOrWhiteSpace(txtV1Time.Text))
                {
                    MessageBox.Show(Resource.DCRParV1TimeNoEmpty);
                    return false;
                }
                if (this.radioV2Seq.Checked && string.IsNullOrWhiteSpace(txtV2Seq.Text))
                {
                    MessageBox.Show(Resource.DCRParV2RecordNoEmpty);
                    return false;
                }
                if (this.radioV2Time.Checked && string.IsNullOrWhiteSpace(txtV2Time.Text))
                {
                    MessageBox.Show(Resource.DCRParV2TimeNoEmpty);
                    return false;
                }
                // These nine start modes share one rule set: two currents, each with a required
                // step box and radio-gated record and time boxes. Any mode listed here never
                // reaches the later branches.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ModuleDCIRG
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PACKDCIR
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MergePACKDCIR
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ModuleDCIR
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.NE_DCIR_Single_X
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PackDCIRG
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.RPP_DCIR
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Single_2
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCIR)
                {
                    if (string.IsNullOrWhiteSpace(TextBoxCurrent.Text))
                    {
                        MessageBox.Show(Resource.DCRParI1StepNoEmpty);
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(TextBoxCurrent2.Text))
                    {
                        MessageBox.Show(Resource.DCRParI2StepNoEmpty);
                        return false;
                    }
                    if (radioI1Seq.Checked && string.IsNullOrWhiteSpace(txtI1Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParI1RecordNoEmpty);
                        return false;
                    }
                    if (radioI1Time.Checked && string.IsNullOrWhiteSpace(txtI1Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParI1TimeNoEmpty);
                        return false;
                    }
                    if (radioI2Seq.Checked && string.IsNullOrWhiteSpace(txtI2Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParI2RecordNoEmpty);
                        return false;
                    }
                    if (radioI2Time.Checked && string.IsNullOrWhiteSpace(txtI2Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParI2TimeNoEmpty);
                        return false;
                    }
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCIRP)
                {
                    // DCIRP skips the I1 and I2 step boxes. It requires the V3 group, the two
                    // current value boxes, and the V4 group instead, in that order.
                    if (string.IsNullOrWhiteSpace(TextBoxStepV3.Text))
                    {
                        MessageBox.Show(Resource.dcrV3StepNotEmpty);
                        return false;
                    }

                    if (this.radioV3Seq.Checked && string.IsNullOrWhiteSpace(txtV3Seq.Text))
                    {
                        MessageBox.Show(Resource.dcrV3RecordNotEmpty);
                        return false;
                    }
                    if (this.radioV3Time.Checked && string.IsNullOrWhiteSpace(txtV3Time.Text))
                    {
                        MessageBox.Show(Resource.dcrV3TimeNotEmpty);
                        return false;
                    }

                    // The two current value boxes have no radio button in front of them, so in
                    // this mode they are always required.
                    if (string.IsNullOrWhiteSpace(TextBoxCapI1.Text))
                    {
                        MessageBox.Show(Resource.capI1CurNotEmpty);
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(TextBoxDCRI2.Text))
                    {
                        MessageBox.Show(Resource.dcrI2CurNotEmpty);
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(TextBoxStepV4.Text))
                    {
                        MessageBox.Show(Resource.dcrV4StepNotEmpty);
                        return false;
                    }
                    if (this.radioV4Seq.Checked && string.IsNullOrWhiteSpace(txtV4Seq.Text))
                    {
                        MessageBox.Show(Resource.dcrV4RecordNotEmpty);
                        return false;
                    }
                    if (this.radioV4Time.Checked && string.IsNullOrWhiteSpace(txtV4Time.Text))
                    {
                        MessageBox.Show(Resource.dcrV4TimeNotEmpty);
                        return false;
                    }
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCIRPPL4)
                {
                    // DCIRPPL4 requires one current and the V3 group. For each of these it tests
                    // only the by-sequence option; a checked by-time option here does not make its
                    // time box required. It then applies the offset-file rules.
                    if (string.IsNullOrWhiteSpace(TextBoxCurrent.Text))
                    {
                        MessageBox.Show(Resource.DCRParIStepNoEmpty);
                        return false;
                    }
                    if (radioI1Seq.Checked && string.IsNullOrWhiteSpace(txtI1Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParIRecordNoEmpty);
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(TextBoxStepV3.Text))
                    {
                        MessageBox.Show(Resource.dcrV3StepNotEmpty);
                        return false;
                    }
                    if (this.radioV3Seq.Checked && string.IsNullOrWhiteSpace(txtV3Seq.Text))
                    {
                        MessageBox.Show(Resource.dcrV3RecordNotEmpty);
                        return false;
                    }
                    // With the offset in use, a file path must be given. The check runs before the
                    // changeover and barcode checks, so a missing path is reported first.
                    if (ckbIsUseDcirOffset.Checked && string.IsNullOrWhiteSpace(TextBoxDcirOffsetFilePath.Text))
                    {
                        MessageBox.Show(Resource.OffsetFilePathNotEmpty);
                        return false;
                    }
                    // The changeover choice is needed only when the offset is on and barcode
                    // matching is off. For example, offset on with matching on skips this check,
                    // and the number box check below applies instead.
                    if (ckbIsUseDcirOffset.Checked && !checkBoxFileMatchesBarcode.Checked && string.IsNullOrWhiteSpace(comboBoxDcirOffsetFileChange.Text))
                    {
                        MessageBox.Show(Resource.OffsetFileChangeNotEmpty);
                        return false;
                    }
                    // This test does not look at ckbIsUseDcirOffset. Barcode matching with a blank
                    // number fails even when the offset itself is turned off.
                    if (checkBoxFileMatchesBarcode.Checked && string.IsNullOrWhiteSpace(limitTextBoxNumber.Text))
                    {
                        MessageBox.Show(Resource.OffsetFileMatchesBarcodeNumNotEmpty);
                        return false;
                    }
                }
                else if (SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
                {
                    // TJ_Space modes require four currents, I1 to I4, each with a step box and
                    // radio-gated record and time boxes. The V3 and V4 groups follow after them.
                    if (string.IsNullOrWhiteSpace(TextBoxCurrent.Text))
                    {
                        MessageBox.Show(Resource.DCRParI1StepNoEmpty);
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(TextBoxCurrent2.Text))
                    {
                        MessageBox.Show(Resource.DCRParI2StepNoEmpty);
                        return false;
                    }
                    if (radioI1Seq.Checked && string.IsNullOrWhiteSpace(txtI1Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParI1RecordNoEmpty);
                        return false;
                    }
                    if (radioI1Time.Checked && string.IsNullOrWhiteSpace(txtI1Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParI1TimeNoEmpty);
                        return false;
                    }
                    if (radioI2Seq.Checked && string.IsNullOrWhiteSpace(txtI2Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParI2RecordNoEmpty);
                        return false;
                    }
                    if (radioI2Time.Checked && string.IsNullOrWhiteSpace(txtI2Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParI2TimeNoEmpty);
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(TextBoxCurrent3.Text))
                    {
                        MessageBox.Show(Resource.DCRParI3StepNoEmpty);
                        return false;
                    }
                    if (radioI3Seq.Checked && string.IsNullOrWhiteSpace(txtI3Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParI3RecordNoEmpty);
                        return false;
                    }
                    if (radioI3Time.Checked && string.IsNullOrWhiteSpace(txtI3Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParI3TimeNoEmpty);
                        return false;
                    }
                    // The fourth current is checked the same way as the first three: step box
                    // first, then the record or time box that its radio button selects.
                    if (string.IsNullOrWhiteSpace(TextBoxCurrent4.Text))
                    {
                        MessageBox.Show(Resource.DCRParI4StepNoEmpty);
                        return false;
                    }
                    if (radioI4Seq.Checked && string.IsNullOrWhiteSpace(txtI4Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParI4RecordNoEmpty);
                        return false;
                    }
                    if (radioI4Time.Checked && string.IsNullOrWhiteSpace(txtI4Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParI4TimeNoEmpty);
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(TextBoxStepV3.Text))
                    {
                        MessageBox.Show(Resource.dcrV3StepNotEmpty);
                        return false;
                    }

                    if (this.radioV3Seq.Checked && string.IsNullOrWhiteSpace(txtV3Seq.Text))
                    {
                        MessageBox.Show(Resource.dcrV3RecordNotEmpty);
                        return false;
                    }
                    if (this.radioV3Time.Checked && string.IsNullOrWhiteSpace(txtV3Time.Text))
                    {
                        MessageBox.Show(Resource.dcrV3TimeNotEmpty);
                        return false;
                    }

                    // These three V4 messages are fixed literal strings rather than Resource
                    // entries, unlike the matching DCIRP checks above, which use dcrV4StepNotEmpty
                    // and related entries.
                    if (string.IsNullOrWhiteSpace(TextBoxStepV4.Text))
                    {
                        MessageBox.Show("DCR参数分选电压工步号不能为空");
                        return false;
                    }
                    if (this.radioV4Seq.Checked && string.IsNullOrWhiteSpace(txtV4Seq.Text))
                    {
                        MessageBox.Show("DCR参数分选电压记录号不能为空");
                        return false;
                    }
                    if (this.radioV4Time.Checked && string.IsNullOrWhiteSpace(txtV4Time.Text))
                    {
                        MessageBox.Show("DCR参数分选电压时间不能为空");
                        return false;
                    }
                }
                else
                {
                    // Any start mode not matched above uses a single current. It needs the I1 step
                    // box, plus whichever record or time box its radio button selects.
                    if (string.IsNullOrWhiteSpace(TextBoxCurrent.Text))
                    {
                        MessageBox.Show(Resource.DCRParIStepNoEmpty);
                        return false;
                    }
                    if (radioI1Seq.Checked && string.IsNullOrWhiteSpace(txtI1Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParIRecordNoEmpty);
                        return false;
                    }
                    if (radioI1Time.Checked && string.IsNullOrWhiteSpace(txtI1Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParITimeNoEmpty);
                        return false;
                    }
                }
            }
            // Reached only when none of the checks for the active layout and mode found a blank
            // field.
            return true;
        }
    }
}
