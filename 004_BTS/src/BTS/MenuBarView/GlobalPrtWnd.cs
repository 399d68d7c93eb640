/*
 * Shows a dialog for editing the global protection parameters stored by Common.SysGlobalPrt. The
 * Load handler hides groups by start mode and debug flag, shrinks the form, and fills in only the
 * boxes that match the mode. OK validates the input and, outside debug mode, asks for a password.
 * It then builds a new parameter object through the same mode branches, sends it to the client if
 * it changed and the user agrees, saves it and closes. _sysConfig decides the mode and units
 * throughout, and _globalPrt keeps the values as loaded so OK can tell whether anything changed.
 */
using System;
using System.Windows.Forms;

namespace BTS.MenuBarView
{
    public partial class GlobalPrtWnd : Form
    {
        /// <summary>
        /// Starts as a default instance, but the start mode and units read in Load come from it, so
        /// callers must assign SysConfig before the form is shown.
        /// </summary>
        Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        /// <summary>
        /// Replaced in Load by the stored parameters; btnOK_Click compares the edited values
        /// against it to decide whether to offer sending them.
        /// </summary>
        Common.SysGlobalPrt _globalPrt = new Common.SysGlobalPrt();
        public Common.SysConfigParam SysConfig
        {
            get
            {
                return _sysConfig;
            }
            set
            {
                _sysConfig = value;
            }
        }
        /// <summary>
        /// Outside debug mode btnOK_Click reads this client's UserInfo for the password check, so
        /// it must be set before OK is pressed; in debug mode it may stay null, and then nothing is
        /// sent.
        /// </summary>
        public Network.Client CurrClient { get; set; }

        public GlobalPrtWnd()
        {
            // RefreshLanguage writes into the controls, so it must run after they are created
            // here.
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed Chinese captions with resource strings. Unit labels and
        /// the unit-only captions are left to GlobalPrtWnd_Load.
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.globalPrtSet;
            groupBoxFixError.Text = Common.Resource.Resource.fixErr;
            lblVoltH.Text = Common.Resource.Resource.VoltH;
            lblVoltL.Text = Common.Resource.Resource.VoltL;
            lblAuxVoltH.Text = Common.Resource.Resource.auxVoltH;
            lblAuxVoltL.Text = Common.Resource.Resource.auxVoltL;
            groupBoxFire.Text = Common.Resource.Resource.fire;
            lblTempH.Text = Common.Resource.Resource.tempH;
            lblTempL.Text = Common.Resource.Resource.tempL;
            groupBoxRelease.Text = Common.Resource.Resource.release;
            lblP.Text = Common.Resource.Resource.releaseDiff;
            lblT.Text = Common.Resource.Resource.releaseTimeOut;

            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
            gbTailBattery.Text = Common.Resource.Resource.TailBattery;
            lblTailBatteryCount.Text = Common.Resource.Resource.finishChlCount;
            lblTailBatteryTimeOut.Text = Common.Resource.Resource.waitTimeOutt;
            cbZeroRecord.Text = Common.Resource.Resource.zeroRecord;
            cbPrtWhenPanErr.Text = Common.Resource.Resource.PrtWhenPanErr;
            gbVoltCheckFree.Text = Common.Resource.Resource.freeVoltCheck;
            lblPressCnd.Text = Common.Resource.Resource.pressCheckCnd;
            // The designer caption carries a trailing "<=", so the same suffix is appended to the
            // plain lower-limit resource text.
            lblPressVoltL.Text = Common.Resource.Resource.VoltL + " <=";
        }

