/*
 * Loads a fixture's barcode list from a local CSV file. GetBarcodeDir picks the directory from the
 * configured acquisition method: either the shared LocalbarcodePath or a per-fixture path that
 * defaults to it. It also verifies that the directory exists. GetlistBarcodeToDir then dispatches
 * on the configured template, either to a per-fixture FixtureN.csv read through
 * BarcodeFile.LoadBarcode or to an SN.csv parsed column by column. Each loader replaces
 * fix.ListBarcode, copies the first entry's Retest flag onto the fixture, records the file path
 * used, and reports problems through SendTip with a false return.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Log;
using Common.AutoLinePlusConfig;
using AutoLineLogistics.Static;
using System.IO;
using Common.Resource;
using Common.IoDirFile;

namespace AutoLineLogistics.Process.GetBarcode
{
    public class localBarcode
    {
        /// <summary>
        /// Returns false with a tip when the resolved directory is blank or does not exist. On
        /// success, strDir holds the value returned by DirComUse.GetDir_LessSR rather than the raw
        /// configured path. For an acquisition method not listed in either branch, strDir reaches
        /// that check still empty.
        /// </summary>
        public static bool GetBarcodeDir(FixStatusPlus fix, out string strDir)
        {
            strDir = "";
            if (ConfigVariable.Instance.ConfigPlus.GetBarcodeMethodOfObta == MethodOfObta.GetBarcodeTheWay.FromUnifiedDirectory || ConfigVariable.Instance.ConfigPlus.GetBarcodeMethodOfObta == MethodOfObta.GetBarcodeTheWay.LocalGetBarcode || ConfigVariable.Instance.ConfigPlus.GetBarcodeMethodOfObta == MethodOfObta.GetBarcodeTheWay.TempGetBarcode)
            {
                strDir = ConfigVariable.Instance.ConfigPlus.LocalbarcodePath;
            }
            else if (ConfigVariable.Instance.ConfigPlus.GetBarcodeMethodOfObta == MethodOfObta.GetBarcodeTheWay.FromSingleDirectory)
            {
                // The first call for a fixture seeds its entry in the shared dicFixbarcodePath
                // with LocalbarcodePath, so later calls read the stored entry instead.
                if (!ConfigVariable.Instance.ConfigPlus.dicFixbarcodePath.ContainsKey(fix.FixtureID))
                {
                    ConfigVariable.Instance.ConfigPlus.dicFixbarcodePath[fix.FixtureID] = ConfigVariable.Instance.ConfigPlus.LocalbarcodePath;
                }

                strDir = ConfigVariable.Instance.ConfigPlus.dicFixbarcodePath[fix.FixtureID];
            }

            string dirLess = DirComUse.GetDir_LessSR(strDir);
            if (string.IsNullOrWhiteSpace(dirLess))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format(Resource1.DirectoryCanNotBeEmpty, strDir));
                return false;
            }

            if (!Directory.Exists(dirLess))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format(Resource1.DirectoryDirectoryDoesNotExist, strDir));
                return false;
            }

            strDir = dirLess;
            return true;
        }

        public static bool GetlistBarcodeToDir(FixStatusPlus fix)
        {
            try
            {
                string dirLess = "";
                if (!GetBarcodeDir(fix, out dirLess))
                {
                    return false;
                }

                // Only the two known templates are handled; any other selection fails with a tip.
                if (ConfigVariable.Instance.ConfigPlus.GetBarcodeTemplateContent == GetTemplate.GetBarcodeTemplate.default_csv)
                {
                    return Defaultcsv(fix, dirLess);
                }
                else if (ConfigVariable.Instance.ConfigPlus.GetBarcodeTemplateContent == GetTemplate.GetBarcodeTemplate.Dalrono_Customize)
                {
                    return GetBarcode_DalronoCustomize(fix, dirLess);
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG,Resource.ProductionLineConfigurationIsNotSelectedBarcodeTemplateContent);
                    return false;
                }
            }
            catch(Exception ex)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format("GetlistBarcodeToDir Exception:{0}", ex.ToString()));
                return false;
            }
        }

        public static bool Defaultcsv(FixStatusPlus fix, string strDirLess)
        {
            // The file name comes from the fixture number, so fixture 3 reads <dir>\Fixture3.csv.
            string barcodeFilePath_Less = string.Format(@"{0}\Fixture{1}.csv", strDirLess, fix.FixtureID);
            return GetlistBarcodeToFilePath(fix, Common.SystemSet.BarcodeFileType.CSV, barcodeFilePath_Less);
        }

        public static bool GetBarcode_DalronoCustomize(FixStatusPlus fix, string strDirLess)
        {
            try
            {
                // Unlike Defaultcsv, a single SN.csv in the directory is read for whatever fixture
                // is passed in, with no fixture number in its name.
                string barcodeFilePath_Less = string.Format(@"{0}\SN.csv", strDirLess);
                if (!File.Exists(barcodeFilePath_Less))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format(Resource1.FileDoesNotExist, barcodeFilePath_Less));
                    return false;
                }

                fix.ListBarcode = new List<BarcodeDefine>();
                CsvStreamReader csvReader = new CsvStreamReader(barcodeFilePath_Less);

                // Columns 3 to 6 are read below, so a file with fewer than six columns is rejected
                // before any row is parsed.
                if (csvReader.ColCount < 6)
                {
                    ConfigVariable.Instance.logInfo.SendTip(0, Leaver.ORG, string.Format("{0}"+Resource1.CodeTheContentIsLessThanTheNumberOfColumns+"6",  barcodeFilePath_Less));
                    return false;
                }

                // Starts at row 2, skipping row 1, and runs through RowCount inclusive. Column 3
                // is the barcode, 4 the channel, 5 the unit and 6 the retest flag. A non-numeric
                // or out-of-byte-range value in columns 4 or 5 throws, and the catch fails the
                // whole read.
                for (int i = 2; i <= csvReader.RowCount; i++)
                {
                    BarcodeDefine ba = new BarcodeDefine();
                    ba.Barcode = csvReader[i, 3];
                    ba.UnitID = Convert.ToByte(csvReader[i, 5]);
                    ba.ChlID = Convert.ToByte(csvReader[i, 4]);
                    // Only "0" or "no" in any letter case means no retest; any other text,
                    // including an empty cell, sets Retest.
                    if (csvReader[i, 6] == "0" || csvReader[i, 6].ToUpper() == "NO")
                    {
                        ba.Retest = false;
                    }
                    else
                    {
                        ba.Retest = true;
                    }

                    fix.ListBarcode.Add(ba);
                }

                // The fixture-level Retest follows the first row only, and an empty list leaves
                // fix.Retest unchanged.
                if (fix.ListBarcode.Count > 0)
                {
                    fix.Retest = fix.ListBarcode[0].Retest;
                }

                fix.strBarcodeFilePath = barcodeFilePath_Less;

                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MID, string.Format(Resource1.BarCodeWasSuccessfullyAcquired, barcodeFilePath_Less));
                return true;
            }
            catch (Exception ex)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format("GetBarcode_DalronoCustomize Exception:{0}", ex.ToString()));
                return false;
            }
        }

        public static bool GetlistBarcodeToFilePath(FixStatusPlus fix, Common.SystemSet.BarcodeFileType fileType, string strFilePath)
        {
            try
            {
                if (!File.Exists(strFilePath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format(Resource1.FileDoesNotExist, strFilePath));
                    return false;
                }

                // LoadBarcode takes the directory and the extension-less name separately, so the
                // path is split here; D:\bc\Fixture3.csv becomes D:\bc and Fixture3.
                string dir = System.IO.Path.GetDirectoryName(strFilePath);
                string fileName = System.IO.Path.GetFileNameWithoutExtension(strFilePath);

                fix.ListBarcode = BarcodeFile.LoadBarcode(fileType, dir, fileName, (int)ConfigVariable.Instance.SysConfig.sysSet.BarcodeCountEachUnit, false);
                if (fix.ListBarcode.Count > 0)
                {
                    fix.Retest = fix.ListBarcode[0].Retest;
                }

                fix.strBarcodeFilePath = strFilePath;
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MID, string.Format(Resource1.BarCodeWasSuccessfullyAcquired,strFilePath));
                return true;
            }
            catch (Exception ex)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format("GetlistBarcodeToFilePath Exception:{0}", ex.ToString()));
                return false;
            }
        }
    }
}
