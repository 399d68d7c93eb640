/*
 * Shows and edits step-related system settings in a borderless form. These cover default and
 * minimum record intervals, default voltage and current protection limits, range percentages, CAN
 * and RS485 bus counts, per-step-type cutoff-current rules and the action taken for small step
 * values. A caller fills the controls from a SystemSet with SetConfigToDisplay, checks the limit
 * pairs with OnApply, then copies the controls back with GetConfigFromDisplay. The form keeps no
 * settings of its own between those calls, and clicks on most controls are passed on through the
 * OnClicked event.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using CommonCtrl;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common;
using Common.Resource;
using System.Windows.Forms;
namespace BTS.MenuBarView.Config
{
    public class ConfigStep2 : Form
    {
        private IContainer components;
        /// <summary>
        /// Each of the five cutoff-current panels holds a pair of radio-style boxes. Only the
        /// "CutoffCurr" box decides the stored flag; the "NoCutoffCurr" box is only set when
        /// displaying.
        /// </summary>
        private PanelEx panelStepCCCVDCChg;
        private CheckBoxX checkBoxStepCCCVDCChgNoCutoffCurr;
        private CheckBoxX checkBoxStepCCCVDCChgCutoffCurr;
        private LabelX lblStepCCCVDCChg;
        private LabelX lblStepCurrAbsDefaultUnit;
        private LimitTextBox txtStepCurrAbsDefault;
        private LabelX lblStepCurrAbsDefault;
        private LimitTextBox txtStepDefaultCurrL;
        private LabelX lblStepDefaultCurrL;
        private LimitTextBox txtStepDefaultCurrH;
        private LabelX lblStepDefaultCurrH;
        private LimitTextBox txtStepDefaultVoltL;
        private LabelX lblStepDefaultVoltL;
        private LimitTextBox txtStepDefaultVoltH;
        private LabelX lblStepDefaultVoltH;
        private LimitTextBox txtStepMinRecord;
        private LabelX lblStepMinRecord;
        /// <summary>
        /// Holds three radio-style boxes that map, in order, to SystemSet.TipType no_tip, tip and
        /// forbit.
        /// </summary>
        private PanelEx panelStepRangeLimit;
        private CheckBoxX checkBoxStepRangeLimitForbit;
        private CheckBoxX checkBoxStepRangeLimitTip;
        private CheckBoxX checkBoxStepRangeLimitNoTip;
        private LabelX lblStepRangeLimit;
        private LabelX lblStepRangePercentUnit;
        /// <summary>
        /// Parsed as a double percentage; the designer sets Min 0, Max 100.2 and an initial text of
        /// "100".
        /// </summary>
        private LimitTextBox txtStepRangePercent;
        private LabelX lblStepRangePercent;
        private PanelEx panelStepPCCCVChg;
        private CheckBoxX checkBoxStepPCCCVChgNoCutoffCurr;
        private CheckBoxX checkBoxStepPCCCVChgCutoffCurr;
        private LabelX lblStepPCCCVChg;
        private PanelEx panelStepCVDChg;
        private CheckBoxX checkBoxStepCVDChgNoCutoffCurr;
        private CheckBoxX checkBoxStepCVDChgCutoffCurr;
        private LabelX lblStepCVDChg;
        private PanelEx panelStepCVChg;
        private CheckBoxX checkBoxStepCVChgNoCutoffCurr;
        private CheckBoxX checkBoxStepCVChgCutoffCurr;
        private LabelX lblStepCVChg;
        private PanelEx panelStepCCCVChg;
        private CheckBoxX checkBoxStepCCCVChgNoCutoffCurr;
        private CheckBoxX checkBoxStepCCCVChgCutoffCurr;
        private LabelX lblStepCCCVChg;
        private LimitTextBox txtStepDefaultRecord;
        private LabelX lblStepDefaultRecord;

        /// <summary>
        /// The bus counts are read back as unsigned integers; the designer sets Min 0 and Max 8,
        /// with initial text "1" for CAN and "0" for RS485.
        /// </summary>
        private LimitTextBox txtCanDbcCount;
        private LabelX labCanDbcCount;
        private LimitTextBox txtRs485Count;
        private LabelX labRs485Count;

        /// <summary>
        /// Raised with the original sender and arguments when a wired control or the form itself is
        /// clicked; with no subscriber the click goes nowhere.
        /// </summary>
        public event EventHandler OnClicked;
        /// <summary>
        /// InitializeComponent must run first, because RefreshLanguage writes to labels and boxes
        /// that it creates and would otherwise hit null fields.
        /// </summary>
        public ConfigStep2()
        {
            this.InitializeComponent();
            this.RefreshLanguage();
        }
        /// <summary>
        /// Replaces the designer label texts with resource strings, adding a unit suffix to
        /// interval labels (ms), voltage labels (V) and current labels (A). For example, a resource
        /// text X becomes "X(ms)". The two "%" unit labels keep their designer text.
        /// </summary>
        private void RefreshLanguage()
        {
            this.lblStepDefaultRecord.Text = string.Format("{0}(ms)", Resource.defaultRecordTime);
            this.lblStepMinRecord.Text = string.Format("{0}(ms)", Resource.minRecordTime);
            this.lblStepDefaultVoltH.Text = string.Format("{0}(V)", Resource.defaultVoltH);
            this.lblStepDefaultVoltL.Text = string.Format("{0}(V)", Resource.defaultVoltL);
            this.lblStepDefaultCurrH.Text = string.Format("{0}(A)", Resource.defaultCurrH);
            this.lblStepDefaultCurrL.Text = string.Format("{0}(A)", Resource.defaultCurrL);

            this.lblStepRangePercent.Text = Resource.prtRange;
            this.lblStepCurrAbsDefault.Text = Resource.currAbsDefalut;
            this.lblStepCCCVChg.Text = Resource.CCCVChg;
            this.checkBoxStepCCCVChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            this.checkBoxStepCCCVChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            this.lblStepCCCVDCChg.Text = Resource.CCCVDChg;
            this.checkBoxStepCCCVDCChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            this.lblStepCVChg.Text = Resource.CVChg;
            this.checkBoxStepCVChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            this.checkBoxStepCVChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            this.lblStepCVDChg.Text = Resource.CVDChg;
            this.checkBoxStepCVDChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            this.checkBoxStepCVDChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            this.lblStepPCCCVChg.Text = Resource.PCCCVChg;
            this.checkBoxStepPCCCVChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            this.checkBoxStepPCCCVChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            this.lblStepRangeLimit.Text = Resource.stepValueTooSmall;
            this.checkBoxStepRangeLimitNoTip.Text = Resource.noAction;
            this.checkBoxStepRangeLimitTip.Text = Resource.tip;
            this.checkBoxStepRangeLimitForbit.Text = Resource.forbit;

            this.labCanDbcCount.Text = Resource.CANBusNumber;
            this.labRs485Count.Text = Resource.RS485BusNumber;
        }

        /// <summary>
        /// Copies sysSet into the controls. Record times, PrtRange and the bus counts go through
        /// ToString, while the voltage, current and CurrAbsDefault values are assigned as strings.
        /// For each cutoff flag only the matching box is checked, and the other box is not touched
        /// here. A tip type other than the three handled cases checks no box.
        /// </summary>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            this.txtStepDefaultRecord.Text = sysSet.DefaultRecordTime.ToString();
            this.txtStepMinRecord.Text = sysSet.MinRecordTime.ToString();
            this.txtStepDefaultVoltH.Text = sysSet.DefaultVoltH;
            this.txtStepDefaultVoltL.Text = sysSet.DefaultVoltL;
            this.txtStepDefaultCurrH.Text = sysSet.DefaultCurrH;
            this.txtStepDefaultCurrL.Text = sysSet.DefaultCurrL;
            this.txtStepRangePercent.Text = sysSet.PrtRange.ToString();
            this.txtStepCurrAbsDefault.Text = sysSet.CurrAbsDefault;
            this.txtCanDbcCount.Text= sysSet.CanDbcCount.ToString();
            this.txtRs485Count.Text = sysSet.Rs485Count.ToString();

            if (sysSet.MustSetCutoffCurrWhenCCCVChg)
            {
                this.checkBoxStepCCCVChgCutoffCurr.Checked = true;
            }
            else
            {
                this.checkBoxStepCCCVChgNoCutoffCurr.Checked = true;
            }
            if (sysSet.MustSetCutoffCurrWhenCCCVDCChg)
            {
                this.checkBoxStepCCCVDCChgCutoffCurr.Checked = true;
            }
            else
            {
                this.checkBoxStepCCCVDCChgNoCutoffCurr.Checked = true;
            }
            if (sysSet.MustSeCutoffCurrWhenCVChg)
            {
                this.checkBoxStepCVChgCutoffCurr.Checked = true;
            }
            else
            {
                this.checkBoxStepCVChgNoCutoffCurr.Checked = true;
            }
            if (sysSet.MustSetCutoffCurrWhenCVDChg)
            {
                this.checkBoxStepCVDChgCutoffCurr.Checked = true;
            }
            else
            {
                this.checkBoxStepCVDChgNoCutoffCurr.Checked = true;
            }
            if (sysSet.MustSetCutoffCurrWhenPCCCV)
            {
                this.checkBoxStepPCCCVChgCutoffCurr.Checked = true;
            }
            else
            {
                this.checkBoxStepPCCCVChgNoCutoffCurr.Checked = true;
            }
            switch (sysSet.TipWhenStepValueLessThenThousand)
            {
                case SystemSet.TipType.no_tip:
                    this.checkBoxStepRangeLimitNoTip.Checked = true;
                    break;
                case SystemSet.TipType.tip:
                    this.checkBoxStepRangeLimitTip.Checked = true;
                    break;
                case SystemSet.TipType.forbit:
                    this.checkBoxStepRangeLimitForbit.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Writes the control values into the caller's sysSet without checking them; the
        /// low-below-high checks live in OnApply. Record times, voltage and current limits and
        /// CurrAbsDefault are stored as the raw text.
        /// </summary>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.DefaultRecordTime = this.txtStepDefaultRecord.Text;
            sysSet.DefaultVoltH = this.txtStepDefaultVoltH.Text;
            sysSet.DefaultVoltL = this.txtStepDefaultVoltL.Text;
            sysSet.DefaultCurrH = this.txtStepDefaultCurrH.Text;
            sysSet.DefaultCurrL = this.txtStepDefaultCurrL.Text;
            sysSet.MinRecordTime = this.txtStepMinRecord.Text;
            // PrtRange changes only when the text parses as a double. Empty or malformed text
            // leaves the earlier value in place, so "" keeps 100 if it was 100.
            double resultRange = 0;
            if (double.TryParse(this.txtStepRangePercent.Text, out resultRange))
            {
                sysSet.PrtRange = resultRange;
            }
            sysSet.CurrAbsDefault = this.txtStepCurrAbsDefault.Text;
            // Each flag is true only when its "must set" box is checked, so a pair with neither
            // box checked stores false.
            if (this.checkBoxStepCCCVChgCutoffCurr.Checked)
            {
                sysSet.MustSetCutoffCurrWhenCCCVChg = true;
            }
            else
            {
                sysSet.MustSetCutoffCurrWhenCCCVChg = false;
            }
            if (this.checkBoxStepCCCVDCChgCutoffCurr.Checked)
            {
                sysSet.MustSetCutoffCurrWhenCCCVDCChg = true;
            }
            else
            {
                sysSet.MustSetCutoffCurrWhenCCCVDCChg = false;
            }
            if (this.checkBoxStepCVChgCutoffCurr.Checked)
            {
                sysSet.MustSeCutoffCurrWhenCVChg = true;
            }
            else
            {
                sysSet.MustSeCutoffCurrWhenCVChg = false;
            }
            if (this.checkBoxStepCVDChgCutoffCurr.Checked)
            {
                sysSet.MustSetCutoffCurrWhenCVDChg = true;
            }
            else
            {
                sysSet.MustSetCutoffCurrWhenCVDChg = false;
            }
            if (this.checkBoxStepPCCCVChgCutoffCurr.Checked)
            {
                sysSet.MustSetCutoffCurrWhenPCCCV = true;
            }
            else
            {
                sysSet.MustSetCutoffCurrWhenPCCCV = false;
            }
            // The boxes are tested in the order no_tip, tip, forbit. If none is checked, the
            // stored tip type stays as it was.
            if (this.checkBoxStepRangeLimitNoTip.Checked)
            {
                sysSet.TipWhenStepValueLessThenThousand = SystemSet.TipType.no_tip;
            }
            else if (this.checkBoxStepRangeLimitTip.Checked)
            {
                sysSet.TipWhenStepValueLessThenThousand = SystemSet.TipType.tip;
            }
            else if (this.checkBoxStepRangeLimitForbit.Checked)
            {
                sysSet.TipWhenStepValueLessThenThousand = SystemSet.TipType.forbit;
            }

            // uint.TryParse yields 0 on failure: "3" stores 3, while "" or "-1" stores 0. Each
            // call overwrites temp, so the CAN value does not carry over into the RS485 count.
            uint temp = 0;
            uint.TryParse(txtCanDbcCount.Text, out temp);
            sysSet.CanDbcCount = temp;

            uint.TryParse(txtRs485Count.Text, out temp);
            sysSet.Rs485Count = temp;

        }

        /// <summary>
        /// Shared handler for the Click events wired in InitializeComponent. It only forwards the
        /// click, so a subscriber sees clicks anywhere on the page.
        /// </summary>
        private void ConfigStep2_Click(object sender, EventArgs e)
        {
            if (this.OnClicked != null)
            {
                this.OnClicked(sender, e);
            }
        }

        /// <summary>
        /// Hooked to Load in InitializeComponent; the form's setup runs in the constructor instead.
        /// </summary>
        private void ConfigStep2_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows a message and returns false when a low limit is not strictly below its high limit.
        /// Voltage is checked before current, so only the first failing pair is reported. A pair is
        /// compared only when both texts are non-blank, and text that fails to parse counts as 0.
        /// For example, high "5" with low "5" fails, high "5" with low "4.5" passes, and a blank
        /// high skips the check.
        /// </summary>
        public bool OnApply()
        {
            if (!string.IsNullOrWhiteSpace(this.txtStepDefaultVoltH.Text) && !string.IsNullOrWhiteSpace(this.txtStepDefaultVoltL.Text))
            {
                double voltH=0;
                double voltL=0;
                double.TryParse(this.txtStepDefaultVoltH.Text, out voltH);
                double.TryParse(this.txtStepDefaultVoltL.Text, out voltL);
                if (voltL >= voltH)
                {
                    MessageBox.Show(Resource.defaultVoltErr);
                    return false;
                }
            }
            if (!string.IsNullOrWhiteSpace(this.txtStepDefaultCurrH.Text) && !string.IsNullOrWhiteSpace(this.txtStepDefaultCurrL.Text))
            {
                double currH=0;
                double currL=0;
                double.TryParse(this.txtStepDefaultCurrH.Text, out currH);
                double.TryParse(this.txtStepDefaultCurrL.Text, out currL);
                if (currL >= currH)
                {
                    MessageBox.Show(Resource.defaultCurrErr);
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// Disposes the components container only when disposing is true, then lets Form release
        /// its child controls and window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places each control at fixed pixel positions. Layout stays suspended while
        /// the six panels receive their radio-style boxes and is resumed at the end. TextEncode
        /// values come from the form's resource file. Label and box texts set here are overwritten
        /// by RefreshLanguage, except the unit labels, the bus-count labels' own resource texts and
        /// the initial numbers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ConfigStep2));
            this.panelStepCCCVDCChg = new PanelEx();
            this.checkBoxStepCCCVDCChgNoCutoffCurr = new CheckBoxX();
            this.checkBoxStepCCCVDCChgCutoffCurr = new CheckBoxX();
            this.lblStepCCCVDCChg = new LabelX();
            this.lblStepCurrAbsDefaultUnit = new LabelX();
            this.txtStepCurrAbsDefault = new LimitTextBox();
            this.lblStepCurrAbsDefault = new LabelX();
            this.txtStepDefaultCurrL = new LimitTextBox();
            this.lblStepDefaultCurrL = new LabelX();
            this.txtStepDefaultCurrH = new LimitTextBox();
            this.lblStepDefaultCurrH = new LabelX();
            this.txtStepDefaultVoltL = new LimitTextBox();
            this.lblStepDefaultVoltL = new LabelX();
            this.txtStepDefaultVoltH = new LimitTextBox();
            this.lblStepDefaultVoltH = new LabelX();
            this.txtStepMinRecord = new LimitTextBox();
            this.lblStepMinRecord = new LabelX();
            this.panelStepRangeLimit = new PanelEx();
            this.checkBoxStepRangeLimitForbit = new CheckBoxX();
            this.checkBoxStepRangeLimitTip = new CheckBoxX();
            this.checkBoxStepRangeLimitNoTip = new CheckBoxX();
            this.lblStepRangeLimit = new LabelX();
            this.lblStepRangePercentUnit = new LabelX();
            this.txtStepRangePercent = new LimitTextBox();
            this.lblStepRangePercent = new LabelX();
            this.panelStepPCCCVChg = new PanelEx();
            this.checkBoxStepPCCCVChgNoCutoffCurr = new CheckBoxX();
            this.checkBoxStepPCCCVChgCutoffCurr = new CheckBoxX();
            this.lblStepPCCCVChg = new LabelX();
            this.panelStepCVDChg = new PanelEx();
            this.checkBoxStepCVDChgNoCutoffCurr = new CheckBoxX();
            this.checkBoxStepCVDChgCutoffCurr = new CheckBoxX();
            this.lblStepCVDChg = new LabelX();
            this.panelStepCVChg = new PanelEx();
            this.checkBoxStepCVChgNoCutoffCurr = new CheckBoxX();
            this.checkBoxStepCVChgCutoffCurr = new CheckBoxX();
            this.lblStepCVChg = new LabelX();
            this.panelStepCCCVChg = new PanelEx();
            this.checkBoxStepCCCVChgNoCutoffCurr = new CheckBoxX();
            this.checkBoxStepCCCVChgCutoffCurr = new CheckBoxX();
            this.lblStepCCCVChg = new LabelX();
            this.txtStepDefaultRecord = new LimitTextBox();
            this.lblStepDefaultRecord = new LabelX();
            this.panelStepCCCVDCChg.SuspendLayout();
            this.panelStepRangeLimit.SuspendLayout();
            this.panelStepPCCCVChg.SuspendLayout();
            this.panelStepCVDChg.SuspendLayout();
            this.panelStepCVChg.SuspendLayout();
            this.panelStepCCCVChg.SuspendLayout();
            this.txtCanDbcCount = new CommonCtrl.LimitTextBox();
            this.labCanDbcCount = new DevComponents.DotNetBar.LabelX();
            this.txtRs485Count = new CommonCtrl.LimitTextBox();
            this.labRs485Count = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // panelStepCCCVDCChg
            this.panelStepCCCVDCChg.CanvasColor = SystemColors.Control;
            this.panelStepCCCVDCChg.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelStepCCCVDCChg.Controls.Add(this.checkBoxStepCCCVDCChgNoCutoffCurr);
            this.panelStepCCCVDCChg.Controls.Add(this.checkBoxStepCCCVDCChgCutoffCurr);
            this.panelStepCCCVDCChg.DisabledBackColor = Color.Empty;
            this.panelStepCCCVDCChg.Location = new Point(45, 372);
            this.panelStepCCCVDCChg.Name = "panelStepCCCVDCChg";
            this.panelStepCCCVDCChg.Size = new Size(396, 49);
            this.panelStepCCCVDCChg.Style.Alignment = StringAlignment.Center;
            this.panelStepCCCVDCChg.Style.BackColor1.Color = SystemColors.Control;
            this.panelStepCCCVDCChg.Style.BackColor2.Color = SystemColors.Control;
            this.panelStepCCCVDCChg.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelStepCCCVDCChg.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelStepCCCVDCChg.Style.GradientAngle = 90;
            this.panelStepCCCVDCChg.TabIndex = 142;
            this.panelStepCCCVDCChg.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepCCCVDCChgNoCutoffCurr.AutoSize = true;
            this.checkBoxStepCCCVDCChgNoCutoffCurr.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepCCCVDCChgNoCutoffCurr.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Location = new Point(19, 25);
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Name = "checkBoxStepCCCVDCChgNoCutoffCurr";
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Size = new Size(138, 18);
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepCCCVDCChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepCCCVDCChgCutoffCurr.AutoSize = true;
            this.checkBoxStepCCCVDCChgCutoffCurr.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepCCCVDCChgCutoffCurr.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepCCCVDCChgCutoffCurr.Location = new Point(19, 3);
            this.checkBoxStepCCCVDCChgCutoffCurr.Name = "checkBoxStepCCCVDCChgCutoffCurr";
            this.checkBoxStepCCCVDCChgCutoffCurr.Size = new Size(125, 18);
            this.checkBoxStepCCCVDCChgCutoffCurr.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepCCCVDCChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepCCCVDCChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepCCCVDCChgCutoffCurr.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepCCCVDCChg.AutoSize = true;
            this.lblStepCCCVDCChg.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepCCCVDCChg.Location = new Point(30, 354);
            this.lblStepCCCVDCChg.Name = "lblStepCCCVDCChg";
            this.lblStepCCCVDCChg.Size = new Size(118, 18);
            this.lblStepCCCVDCChg.TabIndex = 141;
            this.lblStepCCCVDCChg.Text = "恒流恒压放电工步：";
            this.lblStepCCCVDCChg.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepCurrAbsDefaultUnit.AutoSize = true;
            this.lblStepCurrAbsDefaultUnit.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepCurrAbsDefaultUnit.Location = new Point(402, 200);
            this.lblStepCurrAbsDefaultUnit.Name = "lblStepCurrAbsDefaultUnit";
            this.lblStepCurrAbsDefaultUnit.Size = new Size(13, 16);
            this.lblStepCurrAbsDefaultUnit.TabIndex = 140;
            this.lblStepCurrAbsDefaultUnit.Text = "%";
            this.lblStepCurrAbsDefaultUnit.Click += new EventHandler(this.ConfigStep2_Click);
            this.txtStepCurrAbsDefault.BackColor = Color.FromArgb(254, 240, 158);
            this.txtStepCurrAbsDefault.BorderStyle = BorderStyle.FixedSingle;
            this.txtStepCurrAbsDefault.Font = new Font("微软雅黑", 9f);
            this.txtStepCurrAbsDefault.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtStepCurrAbsDefault.Location = new Point(336, 199);
            this.txtStepCurrAbsDefault.Max = 100;
            this.txtStepCurrAbsDefault.MaxLength = 40;
            this.txtStepCurrAbsDefault.Min = 0;
            this.txtStepCurrAbsDefault.Name = "txtStepCurrAbsDefault";
            this.txtStepCurrAbsDefault.Size = new Size(64, 23);
            this.txtStepCurrAbsDefault.TabIndex = 139;
            this.txtStepCurrAbsDefault.TextAlign = HorizontalAlignment.Right;
            this.txtStepCurrAbsDefault.TextEncode = (Encoding)componentResourceManager.GetObject("txtStepCurrAbsDefault.TextEncode");
            this.txtStepCurrAbsDefault.TextInputType = LimitTextBox.InputType.UnsignedInteger;
            this.txtStepCurrAbsDefault.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepCurrAbsDefault.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepCurrAbsDefault.Location = new Point(30, 196);
            this.lblStepCurrAbsDefault.Name = "lblStepCurrAbsDefault";
            this.lblStepCurrAbsDefault.Size = new Size(300, 28);
            this.lblStepCurrAbsDefault.TabIndex = 138;
            this.lblStepCurrAbsDefault.Text = "电流超差保护绝对值默认为量程的";
            this.lblStepCurrAbsDefault.WordWrap = true;
            this.lblStepCurrAbsDefault.Click += new EventHandler(this.ConfigStep2_Click);
            this.txtStepDefaultCurrL.BackColor = Color.FromArgb(254, 240, 158);
            this.txtStepDefaultCurrL.BorderStyle = BorderStyle.FixedSingle;
            this.txtStepDefaultCurrL.Font = new Font("微软雅黑", 9f);
            this.txtStepDefaultCurrL.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtStepDefaultCurrL.Location = new Point(337, 143);
            this.txtStepDefaultCurrL.Max = 99999;
            this.txtStepDefaultCurrL.MaxLength = 40;
            this.txtStepDefaultCurrL.Min = -99999;
            this.txtStepDefaultCurrL.Name = "txtStepDefaultCurrL";
            this.txtStepDefaultCurrL.Size = new Size(64, 23);
            this.txtStepDefaultCurrL.TabIndex = 137;
            this.txtStepDefaultCurrL.TextAlign = HorizontalAlignment.Right;
            this.txtStepDefaultCurrL.TextEncode = (Encoding)componentResourceManager.GetObject("txtStepDefaultCurrL.TextEncode");
            this.txtStepDefaultCurrL.TextInputType = LimitTextBox.InputType.Float;
            this.txtStepDefaultCurrL.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepDefaultCurrL.AutoSize = true;
            this.lblStepDefaultCurrL.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepDefaultCurrL.Location = new Point(30, 146);
            this.lblStepDefaultCurrL.Name = "lblStepDefaultCurrL";
            this.lblStepDefaultCurrL.Size = new Size(149, 18);
            this.lblStepDefaultCurrL.TabIndex = 136;
            this.lblStepDefaultCurrL.Text = "电流下限保护默认值(A)：";
            this.lblStepDefaultCurrL.Click += new EventHandler(this.ConfigStep2_Click);
            this.txtStepDefaultCurrH.BackColor = Color.FromArgb(254, 240, 158);
            this.txtStepDefaultCurrH.BorderStyle = BorderStyle.FixedSingle;
            this.txtStepDefaultCurrH.Font = new Font("微软雅黑", 9f);
            this.txtStepDefaultCurrH.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtStepDefaultCurrH.Location = new Point(337, 115);
            this.txtStepDefaultCurrH.Max = 99999;
            this.txtStepDefaultCurrH.MaxLength = 40;
            this.txtStepDefaultCurrH.Min = -99999;
            this.txtStepDefaultCurrH.Name = "txtStepDefaultCurrH";
            this.txtStepDefaultCurrH.Size = new Size(64, 23);
            this.txtStepDefaultCurrH.TabIndex = 135;
            this.txtStepDefaultCurrH.TextAlign = HorizontalAlignment.Right;
            this.txtStepDefaultCurrH.TextEncode = (Encoding)componentResourceManager.GetObject("txtStepDefaultCurrH.TextEncode");
            this.txtStepDefaultCurrH.TextInputType = LimitTextBox.InputType.Float;
            this.txtStepDefaultCurrH.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepDefaultCurrH.AutoSize = true;
            this.lblStepDefaultCurrH.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepDefaultCurrH.Location = new Point(30, 118);
            this.lblStepDefaultCurrH.Name = "lblStepDefaultCurrH";
            this.lblStepDefaultCurrH.Size = new Size(149, 18);
            this.lblStepDefaultCurrH.TabIndex = 134;
            this.lblStepDefaultCurrH.Text = "电流上限保护默认值(A)：";
            this.lblStepDefaultCurrH.Click += new EventHandler(this.ConfigStep2_Click);
            this.txtStepDefaultVoltL.BackColor = Color.FromArgb(254, 240, 158);
            this.txtStepDefaultVoltL.BorderStyle = BorderStyle.FixedSingle;
            this.txtStepDefaultVoltL.Font = new Font("微软雅黑", 9f);
            this.txtStepDefaultVoltL.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtStepDefaultVoltL.Location = new Point(337, 87);
            this.txtStepDefaultVoltL.Max = 99999;
            this.txtStepDefaultVoltL.MaxLength = 40;
            this.txtStepDefaultVoltL.Min = -99999;
            this.txtStepDefaultVoltL.Name = "txtStepDefaultVoltL";
            this.txtStepDefaultVoltL.Size = new Size(64, 23);
            this.txtStepDefaultVoltL.TabIndex = 133;
            this.txtStepDefaultVoltL.TextAlign = HorizontalAlignment.Right;
            this.txtStepDefaultVoltL.TextEncode = (Encoding)componentResourceManager.GetObject("txtStepDefaultVoltL.TextEncode");
            this.txtStepDefaultVoltL.TextInputType = LimitTextBox.InputType.Float;
            this.txtStepDefaultVoltL.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepDefaultVoltL.AutoSize = true;
            this.lblStepDefaultVoltL.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepDefaultVoltL.Location = new Point(30, 90);
            this.lblStepDefaultVoltL.Name = "lblStepDefaultVoltL";
            this.lblStepDefaultVoltL.Size = new Size(149, 18);
            this.lblStepDefaultVoltL.TabIndex = 132;
            this.lblStepDefaultVoltL.Text = "电压下限保护默认值(V)：";
            this.lblStepDefaultVoltL.Click += new EventHandler(this.ConfigStep2_Click);
            this.txtStepDefaultVoltH.BackColor = Color.FromArgb(254, 240, 158);
            this.txtStepDefaultVoltH.BorderStyle = BorderStyle.FixedSingle;
            this.txtStepDefaultVoltH.Font = new Font("微软雅黑", 9f);
            this.txtStepDefaultVoltH.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtStepDefaultVoltH.Location = new Point(337, 59);
            this.txtStepDefaultVoltH.Max = 99999;
            this.txtStepDefaultVoltH.MaxLength = 40;
            this.txtStepDefaultVoltH.Min = -99999;
            this.txtStepDefaultVoltH.Name = "txtStepDefaultVoltH";
            this.txtStepDefaultVoltH.Size = new Size(64, 23);
            this.txtStepDefaultVoltH.TabIndex = 131;
            this.txtStepDefaultVoltH.TextAlign = HorizontalAlignment.Right;
            this.txtStepDefaultVoltH.TextEncode = (Encoding)componentResourceManager.GetObject("txtStepDefaultVoltH.TextEncode");
            this.txtStepDefaultVoltH.TextInputType = LimitTextBox.InputType.Float;
            this.txtStepDefaultVoltH.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepDefaultVoltH.AutoSize = true;
            this.lblStepDefaultVoltH.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepDefaultVoltH.Location = new Point(30, 62);
            this.lblStepDefaultVoltH.Name = "lblStepDefaultVoltH";
            this.lblStepDefaultVoltH.Size = new Size(149, 18);
            this.lblStepDefaultVoltH.TabIndex = 130;
            this.lblStepDefaultVoltH.Text = "电压上限保护默认值(V)：";
            this.lblStepDefaultVoltH.Click += new EventHandler(this.ConfigStep2_Click);
            this.txtStepMinRecord.BackColor = Color.FromArgb(254, 240, 158);
            this.txtStepMinRecord.BorderStyle = BorderStyle.FixedSingle;
            this.txtStepMinRecord.Font = new Font("微软雅黑", 9f);
            this.txtStepMinRecord.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtStepMinRecord.Location = new Point(337, 31);
            this.txtStepMinRecord.MaxLength = 40;
            this.txtStepMinRecord.Min = 0;
            this.txtStepMinRecord.Name = "txtStepMinRecord";
            this.txtStepMinRecord.Size = new Size(64, 23);
            this.txtStepMinRecord.TabIndex = 127;
            this.txtStepMinRecord.Text = "100";
            this.txtStepMinRecord.TextAlign = HorizontalAlignment.Right;
            this.txtStepMinRecord.TextEncode = (Encoding)componentResourceManager.GetObject("txtStepMinRecord.TextEncode");
            this.txtStepMinRecord.TextInputType = LimitTextBox.InputType.UnsignedInteger;
            this.txtStepMinRecord.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepMinRecord.AutoSize = true;
            this.lblStepMinRecord.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepMinRecord.Location = new Point(30, 34);
            this.lblStepMinRecord.Name = "lblStepMinRecord";
            this.lblStepMinRecord.Size = new Size(161, 18);
            this.lblStepMinRecord.TabIndex = 126;
            this.lblStepMinRecord.Text = "工步时间间隔最小值（ms）:";
            this.lblStepMinRecord.Click += new EventHandler(this.ConfigStep2_Click);
            this.panelStepRangeLimit.CanvasColor = SystemColors.Control;
            this.panelStepRangeLimit.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelStepRangeLimit.Controls.Add(this.checkBoxStepRangeLimitForbit);
            this.panelStepRangeLimit.Controls.Add(this.checkBoxStepRangeLimitTip);
            this.panelStepRangeLimit.Controls.Add(this.checkBoxStepRangeLimitNoTip);
            this.panelStepRangeLimit.DisabledBackColor = Color.Empty;
            this.panelStepRangeLimit.Location = new Point(45, 652);
            this.panelStepRangeLimit.Name = "panelStepRangeLimit";
            this.panelStepRangeLimit.Size = new Size(396, 67);
            this.panelStepRangeLimit.Style.Alignment = StringAlignment.Center;
            this.panelStepRangeLimit.Style.BackColor1.Color = SystemColors.Control;
            this.panelStepRangeLimit.Style.BackColor2.Color = SystemColors.Control;
            this.panelStepRangeLimit.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelStepRangeLimit.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelStepRangeLimit.Style.GradientAngle = 90;
            this.panelStepRangeLimit.TabIndex = 121;
            this.panelStepRangeLimit.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepRangeLimitForbit.AutoSize = true;
            this.checkBoxStepRangeLimitForbit.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepRangeLimitForbit.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepRangeLimitForbit.Location = new Point(19, 46);
            this.checkBoxStepRangeLimitForbit.Name = "checkBoxStepRangeLimitForbit";
            this.checkBoxStepRangeLimitForbit.Size = new Size(51, 18);
            this.checkBoxStepRangeLimitForbit.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepRangeLimitForbit.TabIndex = 10;
            this.checkBoxStepRangeLimitForbit.Text = "禁止";
            this.checkBoxStepRangeLimitForbit.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepRangeLimitTip.AutoSize = true;
            this.checkBoxStepRangeLimitTip.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepRangeLimitTip.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepRangeLimitTip.Location = new Point(19, 25);
            this.checkBoxStepRangeLimitTip.Name = "checkBoxStepRangeLimitTip";
            this.checkBoxStepRangeLimitTip.Size = new Size(51, 18);
            this.checkBoxStepRangeLimitTip.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepRangeLimitTip.TabIndex = 9;
            this.checkBoxStepRangeLimitTip.Text = "提示";
            this.checkBoxStepRangeLimitTip.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepRangeLimitNoTip.AutoSize = true;
            this.checkBoxStepRangeLimitNoTip.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepRangeLimitNoTip.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepRangeLimitNoTip.Location = new Point(19, 3);
            this.checkBoxStepRangeLimitNoTip.Name = "checkBoxStepRangeLimitNoTip";
            this.checkBoxStepRangeLimitNoTip.Size = new Size(64, 18);
            this.checkBoxStepRangeLimitNoTip.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepRangeLimitNoTip.TabIndex = 8;
            this.checkBoxStepRangeLimitNoTip.Text = "不处理";
            this.checkBoxStepRangeLimitNoTip.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepRangeLimit.AutoSize = true;
            this.lblStepRangeLimit.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepRangeLimit.Location = new Point(30, 634);
            this.lblStepRangeLimit.Name = "lblStepRangeLimit";
            this.lblStepRangeLimit.Size = new Size(167, 18);
            this.lblStepRangeLimit.TabIndex = 120;
            this.lblStepRangeLimit.Text = "工步参数小于量程千分之二：";
            this.lblStepRangeLimit.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepRangePercentUnit.AutoSize = true;
            this.lblStepRangePercentUnit.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepRangePercentUnit.Location = new Point(402, 171);
            this.lblStepRangePercentUnit.Name = "lblStepRangePercentUnit";
            this.lblStepRangePercentUnit.Size = new Size(13, 16);
            this.lblStepRangePercentUnit.TabIndex = 119;
            this.lblStepRangePercentUnit.Text = "%";
            this.lblStepRangePercentUnit.Click += new EventHandler(this.ConfigStep2_Click);
            this.txtStepRangePercent.BackColor = Color.FromArgb(254, 240, 158);
            this.txtStepRangePercent.BorderStyle = BorderStyle.FixedSingle;
            this.txtStepRangePercent.Font = new Font("微软雅黑", 9f);
            this.txtStepRangePercent.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtStepRangePercent.Location = new Point(336, 171);
            this.txtStepRangePercent.Max = 100.2;
            this.txtStepRangePercent.MaxLength = 40;
            this.txtStepRangePercent.Min = 0;
            this.txtStepRangePercent.Name = "txtStepRangePercent";
            this.txtStepRangePercent.Size = new Size(64, 23);
            this.txtStepRangePercent.TabIndex = 118;
            this.txtStepRangePercent.Text = "100";
            this.txtStepRangePercent.TextAlign = HorizontalAlignment.Right;
            this.txtStepRangePercent.TextEncode = (Encoding)componentResourceManager.GetObject("txtStepRangePercent.TextEncode");
            this.txtStepRangePercent.TextInputType = LimitTextBox.InputType.Float;
            this.txtStepRangePercent.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepRangePercent.AntiAlias = false;
            this.lblStepRangePercent.AutoSize = true;
            this.lblStepRangePercent.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepRangePercent.Location = new Point(30, 174);
            this.lblStepRangePercent.Name = "lblStepRangePercent";
            this.lblStepRangePercent.Size = new Size(192, 18);
            this.lblStepRangePercent.TabIndex = 117;
            this.lblStepRangePercent.Text = "保护条件可设置的最大值为量程的";
            this.lblStepRangePercent.WordWrap = true;
            this.lblStepRangePercent.Click += new EventHandler(this.ConfigStep2_Click);
            this.panelStepPCCCVChg.CanvasColor = SystemColors.Control;
            this.panelStepPCCCVChg.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelStepPCCCVChg.Controls.Add(this.checkBoxStepPCCCVChgNoCutoffCurr);
            this.panelStepPCCCVChg.Controls.Add(this.checkBoxStepPCCCVChgCutoffCurr);
            this.panelStepPCCCVChg.DisabledBackColor = Color.Empty;
            this.panelStepPCCCVChg.Location = new Point(45, 582);
            this.panelStepPCCCVChg.Name = "panelStepPCCCVChg";
            this.panelStepPCCCVChg.Size = new Size(396, 49);
            this.panelStepPCCCVChg.Style.Alignment = StringAlignment.Center;
            this.panelStepPCCCVChg.Style.BackColor1.Color = SystemColors.Control;
            this.panelStepPCCCVChg.Style.BackColor2.Color = SystemColors.Control;
            this.panelStepPCCCVChg.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelStepPCCCVChg.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelStepPCCCVChg.Style.GradientAngle = 90;
            this.panelStepPCCCVChg.TabIndex = 116;
            this.panelStepPCCCVChg.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepPCCCVChgNoCutoffCurr.AutoSize = true;
            this.checkBoxStepPCCCVChgNoCutoffCurr.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepPCCCVChgNoCutoffCurr.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepPCCCVChgNoCutoffCurr.Location = new Point(19, 25);
            this.checkBoxStepPCCCVChgNoCutoffCurr.Name = "checkBoxStepPCCCVChgNoCutoffCurr";
            this.checkBoxStepPCCCVChgNoCutoffCurr.Size = new Size(138, 18);
            this.checkBoxStepPCCCVChgNoCutoffCurr.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepPCCCVChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepPCCCVChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepPCCCVChgNoCutoffCurr.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepPCCCVChgCutoffCurr.AutoSize = true;
            this.checkBoxStepPCCCVChgCutoffCurr.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepPCCCVChgCutoffCurr.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepPCCCVChgCutoffCurr.Location = new Point(19, 3);
            this.checkBoxStepPCCCVChgCutoffCurr.Name = "checkBoxStepPCCCVChgCutoffCurr";
            this.checkBoxStepPCCCVChgCutoffCurr.Size = new Size(125, 18);
            this.checkBoxStepPCCCVChgCutoffCurr.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepPCCCVChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepPCCCVChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepPCCCVChgCutoffCurr.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepPCCCVChg.AutoSize = true;
            this.lblStepPCCCVChg.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepPCCCVChg.Location = new Point(30, 564);
            this.lblStepPCCCVChg.Name = "lblStepPCCCVChg";
            this.lblStepPCCCVChg.Size = new Size(155, 18);
            this.lblStepPCCCVChg.TabIndex = 115;
            this.lblStepPCCCVChg.Text = "电池组恒流恒压充电工步：";
            this.lblStepPCCCVChg.Click += new EventHandler(this.ConfigStep2_Click);
            this.panelStepCVDChg.CanvasColor = SystemColors.Control;
            this.panelStepCVDChg.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelStepCVDChg.Controls.Add(this.checkBoxStepCVDChgNoCutoffCurr);
            this.panelStepCVDChg.Controls.Add(this.checkBoxStepCVDChgCutoffCurr);
            this.panelStepCVDChg.DisabledBackColor = Color.Empty;
            this.panelStepCVDChg.Location = new Point(45, 512);
            this.panelStepCVDChg.Name = "panelStepCVDChg";
            this.panelStepCVDChg.Size = new Size(396, 49);
            this.panelStepCVDChg.Style.Alignment = StringAlignment.Center;
            this.panelStepCVDChg.Style.BackColor1.Color = SystemColors.Control;
            this.panelStepCVDChg.Style.BackColor2.Color = SystemColors.Control;
            this.panelStepCVDChg.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelStepCVDChg.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelStepCVDChg.Style.GradientAngle = 90;
            this.panelStepCVDChg.TabIndex = 114;
            this.panelStepCVDChg.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepCVDChgNoCutoffCurr.AutoSize = true;
            this.checkBoxStepCVDChgNoCutoffCurr.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepCVDChgNoCutoffCurr.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepCVDChgNoCutoffCurr.Location = new Point(19, 25);
            this.checkBoxStepCVDChgNoCutoffCurr.Name = "checkBoxStepCVDChgNoCutoffCurr";
            this.checkBoxStepCVDChgNoCutoffCurr.Size = new Size(138, 18);
            this.checkBoxStepCVDChgNoCutoffCurr.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepCVDChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepCVDChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepCVDChgNoCutoffCurr.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepCVDChgCutoffCurr.AutoSize = true;
            this.checkBoxStepCVDChgCutoffCurr.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepCVDChgCutoffCurr.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepCVDChgCutoffCurr.Location = new Point(19, 3);
            this.checkBoxStepCVDChgCutoffCurr.Name = "checkBoxStepCVDChgCutoffCurr";
            this.checkBoxStepCVDChgCutoffCurr.Size = new Size(125, 18);
            this.checkBoxStepCVDChgCutoffCurr.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepCVDChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepCVDChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepCVDChgCutoffCurr.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepCVDChg.AutoSize = true;
            this.lblStepCVDChg.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepCVDChg.Location = new Point(30, 494);
            this.lblStepCVDChg.Name = "lblStepCVDChg";
            this.lblStepCVDChg.Size = new Size(93, 18);
            this.lblStepCVDChg.TabIndex = 113;
            this.lblStepCVDChg.Text = "恒压放电工步：";
            this.lblStepCVDChg.Click += new EventHandler(this.ConfigStep2_Click);
            this.panelStepCVChg.CanvasColor = SystemColors.Control;
            this.panelStepCVChg.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelStepCVChg.Controls.Add(this.checkBoxStepCVChgNoCutoffCurr);
            this.panelStepCVChg.Controls.Add(this.checkBoxStepCVChgCutoffCurr);
            this.panelStepCVChg.DisabledBackColor = Color.Empty;
            this.panelStepCVChg.Location = new Point(45, 442);
            this.panelStepCVChg.Name = "panelStepCVChg";
            this.panelStepCVChg.Size = new Size(396, 49);
            this.panelStepCVChg.Style.Alignment = StringAlignment.Center;
            this.panelStepCVChg.Style.BackColor1.Color = SystemColors.Control;
            this.panelStepCVChg.Style.BackColor2.Color = SystemColors.Control;
            this.panelStepCVChg.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelStepCVChg.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelStepCVChg.Style.GradientAngle = 90;
            this.panelStepCVChg.TabIndex = 112;
            this.panelStepCVChg.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepCVChgNoCutoffCurr.AutoSize = true;
            this.checkBoxStepCVChgNoCutoffCurr.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepCVChgNoCutoffCurr.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepCVChgNoCutoffCurr.Location = new Point(19, 25);
            this.checkBoxStepCVChgNoCutoffCurr.Name = "checkBoxStepCVChgNoCutoffCurr";
            this.checkBoxStepCVChgNoCutoffCurr.Size = new Size(138, 18);
            this.checkBoxStepCVChgNoCutoffCurr.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepCVChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepCVChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepCVChgNoCutoffCurr.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepCVChgCutoffCurr.AutoSize = true;
            this.checkBoxStepCVChgCutoffCurr.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepCVChgCutoffCurr.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepCVChgCutoffCurr.Location = new Point(19, 3);
            this.checkBoxStepCVChgCutoffCurr.Name = "checkBoxStepCVChgCutoffCurr";
            this.checkBoxStepCVChgCutoffCurr.Size = new Size(125, 18);
            this.checkBoxStepCVChgCutoffCurr.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepCVChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepCVChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepCVChgCutoffCurr.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepCVChg.AutoSize = true;
            this.lblStepCVChg.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepCVChg.Location = new Point(30, 424);
            this.lblStepCVChg.Name = "lblStepCVChg";
            this.lblStepCVChg.Size = new Size(93, 18);
            this.lblStepCVChg.TabIndex = 111;
            this.lblStepCVChg.Text = "恒压充电工步：";
            this.lblStepCVChg.Click += new EventHandler(this.ConfigStep2_Click);
            this.panelStepCCCVChg.CanvasColor = SystemColors.Control;
            this.panelStepCCCVChg.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelStepCCCVChg.Controls.Add(this.checkBoxStepCCCVChgNoCutoffCurr);
            this.panelStepCCCVChg.Controls.Add(this.checkBoxStepCCCVChgCutoffCurr);
            this.panelStepCCCVChg.DisabledBackColor = Color.Empty;
            this.panelStepCCCVChg.Location = new Point(45, 302);
            this.panelStepCCCVChg.Name = "panelStepCCCVChg";
            this.panelStepCCCVChg.Size = new Size(396, 49);
            this.panelStepCCCVChg.Style.Alignment = StringAlignment.Center;
            this.panelStepCCCVChg.Style.BackColor1.Color = SystemColors.Control;
            this.panelStepCCCVChg.Style.BackColor2.Color = SystemColors.Control;
            this.panelStepCCCVChg.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelStepCCCVChg.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelStepCCCVChg.Style.GradientAngle = 90;
            this.panelStepCCCVChg.TabIndex = 110;
            this.panelStepCCCVChg.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepCCCVChgNoCutoffCurr.AutoSize = true;
            this.checkBoxStepCCCVChgNoCutoffCurr.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepCCCVChgNoCutoffCurr.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepCCCVChgNoCutoffCurr.Location = new Point(19, 25);
            this.checkBoxStepCCCVChgNoCutoffCurr.Name = "checkBoxStepCCCVChgNoCutoffCurr";
            this.checkBoxStepCCCVChgNoCutoffCurr.Size = new Size(138, 18);
            this.checkBoxStepCCCVChgNoCutoffCurr.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepCCCVChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepCCCVChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepCCCVChgNoCutoffCurr.Click += new EventHandler(this.ConfigStep2_Click);
            this.checkBoxStepCCCVChgCutoffCurr.AutoSize = true;
            this.checkBoxStepCCCVChgCutoffCurr.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStepCCCVChgCutoffCurr.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStepCCCVChgCutoffCurr.Location = new Point(19, 3);
            this.checkBoxStepCCCVChgCutoffCurr.Name = "checkBoxStepCCCVChgCutoffCurr";
            this.checkBoxStepCCCVChgCutoffCurr.Size = new Size(125, 18);
            this.checkBoxStepCCCVChgCutoffCurr.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepCCCVChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepCCCVChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepCCCVChgCutoffCurr.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepCCCVChg.AutoSize = true;
            this.lblStepCCCVChg.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepCCCVChg.Location = new Point(30, 284);
            this.lblStepCCCVChg.Name = "lblStepCCCVChg";
            this.lblStepCCCVChg.Size = new Size(118, 18);
            this.lblStepCCCVChg.TabIndex = 109;
            this.lblStepCCCVChg.Text = "恒流恒压充电工步：";
            this.lblStepCCCVChg.Click += new EventHandler(this.ConfigStep2_Click);
            this.txtStepDefaultRecord.BackColor = Color.FromArgb(254, 240, 158);
            this.txtStepDefaultRecord.BorderStyle = BorderStyle.FixedSingle;
            this.txtStepDefaultRecord.Font = new Font("微软雅黑", 9f);
            this.txtStepDefaultRecord.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtStepDefaultRecord.Location = new Point(337, 3);
            this.txtStepDefaultRecord.MaxLength = 40;
            this.txtStepDefaultRecord.Min = 0;
            this.txtStepDefaultRecord.Name = "txtStepDefaultRecord";
            this.txtStepDefaultRecord.Size = new Size(64, 23);
            this.txtStepDefaultRecord.TabIndex = 108;
            this.txtStepDefaultRecord.Text = "30000";
            this.txtStepDefaultRecord.TextAlign = HorizontalAlignment.Right;
            this.txtStepDefaultRecord.TextEncode = (Encoding)componentResourceManager.GetObject("txtStepDefaultRecord.TextEncode");
            this.txtStepDefaultRecord.TextInputType = LimitTextBox.InputType.UnsignedInteger;
            this.txtStepDefaultRecord.Click += new EventHandler(this.ConfigStep2_Click);
            this.lblStepDefaultRecord.AutoSize = true;
            this.lblStepDefaultRecord.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStepDefaultRecord.Location = new Point(30, 6);
            this.lblStepDefaultRecord.Name = "lblStepDefaultRecord";
            this.lblStepDefaultRecord.Size = new Size(161, 18);
            this.lblStepDefaultRecord.TabIndex = 107;
            this.lblStepDefaultRecord.Text = "工步时间间隔默认值（ms）:";
            this.lblStepDefaultRecord.Click += new EventHandler(this.ConfigStep2_Click);



            // txtCanDbcCount
            this.txtCanDbcCount.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtCanDbcCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCanDbcCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCanDbcCount.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtCanDbcCount.Location = new System.Drawing.Point(336, 227);
            this.txtCanDbcCount.Max = 8D;
            this.txtCanDbcCount.MaxLength = 40;
            this.txtCanDbcCount.Min = 0D;
            this.txtCanDbcCount.Name = "txtCanDbcCount";
            this.txtCanDbcCount.Size = new System.Drawing.Size(64, 23);
            this.txtCanDbcCount.TabIndex = 145;
            this.txtCanDbcCount.Text = "1";
            this.txtCanDbcCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCanDbcCount.TextEncode = ((System.Text.Encoding)(componentResourceManager.GetObject("txtCanDbcCount.TextEncode")));
            this.txtCanDbcCount.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedIntegerHexEx;
            // labCanDbcCount
            this.labCanDbcCount.AutoSize = true;
            this.labCanDbcCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCanDbcCount.Location = new System.Drawing.Point(30, 229);
            this.labCanDbcCount.Name = "labCanDbcCount";
            this.labCanDbcCount.Size = new System.Drawing.Size(87, 18);
            this.labCanDbcCount.TabIndex = 144;
            this.labCanDbcCount.Text = "CAN总线个数：";
            // txtRs485Count
            this.txtRs485Count.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtRs485Count.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRs485Count.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRs485Count.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtRs485Count.Location = new System.Drawing.Point(336, 255);
            this.txtRs485Count.Max = 8D;
            this.txtRs485Count.MaxLength = 40;
            this.txtRs485Count.Min = 0D;
            this.txtRs485Count.Name = "txtRs485Count";
            this.txtRs485Count.Size = new System.Drawing.Size(64, 23);
            this.txtRs485Count.TabIndex = 147;
            this.txtRs485Count.Text = "0";
            this.txtRs485Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRs485Count.TextEncode = ((System.Text.Encoding)(componentResourceManager.GetObject("txtRs485Count.TextEncode")));
            this.txtRs485Count.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedIntegerHexEx;
            // labRs485Count
            this.labRs485Count.AutoSize = true;
            this.labRs485Count.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labRs485Count.Location = new System.Drawing.Point(30, 256);
            this.labRs485Count.Name = "labRs485Count";
            this.labRs485Count.Size = new System.Drawing.Size(99, 18);
            this.labRs485Count.TabIndex = 146;
            this.labRs485Count.Text = "RS485总线个数：";
            // ConfigStep2
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 724);
            this.Controls.Add(this.txtRs485Count);
            this.Controls.Add(this.labRs485Count);
            this.Controls.Add(this.txtCanDbcCount);
            this.Controls.Add(this.labCanDbcCount);
            this.Controls.Add(this.panelStepCCCVDCChg);
            this.Controls.Add(this.lblStepCCCVDCChg);
            this.Controls.Add(this.lblStepCurrAbsDefaultUnit);
            this.Controls.Add(this.txtStepCurrAbsDefault);
            this.Controls.Add(this.lblStepCurrAbsDefault);
            this.Controls.Add(this.txtStepDefaultCurrL);
            this.Controls.Add(this.lblStepDefaultCurrL);
            this.Controls.Add(this.txtStepDefaultCurrH);
            this.Controls.Add(this.lblStepDefaultCurrH);
            this.Controls.Add(this.txtStepDefaultVoltL);
            this.Controls.Add(this.lblStepDefaultVoltL);
            this.Controls.Add(this.txtStepDefaultVoltH);
            this.Controls.Add(this.lblStepDefaultVoltH);
            this.Controls.Add(this.txtStepMinRecord);
            this.Controls.Add(this.lblStepMinRecord);
            this.Controls.Add(this.panelStepRangeLimit);
            this.Controls.Add(this.lblStepRangeLimit);
            this.Controls.Add(this.lblStepRangePercentUnit);
            this.Controls.Add(this.txtStepRangePercent);
            this.Controls.Add(this.lblStepRangePercent);
            this.Controls.Add(this.panelStepPCCCVChg);
            this.Controls.Add(this.lblStepPCCCVChg);
            this.Controls.Add(this.panelStepCVDChg);
            this.Controls.Add(this.lblStepCVDChg);
            this.Controls.Add(this.panelStepCVChg);
            this.Controls.Add(this.lblStepCVChg);
            this.Controls.Add(this.panelStepCCCVChg);
            this.Controls.Add(this.lblStepCCCVChg);
            this.Controls.Add(this.txtStepDefaultRecord);
            this.Controls.Add(this.lblStepDefaultRecord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigStep2";
            this.Text = "ConfigStep2";
            this.Load += new System.EventHandler(this.ConfigStep2_Load);
            this.Click += new System.EventHandler(this.ConfigStep2_Click);
            this.panelStepCCCVDCChg.ResumeLayout(false);
            this.panelStepCCCVDCChg.PerformLayout();
            this.panelStepRangeLimit.ResumeLayout(false);
            this.panelStepRangeLimit.PerformLayout();
            this.panelStepPCCCVChg.ResumeLayout(false);
            this.panelStepPCCCVChg.PerformLayout();
            this.panelStepCVDChg.ResumeLayout(false);
            this.panelStepCVDChg.PerformLayout();
            this.panelStepCVChg.ResumeLayout(false);
            this.panelStepCVChg.PerformLayout();
            this.panelStepCCCVChg.ResumeLayout(false);
            this.panelStepCCCVChg.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
