/*
 * Reads a channel's latest battery test from a MySQL server into a SortData record and supplies
 * the helpers that judge records for grouping. QuerySortData drives the reads: it finds the newest
 * test, fills capacity, plateau, voltage, time and efficiency fields with one query each, then
 * converts the raw numbers to display values. Order matters, because the mid-voltage search reuses
 * the discharge capacity, current range, seq_id, cycle and step found by the discharge query. The
 * selector helpers map a CapSort.type to one SortData field for ordering, window checks and
 * max-difference checks; a type they do not handle yields -100 or false. The grid display counts
 * full groups from the form's qualified list, group size and lost list.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using CommonCtrl;
using System.Data;
using Common;
using Common.Resource;
namespace BTS
{
    public partial class ViewBatteryMatch : Form
    {
        /// <summary>
        /// Sorts the caller's list ascending by the field chosen by SortType, stores the sorted
        /// list back through the ref parameter, and returns that field of the element at index. For
        /// example, DchgCap values 1210, 1190 and 1200 with index 0 become 1190, 1200, 1210 and
        /// return 1190. An index past the end throws. For a type not handled here, the list is left
        /// unsorted and -100 is returned.
        /// </summary>
        private double InitValue(MatchingDataRangeItem matchingIntraGrouJudgep, ref List<SortData> listTempMatchtData,int index)
        {
            if (matchingIntraGrouJudgep.SortType == CapSort.type.DchgCap)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.DchgCap).ToList();
                return listTempMatchtData[index].DchgCap;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.DchgTime)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.DchgTime).ToList();
                return listTempMatchtData[index].DchgTime;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.PlatCap1)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.PlatCap1).ToList();
                return listTempMatchtData[index].PlatCap1;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.PlatCap2)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.PlatCap2).ToList();
                return listTempMatchtData[index].PlatCap2;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.PlatCap3)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.PlatCap3).ToList();
                return listTempMatchtData[index].PlatCap3;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.OpenVolt)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.OpenVolt).ToList();
                return listTempMatchtData[index].OpenVolt;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.MidVolt)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.MidVolt).ToList();
                return listTempMatchtData[index].MidVolt;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.ChgdchgEfficiency)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.ChgdchgEfficiency).ToList();
                return listTempMatchtData[index].ChgdchgEfficiency;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.EndVolt)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.EndVolt).ToList();
                return listTempMatchtData[index].EndVolt;
            }
            return -100;
        }
        /// <summary>
        /// Population standard deviation: the mean of the squared distances from the average, then
        /// its square root, dividing by N rather than N-1. For example, 1, 2 and 3 have an average
        /// of 2, squared distances 1, 0 and 1, and a result of sqrt(2/3), about 0.816. An empty
        /// sequence returns 0. The sequence is enumerated several times, so a lazy query runs again
        /// on each pass.
        /// </summary>
        private double CalculateStdDev(IEnumerable<double> values)
        {
            double stdDev=0;
            // Guards against Average throwing on an empty sequence.
            if (values.Count() > 0)
            {
                double avg = values.Average();
                stdDev = Math.Sqrt(values.Sum(d => Math.Pow(d - avg, 2)) / values.Count());
            }
            return stdDev;
        }
        /// <summary>
        /// Returns the single SortData field that SortType selects. It returns -100 both for a type
        /// missing from CapSort.CapSortTypes and for a listed type with no branch below, so a real
        /// field value of -100 cannot be told apart from no match.
        /// </summary>
        private double sortValue(SortData sortData,MatchingDataRangeItem MatchingDataRange)
        {
            if (!CapSort.CapSortTypes.Contains(MatchingDataRange.SortType))
            {
                return -100;
            }
            if (MatchingDataRange.SortType == CapSort.type.DchgCap)
            {
                return sortData.DchgCap;
            }
            if (MatchingDataRange.SortType == CapSort.type.DchgTime)
            {
                return sortData.DchgTime;
            }
            if (MatchingDataRange.SortType == CapSort.type.PlatCap1)
            {
                return sortData.PlatCap1;
            }
            if (MatchingDataRange.SortType == CapSort.type.PlatCap2)
            {
                return sortData.PlatCap2;
            }
            if (MatchingDataRange.SortType == CapSort.type.PlatCap3)
            {
                return sortData.PlatCap3;
            }
            if (MatchingDataRange.SortType == CapSort.type.OpenVolt)
            {
                return sortData.OpenVolt;
            }
            if (MatchingDataRange.SortType == CapSort.type.MidVolt)
            {
                return sortData.MidVolt;
            }
            if (MatchingDataRange.SortType == CapSort.type.ChgdchgEfficiency)
            {
                return sortData.ChgdchgEfficiency;
            }
            if (MatchingDataRange.SortType == CapSort.type.EndVolt)
            {
                return sortData.EndVolt;
            }
            return -100;
        }
        /// <summary>
        /// Tests whether the selected field lies strictly below initValue + MaxDifference. The
        /// lower bound is not checked, because the caller is expected to pass the group's starting
        /// value. For example, with initValue 2000 and MaxDifference 50, a value of 2049.9 passes
        /// and 2050 fails.
        /// </summary>
        private bool ApplaySortMaxDifferenceRange(SortData sortData, MatchingDataRangeItem MatchingDataRange,double initValue)
        {
            // An unsupported type never fits, so every record is rejected rather than given a
            // placeholder value.
            if (!CapSort.CapSortTypes.Contains(MatchingDataRange.SortType))
            {
                return false;
            }
            double nMaxValue = initValue + MatchingDataRange.MaxDifference;
            if (MatchingDataRange.SortType == CapSort.type.DchgCap)
            {
                if (sortData.DchgCap < nMaxValue)
                {
                    return true;
                }
                return false;
            }
            if (MatchingDataRange.SortType == CapSort.type.DchgTime)
            {
                if (sortData.DchgTime < nMaxValue)
                {
                    return true;
                }
                return false;
            }
            if (MatchingDataRange.SortType == CapSort.type.PlatCap1)
            {
                if (sortData.PlatCap1 < nMaxValue)
                {
                    return true;
                }
                return false;
            }
            if (MatchingDataRange.SortType == CapSort.type.PlatCap2)
            {
                if (sortData.PlatCap2 < nMaxValue)
                {
                    return true;
                }
                return false;
            }
            if (MatchingDataRange.SortType == CapSort.type.PlatCap3)
            {
                if (sortData.PlatCap3 < nMaxValue)
                {
                    return true;
                }
                return false;
            }
            if (MatchingDataRange.SortType == CapSort.type.OpenVolt)
            {
                if (sortData.OpenVolt < nMaxValue)
                {
                    return true;
                }
                return false;
            }
            if (MatchingDataRange.SortType == CapSort.type.MidVolt)
            {
                if (sortData.MidVolt < nMaxValue)
                {
                    return true;
                }
                return false;
            }
            if (MatchingDataRange.SortType == CapSort.type.ChgdchgEfficiency)
            {
                if (sortData.ChgdchgEfficiency < nMaxValue)
                {
                    return true;
                }
                return false;
            }
            if (MatchingDataRange.SortType == CapSort.type.EndVolt)
            {
                if (sortData.EndVolt < nMaxValue)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Rebuilds the group grid from scratch. It adds one row per complete group of _groupNumber
        /// records and a final row for lost records if there are any.
        /// </summary>
        private void MatchingGroupingDisplay()
        {
            dataGridViewGroupView.Rows.Clear();
            int insertIndex=0;
            // Integer division counts only full groups. For example, 23 qualified records with a
            // group size of 5 give 4 rows, and the last 3 records get no row.
            for (int i = 0; i < _listQualifiedData.Count / _groupNumber; i++)
            {
                insertIndex = dataGridViewGroupView.Rows.Add();
                dataGridViewGroupView.Rows[insertIndex].Cells[0].Value = false;
                // Groups are numbered from 1 for display, and each row reports the full group size
                // in column 2.
                dataGridViewGroupView.Rows[insertIndex].Cells[1].Value =i+1;
                dataGridViewGroupView.Rows[insertIndex].Cells[2].Value =_groupNumber;
                dataGridViewGroupView.Rows[insertIndex].Cells[3].Value = false;
            }
            // The lost row uses the localized label in place of a group number, and its count is
            // the real length of the lost list.
            if (_listLoseData.Count != 0)
            {
                insertIndex = dataGridViewGroupView.Rows.Add();
                dataGridViewGroupView.Rows[insertIndex].Cells[0].Value = false;
                dataGridViewGroupView.Rows[insertIndex].Cells[1].Value = Resource.lose;
                dataGridViewGroupView.Rows[insertIndex].Cells[2].Value = _listLoseData.Count;
                dataGridViewGroupView.Rows[insertIndex].Cells[3].Value = false;
            }
        }
        /// <summary>
        /// Checks that the selected field falls within the inclusive window [Min, Max]. For
        /// example, with Min 3.0 and Max 3.2, both 3.0 and 3.2 pass, while 3.21 fails. An
        /// unsupported type fails every record.
        /// </summary>
        private bool ApplaySortRange(SortData sortData, MatchingDataRangeItem MatchingDataRange)
        {
            if (!CapSort.CapSortTypes.Contains(MatchingDataRange.SortType))
            {
                return false;
            }
            double nMinValue = MatchingDataRange.Min;
            double nMaxValue = MatchingDataRange.Max;
            if (MatchingDataRange.SortType == CapSort.type.DchgCap)
            {
                if ((sortData.DchgCap < nMinValue) || (sortData.DchgCap > nMaxValue))
                {
                    return false;
                }
                return true;
            }
            if (MatchingDataRange.SortType == CapSort.type.DchgTime)
            {
                if ((sortData.DchgTime < nMinValue) || (sortData.DchgTime > nMaxValue))
                {
                    return false;
                }
                return true;
            }
            if (MatchingDataRange.SortType == CapSort.type.PlatCap1)
            {
                if ((sortData.PlatCap1 < nMinValue) || (sortData.PlatCap1 > nMaxValue))
                {
                    return false;
                }
                return true;
            }
            if (MatchingDataRange.SortType == CapSort.type.PlatCap2)
            {
                if ((sortData.PlatCap2 < nMinValue) || (sortData.PlatCap2 > nMaxValue))
                {
                    return false;
                }
                return true;
            }
            if (MatchingDataRange.SortType == CapSort.type.PlatCap3)
            {
                if ((sortData.PlatCap3 < nMinValue) || (sortData.PlatCap3 > nMaxValue))
                {
                    return false;
                }
                return true;
            }
            if (MatchingDataRange.SortType == CapSort.type.OpenVolt)
            {
                if ((sortData.OpenVolt < nMinValue) || (sortData.OpenVolt > nMaxValue))
                {
                    return false;
                }
                return true;
            }
            if (MatchingDataRange.SortType == CapSort.type.MidVolt)
            {
                if ((sortData.MidVolt < nMinValue) || (sortData.MidVolt > nMaxValue))
                {
                    return false;
                }
                return true;
            }
            if (MatchingDataRange.SortType == CapSort.type.ChgdchgEfficiency)
            {
                if ((sortData.ChgdchgEfficiency < nMinValue) || (sortData.ChgdchgEfficiency > nMaxValue))
                {
                    return false;
                }
                return true;
            }
            if (MatchingDataRange.SortType == CapSort.type.EndVolt)
            {
                if ((sortData.EndVolt < nMinValue) || (sortData.EndVolt > nMaxValue))
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fills one SortData from the database. QueryTestID must run first, because every later
        /// query filters on the TestID and tables it sets.
        /// </summary>
        private void QuerySortData(SortData sortData)
        {
            QueryTestID(sortData);
            // A zero TestID or a blank first table means no usable test was found, or the lookup
            // threw and was logged. The record is then left without measurements or display
            // conversion.
            if (sortData.TestID == 0 || string.IsNullOrWhiteSpace(sortData.FirstTable))
            {
                return;
            }
            // Must come before QueryMidVolt, which needs DchgCap, DchgCapRange, DchgCapSeqID and
            // the discharge cycle and step set here.
            QueryDchgCapAndTime(sortData);
            QueryPaltData(sortData);
            QueryOpenVolt(sortData);
            QueryMidVolt(sortData);
            QueryCCChgTime(sortData);
            QueryChgDchgEff(sortData);
            QueryEndVolt(sortData);
            QueryAttenuationPercentage(sortData);
            // Runs last because it overwrites the raw values that the queries above calculate
            // with.
            RefreshResultDetail(sortData);
        }
        /// <summary>
        /// Replaces each measured field in place with the numeric form of its display value for the
        /// configured unit system. Capacity fields pass the current range they were scaled with,
        /// and the other fields pass 0.
        /// </summary>
        private void RefreshResultDetail(SortData sortData)
        {
            sortData.DchgCap = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.DchgCap, CapSort.type.DchgCap, _sysConfig.SysUnit, sortData.DchgCapRange, true));
            sortData.DchgTime = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.DchgTime, CapSort.type.DchgTime, _sysConfig.SysUnit,0,true));
            sortData.PlatCap1= Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.PlatCap1, CapSort.type.PlatCap1, _sysConfig.SysUnit,sortData.PlatRange1, true));
            sortData.PlatCap2 = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.PlatCap2, CapSort.type.PlatCap2, _sysConfig.SysUnit, sortData.PlatRange2, true));
            sortData.PlatCap3 = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.PlatCap3, CapSort.type.PlatCap3, _sysConfig.SysUnit, sortData.PlatRange3, true));
            sortData.PlatTime1 = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.PlatTime1, CapSort.type.PlatTime1, _sysConfig.SysUnit,0,true));
            sortData.PlatTime2 = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.PlatTime2, CapSort.type.PlatTime2, _sysConfig.SysUnit, 0, true));
            sortData.PlatTime3 = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.PlatTime3, CapSort.type.PlatTime3, _sysConfig.SysUnit, 0, true));
            sortData.OpenVolt= Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.OpenVolt, CapSort.type.OpenVolt, _sysConfig.SysUnit, 0, true));
            sortData.MidVolt= Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.MidVolt, CapSort.type.MidVolt, _sysConfig.SysUnit, 0, true));
            sortData.CcchgTime= Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.CcchgTime, CapSort.type.CcchgTime, _sysConfig.SysUnit, 0, true));
            sortData.ChgdchgEfficiency= Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.ChgdchgEfficiency, CapSort.type.ChgdchgEfficiency, _sysConfig.SysUnit, 0, true));
            sortData.RecveryVolt= Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.RecveryVolt, CapSort.type.RecveryVolt, _sysConfig.SysUnit, 0, true));
            sortData.EndVolt= Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.EndVolt, CapSort.type.EndVolt, _sysConfig.SysUnit, 0, true));
            sortData.StdDev = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.StdDev, CapSort.type.StdDev, _sysConfig.SysUnit, 0, true));
        }
        /// <summary>
        /// Picks the suffix for the cap_step table name. Servers reporting a version below 2048 get
        /// an empty suffix, so the base cap_step table is queried. Newer servers get a name looked
        /// up from the device, unit, channel and test identifiers.
        /// </summary>
        private string GetTableName(SortData sortData)
        {
            if ((int)Common.MySql.GetSvrVersion(sortData.SvrIP, false) < 2048)
            {
                return string.Empty;
            }
            return Common.MySql.LookForTableName(sortData.SvrIP, sortData.DevType, (int)sortData.DevID, (int)sortData.UnitID, sortData.ChlID, sortData.TestID);
        }
        /// <summary>
        /// Reads the test_time of the most recent constant-current charge step, meaning the highest
        /// seq_id, for the current test.
        /// </summary>
        private void QueryCCChgTime(SortData sortData)
        {
            try
            {
                string sql = "select test_time,cycle,step_id from cap_step" + GetTableName(sortData) +
                            " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID) +
                            " and unit_id = " + sortData.UnitID +
                            " and chl_id = " + sortData.ChlID +
                            " and test_id = " + sortData.TestID +
                            " and step_type =" + (int)STEP_ACTION.CCCHG + " order by seq_id desc limit 1";
                // The result is not checked for rows here. Any failure from parsing or the query
                // is caught below, logged, and leaves CcchgTime unchanged.
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sql);
                
                Sql.ParseUInt32(dv, 0, "cycle");
                Sql.ParseUInt32(dv, 0, "step_id");
                ulong ms1 = Sql.ParseUInt64(dv, 0, "test_time");
                sortData.CcchgTime = ms1;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Takes the channel's newest test, meaning the highest test_id, and stores its id, both
        /// detail table names and the test-level current range.
        /// </summary>
        private void QueryTestID(SortData sortData)
        {
            try
            {
                // The device id and type are packed into the dev_uid that the tables are keyed by,
                // and the same packing is used in every cap_step query.
                string sql = "select test_id,main_first_table,main_second_table,rng_cur from test"
                     + " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID)
                     + " and unit_id = " + sortData.UnitID
                     + " and chl_id = " + sortData.ChlID
                     + " order by test_id desc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sql);
                
                sortData.TestID = Sql.ParseUInt32(dv, 0, "test_id");
                sortData.FirstTable = Sql.ParseStr(dv, 0, "main_first_table");
                sortData.SecondTable = Sql.ParseStr(dv, 0, "main_second_table");
                // The test-level range is the fallback for capacity scaling when a step or plateau
                // row stores a zero range.
                sortData.CurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// The end voltage is test_vol from the last step row, the one with the highest seq_id, of
        /// the test. Without a row, EndVolt keeps its previous value.
        /// </summary>
        private void QueryEndVolt(SortData sortData)
        {
            try
            {
                string sql = "select * from cap_step" + GetTableName(sortData)
                            + " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID)
                            + " and unit_id = " + sortData.UnitID
                            + " and chl_id = " + sortData.ChlID
                            + " and test_id = " + sortData.TestID
                            + " order by seq_id desc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sql);
                if (dv != null &&dv.Count > 0)
                {
                    sortData.EndVolt = (double)Sql.ParseInt32(dv, 0, "test_vol");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Finds the last discharge step of the test, matching any of the CD, CC, IR, CP or CW
        /// discharge step types. From it, the method scales the stored capacity into capacity units
        /// and keeps the step's time, seq_id, cycle and step_id.
        /// </summary>
        private void QueryDchgCapAndTime(SortData sortData)
        {
            try
            {
                string sql = "select test_capdchg,test_time,seq_id,cycle,step_id,cur_step_range from cap_step" + GetTableName(sortData) +
                            " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID) +
                            " and unit_id = " + sortData.UnitID +
                            " and chl_id = " + sortData.ChlID +
                            " and test_id = " + sortData.TestID +
                            " and (step_type =" + (int)STEP_ACTION.CDCHG +
                            " or step_type = " + (int)STEP_ACTION.CCDCHG +
                            " or step_type = " + (int)STEP_ACTION.IRDCHG +
                            " or step_type = " + (int)STEP_ACTION.CPDCHG +
                            " or step_type = " + (int)STEP_ACTION.CWDCHG +
                            ") order by seq_id desc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sql);
                if (dv != null && dv.Count > 0)
                {
                    // Uses the step's own current range when it is non-zero and otherwise falls
                    // back to the test-level range. The chosen range is stored so that display
                    // conversion and the mid-voltage search scale with the same value.
                    float currRange = sortData.CurrRange;
                    float range = (float)Sql.ParseDouble(dv, 0, "cur_step_range");
                    if (!Common.BTS.IsZero(range))
                    {
                        currRange = range;
                    }
                    sortData.DchgCapRange = currRange;
                    double ratio = Unit.GetCurrScale(currRange, sortData.DevType);
                    // The raw capacity is divided by the range's scale. For example, a raw 12000
                    // with a scale of 10 gives 1200.
                    double DchgCap = (double)Sql.ParseUInt64(dv, 0, "test_capdchg")/ratio;
                    sortData.DchgCap = DchgCap;
                    ulong ms1 = Sql.ParseUInt64(dv, 0, "test_time");
                    sortData.DchgTime = ms1;
                    // The seq_id, cycle and step_id locate this discharge step in the detail
                    // tables for the mid-voltage search.
                    sortData.DchgCapSeqID = Sql.ParseUInt32(dv, 0, "seq_id");
                    sortData.DchgCapCycleID = Sql.ParseInt32(dv, 0, "cycle");
                    sortData.DchgCapStepID = Sql.ParseInt32(dv, 0, "step_id");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Reads the three plateau records of the test from cap_plat. That table takes no version
        /// suffix. Each plateau's capacity is scaled by its own range, which falls back to the
        /// test-level range when it is zero. Plateau times are stored unscaled.
        /// </summary>
        private void QueryPaltData(SortData sortData)
        {
            try
            {
                string sql = "select plat1_time,plat1_cap,plat1_range,plat2_time,plat2_cap,plat2_range,plat3_time,plat3_cap,plat3_range from cap_plat"
                            + " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID)
                             + " and unit_id = " + sortData.UnitID
                             + " and chl_id = " + sortData.ChlID
                             + " and test_id = " + sortData.TestID;
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sql);
                if (dv != null && dv.Count > 0)
                {
                    float currRange = sortData.CurrRange;
                    float range = (float)Sql.ParseDouble(dv, 0, "plat1_range");
                    if (range != 0)
                    {
                        currRange = range;
                    }
                    sortData.PlatRange1 = currRange;
                    double ratio = Unit.GetCurrScale(currRange, sortData.DevType);
                    ulong tmp= (Sql.ParseUInt64(dv, 0, "plat1_time"));
                    sortData.PlatTime1 = tmp;
                    double PlatCap = Sql.ParseUInt64(dv, 0, "plat1_cap") / ratio;
                    sortData.PlatCap1 = PlatCap;
                    // The fallback is reset to the test-level range before each plateau, so one
                    // plateau's range never carries over to the next.
                    currRange = sortData.CurrRange;
                    range = (float)Sql.ParseDouble(dv, 0, "plat2_range");
                    if (!Common.BTS.IsZero(range))
                    {
                        currRange = range;
                    }
                    sortData.PlatRange2 = currRange;
                    ratio = Unit.GetCurrScale(currRange, sortData.DevType);
                  sortData.PlatTime2 = (Sql.ParseUInt64(dv, 0, "plat2_time"));
                    PlatCap = Sql.ParseUInt64(dv, 0, "plat2_cap") / ratio;
                    sortData.PlatCap2 = PlatCap;

                    currRange = sortData.CurrRange;
                    range = (float)Sql.ParseDouble(dv, 0, "plat3_range");
                    if (!Common.BTS.IsZero(range))
                    {
                        currRange = range;
                    }
                    sortData.PlatRange3 = currRange;
                    ratio = Unit.GetCurrScale(currRange, sortData.DevType);
                   sortData.PlatTime3 = (Sql.ParseUInt64(dv, 0, "plat3_time"));
                    PlatCap = Sql.ParseUInt64(dv, 0, "plat3_cap") / ratio;
                    sortData.PlatCap3 = PlatCap;
                }
            }catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// The open voltage is test_vol from the first step row, the one with the lowest seq_id, of
        /// the test. Like the CC charge query, it does not check for rows before parsing.
        /// </summary>
        private void QueryOpenVolt(SortData sortData)
        {
            try
            {
                string sql = "select test_vol from cap_step" + GetTableName(sortData) +
                 " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID) +
                 " and unit_id = " + sortData.UnitID +
                 " and chl_id = " + sortData.ChlID +
                 " and test_id = " + sortData.TestID +
                 " order by seq_id asc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sql);
                uint openVolt = Sql.ParseUInt32(dv, 0, "test_vol");
                sortData.OpenVolt = openVolt;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Estimates the voltage at half of the discharge capacity. The estimate is the recorded
        /// voltage of the sample whose capacity is closest to that half, searched in the second
        /// detail table and then the first.
        /// </summary>
        private void QueryMidVolt(SortData sortData)
        {
            try
            {
                uint firstSeqId = 0;
                // A zero DchgCap means no discharge step was found, so no midpoint can be searched
                // for.
                if (sortData.DchgCap == 0)
                {
                    return;
                }
                // The query only serves as a gate: the method stops unless the discharge cycle and
                // step have a row in cap_step.
                string sql = "select seq_id from cap_step" + GetTableName(sortData) +
                        " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID) +
                        " and unit_id = " + sortData.UnitID +
                        " and chl_id = " + sortData.ChlID +
                        " and test_id = " + sortData.TestID +
                        " and cycle = " + sortData.DchgCapCycleID +
                        " and step_id = " + sortData.DchgCapStepID +
                        " order by seq_id asc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sql);
                if (dv == null || dv.Count <= 0)
                {
                    return;
                }
                // The detail tables hold raw capacities, so the halved capacity is scaled back by
                // the same range. For example, a DchgCap of 1200 with a scale of 10 gives a raw
                // target of 6000.
                double nMidCap = sortData.DchgCap / 2;
                nMidCap *= Unit.GetCurrScale(sortData.DchgCapRange, sortData.DevType);
                double nCap1 = 0;
                int nVolt1 = 0;
                double nCap2 = 0;
                int nVolt2 = 0;
                // Searches the second table first, from seq_id 0 up to the discharge step's
                // seq_id.
                if (QueryNearestCap(sortData, sortData.SecondTable, firstSeqId, sortData.DchgCapSeqID, nMidCap,
                        ref nCap1, ref nVolt1, ref nCap2, ref nVolt2))
                {
                    double CapDis1 = Math.Abs(nMidCap - nCap1);
                    double CapDis2 = Math.Abs(nMidCap - nCap2);
                    // Picks the sample nearer the target, and a tie goes to the sample below it.
                    // For example, with a target of 6000 and neighbours at 5990 and 6005, the
                    // distances are 10 and 5, so the second sample's voltage is taken.
                    if (CapDis1 <= CapDis2)
                    {
                        sortData.MidVolt = (double)nVolt1;
                    }
                    else
                    {
                        sortData.MidVolt = (double)nVolt2;
                    }
                    double nCap3 = 0;
                    int nVolt3 = 0;
                    double nCap4 = 0;
                    int nVolt4 = 0;
                    // The first table can replace the second table's result only when its nearer
                    // sample is strictly closer than both second-table samples.
                    if (QueryNearestCap(sortData, sortData.FirstTable, firstSeqId, sortData.DchgCapSeqID, nMidCap,
                            ref nCap3, ref nVolt3, ref nCap4, ref nVolt4))
                    {
                        double CapDis3 = Math.Abs(nMidCap - nCap3);
                        double CapDis4 = Math.Abs(nMidCap - nCap4);
                        if (CapDis3 < CapDis4)
                        {
                            if (CapDis3 < CapDis1 && CapDis3 < CapDis2)
                            {
                                sortData.MidVolt = (double)nVolt3;
                            }
                        }
                        else
                        {
                            if (CapDis4 < CapDis1 && CapDis4 < CapDis2)
                            {
                                sortData.MidVolt = (double)nVolt4;
                            }
                        }
                    }
                }
                else
                {
                    // When the second table is blank or has no sample below the target, only the
                    // first table is searched, using the same rule of choosing the nearer sample.
                    if (QueryNearestCap(sortData, sortData.FirstTable, firstSeqId, sortData.DchgCapSeqID, nMidCap,
                           ref nCap1, ref nVolt1, ref nCap2, ref nVolt2))
                    {
                        double CapDis1 = Math.Abs(nMidCap - nCap1);
                        double CapDis2 = Math.Abs(nMidCap - nCap2);
                        if (CapDis1 <= CapDis2)
                        {
                            sortData.MidVolt = (double)nVolt1;
                        }
                        else
                        {
                            sortData.MidVolt = (double)nVolt2;
                        }
                    }
                }
                sortData.MidVolt = sortData.MidVolt;
            }catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Finds two consecutive records around dMidCap between the given seq_ids. The first is the
        /// latest record whose capacity is still below dMidCap. The second is the next record
        /// after it, whose capacity may already be at or above dMidCap. Returns false only for an empty
        /// table name or an empty result. An exception is logged and still returns true, with the
        /// ref values possibly unchanged.
        /// </summary>
        private bool QueryNearestCap(SortData sortData, string strTableName,
            uint nFirstSeqID, uint nLastSeqID, double dMidCap,
            ref double dCap1, ref int nVolt1,
            ref double dCap2, ref int nVolt2)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    return false;
                }
                uint firstSeqId = 0;
                // The target goes into the SQL in invariant culture so that its decimal separator
                // is always a dot, whatever the machine's culture.
                string sql = "select test_capdchg,test_vol,seq_id from " + strTableName +
                             " where unit_id = " + sortData.UnitID +
                             " and chl_id = " + sortData.ChlID +
                             " and test_id = " + sortData.TestID +
                             " and seq_id >= " + nFirstSeqID +
                             " and seq_id <= " + nLastSeqID +
                             " and test_capdchg < " + dMidCap.ToString(CultureInfo.InvariantCulture) +
                             " order by seq_id desc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sql);
                if (dv == null || dv.Count <= 0)
                {
                    return false;
                }
                dCap1 = Sql.ParseDouble(dv, 0, "test_capdchg");
                nVolt1 = Sql.ParseInt32(dv, 0, "test_vol");
                firstSeqId = Sql.ParseUInt32(dv, 0, "seq_id");

                // When the sample below the target is already at or past the last seq_id, there is
                // no following record to read, so both results are set to that sample.
                if (firstSeqId >= nLastSeqID)
                {
                    dCap2 = dCap1;
                    nVolt2 = nVolt1;
                    return true;
                }
                // The second query takes the first record after the one found above, within the
                // same upper seq_id bound.
                uint secondSeqId = firstSeqId + 1;
                sql = "select test_capdchg,test_vol from " + strTableName +
                    " where unit_id = " + sortData.UnitID +
                    " and chl_id = " + sortData.ChlID +
                    " and test_id = " + sortData.TestID +
                    " and seq_id >= " + secondSeqId +
                    " and seq_id <= " + nLastSeqID +
                    " order by seq_id asc limit 1";
                dv = MySqlHelper.Execute(sortData.SvrIP, sql);
                if (dv == null || dv.Count <= 0)
                {
                    return false;
                }
                dCap2 = Sql.ParseDouble(dv, 0, "test_capdchg");
                nVolt2 = Sql.ParseInt32(dv, 0, "test_vol");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return true;
        }
    }
}
