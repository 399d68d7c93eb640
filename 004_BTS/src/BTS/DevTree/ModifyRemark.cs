/*
 * Modal dialog for editing a remark. The caller sets Remark, shows the form, and reads Remark back
 * when the result is OK. The OK button and the Return key in the text box both set DialogResult.OK
 * and close the form, while Cancel only closes it. At construction, the captions are replaced by
 * localized resource strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Common;
using Common.Resource;

namespace BTS.DevTree
{
    public partial class ModifyRemark : Form
    {
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get
            {
                // Leading and trailing spaces are dropped on read, so " A " comes back as "A".
                return txtRemark.Text.Trim();
            }
            set
            {
                txtRemark.Text = value;
            }
        }

        public ModifyRemark()
        {
            InitializeComponent();

            this.Icon = ProgramImage.Icon;

            RefreshLanguage();
        }
        /// <summary>
        /// 界面语言改变
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Resource.modifyRemark;
            lblRemark.Text = Resource.remark + ":";
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        #region 事件
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult leaves it at something other than OK, so a
            // caller testing for OK sees a cancel.
            Close();
        }
        private void txtRemark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        #endregion
    }
}
