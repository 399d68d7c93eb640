using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Common;
using MySql.Data.MySqlClient;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The record StartInfoWriteIni keeps for a barcode source (serial number) in the [PLC]
        /// section: the test name of the formation that used it, that fixture and the use count.
        /// A source with no record gives an empty name and zeros. nFixID is the fixture the
        /// record is looked up for (logged only: the record is kept by source).
        /// </summary>
        public void ResendProcessReadIni(ref string strFormationName, ref int nFixtureID, ref int nUseCount, int nBarcodeSrc, int nFixID)
        {
            try
            {
                strFormationName = ReadIniStr("PLC", string.Format("TestNameSerial{0}", nBarcodeSrc), string.Empty);
                nFixtureID = ReadIniInt("PLC", string.Format("FixIDSerial{0}", nBarcodeSrc), "0");
                nUseCount = ReadIniInt("PLC", string.Format("SUseCount{0}", nBarcodeSrc), "0");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ResendProcessReadIni(夹具{0},序列号{1}) {2}", nFixID, nBarcodeSrc, ex.ToString()));
            }
        }

        /// <summary>
        /// Writes the record of a barcode source (as ResendProcessReadIni reads it).
        /// </summary>
        public void ResendProcessWriteIni(string strFormationName, string strFixtureID, string strUseCount, int nBarcodeSrc)
        {
            try
            {
                WriteIni("PLC", string.Format("TestNameSerial{0}", nBarcodeSrc), strFormationName);
                WriteIni("PLC", string.Format("FixIDSerial{0}", nBarcodeSrc), strFixtureID);
                WriteIni("PLC", string.Format("SUseCount{0}", nBarcodeSrc), strUseCount);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ResendProcessWriteIni(序列号{0}) {1}", nBarcodeSrc, ex.ToString()));
            }
        }

        /// <summary>
        /// A formation name is legal when a test of that name has run: the server's database
        /// holds its start record (test_note, "test" from SV_VERSION_BTS_8_0_0 on).
        /// </summary>
        public bool JudgeFormationNameLegal(string strFormationName)
        {
            if (string.IsNullOrWhiteSpace(strFormationName))
            {
                return false;
            }
            try
            {
                DataRow row = GetFormationStartRecord(strFormationName);
                return row != null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("JudgeFormationNameLegal {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// The test name of a formation data folder: the folder's own name.
        /// </summary>
        public string GetTestName(string strDataDir)
        {
            if (string.IsNullOrWhiteSpace(strDataDir))
            {
                return string.Empty;
            }
            return Path.GetFileName(strDataDir.TrimEnd('\\', '/'));
        }

        /// <summary>
        /// The fixture that ran the formation named: from its start record's device and unit,
        /// (device - 1) * FixCountEachDev + unit. 0 when no test of that name ran.
        /// </summary>
        public int GetFixIdFromTestName(string strTestName)
        {
            try
            {
                DataRow row = GetFormationStartRecord(strTestName);
                if (row == null)
                {
                    return 0;
                }
                ushort nDevID = ValueValidate.GetDevIDFromDevUid(Convert.ToUInt32(row["dev_uid"]));
                int nUnitID = Convert.ToInt32(row["unit_id"]);
                return (nDevID - 1) * _config.FixCountEachDev + nUnitID;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetFixIdFromTestName {0}", ex.ToString()));
                return 0;
            }
        }

        /// <summary>
        /// The fixture a barcode file belongs to: the number of its name (the engine names them
        /// "Fixture{n}", e.g. Fixture5.csv gives 5). 0 when the name carries none.
        /// </summary>
        public int GetFixID(string strBarcodeFile)
        {
            if (string.IsNullOrWhiteSpace(strBarcodeFile))
            {
                return 0;
            }
            Match m = Regex.Match(Path.GetFileNameWithoutExtension(strBarcodeFile), @"Fixture(\d+)", RegexOptions.IgnoreCase);
            int nFixID = 0;
            if (m.Success)
            {
                int.TryParse(m.Groups[1].Value, out nFixID);
            }
            return nFixID;
        }

        /// <summary>
        /// The latest start record (device uid and unit) of the test named, null when none.
        /// </summary>
        private DataRow GetFormationStartRecord(string strTestName)
        {
            string strTableName = "test_note";
            if (_client.SvrVersion >= Common.Version.SvrVersion.SV_VERSION_BTS_8_0_0)
            {
                strTableName = "test";
            }
            string strSql = "SELECT dev_uid, unit_id FROM " + strTableName + " WHERE test_name=@name ORDER BY test_id DESC LIMIT 1";
            DataSet ds = Common.MySqlHelper.GetDataSet(_client.SvrIP, strSql, new MySqlParameter("@name", strTestName ?? string.Empty));
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            return ds.Tables[0].Rows[0];
        }
    }
}
