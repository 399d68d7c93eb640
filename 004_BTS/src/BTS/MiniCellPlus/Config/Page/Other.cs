/*
 * Settings page that edits the operator name. LoadPageWnd copies _configPlus.strOperator into the
 * text box, SaveParame copies the box text back, and ShowHide sets the group and label captions
 * from the shared resource strings.
 */
using System;
using System.Windows.Forms;
using Common;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class Other : PageBasisWnd
    {
        public Other()
        {
            InitializeComponent();
        }

        public override bool VerifyParameIsLegal()
        {
            try
            {
                // Any operator text is accepted here, including an empty one.
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        public override void ShowHide()
        {
            grpOperator.Text = Common.Resource.Resource.Operator;
            lblOperator.Text = Common.Resource.Resource.Operator;
        }

        public override void LoadPageWnd()
        {
            txtOperator.Text = _configPlus.strOperator;
        }

        public override void SaveParame()
        {
            _configPlus.strOperator = txtOperator.Text;
        }
    }
}
