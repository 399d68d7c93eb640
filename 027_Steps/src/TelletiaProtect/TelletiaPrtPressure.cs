/*
 * A borderless form edits the pressure-protection settings held in a TelletiaPrtWhole. The
 * constructor builds the controls and fills label and tooltip text from resources. Init can lock
 * every input box. SetBed copies values from a TelletiaPrtWhole into the boxes, and GetBed writes
 * the boxes back into one. Values pass through TelletiaPrtData helpers in both directions, so the
 * scale factors and unit indexes used in SetBed must stay matched with those in GetBed.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;
namespace Steps.TelletiaProtect
{
    public partial class TelletiaPrtPressure : Form
    {
        /// <summary>
        /// Set by Init; in the shown code it is only read there.
        /// </summary>
        bool _enableEdit = true;

        public TelletiaPrtPressure()
        {
            // RefreshLanguage must come after InitializeComponent, because the labels and toolTip1
            // it writes to are created there and would be null before.
            InitializeComponent();
            this.RefreshLanguage();
        }
        private void RefreshLanguage()
        {
            this.lblBedPressurePrt.Text = Resource.pressPrt;
            // Each label gets its resource text plus the string TestSimuIni.GetMap returns for the
            // given pair of numbers, with any comparison sign appended after that.
            this.lblBedVaccumH.Text = Resource.vacuumH + TestSimuIni.GetMap(4, 30) + " >=";
            this.lblBedVaccumL.Text = Resource.vacuumL + TestSimuIni.GetMap(4, 29) + " <=";
            this.lblBedPrtDelay.Text = Resource.pressDelay + TestSimuIni.GetMap(4, 28);
            this.lblBedContinueDelay.Text = Resource.pressContinueDelay + TestSimuIni.GetMap(6, 1);
            this.lblBedLeakage.Text = Resource.pressLeakageRate + TestSimuIni.GetMap(6, 2) + " <=";
            this.lblBedHoldTime.Text = Resource.pressLeakageRateTime + TestSimuIni.GetMap(6, 2);
            this.lblBedVaccumValue.Text = Resource.vacuumAbs + TestSimuIni.GetMap(6, 4);
            this.lblBedVaccumTime.Text = Resource.vacuumTime + TestSimuIni.GetMap(6, 5);
            this.lblBedReleaseTime.Text = Resource.releaseAbs + TestSimuIni.GetMap(6, 8);
            this.lblBedHoldStartDelayTime.Text = Resource.keepPStartDelayTime + TestSimuIni.GetMap(6, 10);
            this.lblStablePressureTime.Text = Resource.StablePressureTime + TestSimuIni.GetMap(7, 6);

            // Clearing first means the ten tooltips assigned below are the only ones toolTip1
            // holds after this runs, even if it is called again.
            this.toolTip1.RemoveAll();
            this.toolTip1.SetToolTip(this.lblBedVaccumH, Resource.BedVaccumHTip);
            this.toolTip1.SetToolTip(this.lblBedVaccumL, Resource.BedVaccumLTip);
            this.toolTip1.SetToolTip(this.lblBedPrtDelay, Resource.BedPrtDelayTip);
            this.toolTip1.SetToolTip(this.lblBedContinueDelay, Resource.BedContinueDelayTip);
            this.toolTip1.SetToolTip(this.lblBedLeakage, Resource.BedLeakageTip);
            this.toolTip1.SetToolTip(this.lblBedHoldTime, Resource.BedHoldTimeTip);
            this.toolTip1.SetToolTip(this.lblBedVaccumValue, Resource.BedVaccumValueTip);
            this.toolTip1.SetToolTip(this.lblBedVaccumTime, Resource.BedVaccumTimeTip);
            this.toolTip1.SetToolTip(this.lblBedReleaseTime, Resource.BedReleaseTimeTip);
            this.toolTip1.SetToolTip(this.lblBedHoldStartDelayTime, Resource.leakRateTime);
        }
        public void Init(bool bEnableEdit)
        {
            // Passing false disables all eleven input boxes. Passing true changes nothing, so
            // boxes disabled by an earlier call stay disabled.
            _enableEdit = bEnableEdit;
            if (!_enableEdit)
            {
                this.txtBedVaccumH.Enabled = false;
                this.txtBedVaccumL.Enabled = false;
                this.txtBedPrtDelay.Enabled = false;
                this.txtBedContinueDelay.Enabled = false;
                this.txtBedLeakage.Enabled = false;
                this.txtBedHoldTime.Enabled = false;
                this.txtBedVaccumValue.Enabled = false;
                this.txtBedVaccumTime.Enabled = false;
                this.txtBedReleaseTime.Enabled = false;
                this.txtBedHoldStartDelayTime.Enabled = false;
                this.txtStablePressureTime.Enabled = false;
            }
        }
        public void SetBed(Common.TelletiaPrtWhole whole, int nCurrRange)
        {
            // The lower-limit box shows prtPressureH and the upper-limit box shows prtPressureL,
            // each scaled by -0.1. GetBed reads them back into the same fields with the reciprocal
            // factor -10, so this pairing must be kept identical in both methods.
            TelletiaPrtData.SetText(TelletiaPrtData.TextValue(whole.prtPressureH, -0.1), txtBedVaccumL);
            TelletiaPrtData.SetText(TelletiaPrtData.TextValue(whole.prtPressureL, -0.1), txtBedVaccumH);
            // Time and absolute-pressure fields are formatted by unit index and nCurrRange rather
            // than by a fixed factor. GetBed converts them back with ToBaseValueStr under the same
            // unit index.
            TelletiaPrtData.SetText(whole.delayPressure, txtBedPrtDelay, Unit.UnitIndex.IMU_TIMEu0020s, nCurrRange);
            TelletiaPrtData.SetText(whole.pressureContimueTime, txtBedContinueDelay, Unit.UnitIndex.IMU_TIMEu0020s, nCurrRange);
            // The leakage rate is shown scaled by 0.0001, and GetBed multiplies it back by 1e4.
            TelletiaPrtData.SetText(TelletiaPrtData.TextValue(whole.pressureLeakageRate, 0.0001), txtBedLeakage);
            TelletiaPrtData.SetText(whole.pressureLeakageRateTime, txtBedHoldTime, Unit.UnitIndex.IMU_TIMEu0020s, nCurrRange);

            TelletiaPrtData.SetText(whole.vacuumValue, txtBedVaccumValue, Unit.UnitIndex.UNIT_P_ABS, nCurrRange);
            TelletiaPrtData.SetText(whole.vacuumTime, txtBedVaccumTime, Unit.UnitIndex.IMU_TIMEu0020s, nCurrRange);
            TelletiaPrtData.SetText(whole.releaseValue, txtBedReleaseTime, Unit.UnitIndex.UNIT_P_ABS, nCurrRange);
            TelletiaPrtData.SetText(whole.beginHoldAfterATime, txtBedHoldStartDelayTime, Unit.UnitIndex.IMU_TIMEu0020s, nCurrRange);

            TelletiaPrtData.SetText(whole.PressStayTime, this.txtStablePressureTime, Unit.UnitIndex.IMU_TIMEu0020s, nCurrRange);
        }

        public void GetBed(Common.TelletiaPrtWhole whole)
        {
            // A box that is empty or only whitespace leaves its field in whole unchanged, so only
            // the boxes that were filled in overwrite stored values.
            if (!string.IsNullOrWhiteSpace(txtBedVaccumL.Text))
                whole.prtPressureH = TelletiaPrtData.TextValue(this.txtBedVaccumL.Text, -10);
            if (!string.IsNullOrWhiteSpace(txtBedVaccumH.Text))
                whole.prtPressureL = TelletiaPrtData.TextValue(this.txtBedVaccumH.Text, -10);

            // The check runs on whatever whole now holds: new values where the boxes were filled
            // and old values otherwise. On CPLT or CPEIN it throws with the resource message. By
            // then both limits are already written into whole, and none of the later fields has
            // been read.
            CompareBase.compareType type = TelletiaPrtData.CompareValue(whole.prtPressureH, whole.prtPressureL);
            if (type == CompareBase.compareType.CPLT || type == CompareBase.compareType.CPEIN)
                throw new Exception(Resource.pressUpperMustLargeThanLower);

            if (!string.IsNullOrWhiteSpace(txtBedPrtDelay.Text))
                whole.delayPressure = TelletiaPrtData.ToBaseValueStr(this.txtBedPrtDelay, Unit.UnitIndex.IMU_TIMEu0020s);
            if (!string.IsNullOrWhiteSpace(txtBedContinueDelay.Text))
                whole.pressureContimueTime = TelletiaPrtData.ToBaseValueStr(this.txtBedContinueDelay, Unit.UnitIndex.IMU_TIMEu0020s);
            if (!string.IsNullOrWhiteSpace(txtBedLeakage.Text))
                whole.pressureLeakageRate = TelletiaPrtData.TextValue(this.txtBedLeakage.Text, 1e4);
            if (!string.IsNullOrWhiteSpace(txtBedHoldTime.Text))
                whole.pressureLeakageRateTime = TelletiaPrtData.ToBaseValueStr(this.txtBedHoldTime, Unit.UnitIndex.IMU_TIMEu0020s);

            if (!string.IsNullOrWhiteSpace(txtBedVaccumValue.Text))
                whole.vacuumValue = TelletiaPrtData.ToBaseValueStr(this.txtBedVaccumValue, Unit.UnitIndex.UNIT_P_ABS);
            if (!string.IsNullOrWhiteSpace(this.txtBedVaccumTime.Text))
                whole.vacuumTime = TelletiaPrtData.ToBaseValueStr(this.txtBedVaccumTime, Unit.UnitIndex.IMU_TIMEu0020s);
            if (!string.IsNullOrWhiteSpace(this.txtBedReleaseTime.Text))
                whole.releaseValue = TelletiaPrtData.ToBaseValueStr(this.txtBedReleaseTime, Unit.UnitIndex.UNIT_P_ABS);
            if (!string.IsNullOrWhiteSpace(this.txtBedHoldStartDelayTime.Text))
                whole.beginHoldAfterATime = TelletiaPrtData.ToBaseValueStr(this.txtBedHoldStartDelayTime, Unit.UnitIndex.IMU_TIMEu0020s);

            // Read last, so it is skipped whenever the limit check above throws.
            if (!string.IsNullOrWhiteSpace(txtStablePressureTime.Text))
                whole.PressStayTime = TelletiaPrtData.ToBaseValueStr(this.txtStablePressureTime, Unit.UnitIndex.IMU_TIMEu0020s);
        }
    }
}
