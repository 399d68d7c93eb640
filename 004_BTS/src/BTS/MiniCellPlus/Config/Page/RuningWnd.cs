/*
 * Edits three run-time thresholds in _configPlus, each as an enable check box plus an integer
 * count: protect-plus-stop channels, protect channels and stop channels. LoadPageWnd copies the
 * flags and counts into the controls, and VerifyParameIsLegal rejects any empty count box.
 * SaveParame writes the values back, parsing each count with Convert.ToInt32.
 */
using Common;
using Common.Resource;

using System;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class RuningWnd : PageBasisWnd
    {
        public RuningWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 校验所有文本框是否合法
        /// </summary>
        /// <returns>true/false</returns>
        public override bool VerifyParameIsLegal()
        {
            try
            {
                // A count box must be filled even when its check box is off, because SaveParame
                // parses all three counts regardless of the flags.
                if (string.IsNullOrWhiteSpace(txtMaxProtectChlCount.Text) || string.IsNullOrWhiteSpace(txtprotectionChl.Text) || string.IsNullOrWhiteSpace(txtstopChl.Text))
                {
                    throw new Exception("防呆界面 文本框内容不能为空");
                }
                return true;
            }
            catch (Exception ex)
            {
                // The thrown exception only routes to this shared log-and-message path; the caller
                // sees just false.
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 按钮显示时更新Text
        /// </summary>
        public override void ShowHide()
        {
            // Only the group title and the first check-box and label pair are localized here; the
            // other two pairs keep their designer texts.
            grpDefe.Text = Common.Resource.Resource.FoolProof;
            ckbMaxProtectChlCount.Text = Common.Resource.Resource.MaxProtectChlCount;
            lblMaxProtectChlCount.Text = Common.Resource.Resource.SetValue;
        }

        /// <summary>
        /// 加载界面上文本框显示
        /// </summary>
        public override void LoadPageWnd()
        {
            ckbMaxProtectChlCount.Checked = _configPlus.IsMaxProtectChlCount;
            txtMaxProtectChlCount.Text = _configPlus.MaxProtectChlCount.ToString();

            ckbprotectionChl.Checked = _configPlus.IsProtectionChlCount;
            txtprotectionChl.Text = _configPlus.protectionChlCount.ToString();
            ckbstopChl.Checked = _configPlus.IsStopChlCount;
            txtstopChl.Text = _configPlus.stopChlCount.ToString();
        }

        /// <summary>
        /// 保存文本框的值
        /// </summary>
        public override void SaveParame()
        {
            _configPlus.IsMaxProtectChlCount = ckbMaxProtectChlCount.Checked;
            // The designer gives these boxes Min 1 and integer input, but this parse still throws
            // if a box is empty.
            _configPlus.MaxProtectChlCount = Convert.ToInt32(txtMaxProtectChlCount.Text);
            _configPlus.IsProtectionChlCount = ckbprotectionChl.Checked;
            _configPlus.protectionChlCount = Convert.ToInt32(txtprotectionChl.Text);
            _configPlus.IsStopChlCount = ckbstopChl.Checked;
            _configPlus.stopChlCount = Convert.ToInt32(txtstopChl.Text);
        }
    }
}
