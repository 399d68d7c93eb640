/*
 * Shows the anti-mistake (防呆) options of a SystemSet on radio-style button groups and writes the
 * user's choices back into it. The caller fills the form with SetConfigToDisplay and later
 * collects the result with GetConfigFromDisplay, passing the SystemSet object it owns. The "all
 * users share one configuration" box does not live in SystemSet: it is read from and written to
 * Common.BTS directly. Clicks on the form, its panels, labels, buttons and tip boxes are forwarded
 * to subscribers through OnClicked. Two CheckedChanged handlers turn each tip-message box on only
 * while its "tip" button is selected.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;
namespace BTS.MenuBarView.Config
{
    public partial class ConfigStay : Form
    {
        /// <summary>
        /// Raised for clicks on every designer control except cbApplyToAllUsers, which has no Click
        /// handler attached.
        /// </summary>
        public event EventHandler OnClicked = null;
        public ConfigStay()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it overwrites the Chinese designer texts
            // of controls that only exist once that call has created them.
            RefreshLanguage();
        }
        private void RefreshLanguage()
        {
            lblStay.Text = Common.Resource.Resource.staySet;

            lblStayStartWhenPrt.Text = Common.Resource.Resource.startWhenPrt;
            checkBoxStayStartWhenPrtNoTip.Text = Common.Resource.Resource.noTip;
            checkBoxStayStartWhenPrtTip.Text = Common.Resource.Resource.TipAllowStart;
            checkBoxStayStartWhenPrtForbit.Text = Common.Resource.Resource.forbitStart;

            // A colon is appended to these captions. staySet, startWhenPrt, prtPwd and the option
            // texts are used exactly as the resource returns them.
            lblStayStartPwd.Text = Common.Resource.Resource.whenStart + ":";

            checkBoxlblStayStartPwdDoNotNeed.Text = Common.Resource.Resource.noTip;
            checkBoxlblStayStartTip.Text = Common.Resource.Resource.tip; 
            checkBoxlblStayStartPwdNeed.Text = Common.Resource.Resource.pwdConfirm;

            lblStartTip.Text = Common.Resource.Resource.tipMsg + ":";

            lblStayContinueWhenPrt.Text = Common.Resource.Resource.continueWhenPrt + ":";
            checkBoxStayContinueWhenPrtNoTip.Text = Common.Resource.Resource.noTip;
            checkBoxStayContinueWhenPrtTip.Text = Common.Resource.Resource.tipAllowContinue;
            checkBoxStayContinueWhenPrtForbit.Text = Common.Resource.Resource.forbitContinue;

            lblStayContinuePwd.Text = Common.Resource.Resource.whenContinue + ":";

            checkBoxStayContinuePwdDoNotNeed.Text = Common.Resource.Resource.noTip;
            checkBoxStayContinuePwdNeed.Text = Common.Resource.Resource.pwdConfirm;
            checkBoxStayContinueTip.Text = Common.Resource.Resource.tip; 

            lblContinueTip.Text = Common.Resource.Resource.tipMsg + ":";

            lblStayPrtPwd.Text = Common.Resource.Resource.prtPwd;
            checkBoxStayPrttPwdDoNotNeed.Text = Common.Resource.Resource.NotNeed;
            checkBoxStayPrttPwdNeed.Text = Common.Resource.Resource.Need;

            lblStayLoadPrtWhenStartSingle.Text = Common.Resource.Resource.loadPrtWhenSingleStart;

            checkBoxStayUnloadPrt.Text = Common.Resource.Resource.unload;
            checkBoxStayFormationPrt.Text = Common.Resource.Resource.loadFormationPrt;
            checkBoxStayCapPrt.Text = Common.Resource.Resource.loadCapPrt;

            cbApplyToAllUsers.Text = Common.Resource.Resource.configApplyAllUsers;
        }

        /// <summary>
        /// Passes on the original sender, so a subscriber can tell which control was clicked.
        /// </summary>
        void ConfigStay_Click(object sender, EventArgs e)
        {
            if (null != OnClicked)
            {
                OnClicked(sender, e);
            }
        }

        /// <summary>
        /// Selects one button per group by setting Checked to true and leaves clearing the other
        /// buttons to the radio style of the panel. A value with no matching case checks nothing,
        /// so that group keeps whatever state it had before.
        /// </summary>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            // Taken from the shared setting in Common.BTS, not from sysSet.
            cbApplyToAllUsers.Checked = Common.BTS.IsConfigInPublic();

            switch (sysSet.StartIfProtected)
            {
                case SystemSet.TipType.None:
                    checkBoxStayStartWhenPrtNoTip.Checked = true;
                    break;
                case SystemSet.TipType.Tip:
                    checkBoxStayStartWhenPrtTip.Checked = true;
                    break;
                case SystemSet.TipType.Forbid:
                    checkBoxStayStartWhenPrtForbit.Checked = true;
                    break;
                default:break ;
            }

            switch (sysSet.ContinueIfProtected)
            {
                case SystemSet.TipType.None:
                    checkBoxStayContinueWhenPrtNoTip.Checked = true;
                    break;
                case SystemSet.TipType.Tip:
                    checkBoxStayContinueWhenPrtTip.Checked = true; 
                    break;
                case SystemSet.TipType.Forbid:
                    checkBoxStayContinueWhenPrtForbit.Checked = true;
                    break;
                default: break;
            }

            // The prompt groups fall back to "no tip" for None and for any other value, so unlike
            // the protection groups they always end with a selection.
            switch (sysSet.ContinueTip)
            {
                case SystemSet.TipType.Tip:
                    // Checking this fires checkBoxStayContinuePwdNeed_CheckValueChanged, which
                    // enables txtContinueTip before the message is filled in.
                    checkBoxStayContinueTip.Checked = true;
                    // A null or whitespace-only message is shown as an empty box. For example, "
                    // " becomes "".
                    if (!string.IsNullOrWhiteSpace(sysSet.ContinueTipMsg))
                    {
                        txtContinueTip.Text = sysSet.ContinueTipMsg;
                    }
                    else
                    {
                        txtContinueTip.Text = "";
                    }
                    break;
                case SystemSet.TipType.Prtpassword:
                    checkBoxStayContinuePwdNeed.Checked = true;
                    break;
                default:
                    checkBoxStayContinuePwdDoNotNeed.Checked = true;
                    break;

            }

            switch (sysSet.StartTip)
            {
                case SystemSet.TipType.Tip:
                    checkBoxlblStayStartTip.Checked = true;
                    if (!string.IsNullOrWhiteSpace(sysSet.StartTipMsg))
                    {
                        txtStartTip.Text = sysSet.StartTipMsg;
                    }
                    else
                    {
                        txtStartTip.Text = "";
                    }
                    break;
                case SystemSet.TipType.Prtpassword:
                    checkBoxlblStayStartPwdNeed.Checked = true;
                    break;
                default:
                    checkBoxlblStayStartPwdDoNotNeed.Checked = true;
                    break;
            }

            // Exactly one of the two buttons is selected, because the flag is a bool.
            if (sysSet.IsNeedPwdCheckWhenSavePrt)
            {
                checkBoxStayPrttPwdNeed.Checked = true;
            }
            else
            {
                checkBoxStayPrttPwdDoNotNeed.Checked = true;
            }

            switch (sysSet.PrtWhenSingleStartt)
            {
                case SystemSet.AdvancedType.unload:
                    checkBoxStayUnloadPrt.Checked = true;
                    break;
                case SystemSet.AdvancedType.Formation:
                    checkBoxStayFormationPrt.Checked = true; break;
                case SystemSet.AdvancedType.Cap:
                    checkBoxStayCapPrt.Checked = true; break;
                default:break ;
            }
        }
        /// <summary>
        /// Copies the selections into sysSet in the same group order as SetConfigToDisplay. In the
        /// three-way groups the first checked button wins, and if none is checked the field in
        /// sysSet is left unchanged.
        /// </summary>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            if (checkBoxStayStartWhenPrtNoTip.Checked)
            {
                sysSet.StartIfProtected = SystemSet.TipType.None;
            }
            else if (checkBoxStayStartWhenPrtTip.Checked)
            {
                sysSet.StartIfProtected = SystemSet.TipType.Tip;
            }
            else if (checkBoxStayStartWhenPrtForbit.Checked)
            {
                sysSet.StartIfProtected = SystemSet.TipType.Forbid;
            }
            if (checkBoxStayContinueWhenPrtNoTip.Checked)
            {
                sysSet.ContinueIfProtected = SystemSet.TipType.None;
            }
            else if (checkBoxStayContinueWhenPrtTip.Checked)
            {
                sysSet.ContinueIfProtected = SystemSet.TipType.Tip;
            }
            else if (checkBoxStayContinueWhenPrtForbit.Checked)
            {
                sysSet.ContinueIfProtected = SystemSet.TipType.Forbid;
            }

            // Password is tested before Tip, and anything else becomes None. The message is only
            // stored when Tip is chosen, so a stale ContinueTipMsg stays in sysSet after switching
            // to another mode.
            if (checkBoxStayContinuePwdNeed.Checked)
            {
                sysSet.ContinueTip = SystemSet.TipType.Prtpassword;
            }
            else if (checkBoxStayContinueTip.Checked)
            {
                sysSet.ContinueTip = SystemSet.TipType.Tip;
                // Stored exactly as typed, whitespace included. A whitespace-only message comes
                // back as an empty box on the next SetConfigToDisplay.
                sysSet.ContinueTipMsg = txtContinueTip.Text;
            }
            else
            {
                sysSet.ContinueTip = SystemSet.TipType.None;
            }

            if (checkBoxlblStayStartPwdNeed.Checked)
            {
                sysSet.StartTip = SystemSet.TipType.Prtpassword;
            }
            else if (checkBoxlblStayStartTip.Checked)
            {
                sysSet.StartTip = SystemSet.TipType.Tip;
                sysSet.StartTipMsg = txtStartTip.Text;
            }
            else
            {
                sysSet.StartTip = SystemSet.TipType.None;
            }

            // Writes the bool directly from the "need" button. If neither button is checked, the
            // result is false.
            if (checkBoxStayPrttPwdNeed.Checked)
            {
                sysSet.IsNeedPwdCheckWhenSavePrt = true;
            }
            else
            {
                sysSet.IsNeedPwdCheckWhenSavePrt = false;
            }

            if (checkBoxStayUnloadPrt.Checked)
            {
                sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.unload;
            }
            else if (checkBoxStayFormationPrt.Checked)
            {
                sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Formation;
            }
            else if (checkBoxStayCapPrt.Checked)
            {
                sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Cap;
            }

            // Has a side effect outside sysSet: it updates the shared-configuration setting as
            // soon as the values are collected.
            Common.BTS.SetConfigInPublic(cbApplyToAllUsers.Checked);
        }

        /// <summary>
        /// Attached to all three continue-prompt buttons, so it runs whenever any of them changes.
        /// For example, moving from 提示 to 密码确认 unchecks the tip button and disables txtContinueTip.
        /// </summary>
        private void checkBoxStayContinuePwdNeed_CheckValueChanged(object sender, EventArgs e)
        {
            if (checkBoxStayContinueTip.Checked)
            {
                this.txtContinueTip.Enabled = true;
            }
            else
            {
                this.txtContinueTip.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule for the start-prompt group: txtStartTip is editable only while
        /// checkBoxlblStayStartTip is checked.
        /// </summary>
        private void checkBoxlblStayStartPwdNeed_CheckValueChanged(object sender, EventArgs e)
        {
            if (checkBoxlblStayStartTip.Checked)
            {
                this.txtStartTip.Enabled = true;
            }
            else
            {
                this.txtStartTip.Enabled = false;
            }
        }
    }
}
