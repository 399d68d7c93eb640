/*
 * A dialog that asks for a new device number from 1 to 255 plus a remark, and refuses a number
 * already in use. The caller fills ListExitDevID before showing it. On load the box is prefilled
 * with one more than the largest existing number. OK checks the entry against that list, then
 * closes with DialogResult.OK, after which the caller reads DevID and Remark.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BTS.CurrentView.ChlView
{
    public partial class AddCombDevID : Form
    {
        /// <summary>
        /// Device numbers already taken. OK rejects any of them, and load suggests the next number
        /// after their maximum.
        /// </summary>
        private List<int> _listExitDevID = new List<int>();
        public List<int> ListExitDevID
        {
            get { return _listExitDevID; }
            set { _listExitDevID = value; }
        }
        public int DevID
        {
            // The text is parsed on every read, so text that is not an integer throws; btnOK_Click
            // catches this and shows the error.
            get { return int.Parse(this.txtDevID.Text); }
        }
        public string Remark
        {
            get { return this.txtRemark.Text; }
        }
        public AddCombDevID()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }
        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.addDevID;
            this.lblDevID.Text = Common.Resource.Resource.devID + ":";
            this.lblRemark.Text = Common.Resource.Resource.remark + ":";
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
        }

        private void AddCombDevID_Load(object sender, EventArgs e)
        {
            // Example: existing {3, 7, 5} gives maximum 7, so the box shows 8; an empty list gives
            // 1. A maximum of 256 or more leaves the box as it was.
            if (_listExitDevID.Count > 0)
            {
                int maxDevID = _listExitDevID.Max();
                if (maxDevID < 256)
                {
                    this.txtDevID.Text = (maxDevID + 1).ToString();
                }
            }
            else
            {
                this.txtDevID.Text = "1";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.txtDevID.Text))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.empty,Common.Resource.Resource.devID));
                    return;
                }
                // Reading DevID parses the text here, so a non-integer entry lands in the catch
                // block instead of reaching the duplicate check.
                if (this._listExitDevID.Contains(this.DevID))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.devIDExist,this.DevID));
                    return;
                }
              
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("AddCombDevID :{0}", ex.ToString()));
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
