/*
 * Shows a fixed-size dialog for editing one entry of the shared config's DicPrt dictionary,
 * selected by the test type passed to the constructor. The constructor keeps the type and the
 * config, builds the controls, then SetConfig fills the text boxes from the matching entry or
 * clears them. On OK, SetPrt stops at the first blank field, then GetConfig parses the boxes into
 * a new SetDefaultValuePrt and stores it under the same key. The dialog closes with
 * DialogResult.OK only when both steps succeed. The charge time is stored as a millisecond string
 * and shown as minutes plus seconds.
 */
using static Common.Unit;
using System;
using System.Text;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public class SetPrtDefaultValue : AutoLineConfigForm
    {
        /// <summary>
        /// Key into _config.DicPrt; SetConfig reads the entry under this key and GetConfig replaces
        /// it.
        /// </summary>
        private int nTsstType = 0;

        /// <summary>
        /// The constructor overwrites this initial instance with the config passed in, so GetConfig
        /// writes into the caller's DicPrt.
        /// </summary>
        private AutoLine.AutoLineSysConfig _config = new AutoLine.AutoLineSysConfig();
        public SetPrtDefaultValue(int nType, AutoLine.AutoLineSysConfig config)
        {
            this.nTsstType = nType;
            // The config must be assigned and InitializeComponent must create the text boxes
            // before SetConfig runs, because SetConfig reads _config and writes to those boxes.
            _config = config;
            InitializeComponent();
            SetConfig();
            this.Icon = Common.ProgramImage.Icon;
        }

        /// <summary>
        /// 获取界面数据
        /// </summary>
        public override void GetConfig()
        {
            // A new object is built on each call, so any field this method does not set keeps its
            // default value instead of the previous entry's value.
            AutoLine.SetDefaultValuePrt SetDefaultValuePrt1 = new AutoLine.SetDefaultValuePrt();
            // The time is parsed only when at least one of the two boxes has text; SetPrt already
            // rejects the case where both are blank.
            if (!(string.IsNullOrWhiteSpace(txtCCChgMin.Text)
                && string.IsNullOrWhiteSpace(txtCCChgSec.Text)))
            {
                int Min = 0, Sec = 0;
                // TryParse leaves 0 on failure, so a box that does not parse counts as zero.
                int.TryParse(txtCCChgMin.Text, out Min);
                int.TryParse(txtCCChgSec.Text, out Sec);

                // Minutes and seconds become milliseconds, e.g. 2 min 30 s gives 30*1000 +
                // 2*60*1000 = 150000. At the box limits, 9999 min 59 s gives 599999000, which
                // still fits the int arithmetic.
                long Time = Sec * 1000 + Min * 60 * 1000;

                // A total of zero, such as "0" with an empty seconds box, throws; btnOK_Click
                // shows the message and keeps the dialog open. A negative total sets nothing.
                if (Time == 0)
                {
                    throw new Exception(Common.Resource.Resource.CCChg + "-" + string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.chgTime));
                }
                else if (Time > 0)
                {
                    SetDefaultValuePrt1.Strchg_time = Time.ToString();
                }
            }

            // Each box's text is converted to a base-unit string by unit kind: Current for the
            // rise field, Voltage for all the others.
            SetDefaultValuePrt1.PrtAtlVoltH = Common.SystemUnit.ToBaseValueStr(txtCCChgVoltH.Text, Common.Unit.UnitIndex.Voltage);
            SetDefaultValuePrt1.PrtAtlVoltL = Common.SystemUnit.ToBaseValueStr(txtCCChgVoltL.Text, Common.Unit.UnitIndex.Voltage);
            SetDefaultValuePrt1.PrtVoltDrop = Common.SystemUnit.ToBaseValueStr(txtCCChgVoltDrop.Text, Common.Unit.UnitIndex.Voltage);
            SetDefaultValuePrt1.PrtCurrRise = Common.SystemUnit.ToBaseValueStr(txtCCVhgCurrRise.Text, Common.Unit.UnitIndex.Current);

            SetDefaultValuePrt1.PrtAtlVoltHRange = Common.SystemUnit.ToBaseValueStr(txtWholeVoltH.Text, Common.Unit.UnitIndex.Voltage);
            SetDefaultValuePrt1.PrtAtlVoltLRange = Common.SystemUnit.ToBaseValueStr(txtWholeVoltL.Text, Common.Unit.UnitIndex.Voltage);
            SetDefaultValuePrt1.PrtAtlVoltHSafety = Common.SystemUnit.ToBaseValueStr(txtVoltH.Text, Common.Unit.UnitIndex.Voltage);

            // The indexer adds or replaces the entry for this type; it is reached only if no
            // exception was thrown above, so a failed call leaves DicPrt unchanged.
            _config.DicPrt[nTsstType] = SetDefaultValuePrt1;
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        public override void SetConfig()
        {
            // When there is no entry for this type, every box is cleared instead.
            if (_config.DicPrt.ContainsKey(nTsstType))
            {
                string strTotalTime = _config.DicPrt[nTsstType].Strchg_time;
                if (!string.IsNullOrWhiteSpace(strTotalTime))
                {
                    long nTotalTime = 0;
                    // This reverses the millisecond encoding, e.g. 150000: Sec = 0 ms remainder,
                    // which is dropped; then 150 s gives vsec = 30; then 2 min gives vmin = 2.
                    long.TryParse(strTotalTime, out nTotalTime);
                    long Sec = nTotalTime % 1000;
                    nTotalTime = (nTotalTime - Sec) / 1000;
                    int vsec = (int)(nTotalTime % 60);
                    nTotalTime = (nTotalTime - vsec) / 60;
                    int vmin = (int)(nTotalTime);
                    // A zero part is not written, so 120000 shows "2" in the minutes box and
                    // leaves the seconds box as it was, which is empty on a new form.
                    if (vmin != 0)
                    {
                        this.txtCCChgMin.Text = vmin.ToString();
                    }
                    if (vsec != 0)
                    {
                        this.txtCCChgSec.Text = vsec.ToString();
                    }
                }
                else
                {
                    this.txtCCChgMin.Text = "";
                    this.txtCCChgSec.Text = "";
                }
                // Each stored base value is converted back to display text with the same unit kind
                // GetConfig used; every field passes the same 2000f and true arguments.
                this.txtCCChgVoltH.Text = Common.SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtAtlVoltH, UnitIndex.Voltage, 2000f, true);
                this.txtCCChgVoltL.Text = Common.SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtAtlVoltL, UnitIndex.Voltage, 2000f, true);
                this.txtCCChgVoltDrop.Text = Common.SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtVoltDrop, UnitIndex.Voltage, 2000f, true);
                this.txtCCVhgCurrRise.Text = Common.SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtCurrRise, UnitIndex.Current, 2000f, true);
                this.txtWholeVoltH.Text = Common.SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtAtlVoltHRange, UnitIndex.Voltage, 2000f, true);
                this.txtWholeVoltL.Text = Common.SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtAtlVoltLRange, UnitIndex.Voltage, 2000f, true);
                this.txtVoltH.Text = Common.SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtAtlVoltHSafety, UnitIndex.Voltage, 2000f, true);
            }
            else
            {
                this.txtCCChgMin.Text = "";
                this.txtCCChgSec.Text = "";
                this.txtCCChgVoltH.Text = "";
                this.txtCCChgVoltL.Text = "";
                this.txtCCChgVoltDrop.Text = "";
                this.txtCCVhgCurrRise.Text = "";
                this.txtWholeVoltH.Text = "";
                this.txtWholeVoltL.Text = "";
                this.txtVoltH.Text = "";
            }
        }
        /// <summary>
        /// Validation comes first, then conversion; the dialog reports OK and closes only if
        /// neither step fails.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SetPrt())
            {
                try
                {
                    // GetConfig throws when the entered time totals zero; the message is shown and
                    // the handler returns, so DialogResult stays unset.
                    GetConfig();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// 判断数据准确性
        /// </summary>
        private bool SetPrt()
        {
            // Fields are checked in on-screen order and the first blank one stops the check with a
            // message box. Only blankness is tested here; limits on digits and ranges come from
            // the LimitTextBox settings in InitializeComponent. The time passes if either the
            // minutes or the seconds box has text.
            if (string.IsNullOrWhiteSpace(txtCCChgMin.Text) && string.IsNullOrWhiteSpace(txtCCChgSec.Text))
            {
                System.Windows.Forms.MessageBox.Show("恒流充电时间为空", Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtCCChgVoltH.Text))
            {
                System.Windows.Forms.MessageBox.Show("恒流电压上限为空", Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtCCChgVoltL.Text))
            {
                System.Windows.Forms.MessageBox.Show("恒流电压下限为空", Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtCCChgVoltDrop.Text))
            {
                System.Windows.Forms.MessageBox.Show("恒流充电电压突降绝对值为空", Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtCCVhgCurrRise.Text))
            {
                System.Windows.Forms.MessageBox.Show("恒压充电电流突升绝对值为空", Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtWholeVoltH.Text))
            {
                System.Windows.Forms.MessageBox.Show("全局保护电压上限偏差值为空", Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtWholeVoltL.Text))
            {
                System.Windows.Forms.MessageBox.Show("全局保护电压下限偏差值为空", Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtVoltH.Text))
            {
                System.Windows.Forms.MessageBox.Show("安全保护电压上限为空", Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, then lets the base form release its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetPrtDefaultValue));
            this.groupBoxExBorder4 = new CommonCtrl.GroupBoxExBorder();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.txtVoltH = new CommonCtrl.LimitTextBox();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.txtWholeVoltL = new CommonCtrl.LimitTextBox();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.txtWholeVoltH = new CommonCtrl.LimitTextBox();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.txtCCVhgCurrRise = new CommonCtrl.LimitTextBox();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgVoltDrop = new CommonCtrl.LimitTextBox();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgVoltL = new CommonCtrl.LimitTextBox();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgVoltH = new CommonCtrl.LimitTextBox();
            this.txtCCChgSec = new CommonCtrl.LimitTextBox();
            this.txtCCChgMin = new CommonCtrl.LimitTextBox();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBoxExBorder4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxExBorder4
            // 
            this.groupBoxExBorder4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorder4.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorder4.Controls.Add(this.labelX9);
            this.groupBoxExBorder4.Controls.Add(this.labelX10);
            this.groupBoxExBorder4.Controls.Add(this.txtVoltH);
            this.groupBoxExBorder4.Controls.Add(this.labelX11);
            this.groupBoxExBorder4.Controls.Add(this.labelX12);
            this.groupBoxExBorder4.Controls.Add(this.txtWholeVoltL);
            this.groupBoxExBorder4.Controls.Add(this.labelX13);
            this.groupBoxExBorder4.Controls.Add(this.labelX14);
            this.groupBoxExBorder4.Controls.Add(this.labelX15);
            this.groupBoxExBorder4.Controls.Add(this.txtWholeVoltH);
            this.groupBoxExBorder4.Controls.Add(this.labelX16);
            this.groupBoxExBorder4.Controls.Add(this.labelX17);
            this.groupBoxExBorder4.Controls.Add(this.labelX18);
            this.groupBoxExBorder4.Controls.Add(this.txtCCVhgCurrRise);
            this.groupBoxExBorder4.Controls.Add(this.labelX19);
            this.groupBoxExBorder4.Controls.Add(this.txtCCChgVoltDrop);
            this.groupBoxExBorder4.Controls.Add(this.labelX20);
            this.groupBoxExBorder4.Controls.Add(this.labelX21);
            this.groupBoxExBorder4.Controls.Add(this.labelX22);
            this.groupBoxExBorder4.Controls.Add(this.txtCCChgVoltL);
            this.groupBoxExBorder4.Controls.Add(this.labelX23);
            this.groupBoxExBorder4.Controls.Add(this.txtCCChgVoltH);
            this.groupBoxExBorder4.Controls.Add(this.txtCCChgSec);
            this.groupBoxExBorder4.Controls.Add(this.txtCCChgMin);
            this.groupBoxExBorder4.Controls.Add(this.labelX24);
            this.groupBoxExBorder4.Controls.Add(this.labelX25);
            this.groupBoxExBorder4.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorder4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorder4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxExBorder4.Location = new System.Drawing.Point(12, 12);
            this.groupBoxExBorder4.Name = "groupBoxExBorder4";
            this.groupBoxExBorder4.Size = new System.Drawing.Size(370, 240);
            this.groupBoxExBorder4.TabIndex = 75;
            this.groupBoxExBorder4.TabStop = false;
            this.groupBoxExBorder4.Text = "缺省值设置";
            // 
            // labelX9
            // 
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(6, 210);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(163, 18);
            this.labelX9.TabIndex = 36;
            this.labelX9.Text = "安全保护电压上限 >= ";
            this.labelX9.WordWrap = true;
            // 
            // labelX10
            // 
            this.labelX10.AutoSize = true;
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(263, 214);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(26, 20);
            this.labelX10.TabIndex = 35;
            this.labelX10.Text = "mV";
            // 
            // txtVoltH
            // 
            this.txtVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVoltH.Location = new System.Drawing.Point(183, 210);
            this.txtVoltH.MaxLength = 7;
            this.txtVoltH.Name = "txtVoltH";
            this.txtVoltH.Size = new System.Drawing.Size(70, 23);
            this.txtVoltH.TabIndex = 34;
            this.txtVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVoltH.TextEncode")));
            this.txtVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // labelX11
            // 
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(7, 183);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(163, 18);
            this.labelX11.TabIndex = 33;
            this.labelX11.Text = "全局保护电压下限偏差值 >= ";
            this.labelX11.WordWrap = true;
            // 
            // labelX12
            // 
            this.labelX12.AutoSize = true;
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(263, 187);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(26, 20);
            this.labelX12.TabIndex = 32;
            this.labelX12.Text = "mV";
            // 
            // txtWholeVoltL
            // 
            this.txtWholeVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeVoltL.Location = new System.Drawing.Point(183, 183);
            this.txtWholeVoltL.MaxLength = 7;
            this.txtWholeVoltL.Name = "txtWholeVoltL";
            this.txtWholeVoltL.Size = new System.Drawing.Size(70, 23);
            this.txtWholeVoltL.TabIndex = 31;
            this.txtWholeVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeVoltL.TextEncode")));
            this.txtWholeVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // labelX13
            // 
            // 
            // 
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(7, 155);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(163, 18);
            this.labelX13.TabIndex = 26;
            this.labelX13.Text = "全局保护电压上限偏差值 >= ";
            this.labelX13.WordWrap = true;
            // 
            // labelX14
            // 
            this.labelX14.AutoSize = true;
            // 
            // 
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Location = new System.Drawing.Point(263, 159);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(26, 20);
            this.labelX14.TabIndex = 25;
            this.labelX14.Text = "mV";
            // 
            // labelX15
            // 
            // 
            // 
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Location = new System.Drawing.Point(6, 132);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(163, 18);
            this.labelX15.TabIndex = 26;
            this.labelX15.Text = "恒压充电电流突升绝对值 >= ";
            this.labelX15.WordWrap = true;
            // 
            // txtWholeVoltH
            // 
            this.txtWholeVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeVoltH.Location = new System.Drawing.Point(183, 155);
            this.txtWholeVoltH.MaxLength = 7;
            this.txtWholeVoltH.Name = "txtWholeVoltH";
            this.txtWholeVoltH.Size = new System.Drawing.Size(70, 23);
            this.txtWholeVoltH.TabIndex = 24;
            this.txtWholeVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeVoltH.TextEncode")));
            this.txtWholeVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // labelX16
            // 
            // 
            // 
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Location = new System.Drawing.Point(6, 101);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(176, 18);
            this.labelX16.TabIndex = 26;
            this.labelX16.Text = "恒流充电电压突降绝对值 >= ";
            this.labelX16.WordWrap = true;
            // 
            // labelX17
            // 
            this.labelX17.AutoSize = true;
            // 
            // 
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Location = new System.Drawing.Point(263, 131);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(27, 20);
            this.labelX17.TabIndex = 25;
            this.labelX17.Text = "mA";
            // 
            // labelX18
            // 
            this.labelX18.AutoSize = true;
            // 
            // 
            // 
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.Location = new System.Drawing.Point(263, 104);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(26, 20);
            this.labelX18.TabIndex = 25;
            this.labelX18.Text = "mV";
            // 
            // txtCCVhgCurrRise
            // 
            this.txtCCVhgCurrRise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCVhgCurrRise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCVhgCurrRise.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCVhgCurrRise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCVhgCurrRise.Location = new System.Drawing.Point(183, 127);
            this.txtCCVhgCurrRise.MaxLength = 7;
            this.txtCCVhgCurrRise.Name = "txtCCVhgCurrRise";
            this.txtCCVhgCurrRise.Size = new System.Drawing.Size(70, 23);
            this.txtCCVhgCurrRise.TabIndex = 24;
            this.txtCCVhgCurrRise.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCVhgCurrRise.TextEncode")));
            this.txtCCVhgCurrRise.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // labelX19
            // 
            // 
            // 
            // 
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Location = new System.Drawing.Point(7, 74);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(146, 21);
            this.labelX19.TabIndex = 30;
            this.labelX19.Text = "恒流充电电压下限 <=";
            this.labelX19.WordWrap = true;
            // 
            // txtCCChgVoltDrop
            // 
            this.txtCCChgVoltDrop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgVoltDrop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgVoltDrop.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgVoltDrop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgVoltDrop.Location = new System.Drawing.Point(183, 100);
            this.txtCCChgVoltDrop.MaxLength = 7;
            this.txtCCChgVoltDrop.Name = "txtCCChgVoltDrop";
            this.txtCCChgVoltDrop.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltDrop.TabIndex = 24;
            this.txtCCChgVoltDrop.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltDrop.TextEncode")));
            this.txtCCChgVoltDrop.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // labelX20
            // 
            // 
            // 
            // 
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Location = new System.Drawing.Point(7, 47);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(146, 22);
            this.labelX20.TabIndex = 29;
            this.labelX20.Text = "恒流充电电压上限 >= ";
            this.labelX20.WordWrap = true;
            // 
            // labelX21
            // 
            // 
            // 
            // 
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX21.Location = new System.Drawing.Point(7, 21);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(146, 20);
            this.labelX21.TabIndex = 28;
            this.labelX21.Text = "恒流充电充电时间";
            this.labelX21.WordWrap = true;
            // 
            // labelX22
            // 
            this.labelX22.AutoSize = true;
            // 
            // 
            // 
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.Location = new System.Drawing.Point(263, 77);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(26, 20);
            this.labelX22.TabIndex = 27;
            this.labelX22.Text = "mV";
            // 
            // txtCCChgVoltL
            // 
            this.txtCCChgVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgVoltL.Location = new System.Drawing.Point(183, 74);
            this.txtCCChgVoltL.MaxLength = 7;
            this.txtCCChgVoltL.Name = "txtCCChgVoltL";
            this.txtCCChgVoltL.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltL.TabIndex = 23;
            this.txtCCChgVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltL.TextEncode")));
            this.txtCCChgVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // labelX23
            // 
            this.labelX23.AutoSize = true;
            // 
            // 
            // 
            this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX23.Location = new System.Drawing.Point(263, 50);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(26, 20);
            this.labelX23.TabIndex = 26;
            this.labelX23.Text = "mV";
            // 
            // txtCCChgVoltH
            // 
            this.txtCCChgVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgVoltH.Location = new System.Drawing.Point(183, 47);
            this.txtCCChgVoltH.MaxLength = 7;
            this.txtCCChgVoltH.Name = "txtCCChgVoltH";
            this.txtCCChgVoltH.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltH.TabIndex = 22;
            this.txtCCChgVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltH.TextEncode")));
            this.txtCCChgVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // txtCCChgSec
            // 
            this.txtCCChgSec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgSec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgSec.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgSec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgSec.Location = new System.Drawing.Point(246, 21);
            this.txtCCChgSec.Max = 59D;
            this.txtCCChgSec.MaxLength = 2;
            this.txtCCChgSec.Min = 0D;
            this.txtCCChgSec.Name = "txtCCChgSec";
            this.txtCCChgSec.Size = new System.Drawing.Size(35, 23);
            this.txtCCChgSec.TabIndex = 21;
            this.txtCCChgSec.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgSec.TextEncode")));
            this.txtCCChgSec.TextInputType = CommonCtrl.LimitTextBox.InputType.LimitNumber;
            // 
            // txtCCChgMin
            // 
            this.txtCCChgMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgMin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgMin.Location = new System.Drawing.Point(183, 21);
            this.txtCCChgMin.Max = 9999D;
            this.txtCCChgMin.MaxLength = 4;
            this.txtCCChgMin.Min = 0D;
            this.txtCCChgMin.Name = "txtCCChgMin";
            this.txtCCChgMin.Size = new System.Drawing.Size(35, 23);
            this.txtCCChgMin.TabIndex = 20;
            this.txtCCChgMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgMin.TextEncode")));
            this.txtCCChgMin.TextInputType = CommonCtrl.LimitTextBox.InputType.LimitNumber;
            // 
            // labelX24
            // 
            this.labelX24.AutoSize = true;
            // 
            // 
            // 
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX24.Location = new System.Drawing.Point(283, 25);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(12, 20);
            this.labelX24.TabIndex = 25;
            this.labelX24.Text = "s";
            // 
            // labelX25
            // 
            this.labelX25.AutoSize = true;
            // 
            // 
            // 
            this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX25.Location = new System.Drawing.Point(221, 25);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(29, 20);
            this.labelX25.TabIndex = 24;
            this.labelX25.Text = "min";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(301, 275);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 76;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // SetPrtDefaultValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 310);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxExBorder4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetPrtDefaultValue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高级保护参数缺省值设置";
            this.groupBoxExBorder4.ResumeLayout(false);
            this.groupBoxExBorder4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private CommonCtrl.GroupBoxExBorder groupBoxExBorder4;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX10;
        private CommonCtrl.LimitTextBox txtVoltH;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX12;
        private CommonCtrl.LimitTextBox txtWholeVoltL;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX15;
        private CommonCtrl.LimitTextBox txtWholeVoltH;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private CommonCtrl.LimitTextBox txtCCVhgCurrRise;
        private DevComponents.DotNetBar.LabelX labelX19;
        private CommonCtrl.LimitTextBox txtCCChgVoltDrop;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX22;
        /// <summary>
        /// This box and txtCCChgVoltH use the Integer input type, while the other value boxes use
        /// Number.
        /// </summary>
        private CommonCtrl.LimitTextBox txtCCChgVoltL;
        private DevComponents.DotNetBar.LabelX labelX23;
        private CommonCtrl.LimitTextBox txtCCChgVoltH;
        /// <summary>
        /// Limited to 0–59 with two characters, so SetConfig's seconds part always fits; the
        /// minutes box below allows 0–9999 with four characters.
        /// </summary>
        private CommonCtrl.LimitTextBox txtCCChgSec;
        private CommonCtrl.LimitTextBox txtCCChgMin;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.LabelX labelX25;
        private System.Windows.Forms.Button btnOK;
    }
}
