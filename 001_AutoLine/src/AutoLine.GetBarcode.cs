using System;
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// GetBarcode stages of the polling loop: the fixture's barcodes are read from the source
        /// of the line (StartModee), as the export stage picks the line's export: the Priralor8Ch
        /// PLC slot, the WX DCIR 1-channel set barcode, the JQ DCIR reader, the FTS tray service,
        /// the WX dispatcher; every other line reads them from the dispatch database by fixture
        /// number. The reader sets GetBarcodeFinished when the fixture's barcodes are held, after
        /// which the fixture moves on to its step.
        /// </summary>
        private void GetBarcode(FixtureStatus fix)
        {
            try
            {
                if (StartModee == SystemSet.StartMode.Priralor8ChFormation)
                {
                    GetBarcodePriralor8Ch(fix);
                }
                else if (StartModee == SystemSet.StartMode.WX_DCR_1CH)
                {
                    GetBarcodeWXDCIR1CH(fix);
                }
                else if (StartModee == SystemSet.StartMode.JQ_DCIR)
                {
                    JQDCIR_fnGetBarCode(fix);
                }
                else if (StartModee == SystemSet.StartMode.FTS)
                {
                    GetBarcodeFromFTS(fix);
                }
                else if (SystemSet.IsWX(StartModee))
                {
                    GetBarcodeByWX(fix);
                }
                else
                {
                    List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                    _iFactory.GetBarcodeFromDispatch((byte)fix.FixtureID, ref listBarcode);
                    if (listBarcode.Count == 0)
                    {
                        fix.Errorr = string.Format("夹具{0}从调度获取电池条码为空", fix.FixtureID);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return;
                    }
                    SetFixBarcode(fix, listBarcode);
                    fix.ListBarcode = listBarcode;
                    fix.GetBarcodeFinished = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetBarcode:" + ex.ToString());
            }
        }
    }
}
