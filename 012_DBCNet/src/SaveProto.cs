/*
 * Creates and fills MySQL tables that hold binary payloads keyed by device, unit, channel and send
 * time. Both public methods check the table name with IsSafeTableName, log and return if it fails,
 * then send the built SQL text through MySqlHelper.ExecuteNonQuery to the server named by strIp.
 * The insert in SaveProtoTableSingle needs the table that CreateProtoTable makes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BTSCS;
using Google.ProtocolBuffers;

namespace DBC.Net
{
    using Common;

    public class SaveProto
    {
        /// <summary>
        /// Rejects null or empty names, then allows only letters, digits, underscore, dollar and
        /// dot, so "db.proto_1" passes and "a b" or "t;x" fails.
        /// </summary>
        private static bool IsSafeTableName(string strTableName)
        {
            return !string.IsNullOrEmpty(strTableName)
                && Regex.IsMatch(strTableName, @"^[A-Za-z0-9_$.]+$");
        }

        public static void CreateProtoTable(string strIp, string strTableName)
        {
            if (!IsSafeTableName(strTableName))
            {
                LogFile.LogErr("Invalid table name.");
                return;
            }
            // The four-column primary key allows one row per device, unit, channel and second of
            // send time.
            string strSql = "CREATE TABLE IF NOT EXISTS " + strTableName
                + " ( `dev_uid` int(10) unsigned NOT NULL DEFAULT '0',`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' "
                + ",`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' "
                + ",`send_time` datetime NOT NULL DEFAULT '2021-01-01 00:00:01',`data_type` tinyint(3) unsigned NOT NULL DEFAULT '0' "
                + ",`dbc_data` mediumblob ,PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`, `send_time`)) ENGINE = InnoDB;";

            MySqlHelper.ExecuteNonQuery(strIp, strSql);
        }

        public static void SaveProtoTableSingle(string strIp, string strTableName,
            uint devID, byte unitID, Int32 chlID, DateTime dt, byte dataType, List<byte> listData)
        {
            try
            {
                if (!IsSafeTableName(strTableName))
                {
                    LogFile.LogErr("Invalid table name.");
                    return;
                }
                // This one text feeds both the inserted value and the duplicate-key update.
                string strBuffText = StrChg.BufToStr16(listData.ToArray(), false);
                StringBuilder sbSql = new StringBuilder("insert into " + strTableName
                    + " (dev_uid, unit_id, chl_id, send_time, data_type, dbc_data)");
                // dt is written in the form the database reads whatever the culture.
                sbSql.Append(string.Format("values ('{0}', '{1}' ,'{2}', '{3}', '{4}', '{5}')"
                        , devID, unitID, chlID, dt.ToString("yyyy-MM-dd HH:mm:ss"), dataType, strBuffText));

                // On a key clash only dbc_data is replaced, so the existing row keeps its
                // data_type.
                sbSql.Append("ON DUPLICATE KEY UPDATE dbc_data = '" + strBuffText + "'");

                MySqlHelper.ExecuteNonQuery(strIp, sbSql.ToString());
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers cannot tell whether the row was
                // saved.
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
