/*
 * A borderless form that edits step-related options from a Common.SystemSet, shown as groups of
 * radio-style check boxes, one group per panel. The constructor builds the controls and then
 * replaces the designer's texts with resource strings. SetConfigToDisplay copies a SystemSet into
 * the boxes and GetConfigFromDisplay copies the boxes back into a SystemSet, so callers load
 * before showing and read back after editing. Every click on the form, its labels, panels or boxes
 * is passed on through OnClicked.
 */
using System;
using System.Windows.Forms;
using Common;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigStep3 : Form
    {
        /// <summary>
        /// Raised from ConfigStep3_Click with the original sender, so a subscriber can tell which
        /// label, panel or box was clicked.
        /// </summary>
        public event EventHandler OnClicked;
        public ConfigStep3()
        {
            // Must run before RefreshLanguage, since the control fields it writes to stay null
            // until InitializeComponent creates them.
            InitializeComponent();

            RefreshLanguage();
        }
        /// <summary>
        /// Overwrites every designer-set label and box text with the matching
        /// Common.Resource.Resource string; the shared yes, no, noAction and tip strings are reused
        /// across several groups.
        /// </summary>
        private void RefreshLanguage()
        {
            this.lblcutofflimitJudge.Text = Common.Resource.Resource.mustJudgeCutofflimitWhenCVChg;
            this.checkcutofflimit.Text = Common.Resource.Resource.yes;
            this.checkBoxcutofflimitNO.Text = Common.Resource.Resource.no;

            this.lblStepRecordRangeLimit.Text = Common.Resource.Resource.recordTooSmall;
            this.checkBoxStepRecordRangeLimitNoTip.Text = Common.Resource.Resource.noAction;
            this.checkBoxStepRecordRangeLimitTip.Text = Common.Resource.Resource.tip;
            this.checkBoxStepRecordRangeLimitForbit.Text = Common.Resource.Resource.forbit;

            this.lblStepCCToCV.Text = Common.Resource.Resource.CCChgVoltCutoffToCVChgVoltLimit;
            this.checkBoxStepCCToCVYes.Text = Common.Resource.Resource.yes;
            this.checkBoxStepCCToCVNo.Text = Common.Resource.Resource.no;

            this.lblStepCCToCVCurr.Text = Common.Resource.Resource.CCChgCurrToCVChgCurrLimit;
            this.checkBoxStepCCToCVCurrYes.Text = Common.Resource.Resource.yes;
            this.checkBoxStepCCToCVCurrNo.Text = Common.Resource.Resource.no;

            this.lblStepDCToDV.Text = Common.Resource.Resource.CCDChgVoltCutoffToCVDChgVoltLimit;
            this.checkBoxStepDCToDVYes.Text = Common.Resource.Resource.yes;
            this.checkBoxStepDCToDVNo.Text = Common.Resource.Resource.no;


            this.lblStepDCToDVCurr.Text = Common.Resource.Resource.CCDChgCurrToCVDChgCurrLimit;
            this.checkBoxStepDCToDVCurrYes.Text = Common.Resource.Resource.yes;
            this.checkBoxStepDCToDVCurrNo.Text = Common.Resource.Resource.no;

            this.lblStepChanged.Text = Common.Resource.Resource.singleStartStepChanged;
            this.checkBoxNoActionWhenStepChanged.Text = Common.Resource.Resource.noAction;
            this.checkBoxTipWhenStepChanged.Text = Common.Resource.Resource.tip;
            this.checkBoxTipSaveWhenStepChanged.Text = Common.Resource.Resource.tipSave;
            this.checkBoxAutoSaveWhenStepChanged.Text = Common.Resource.Resource.autoSave;

            this.lblMagnificationValue.Text = Common.Resource.Resource.MagnificationValue;
            this.checkBoxNominalCap.Text = Common.Resource.Resource.capMult;
            this.checkBoxNominalSpecificCap.Text = Common.Resource.Resource.NominalSpecificCap;
        }

        /// <summary>
        /// sysSet is dereferenced without a check, so it must not be null. Each flag picks one box
        /// of its pair, and a box is only ever set to true, never false; clearing its partner is
        /// left to the radio-button style of boxes that share a panel.
        /// </summary>
        public void SetConfigToDisplay(Common.SystemSet sysSet)
        {
            if (sysSet.IsCCToCV)
            {
                this.checkBoxStepCCToCVYes.Checked = true;
            }
            else
            {
                this.checkBoxStepCCToCVNo.Checked = true;
            }

            if (sysSet.IsCCToCVCurr)
            {
                this.checkBoxStepCCToCVCurrYes.Checked = true;
            }
            else
            {
                this.checkBoxStepCCToCVCurrNo.Checked = true;
            }

            if (sysSet.IsDCToDV)
            {
                this.checkBoxStepDCToDVYes.Checked = true;
            }
            else
            {
                this.checkBoxStepDCToDVNo.Checked = true;
            }

            if (sysSet.IsDCToDVCurr)
            {
                this.checkBoxStepDCToDVCurrYes.Checked = true;
            }
            else
            {
                this.checkBoxStepDCToDVCurrNo.Checked = true;
            }

            if (sysSet.IsNominalSpecificCap)
            {
                this.checkBoxNominalSpecificCap.Checked = true;
            }
            else
            {
                this.checkBoxNominalCap.Checked = true;
            }

            // An AutoSaveFileType outside the four listed values falls to default and touches no
            // box, so the group keeps whatever was checked before, or nothing on a first load.
            switch (sysSet.AutoSaveFileType)
            {
                case SystemSet.AutoSaveFile.NoActionExcuteWithoutSignalAndSave:
                    this.checkBoxNoActionWhenStepChanged.Checked = true;
                    break;
                case SystemSet.AutoSaveFile.TipExcuteWithoutSignalAndSave:
                    this.checkBoxTipWhenStepChanged.Checked = true;
                    break;
                case SystemSet.AutoSaveFile.TipSaveExcuteWithoutSignal:
                    this.checkBoxTipSaveWhenStepChanged.Checked = true;
                    break;
                case SystemSet.AutoSaveFile.AutoSaveExcuteWithoutSignal:
                    this.checkBoxAutoSaveWhenStepChanged.Checked = true;
                    break;
                default:
                    break;
            }


            if (sysSet.MustJudgeCutofflimitWhenCVChg)
            {

                this.checkcutofflimit.Checked = true;
            }
            else
            {
                this.checkBoxcutofflimitNO.Checked = true;
            }


            // As with AutoSaveFileType, an unlisted TipType leaves all three record-limit boxes as
            // they were.
            switch (sysSet.TipWhenRecordLessThanThousand)
            {

                case SystemSet.TipType.NoTip:
                    this.checkBoxStepRecordRangeLimitNoTip.Checked = true;
                    break;
                case SystemSet.TipType.Tip:
                    this.checkBoxStepRecordRangeLimitTip.Checked = true;
                    break;
                case SystemSet.TipType.Forbit:
                    this.checkBoxStepRecordRangeLimitForbit.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes into the caller's object instead of returning a new one, so fields this form does
        /// not handle keep their values. In each multi-choice group the if/else chain takes the
        /// first checked box in top-to-bottom order.
        /// </summary>
        public void GetConfigFromDisplay(Common.SystemSet sysSet)
        {
            // If none of the three boxes is checked, for example after SetConfigToDisplay met an
            // unlisted TipType, TipWhenRecordLessThanThousand keeps its previous value in sysSet.
            if (this.checkBoxStepRecordRangeLimitNoTip.Checked)
            {
                sysSet.TipWhenRecordLessThanThousand =  SystemSet.TipType.NoTip;
            }
            else if (this.checkBoxStepRecordRangeLimitTip.Checked)
            {
                sysSet.TipWhenRecordLessThanThousand = SystemSet.TipType.Tip;
            }
            else if (this.checkBoxStepRecordRangeLimitForbit.Checked)
            {
                sysSet.TipWhenRecordLessThanThousand = SystemSet.TipType.Forbit;
            }
            // Only the Yes box is read for this flag and the three below. If No is checked, or if
            // neither box is checked, the flag is stored as false.
            if (this.checkBoxStepCCToCVYes.Checked)
            {
                sysSet.IsCCToCV = true;
            }
            else
            {
                sysSet.IsCCToCV = false;
            }



            if (this.checkBoxStepCCToCVCurrYes.Checked)
            {
                sysSet.IsCCToCVCurr = true;
            }
            else
            {
                sysSet.IsCCToCVCurr = false;
            }



            if (this.checkBoxStepDCToDVYes.Checked)
            {
                sysSet.IsDCToDV = true;
            }
            else
            {
                sysSet.IsDCToDV = false;
            }



            if (this.checkBoxStepDCToDVCurrYes.Checked)
            {
                sysSet.IsDCToDVCurr = true;
            }
            else
            {
                sysSet.IsDCToDVCurr = false;
            }



            // As with the record-limit group, having none of the four boxes checked leaves
            // AutoSaveFileType unchanged.
            if (this.checkBoxNoActionWhenStepChanged.Checked)
            {
                sysSet.AutoSaveFileType = SystemSet.AutoSaveFile.NoActionExcuteWithoutSignalAndSave;
            }
            else if (this.checkBoxTipWhenStepChanged.Checked)
            {
                sysSet.AutoSaveFileType = SystemSet.AutoSaveFile.TipExcuteWithoutSignalAndSave;
            }
            else if (this.checkBoxTipSaveWhenStepChanged.Checked)
            {
                sysSet.AutoSaveFileType = SystemSet.AutoSaveFile.TipSaveExcuteWithoutSignal;
            }
            else if (this.checkBoxAutoSaveWhenStepChanged.Checked)
            {
                sysSet.AutoSaveFileType = SystemSet.AutoSaveFile.AutoSaveExcuteWithoutSignal;
            }

            // Only the specific-capacity box is read. If checkBoxNominalCap is checked, or neither
            // box is, IsNominalSpecificCap is stored as false.
            if (this.checkBoxNominalSpecificCap.Checked)
            {
                sysSet.IsNominalSpecificCap = true;
            }
            else
            {
                sysSet.IsNominalSpecificCap = false;
            }

            // The "yes" box decides this flag on its own. If checkBoxcutofflimitNO is checked, or
            // if neither box is checked, MustJudgeCutofflimitWhenCVChg is stored as false.
            if (this.checkcutofflimit.Checked)
            {
                sysSet.MustJudgeCutofflimitWhenCVChg = true;;
            }
            else
            {
                sysSet.MustJudgeCutofflimitWhenCVChg = false;
            }
        }


        /// <summary>
        /// Shared Click handler for the form and all of its child controls; InitializeComponent
        /// wires every one of them to this method.
        /// </summary>
        private void ConfigStep3_Click(object sender, EventArgs e)
        {
            // With no subscriber the event is null, and this check stops a click from throwing.
            if (OnClicked != null)
            {
                OnClicked(sender, e);
            }
        }
    }
}
