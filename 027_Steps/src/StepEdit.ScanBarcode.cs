using System;
using System.Windows.Forms;
using Common;

namespace Steps
{
    public partial class StepEdit
    {
        /// <summary>
        /// Takes the barcodes scanned or typed into the barcode grid onto their channels before
        /// the start is sent (the channel menu calls it after the editor closes). Where the
        /// settings keep barcode and remark edits from going to the channel at once
        /// (SaveBarcodeUnAuto, SaveSingleRemarkUnAuto), this is where they go; the menu clears
        /// them again after sending.
        /// </summary>
        public void GetScanBarcode()
        {
            try
            {
                dataGridViewBarcode.EndEdit();
                foreach (DataGridViewRow row in dataGridViewBarcode.Rows)
                {
                    StepChl stepChl = row.Cells[colBarcodeChl.Name].Value as StepChl;
                    if (null == stepChl || null == stepChl.Chl)
                    {
                        continue;
                    }
                    object value = row.Cells[colBarcode.Name].Value;
                    stepChl.Chl.Barcode = null == value ? string.Empty : value.ToString().Trim();
                    object remark = row.Cells[colRemark.Name].Value;
                    stepChl.Chl.StartRemark = null == remark ? string.Empty : remark.ToString();
                    object bdms = row.Cells[colBdmsBarcode.Name].Value;
                    stepChl.Chl.BdmsBarcode = null == bdms ? string.Empty : bdms.ToString();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetScanBarcode:{0}", ex.ToString()));
            }
        }
    }
}
