/*
 * Maps three check boxes to three flags of the shared config object: LoadPageWnd copies each flag
 * into its box and SaveParame copies each box back. Nothing is validated and nothing is hidden.
 */
using Common;
using System;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class EnterWnd : PageBasisWnd
    {
        public EnterWnd()
        {
            InitializeComponent();
        }
        public override bool VerifyParameIsLegal()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }

        }
        public override void ShowHide()
        {
        }

        public override void LoadPageWnd()
        {
            this.ckbEnterTheTrayNumber.Checked = this._configPlus.IsEnterTheTrayNumber;
            this.ckbOpreator.Checked = this._configPlus.IsOpreator;
            this.checkStep.Checked = this._configPlus.IsCheckStep;

        }
        public override void SaveParame()
        {
            // Each box is written to the same flag it was loaded from, so a load followed by a
            // save leaves the flags unchanged.
            this._configPlus.IsEnterTheTrayNumber = this.ckbEnterTheTrayNumber.Checked;
            this._configPlus.IsOpreator = this.ckbOpreator.Checked;
            this._configPlus.IsCheckStep = this.checkStep.Checked;
        }

    }
}
