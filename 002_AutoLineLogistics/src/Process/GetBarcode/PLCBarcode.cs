/*
 * Reads eight numeric values from the PLC status cache as the fixture's barcodes, then
 * acknowledges by writing 1 to PLC state 753. The values come from four consecutive statuses
 * starting at eRecipeNumInRFID and then four starting at eRecipeNumInRFIDEx, and a value of 0
 * becomes an empty barcode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoLineLogistics.Offer.Plc;
using AutoLineLogistics.Static;
using AutoLineLogistics.Offer.Other;
using Common;
using Common.AutoLinePlusConfig;

namespace AutoLineLogistics.Process.GetBarcode
{
    /// <summary>
    /// 通过PLC获得条码
    /// </summary>
    public class PLCBarcode
    {
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                // The list is replaced, not appended, so earlier barcodes are discarded even if a
                // later read throws.
                fix.ListBarcode = new List<BarcodeDefine>();
                PlcStatus.type[] arrTypes = new PlcStatus.type[]
                {
                    PlcStatus.type.eRecipeNumInRFID,
                    PlcStatus.type.eRecipeNumInRFID + 1,
                    PlcStatus.type.eRecipeNumInRFID + 2,
                    PlcStatus.type.eRecipeNumInRFID + 3,

                    PlcStatus.type.eRecipeNumInRFIDEx,
                    PlcStatus.type.eRecipeNumInRFIDEx + 1,
                    PlcStatus.type.eRecipeNumInRFIDEx + 2,
                    PlcStatus.type.eRecipeNumInRFIDEx + 3
                };
                foreach (var item in arrTypes)
                {
                    BarcodeDefine barcode = new BarcodeDefine();
                    int bc = Offer.Other.Other.GetdicPlcStatus_Heat(0, item);
                    if (bc == 0)
                    {
                        barcode.Barcode = "";
                    }
                    else
                    {
                        barcode.Barcode = bc.ToString();
                    }
                    fix.ListBarcode.Add(barcode);
                }
                var query1 = fix.ListBarcode.Select(f => f.Barcode);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.系统日志, $"从plc获取条码:{string.Join(",", query1)}");
                // The acknowledgement is written only after all eight reads have completed.
                PlcState.plcGZgyy_WritePlcState(fix, 753, 1);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.系统日志, "从plc获取条码成功");
                return true;
            }
            catch (Exception ex) 
            {
                LogFile.LogErr("PLCBarcode Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.错误日志, "从plc获取条码失败：" + ex.Message);
                // Any exception returns false, and fix.ListBarcode may then hold a partial list.
                return false;
            }
        }
    }
}