        /// <summary>
        /// Fixes the layout first, then loads values. Visibility and box filling follow the same
        /// mode tests, so every visible box gets a value, while hidden ones stay empty and later
        /// pass the OK checks as unset.
        /// </summary>
        private void GlobalPrtWnd_Load(object sender, EventArgs e)
        {
            // Sum of the heights of the groups hidden below, taken off the form height once all
            // choices are made.
            int nRemoveSize = 0;
            // In debug mode every group in this block stays visible, so all fields can be edited
            // at once.
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                // Offline mode keeps only the tail-battery-free rows: fix error, fire, release and
                // tail battery are all hidden.
                if (!Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))//离线需要隐藏
                {
                    groupBoxFixError.Visible = false;
                    nRemoveSize += groupBoxFixError.Size.Height;
                    groupBoxFire.Visible = false;
                    nRemoveSize += groupBoxFire.Size.Height;
                    groupBoxRelease.Visible = false;
                    nRemoveSize += groupBoxRelease.Size.Height;
                    gbTailBattery.Visible = false;
                    nRemoveSize += gbTailBattery.Size.Height;
                }
                else//在线
                {
                    // Online needle bed keeps fire and release but hides fix error. Any other
                    // online mode keeps fix error and hides fire and release.
                    if (Common.SystemSet.IsNeedleBed(_sysConfig.sysSet.StartModee))//针床
                    {
                        groupBoxFixError.Visible = false;//去掉禁止入料相关的参数设置
                        nRemoveSize += groupBoxFixError.Size.Height;
                    }
                    else//自动线
                    {
                        groupBoxFire.Visible = false;
                        nRemoveSize += groupBoxFire.Size.Height;
                        groupBoxRelease.Visible = false;//自动线需要屏蔽高压偏差
                        nRemoveSize += groupBoxRelease.Size.Height;
                    }
                }
            }
            // The idle-voltage group is shown only in debug mode or Telletia mode, independent of
            // the online and offline split above.
            if (Common.TestSimuIni.IsBTSClientDebug() || Common.SystemSet.IsTelletia(_sysConfig.sysSet.StartModee))
            {
                gbVoltCheckFree.Visible = true;
            }
            else
            {
                gbVoltCheckFree.Visible = false;
                nRemoveSize += gbVoltCheckFree.Size.Height;
            }
            // The groups are docked Top, so a hidden one collapses and the form shrinks by the
            // summed heights. At designer sizes, a needle bed that is not Telletia loses 80 (fix
            // error) + 57 (idle voltage) = 137.
            Height -= nRemoveSize;

