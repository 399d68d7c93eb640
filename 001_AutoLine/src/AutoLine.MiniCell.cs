using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Common;

namespace AutoLine
{
    /// <summary>
    /// What the MiniCell window asks of the engine: the upgrade windows it keeps, a manual
    /// analytic throw, the stored record of a barcode source (test name, fixture, use count) and
    /// the fixture a test name, test folder or barcode file belongs to.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// The upgrade windows opened for the line's devices.
        /// </summary>
        public List<Form> ListUpgrade
        {
            get { return _listUpgrade; }
        }

        /// <summary>
        /// One analytic throw of a fixture's data, on the caller's thread (the manual export);
        /// GetAnalyticThrowFinished tells whether it succeeded.
        /// </summary>
        public void AnalyticThrowData(FixtureStatus fix)
        {
            try
            {
                RunAnalyticThrow(fix);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AnalyticThrowData:" + ex.ToString());
            }
        }

        /// <summary>
        /// The record a start keeps for a barcode source (StartInfoWriteIni): the test name, the
        /// fixture and the use count. A source with no record gives an empty name.
        /// </summary>
        public void ResendProcessReadIni(ref string strFormationName, ref int nFixID, ref int nUseCount, int nBarcodeSrc, int nCurrFixID)
        {
            strFormationName = ReadIniStr("PLC", string.Format("TestNameSerial{0}", nBarcodeSrc), string.Empty);
            nFixID = ReadIniInt("PLC", string.Format("FixIDSerial{0}", nBarcodeSrc), "0");
            nUseCount = ReadIniInt("PLC", string.Format("SUseCount{0}", nBarcodeSrc), "0");
            LogFile.LogHit(string.Format("Fixture {0} reads barcode source {1}: {2}, fixture {3}, used {4}", nCurrFixID, nBarcodeSrc, strFormationName, nFixID, nUseCount));
        }

        /// <summary>
        /// Sets the record of a barcode source (what ResendProcessReadIni reads).
        /// </summary>
        public void ResendProcessWriteIni(string strFormationName, string strFixID, string strUseCount, int nBarcodeSrc)
        {
            WriteIni("PLC", string.Format("TestNameSerial{0}", nBarcodeSrc), strFormationName);
            WriteIni("PLC", string.Format("FixIDSerial{0}", nBarcodeSrc), strFixID);
            WriteIni("PLC", string.Format("SUseCount{0}", nBarcodeSrc), strUseCount);
        }

        /// <summary>
        /// A test name the line can use: it names a folder under the formation path and, as the
        /// names the line makes (formation-computerFixture-date-index), one of its fixtures.
        /// </summary>
        public bool JudgeFormationNameLegal(string strFormationName)
        {
            if (string.IsNullOrWhiteSpace(strFormationName) || strFormationName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            int nFixID = GetFixIdFromTestName(strFormationName);
            return nFixID >= 1 && nFixID <= Config.TotalFixCount;
        }

        /// <summary>
        /// The test name of a test folder: the folder's own name.
        /// </summary>
        public string GetTestName(string strTestDir)
        {
            if (string.IsNullOrWhiteSpace(strTestDir))
            {
                return string.Empty;
            }
            return Path.GetFileName(strTestDir.Replace('\\', Path.DirectorySeparatorChar).TrimEnd(Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// The fixture a test name was made for: the line names a test
        /// formation-computerFixture-date-index (an R after the index for a retest), so the third
        /// part from the end is this computer's ID followed by the fixture ID. 0 when the name is
        /// not one of those.
        /// </summary>
        public int GetFixIdFromTestName(string strTestName)
        {
            if (string.IsNullOrWhiteSpace(strTestName))
            {
                return 0;
            }
            string[] parts = strTestName.Split('-');
            if (parts.Length < 4)
            {
                return 0;
            }
            string strComFix = parts[parts.Length - 3];
            string strComID = ComputerName.GetAtlComID(false);
            if (!strComFix.StartsWith(strComID, StringComparison.OrdinalIgnoreCase))
            {
                return 0;
            }
            int nFixID;
            return int.TryParse(strComFix.Substring(strComID.Length), out nFixID) ? nFixID : 0;
        }

        /// <summary>
        /// The fixture a barcode file belongs to: a test folder holds one file a fixture,
        /// FixtureN.csv. 0 when the file is not named so.
        /// </summary>
        public int GetFixID(string strBarcodeFile)
        {
            if (string.IsNullOrWhiteSpace(strBarcodeFile))
            {
                return 0;
            }
            string strName = Path.GetFileNameWithoutExtension(strBarcodeFile.Replace('\\', Path.DirectorySeparatorChar));
            const string Prefix = "Fixture";
            int nFixID;
            if (strName.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase) && int.TryParse(strName.Substring(Prefix.Length), out nFixID))
            {
                return nFixID;
            }
            return 0;
        }
    }
}
