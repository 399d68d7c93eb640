/*
 * A borderless settings page that copies step-editing options between a SystemSet object and its
 * controls. SetConfigToDisplay fills the controls from the settings, and GetConfigFromDisplay
 * writes them back on save, so the page must be loaded before its values are read. Several
 * settings are stored in negative form (Not..., Disable...) but shown as positive checkboxes, so
 * both directions invert them. Three protection values pass through SystemUnit conversions keyed
 * by unit index. Clicks on the form and its controls, including the two folder-picker buttons, are
 * all forwarded through the OnClicked event.
 */
using System;
using System.Windows.Forms;

using Common;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 工步参数
    /// </summary>
    public partial class ConfigStep4 : System.Windows.Forms.Form
    {
        #region 构造、初始化
        //加载
        public ConfigStep4()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it overwrites the designer's fixed texts
            // with resource strings and attaches tooltips to controls that only exist after it
            // runs.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.checkBoxStepLoadTelletiaPrtInSingleStep.Text = Common.Resource.Resource.allowPrtInSingleStep;
            this.checkBoxStepHideCtrlStepID.Text = Common.Resource.Resource.hideCtrlStepID;
            this.checkBoxStepShowLastStep.Text = Common.Resource.Resource.showLastStepInSingleStart;
            this.checkBoxStepPTN.Text = Common.Resource.Resource.stepManagerPTNPath;
            this.checkBoxCheckWhenSaveStep.Text = Common.Resource.Resource.checkStepWhenSave;
            this.cbSplitCCCV.Text = Common.Resource.Resource.SplitCCCV;

            lblChgDchgStartVoltRate.Text = Common.Resource.Resource.ChgDchgStartVoltRate;
            // Tooltips go on the labels, not the input boxes, so hovering the caption shows the
            // explanation.
            toolTip1.SetToolTip(this.lblChgDchgStartVoltRate, Common.Resource.Resource.ChgDchgStartVoltRateTip);
            lblCurrHDelayPrtTime.Text = Common.Resource.Resource.CurrHDelayPrtTime;
            toolTip1.SetToolTip(this.lblCurrHDelayPrtTime, Common.Resource.Resource.CurrHDelayPrtTimeTip);
            lblVoltLDelayPrtTime.Text = Common.Resource.Resource.VoltLDelayPrtTime;
            toolTip1.SetToolTip(this.lblVoltLDelayPrtTime, Common.Resource.Resource.VoltLDelayPrtTimeTip);
            lblByteCodePath.Text = Common.Resource.Resource.byteCodePath;
            lblByteCodePathTip.Text = Common.Resource.Resource.byteCodePathTip;
        }
        #endregion

        #region 公有函数
        //初始化时：设置设置项显示的值
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            //单电芯工步是否能加载工步保护
            this.checkBoxStepLoadTelletiaPrtInSingleStep.Checked = sysSet.AllowTelletiaPrtInSingleStep;
            //是否控制工步通道，隐藏工步号
            this.checkBoxStepHideCtrlStepID.Checked = sysSet.HideCtrlStepID;
            // The setting is stored as "do not show", so it is negated here; GetConfigFromDisplay
            // negates it again on the way back.
            this.checkBoxStepShowLastStep.Checked = !sysSet.NotShowLastStepInSingleStart;            
            this.txtStepPTN.Text = sysSet.StepManagerDir;
            this.checkBoxStepPTN.Checked = !sysSet.DisableChgPTNInStepManager;
            this.checkBoxCheckWhenSaveStep.Checked = !sysSet.NotCheckStepWhenSave;
            this.cbSplitCCCV.Checked = sysSet.IsSplitCCCV;
            //充放电起始电压变化速率保护
            txtChgDchgStartVoltRate.Text = SystemUnit.ToDisplayValueStr(sysSet.ChgDchgStartVoltRateVolt, Unit.UnitIndex.index_mV_V, 1000, true);
            // Each protection value is turned into display text with its own unit index;
            // GetConfigFromDisplay uses SystemUnit.ToBaseValue with the same index to convert
            // back.
            txtCurrHDelayPrtTime.Text = SystemUnit.ToDisplayValueStr(sysSet.CurrHDelayPrtTime, Unit.UnitIndex.index_sec_s, 1000, true);
            txtVoltLDelayPrtTime.Text = SystemUnit.ToDisplayValueStr(sysSet.VoltLDelayPrtTime, Unit.UnitIndex.index_sec_s, 1000, true);
            // The three protection fields only apply in MirizaPro mode. Nothing here makes the
            // panel visible again.
            if(sysSet.StartModee != SystemSet.StartMode.MirizaPro)
            {
                this.panelMiriza.Visible = false;
            }
            this.txtByteCodePath.Text = sysSet.ByteCodePath;
        }

        //点击保存时：获取设置项的值
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            //单电芯工步是否能加载工步保护
            sysSet.AllowTelletiaPrtInSingleStep = this.checkBoxStepLoadTelletiaPrtInSingleStep.Checked;
            //是否控制工步通道，隐藏工步号
            sysSet.HideCtrlStepID = this.checkBoxStepHideCtrlStepID.Checked;
            // Inverted back to the stored negative form, matching the negation in
            // SetConfigToDisplay.
            sysSet.NotShowLastStepInSingleStart =!this.checkBoxStepShowLastStep.Checked; 
            //充放电起始电压变化速率保护
            if (!string.IsNullOrWhiteSpace(txtChgDchgStartVoltRate.Text))
            {
                // Runs only when the box has non-blank text, so clearing the field keeps the
                // previously stored value instead of resetting it. For example, an empty box
                // leaves ChgDchgStartVoltRateVolt unchanged.
                sysSet.ChgDchgStartVoltRateVolt = SystemUnit.ToBaseValue(txtChgDchgStartVoltRate.Text, Unit.UnitIndex.index_mV_V);
            }
            if (!string.IsNullOrWhiteSpace(txtCurrHDelayPrtTime.Text))
            {
                sysSet.CurrHDelayPrtTime = SystemUnit.ToBaseValue(txtCurrHDelayPrtTime.Text, Unit.UnitIndex.index_sec_s);
            }
            if (!string.IsNullOrWhiteSpace(txtVoltLDelayPrtTime.Text))
            {
                sysSet.VoltLDelayPrtTime = SystemUnit.ToBaseValue(txtVoltLDelayPrtTime.Text, Unit.UnitIndex.index_sec_s);
            }
            sysSet.ByteCodePath = this.txtByteCodePath.Text;
            sysSet.StepManagerDir = txtStepPTN.Text;
            // Checked means PTN changes are allowed, so the stored Disable flag is its negation.
            sysSet.DisableChgPTNInStepManager = !checkBoxStepPTN.Checked;
            sysSet.NotCheckStepWhenSave = !checkBoxCheckWhenSaveStep.Checked;
            sysSet.IsSplitCCCV = this.cbSplitCCCV.Checked;
        }

        //事件
        public event EventHandler OnClicked;
        /// <summary>
        /// Shared handler for every control's Click; with no subscribers the null check makes it do
        /// nothing.
        /// </summary>
        private void ConfigStep4_Click(object sender, EventArgs e)
        {
            if (null != OnClicked)
            {
                OnClicked(sender, e);
            }
        }
        #endregion

        private void btnByteCodePath_Click(object sender, EventArgs e)
        {
            // Raises OnClicked before the dialog opens, the same as a click on any other control
            // on the page.
            ConfigStep4_Click(sender, e);
            Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog commonFileDlg = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
            commonFileDlg.IsFolderPicker = true;//设置该值为true表示允许导出文件夹设置为false表示文件
            // On cancel the text stays unchanged; because IsFolderPicker is set, FileName holds
            // the chosen folder path.
            if (commonFileDlg.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
            {
                txtByteCodePath.Text = commonFileDlg.FileName;
            }
        }

        private void btnStepPTN_Click(object sender, EventArgs e)
        {
            ConfigStep4_Click(sender, e);
            // Same pattern as btnByteCodePath_Click. txtStepPTN is read-only, so apart from
            // SetConfigToDisplay, this dialog is the only way its text changes.
            Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog commonFileDlg = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
            commonFileDlg.IsFolderPicker = true;//设置该值为true表示允许导出文件夹设置为false表示文件
            if (commonFileDlg.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
            {
                txtStepPTN.Text = commonFileDlg.FileName;
            }
        }
    }
}
