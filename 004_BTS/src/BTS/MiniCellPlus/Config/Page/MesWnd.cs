/*
 * Edits the MES settings of the shared config object: the MES type, the analog docking switch and
 * the two R7MES integer IDs. LoadPageWnd fills the type list and fields, and VerifyParameIsLegal
 * requires both ID boxes to be non-blank. SaveParame writes everything back, parsing the IDs as
 * int.
 */
using Common;
using Common.AutoLinePlusConfig;
using System;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class MesWnd : PageBasisWnd
    {
        public MesWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only blankness is checked here; each empty box gets its own message, and checking stops
        /// at the first one.
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.txtOperationID.Text))
                {
                    MessageBox.Show("R7MES 工序ID 不能为空");
                    return false;
                }
                if (string.IsNullOrWhiteSpace(this.txtMESuserID.Text))
                {
                    MessageBox.Show("R7MES MES用户ID 不能为空");
                    return false;
                }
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
            // Cleared before refilling so repeated loads do not duplicate the type names.
            this.cmbMesType.Items.Clear();
            foreach (MethodOfObta.MESType item in this._configPlus.listMESType)
            {
                cmbMesType.Items.Add(MethodOfObta.MESTypeText(item));
            }
            // Setting Text on this DropDownList selects the entry whose text matches the current
            // type.
            this.cmbMesType.Text = MethodOfObta.MESTypeText(this._configPlus.currMesType);
            this.ckbMESAnalogDocking.Checked = this._configPlus.MESAnalogDocking;

            this.txtOperationID.Text = this._configPlus.nOperationID_R7MES.ToString();
            this.txtMESuserID.Text = this._configPlus.MESuserID_R7MES.ToString();
        }
        public override void SaveParame()
        {
            this._configPlus.currMesType = MethodOfObta.TextToMESType(this.cmbMesType.Text);
            this._configPlus.MESAnalogDocking = this.ckbMESAnalogDocking.Checked;
 
            // int.Parse throws if the text is not a whole number in int range, for example "1.5".
            this._configPlus.nOperationID_R7MES = int.Parse(this.txtOperationID.Text);
            this._configPlus.MESuserID_R7MES = int.Parse(this.txtMESuserID.Text);
        }
    }
}