            // Loads after the layout is set; _globalPrt now holds the stored values that OK
            // compares against.
            _globalPrt = Common.SysGlobalPrt.Load();
            lblVoltHUnit.Text = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Volt);
            lblVoltLUnit.Text = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Volt);
            lblAuxVoltHUnit.Text = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Volt);
            lblAuxVoltLUnit.Text = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Volt);
            lblTempHUnit.Text = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Temp);
            lblTempLUnit.Text = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Temp);
            lblPUnit.Text = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Press);
            lblT1Unit.Text = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Time_H_M_S);
            lblT2Unit.Text = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Time_H_M_S);
            // This unit comes from the fixed minute index rather than the unit settings, matching
            // the Min index used when saving it in btnOK_Click.
            lblTailBatteryTimeOutUnit.Text = Common.Unit.GetUnit(Common.Unit.UnitIndex.Min);
            txtTailBatteryCount.Text = _globalPrt.TailBatteryCount;
            txtTailBatteryTimeOut.Text = Common.SystemUnit.ToDisplayValueStr(_globalPrt.TailBatteryTimeOut, Common.Unit.UnitIndex.Min, 1000, true);
            // The stored flags are inverted: 0 means checked. For example ZeroRecord 0 ticks the
            // box, and saving a ticked box writes 0 again.
            cbZeroRecord.Checked = _globalPrt.ZeroRecord == 0;
            cbPrtWhenPanErr.Checked = _globalPrt.PrtWhenPanErr == 0;
            // These three branches decide which stored values are displayed. They mirror the save
            // branches in btnOK_Click, so a field is only written back if it was shown.
            if (Common.TestSimuIni.IsBTSClientDebug())
            {
             txtTempH.Text = _sysConfig.SysUnit.ToDisplayTempStr(_globalPrt.FireTempH, true);
             txtTempL.Text = _sysConfig.SysUnit.ToDisplayTempStr(_globalPrt.FireTempL, true);
             txtP1.Text = _sysConfig.SysUnit.ToDisplayValueStr(_globalPrt.ReleaseP1, Common.Unit.type.Press, 1000, true, 0);
             txtP2.Text = _sysConfig.SysUnit.ToDisplayValueStr(_globalPrt.ReleaseP2, Common.Unit.type.Press, 1000, true, 0);
             txtT1.Text = _sysConfig.SysUnit.ToDisplayTimeStr(_globalPrt.ReleaseT1, true);
             txtT2.Text = _sysConfig.SysUnit.ToDisplayTimeStr(_globalPrt.ReleaseT2, true);
             txtVoltH.Text = _sysConfig.SysUnit.ToDisplayVoltStr(_globalPrt.FixErrVoltH, true);
             txtVoltL.Text = _sysConfig.SysUnit.ToDisplayVoltStr(_globalPrt.FixErrVoltL, true);
             txtAuxVoltH.Text = _sysConfig.SysUnit.ToDisplayVoltStr(_globalPrt.FixErrAuxVoltH, true);
             txtAuxVoltL.Text = _sysConfig.SysUnit.ToDisplayVoltStr(_globalPrt.FixErrAuxVoltL, true); 
            }
            else if (Common.SystemSet.IsNeedleBed(_sysConfig.sysSet.StartModee))
            {
                txtTempH.Text = _sysConfig.SysUnit.ToDisplayTempStr(_globalPrt.FireTempH, true);
                txtTempL.Text = _sysConfig.SysUnit.ToDisplayTempStr(_globalPrt.FireTempL, true);
                txtP1.Text = _sysConfig.SysUnit.ToDisplayValueStr(_globalPrt.ReleaseP1, Common.Unit.type.Press, 1000, true, 0);
                txtP2.Text = _sysConfig.SysUnit.ToDisplayValueStr(_globalPrt.ReleaseP2, Common.Unit.type.Press, 1000, true, 0);
                txtT1.Text = _sysConfig.SysUnit.ToDisplayTimeStr(_globalPrt.ReleaseT1, true);
                txtT2.Text = _sysConfig.SysUnit.ToDisplayTimeStr(_globalPrt.ReleaseT2, true);
            }
            else
            {
                txtVoltH.Text = _sysConfig.SysUnit.ToDisplayVoltStr(_globalPrt.FixErrVoltH, true);
                txtVoltL.Text = _sysConfig.SysUnit.ToDisplayVoltStr(_globalPrt.FixErrVoltL, true);
                txtAuxVoltH.Text = _sysConfig.SysUnit.ToDisplayVoltStr(_globalPrt.FixErrAuxVoltH, true);
                txtAuxVoltL.Text = _sysConfig.SysUnit.ToDisplayVoltStr(_globalPrt.FixErrAuxVoltL, true); 
            }
            // Same condition that made gbVoltCheckFree visible, so its boxes are filled only when
            // the group can be seen.
            if (Common.TestSimuIni.IsBTSClientDebug() || Common.SystemSet.IsTelletia(_sysConfig.sysSet.StartModee))
            {
                txtPressCnd.Text = Common.SystemUnit.ToDisplayValueStr(_globalPrt.PressCheckCnd, Common.Unit.UnitIndex.Kg, 1000, true);
                txtPressVoltL.Text = Common.SystemUnit.ToDisplayValueStr(_globalPrt.PressCheckVoltL, Common.Unit.UnitIndex.V, 1000, true); 
            }
        }

        /// <summary>
        /// Checks run in order and the first failure shows a message and returns, leaving the form
        /// open and nothing saved. A parse error in any conversion lands in the catch and is shown
        /// as its message.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The four release fields are all-or-none. For example, P1 "5" with the rest blank
                // is rejected, while all four blank passes, as in auto-line mode where the group
                // is hidden.
                if (!string.IsNullOrWhiteSpace(txtP1.Text) || !string.IsNullOrWhiteSpace(txtP2.Text)
                    || !string.IsNullOrWhiteSpace(txtT1.Text) || !string.IsNullOrWhiteSpace(txtT2.Text))
                {
                    if (string.IsNullOrWhiteSpace(txtP1.Text) || string.IsNullOrWhiteSpace(txtP2.Text)
                        || string.IsNullOrWhiteSpace(txtT1.Text) || string.IsNullOrWhiteSpace(txtT2.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.releaseMustSet);
                        return;
                    }
                }
                // Only checked when both are filled. The lower limit must be strictly below the
                // upper: H 4.2 with L 4.2 is rejected.
                if (!string.IsNullOrWhiteSpace(txtVoltH.Text) && !string.IsNullOrWhiteSpace(txtVoltL.Text))
                {
                    double highVal = double.Parse(txtVoltH.Text);
                    double lowVal = double.Parse(txtVoltL.Text);
                    if (lowVal >= highVal)
                    {
                        MessageBox.Show(Common.Resource.Resource.voltUpperMustLargeThanLower);
                        return;
                    }
                }

                if (!string.IsNullOrWhiteSpace(txtTempH.Text) && !string.IsNullOrWhiteSpace(txtTempL.Text))
                {
                    double highVal = double.Parse(txtTempH.Text);
                    double lowVal = double.Parse(txtTempL.Text);
                    if (lowVal >= highVal)
                    {
                        MessageBox.Show(Common.Resource.Resource.tempUpperMustLargeThanLower);
                        return;
                    }
                }
                // Same all-or-none rule for the idle-voltage pair: one blank and one filled is
                // rejected.
                if (!string.IsNullOrWhiteSpace(txtPressCnd.Text) || !string.IsNullOrWhiteSpace(txtPressVoltL.Text))
                {
                    if (string.IsNullOrWhiteSpace(txtPressCnd.Text) || string.IsNullOrWhiteSpace(txtPressVoltL.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.freeVoltCheckMustSet);
                        return;
                    }
                }
                // Outside debug mode the change needs the current user's password and the
                // GlobalPrt permission; closing that dialog without OK abandons the save.
                if (!Common.TestSimuIni.IsBTSClientDebug())
                {
                    UserLogin userLogin = new UserLogin(CurrClient, Common.StrChg.ByteToStr(CurrClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                    userLogin.PopedomTypeList.Add(UserManager.type.GlobalPrt);
                    if (userLogin.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }
                // Built fresh, so fields outside the branch matching the current mode keep the
                // defaults of a new SysGlobalPrt rather than the loaded values.
                Common.SysGlobalPrt globalPrt = new Common.SysGlobalPrt();
                if (Common.TestSimuIni.IsBTSClientDebug())
                {
                    globalPrt.FireTempH = _sysConfig.SysUnit.ToBaseTempStr(txtTempH.Text);
                    globalPrt.FireTempL = _sysConfig.SysUnit.ToBaseTempStr(txtTempL.Text);
                    globalPrt.ReleaseP1 = _sysConfig.SysUnit.ToBaseValueStr(txtP1.Text, Common.Unit.type.Press);
                    globalPrt.ReleaseP2 = _sysConfig.SysUnit.ToBaseValueStr(txtP2.Text, Common.Unit.type.Press);
                    globalPrt.ReleaseT1 = _sysConfig.SysUnit.ToBaseTimeStr(txtT1.Text);
                    globalPrt.ReleaseT2 = _sysConfig.SysUnit.ToBaseTimeStr(txtT2.Text);
                    globalPrt.FixErrVoltH = _sysConfig.SysUnit.ToBaseVoltStr(txtVoltH.Text);
                    globalPrt.FixErrVoltL = _sysConfig.SysUnit.ToBaseVoltStr(txtVoltL.Text);
                    globalPrt.FixErrAuxVoltH = _sysConfig.SysUnit.ToBaseVoltStr(txtAuxVoltH.Text);
                    globalPrt.FixErrAuxVoltL = _sysConfig.SysUnit.ToBaseVoltStr(txtAuxVoltL.Text);
                }
                else if (Common.SystemSet.IsNeedleBed(_sysConfig.sysSet.StartModee))
                {
                    globalPrt.FireTempH = _sysConfig.SysUnit.ToBaseTempStr(txtTempH.Text);
                    globalPrt.FireTempL = _sysConfig.SysUnit.ToBaseTempStr(txtTempL.Text);
                    globalPrt.ReleaseP1 = _sysConfig.SysUnit.ToBaseValueStr(txtP1.Text, Common.Unit.type.Press);
                    globalPrt.ReleaseP2 = _sysConfig.SysUnit.ToBaseValueStr(txtP2.Text, Common.Unit.type.Press);
                    globalPrt.ReleaseT1 = _sysConfig.SysUnit.ToBaseTimeStr(txtT1.Text);
                    globalPrt.ReleaseT2 = _sysConfig.SysUnit.ToBaseTimeStr(txtT2.Text);
                }
                else
                {
                    globalPrt.FixErrVoltH = _sysConfig.SysUnit.ToBaseVoltStr(txtVoltH.Text);
                    globalPrt.FixErrVoltL = _sysConfig.SysUnit.ToBaseVoltStr(txtVoltL.Text);
                    globalPrt.FixErrAuxVoltH = _sysConfig.SysUnit.ToBaseVoltStr(txtAuxVoltH.Text);
                    globalPrt.FixErrAuxVoltL = _sysConfig.SysUnit.ToBaseVoltStr(txtAuxVoltL.Text);
                }
                globalPrt.TailBatteryCount = txtTailBatteryCount.Text;
                globalPrt.TailBatteryTimeOut = Common.SystemUnit.ToBaseValueStr(txtTailBatteryTimeOut.Text, Common.Unit.UnitIndex.Min);
                globalPrt.ZeroRecord = (byte)(cbZeroRecord.Checked ? 0 : 1);
                globalPrt.PrtWhenPanErr = (byte)(cbPrtWhenPanErr.Checked ? 0 : 1);
                if (Common.TestSimuIni.IsBTSClientDebug() || Common.SystemSet.IsTelletia(_sysConfig.sysSet.StartModee))
                {
                    globalPrt.PressCheckCnd = Common.SystemUnit.ToBaseValueStr(txtPressCnd.Text, Common.Unit.UnitIndex.Kg);
                    globalPrt.PressCheckVoltL = Common.SystemUnit.ToBaseValueStr(txtPressVoltL.Text, Common.Unit.UnitIndex.V); 
                }
                // Sending is offered only when something changed, a client is set and connected,
                // and the user answers Yes. The save below runs in every case that reaches here.
                if (!_globalPrt.Equal(globalPrt) && CurrClient != null)
                {
                    if (CurrClient.Connected && MessageBox.Show(Common.Resource.Resource.globalChangedCheck, Common.Resource.Resource.ask,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        CurrClient.SendGlobalPrt(globalPrt);
                    }
                }
                globalPrt.Save();
                this.Close();
                // Set after Close; the caller reads OK as the result.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Closes without saving anything, but sets the same OK result as the OK button, so a
        /// caller cannot tell the two apart by the result alone.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void grpBorderColor_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
