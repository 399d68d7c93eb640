/*
 * A dialog that collects a cycle number, a step number and, when scheduling a pause, a timeout in
 * seconds. The caller sets IsCancel, ListValue and DevTypee before showing it. On load, the two
 * combo boxes get either a single "current" entry that the user can overwrite, or, in release mode
 * with a non-empty list, every stored cycle/step pair in locked lists. In that locked case the two
 * SelectedIndexChanged handlers keep both lists on the same index. OK checks the texts and closes
 * with DialogResult.OK, after which the caller reads ReserveValue and TimeOut.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BTS.RigthMenuView
{
    public partial class ReservePauseSpecity : Form
    {
        /// <summary>
        /// Pairs offered in release mode; each entry adds one item to each combo box at the same
        /// index, which is what lets the index-mirroring handlers treat both lists as pairs.
        /// </summary>
        List<Common.ReservePause.ReservePauseStepOrCycle> _listValue = new List<Common.ReservePause.ReservePauseStepOrCycle>();
        /// <summary>
        /// True selects release mode: the stored pairs are listed and the timeout row is hidden on
        /// load.
        /// </summary>
        private bool _isCancel = false;
        public List<Common.ReservePause.ReservePauseStepOrCycle> ListValue
        {
            get { return _listValue; }
            set { _listValue = value; }
        }
        /// <summary>
        ///  预约暂停和解除暂停 true 解除暂停
        /// </summary>
        public bool IsCancel
        {
            get { return _isCancel; }
            set { _isCancel = value; }
        }
        /// <summary>
        ///  预约暂停和解除暂停的超时时间 （S）
        /// </summary>
        public String TimeOut
        {
            get
            {
                // Converts the typed seconds to the base unit string; the designer limits the box
                // to positive decimals of at most 7 characters.
                return Common.SystemUnit.ToBaseValueStr(this.txtTimeOut.Text, Common.Unit.UnitIndex.S);
            }
        }
        /// <summary>
        /// 预约暂停和解除暂停的循环号和工步号
        /// </summary>
        public Common.ReservePause.ReservePauseStepOrCycle ReserveValue
        {
            // Built fresh from the combo texts on each read, so typed numbers, an empty text or
            // the localized "current" string pass through unchanged.
            get { return new Common.ReservePause.ReservePauseStepOrCycle() { CycleIDStr = this.comboBoxCycleID.Text, StepIDStr = this.comboBoxStepID.Text }; }
        }
        /// <summary>
        /// 设备类型
        /// </summary>
        private Common.DevType.type _devType;
        /// <summary>
        /// Compared against CTE in btnOK_Click; device types ordered below CTE get upper bounds on
        /// cycle and step numbers.
        /// </summary>
        public Common.DevType.type DevTypee
        {
            get { return _devType; }
            set { _devType = value; }
        }
        public ReservePauseSpecity()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
        }
        private void ReservePauseSpecity_Load(object sender, EventArgs e)
        {
            // Localizes the labels before the lists are filled, so the localized "current" string
            // matches the one the OK checks compare against.
            RefreshLanguage();
            // Schedule mode, or release mode with nothing stored, gets a single "current" item;
            // the combo boxes keep the designer's default style, so the user can type a number
            // instead.
            if (!_isCancel || _listValue.Count == 0)
            {
                this.comboBoxCycleID.Items.Add(Common.Resource.Resource.current);
                this.comboBoxCycleID.SelectedIndex = 0;
                this.comboBoxStepID.Items.Add(Common.Resource.Resource.current);
                this.comboBoxStepID.SelectedIndex = 0;
            }
            else
            {
                if (_listValue.Count > 0)
                {
                    foreach (Common.ReservePause.ReservePauseStepOrCycle value in _listValue)
                    {
                        this.comboBoxCycleID.Items.Add(value.CycleIDStr);
                        this.comboBoxStepID.Items.Add(value.StepIDStr);
                    }
                    // Both lists have the same count, so the mirroring handler fired here stays in
                    // range.
                    this.comboBoxCycleID.SelectedIndex = 0;
                    this.comboBoxStepID.SelectedIndex = 0;
                    // DropDownList blocks typing, so only stored pairs can be chosen in release
                    // mode.
                    this.comboBoxCycleID.DropDownStyle = ComboBoxStyle.DropDownList;
                    this.comboBoxStepID.DropDownStyle = ComboBoxStyle.DropDownList;
                }
            }
            // Load runs after any SetVisibleTimeOut call made before showing, so release mode
            // hides the timeout row whatever was set earlier.
            if (_isCancel)
            {
                this.lblTimeOut.Visible = false;
                this.lblTimeOutUnit.Visible = false;
                this.txtTimeOut.Visible = false;
            }
        }
        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.ReservePause;
            this.lblCycleID.Text = Common.Resource.Resource.cycleID;
            this.lblStepID.Text = Common.Resource.Resource.stepID;
            this.lblTimeOut.Text = Common.Resource.Resource.timeoutTime;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
        }
        /// <summary>
        ///   预约模式下 不需要超时时间 不能配置   隐藏超时时间
        /// </summary>
        public void SetVisibleTimeOut(bool bVisible)
        {
            // All three controls toggle together so the label, box and unit never disagree.
            this.lblTimeOut.Visible = bVisible;
            this.txtTimeOut.Visible = bVisible;
            this.lblTimeOutUnit.Visible = bVisible;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Rejects only when both fields are blank; a single blank field is accepted and
                // reaches ReserveValue as an empty string.
                if (string.IsNullOrWhiteSpace(comboBoxStepID.Text) && string.IsNullOrWhiteSpace(comboBoxCycleID.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.cycleIDStepIDEmpty);
                    return;
                }

                // The "current" entry skips numeric checks and is passed on as text.
                if (!string.IsNullOrWhiteSpace(comboBoxCycleID.Text) && comboBoxCycleID.Text != Common.Resource.Resource.current)
                {
                    if (!Common.ValueValidate.IsUInt(comboBoxCycleID.Text))
                    {
                        MessageBox.Show(string.Format(Resource1.inputFormatErr, Common.Resource.Resource.cycleID));
                        return;
                    }
                    uint cycleID = uint.Parse(comboBoxCycleID.Text);
                    // For device types below CTE the cycle limit is 65535 and the step limit is
                    // 254. For example, cycle "70000" is rejected there but accepted for CTE and
                    // later types.
                    if (_devType < Common.DevType.type.CTE)
                    {
                        if (cycleID > 65535)
                        {
                            MessageBox.Show(string.Format(Resource1.tooLarge, Common.Resource.Resource.cycleID));
                            return;
                        }
                    }
                }

                if (!string.IsNullOrWhiteSpace(comboBoxStepID.Text) && comboBoxStepID.Text != Common.Resource.Resource.current)
                {
                    if (!Common.ValueValidate.IsUInt(comboBoxStepID.Text))
                    {
                        MessageBox.Show(string.Format(Resource1.inputFormatErr, Common.Resource.Resource.stepID));
                        return;
                    }
                    uint stepID = uint.Parse(comboBoxStepID.Text);
                    if (_devType < Common.DevType.type.CTE)
                    {
                        if (stepID > 254)
                        {
                            MessageBox.Show(string.Format(Resource1.tooLarge, Common.Resource.Resource.stepID));
                            return;
                        }
                    }
                }
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception error)
            {
                // Exceptions are only logged, and the dialog stays open without a result.
                Common.LogFile.LogErr(string.Format("ReservePauseSpecity btnOK_Click {0}", error.ToString()));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult.OK, so callers checking for OK treat this as a
            // cancel.
            this.Close();
        }

        private void comboBoxCycleID_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the locked release-mode lists are mirrored; in schedule mode each field can
                // be edited on its own.
                if (_isCancel && _listValue.Count > 0)//解除暂停
                {
                    comboBoxStepID.SelectedIndex = comboBoxCycleID.SelectedIndex;
                }
            }
            catch (Exception error)
            {
                Common.LogFile.LogErr(string.Format("comboBoxCycleID_SelectedIndexChanged {0}", error.ToString()));
            }
        }

        private void comboBoxStepID_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_isCancel && _listValue.Count > 0)//解除暂停
                {
                    comboBoxCycleID.SelectedIndex = comboBoxStepID.SelectedIndex;
                }
            }
            catch (Exception error)
            {
                Common.LogFile.LogErr(string.Format("comboBoxCycleID_SelectedIndexChanged {0}", error.ToString()));
            }
        }
    }
}
