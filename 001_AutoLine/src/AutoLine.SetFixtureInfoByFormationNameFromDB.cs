using System;
using System.Data;
using Common;
using MySql.Data.MySqlClient;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The MES region the last formation read back from the database (SetFixtureInfoByFormationNameFromDB)
        /// reports under: the region saved for the fixture that ran it.
        /// </summary>
        public string RegionName { get; set; } = string.Empty;

        /// <summary>
        /// History export (HistoryData): the fixture is set up for the formation named, as it
        /// stood when that formation ran. The formation's start records (test_note, "test" on
        /// servers from SV_VERSION_BTS_8_0_0 on, as the history export window reads them) give
        /// the device and unit that ran it, so its fixture number ((device - 1) *
        /// FixCountEachDev + unit) and that fixture's saved MES region (RegionName). The step
        /// list of the formation before is dropped, so the export loads this formation's steps;
        /// the test IDs are read again by GetTestID under the new name. A formation with no start
        /// record keeps the fixture's own region.
        /// </summary>
        private void SetFixtureInfoByFormationNameFromDB(string strFormationName, ref FixtureStatus fix)
        {
            fix.FormationName = strFormationName;
            fix.ListStepInfo.Clear();
            RegionName = fix.MesRegionName;
            try
            {
                string strTableName = "test_note";
                if (_client.SvrVersion >= Common.Version.SvrVersion.SV_VERSION_BTS_8_0_0)
                {
                    strTableName = "test";
                }
                string strSql = "SELECT dev_uid, unit_id FROM " + strTableName + " WHERE test_name=@name ORDER BY test_id DESC LIMIT 1";
                DataSet ds = Common.MySqlHelper.GetDataSet(_client.SvrIP, strSql, new MySqlParameter("@name", strFormationName ?? string.Empty));
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Export, string.Format("化成名:{0}在数据库中不存在", strFormationName));
                    return;
                }
                DataRow row = ds.Tables[0].Rows[0];
                ushort nDevID = ValueValidate.GetDevIDFromDevUid(Convert.ToUInt32(row["dev_uid"]));
                int nUnitID = Convert.ToInt32(row["unit_id"]);
                int nRunFixID = (nDevID - 1) * _config.FixCountEachDev + nUnitID;
                RegionName = ReadIniStr(string.Format("MesRegionName{0}", nRunFixID), fix.MesRegionName);
                LogFile.LogHit(string.Format("夹具{0}按化成名{1}导出历史数据,化成夹具{2},区域{3}", fix.FixtureID, strFormationName, nRunFixID, RegionName));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SetFixtureInfoByFormationNameFromDB {0}", ex.ToString()));
            }
        }
    }
}
