using System;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The cell barcodes BIS holds for a tray (the start window fills its barcode grid with
        /// them). False, with the reason in strErr, when BIS cannot be asked.
        /// </summary>
        public bool GteBisBarcode(string strTrayNo, ref string[] barcodes, ref string strErr)
        {
            try
            {
                LogFile.LogHit(string.Format("BIS GetCellsByTray, tray: {0}", strTrayNo));
                DTS.AutoLine bis = new DTS.AutoLine();
                barcodes = bis.GetCellsByTray(strTrayNo.Trim());
                LogFile.LogHit(string.Format("BIS GetCellsByTray, tray {0} gives: {1}", strTrayNo,
                    barcodes == null ? string.Empty : string.Join(",", barcodes)));
                return true;
            }
            catch (Exception ex)
            {
                strErr = string.Format("BIS GetCellsByTray ({0}): {1}", strTrayNo, ex.Message);
                LogFile.LogErr(strErr + " " + ex.ToString());
                return false;
            }
        }
    }
}
