/*
 * Checks, when the BarcodeCntDetect config switch is on, that a fixture's loaded barcode list has
 * exactly one entry per configured channel and that none of those entries is blank. The first
 * failing check sends an ORG-level tip and returns false. With the switch off it returns true
 * without looking at the list.
 */
using System;
using System.Linq;
using Common;
using Common.Log;
using Common.Resource;
using AutoLineLogistics.Static;
using Common.AutoLinePlusConfig;

namespace AutoLineLogistics.Process.GetBarcode
{
    public class BarCodeFoolproof
    {
        public static bool BarcodeCntDetect(FixStatusPlus fix)
        {
            try
            {
                AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;

                if (config.BarcodeCntDetect == true)
                {
                    // FixtureID is 1-based while GetChlConfig takes a 0-based index, so fixture 3
                    // reads the channel list at index 2.
                    int jigBarcodeChlCnt = config.GetChlConfig(fix.FixtureID - 1).Count;

                    if (fix.ListBarcode.Count != jigBarcodeChlCnt)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format(Resource2.FoolproofBarcodeAcquiringTheBarcodeDataFileIsValidTheNumberOfBarCodeChannelConfigurationInformationOfTheJigIs, fix.ListBarcode.Count, jigBarcodeChlCnt));
                        return false;
                    }

                    string str_Err = "";
                    // Collects every blank position as a 1-based number followed by a comma, so
                    // one tip lists them all; blanks at positions 0 and 2 give "1,3,".
                    for (int i = 0; i < fix.ListBarcode.Count; i++)
                    {
                        if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                        {
                            str_Err += string.Format("{0},", i + 1);
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(str_Err))
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format(Resource1.BarcodeFoolproofThereIsAnEmptyBarCodeChannel, str_Err));
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is reported as a tip and counted as a failed check, so the fixture
                // does not pass.
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format("BarcodeCntDetect Exception:{0}", ex.ToString()));
                return false;
            }
        }
    }
}
