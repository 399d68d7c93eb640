/*
 * Edits a temperature and a time held in a SecondGroupFT4 in a modal dialog. The caller sets Value
 * and EnableEdit before showing the form, and the Load handler uses them once to fill the boxes
 * and lock them if needed. On OK both fields must be non-blank, then they are converted through
 * SystemUnit.ToBaseValue into a new SecondGroupFT4 and DialogResult becomes OK. Unlike the
 * two-limit dialog, this one applies no range check between the values.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Unit = Common.Unit.UnitIndex;

namespace Steps.TelletiaProtect.N2Group
{
    public partial class N2GroupFT4 : Form
    {
        /// <summary>
        /// When false, Load makes both boxes read-only and OK simply closes.
        /// </summary>
        private bool _enableEdit = true;
        private SecondGroupFT4 _value;

        public N2GroupFT4()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// Read only in the Load handler and on OK, so it must be set before the form is shown.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// 界面字段值
        /// </summary>
        public SecondGroupFT4 Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            lblTemp.Text = Resource.tempRise;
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
            // A null Value leaves both boxes empty.
            if (Value != null)
            {
                txtTemp.Text = SystemUnit.ToDisplayValueStr(Value.Temp, Unit.TempRate, 1000f, true);
                txtTime.Text = SystemUnit.ToDisplayValueStr(Value.Time, Unit.SecondsUnit, 1000f, true);
            }
            if (!_enableEdit)
            {
                txtTemp.ReadOnly = true;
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
                        // The temperature is checked before the time; the first blank field is
                        // reported and the dialog stays open.
                        if (string.IsNullOrWhiteSpace(txtTemp.Text))
                        {
                            MessageBox.Show(string.Format(Resource1.empty, Resource.tempRiseDrop));
                            return;
                        }
                        if (string.IsNullOrWhiteSpace(txtTime.Text))
                        {
                            MessageBox.Show(string.Format(Resource1.empty, Resource.time));
                            return;
                        }

                        // The result is always a fresh object, so the caller must read Value after
                        // an OK result rather than keep its own reference.
                        Value = new SecondGroupFT4();
                        Value.Temp = SystemUnit.ToBaseValue(txtTemp.Text, Unit.TempRate).ToInt32(); 
                        // Time is stored unsigned; the designer limits that box to whole numbers
                        // from 0 to 60.
                        Value.Time = SystemUnit.ToBaseValue(txtTime.Text, Unit.SecondsUnit).ToUInt32();

                        DialogResult = DialogResult.OK;
 
                }
                // Without editing, this closes with no OK result.
                Close();
            }
            catch (Exception ex)
            {
                // Conversion errors are shown here and the dialog stays open.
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
