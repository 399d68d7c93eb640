/*
 * Shows a dialog that accepts a forced-switch code and returns DialogResult.OK only when that code
 * matches a value computed from today's local date. The constructor replaces the designer's fixed
 * texts with localized resource strings. The button handler rejects blank input and then asks
 * ForceSwitchCode to compare the text with three date-based values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
namespace BTS.MenuBarView.AuthorityService
{
    public partial class ForcedSwitchWnd : Form
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ForcedSwitchWnd()
        {
            // InitializeComponent must run first, because the lines below overwrite texts on
            // controls it creates.
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            lblToggleCodePrompt.Text = Resource.ToggleCodePrompt;
            lblMandatorySwitchingCode.Text = Resource.MandatorySwitchingCode+":";
            this.Text = Resource.ForcedSwitching;
            btnChange.Text = Resource.ForcedSwitching;
        }

        #endregion

        /// <summary>
        /// 强制切换
        /// </summary>
        /// <returns></returns>
        private bool ForceSwitchCode()
        {
            bool isSystem = false;
            DateTime dt = System.DateTime.Now;
            // Each candidate is the decimal text of a date number times a fixed multiplier. A day
            // code therefore holds for one local calendar day, a month code for the whole month
            // and a year code for the whole year.
            String day = (Convert.ToInt64(dt.ToString("yyyyMMdd")) * 1995).ToString();
            String mouth = (Convert.ToInt64(dt.ToString("yyyyMM")) * 2018).ToString();
            String year = (Convert.ToInt64(dt.ToString("yyyy")) * 19491001).ToString();
            // The comparison is exact on the raw text, so surrounding spaces or leading zeros make
            // an otherwise matching code fail.
            if (day == txtChange.Text)
            {
                isSystem = true;
            }
            else if (mouth == txtChange.Text)
            {
                isSystem = true;
            }
            else if (year == txtChange.Text)
            {
                isSystem = true;
            }
            return isSystem;
        }
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtChange.Text))
            {
                MessageBox.Show( Common.Resource.Resource.codeNoEmpty + "!", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ForceSwitchCode())
            {
                MessageBox.Show( Common.Resource.Resource.SuccessfulHandover + "！", Common.Resource.Resource.ok, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The caller sees OK only on this path; a wrong code shows an error and leaves the
                // dialog open.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(Common.Resource.Resource.InvalidCode + "！", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
