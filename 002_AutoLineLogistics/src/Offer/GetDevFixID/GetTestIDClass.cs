/*
 * Finds the test ID of a formation fixture's channel by querying the server's MySQL database, and
 * caches it per config index in the fixture's DicTestID. A result of zero is never cached, so the
 * query runs again on the next call.
 */
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Network;
using System;

using System.Linq;

namespace AutoLineLogistics.Offer.GetDevFixID
{
    public static class GetTestIDClass
    {
        /// <summary>
        /// 获取试验编号
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static uint GetTestID(FixStatusPlus fix, FixtureConfig item)
        {
            var Client = ConfigVariable.Instance.Client;
            var devType = (byte)ConfigVariable.Instance.devType;
            var chl = GetChannel.LookForChl(fix, item);
            if (chl == null)
                return 0;
            uint nTestID = 0;
            string strSql = string.Empty;
            // A missing or zero cache entry triggers a query; a nonzero entry is reused.
            if (!fix.DicTestID.ContainsKey(item.Index) || fix.DicTestID[item.Index] == 0)
            {
                string formationName = EscapeSqlText(fix.FormationName);
                // When SvrVersion is at least 2048, the h_test tables named by GetAllTableName are
                // searched; otherwise test_note is queried.
                if ((int)(Client as OnLineEx).SvrVersion >= 2048)
                {
                    foreach (string tbName in MySql.GetAllTableName((Client as OnLine).SvrIP))
                    {
                        strSql = "select test_id from h_test" + tbName + " where test_name = '" + formationName + "' limit 1";
                        // Only the first table that holds this test name is searched for the
                        // channel. If the channel has no test there, 0 is returned without trying
                        // later tables; if no table holds the name, 0 falls through uncached.
                        if (MySqlHelper.Execute((Client as OnLine).SvrIP, strSql).Count > 0)
                        {
                            strSql = "select test_id from h_test" + tbName + " where dev_uid = " + ValueValidate.MakeDevUid(devType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_name = '" + formationName + "' ORDER BY test_id DESC";
                            // Rows are sorted by test_id in descending order, so the newest test
                            // for the channel is taken.
                            nTestID = Sql.ParseUInt32(MySqlHelper.Execute((Client as OnLine).SvrIP, strSql), 0, "test_id");
                            if (nTestID == 0)
                            {
                                LogFile.LogHit("<=GetTestID() strSql:" + strSql);
                                return 0;
                            }
                            fix.DicTestID[item.Index] = nTestID;
                            break;
                        }
                    }
                }
                else
                {
                    // Here the test name filter is added only when the formation name is not
                    // blank; otherwise the channel's newest test with any name is used.
                    strSql = "select test_id from test_note where dev_uid = " + ValueValidate.MakeDevUid(devType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + (string.IsNullOrWhiteSpace(fix.FormationName) ? "" : " and test_name = '" + formationName + "'") + " ORDER BY test_id DESC";
                    nTestID = Sql.ParseUInt32(MySqlHelper.Execute((Client as OnLine).SvrIP, strSql), 0, "test_id");
                    if (nTestID == 0)
                    {
                        LogFile.LogHit("<=GetTestID() strSql:" + strSql);
                        return 0;
                    }
                    fix.DicTestID[item.Index] = nTestID;
                }
            }
            else
            {
                nTestID = fix.DicTestID[item.Index];
            }
            return nTestID;
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        private static string EscapeSqlText(string text)
        {
            // Backslashes and single quotes are doubled, so ab'c\d becomes ab''c\\d and stays
            // inside its quoted literal. A null name is returned as null and concatenates as empty
            // text.
            if (text == null)
                return null;
            return text.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
