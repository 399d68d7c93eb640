/*
 * Static query helpers that read and write a battery-test server's MySQL tables. Each call gets
 * the server IP and a channel, located by dev_uid (built by ValueValidate.MakeDevUid from device
 * type and ID), unit, channel and test ID. Most readers first ask GetSvrVersion, which is cached
 * per IP. From XNDSFQ_150 onward they find the per-test history table suffix through
 * LookForTableName, which is cached in part; older servers use fixed table names. Device types
 * from XWJ_65_70 up use the 85 step tables and number channels flat, eight per unit. A test ID of
 * 0 usually stands for the channel's newest test, which GetCurrTestID resolves.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.Runtime.InteropServices; //dll引用
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common.Resource;
using MySql.Data.MySqlClient;

namespace Common
{
    public partial class MySql
    {
        /// <summary>
        /// Device types whose numeric value is at least this read the batch_no column of test_note
        /// on older servers. Lower types read testBatch_no, renamed to batch_no in the query, so
        /// both paths hand Sql.ParseStr the same column name. Used by GetSn and GetTestNoteChlInfo.
        /// </summary>
        private const byte BatchNoDevTypeMin = 22;

        /// <summary>
        /// Server version per IP. GetSvrVersion fills it only after a db_ver row was read, so a
        /// failed or empty read is retried on the next call. It is static and shared by every
        /// method here. Nothing in this class removes entries; passing bSelect = true re-reads the
        /// version and overwrites the entry.
        /// </summary>
        private static Dictionary<string, Version.ServerVersion> _dicSvrVersion = new Dictionary<string, Version.ServerVersion>();
        /// <summary>
        /// build_version text per IP. GetSvrVersionStr fills and reads it under the same rules as
        /// _dicSvrVersion.
        /// </summary>
        private static Dictionary<string, string> _dicSvrVersionStr = new Dictionary<string, string>();
        /// <summary>
        /// History table suffix per key "ip-devType-dev-unit-chl-test". LookForTableName writes it
        /// only when the suffix came from test_table, its third lookup. Suffixes found in the live
        /// test table or in the highest h_test table are looked up again on each call.
        /// </summary>
        private static Dictionary<string, string> _dicTableName = new Dictionary<string, string>();

        #region 与MySql数据库交互
        /// <summary>
        /// 获取当前TestID
        /// </summary>
        /// <param name="strSvrIP">数据库IP</param>
        /// <param name="btDevType">设备类型</param>
        /// <param name="nDevID">通道ID</param>
        /// <param name="btUnitID">UnitID</param>
        /// <param name="nChlID">ChlID</param>
        public static uint GetCurrTestID(string strSvrIP, byte btDevType, int nDevID, int btUnitID, int nChlID)
        {
            // Newest test of the channel: rows for this dev_uid, unit and channel are sorted by
            // test_id descending and the first is kept. Row 0's test_id goes through
            // Sql.ParseUInt32. Callers in this class treat a result of 0 as no current test, as
            // the note in GetChlRange says.
            string strQuery = "select test_id from test where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = "
                           + btUnitID + " and chl_id = " + nChlID
                           + " order by test_id desc limit 1";
            return Sql.ParseUInt32(MySqlHelper.Execute(strSvrIP, strQuery), 0, "test_id");
        }

        /// <summary>
        /// 获取当前TestID
        /// </summary>
        /// <param name="chl">通道</param>
        public static uint GetCurrTestID(Channel chl)
        {
            // DevType is narrowed to byte for MakeDevUid, and DevID and UnitID are widened to int
            // to match the overload above.
            return GetCurrTestID(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
        }

        /// <summary>
        /// 获取通道未完工TestID
        /// </summary>
        /// <param name="strSvrIP">数据库IP</param>
        /// <param name="devType">设备类型</param>
        /// <param name="sDevID">机箱ID</param>
        /// <returns></returns>
        public static uint GetMaxTestID(string strSvrIP, DevType.type devType, ushort sDevID)
        {
            uint nTestID = 0;

            // Device-wide maximum: there is no unit or channel filter, so this is the highest
            // test_id anywhere on the device. An aggregate without GROUP BY returns one row even
            // when the device has no tests, with id NULL. The Count check below then passes, and
            // the value rests on how Sql.ParseUInt32 reads NULL.
            string strQuery = "select max(test_id) as id from test where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, (int)sDevID);
            DataView dv = MySqlHelper.Execute(strSvrIP, strQuery);
            if (dv.Count > 0)
            {
                nTestID = Sql.ParseUInt32(dv, 0, "id");
            }
            return nTestID;
        }

        /// <summary>
        /// 获取步方进度信息
        /// </summary>
        /// <param name="chl">通道</param>
        public static List<SqlStep> GetStepInfo(Channel chl)
        {
            // chl.TestID is passed as is; when it is 0, the overload reads the live step table
            // instead of history.
            return GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
        }

        /// <summary>
        /// Types at or above XWJ_65_70 go to GetStepInfo85. Otherwise, test 0 reads the live
        /// bts613_step table. Any other test reads history: h_bts613_step before XNDSFQ_150, or
        /// h_bts613_step plus the LookForTableName suffix from then on. Each row becomes a SqlStep
        /// with step type, step ID, bitmap and step data.
        /// </summary>
        public static List<SqlStep> GetStepInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
        {
            if (btDevType >= (byte)DevType.type.XWJ_65_70)
            {
                return GetStepInfo85(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
            }

            List<SqlStep> listStep = new List<SqlStep>();
            string strQueryStep = "select * from ";
            if (nTestID == 0)
            {
                strQueryStep += " bts613_step ";
            }
            else
            {
                // From XNDSFQ_150, history is split across suffixed tables. Without a suffix there
                // is no table to query, so an empty list is returned instead of querying a bare
                // name.
                if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.XNDSFQ_150)
                {
                    string historyStepTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID);
                    if(string.IsNullOrWhiteSpace(historyStepTableName))
                    {
                        return listStep;
                    }
                    strQueryStep += " h_bts613_step" + historyStepTableName + " ";
                }
                else
                {
                    strQueryStep += " h_bts613_step ";
                }
            }

            // The test_id filter is added only for history tables; the live table is filtered by
            // device, unit and channel alone.
            strQueryStep = strQueryStep + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, (int)sDevID);
            strQueryStep += " and unit_id = " + btUnitID + " and chl_id = " + nChlID;
            if (nTestID != 0)
            {
                strQueryStep += " and test_id = " + nTestID;
            }

            DataView dvStep = MySqlHelper.Execute(strSvrIP, strQueryStep);
            for (int i = 0; i < dvStep.Count; i++)
            {
                SqlStep step = new SqlStep();
                step.StepType = Sql.ParseByte(dvStep, i, "step_type");
                step.StepID = Sql.ParseUInt16(dvStep, i, "step_id");

                // Blob columns become strings through StrChg.ByteToStr with its flag set to true.
                // A null blob leaves BitMap or StepData at the SqlStep default.
                byte[] byBits = Sql.ParseBytes(dvStep, i, "bitmap_data");
                if (byBits != null)
                {
                    step.BitMap = StrChg.ByteToStr(byBits, true);
                }
                byte[] byData = Sql.ParseBytes(dvStep, i, "step_data");
                if (byData != null)
                {
                    step.StepData = StrChg.ByteToStr(byData, true);
                }

                listStep.Add(step);
            }

            return listStep;
        }

        /// <summary>
        /// Step rows for the flat-numbered types. The newest modification of the test, meaning the
        /// highest modify_index in bts_step_modify85, wins. When there is none, the original steps
        /// come from h_bts85_step plus the history suffix. The first query filters by dev_uid,
        /// channel and test; the fallback filters by dev_uid and test only. Neither filters by
        /// unit_id. Only StepData is filled.
        /// </summary>
        private static List<SqlStep> GetStepInfo85(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
        {
            List<SqlStep> listStep = new List<SqlStep>();
            if(nTestID==0)
            {
                // Test 0 is resolved first because both tables are queried by a concrete test_id.
                nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
            }
            string strQueryStep = "select * from bts_step_modify85 where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
            strQueryStep += " and chl_id = " + nChlID + " and test_id = " + nTestID;
            // limit 1 keeps the single latest modification. For example, with indexes 1, 2 and 3
            // stored, only the row with 3 is read.
            strQueryStep += " order by modify_index desc limit 1";
            DataView dvStep = MySqlHelper.Execute(strSvrIP, strQueryStep);
            // No modification is recorded for this test, so the original steps are read from the
            // history step table.
            if (dvStep.Count <= 0)
            {
                string historyStepTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(historyStepTableName))
                {
                    return listStep;
                }
                strQueryStep = "select * from h_bts85_step" + historyStepTableName;
                strQueryStep += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
                strQueryStep += " and test_id = " + nTestID;
                dvStep = MySqlHelper.Execute(strSvrIP, strQueryStep);
            }
            for (int i = 0; i < dvStep.Count; i++)
            {
                SqlStep step = new SqlStep();
                byte[] byData = Sql.ParseBytes(dvStep, i, "step_data");
                if (byData != null)
                {
                    step.StepData = StrChg.ByteToStr(byData, true);
                }
                listStep.Add(step);
            }

            return listStep;
        }

        /// <summary>
        /// 获取步方被历史修改操作的步方信息
        /// </summary>
        /// <param name="strSvrIP">数据库IP</param>
        /// <param name="btDevType">设备类型</param>
        /// <param name="nDevID">机箱ID</param>
        /// <param name="btUnitID">UnitID</param>
        /// <param name="nChlID">ChlID</param>
        /// <param name="nTestID">测试ID</param>
        /// <param name="nModifyIndex">修改ID</param>
        public static List<SqlStep> GetModifyStepInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex)
        {
            // Older types keep each modification as several rows in bts_step_modify sharing one
            // modify_index. Every row of the requested index is returned, with type, ID, bitmap
            // and data filled as in GetStepInfo.
            if (btDevType >= (byte)DevType.type.XWJ_65_70)
            {
                return GetModifyStepInfo85(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
            }

            List<SqlStep> listStep = new List<SqlStep>();
            string strQueryStep = "select * from bts_step_modify ";
            strQueryStep = strQueryStep + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, (int)sDevID);
            strQueryStep += " and unit_id = " + btUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID + " and modify_index = " + nModifyIndex;
            DataView dvStep = MySqlHelper.Execute(strSvrIP, strQueryStep);
            for (int i = 0; i < dvStep.Count; i++)
            {
                SqlStep step = new SqlStep();
                step.StepType = Sql.ParseByte(dvStep, i, "step_type");
                step.StepID = Sql.ParseUInt16(dvStep, i, "step_id");

                byte[] byBits = Sql.ParseBytes(dvStep, i, "bitmap_data");
                if (byBits != null)
                {
                    step.BitMap = StrChg.ByteToStr(byBits, true);
                }
                byte[] byData = Sql.ParseBytes(dvStep, i, "step_data");
                if (byData != null)
                {
                    step.StepData = StrChg.ByteToStr(byData, true);
                }
                listStep.Add(step);
            }
            return listStep;
        }

        /// <summary>
        /// An index of 0 or below asks for the original steps, read from h_bts85_step plus the
        /// history suffix. A positive index reads that modification from bts_step_modify85. For
        /// example, nModifyIndex 0 queries the history table, and nModifyIndex 3 reads the rows
        /// with modify_index 3. The list is empty when no suffix is found.
        /// </summary>
        public static List<SqlStep> GetModifyStepInfo85(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex)
        {
            List<SqlStep> listStep = new List<SqlStep>();
            // 历史步方只有初始状态，没有改变的状态
            string strQueryStep;
            if (nModifyIndex <= 0)
            {
                // 获取历史步方id  
                string historyStepTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(historyStepTableName))
                {
                    return listStep;
                }
                strQueryStep = "select * from h_bts85_step" + historyStepTableName;
                strQueryStep += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
                strQueryStep += " and test_id = " + nTestID;
            }
            else
            {
                strQueryStep = "select * from bts_step_modify85 ";
                strQueryStep += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and chl_id = " + nChlID + " and test_id = " + nTestID + " and modify_index = " + nModifyIndex;
            }

            DataView dvStep = MySqlHelper.Execute(strSvrIP, strQueryStep);
            for (int i = 0; i < dvStep.Count; i++)
            {
                SqlStep step = new SqlStep();
                byte[] byData = Sql.ParseBytes(dvStep, i, "step_data");
                if (byData != null)
                {
                    step.StepData = StrChg.ByteToStr(byData, true);
                }
                listStep.Add(step);
            }
            return listStep;
        }

        /// <summary>
        /// Creator of the channel's test, using chl.TestID or the newest test when that is 0. On
        /// XNDSFQ_150+ servers it reads the test's h_test history row; on older ones it reads the
        /// test_note row with the highest pair_id. The text passes through the version-aware
        /// Utf8ToUnicode, which converts only for older servers. Returns an empty string when no
        /// table or row is found.
        /// </summary>
        public static string GetCreator(Channel chl)
        {
            string strCreator = string.Empty;
            uint nTestID = chl.TestID;
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(chl);
            }
            Version.ServerVersion svrVer = GetSvrVersion(chl.SvrIP);
            string strSql;
            if (svrVer >= Version.ServerVersion.XNDSFQ_150)
            {
                string historyTestTableName = LookForTableName(chl.SvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(historyTestTableName))
                {
                    return strCreator;
                }
                strSql = "select * from h_test" + historyTestTableName + " where  dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID;
            }
            else
            {
                // test_note can hold several rows for one test; pair_id descending with limit 1
                // takes the highest.
                strSql = "select * from test_note where dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " order by pair_id desc limit 1";
            }
            DataView dvTestNote = MySqlHelper.Execute(chl.SvrIP, strSql);
            if (dvTestNote != null)
            {
                if (dvTestNote.Count > 0)
                {
                    strCreator = Sql.ParseStr(dvTestNote, 0, "creator");
                    strCreator = Utf8ToUnicode(strCreator, svrVer);
                }
            }
            return strCreator;
        }

        /// <summary>
        /// Batch number (SN) of a test, with test 0 meaning the newest. On XNDSFQ_150+ it reads
        /// batch_no from the history row. On older servers the column depends on device type:
        /// BatchNoDevTypeMin and above reads batch_no, and lower types read testBatch_no under the
        /// same alias.
        /// </summary>
        public static string GetSn(Channel chl, uint nTestID)
        {
            string strSn = string.Empty;
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(chl);
            }
            string strSql;
            if (GetSvrVersion(chl.SvrIP) >= Version.ServerVersion.XNDSFQ_150)
            {
                string historyTestTableName = LookForTableName(chl.SvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(historyTestTableName))
                {
                    return strSn;
                }
                strSql = "select batch_no from h_test" + historyTestTableName + " where dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID;
            }
            else
            {
                strSql = "select ";
                if ((int)chl.DevType >= BatchNoDevTypeMin)
                {
                    strSql += " batch_no ";
                }
                else
                {
                    strSql += " testBatch_no as batch_no ";
                }
                strSql += " from test_note where dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " order by pair_id desc limit 1";
            }
            DataView dvTestNote = MySqlHelper.Execute(chl.SvrIP, strSql);
            if (dvTestNote != null)
            {
                if (dvTestNote.Count > 0)
                {
                    // Converted with StrChg.Utf8ToUnicode directly on every server version, not
                    // through the version-aware wrapper that GetCreator uses.
                    strSn = StrChg.Utf8ToUnicode(Sql.ParseStr(dvTestNote, 0, "batch_no")); // 中文转utf8
                }
            }
            return strSn;
        }

        /// <summary>
        /// Step file name of a test, with test 0 meaning the newest. It is read from the h_test
        /// history row on XNDSFQ_150+ servers, or from the newest test_note row on older ones.
        /// Returns an empty string when nothing is found.
        /// </summary>
        public static string GetStepFileName(Channel chl, uint nTestID)
        {
            string strStepFileName = string.Empty;
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(chl);
            }
            Version.ServerVersion svrVer = GetSvrVersion(chl.SvrIP);
            string strSql;
            if (svrVer >= Version.ServerVersion.XNDSFQ_150)
            {
                string historyTestTableName = LookForTableName(chl.SvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(historyTestTableName))
                {
                    return strStepFileName;
                }
                strSql = "select step_name from h_test" + historyTestTableName + " where dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID;
            }
            else
            {
                strSql = "select step_name from test_note where dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " order by pair_id desc limit 1";
            }
            DataView dvTestNote = MySqlHelper.Execute(chl.SvrIP, strSql);
            if (dvTestNote != null)
            {
                if (dvTestNote.Count > 0)
                {
                    strStepFileName = Sql.ParseStr(dvTestNote, 0, "step_name");
                    // The encoding is chosen by extension. Names containing ".xml" in any case go
                    // through the version-aware Utf8ToUnicode, and all others through
                    // StrChg.GbkToUnicode. For example, "Cycle.XML" takes the first path and
                    // "cycle.stp" the second.
                    if (strStepFileName.ToLower().IndexOf(".xml") >= 0)
                    {
                        strStepFileName = Utf8ToUnicode(strStepFileName, svrVer);
                    }
                    else
                    {
                        strStepFileName = StrChg.GbkToUnicode(strStepFileName);
                    }
                }
            }
            return strStepFileName;
        }

        /// <summary>
        /// 获取通道步方信息
        /// </summary>
        /// <param name="chl">通道</param>
        /// <param name="nModifyIndex">修改ID</param>
        public static Step GetStepChlInfo(Channel chl, int nModifyIndex = -1)
        {
            // The channel's own TestID is passed on; 0 there makes the overload resolve the newest
            // test.
            return GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, nModifyIndex);
        }

        /// <summary>
        /// Test 0 is resolved before anything else, so the test-0 table branch below runs only when
        /// GetCurrTestID itself returned 0. XNDSFQ_150+ servers go to GetStepChlInfoPlus. Older
        /// ones read the start step from test or h_test, and creator, SN, mass, remark and file
        /// name from the test_note row chosen by nModifyIndex.
        /// </summary>
        public static Step GetStepChlInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
            }

            Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
            if (svrVer >= Version.ServerVersion.XNDSFQ_150)
            {
                return GetStepChlInfoPlus(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex, svrVer);
            }
            else
            {
                Step step = new Step();
                string strQueryChl = "select step_id from ";
                if (nTestID == 0)
                {
                    strQueryChl += " test ";
                }
                else
                {
                    strQueryChl += " h_test ";
                }
                strQueryChl = strQueryChl + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID + " and chl_id = " + nChlID;
                if (nTestID != 0)
                {
                    strQueryChl = strQueryChl + " and test_id = " + nTestID;
                }
                DataView dvChl = MySqlHelper.Execute(strSvrIP, strQueryChl);

                // StartStepID is parsed as a byte from row 0 of the test query.
                step.StartStepID = Sql.ParseByte(dvChl, 0, "step_id");

                strQueryChl = "select creator,batch_no,battery_mass,info,step_name from test_note where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
                // Ascending pair_id lets nModifyIndex address the test_note rows by position
                // below.
                strQueryChl += " and unit_id = " + btUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID + " order by pair_id asc";
                dvChl = MySqlHelper.Execute(strSvrIP, strQueryChl);
                int nRecordCount = dvChl.Count;
                if(nRecordCount <= 0)
                {
                    return step;
                }

                //历史步方的索引即为记录条数-1
                int nIndex = nRecordCount - 1;

                // nModifyIndex from 1 to count-1 picks row nModifyIndex-1; anything else picks the
                // last row. With 4 rows: -1 or 0 gives row 3, 2 gives row 1, and 4 gives row 3
                // again because it is not below the count.
                if (nModifyIndex > 0 && nModifyIndex < nRecordCount)
                    nIndex = nModifyIndex - 1;
                //UTF8传输， 本地Unicode显示
                string strConvert = Sql.ParseStr(dvChl, nIndex, "creator");
                // Creator, SN and remark all go through the version-aware converter, which on this
                // branch always converts because the server is older than XNDSFQ_150.
                step.Creator = Utf8ToUnicode(strConvert, svrVer);

                step.SN = Utf8ToUnicode(Sql.ParseStr(dvChl, nIndex, "batch_no"), svrVer);

                step.BatteryMass = Sql.ParseStr(dvChl, nIndex, "battery_mass");
                // A stored "0" is shown as blank; any other text is converted by
                // SystemUnit.ToBaseValueStr for the battery-mass unit.
                if (step.BatteryMass == "0")
                {
                    step.BatteryMass = string.Empty;
                }
                else {
                    step.BatteryMass = SystemUnit.ToBaseValueStr(step.BatteryMass, Unit.UnitIndex.BATTERY_MASS);
                }

                strConvert = Sql.ParseStr(dvChl, nIndex, "info");
                step.Remark = Utf8ToUnicode(strConvert, svrVer);

                string stepName = Sql.ParseStr(dvChl, nIndex, "step_name");
                // The same extension rule as GetStepFileName decides between UTF-8 and GBK
                // decoding of the name.
                if (stepName.ToLower().IndexOf(".xml") >= 0)
                {
                    step.StepFileName = Utf8ToUnicode(stepName, svrVer);
                }
                else
                {
                    step.StepFileName = StrChg.GbkToUnicode(stepName);
                }

                return step;
            }
        }

        /// <summary>
        /// XNDSFQ_150+ path of GetStepChlInfo. nModifyIndex 0 or above reads the test_modify row
        /// with that modify_index; a negative index reads the test's h_test history row. One row
        /// carries every field here, so row 0 is used throughout, and an empty result returns a
        /// blank Step.
        /// </summary>
        private static Step GetStepChlInfoPlus(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex, Version.ServerVersion svrVer)
        {
            Step step = new Step();
            string strTableName;
            // Here 0 counts as a modification index and reads test_modify, whereas
            // GetModifyStepInfo85 treats 0 as the original steps.
            if(nModifyIndex>=0)
            {
                strTableName = "test_modify";
            }
            else {
                strTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    return step;
                }
                strTableName = "h_test" + strTableName;
            }
            string strSql = "select * from " + strTableName
                + " where  dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            if (nModifyIndex >= 0)
            {
                strSql += " and modify_index = " + nModifyIndex;
            }

            DataView dv = MySqlHelper.Execute(strSvrIP, strSql);
            if(dv.Count<=0)
            {
                return step;
            }

            step.StartStepID = Sql.ParseByte(dv, 0, "step_id");

            string strConvert = Sql.ParseStr(dv, 0, "creator");
            step.Creator = Utf8ToUnicode(strConvert, svrVer);

            step.SN = Utf8ToUnicode(Sql.ParseStr(dv, 0, "batch_no"), svrVer);

            step.BatteryMass = Sql.ParseStr(dv, 0, "battery_mass");
            // Same mass rule as the older path: "0" becomes blank, and other values are converted
            // to the base battery-mass unit.
            if (step.BatteryMass == "0")
            {
                step.BatteryMass = string.Empty;
            }
            else
            {
                step.BatteryMass = SystemUnit.ToBaseValueStr(step.BatteryMass, Unit.UnitIndex.BATTERY_MASS);
            }

            strConvert = Sql.ParseStr(dv, 0, "info");
            step.Remark = Utf8ToUnicode(strConvert, svrVer);

            string stepName = Sql.ParseStr(dv, 0, "step_name");
            // There is no extension check here, because on these servers Utf8ToUnicode returns the
            // name as read.
            step.StepFileName = Utf8ToUnicode(stepName, svrVer);

            return step;
        }

        /// <summary>
        /// 字符串转换
        /// </summary>
        /// <param name="str"></param>
        /// <param name="svrVer"></param>
        /// <returns></returns>
        public static string Utf8ToUnicode(string str, Version.ServerVersion svrVer)
        {
            //UTF8传输， 本地Unicode显示
            if (svrVer >= Version.ServerVersion.XNDSFQ_150)
            {
                // From XNDSFQ_150 the stored text is used as read; text from older servers goes
                // through StrChg.Utf8ToUnicode. Callers pass the version they already looked up,
                // so this adds no query.
                return str;
            }
            return StrChg.Utf8ToUnicode(str);
        }

        /// <summary>
        /// Writes the remark (info column) of a test into strTestName and returns true when a row
        /// was found. XNDSFQ_150+ reads the h_test history row and returns false when the suffix is
        /// missing; older servers read the newest test_note row. The text is returned without any
        /// encoding conversion.
        /// </summary>
        public static bool GetRemark(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID, out string strTestName)
        {
            strTestName = string.Empty;
            Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
            string strTestNoteTable = "test_note";
            if (svrVer >= Version.ServerVersion.XNDSFQ_150)
            {
                strTestNoteTable = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTestNoteTable))
                {
                    return false;
                }
                strTestNoteTable = "h_test" + strTestNoteTable;
            }
            string strQueryStep = "select * from " + strTestNoteTable + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = " + nUnitID
                + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            if (svrVer < Version.ServerVersion.XNDSFQ_150)
            {
                strQueryStep += " order by pair_id desc limit 1";
            } 
            DataView dvStep = MySqlHelper.Execute(strSvrIP, strQueryStep);
            if(dvStep!=null && dvStep.Count>0)
            {
                strTestName = Sql.ParseStr(dvStep, 0, "info");
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取电池质量
        /// </summary>
        /// <param name="strSvrIP">数据库IP</param>
        /// <param name="devType">设备类型</param>
        /// <param name="nDevID">机箱ID</param>
        /// <param name="nUnitID">UnitID</param>
        /// <param name="nChlID">ChlID</param>
        /// <param name="nTestID">测试ID</param>
        public static double GetBatteryMass(Channel chl, uint nTestID)
        {
            return GetBatteryMass(chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }

        /// <summary>
        /// Battery mass of a test, converted by SystemUnit.ToBaseValue to the base unit, or 0 when
        /// nothing is found. XNDSFQ_150+ reads the suffixed h_test history row. Older servers read
        /// test_note sorted by pair_id descending, so row 0 is the note with the highest pair_id.
        /// </summary>
        public static double GetBatteryMass(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
            string strTestTable = "test_note";
            if (svrVer >= Version.ServerVersion.XNDSFQ_150)
            {
                strTestTable = "h_test" + LookForTableName(strSvrIP, devType, nDevID, nUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTestTable))
                {
                    return 0;
                }
            }
            string strQueryMass = "select * from " + strTestTable + " where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID) + " and unit_id = " + nUnitID
                            + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            if (svrVer < Version.ServerVersion.XNDSFQ_150)
            {
                strQueryMass += " order by pair_id desc";
            }
            DataView dvMass = MySqlHelper.Execute(strSvrIP, strQueryMass);
            if (dvMass != null)
            {
                if (dvMass.Count > 0)
                {
                    double fMass = Sql.ParseDouble(dvMass, 0, "battery_mass");
                    return SystemUnit.ToBaseValue(fMass, Unit.UnitIndex.BATTERY_MASS);
                }
            }

            return 0;
        }

        /// <summary>
        /// 获取电池条码
        /// </summary>
        /// <param name="strSvrIP">数据库IP</param>
        /// <param name="btDevType">设备类型</param>
        /// <param name="nDevID">机箱ID</param>
        /// <param name="nUnitID">UnitID</param>
        /// <param name="nChlID">ChlID</param>
        /// <param name="nTestID">测试ID</param>
        public static string GetBarcode(Channel chl, uint nTestID)
        {
            return GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }

        public static string GetBarcode(Channel chl)
        {
            return GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
        }

        /// <summary>
        /// The table depends on version and test. On XNDSFQ_150+, test 0 reads the live test table,
        /// and a test ID reads the suffixed h_test history table (empty string if there is no
        /// suffix). Older servers use barcode_current for test 0 and barcode_history otherwise.
        /// Test 0 takes the newest row by test_id; a given test is filtered on directly.
        /// </summary>
        public static string GetBarcode(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID = 0)
        {
            string strQueryChl = "select battery_code from ";
            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.XNDSFQ_150)
            {
                if (nTestID == 0)
                {
                    strQueryChl += " test ";
                }
                else
                {
                    string historyTestTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(historyTestTableName))
                    {
                        return string.Empty;
                    }
                    strQueryChl += " h_test" + historyTestTableName + " ";
                }
            }
            else
            {
                if (nTestID == 0)
                {
                    strQueryChl += " barcode_current ";
                }
                else
                {
                    strQueryChl += " barcode_history ";
                }
            }

            strQueryChl += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = " + nUnitID + " and chl_id = " + nChlID;
            if (nTestID != 0)
            {
                strQueryChl += " and test_id = " + nTestID;
            }
            else
            {
                strQueryChl += " order by test_id desc limit 1";
            }

            DataView dvChl = MySqlHelper.Execute(strSvrIP, strQueryChl);
            // Row 0's battery_code passes through StrChg.ChangeBarcode twice before it is
            // returned.
            return StrChg.ChangeBarcode(StrChg.ChangeBarcode(Sql.ParseStr(dvChl, 0, "battery_code")));
        }

        /// <summary>
        /// 获取时间
        /// </summary>
        /// <param name="chl">通道</param>
        /// <param name="nTestID">测试ID</param>
        public static string GetStartTime(Channel chl, uint nTestID = 0)
        {
            // nTestID defaults to 0, the channel's newest test, and does not use chl.TestID.
            return GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }

        /// <summary>
        /// Start time of a test as "yyyy-MM-dd HH:mm:ss". Test 0 reads the live test table and
        /// takes the newest test_id. A test ID reads h_test before XNDSFQ_150, or the suffixed
        /// history table after it, and returns empty when no suffix is found.
        /// </summary>
        public static string GetStartTime(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
        {
            string strQueryChl = "select start_time from ";
            if (nTestID == 0)
            {
                strQueryChl += " test ";
            }
            else
            {
                if (GetSvrVersion(strSvrIP) <Version.ServerVersion.XNDSFQ_150)
                {
                    strQueryChl += " h_test ";
                }
                else
                {
                    string historyTestTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(historyTestTableName))
                    {
                        return string.Empty;
                    }
                    strQueryChl += " h_test" + historyTestTableName + " ";
                }
            }
            strQueryChl = strQueryChl + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID + " and chl_id = " + nChlID;
            if (nTestID != 0)
            {
                strQueryChl = strQueryChl + " and test_id = " + nTestID;
            }
            else
            {

                strQueryChl = strQueryChl + " order by test_id desc limit 1";
            }

            DataView dvChl = MySqlHelper.Execute(strSvrIP, strQueryChl);
            DateTime dtTime = Sql.ParseDateTime(dvChl, 0, "start_time");
            // The parsed value is formatted as is; GetEndTime, by contrast, blanks years before
            // 1970.
            return dtTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// End time of a test, with the table chosen by the same rules as GetStartTime.
        /// </summary>
        public static string GetEndTime(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
        {
            string strQueryChl = "select end_time from ";
            if (nTestID == 0)
            {
                strQueryChl += " test ";
            }
            else
            {
                if (GetSvrVersion(strSvrIP) <Version.ServerVersion.XNDSFQ_150)
                {
                    strQueryChl += " h_test ";
                }
                else
                {
                    string historyTestTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(historyTestTableName))
                    {
                        return string.Empty;
                    }
                    strQueryChl += " h_test" + historyTestTableName + " ";
                }
            }
            strQueryChl = strQueryChl + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID + " and chl_id = " + nChlID;
            if (nTestID != 0)
            {
                strQueryChl = strQueryChl + " and test_id = " + nTestID;
            }
            else
            {

                strQueryChl += " order by test_id desc limit 1";
            }

            string sTime = string.Empty;
            DataView dvChl = MySqlHelper.Execute(strSvrIP, strQueryChl);
            DateTime dtTime = Sql.ParseDateTime(dvChl, 0, "end_time");
            // A year before 1970 gives an empty string; for example, DateTime.MinValue, whose year
            // is 1, shows as blank. Later values are formatted "yyyy-MM-dd HH:mm:ss".
            if (dtTime.Year >= 1970)
            {
                sTime = dtTime.ToString("yyyy-MM-dd HH:mm:ss");
            }

            return sTime;
        }

        /// <summary>
        /// 判断试验是否完成
        /// </summary>
        /// <param name="strSvrIP">服务器IP</param>
        /// <param name="sDevID">设备ID</param>
        /// <param name="btUnitID">UnitID</param>
        /// <param name="nChlID">ChlID</param>
        /// <param name="nTestID">TestID</param>
        /// <returns></returns>
        public static bool IsFinish(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID)
        {
            // Checks whether a test ended normally by counting rows in bts_dfdata_finish (plus the
            // history suffix on XNDSFQ_150+) whose finish_status equals Port.ev_normalfinish. A
            // count above 0 gives true. A missing suffix is logged with the channel and gives
            // false, and any exception is logged and also gives false.
            try
            {
                string strSql = string.Empty;
                DataView dv = null;
                // For example, device 3, unit 1, channel 5 gives "3-1-5", which is used only in
                // the log messages.
                string chlDesc = string.Format("{0}-{1}-{2}", sDevID, btUnitID, nChlID);
                string historyDFTableName = string.Empty;
                if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.XNDSFQ_150)
                {
                    historyDFTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(historyDFTableName))
                    {
                        LogFile.LogErr(string.Format(Resource1.Export1Send18, chlDesc));
                        return false;
                    }
                }
                // On servers before XNDSFQ_150 the suffix stays empty, so the plain
                // bts_dfdata_finish table is queried.
                strSql = "select COUNT(test_id) from bts_dfdata_finish" + historyDFTableName + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID)
                         + " and unit_id = " + btUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID + " and finish_status = " + (int)Port.ev_normalfinish;
                dv = MySqlHelper.Execute(strSvrIP, strSql);
                if (dv.Count < 0)
                {
                    LogFile.LogErr(string.Format(Resource1.Export1Send18, chlDesc));
                    return false;
                }
                else if (Sql.ParseInt32(dv, 0, "COUNT(test_id)") > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }

            return false;
        }

        //连接数据库操作
        private static DataView AsyncMySqlExecute(String strIP, string strSql)
        {
            // Thin wrapper with the AsyncMySqlHandler signature, so that GetChlProInfo can run the
            // query through the delegate's BeginInvoke.
            return MySqlHelper.Execute(strIP, strSql);
        }
        /// <summary>
        /// Delegate type for that asynchronous call. Under .NET Framework, BeginInvoke and
        /// EndInvoke on a delegate run the target on a thread-pool thread.
        /// </summary>
        public delegate DataView AsyncMySqlHandler(String strIP, string strSql);


        /// <summary>
        /// 获取通道保护日志
        /// </summary>
        /// <param name="strSvrIP">数据库IP</param>
        /// <param name="btDevType">设备类型</param>
        /// <param name="sDevID">机箱ID</param>
        /// <param name="btUnitID">UnitID</param>
        /// <param name="nChlID">ChlID</param>
        /// <param name="nTestID">测试ID</param>
        /// <returns></returns>
        public static List<Tuple<int, string>> GetChlProInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
        {
            // Protection log of a test. Rows of h_log_mid (with the history suffix on XNDSFQ_150+)
            // for the channel and test are read in seq_id order. Each row is turned into text
            // through the DevLog dictionary, and only entries at Error level or above are kept, as
            // (step ID, text) pairs. Test 0 is not resolved here, so it queries test_id 0.
            List<Tuple<int, string>> ltData = new List<Tuple<int, string>>();
            string tableHistoryLogMidName = string.Empty;
            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.XNDSFQ_150)
            {
                tableHistoryLogMidName = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(tableHistoryLogMidName))
                {
                    return ltData;
                }
            }
            string strQuery = "SELECT * FROM h_log_mid" + tableHistoryLogMidName + " WHERE ";
            strQuery += " dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
            strQuery = strQuery + " AND unit_id = " + btUnitID + " AND chl_id= " + nChlID + " And test_id= " + nTestID;
            strQuery += " order by seq_id ASC;";

            AsyncMySqlHandler MySqlCallBack = new AsyncMySqlHandler(AsyncMySqlExecute);
            // The query runs on another thread so that the wait below can stop after 5000 ms. On
            // timeout the SQL is logged and the empty list returned, while the started call is
            // left pending.
            IAsyncResult iar = MySqlCallBack.BeginInvoke(strSvrIP, strQuery, null, null);

            //给5秒的时间来查询数据，超时之后不再等待
            if (iar.AsyncWaitHandle.WaitOne(5000))
            {
                DataView dvInfo = MySqlCallBack.EndInvoke(iar);

                List<LogCodeData> lsttpData = new List<LogCodeData>();
                for (int i = 0; i < dvInfo.Count; i++)
                {
                    LogCodeData data = new LogCodeData();
                    string values = string.Empty;
                    // The log row's columns carry the log's values: test_ir holds the log code,
                    // and the charge energy, discharge energy, voltage and current columns feed
                    // the text formatting.
                    UInt32 nCode = Sql.ParseUInt32(dvInfo, i, "test_ir");
                    UInt64 nStepChgAmp = Sql.ParseUInt64(dvInfo, i, "test_engchg");
                    UInt64 nStepDchgAmp = Sql.ParseUInt64(dvInfo, i, "test_engdchg");
                    int nStepVol = Sql.ParseInt32(dvInfo, i, "test_vol");
                    int nStepCur = Sql.ParseInt32(dvInfo, i, "test_cur");
                    int SteqID = Sql.ParseInt32(dvInfo, i, "step_id");
                    data.SteqID = SteqID;
                    if (DevLog.GetInstance().DicLogs.ContainsKey(nCode))
                    {
                        // Current is passed divided by 10 with integer division, so 1235 becomes
                        // 123. The second argument is fixed at 0 and the last at true.
                        values = DevLog.GetInstance().DicLogs[nCode].Text(
                                            nCode, 0
                                            , nStepChgAmp, nStepDchgAmp, nStepVol, nStepCur / 10, true);
                        data.strLog = values;
                        data.logLeaver = DevLog.GetInstance().DicLogs[nCode].LogLeaverr;
                    }
                    else
                    {
                        // Codes missing from DevLog get text of the form "<undefined label>：0x1F"
                        // and level Error, so they always pass the filter below.
                        values = string.Format("{0}：0x{1:X}", Resource.Resource.undefineLog, nCode);
                        data.strLog = values;
                        data.logLeaver = DevLogItem.LogLeaver.Error;
                    }
                    lsttpData.Add(data);
                }

                foreach (var item in lsttpData)
                {
                    // Only Error level and above reaches the result, which keeps the seq_id order
                    // of the query.
                    if (item.logLeaver >= DevLogItem.LogLeaver.Error)
                    {
                        Tuple<int, string> tuIndex = new Tuple<int, string>(item.SteqID, item.strLog);
                        ltData.Add(tuIndex);
                    }
                }
            }
            else
            {
                LogFile.LogErr(string.Format(@"查询数据库sql:{0};超时，不再继续查询", strQuery));
            }

            return ltData;
        }

        /// <summary>
        /// Holds one decoded log row until filtering: its level, its text and the step ID it
        /// belongs to.
        /// </summary>
        private class LogCodeData
        {
            public DevLogItem.LogLeaver logLeaver { set; get; }
            public string strLog { set; get; }
            public int SteqID { set; get; }
        }
        /// <summary>
        /// 获取通道备注及步方名
        /// </summary>
        /// <param name="chl">通道</param>
        /// <param name="nModifyIndex">修改ID</param>
        public static TestNoteChlInfo GetTestNoteChlInfo(Channel chl, int nModifyIndex = -1)
        {
            // chl.TestID is passed on; 0 makes the overload resolve the newest test before
            // querying.
            return GetTestNoteChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, nModifyIndex);
        }

        /// <summary>
        /// Reads the formation name, step name and SN of a test, plus the test GUID on XNDSFQ_150+
        /// servers. Test 0 is resolved first. Newer servers go to GetTestNoteChlInfoPlus. Older
        /// ones read the test_note rows in ascending pair_id order and pick one with the same
        /// nModifyIndex rule as GetStepChlInfo.
        /// </summary>
        public static TestNoteChlInfo GetTestNoteChlInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID=0, int nModifyIndex = -1)
        {
            if(nTestID==0)
            {
                nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
            }
            Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
            if (svrVer >= Version.ServerVersion.XNDSFQ_150)
            {
                return GetTestNoteChlInfoPlus(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID,nModifyIndex, svrVer);
            }
            else
            {
                TestNoteChlInfo testNote = new TestNoteChlInfo();
                string strQueryChl = "select test_name,step_name,";
                // BatchNoDevTypeMin picks the SN column as in GetSn; the alias lets the parse
                // below use one name.
                if (btDevType >= BatchNoDevTypeMin)
                {
                    strQueryChl += " batch_no ";
                }
                else
                {
                    strQueryChl += " testBatch_no as batch_no ";
                }
                strQueryChl = strQueryChl + " from test_note where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID + " and chl_id = " + nChlID;
                strQueryChl = strQueryChl + " and test_id = " + nTestID;
                strQueryChl += " order by pair_id asc";
                DataView dvChl = MySqlHelper.Execute(strSvrIP, strQueryChl);
                // A null view and an empty view both return a blank TestNoteChlInfo.
                if (dvChl == null)
                {
                    return testNote;
                }

                if(dvChl.Count==0)
                {
                    return testNote;
                }

                int nRecordCount = dvChl.Count;

                //历史步方的索引即为记录条数-1
                int nIndex = nRecordCount - 1;

                // Same rule as GetStepChlInfo: nModifyIndex from 1 to count-1 picks row
                // nModifyIndex-1, otherwise the last row. For example, with 3 rows, nModifyIndex 1
                // gives row 0 and nModifyIndex 3 gives row 2.
                if (nModifyIndex > 0 && nModifyIndex < nRecordCount)
                    nIndex = nModifyIndex - 1;

                testNote.SN = Utf8ToUnicode(Sql.ParseStr(dvChl, nIndex, "batch_no"), svrVer); // 中文转utf8

                testNote.FormationName = Sql.ParseStr(dvChl, nIndex, "test_name");

                string strStepName = Sql.ParseStr(dvChl, nIndex, "step_name");
                // Names containing ".xml" or ".csv" take the version-aware Utf8ToUnicode, and all
                // others StrChg.GbkToUnicode. GetStepFileName checks ".xml" alone.
                if (strStepName.ToLower().IndexOf(".xml") >= 0 || strStepName.ToLower().IndexOf(".csv") >= 0)
                {
                    testNote.StepName = Utf8ToUnicode(strStepName, svrVer);
                }
                else
                {
                    testNote.StepName = StrChg.GbkToUnicode(strStepName);
                }

                return testNote;
            }
        }

        /// <summary>
        /// A negative nModifyIndex reads the test's h_test history row, with a blank result when
        /// there is no suffix. An index of 0 or above reads test_modify at that modify_index. Row 0
        /// fills every field, and test_guid is read only on this path.
        /// </summary>
        private static TestNoteChlInfo GetTestNoteChlInfoPlus(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex, Version.ServerVersion svrVer)
        {
            TestNoteChlInfo testNote = new TestNoteChlInfo();
            string strTableName;
            if (nModifyIndex < 0)
            {
                string historyTestTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID); 
                if (string.IsNullOrWhiteSpace(historyTestTableName))
                {
                    return testNote;
                }
                strTableName = " h_test" + historyTestTableName + " ";
            }
            else
            {
                strTableName = "test_modify";
            }
            string strQueryChl = "select test_name,step_name,batch_no,test_guid  from " + strTableName;
            strQueryChl += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID + " and chl_id = " + nChlID;
            strQueryChl += " and test_id = " + nTestID;
            if(nModifyIndex >=0 )
            {
                strQueryChl += " and modify_index = " + nModifyIndex;
            }
            DataView dvChl = MySqlHelper.Execute(strSvrIP, strQueryChl);
            if (dvChl.Count <= 0)
            {
                return testNote;
            }

            testNote.SN = Utf8ToUnicode(Sql.ParseStr(dvChl, 0, "batch_no"), svrVer); // 中文转utf8

            testNote.FormationName = Sql.ParseStr(dvChl, 0, "test_name");

            string strStepName = Sql.ParseStr(dvChl, 0, "step_name");
            // The step name is not checked for an extension here, since this path runs only on
            // XNDSFQ_150+ servers, where the converter returns the text unchanged.
            testNote.StepName = Utf8ToUnicode(strStepName, svrVer);

            testNote.TestGuid = Sql.ParseStr(dvChl, 0, "test_guid");

            return testNote;
        }

        /// <summary>
        /// 获取步方被历史修改次数
        /// </summary>
        /// <param name="strSvrIP">数据库IP</param>
        /// <param name="btDevType">设备类型</param>
        /// <param name="nDevID">机箱ID</param>
        /// <param name="btUnitID">UnitID</param>
        /// <param name="nChlID">ChlID</param>
        /// <param name="nTestID">测试ID</param>		
        public static int GetModifyCount(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID)
        {
            string strQdl;
            // Highest modify_index recorded for the test. It comes from bts_step_modify85, with no
            // unit filter, for types at or above XWJ_65_70, and from bts_step_modify otherwise.
            // max() returns one row even with no modifications, holding NULL, so the result then
            // rests on how Sql.ParseInt32 reads NULL.
            if (btDevType >= (byte)DevType.type.XWJ_65_70)
            {
                strQdl = "SELECT max(modify_index) as max_index FROM `bts_step_modify85` WHERE dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID)
                            + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            }
            else
            {
                strQdl = "SELECT max(modify_index) as max_index FROM `bts_step_modify` WHERE dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID)
                          + " and unit_id = " + btUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            }
            return Sql.ParseInt32(MySqlHelper.Execute(strSvrIP, strQdl), 0, "max_index");
        }

        /// <summary>
        /// 通道当前量程
        /// </summary>
        public static float GetCurrRange(string strSvrIP, Channel chl, uint nTestID)
        {            
            // Charge current range of a test. Before XNDSFQ_150 it is rng_cur of the h_test row.
            // From then on it is rng_cur of the first suffixed h_bts612_chlmap row sorted by
            // aux_chl_map_id, which is the channel's own entry when an aux_chl_map_id 0 row
            // exists. Returns 0 with no suffix or no rows.
            if (GetSvrVersion(strSvrIP) < Version.ServerVersion.XNDSFQ_150)
            {
                string strQueryRange = "select rng_cur,rng_cur_d from h_test where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID)
                               + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID;
                return (float)Sql.ParseDouble(MySqlHelper.Execute(strSvrIP, strQueryRange), 0, "rng_cur");
            }

            string historyDFTableName = LookForTableName(strSvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID);
            if (string.IsNullOrWhiteSpace(historyDFTableName))
            {
                return 0;
            }

            string strQuery = "select * from h_bts612_chlmap" + historyDFTableName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID)
                                 + " and unit_id = " + chl.UnitID + " and chl_map_id = " + chl.ChlID + " and test_id = " + nTestID +
                                 " order by aux_chl_map_id asc";
            DataView dv = MySqlHelper.Execute(strSvrIP, strQuery);            
            if (dv.Count > 0)
            {
                return (float)Sql.ParseDouble(dv, 0, "rng_cur");
            }
            return 0;
        }

        /// <summary>
        /// 获取通道辅助通道
        /// </summary>
        public static List<AuxChl> GetAuxChls(string strSvrIP, Channel chl, uint nTestID)
        {
            // Aux channels mapped to the channel for a test, with test 0 meaning the newest.
            // aux_chl_map_id != 0 leaves out the channel's own row, and the sort returns aux IDs
            // in ascending order.
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
            }

            List<AuxChl> listChl = new List<AuxChl>();

            Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
            // Before XNDSFQ_150 this single h_bts612_chlmap table is read; from then on its
            // history suffix is appended.
            string strTable = "h_bts612_chlmap";
            if (svrVer >= Version.ServerVersion.XNDSFQ_150)
            {
                string historyDFTableName = LookForTableName(strSvrIP, chl, nTestID);
                if(string.IsNullOrWhiteSpace(historyDFTableName))
                {
                    return listChl;
                }
                strTable += historyDFTableName;
            }
            string strSql = "select * from " + strTable + " where dev_uid = " + chl.DevUid
                             + " and unit_id = " + chl.UnitID + " and chl_map_id = " + chl.ChlID + " and test_id = " + nTestID + " and aux_chl_map_id != 0 order by aux_chl_map_id asc";
            DataView dv = MySqlHelper.Execute(strSvrIP, strSql);

            for (int i = 0; i < dv.Count; i++)
            {
                AuxChl item = new AuxChl();
                item.AuxID = Sql.ParseInt32(dv, i, "aux_chl_map_id");
                item.ChlType = (ChlType.type)Sql.ParseInt32(dv, i, "chl_type");

                item.RealChlID = Sql.ParseInt32(dv, i, "real_chl_id");
                // Type and range columns are read only from XNDSFQ_150 onward. Every parsed
                // item is added to the list.
                if (svrVer >= Version.ServerVersion.XNDSFQ_150)
                {
                    item.TypeID = Sql.ParseUInt32(dv, i, "type_id");
                    item.VoltRange = Sql.ParseUInt32(dv, i, "rng_vol");
                    item.TempRange = Sql.ParseUInt32(dv, i, "rng_temp");
                }
                listChl.Add(item);
            }

            return listChl;
        }

        /// <summary>
        /// 获取通道量程(通道、辅助通道、测试信息)
        /// </summary>
        public static void GetChlRange(string strSvrIP, Channel chl)
        {
            // Fills chl in place. On older servers the current ranges come from the channel table,
            // and the aux list from h_bts612_chlmap for the resolved test. Volt and temperature
            // ranges come from bts612_auxchannel. When chl.TestID was set by the caller, the
            // test's own current ranges from h_test then overwrite the channel values. The
            // resolved test ID stays local, so a chl.TestID of 0 skips that last step.
            if (GetSvrVersion(strSvrIP) < Version.ServerVersion.XNDSFQ_150)
            {
                string strSql = "select rng_cur,rng_cur_d,rng_vol from channel where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID)
                             + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID;
                DataView dv = MySqlHelper.Execute(strSvrIP, strSql);

                chl.ChgCurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur");
                chl.DchgCurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur_d");
                chl.VoltRange = Sql.ParseUInt32(dv, 0, "rng_vol");

                uint nTestID = chl.TestID;
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
                }
                strSql = "select * from h_bts612_chlmap where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID)
                            + " and unit_id = " + chl.UnitID + " and chl_map_id = " + chl.ChlID + " and test_id = " + nTestID + " and aux_chl_map_id != 0 order by aux_chl_map_id asc";
                // The aux list is cleared before it is refilled, so repeated calls do not add
                // duplicate entries.
                chl.ListAuxChl.Clear();
                dv = MySqlHelper.Execute(strSvrIP, strSql);
                for (int i = 0; i < dv.Count; i++)
                {
                    AuxChl auxChl = new AuxChl();
                    auxChl.AuxID = Sql.ParseInt32(dv, i, "aux_chl_map_id");
                    auxChl.RealChlID = Sql.ParseInt32(dv, i, "real_chl_id");

                    auxChl.ChlType = (ChlType.type)Sql.ParseInt32(dv, i, "chl_type");

                    chl.ListAuxChl.Add(auxChl);
                }

                strSql = "select rng_vol,rng_temp from bts612_auxchannel where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID)
                          + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID;
                dv = MySqlHelper.Execute(strSvrIP, strSql);
                // Row 0 of bts612_auxchannel gives its ranges to the first aux channel in the
                // list; when the list is empty, a new AuxChl is created to hold them.
                if (dv != null && dv.Count != 0)
                {
                    AuxChl auxChl1 = null;
                    if (chl.ListAuxChl.Count > 0)
                    {
                        auxChl1 = chl.ListAuxChl[0];
                    }
                    else
                    {
                        auxChl1 = new AuxChl();
                        chl.ListAuxChl.Add(auxChl1);
                    }
                    auxChl1.VoltRange = Sql.ParseUInt32(dv, 0, "rng_vol");
                    auxChl1.TempRange = Sql.ParseUInt32(dv, 0, "rng_temp");
                }

                if (chl.TestID != 0)
                {
                    strSql = "select rng_cur,rng_cur_d from h_test where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID)
                                + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + chl.TestID;
                    dv = MySqlHelper.Execute(strSvrIP, strSql);

                    chl.ChgCurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur");
                    chl.DchgCurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur_d");
                }
                return;
            }

            // XNDSFQ_150+ path: the resolved test ID is written back into chl, so the caller's
            // Channel keeps it after this call.
            if(chl.TestID == 0)
            {
                chl.TestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
            }
            if(chl.TestID == 0)// 接收的当前测试Id  有可能是0
            {
                return;
            }

            // With no suffix, chl keeps whatever ranges and aux list it had before the call.
            string historyDFTableName = LookForTableName(strSvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, chl.TestID);
            if (string.IsNullOrWhiteSpace(historyDFTableName))
            {
                return;
            }

            string strSql2 = "select * from h_bts612_chlmap" + historyDFTableName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID)
                                 + " and unit_id = " + chl.UnitID + " and chl_map_id = " + chl.ChlID + " and test_id = " + chl.TestID +
                                 " order by aux_chl_map_id asc";
            
            chl.ListAuxChl.Clear();
            DataView dv2 = MySqlHelper.Execute(strSvrIP, strSql2);

            // Rows are sorted by aux_chl_map_id, and the row with ID 0 holds the channel's own
            // current and voltage ranges. Because that row sorts first, reading row 0 there reads
            // it. Every other row becomes an AuxChl.
            for (int i = 0; i < dv2.Count; i++)
            {
                int nAuxID = Sql.ParseInt32(dv2, i, "aux_chl_map_id");
                if (nAuxID == 0)
                {
                    chl.ChgCurrRange = (float)Sql.ParseDouble(dv2, 0, "rng_cur");
                    chl.DchgCurrRange = (float)Sql.ParseDouble(dv2, 0, "rng_cur_d");
                    chl.VoltRange = Sql.ParseUInt32(dv2, 0, "rng_vol");
                }
                else
                {
                    AuxChl aux = new AuxChl();
                    aux.AuxID = nAuxID;
                    aux.RealChlID = Sql.ParseInt32(dv2, i, "real_chl_id");


                    // 2022年更新，兼容高温高压暂时用
                    if (chl.DevType >= DevType.type.XWJ_65_70)
                    {
                        // Flat-numbered types add 100 to the stored chl_type, so a stored 3
                        // becomes ChlType value 103. This keeps their aux types apart from the
                        // values used by older types.
                        aux.ChlType = (ChlType.type)(Sql.ParseInt32(dv2, i, "chl_type") + 100);
                    }
                    else
                    {
                        aux.ChlType = (ChlType.type)Sql.ParseInt32(dv2, i, "chl_type");
                    }

                    aux.TypeID = Sql.ParseUInt32(dv2, i, "type_id");
                    aux.VoltRange = Sql.ParseUInt32(dv2, 1, "rng_vol");
                    aux.TempRange = Sql.ParseUInt32(dv2, 1, "rng_temp");
                    chl.ListAuxChl.Add(aux);
                }
            }
        }

        /// <summary>
        /// 获取通道当前步方量程
        /// </summary>
        public static List<float> GetCurStepRange(string strSvrIP, Channel chl)
        {
            // Current ranges of the channel's test as a list, read from cur_range of the channel's
            // own row. Before XNDSFQ_150 that row is in h_version_xwj with aux_chl_id 0; after it,
            // in the suffixed h_bts612_chlmap with aux_chl_map_id 0. The list is empty when no
            // suffix is found.
            uint nTestID = chl.TestID;
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
            }

            List<float> rangeList = new List<float>();
            string strSql;
            if (GetSvrVersion(strSvrIP) < Version.ServerVersion.XNDSFQ_150)
            {
                strSql = "select * from h_version_xwj where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID)
                          + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " and aux_chl_id = 0";
            }
            else
            {

                string historyDFTableName = LookForTableName(strSvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(historyDFTableName))
                {
                    return rangeList;
                }
                strSql = "select * from h_bts612_chlmap" + historyDFTableName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID)
                            + " and unit_id = " + chl.UnitID + " and chl_map_id = " + chl.ChlID + " and test_id = " + nTestID + " and aux_chl_map_id = 0";
            }

            DataView dv = MySqlHelper.Execute(strSvrIP, strSql);
            string strValue = Sql.ParseStr(dv, 0, "cur_range");

            // Values are separated by '-'. A '.' after the first character switches to float
            // parsing, so "0.5-5-50" gives 0.5, 5, 50. Otherwise each part is parsed as uint, so
            // "5-50-200" gives 5, 50, 200. Parts that fail to parse are skipped, so an empty value
            // gives an empty list.
            if (strValue.IndexOf('.') > 0)
            {
                string[] strArray = strValue.Split('-');
                for (int i = 0; i < strArray.Count(); i++)
                {
                    float nRang = 0;
                    if (float.TryParse(strArray[i], out nRang))
                    {
                        rangeList.Add(nRang);
                    }
                }
            }
            else
            {
                string[] strArray = strValue.Split('-');
                for (int i = 0; i < strArray.Count(); i++)
                {
                    uint nRang = 0;
                    if (uint.TryParse(strArray[i], out nRang))
                    {
                        rangeList.Add(nRang);
                    }
                }
            }

            return rangeList;
        }

        /// <summary>
        /// 获取并联辅助通道
        /// </summary>
        public static List<Channel> GetParalChls(string strSvrIP, Channel chl)
        {
            // Channels running in parallel with this one for the test, from h_multichl rows whose
            // mulchl_id differs from chl_id. Each result copies type, device and unit from chl and
            // takes mulchl_id as its channel. SvrIP and TestID are left unset on them.
            uint nTestID = chl.TestID;
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
            }

            List<Channel> listParal = new List<Channel>();
            string strSql = "select * from h_multichl where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID)
                             + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " and mulchl_id != chl_id";
            DataView dv = MySqlHelper.Execute(strSvrIP, strSql);
            for (int i = 0; i < dv.Count; i++)
            {
                Channel item = new Channel();
                item.DevType = chl.DevType;
                item.DevID = chl.DevID;
                item.UnitID = chl.UnitID;
                item.ChlID = Sql.ParseInt32(dv, i, "mulchl_id");
                listParal.Add(item);
            }
            return listParal;
        }

        /// <summary>
        /// 获取Ndc路径
        /// </summary>
        public static string GetNdcPath(Channel chl, uint nTestID)
        {
            // The caller's nTestID is used, not chl.TestID; 0 resolves the newest test.
            return GetNdcPath(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID);
        }

        public static string GetNdcPath(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            // Returns ndc_path from the test's h_test row, suffixed on XNDSFQ_150+, with test 0
            // meaning the newest. An empty result is logged with its SQL and returns an empty
            // string, and so does a missing suffix.
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, btDevType, nDevID, nUnitID, nChlID);
            }

            //历史Ndc工步路径存在test_note表
            string testTableName = "h_test";
            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.XNDSFQ_150)
            {
                string historyTestTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                if(string.IsNullOrWhiteSpace(historyTestTableName))
                {
                    return string.Empty;
                }
                testTableName += historyTestTableName;
            }

            string strSql = "select * from " + testTableName + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = " + nUnitID + " and chl_id = "
                            + nChlID + " and test_id = " + nTestID;
            strSql += " limit 1";

            DataView dv = MySqlHelper.Execute(strSvrIP, strSql);
            if (dv.Count <= 0)
            {
                LogFile.LogErr(string.Format("{0}查询记录为空", strSql));
                return string.Empty;
            }

            return Sql.ParseStr(dv, 0, "ndc_path");
        }

        /// <summary>
        /// 数据完整性 试验完工
        /// </summary>
        public static bool CheckFinishTable(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            // Same normal-finish check as IsFinish, but it tests existence with limit 1 instead of
            // counting. It has no exception handling or logging of its own.
            string historyTableName = "";
            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.XNDSFQ_150)
            {
                historyTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                if(string.IsNullOrWhiteSpace(historyTableName))
                {
                    return false;
                }
            }
            string str = "select * from bts_dfdata_finish" + historyTableName + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = " + nUnitID
                       + " and chl_id = " + nChlID + " and test_id = " + nTestID + " and finish_status = " + (int)Port.ev_normalfinish + " limit 1";
            DataView dv = MySqlHelper.Execute(strSvrIP, str);
            if (dv.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取当前设备所有正在启动或完工保护的通道
        /// </summary>
        public static List<Channel> GetCurrChl(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID)
        {
            // Two passes. First, the device's channels are collected into a dictionary keyed by
            // Channel.ToString(), from channel on XNDSFQ_150+ or bts612_chlmap before. Then the
            // live test table is read, and each test row whose channel is in that set is kept with
            // its test_id. A unit or channel of 0 means no filter on it.
            Dictionary<string, Channel> listAllChl = new Dictionary<string, Channel>();
            string strSql;
            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.XNDSFQ_150)
            {
                strSql = "select * from channel where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID);
                // Older types filter unit_id and chl_id directly. Flat-numbered types number
                // channels across units, eight per unit.
                if (devType < DevType.type.XWJ_65_70)
                {
                    if (nUnitID != 0)
                        strSql += " and unit_id = " + nUnitID;
                    if (nChlID != 0)
                        strSql += " and chl_id = " + nChlID;
                }
                else
                {
                    // For flat types, a channel alone is matched by its position within a unit:
                    // (chl_id-1)%8+1, so channel 3 matches flat IDs 3, 11 and 19.
                    if (nUnitID != 0 && nChlID != 0)
                    {
                        // With both unit and channel given, the flat ID is (unit-1)*8+chl; for
                        // example, unit 2, channel 3 gives 11.
                        strSql += " and chl_id = " + ((nUnitID - 1) * 8 + nChlID);
                    }
                    else if (nUnitID != 0)
                        strSql += " and (chl_id - 1) / 8 + 1 = " + nUnitID;
                    else if (nChlID != 0)
                        strSql += " and (chl_id - 1) % 8 + 1 = " + nChlID;
                }
                DataView dvChl = MySqlHelper.Execute(strSvrIP, strSql);
                for (int i = 0; i < dvChl.Count; i++)
                {
                    Channel gChl = new Channel();
                    gChl.SvrIP = strSvrIP;
                    gChl.DevType = devType;
                    gChl.DevID = (ushort)nDevID;
                    gChl.UnitID = Sql.ParseByte(dvChl, i, "unit_id");
                    gChl.ChlID = Sql.ParseInt32(dvChl, i, "chl_id");
                    // Assigning by key keeps one entry per channel, even if rows repeat.
                    listAllChl[gChl.ToString()] = gChl;
                }
            }
            else
            {
                strSql = "select * from bts612_chlmap where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID);
                if (nUnitID != 0)
                    strSql += " and unit_id = " + nUnitID;
                if (nChlID != 0)
                    strSql += " and chl_map_id = " + nChlID;
                DataView dvChl = MySqlHelper.Execute(strSvrIP, strSql);
                for (int i = 0; i < dvChl.Count; i++)
                {
                    Channel gChl = new Channel();
                    gChl.SvrIP = strSvrIP;
                    gChl.DevType = devType;
                    gChl.DevID = (ushort)nDevID;
                    gChl.UnitID = Sql.ParseByte(dvChl, i, "unit_id");
                    gChl.ChlID = Sql.ParseInt32(dvChl, i, "chl_map_id");
                    listAllChl[gChl.ToString()] = gChl;
                }
            }

            strSql = "select * from test where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID);
            // For flat-numbered types the unit filter is dropped. nChlID is then mapped onto
            // the flat chl_id in the same way as the channel query above.
            if (nUnitID != 0 && devType <DevType.type.XWJ_65_70)
            {
                strSql += " and unit_id = " + nUnitID;
            }
            // For flat types with a unit but no channel, this query adds no unit or channel
            // filter, so the channel set from the first pass does the narrowing.
            if (nChlID != 0 && devType < DevType.type.XWJ_65_70)
                strSql += " and chl_id = " + nChlID;
            else if (nChlID != 0 && nUnitID != 0)
                strSql += " and chl_id = " + ((nUnitID - 1) * 8 + nChlID);
            else if (nChlID != 0)
                strSql += " and (chl_id - 1) % 8 + 1 = " + nChlID;
            DataView dv = MySqlHelper.Execute(strSvrIP, strSql);
            List<Channel> listAllCurr = new List<Channel>();
            if (dv == null)
            {
                return listAllCurr;
            }
            for (int i = 0; i < dv.Count; i++)
            {
                Channel gChl = new Channel();
                gChl.SvrIP = strSvrIP;
                gChl.DevType = devType;
                gChl.DevID = (ushort)nDevID;
                gChl.UnitID = Sql.ParseByte(dv, i, "unit_id");
                gChl.ChlID = Sql.ParseInt32(dv, i, "chl_id");
                // Test rows whose channel was not found in the first pass are dropped, along with
                // their test IDs.
                if (listAllChl.ContainsKey(gChl.ToString()))
                {
                    gChl.TestID = Sql.ParseUInt32(dv, i, "test_id");
                    listAllCurr.Add(gChl);
                }
            }
            return listAllCurr;
        }

        /// <summary>
        /// 获取服务器版本号
        /// </summary>
        public static Version.ServerVersion GetSvrVersion(string strSvrIP,bool bSelect = false)
        {
            // Cached per IP unless bSelect forces a re-read. The newest db_ver row (highest
            // pair_id) holds the version as hexadecimal text, for example "1A" gives 26, which is
            // cast to the enum. With no row or an error, the result is XNDSFQ_130 and nothing is
            // cached, so the next call queries again.
            if (!bSelect && _dicSvrVersion.ContainsKey(strSvrIP))
            {
                return _dicSvrVersion[strSvrIP];
            }
            
            Version.ServerVersion nSvrVer = Version.ServerVersion.XNDSFQ_130;
            try
            {
                string strQuery = "select * from db_ver order by pair_id desc limit 1";
                DataView dv = MySqlHelper.Execute(strSvrIP, strQuery);
                if (dv != null)
                {
                    if (dv.Count > 0)
                    {
                        string strBuid = Sql.ParseStr(dv, 0, "version");
                        nSvrVer = (Version.ServerVersion)Convert.ToInt32(strBuid, 16);
                        _dicSvrVersion[strSvrIP] = nSvrVer;
                    }
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return nSvrVer;
        }

        public static string GetSvrVersionStr(string strSvrIP, bool bSelect = false)
        {
            // Same cache-or-read scheme as GetSvrVersion, returning the build_version text of the
            // newest db_ver row, or an empty string.
            if (!bSelect && _dicSvrVersionStr.ContainsKey(strSvrIP))
            {
                return _dicSvrVersionStr[strSvrIP];
            }

            string nSvrVer = string.Empty; 
            try
            {
                string strQuery = "select * from db_ver order by pair_id desc limit 1";
                DataView dv = MySqlHelper.Execute(strSvrIP, strQuery);
                if (dv != null)
                {
                    if (dv.Count > 0)
                    {
                        nSvrVer = Sql.ParseStr(dv, 0, "build_version");
                        _dicSvrVersionStr[strSvrIP] = nSvrVer;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return nSvrVer;
        }

        /// <summary>
        /// 获取最近的历史数据表
        /// </summary>
        public static string GetLastTableName(string strSvrIP)
        {
            string strLastHistoryTableName = string.Empty;
            try
            {
                // Table names in schema bts63 that start with h_test, sorted descending as text.
                // The first name, minus its six-character "h_test" prefix, is returned as the
                // suffix; for example, "h_testX" gives "X". Returns an empty string when nothing
                // matches or on error.
                string strQuery = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE 'h_test%' ORDER BY table_name DESC";
                DataView dv = MySqlHelper.Execute(strSvrIP, strQuery);
                if (dv != null)
                {
                    if (dv.Count > 0)
                    {
                        strLastHistoryTableName = Sql.ParseStr(dv, 0, "TABLE_NAME").Substring(6);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return strLastHistoryTableName;
        }

        /// <summary>
        /// 查询所有的历史数据表
        /// </summary>
        public static List<string> GetAllTableName(string strSvrIP)
        {
            List<string> listHistoryTableName = new List<string>();
            try
            {
                string strQuery = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE 'h_test%' ORDER BY table_name DESC";
                DataView dv = MySqlHelper.Execute(strSvrIP, strQuery);
                if (dv != null)
                {
                    for (int i = 0; i < dv.Count; ++i)
                    {
                        string strTableName = Sql.ParseStr(dv, i, "TABLE_NAME");
                        // Only 14-character names are kept, meaning "h_test" plus an
                        // eight-character suffix, so the bare h_test table and other lengths are
                        // skipped. The suffixes keep the descending order of the query.
                        if(strTableName.Length!=14)
                        {
                            continue;
                        }
                        listHistoryTableName.Add(strTableName.Substring(6));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return listHistoryTableName;
        }

        public static string LookForTableName(string strSvrIP, Channel chl, uint nTestID)
        {
            // Shortcut that takes type, device, unit and channel from chl, with the test given
            // separately.
            return LookForTableName(strSvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID);
        }

        /// <summary>
        /// 查找历史数据表
        /// </summary>
        public static string LookForTableName(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            try
            {
                // Three lookups, and the first hit wins. First, the live test table's table_name
                // for this test. Second, whether the highest h_test table holds the test, which
                // gives that table's suffix. Third, test_table, whose answer is the only one
                // cached. Errors go to the console and return an empty string, which callers treat
                // as no data.
                string chlDesc = string.Format("{0}-{1}-{2}-{3}-{4}-{5}", strSvrIP, devType, nDevID, nUnitID, nChlID, nTestID);
                if (_dicTableName.ContainsKey(chlDesc))
                {
                    return _dicTableName[chlDesc];
                }
                // Step 1. 未完工表
                string strCommonWhere = " dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID) + " and unit_id = " + nUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID;
                string strQueryChl = "select table_name from test where " + strCommonWhere + " order by test_id desc limit 1";
                DataView dv = MySqlHelper.Execute(strSvrIP, strQueryChl);
                if (dv != null && dv.Count > 0)
                {
                    // This suffix comes from the live row itself and is returned without caching.
                    return Sql.ParseStr(dv, 0, "table_name");
                }

                // Step 2. 正常已完工表
                string strLastTableName = GetLastTableName(strSvrIP);
                if (!string.IsNullOrWhiteSpace(strLastTableName))
                {
                    strQueryChl = "select table_name from h_test" + strLastTableName + " where " + strCommonWhere;
                    dv = MySqlHelper.Execute(strSvrIP, strQueryChl);
                    if (dv != null && dv.Count > 0)
                    {
                        // Found in the highest history table, so that table's suffix is returned,
                        // also uncached.
                        return strLastTableName;
                    }
                }

                // Step 3. 历史指向表
                strQueryChl = "select table_name from test_table where " + strCommonWhere;
                dv = MySqlHelper.Execute(strSvrIP, strQueryChl);
                if (dv != null && dv.Count > 0)
                {
                    string strTableName = Sql.ParseStr(dv, 0, "table_name");
                    _dicTableName[chlDesc] = strTableName;
                    return strTableName;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return string.Empty;
        }

        /// <summary>
        /// 以备注查询历史测试ID
        /// </summary>
        public static uint GetLgTestIDByRemark(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID, string strRemark)
        {
            // Finds a test ID by its remark. On XNDSFQ_150+ every history table with an
            // eight-character suffix is searched, in GetAllTableName's descending order; on older
            // servers test_note is searched. info must equal the remark, or the remark followed by
            // " #up#". The first table yielding a test_id above 0 wins, and 0 means none.
            Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
            List<string> listHistoryName = new List<string>();
            // 数据流程：1.接收时保存到对应的历史数据表;2.若非历史数据则存入测试备注表
            if (svrVer >= Version.ServerVersion.XNDSFQ_150)
            {
                foreach (string str in GetAllTableName(strSvrIP))
                {
                    listHistoryName.Add("h_test" + str);
                }
            }
            else
            {
                listHistoryName.Add("test_note");
            }
            if (svrVer < Version.ServerVersion.XNDSFQ_150)
            {
                // Older servers' text is read back through a UTF-8 conversion elsewhere in this
                // class, so the remark is converted the same way before escaping, which lets it
                // match the stored text.
                strRemark = EscapeSqlValue(StrChg.UnicodeToUtf8Str(strRemark));
            }
            else
            {
                strRemark = EscapeSqlValue(strRemark);
            }
            foreach (string m_str in listHistoryName)
            {
                string strQuery = "select * from " + m_str
                    + " where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID)
                    + " and unit_id = " + nUnitID + " and chl_id = " + nChlID + " and (info like '" + strRemark + "' or info like '" + strRemark + " #up#') ";
                if (svrVer < Version.ServerVersion.XNDSFQ_150)
                {
                    strQuery += "order by pair_id desc";
                }
                
                uint nID = Sql.ParseUInt32(MySqlHelper.Execute(strSvrIP, strQuery), 0, "test_id");
                if (nID > 0)
                {
                    return nID;
                }
            }
            return 0;
        }

        /// <summary>
        /// 查看电池称条码是否存在
        /// </summary>
        public static bool IsBarcodeExistInHistory(string strSvrIP, string strBarcode)
        {
            // A blank barcode is never looked up. XNDSFQ_150+ servers check each history table in
            // turn and stop at the first hit; older servers check barcode_history once.
            if (string.IsNullOrWhiteSpace(strBarcode))
            {
                return false;
            }

            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.XNDSFQ_150)
            {
                foreach (string strTable in GetAllTableName(strSvrIP))
                {
                    string strQuery = "SELECT * FROM h_test" + strTable + " WHERE battery_code = '" + EscapeSqlValue(strBarcode) + "' LIMIT 1;";
                    DataView dv = MySqlHelper.Execute(strSvrIP, strQuery);
                    if (dv!=null && dv.Count > 0)
                    {
                        return true;
                    }
                }
            }
            else 
            {
                string strQuery = "select * from barcode_history WHERE battery_code = '" + EscapeSqlValue(strBarcode) + "' LIMIT 1;";
                DataView dv = MySqlHelper.Execute(strSvrIP, strQuery);
                if (dv != null && dv.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 获取相应的dbc文档
        /// </summary>
        public static byte[] GetSqlDBCdata(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex)
        {
            try
            {
                // Blank connection settings on the shared MySqlHelper are filled with defaults
                // before any query. The change stays in place for every later call, not only this
                // one.
                if (MySqlHelper.DbName == null || MySqlHelper.DbName.Trim().Length == 0)
                {
                    MySqlHelper.DbName = "bts63";
                }
                if (MySqlHelper.UserName == null || MySqlHelper.UserName.Trim().Length == 0)
                {
                    MySqlHelper.UserName = "BtsClient";
                }
                if (MySqlHelper.Pwd == null || MySqlHelper.Pwd.Trim().Length == 0)
                {
                    MySqlHelper.Pwd = "<db-password>";
                }
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
                }
                string historyDFTableName = string.Empty;
                if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.XNDSFQ_150)
                {
                    historyDFTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(historyDFTableName))
                    {
                        return null;
                    }
                }
                // A negative modify index, such as the default -1, reads modification 0.
                int m_modifyindex = 0;
                if (nModifyIndex >= 0)
                {
                    m_modifyindex = nModifyIndex;
                }
                string strCurveQuerySql = string.Empty;
                // The table is dbc on older servers and dbc plus the history suffix from
                // XNDSFQ_150 on.
                strCurveQuerySql = "select dbc_data from dbc" + historyDFTableName + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID)
                            + " and unit_id = " + btUnitID + " and chl_id = " + nChlID + " and test_id =" + nTestID
                            + " and modify_index =" + m_modifyindex;
                DataView dv = MySqlHelper.Execute(strSvrIP, strCurveQuerySql);
                if (dv.Count > 0)
                {
                    byte[] byte_dbcdata = Sql.ParseBytes(dv, 0, "dbc_data");
                    // The blob is read as text with Encoding.Default and handed to
                    // StrChg.Str16ToBuf, whose bytes are returned. The result is null when no row
                    // is found, or on an exception, which is logged.
                    return StrChg.Str16ToBuf(System.Text.Encoding.Default.GetString(byte_dbcdata)).ToArray();
                }
                return null;
            }
            catch (Exception err)
            {
                LogFile.LogHit(string.Format("函数GetSqlDBCdata异常消息{0}", err.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 获取电池电柜移动至的通道
        /// </summary>
        public static List<Tuple<Channel, uint>> GetMoveChl(Channel chl, uint nTestID)
        {
            // Channels the battery ran on before it reached chl, oldest first, each paired with
            // the max_seq_id of its move. Returns null on an exception, and an empty list when the
            // test was never moved to this channel.
            List<Tuple<Channel, uint>> listChl = new List<Tuple<Channel, uint>>();

            try
            {
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
                }

                string strSql = "select * from h_bts_step_move where move_dev_uid = " + chl.DevUid
                                + " and move_unit_id = " + chl.UnitID + " and move_chl_id = " + chl.ChlID + " and move_test_id =" + nTestID;
                DataView dt = MySqlHelper.Execute(chl.SvrIP, strSql);
                if (dt.Count > 0)
                {
                    // The move record that ended on this channel and test gives the chain's
                    // first_test_index and this move's position in the chain.
                    int nCurrMoveIndex = Sql.ParseInt32(dt, 0, "cur_move_index");
                    UInt64 nTestIndex = Sql.ParseUInt64(dt, 0, "first_test_index");

                    // Every move of the same chain up to this one, keyed by target channel and
                    // test, each holding its source, target and max_seq_id.
                    strSql = "select * from h_bts_step_move where first_test_index = " + nTestIndex + " and cur_move_index <= " + nCurrMoveIndex + " order by cur_move_index asc";
                    string strChl;
                    Dictionary<string, Tuple<Channel, Channel, uint>> m_dicChl = new Dictionary<string, Tuple<Channel, Channel, uint>>();
                    DataView dtMove = MySqlHelper.Execute(chl.SvrIP, strSql);
                    for (int i = 0; i < dtMove.Count; i++)
                    {
                        uint nMaxSeqID = Sql.ParseUInt32(dtMove, i, "max_seq_id");

                        Channel preChl = new Channel();
                        preChl.SvrIP = chl.SvrIP;
                        preChl.DevUid = Sql.ParseUInt32(dtMove, i, "dev_uid");
                        preChl.UnitID = Sql.ParseByte(dtMove, i, "unit_id");
                        preChl.ChlID = Sql.ParseInt32(dtMove, i, "chl_id");
                        preChl.TestID = Sql.ParseUInt32(dtMove, i, "test_id");

                        Channel currChl = new Channel();
                        currChl.SvrIP = chl.SvrIP;
                        currChl.DevUid = Sql.ParseUInt32(dtMove, i, "move_dev_uid");
                        currChl.UnitID = Sql.ParseByte(dtMove, i, "move_unit_id");
                        currChl.ChlID = Sql.ParseInt32(dtMove, i, "move_chl_id");
                        currChl.TestID = Sql.ParseUInt32(dtMove, i, "move_test_id");

                        strChl = string.Format("{0}-{1}", currChl.ToString(), currChl.TestID);
                        m_dicChl[strChl] = new Tuple<Channel, Channel, uint>(preChl, currChl, nMaxSeqID);
                    }

                    strChl = string.Format("{0}-{1}", chl.ToString(), nTestID);
                    // Walks back from chl: each step puts the source at the front and continues
                    // from it. For moves A→B then B→C, called for C: key C adds B, key B adds A,
                    // and key A is absent, so the result is [A, B].
                    while (m_dicChl.ContainsKey(strChl))
                    {
                        listChl.Insert(0, new Tuple<Channel, uint>(m_dicChl[strChl].Item1, m_dicChl[strChl].Item3));
                        strChl = string.Format("{0}-{1}", m_dicChl[strChl].Item1.ToString(), m_dicChl[strChl].Item1.TestID);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("GetMoveChl{0}", ex.ToString()));
                return null;
            }
            return listChl;
        }

        /// <summary>
        /// 获取通道号的相应的条码BMS返回的条码
        /// </summary>
        public static string GetBdmsBarcode(string strSvrIP, string strBatteryBarcode)
        {
            // Looks up the battery code and returns the creator column of the matching test.
            // XNDSFQ_150+ reads the live test table directly. Older servers take dev_uid, unit,
            // channel and test from barcode_current, then read the newest test_note row. Returns
            // empty when nothing is found; exceptions are logged.
            string m_BarcodeBuffer = string.Empty;
            try
            {
                if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.XNDSFQ_150)
                {
                    string strQuery = "select * from test where battery_code = '" + EscapeSqlValue(strBatteryBarcode) + "'";
                    DataView dv = MySqlHelper.Execute(strSvrIP, strQuery);
                    if (dv != null && dv.Count > 0)
                    {
                        m_BarcodeBuffer = Sql.ParseStr(dv, 0, "creator");
                    }
                }
                else
                {
                    string strQuery1 = "select * from barcode_current where battery_code = '" + EscapeSqlValue(strBatteryBarcode) + "'";
                    DataView dv1 = MySqlHelper.Execute(strSvrIP, strQuery1);
                    if (dv1 != null && dv1.Count > 0)
                    {
                        uint nDevUid = Sql.ParseUInt32(dv1, 0, "dev_uid");
                        uint nTestID = Sql.ParseUInt32(dv1, 0, "test_id");

                        byte btUnitId = Sql.ParseByte(dv1, 0, "unit_id");
                        byte btChlId = Sql.ParseByte(dv1, 0, "chl_id");

                        string strQuery = "select * from test_note where test_id = " + nTestID + " and dev_uid = " + nDevUid
                            + " and unit_id = " + btUnitId + " and chl_id = " + btChlId + " order by pair_id desc limit 1";
                        dv1 = MySqlHelper.Execute(strSvrIP, strQuery);
                        if (dv1 != null && dv1.Count > 0)
                        {
                            m_BarcodeBuffer = Sql.ParseStr(dv1, 0, "creator");

                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());

            }
            return m_BarcodeBuffer;
        }

        /// <summary>
        /// 通讯盒macan表创建
        /// </summary>
        /// <param name="strIp"></param>
        public static void CreateCommBoxMapTable(string strIp)
        {
            //创建通讯盒mcac数据库
            string strQuery = "CREATE TABLE IF NOT EXISTS ChlBoxMacBind "
                + "( `dev_uid` int(10) unsigned NOT NULL DEFAULT '0',"
                + "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,"
                + "`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,"
                + "`box_mac` TinyBlob,"
                + "PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`)) ENGINE = InnoDB;";

            // The key is dev_uid, unit and channel, and box_mac holds the comma-joined MAC list
            // written by CreateChlBoxMapSqlStr. IF NOT EXISTS lets this run on every start without
            // error when the table is already there.
            MySqlHelper.ExecuteNonQuery(strIp, strQuery);
        }

        /// <summary>
        /// 更新通道对应的通讯盒mcac
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="listChl"></param>
        public static void UpdateChlBoxMac(string strIp, List<Channel> listChl)
        {
            try
            {
                // All statements are built first, then run one by one. An exception stops the
                // remaining ones and is logged. Channels whose statement came back empty are
                // skipped.
                List<string> listSql = new List<string>();
                foreach (Channel chl in listChl)
                {
                    string queryStr = CreateChlBoxMapSqlStr(chl);
                    if (!string.IsNullOrWhiteSpace(queryStr))
                    {
                        listSql.Add(queryStr);
                    }
                }

                foreach (string sql in listSql)
                {
                    MySqlHelper.ExecuteNonQuery(strIp, sql);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 更新通道对应的通讯盒mcac
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="chl"></param>
        public static void UpdateChlBoxMac(string strIp, Channel chl)
        {
            try
            {
                // Single-channel form: one statement, run only when it was built without error.
                string queryStr = CreateChlBoxMapSqlStr(chl);
                if (!string.IsNullOrWhiteSpace(queryStr))
                {
                    MySqlHelper.ExecuteNonQuery(strIp, queryStr);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 构建通道id和mac的绑定关系
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public static string CreateChlBoxMapSqlStr(Channel chl)
        {
            try
            {
                // The MACs are joined with commas, for example ["M1", "M2"] gives "M1,M2", then
                // escaped. The insert replaces box_mac when the channel's key already exists, so
                // the stored list becomes the channel's whole current list.
                string strBoxMac = EscapeSqlValue(string.Join(",", chl.ListMac));
                uint temp_Dev_uid = ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID);

                string queryStr = "insert into ChlBoxMacBind (dev_uid, unit_id, chl_id, box_mac)";
                queryStr += string.Format("values ('{0}', '{1}' ,'{2}', '{3}') ", temp_Dev_uid, chl.UnitID, chl.ChlID, strBoxMac);
                queryStr += "ON DUPLICATE KEY UPDATE `box_mac` = '" + strBoxMac + "'";

                return queryStr;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // An error gives an empty string, which both UpdateChlBoxMac overloads skip.
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取通道对应的通讯盒mac
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="listChl"></param>
        public static void GetChlBoxMac(string strIp, List<Channel> listChl)
        {
            try
            {
                if (null == listChl)
                {
                    return;
                }

                // One query per distinct dev_uid, so several channels of one device share a single
                // read.
                List<string> listSql = new List<string>();
                foreach (Channel chl in listChl)
                {
                    uint temp_Dev_uid = ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID);
                    string query = string.Format("select * from ChlBoxMacBind where dev_uid = {0}", temp_Dev_uid);
                    if (!listSql.Contains(query))
                    {
                        listSql.Add(query);
                    }
                }

                foreach (string sql in listSql)
                {
                    DataView resultDv = MySqlHelper.Execute(strIp, sql);
                    for (int i = resultDv.Count, cnt = 0; cnt < i; cnt++)
                    {
                        ushort nDevID = ValueValidate.GetDevIDFromDevUid(Sql.ParseUInt32(resultDv, cnt, "dev_uid"));
                        byte nUnitID = Sql.ParseByte(resultDv, cnt, "unit_id");
                        int nChlID = Sql.ParseInt32(resultDv, cnt, "chl_id");

                        // Rows are matched to channels by device ID, unit and channel; rows with
                        // no matching channel are ignored.
                        Channel temp_Chl = listChl.Find(p => p.DevID == nDevID && p.UnitID == nUnitID && p.ChlID == nChlID);

                        if (null != temp_Chl)
                        {
                            // Split on commas, dropping empty entries. MACs already in the list
                            // are not added again, so the stored and existing entries merge.
                            string[] boxMacs = Sql.ParseStr(resultDv, cnt, "box_mac").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string boxMac in boxMacs)
                            {
                                if (!temp_Chl.ListMac.Contains(boxMac))
                                {
                                    temp_Chl.ListMac.Add(boxMac);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return;
        }

        /// <summary>
        /// 根据条码获取通道和设备的对应关系
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="listZwj"></param>
        /// <param name="strMac"></param>
        /// <returns></returns>
        public static List<int[]> GetChlOfBoxMac(string strIp, List<Device> listZwj, string strMac)
        {
            List<int[]> list_ChlID = new List<int[]>();
            try
            {
                // FIND_IN_SET matches strMac as a whole element of the comma-separated box_mac.
                // The OR clauses limit rows to the given devices; with two devices the tail reads
                // "AND ( dev_uid = a OR dev_uid = b ) ORDER BY dev_uid".
                StringBuilder sqlStr = new StringBuilder(string.Concat("SELECT * FROM ChlBoxMacBind WHERE FIND_IN_SET('", EscapeSqlValue(strMac), "', box_mac) AND ("));
                for (int i = 0; i < listZwj.Count; ++i)
                {
                    Device sZwj = listZwj[i];
                    uint temp_Dev_uid = ValueValidate.MakeDevUid((byte)(sZwj.DevType), (int)(sZwj.DevID));
                    if (i > 0)
                    {
                        sqlStr.Append("OR");
                    }
                    sqlStr.Append(string.Format(" dev_uid = {0} ", temp_Dev_uid));
                }

                sqlStr.Append(") ORDER BY dev_uid");

                DataView resultDv = MySqlHelper.Execute(strIp, sqlStr.ToString());
                for (int i = 0, cnt = resultDv.Count; i < cnt; i++)
                {
                    List<int> list_ChlBoxMap = new List<int>();
                    uint temp_Dev_Uid = Sql.ParseUInt32(resultDv, i, "dev_uid");

                    // Each result is {device type, device ID, unit, channel}, with the first two
                    // split back out of dev_uid.
                    list_ChlBoxMap.Add((int)(ValueValidate.GetDevTypeFromDevUid(temp_Dev_Uid)));
                    list_ChlBoxMap.Add((int)(ValueValidate.GetDevIDFromDevUid(temp_Dev_Uid)));
                    list_ChlBoxMap.Add(Sql.ParseByte(resultDv, i, "unit_id"));
                    list_ChlBoxMap.Add(Sql.ParseInt32(resultDv, i, "chl_id"));

                    list_ChlID.Add(list_ChlBoxMap.ToArray());
                }

                return list_ChlID;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return list_ChlID;
            }
        }

        /// <summary>
        /// 转义SQL字符串值
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string strValue)
        {
            // Null or empty input comes back unchanged.
            if (string.IsNullOrEmpty(strValue))
            {
                return strValue;
            }
            // global:: is needed because, inside class MySql, the name MySql binds to this class
            // rather than to the MySql.Data namespace. The unqualified MySqlHelper used elsewhere
            // here is a different type.
            return global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strValue);
        }
        #endregion

        #region 总线序号映射 / 辅助CAN采样点映射
        // The bus index map and the aux CAN sampling map are kept per channel in two tables of the
        // server's database; the lists are held as comma-joined numbers ("1,2"), the sampling
        // points per CAN bus as "bus:point,point;bus:point".

        /// <summary>
        /// Creates the bus index map table (bus_index_map) when the server's database lacks it.
        /// </summary>
        public static void CreateBusIndexMapTable(string strIp)
        {
            // chl_id is smallint here, unlike tinyint in ChlBoxMacBind, so channel numbers above
            // 255 fit. There is one row per channel, keyed by dev_uid, unit and channel, and each
            // list column is varchar(64).
            string strQuery = "CREATE TABLE IF NOT EXISTS bus_index_map "
                + "( `dev_uid` int(10) unsigned NOT NULL DEFAULT '0',"
                + "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,"
                + "`chl_id` smallint(5) unsigned NOT NULL DEFAULT '0' ,"
                + "`can_bus` varchar(64) NOT NULL DEFAULT '',"
                + "`msg_chl` varchar(64) NOT NULL DEFAULT '',"
                + "`rs485_bus` varchar(64) NOT NULL DEFAULT '',"
                + "PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`)) ENGINE = InnoDB;";
            MySqlHelper.ExecuteNonQuery(strIp, strQuery);
        }

        /// <summary>
        /// The bus index map of each channel given, in their order: what the table holds for it,
        /// or empty lists.
        /// </summary>
        public static List<BusIndexMap> GetAllListBusIndexMap(string strIp, List<Channel> listChl)
        {
            List<BusIndexMap> list = new List<BusIndexMap>();
            // Per-call cache, so each device's rows are read once however many of its channels are
            // listed.
            Dictionary<uint, DataView> rowsByDev = new Dictionary<uint, DataView>();
            foreach (Channel chl in listChl)
            {
                BusIndexMap map = new BusIndexMap();
                map.DevType = chl.DevType;
                map.DevID = chl.DevID;
                map.UnitID = chl.UnitID;
                map.ChlID = chl.ChlID;
                DataRowView row = FindMapRow(strIp, "bus_index_map", map.DevUid, map.UnitID, map.ChlID, rowsByDev);
                if (row != null)
                {
                    // Each column goes through ParseByteList, so "1, 2,x,300" gives [1, 2]. A
                    // channel with no row keeps the lists BusIndexMap starts with.
                    map.ListCanBusIndex = ParseByteList(row["can_bus"].ToString());
                    map.ListMsgChl = ParseByteList(row["msg_chl"].ToString());
                    map.ListRs485BusIndex = ParseByteList(row["rs485_bus"].ToString());
                }
                list.Add(map);
            }
            return list;
        }

        /// <summary>
        /// Writes each channel's bus index map over what the table held for it.
        /// </summary>
        public static void UpdateBusIndex(string strIp, List<BusIndexMap> list)
        {
            foreach (BusIndexMap map in list)
            {
                // REPLACE INTO deletes any row with the same key and inserts the new one, so all
                // three columns are written together. Lists are comma-joined: [1, 3] gives "1,3",
                // and an empty list gives "". Values are passed as parameters.
                MySqlHelper.GetDataSet(strIp,
                    "REPLACE INTO bus_index_map (dev_uid, unit_id, chl_id, can_bus, msg_chl, rs485_bus) VALUES (@uid, @unit, @chl, @can, @msg, @rs485)",
                    new MySqlParameter("@uid", map.DevUid), new MySqlParameter("@unit", map.UnitID), new MySqlParameter("@chl", map.ChlID),
                    new MySqlParameter("@can", string.Join(",", map.ListCanBusIndex)), new MySqlParameter("@msg", string.Join(",", map.ListMsgChl)),
                    new MySqlParameter("@rs485", string.Join(",", map.ListRs485BusIndex)));
            }
        }

        /// <summary>
        /// Creates the aux CAN sampling map table (aux_can_bus_index_map) when the server's database
        /// lacks it.
        /// </summary>
        public static void CreateAuxCANBusIndexMapTable(string strIp)
        {
            // Same key as bus_index_map. sampling is varchar(1024), wider than can_bus, because it
            // holds the per-bus point lists.
            string strQuery = "CREATE TABLE IF NOT EXISTS aux_can_bus_index_map "
                + "( `dev_uid` int(10) unsigned NOT NULL DEFAULT '0',"
                + "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,"
                + "`chl_id` smallint(5) unsigned NOT NULL DEFAULT '0' ,"
                + "`can_bus` varchar(64) NOT NULL DEFAULT '',"
                + "`sampling` varchar(1024) NOT NULL DEFAULT '',"
                + "PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`)) ENGINE = InnoDB;";
            MySqlHelper.ExecuteNonQuery(strIp, strQuery);
        }

        /// <summary>
        /// The aux CAN sampling map of each channel given, in their order: what the table holds for
        /// it, or empty lists.
        /// </summary>
        public static List<AuxCanIndexMap> GetAllListAuxCANBusIndexMap(string strIp, List<Channel> listChl)
        {
            List<AuxCanIndexMap> list = new List<AuxCanIndexMap>();
            Dictionary<uint, DataView> rowsByDev = new Dictionary<uint, DataView>();
            foreach (Channel chl in listChl)
            {
                AuxCanIndexMap map = new AuxCanIndexMap();
                map.DevType = chl.DevType;
                map.DevID = chl.DevID;
                map.UnitID = chl.UnitID;
                map.ChlID = chl.ChlID;
                // The table name passed here is the fixed name of this method's own table.
                DataRowView row = FindMapRow(strIp, "aux_can_bus_index_map", map.DevUid, map.UnitID, map.ChlID, rowsByDev);
                if (row != null)
                {
                    // can_bus is parsed as bytes, then widened to int for this map's list.
                    map.ListCanBusIndex = ParseByteList(row["can_bus"].ToString()).ConvertAll(b => (int)b);
                    // The sampling format is "bus:point,point;bus:point", so "1:3,4;2:7" gives (1,
                    // [3, 4]) and (2, [7]). Segments without exactly one ':' or with a non-numeric
                    // bus are skipped. Bad points are dropped, so "2:x" gives (2, []).
                    foreach (string strBus in row["sampling"].ToString().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] parts = strBus.Split(':');
                        int nBus;
                        if (parts.Length == 2 && int.TryParse(parts[0], out nBus))
                        {
                            List<int> points = new List<int>();
                            foreach (string strPoint in parts[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                int nPoint;
                                if (int.TryParse(strPoint, out nPoint))
                                {
                                    points.Add(nPoint);
                                }
                            }
                            map.ListCanSamplingIndex.Add(new Tuple<int, List<int>>(nBus, points));
                        }
                    }
                }
                list.Add(map);
            }
            return list;
        }

        /// <summary>
        /// Writes each channel's aux CAN sampling map over what the table held for it.
        /// </summary>
        public static void UpdateAuxCANBusIndex(string strIp, List<AuxCanIndexMap> list)
        {
            foreach (AuxCanIndexMap map in list)
            {
                // Inverse of the parse in GetAllListAuxCANBusIndexMap: (1, [3, 4]) gives "1:3,4",
                // then the buses are joined with ';'.
                List<string> sampling = new List<string>();
                foreach (Tuple<int, List<int>> item in map.ListCanSamplingIndex)
                {
                    sampling.Add(item.Item1 + ":" + string.Join(",", item.Item2));
                }
                MySqlHelper.GetDataSet(strIp,
                    "REPLACE INTO aux_can_bus_index_map (dev_uid, unit_id, chl_id, can_bus, sampling) VALUES (@uid, @unit, @chl, @can, @sampling)",
                    new MySqlParameter("@uid", map.DevUid), new MySqlParameter("@unit", map.UnitID), new MySqlParameter("@chl", map.ChlID),
                    new MySqlParameter("@can", string.Join(",", map.ListCanBusIndex)), new MySqlParameter("@sampling", string.Join(";", sampling)));
            }
        }

        /// <summary>
        /// A channel's row of a map table, the device's rows read once (by its UID) and kept in
        /// rowsByDev; null when the table has none.
        /// </summary>
        private static DataRowView FindMapRow(string strIp, string strTable, uint nDevUid, byte nUnitID, int nChlID, Dictionary<uint, DataView> rowsByDev)
        {
            DataView rows;
            // A read that fails or returns no table is stored as an empty DataView. The device is
            // then not queried again in this call, and all its channels get null.
            if (!rowsByDev.TryGetValue(nDevUid, out rows))
            {
                // The table name is concatenated into the SQL; both callers pass one of the two
                // fixed map table names.
                DataSet ds = MySqlHelper.GetDataSet(strIp, "SELECT * FROM " + strTable + " WHERE dev_uid = @uid", new MySqlParameter("@uid", nDevUid));
                rows = (ds != null && ds.Tables.Count > 0) ? ds.Tables[0].DefaultView : new DataView();
                rowsByDev[nDevUid] = rows;
            }
            foreach (DataRowView row in rows)
            {
                // Linear scan comparing unit and channel as ints; the first match is returned.
                if (Convert.ToInt32(row["unit_id"]) == nUnitID && Convert.ToInt32(row["chl_id"]) == nChlID)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Comma-joined numbers as a list; what is not a number in 0-255 is left out.
        /// </summary>
        private static List<byte> ParseByteList(string strValue)
        {
            List<byte> list = new List<byte>();
            // Null becomes an empty list. Entries are trimmed before parsing, so " 4" counts as 4.
            foreach (string str in (strValue ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                byte b;
                if (byte.TryParse(str.Trim(), out b))
                {
                    list.Add(b);
                }
            }
            return list;
        }
        #endregion

        /// <summary>
        /// The creator of a channel's test (its file name, as the start dialogs record it); test 0 is
        /// the channel's current test. Empty when the server has no such test.
        /// </summary>
        public static string GetCreator(Channel chl, uint nTestID)
        {
            string strCreator = string.Empty;
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(chl);
            }
            Version.ServerVersion svrVer = GetSvrVersion(chl.SvrIP);
            string strSql;
            if (svrVer >= Version.ServerVersion.XNDSFQ_150)
            {
                string historyTestTableName = LookForTableName(chl.SvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(historyTestTableName))
                {
                    return strCreator;
                }
                strSql = "select * from h_test" + historyTestTableName + " where dev_uid = @uid and unit_id = @unit and chl_id = @chl and test_id = @test";
            }
            else
            {
                strSql = "select * from test_note where dev_uid = @uid and unit_id = @unit and chl_id = @chl and test_id = @test order by pair_id desc limit 1";
            }
            // Same table choice as GetCreator(Channel), but the key values are passed as
            // MySqlParameters and the test comes from the argument instead of chl.TestID. The
            // result is read only when a table with at least one row came back.
            DataSet ds = MySqlHelper.GetDataSet(chl.SvrIP, strSql, new MySqlParameter("@uid", chl.DevUid), new MySqlParameter("@unit", chl.UnitID),
                new MySqlParameter("@chl", chl.ChlID), new MySqlParameter("@test", nTestID));
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].DefaultView.Count > 0)
            {
                strCreator = Sql.ParseStr(ds.Tables[0].DefaultView, 0, "creator");
                strCreator = Utf8ToUnicode(strCreator, svrVer);
            }
            return strCreator;
        }

        // The same queries with the device type given as an int (as the right menu passes it).
        public static uint GetCurrTestID(string strSvrIP, int nDevType, int nDevID, int btUnitID, int nChlID)
        {
            // The int is cast to byte, keeping its low eight bits, so 300 becomes 44, and the byte
            // overload runs.
            return GetCurrTestID(strSvrIP, (byte)nDevType, nDevID, btUnitID, nChlID);
        }

        public static List<SqlStep> GetStepInfo(string strSvrIP, int nDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
        {
            // Same byte cast, then the byte overload of GetStepInfo with every other argument
            // unchanged.
            return GetStepInfo(strSvrIP, (byte)nDevType, sDevID, btUnitID, nChlID, nTestID);
        }

        public static Step GetStepChlInfo(string strSvrIP, int nDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            // Same byte cast, then the byte overload of GetStepChlInfo.
            return GetStepChlInfo(strSvrIP, (byte)nDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
        }

        public static TestNoteChlInfo GetTestNoteChlInfo(string strSvrIP, int nDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            // Same byte cast, then the byte overload of GetTestNoteChlInfo.
            return GetTestNoteChlInfo(strSvrIP, (byte)nDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
        }
    }
}
