/*
 * Edits the high temperature limit, low temperature limit and time of a SecondGroupFT1 in a modal
 * dialog. The caller sets Value and EnableEdit before showing the form, because the Load handler
 * reads both once to fill and lock the text boxes. On OK the fields are checked for blanks,
 * converted through SystemUnit.ToBaseValue into a new SecondGroupFT1, and rejected if low is not
 * below high. Only then is DialogResult set to OK, so the caller should read Value only after an
 * OK result.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Unit = Common.Unit.UnitIndex;

namespace Steps.TelletiaProtect.N2Group
{
    public partial class N2GroupFT1 : Form
    {
        /// <summary>
        /// When false, the text boxes become read-only at Load and OK closes without building a new
        /// value.
        /// </summary>
        private bool _enableEdit = true;
        private SecondGroupFT1 _value;

        public N2GroupFT1()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            // Runs after InitializeComponent because the labels and buttons it retitles are
            // created there, and it replaces the designer's fixed text with resource strings.
            RefreshLanguage();
        }

        /// <summary>
        /// Must be set before the form is shown; changing it after Load has no effect on the
        /// read-only state.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// 界面字段值
        /// </summary>
        public SecondGroupFT1 Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            lblTempH.Text = Resource.tempH;
            lblTempL.Text = Resource.tempL;
            lblTime.Text = Resource.time;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        /// <summary>
        /// 窗口初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void N2GroupP1_Load(object sender, EventArgs e)
        {
            // With a null Value the three boxes keep their empty designer text.
            if (Value != null)
            {
                txtTempH.Text = SystemUnit.ToDisplayValueStr(Value.TempH, Unit.TempRate, 1000f, true);
                txtTempL.Text = SystemUnit.ToDisplayValueStr(Value.TempL, Unit.TempRate, 1000f, true);
                txtTime.Text = SystemUnit.ToDisplayValueStr(Value.Time, Unit.SecondsUnit, 1000f, true);
            }
            if (!_enableEdit)
            {
                txtTempH.ReadOnly = true;
                txtTempL.ReadOnly = true;
                txtTime.ReadOnly = true;
            }
        }

        /// <summary>
        /// 确定按键的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (_enableEdit)
                {
                    // Fields are checked in the order high, low, time, and only the first empty
                    // one is reported before returning with the dialog still open.
                    if (string.IsNullOrWhiteSpace(txtTempH.Text))
                    {
                        MessageBox.Show(string.Format(Resource1.empty, Resource.tempH));
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(txtTempL.Text))
                    {
                        MessageBox.Show(string.Format(Resource1.empty, Resource.tempL));
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(txtTime.Text))
                    {
                        MessageBox.Show(string.Format(Resource1.empty, Resource.time));
                        return;
                    }

                    // On success Value refers to a new object, not to any instance the caller
                    // passed in.
                    Value = new SecondGroupFT1();
                    Value.TempH = SystemUnit.ToBaseValue(txtTempH.Text, Unit.TempRate).ToInt32();
                    Value.TempL = SystemUnit.ToBaseValue(txtTempL.Text, Unit.TempRate).ToInt32();
                    Value.Time = SystemUnit.ToBaseValue(txtTime.Text, Unit.SecondsUnit).ToUInt32();

                    // Equal limits are rejected too; for example, high 50 and low 50 fail. Value
                    // has already been replaced at this point, so a rejected entry stays in Value
                    // while the dialog remains open.
                    if (Value.TempL >= Value.TempH)
                    {
                        MessageBox.Show(Resource.upperMustLargeThanLower);
                        return;
                    }

                    DialogResult = DialogResult.OK;
                }
                // With editing disabled this closes without setting DialogResult, so the caller
                // does not see OK.
                Close();
            }
            catch (Exception ex)
            {
                // A failed conversion lands here: the message is shown, the form stays open, and
                // Value may hold a partly filled object.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 取消按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
