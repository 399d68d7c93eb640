/*
 * Shows and edits three pairs of upper and lower lead temperature limits on a borderless form with
 * six numeric text boxes. Call Init to lock editing, SetLead to load a Common.TelletiaPrtLead into
 * the boxes, and GetLead to write the edited values back. Each value goes through TelletiaPrtData
 * with the temperature unit index, both when shown and when read back. GetLead checks each pair as
 * it goes and throws when a lower limit is not below its upper limit.
 */
using System;
using System.Windows.Forms;

namespace Steps.TelletiaProtect
{
    public partial class TelletiaPrtLead : Form
    {
        /// <summary>
        /// Starts true and is only changed by Init.
        /// </summary>
        private bool _enableEdit = true;

        public TelletiaPrtLead()
        {
            InitializeComponent();

            // Runs after InitializeComponent, because it writes into labels and the tooltip that
            // InitializeComponent creates.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {            
            lblLeadTemp.Text = Common.Resource.Resource.lugTemp;

            // Each label is the resource text, then the pair number, then a GetMap entry, then the
            // comparison sign. Upper limits end in " >=" and lower limits end in " <=". Pairs 1 to
            // 3 use map keys 25 to 30 in order.
            lblLeadTempH1.Text = Common.Resource.Resource.lugTempH + 1 + Common.TestSimuIni.GetMap(6, 25) + " >=";
            lblLeadTempL1.Text = Common.Resource.Resource.lugTempL + 1 + Common.TestSimuIni.GetMap(6, 26) + " <=";
            lblLeadTempH2.Text = Common.Resource.Resource.lugTempH + 2 + Common.TestSimuIni.GetMap(6, 27) + " >=";
            lblLeadTempL2.Text = Common.Resource.Resource.lugTempL + 2 + Common.TestSimuIni.GetMap(6, 28) + " <=";
            lblLeadTempH3.Text = Common.Resource.Resource.lugTempH + 3 + Common.TestSimuIni.GetMap(6, 29) + " >=";
            lblLeadTempL3.Text = Common.Resource.Resource.lugTempL + 3 + Common.TestSimuIni.GetMap(6, 30) + " <=";

            // Clears all tooltips, so only the lead temperature label keeps one after this method
            // runs.
            this.toolTip1.RemoveAll();
            this.toolTip1.SetToolTip(this.lblLeadTemp, Common.Resource.Resource.LeadTempTip);
        }

        public void Init(bool bEnableEdit)
        {
            _enableEdit = bEnableEdit;

            // Only disables the boxes. Passing true leaves their current Enabled state as it is.
            if (!_enableEdit)
            {
                txtLeadTempH1.Enabled = false;
                txtLeadTempL1.Enabled = false;
                txtLeadTempH2.Enabled = false;
                txtLeadTempL2.Enabled = false;
                txtLeadTempH3.Enabled = false;
                txtLeadTempL3.Enabled = false;
            }
        }

        /// <summary>
        /// nCurrRange is passed straight to SetText for each of the six boxes, together with the
        /// temperature unit index.
        /// </summary>
        public void SetLead(Common.TelletiaPrtLead lead, int nCurrRange)
        {
            TelletiaPrtData.SetText(lead.prtLeadTempH1, txtLeadTempH1, Common.Unit.UnitIndex.Unit_Temp, nCurrRange);
            TelletiaPrtData.SetText(lead.prtLeadTempL1, txtLeadTempL1, Common.Unit.UnitIndex.Unit_Temp, nCurrRange);            
            TelletiaPrtData.SetText(lead.prtLeadTempH2, txtLeadTempH2, Common.Unit.UnitIndex.Unit_Temp, nCurrRange);
            TelletiaPrtData.SetText(lead.prtLeadTempL2, txtLeadTempL2, Common.Unit.UnitIndex.Unit_Temp, nCurrRange);
            TelletiaPrtData.SetText(lead.prtLeadTempH3, txtLeadTempH3, Common.Unit.UnitIndex.Unit_Temp, nCurrRange);
            TelletiaPrtData.SetText(lead.prtLeadTempL3, txtLeadTempL3, Common.Unit.UnitIndex.Unit_Temp, nCurrRange);
        }

        public void GetLead(Common.TelletiaPrtLead lead)
        {            
            // A blank box leaves the field as it is, so the pair check below compares against the
            // field's earlier value.
            if (!string.IsNullOrWhiteSpace(txtLeadTempH1.Text))
            {
                lead.prtLeadTempH1 = TelletiaPrtData.ToBaseValueStr(this.txtLeadTempH1, Common.Unit.UnitIndex.Unit_Temp);
            }
            if (!string.IsNullOrWhiteSpace(txtLeadTempL1.Text))
            {
                lead.prtLeadTempL1 = TelletiaPrtData.ToBaseValueStr(this.txtLeadTempL1, Common.Unit.UnitIndex.Unit_Temp);
            }

            // Large or Equal throws, so the lower limit must be strictly below the upper limit.
            // For example, with both limits at 60, CompareValue gives Equal and the message is
            // formatted with pair number 1.
            Common.CompareBase.compareType compType = TelletiaPrtData.CompareValue(lead.prtLeadTempL1, lead.prtLeadTempH1);
            if (compType == Common.CompareBase.compareType.Large || compType == Common.CompareBase.compareType.Equal)
            {
                throw new Exception(string.Format(Common.Resource.Resource1.lugTempUpperMustLargeThenLess, 1));
            }

            // If an earlier pair throws, this pair is not read. Fields already written before the
            // throw keep their new values in lead.
            if (!string.IsNullOrWhiteSpace(txtLeadTempH2.Text))
            {
                lead.prtLeadTempH2 = TelletiaPrtData.ToBaseValueStr(this.txtLeadTempH2, Common.Unit.UnitIndex.Unit_Temp);
            }
            if (!string.IsNullOrWhiteSpace(txtLeadTempL2.Text))
            {
                lead.prtLeadTempL2 = TelletiaPrtData.ToBaseValueStr(this.txtLeadTempL2, Common.Unit.UnitIndex.Unit_Temp);
            }

            compType = TelletiaPrtData.CompareValue(lead.prtLeadTempL2, lead.prtLeadTempH2);
            if (compType == Common.CompareBase.compareType.Large || compType == Common.CompareBase.compareType.Equal)
            {
                throw new Exception(string.Format(Common.Resource.Resource1.lugTempUpperMustLargeThenLess, 2));
            }

            if (!string.IsNullOrWhiteSpace(txtLeadTempH3.Text))
            {
                lead.prtLeadTempH3 = TelletiaPrtData.ToBaseValueStr(this.txtLeadTempH3, Common.Unit.UnitIndex.Unit_Temp);
            }
            if (!string.IsNullOrWhiteSpace(txtLeadTempL3.Text))
            {
                lead.prtLeadTempL3 = TelletiaPrtData.ToBaseValueStr(this.txtLeadTempL3, Common.Unit.UnitIndex.Unit_Temp);
            }

            // The third pair is checked the same way, and a failure here reports pair number 3.
            compType = TelletiaPrtData.CompareValue(lead.prtLeadTempL3, lead.prtLeadTempH3);
            if (compType == Common.CompareBase.compareType.Large || compType == Common.CompareBase.compareType.Equal)
            {
                throw new Exception(string.Format(Common.Resource.Resource1.lugTempUpperMustLargeThenLess, 3));
            }
        }
    }
}
