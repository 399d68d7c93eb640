/*
 * A settings page that copies the prediction options between the inherited _configPlus object and
 * its controls. LoadPageWnd fills the two check boxes and two text boxes, and SaveParame writes
 * them back. VerifyParameIsLegal rejects a blank NG channel limit. The step path box is read-only,
 * so its text changes only through the folder picker that btnOpen_Click opens.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.AutoLinePlusConfig;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class PredictionWnd : PageBasisWnd
    {
        public PredictionWnd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 验证参数是否充足,如不充足提示用户补充
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            try
            {


                // Only blank or whitespace-only text is rejected; in that case the prompt is shown
                // and false is returned.
                if (string.IsNullOrWhiteSpace(txtPredictionNgChlSet.Text))
                {
                    MessageBox.Show("预测防呆,超过设定值不往后执行,文本框不能为空");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception raised during the check is logged and treated as invalid input.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 显示隐藏处理
        /// 不同节点的显示隐藏策略,在派生后重写
        /// </summary>
        public override void ShowHide()
        {

        }
        /// <summary>
        /// 加载页面数据
        /// 将配置参数赋值到页面
        /// </summary>
        public override void LoadPageWnd()
        {
            ckbIsPrediction.Checked = _configPlus.IsPrediction;
            txtPredictionStepPath.Text = _configPlus.strPredictionStepPath;
            ckbIsPredictionNgFoolproof.Checked = _configPlus.IsPredictionNgFoolproof;
            // Appending an empty string turns the integer into its decimal text, so 5 becomes "5".
            txtPredictionNgChlSet.Text = _configPlus.PredictionNgChlSet+"";
        }
        /// <summary>
        /// 保存页面数据
        /// 将页面数据保存到配置参数
        /// </summary>
        public override void SaveParame()
        {
           
            _configPlus.IsPrediction = ckbIsPrediction.Checked;
            _configPlus.strPredictionStepPath = txtPredictionStepPath.Text;
            _configPlus.IsPredictionNgFoolproof = ckbIsPredictionNgFoolproof.Checked;
            // int.Parse needs the box to hold integer text. A blank value is the case that
            // VerifyParameIsLegal catches.
            _configPlus.PredictionNgChlSet = int.Parse(txtPredictionNgChlSet.Text);

        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            var dialog = new CommonOpenFileDialog();
            // With IsFolderPicker set, the dialog chooses a directory, so FileName holds the
            // folder path.
            dialog.IsFolderPicker = true;
            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                // If the dialog is cancelled, the previous path stays in the box.
                txtPredictionStepPath.Text = dialog.FileName;
            }
        }
    }

}
