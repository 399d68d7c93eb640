using System;
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// BIS "14" interface: the fixture's results come from BIS's formation or capacity result
        /// service (GetFormationResult by FormOrCap), one result per barcode in fix.ListBarcode
        /// order, and are merged onto the fixture's channels (MergeTestResult) and logged.
        /// </summary>
        private bool GetTestResultFromBIS(FixtureStatus fix)
        {
            try
            {
                fix.ListTestResult = new List<FormationResult>();
                List<string> listResult = new List<string>();
                if (!GetFormationResult(fix, ref listResult))
                {
                    return false;
                }
                Dictionary<string, string> dictTestResult = new Dictionary<string, string>();
                for (int i = 0; i < fix.ListBarcode.Count && i < listResult.Count; i++)
                {
                    string barcode = fix.ListBarcode[i].Barcode;
                    if (string.IsNullOrWhiteSpace(barcode))
                    {
                        continue;
                    }
                    dictTestResult[barcode] = listResult[i];
                }
                if (!MergeTestResult(fix, dictTestResult))
                {
                    return false;
                }
                PrintTestResult(fix);
                return true;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Es, string.Format(Common.Resource.Resource1.MinCell3521Send6, ex.ToString()));
                return false;
            }
        }
    }
}
