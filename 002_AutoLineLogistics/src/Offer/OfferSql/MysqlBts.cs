/*
 * Reads per-test values for a channel from the test server's MySQL database: a battery barcode, an
 * NDC file path, a fixture's start time and the step parameters. Each lookup first picks the
 * table. On servers whose version is 2048 or higher, MySql.LookForTableName gives a per-test
 * suffix that is appended to "h_test". Each query then filters on the device uid, unit, channel
 * and test ID. Every method is stateless and reads its server address and device type either from
 * the Channel or from ConfigVariable.Instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common;
using Common.AutoLinePlusConfig;
using AutoLineLogistics.Static;
using AutoLineLogistics.Offer.OfferSql;
namespace AutoLineLogistics.Offer.OfferSql
{
    public static class MysqlBts
    {
        /// <summary>
        ///     获取条码
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static string GetBarcode(Channel chl, uint nTestID)
        {
            // Servers below version 2048 keep barcodes in this fixed table. Newer servers replace
            // it with the looked-up per-test table.
            string tableName = "barcode_history";
            if ((int) ConfigVariable.Instance.Client.SvrVersion >= 2048)
            {
                string strTableName = MySql
                    .LookForTableName(ConfigVariable.Instance.Client.SvrIP, ConfigVariable.Instance.devType,
                        (int) chl.DevID, (int) chl.UnitID, chl.ChlID, nTestID);
                // An empty suffix means no table is known for this test, so the caller gets an
                // empty barcode and no query runs.
                if (string.IsNullOrWhiteSpace(strTableName))
                    return string.Empty;
                tableName = string.Concat("h_test", strTableName);
            }

            // The WHERE clause picks one test row: the dev_uid value comes from
            // ValueValidate.MakeDevUid over the configured device type and the channel's device
            // ID, and unit, channel and test ID narrow it further.
            string sql = "SELECT battery_code FROM " + tableName + " WHERE dev_uid = "
                         + ValueValidate.MakeDevUid((byte) ConfigVariable.Instance.devType, (int) chl.DevID) + " AND unit_id = "
                         + chl.UnitID + " AND chl_id = " + chl.ChlID + " AND test_id = "
                         + nTestID;
            DataView dv = MySqlHelper.Execute(ConfigVariable.Instance.Client.SvrIP, sql);
            // When no row matches, the result is an empty string. Otherwise the first row's
            // battery_code is passed through StrChg.ChangeBarcode before it is returned.
            if (dv.Count <= 0)
                return string.Empty;
            return StrChg.ChangeBarcode(Sql.ParseStr(dv, 0, "battery_code"));
        }

        /// <summary>
        ///     获取NDC文件 by TestID 2019/12/06
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        /// <param name="FilePathMain">手动匹配时，取不到路径时返回null</param>
        /// <returns></returns>
        public static bool GetNDCFilePath(Channel chl, uint nTestID, out string FilePathMain)
        {
            FilePathMain = "";
            string strTableName = string.Empty;
            // The version check and the queries here use the channel's own server address and
            // device type, while GetBarcode uses the configured client's values.
            if ((int) MySql.GetSvrVersion(chl.SvrIP) >= 2048)
            {
                strTableName = MySql.LookForTableName(chl.SvrIP, chl.DevType, (int) chl.DevID,
                    (int) chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    LogFile.LogHit(string.Format("<=GetNDCFilePath() strTableName NULL "));
                    return false;
                }
            }

            // When the server is below version 2048, strTableName stays empty, so this query reads
            // the table named plain "h_test".
            string sql = "select ndc_path from h_test" + strTableName 
                                                       + " where dev_uid = " + ValueValidate.MakeDevUid((byte) chl.DevType, (int) chl.DevID) 
                                                       + " and unit_id = " + chl.UnitID 
                                                       + " and chl_id = " + chl.ChlID 
                                                       + " and test_id = " + nTestID 
                                                       + " limit 1";
            DataView dv = MySqlHelper.Execute(chl.SvrIP, sql);
            // FilePathMain is left as "" on both false returns, so callers should test the return
            // value before using the path.
            if (dv.Count <= 0)
            {
                LogFile.LogHit(string.Format("<=GetNDCFilePath() strSql:{0} ", sql));
                return false;
            }

            FilePathMain = Sql.ParseStr(dv, 0, "ndc_path");
            return true;
        }


        /// <summary>
        ///     获取同一夹具通道第一个开始的时间 2019/08/17
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dtStartTime"></param>
        /// <returns></returns>
        // ReSharper disable once CyclomaticComplexity
        public static bool GetStartTime(FixStatusPlus fix, out DateTime dtStartTime)
        {
            string strStartTime = string.Empty;
            // The out value stays at the current time on every early false return. Only TryParse
            // replaces it.
            dtStartTime = DateTime.Now;
            // The fixture's channel configs are walked in order, at index FixtureID - 1. The first
            // channel whose query yields a start time ends the search.
            foreach (FixtureConfig item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                if (!Process.CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                    continue;

                uint nTestID = GetDevFixID.GetTestIDClass.GetTestID(fix, item);
                // A zero test ID ends the whole lookup with a user error tip, even if a later
                // channel could have supplied a time.
                if (nTestID == 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.ErrUser,
                        string.Format(Common.Resource.Resource1.ObtainingStartTimeChannelAcquisitionFailedTestId, item.Remark));
                    return false;
                }

                // When the inner lookup fails, the string stays empty and the loop goes on to the
                // next channel.
                GetStartTime(fix, item, nTestID, ref strStartTime);
                // ReSharper disable once InvertIf
                if (!string.IsNullOrWhiteSpace(strStartTime))
                    break;
            }

            if (string.IsNullOrWhiteSpace(strStartTime))
                return false;
            // Parsing uses the current culture on the "yyyy-MM-dd HH:mm:ss" text built by the
            // private overload.
            return DateTime.TryParse(strStartTime, out dtStartTime);
        }

        /// <summary>
        ///     获取开始时间 2019/08/17
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="nTestID"></param>
        /// <param name="strStartTime"></param>
        private static void GetStartTime(FixStatusPlus fix, FixtureConfig item,
            uint nTestID, ref string strStartTime)
        {
            // If no matching channel is found, the method returns without a tip, so the caller
            // simply tries the next channel.
            Channel chl = GetDevFixID.GetChannel.LookForChl(fix, item);
            if (chl == null)
                return;

            string sql = string.Empty;
            string strTableName = string.Empty;
            if ((int) ConfigVariable.Instance.Client.SvrVersion >= 2048)
            {
                strTableName = MySql.LookForTableName(ConfigVariable.Instance.Client.SvrIP,
                    ConfigVariable.Instance.devType, (int) chl.DevID, (int) chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.ErrUser,
                        string.Format(Common.Resource.Resource1.Export1Send17, item.Remark));
                    return;
                }
            }

            sql = "select start_time from h_test" + strTableName 
                                            + " where dev_uid = " + ValueValidate.MakeDevUid((byte) ConfigVariable.Instance.devType, (int) chl.DevID) 
                                            + " and unit_id = " + chl.UnitID 
                                            + " and chl_id = " + chl.ChlID 
                                            + " and test_id = " + nTestID 
                                            + " LIMIT 1";
            DataView dv =
                MySqlHelper.Execute(ConfigVariable.Instance.Client.SvrIP, sql);
            // A missing row and a missing table raise the same tip message, so the two cases can't
            // be told apart from the log.
            if (dv.Count <= 0)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.ErrUser,
                    string.Format(Common.Resource.Resource1.Export1Send17, item.Remark));
                return;
            }

            DateTime dtStart = Sql.ParseDateTime(dv, 0, "start_time");
            // The start time is stored as text so the caller can test it for emptiness before
            // parsing it back. Any fraction of a second is dropped here.
            strStartTime = dtStart.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        ///     获取参数 2019/06/03
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="HideCtrlStepID">是否屏蔽控制工况id</param>
        /// <returns></returns>
        public static Step GetStep(Channel chl, bool HideCtrlStepID = false)
        {
            // A null channel gives a null step rather than an exception.
            if (chl != null)
            {
                // Two reads are made for the same test: the list of step rows and the
                // channel-level step info.
                List<SqlStep> lstStepInfo = MySql.GetStepInfo(chl.SvrIP, (byte) chl.DevType, chl.DevID, chl.UnitID,
                    chl.ChlID, chl.TestID);
                Step step = MySql.GetStepChlInfo(chl.SvrIP, (byte) chl.DevType, chl.DevID, chl.UnitID, chl.ChlID,
                    chl.TestID);
                // ProtoStep.StepFromProto receives the step rows, the channel's charge-current
                // range, the device type and the hide flag together with the step object, and that
                // same step object is then returned.
                Proto.ProtoStep.StepFromProto(lstStepInfo, chl.ChgCurrRange, chl.DevType, step, HideCtrlStepID);
                return step;
            }

            return null;
        }
    }
}
