/*
 * Fills the per-channel rows of the ViewList form with test details that come from the database or
 * from local files. Each Refresh method takes a ListChlItem and a test id. Most of them return
 * early unless a matching column is in _listParamDisplay. They then query MySQL and write the
 * values, plus a Have flag, onto the item. A Have flag set to true means the value is settled:
 * either it was found, or the lookup stopped after a retry counter passed MAX_QUERY_COUNT. Table
 * choice depends on the server version: at 0x800 and above the test table and a suffixed cap_step
 * table are read, and below it test_note and barcode_current are read. GetEndTimeFromNdc reads a
 * time from a local NDC file, and the header double-click handler re-sorts _listChl by the clicked
 * column and repaints the grid.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Common;
using Common.Ndc;
using Network;
using Regedit;

namespace BTS
{
    public partial class ViewList : Form
    {
        //从NDC最后一条数据中获取结束时间
        private string GetEndTimeFromNdc(ListChlItem item, string strMainNdcPath)
        {
            // The NdcFile is created before the try so that the finally block can close it on
            // every path, including the early returns for a failed open or an empty file.
            NdcFile file = new NdcFile();
            try
            {
                file.FilePathMain = strMainNdcPath;
                if (!file.OpenFile(true))
                {
                    file.CloseFile();
                    LogFile.LogErr(string.Format("{0}打开NDC文件失败", item.Chl));
                    return string.Empty;
                }
                // DataCount is unsigned, so the "<= 0" test only catches zero. An empty file
                // yields an empty string, the same result as a failed open.
                uint nNdcDataCount = file.DataCount(0, 0, 0, 0);
                if (nNdcDataCount <= 0)
                {
                    return string.Empty;
                }
                // Seeks using the record count as the position, then reads that record's time. The
                // format uses hyphens between hour, minute and second, unlike the colon format
                // that RefreshStartTime writes.
                file.Seek(0, nNdcDataCount, 0, 0);
                return file.ATime().ToString("yyyy-MM-dd HH-mm-ss");

            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into an empty string, so callers get the same
                // result for errors, failed opens and empty files.
                LogFile.LogErr(string.Format("GetEndTimeFromNdc {0}", ex.ToString()));
                return string.Empty;
            }
            finally
            {
                file.CloseFile();
            }
        }

        private void RefreshStartTime(ListChlItem item, uint nTestID)
        {

            // Always reads the test table, whatever the server version, and matches on device uid,
            // unit, channel and test id.
            string strSql = @"select * from test where dev_uid = "
                + ValueValidate.MakeDevUid((byte)item.Chl.DevType, (int)item.Chl.DevID).ToString()
                + @" and unit_id = " + item.Chl.UnitID.ToString()
                + @" and chl_id = " + item.Chl.ChlID.ToString()
                + @" and test_id = " + nTestID.ToString();
            // Uses the current client's server address, while RefreshBarcode queries the channel's
            // own SvrIP.
            DataView data = MySqlHelper.Execute(_currentClient.SvrIP, strSql);
            if (data != null && data.Count > 0)
            {
                // Only the first returned row is used. Its start_time is stored with colons, for
                // example 14:05:09.
                DateTime startTime = Sql.ParseDateTime(data, 0, "start_time");
                item.StartTime = startTime.ToString("yyyy-MM-dd HH:mm:ss");
                item.HaveStartTime = true;
            }
            else
            {
                // The counter is incremented before the compare. With a limit of 3, the fourth
                // empty or null result sets HaveStartTime, and StartTime keeps whatever it held
                // before.
                if (++item.QueryStartTimeCount > MAX_QUERY_COUNT)
                {
                    item.HaveStartTime = true;
                }
            }
        }

        private void RefreshTestName(ListChlItem item, uint nTestID)
        {
            string strRemark;
            // GetRemark reports success through its return value and hands the remark back in
            // strRemark. A false return goes to the retry counter below.
            if (Common.MySql.GetRemark(item.Chl.SvrIP, (byte)item.Chl.DevType, (int)item.Chl.DevID,
                (int)item.Chl.UnitID, item.Chl.ChlID, nTestID, out strRemark))
            {
                // The remark is split on '#' and only the first part, trimmed, becomes the test
                // name. For example, "CellA # note" gives "CellA".
                string[] sps = strRemark.Split('#');
                if (sps.Count() > 0)
                {
                    // The UTF-8 conversion is passed the server version, so the decoding follows
                    // the server the client is connected to.
                    item.TestName = Common.MySql.Utf8ToUnicode(sps[0].Trim(),
                        _currentClient.SvrVersion);
                }
                else
                {
                    item.TestName = Common.MySql.Utf8ToUnicode(strRemark,
                        _currentClient.SvrVersion);
                }
                item.HaveTestName = true;
            }
            else
            {
                // The count is incremented first and then compared with ">=". With a limit of 3,
                // the third failure marks the name as settled, one query sooner than the methods
                // that use "++count > MAX_QUERY_COUNT".
                item.QueryTestNameCount++;
                if (item.QueryTestNameCount >= MAX_QUERY_COUNT)
                {
                    item.HaveTestName = true;
                }
            }
        }

        private void RefreshBarcode(ListChlItem item, uint nTestID)
        {
            string strTable = "barcode_current";
            // Servers at version 0x800 or above keep the barcode in the test table, and older ones
            // keep it in barcode_current.
            if (((int)_currentClient.SvrVersion) >= 0x800)
            {
                strTable = "test";
            }
            string strSql = @"select * from " + strTable + " where dev_uid = "
                + ValueValidate.MakeDevUid((byte)item.Chl.DevType, (int)item.Chl.DevID).ToString()
                + @" and unit_id = " + item.Chl.UnitID.ToString()
                + @" and chl_id = " + item.Chl.ChlID.ToString()
                + @" and test_id = " + nTestID.ToString();
            // Queries the channel's own server address rather than _currentClient.SvrIP.
            DataView data = MySqlHelper.Execute(item.Chl.SvrIP, strSql);
            if (data.Count > 0)
            {
                // battery_code from the first row goes through StrChg.ChangeBarcode before it is
                // stored.
                item.Barcode = StrChg.ChangeBarcode(Sql.ParseStr(data, 0, "battery_code"));
                item.HaveBarcode = true;
            }
            else
            {
                // With a limit of 3, the fourth empty result stops further barcode lookups by
                // setting HaveBarcode, and Barcode stays unchanged.
                if (++item.QueryBarcodeCount > MAX_QUERY_COUNT)
                {
                    item.HaveBarcode = true;
                }
            }
        }

        private string GetTableName(string strSvrIP, Channel chl, uint nTestID)
        {
            string strTbaleName = "";
            // Reads the server version afresh for the given address on every call, separately from
            // _currentClient.SvrVersion.
            Common.Version.ServerVersion bySvrVersion = Common.MySql.GetSvrVersion(strSvrIP, false);
            // Below 0x800 the suffix is empty, so callers end up querying the plain cap_step
            // table.
            if (((int)bySvrVersion) < 0x800)
            {
                return strTbaleName;
            }
            else
            {
                // For newer servers, LookForTableName returns a suffix that callers append
                // directly to "cap_step" to build the per-test step table name.
                strTbaleName = Common.MySql.LookForTableName(strSvrIP, chl.DevType, (int)chl.DevID,
                    (int)chl.UnitID, chl.ChlID, nTestID);
            }

            return strTbaleName;
        }

        //刷新开路电压值
        private void RefreshOpenVolt(ListChlItem item, uint nTestID)
        {
            try
            {
                // Without a connected client there is no server to query. The item is left
                // untouched and HaveOpenVolt is not set.
                if (_currentClient == null)
                {
                    return;
                }

                //判断列表是否显示开路电压
                bool bFound = false;
                // The query only runs when the open_vol column is displayed.
                foreach (ListParam.type currType in _listParamDisplay)
                {
                    if ((int)currType == (int)ListParam.type.open_vol)
                    {
                        bFound = true;
                    }
                }
                if (!bFound)
                {
                    return;
                }

                // Takes the earliest step row (lowest seq_id), and its test_vol is treated as the
                // open-circuit voltage.
                string strSql = @"select * from cap_step" + GetTableName(_currentClient.SvrIP, item.Chl, nTestID) + " where dev_uid = "
                    + ValueValidate.MakeDevUid((byte)item.Chl.DevType, (int)item.Chl.DevID).ToString()
                    + @" and unit_id = " + item.Chl.UnitID.ToString()
                    + @" and chl_id = " + item.Chl.ChlID.ToString()
                    + @" and test_id = " + nTestID.ToString()
                    + @" order by seq_id asc limit 1";
                DataView data = MySqlHelper.Execute(_currentClient.SvrIP, strSql);
                // An empty result returns without setting HaveOpenVolt and without any retry
                // counter, so the item keeps its earlier state.
                if (data == null || data.Count == 0)
                {
                    return;
                }

                item.OpenVolt = Sql.ParseDouble(data, 0, "test_vol");
                item.HaveOpenVolt = true;

            }
            catch (Exception ex)
            {
                // Exceptions are logged only. OpenVolt and HaveOpenVolt keep their previous
                // values.
                LogFile.LogErr(ex.ToString());
            }
        }

        //刷新平台参数
        private void RefreshPlat(ListChlItem item, uint nTestID)
        {
            try
            {
                if (_currentClient == null)
                {
                    return;
                }

                //判断列表是否显示平台参数
                bool bFound = false;
                foreach (ListParam.type currType in _listParamDisplay)
                {
                    // The range test relies on the numeric values of ListParam.type. Any displayed
                    // type whose value lies between plat_time1 and plat_cap3 triggers the query.
                    if ((int)currType >= (int)ListParam.type.plat_time1 && (int)currType <= (int)ListParam.type.plat_cap3)
                    {
                        bFound = true;
                    }
                }
                if (!bFound)
                {
                    return;
                }

                string strSql = @"select * from cap_plat" + " where dev_uid = "
                    + ValueValidate.MakeDevUid((byte)item.Chl.DevType, (int)item.Chl.DevID).ToString()
                    + @" and unit_id = " + item.Chl.UnitID.ToString()
                    + @" and chl_id = " + item.Chl.ChlID.ToString()
                    + @" and test_id = " + nTestID.ToString();
                DataView data = MySqlHelper.Execute(_currentClient.SvrIP, strSql);
                // When there is no plateau row, all six values are zeroed. HavePlat is not
                // changed, so it stays false unless it was set earlier.
                if (data == null || data.Count == 0)
                {
                    item.PlatTime1 = 0;
                    item.PlatCap1 = 0;
                    item.PlatTime2 = 0;
                    item.PlatCap2 = 0;
                    item.PlatTime3 = 0;
                    item.PlatCap3 = 0;
                    return;
                }

                item.PlatTime1 = Sql.ParseDouble(data, 0, "plat1_time");
                item.PlatCap1 = Sql.ParseDouble(data, 0, "plat1_cap");
                int nRange = Sql.ParseInt32(data, 0, "plat1_range");
                // The raw capacity is divided by the current scale for the stored range and device
                // type. For example, with a scale of 1000, a raw 2500 becomes 2.5. The plateau
                // times are stored unscaled.
                item.PlatCap1 /= Unit.GetCurrScale(nRange, item.Chl.DevType);

                item.PlatTime2 = Sql.ParseDouble(data, 0, "plat2_time");
                item.PlatCap2 = Sql.ParseDouble(data, 0, "plat2_cap");
                nRange = Sql.ParseInt32(data, 0, "plat2_range");
                item.PlatCap2 /= Unit.GetCurrScale(nRange, item.Chl.DevType);

                item.PlatTime3 = Sql.ParseDouble(data, 0, "plat3_time");
                item.PlatCap3 = Sql.ParseDouble(data, 0, "plat3_cap");
                nRange = Sql.ParseInt32(data, 0, "plat3_range");
                item.PlatCap3 /= Unit.GetCurrScale(nRange, item.Chl.DevType);

                // HavePlat is set only after all three plateaus parse. An exception in any of the
                // parses skips this line and goes to the log.
                item.HavePlat = true;

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //刷新截止电压值与截止容量
        private void RefreshEndVoltCap(ListChlItem item, uint nTestID)
        {
            try
            {
                if (_currentClient == null)
                {
                    return;
                }

                //判断列表是否显示截止电压或截止容量
                bool bFound = false;
                foreach (ListParam.type currType in _listParamDisplay)
                {
                    // The range test covers every ListParam.type value from end_cap up to end_vol,
                    // inclusive.
                    if ((int)currType >= (int)ListParam.type.end_cap && (int)currType <= (int)ListParam.type.end_vol)
                    {
                        bFound = true;
                    }
                }
                if (!bFound)
                {
                    return;
                }

                // While the channel is still running, the end values are cleared and no query is
                // made, so end voltage and capacity only appear for finished tests.
                if (item.Chl.IsRunning)
                {
                    item.HaveEndVolt = false;
                    item.EndVolt = 0.0;
                    item.HaveEndCap = false;
                    item.EndCap = 0.0;
                    return;
                }

                string strSql = @"select * from cap_step" + GetTableName(_currentClient.SvrIP, item.Chl, nTestID) + " where dev_uid = "
                    + ValueValidate.MakeDevUid((byte)item.Chl.DevType, (int)item.Chl.DevID).ToString()
                    + @" and unit_id = " + item.Chl.UnitID.ToString()
                    + @" and chl_id = " + item.Chl.ChlID.ToString()
                    + @" and test_id = " + nTestID.ToString()
                    + @" order by seq_id desc limit 100";
                DataView data = MySqlHelper.Execute(_currentClient.SvrIP, strSql);
                if (data == null || data.Count == 0)
                {
                    item.HaveEndVolt = false;
                    item.EndVolt = 0.0;
                    item.HaveEndCap = false;
                    item.EndCap = 0.0;
                    return;
                }

                item.HaveEndVolt = true;
                // The end voltage is the test_vol of the newest step row, whatever type that step
                // is.
                item.EndVolt = Sql.ParseDouble(data, 0, "test_vol");

                bool bStepFound = false;
                double dCap = 0;
                float fRange = 0;
                // Walks the rows from newest to oldest and stops at the first discharge step. Rows
                // of other step types are skipped. For example, for rows rest, discharge, charge,
                // the capacity comes from the discharge row.
                for (int i = 0; i < data.Count; ++i)
                {
                    StepType.type stType = (StepType.type)Sql.ParseByte(data, i, "step_type");
                    if (StepType.IsDisCharge(stType))
                    {
                        // If the newest discharge step has test_time 0, the loop stops without a
                        // capacity. HaveEndCap becomes false and EndCap becomes 0, and older
                        // discharge steps are not examined.
                        if (Sql.ParseInt64(data, i, "test_time") == 0)
                        {
                            break;
                        }

                        // The range is read as a double and narrowed to float before being passed
                        // to GetCurrScale. The capacity is scaled the same way as the plateau
                        // capacities.
                        fRange = (float)Sql.ParseDouble(data, i, "cur_step_range");
                        bStepFound = true;
                        dCap = Sql.ParseDouble(data, i, "test_capdchg");
                        dCap /= Unit.GetCurrScale(fRange, item.Chl.DevType);
                        break;
                    }
                }

                // If no discharge step was found among the rows read, HaveEndCap is false and
                // EndCap is 0.
                item.HaveEndCap = bStepFound;
                item.EndCap = dCap;

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void RefreshStepName(ListChlItem item, uint nTestID)
        {
            if (_currentClient == null)
            {
                return;
            }

            //判断列表是否显示工步名称
            bool bFound = false;
            foreach (ListParam.type currType in _listParamDisplay)
            {
                if ((int)currType == (int)ListParam.type.step_name)
                {
                    bFound = true;
                }
            }
            if (!bFound)
            {
                return;
            }

            // In the Quavilor start mode the step name comes from the local recipe folders through
            // GetLgStepName, and nTestID is not used.
            if (SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                GetLgStepName(item);
            }
            else
            {
                string strTable = "test_note";
                if (((int)_currentClient.SvrVersion) >= 0x800)
                {
                    strTable = "test";
                }
                string strSql = @"select * from " + strTable + " where dev_uid = "
                    + ValueValidate.MakeDevUid((byte)item.Chl.DevType, (int)item.Chl.DevID).ToString()
                    + @" and unit_id = " + item.Chl.UnitID.ToString()
                    + @" and chl_id = " + item.Chl.ChlID.ToString()
                    + @" and test_id = " + nTestID.ToString();
                // Older servers can hold several rows for the same test. Ordering by pair_id
                // descending makes row 0 the one with the highest pair_id.
                if (((int)_currentClient.SvrVersion) < 0x800)
                {
                    strSql += @" order by pair_id desc";
                }
                DataView data = MySqlHelper.Execute(_currentClient.SvrIP, strSql);
                if (data != null && data.Count > 0)
                {
                    string strStepName = Sql.ParseStr(data, 0, "step_name");
                    // Names containing ".xml" in any letter case are decoded as UTF-8 for the
                    // server version. All other names are treated as GBK bytes.
                    if (strStepName.ToLower().IndexOf(".xml") >= 0)
                    {
                        item.StepName = Common.MySql.Utf8ToUnicode(strStepName, _currentClient.SvrVersion);
                    }
                    else
                    {
                        item.StepName = StrChg.GbkToUnicode(strStepName);
                    }

                    item.HaveStepName = true;
                }
                else
                {
                    // With a limit of 3, the fourth empty result marks the step name as settled
                    // and leaves StepName unchanged.
                    if (++item.QueryStepNameCount > MAX_QUERY_COUNT)
                    {
                        item.HaveStepName = true;
                    }
                }
            }
        }

        private void RefreshSn(ListChlItem item, uint nTestID)
        {
            if (_currentClient == null)
            {
                return;
            }

            //判断列表是否显示SN
            bool bFound = false;
            foreach (ListParam.type currType in _listParamDisplay)
            {
                if ((int)currType == (int)ListParam.type.sn)
                {
                    bFound = true;
                }
            }
            if (!bFound)
            {
                return;
            }

            // Same table choice and pair_id ordering as RefreshStepName. The SN is taken from the
            // batch_no column of the first row.
            string strTable = "test_note";
            if (((int)_currentClient.SvrVersion) >= 0x800)
            {
                strTable = "test";
            }
            string strSql = @"select * from " + strTable + " where dev_uid = "
                + ValueValidate.MakeDevUid((byte)item.Chl.DevType, (int)item.Chl.DevID).ToString()
                + @" and unit_id = " + item.Chl.UnitID.ToString()
                + @" and chl_id = " + item.Chl.ChlID.ToString()
                + @" and test_id = " + nTestID.ToString();
            if (((int)_currentClient.SvrVersion) < 0x800)
            {
                strSql += @" order by pair_id desc";
            }
            DataView data = MySqlHelper.Execute(_currentClient.SvrIP, strSql);
            if (data != null && data.Count > 0)
            {
                item.SN = Common.MySql.Utf8ToUnicode(Sql.ParseStr(data, 0, "batch_no"), _currentClient.SvrVersion);
                item.HaveSn = true;
            }
            else
            {
                // With a limit of 3, the fourth empty result stops further SN queries by setting
                // HaveSn, and SN keeps its previous value.
                if (++item.QuerySnCount > MAX_QUERY_COUNT)
                {
                    item.HaveSn = true;
                }
            }
        }

        //创建者
        private void RefreshCreator(ListChlItem item, uint nTestID)
        {
            if (_currentClient == null)
            {
                return;
            }

            //判断列表是否显示创建者
            bool bFound = false;
            foreach (ListParam.type currType in _listParamDisplay)
            {
                if ((int)currType == (int)ListParam.type.creator)
                {
                    bFound = true;
                }
            }
            if (!bFound)
            {
                return;
            }

            // Same lookup as RefreshSn, reading the creator column of the first row and decoding
            // it for the server version.
            string strTable = "test_note";
            if (((int)_currentClient.SvrVersion) >= 0x800)
            {
                strTable = "test";
            }
            string strSql = @"select * from " + strTable + " where dev_uid = "
                + ValueValidate.MakeDevUid((byte)item.Chl.DevType, (int)item.Chl.DevID).ToString()
                + @" and unit_id = " + item.Chl.UnitID.ToString()
                + @" and chl_id = " + item.Chl.ChlID.ToString()
                + @" and test_id = " + nTestID.ToString();
            if (((int)_currentClient.SvrVersion) < 0x800)
            {
                strSql += @" order by pair_id desc";
            }
            DataView data = MySqlHelper.Execute(_currentClient.SvrIP, strSql);
            if (data != null && data.Count > 0)
            {
                item.Creator = Common.MySql.Utf8ToUnicode(Sql.ParseStr(data, 0, "creator"), _currentClient.SvrVersion);
                item.HaveCreator = true;
            }
            else
            {
                // With a limit of 3, the fourth empty result settles HaveCreator and leaves
                // Creator unchanged.
                if (++item.QueryCreatorCount > MAX_QUERY_COUNT)
                {
                    item.HaveCreator = true;
                }
            }
        }

        private void RefreshBatteryMass(ListChlItem item, uint nTestID)
        {
            if (_currentClient == null)
            {
                return;
            }

            //判断列表是否显示比容量或电池质量
            bool bFound = false;
            foreach (ListParam.type currType in _listParamDisplay)
            {
                // One query serves both the cap_rate and the battery_mass columns, because both
                // depend on the stored mass.
                if (currType == ListParam.type.cap_rate || currType == ListParam.type.battery_mass)
                {
                    bFound = true;
                }
            }
            if (!bFound)
            {
                return;
            }

            string strTable = "test_note";
            if (((int)_currentClient.SvrVersion) >= 0x800)
            {
                strTable = "test";
            }
            string strSql = @"select * from " + strTable + " where dev_uid = "
                + ValueValidate.MakeDevUid((byte)item.Chl.DevType, (int)item.Chl.DevID).ToString()
                + @" and unit_id = " + item.Chl.UnitID.ToString()
                + @" and chl_id = " + item.Chl.ChlID.ToString()
                + @" and test_id = " + nTestID.ToString();
            if (((int)_currentClient.SvrVersion) < 0x800)
            {
                strSql += @" order by pair_id desc";
            }
            DataView data = MySqlHelper.Execute(_currentClient.SvrIP, strSql);
            if (data != null && data.Count > 0)
            {
                double dMass = Sql.ParseDouble(data, 0, "battery_mass");
                // A positive mass is read as milligrams and converted to the base unit. A zero or
                // negative mass stores 1 ug with BatteryMassValid false, so the item records that
                // no real mass was entered.
                if (dMass > 0)
                {
                    item.BatteryMass = SystemUnit.ToBaseValue(dMass, Unit.UnitIndex.mg);
                    item.BatteryMassValid = true;
                }
                else
                {
                    item.BatteryMass = SystemUnit.ToBaseValue(1, Unit.UnitIndex.ug);
                    item.BatteryMassValid = false;
                }
                item.HaveBatteryMass = true;
            }
            else
            {
                // With a limit of 3, the fourth empty result settles HaveBatteryMass, and
                // BatteryMass and BatteryMassValid stay as they were.
                if (++item.QueryBatteryMassCount > MAX_QUERY_COUNT)
                {
                    item.HaveBatteryMass = true;
                }
            }
        }

        //从本地配方目录获取工步名称
        void GetLgStepName(ListChlItem item)
        {
            // The search matches folders against TestName, so it waits until HaveTestName is true.
            // Until then it returns without touching HaveStepName.
            if (!item.HaveTestName)
            {
                return;
            }
            DirectoryInfo cDir = new DirectoryInfo(_sysConfig.sysSet.ExistLgTestNameRoot);
            // A missing recipe root marks the step name as settled, so the folder is not checked
            // again for this item.
            if (!cDir.Exists)
            {
                item.HaveStepName = true;
                return;
            }

            List<DirectoryInfo> lstDir = new List<DirectoryInfo>();
            //将文件按照创建时间倒叙排序：新创建的文件配方一般比较全或者精度较高
            foreach (var table in cDir.GetDirectories())
            {
                lstDir.Add(table);
            }
            // Recipe groups are searched newest-created first. Within each group, the first child
            // folder whose name exactly equals TestName ends the whole search.
            foreach (DirectoryInfo currTable in lstDir.OrderByDescending(table => table.CreationTime).ToList())
            {
                foreach (DirectoryInfo item1 in currTable.GetDirectories())
                {
                    if (item1.Name == item.TestName)
                    {
                        foreach (FileInfo currFile in item1.GetFiles())
                        {
                            // The extension compare ignores letter case. The first .xml file in
                            // the matched folder gives the step name, for example "Formation.xml"
                            // gives "Formation".
                            if (Path.GetExtension(currFile.Name).ToLower() == (".xml").ToLower())
                            {
                                item.StepName = Path.GetFileNameWithoutExtension(currFile.Name);//项目名为文件名减去.xml
                                item.HaveStepName = true;
                                return;
                            }
                        }
                        // If the matched folder holds no .xml file, the method returns without
                        // setting HaveStepName. Older groups are not searched, and the next call
                        // repeats the search.
                        return;
                    }
                }
            }
            // This point is reached only when no folder in any group matched TestName. The miss is
            // logged once and the step name is marked as settled.
            if (!item.HaveStepName)
            {
                LogFile.LogErr(string.Format("{0}从本地获取工步名称失败", item.Chl.ToString()));
                item.HaveStepName = true;
            }
        }

        private void RefreshQuavilorMesBindInfo(ListChlItem item, uint nTestID)
        {
            // Outside QuavilorMES mode these columns have nothing to show, so the item is marked
            // done straight away.
            if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.QuavilorMES)
            {
                item.HaveQuavilorMes = true;
                //不是三星MES项目，无需刷新
                return;
            }

            // From here on, a missing client or an undisplayed MES column returns without setting
            // HaveQuavilorMes.
            if (_currentClient == null)
            {
                return;
            }

            //判断列表是否显示MES绑定信息
            bool bFound = false;
            foreach (ListParam.type currType in _listParamDisplay)
            {
                if (currType == ListParam.type.quavilor_mes_mapping_lot || currType == ListParam.type.quavilor_mes_batch_id
                    || currType == ListParam.type.quavilor_mes_cell_id || currType == ListParam.type.quavilor_mes_sample_no
                    || currType == ListParam.type.quavilor_mes_last_cycle_no || currType == ListParam.type.quavilor_mes_last_step_no
                    || currType == ListParam.type.quavilor_mes_bind_status)
                {
                    bFound = true;
                }
            }
            if (!bFound)
            {
                return;
            }

            //先判断表是否存在
            string strSql = @"show tables like 'QuavilorMesBindinfo'";
            DataView data = MySqlHelper.Execute(_currentClient.SvrIP, strSql);
            if (data.Count == 0)
            {
                item.HaveQuavilorMes = true;
                return;
            }

            // Selects by channel only, without the test id, so the binding found is the one
            // currently recorded for that channel.
            strSql = string.Format("select * from quavilormesbindinfo WHERE dev_uid='{0}' AND unit_id='{1}' AND chl_id='{2}';",
                ValueValidate.MakeDevUid((byte)item.Chl.DevType, (int)item.Chl.DevID), item.Chl.UnitID.ToString(), item.Chl.ChlID.ToString());

            data = MySqlHelper.Execute(_currentClient.SvrIP, strSql);
            if (data != null && data.Count > 0)
            {
                // Reads the first binding row. The status set after these fields is 2 when test_id
                // is positive, 1 when test_id is 0 and lot_id has text, and 0 when test_id is 0
                // and lot_id is blank.
                item.MesMappingLOT = Sql.ParseStr(data, 0, "lot_id");
                item.MesBatchID = Sql.ParseStr(data, 0, "batch_id");
                item.MesCellID = Sql.ParseStr(data, 0, "cell_id");
                item.MesSamplNo = Sql.ParseStr(data, 0, "sample_id");
                item.MesLastCycleNo = Sql.ParseStr(data, 0, "last_upload_cycle_no");
                item.MesLastStepNo = Sql.ParseStr(data, 0, "last_upload_step_no");

                //如果test_id>0则说明是带用户的测试了，否则要根据绑定信息判断
                item.QuavilorMesBindInfoIsUer = Sql.ParseUInt32(data, 0, "test_id") > 0 ? 2 :
                    (string.IsNullOrWhiteSpace(item.MesMappingLOT) ? 0 : 1);

                item.HaveQuavilorMes = true;
            }
            else
            {
                // A missing binding row is logged, and the item is still marked done, so this
                // query is not repeated for the item.
                LogFile.LogErr(string.Format("{0}查询三星mes绑定信息失败", item.Chl));
                item.HaveQuavilorMes = true;
            }

        }

        #region 排序函数

        //按标题双击排序
        private void dataGridView_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A negative column index comes from the row-header area and is ignored.
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                ListParamCol col = dataGridView.Columns[e.ColumnIndex] as ListParamCol;
                // Only ListParamCol columns carry a ColType, so other columns cannot be sorted.
                if (col == null)
                {
                    return;
                }
                // Clicking a new column resets the direction to Descending. The toggle below then
                // flips it, so the first double-click sorts ascending and the next one sorts
                // descending.
                if (e.ColumnIndex != _currSortIndex)
                {
                    _currSortIndex = e.ColumnIndex;
                    _currSort = ListSortDirection.Descending;
                }
                bool bAsc = true;
                if (_currSort == ListSortDirection.Descending)
                {
                    bAsc = true;
                    _currSort = ListSortDirection.Ascending;
                }
                else
                {
                    bAsc = false;
                    _currSort = ListSortDirection.Descending;
                }
                List<ListChlItem> listSort = new List<ListChlItem>();
                // Each column type maps to its own SortBy method. end_time uses SortByStepTime,
                // while end_time1 and share_end_time both use SortByEndTime.
                if (col.ColType == ListParam.type.chl_id)
                {
                    listSort = SortByUnitChl(bAsc);
                }
                else if (col.ColType == ListParam.type.barcode)
                {
                    listSort = SortByBarcode(bAsc);
                }
                else if (col.ColType == ListParam.type.step_id)
                {
                    listSort = SortByStep(bAsc);
                }
                else if (col.ColType == ListParam.type.cycle_id)
                {
                    listSort = SortByCycle(bAsc);
                }
                else if (col.ColType == ListParam.type.work_status)
                {
                    listSort = SortByWorkStatus(bAsc);
                }
                else if (col.ColType == ListParam.type.volt)
                {
                    listSort = SortByVolt(bAsc);
                }
                else if (col.ColType == ListParam.type.curr)
                {
                    listSort = SortByCurr(bAsc);
                }
                else if (col.ColType == ListParam.type.curr_range)
                {
                    listSort = SortByCurrRange(bAsc);
                }
                else if (col.ColType == ListParam.type.end_time)
                {
                    listSort = SortByStepTime(bAsc);
                }
                else if (col.ColType == ListParam.type.total_time)
                {
                    listSort = SortByTotalTime(bAsc);
                }
                else if (col.ColType == ListParam.type.cc_cap)
                {
                    listSort = SortByCCap(bAsc);
                }
                else if (col.ColType == ListParam.type.cd_cap)
                {
                    listSort = SortByDCap(bAsc);
                }
                else if (col.ColType == ListParam.type.cap)
                {
                    listSort = SortByCap(bAsc);
                }
                else if (col.ColType == ListParam.type.cap_rate)
                {
                    listSort = SortByCapRate(bAsc);
                }
                else if (col.ColType == ListParam.type.cc_eng)
                {
                    listSort = SortByCEng(bAsc);
                }
                else if (col.ColType == ListParam.type.cd_eng)
                {
                    listSort = SortByDEng(bAsc);
                }
                else if (col.ColType == ListParam.type.eng)
                {
                    listSort = SortByEng(bAsc);
                }
                else if (col.ColType == ListParam.type.step_name)
                {
                    listSort = SortByStepName(bAsc);
                }
                else if (col.ColType == ListParam.type.sn)
                {
                    listSort = SortBySn(bAsc);
                }
                else if (col.ColType == ListParam.type.creator)
                {
                    listSort = SortByCreator(bAsc);
                }
                else if (col.ColType == ListParam.type.start_time)
                {
                    listSort = SortByStartTime(bAsc);
                }
                else if (col.ColType == ListParam.type.end_time1)
                {
                    listSort = SortByEndTime(bAsc);
                }
                else if (col.ColType == ListParam.type.test_name)
                {
                    listSort = SortByTestName(bAsc);
                }
                else if (col.ColType == ListParam.type.open_vol)
                {
                    listSort = SortByOpenVolt(bAsc);
                }
                else if (col.ColType == ListParam.type.plat_time1)
                {
                    listSort = SortByPlatTime1(bAsc);
                }
                else if (col.ColType == ListParam.type.plat_cap1)
                {
                    listSort = SortByPlatCap1(bAsc);
                }
                else if (col.ColType == ListParam.type.plat_time2)
                {
                    listSort = SortByPlatTime2(bAsc);
                }
                else if (col.ColType == ListParam.type.plat_cap2)
                {
                    listSort = SortByPlatCap2(bAsc);
                }
                else if (col.ColType == ListParam.type.plat_time3)
                {
                    listSort = SortByPlatTime3(bAsc);
                }
                else if (col.ColType == ListParam.type.plat_cap3)
                {
                    listSort = SortByPlatCap3(bAsc);
                }
                else if (col.ColType == ListParam.type.end_vol)
                {
                    listSort = SortByEndVolt(bAsc);
                }
                else if (col.ColType == ListParam.type.end_cap)
                {
                    listSort = SortByEndCap(bAsc);
                }
                else if (col.ColType == ListParam.type.aux_vol)
                {
                    listSort = SortByAuxVolt(bAsc);
                }
                else if (col.ColType == ListParam.type.aux_temp)
                {
                    listSort = SortByAuxTemp(bAsc);
                }
                else if (col.ColType == ListParam.type.share_end_time)
                {
                    listSort = SortByEndTime(bAsc);
                }
                else if (col.ColType == ListParam.type.battery_mass)
                {
                    listSort = SortByBatteryMass(bAsc);
                }
                // _listChl is replaced only when the sorted list has the same number of items. A
                // column type with no branch leaves listSort empty, so the order stays unchanged
                // even though _currSort has already flipped.
                if (listSort.Count == _listChl.Count)
                {
                    _listChl = listSort;
                }
                // Invalidate makes the grid repaint from the reordered _listChl.
                dataGridView.Invalidate();

            }
            catch (Exception ex)
            {
                // Any failure while sorting is logged, and the current order and grid are left as
                // they were.
                LogFile.LogErr(ex.ToString());
            }

        }


        #endregion
    }
}
