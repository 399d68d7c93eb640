/*
 * Builds one export row per charge/discharge cycle for each finished channel of a fixture.
 * GetAllChlListCycleInfoData resolves each configured channel and its TestID, then calls
 * GetChlListCycleInfoData. That method opens the test's NDC file, asks it for per-cycle statistics
 * and turns each cycle into a CycleInfoData row. Each row carries converted capacities and a
 * retention relative to the first cycle.
 */
using AutoLineLogistics.Static;
using Common;
using Common.Log;
using Common.Ndc;
using Common.Resource;
using System.Collections.Generic;
using static AutoLineLogistics.Process.Export.StandardTemplatecs;

namespace AutoLineLogistics.Process.Export.Customize
{
    /// <summary>
    /// 获取循环层数据
    /// </summary>
    public class GetCycleInfoData
    {
        /// <summary>
        /// 获取通道循环层数据
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <returns>循环层数据</returns>
        public List<CycleInfoData> GetAllChlListCycleInfoData(AutoLinePlusConfig.FixStatusPlus fix)
        {
            List<CycleInfoData> list = new List<CycleInfoData>();

            // Channel selection and failure handling match the custom-results export. A missing
            // channel or a zero TestID makes the whole fixture return null, while a per-channel
            // failure only drops that channel.
            List<AutoLinePlusConfig.FixtureConfig> listChlConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);
            foreach (AutoLinePlusConfig.FixtureConfig item in listChlConfig)
            {
                // 排除异常空通道
                if (!CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                {
                    continue;
                }

                // 获取跑完的通道
                Common.Channel chl = Offer.GetDevFixID.GetChannel.LookForChl(fix, item, false);
                if (chl == null)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.X1, string.Format(Resource1.Export1Send6, item.Remark));
                    return null;
                }

                // 获取TestID
                uint nTestID = Offer.GetDevFixID.GetTestIDClass.GetTestID(fix, item);
                if (nTestID == 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.X1, string.Format(Resource1.Export1Send7, item.Remark));
                    return null;
                }

                // A null from the single-channel method is skipped, so other channels still
                // contribute rows.
                List<CycleInfoData> chlList = this.GetChlListCycleInfoData(fix, chl, nTestID, item);
                if (chlList != null)
                {
                    list.AddRange(chlList);
                }
            }

            return list;
        }

        /// <summary>
        /// 获取单通道循环层数据
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <param name="chl">通道</param>
        /// <param name="nTestID">TestID</param>
        /// <param name="item">通道配置</param>
        /// <returns>循环层数据</returns>
        public List<CycleInfoData> GetChlListCycleInfoData(AutoLinePlusConfig.FixStatusPlus fix, Common.Channel chl, uint nTestID, AutoLinePlusConfig.FixtureConfig item)
        {
            List<CycleInfoData> list = new List<CycleInfoData>();

            // The using block closes the NDC file on each early return and after the statistics
            // are read.
            using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
            {
                string strPath;
                // 获取NDC路径
                if (!Offer.OfferSql.MysqlBts.GetNDCFilePath(chl, nTestID, out strPath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.X1, string.Format("获取单通道循环层数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                    return null;
                }
                ndc.FilePathMain = strPath;

                // 打开ndc
                if (!ndc.OpenFile(true))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.X1, string.Format("获取单通道循环层数据失败，通道{0}打开NDC文件失败", item.Remark));
                    return null;
                }

                if (ndc.DataCount() <= 0)
                {
                    Common.LogFile.LogErr(string.Format("获取单通道循环层数据失败，通道{0}数据为空", item.Remark));
                    return null;
                }

                // 定位到起始点
                ndc.Seek(0, 1);

                // 开始时间
                System.DateTime dateTime = ndc.ATime();

                // Statistics use the user cycle mode over constant-current, discharge and rest
                // steps without the auxiliary channel. Changing these flags changes how cycles are
                // split and what their capacities include.
                Common.Ndc.NdcFile.CycleStatisticsCnd cond = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                cond.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.User;
                cond.CCStep = true;
                cond.DCStep = true;
                cond.RestStep = true;
                cond.Aux = false; //是否统计辅通道
                var stats = ndc.CycleStatisticsEx(cond);

                string strBarcode = Offer.OfferSql.MysqlBts.GetBarcode(chl, nTestID);

                // n counts emitted rows so the first cycle can be recognized. top holds that first
                // cycle's raw discharge capacity, and its -1 start value is replaced before any
                // division.
                int n = 0;
                double top = -1;
                foreach (var c in stats)
                {
                    CycleInfoData data = new CycleInfoData();
                    data.testID = nTestID;
                    data.devID = chl.DevID;
                    data.UnitID = chl.UnitID;
                    data.chlID = chl.ChlID;
                    data.chlIndexID = item.Index + 1;
                    data.strBarcode = strBarcode;
                    data.strCycleNumber = c.CycleID.ToString();
                    // Capacities are converted to the display unit picked by CCUC_Ah and fixed to
                    // four decimals.
                    data.strChargingCapacity = Common.SystemUnit.ToDisplayValue(c.CCap, Common.Unit.UnitIndex.CCUC_Ah).ToString("f4");
                    data.strDischargeCapacity = Common.SystemUnit.ToDisplayValue(c.DCap, Common.Unit.UnitIndex.CCUC_Ah).ToString("f4");
                    // The first cycle is the baseline, so its retention is written directly as
                    // 100.0000.
                    if (n == 0)
                    {
                        data.strDischargeCapacityDecayRate = 100.ToString("f4");
                        top = c.DCap;
                    }
                    else
                    {
                        // Uses raw DCap values. A first discharge of 2.0 and a later one of 1.9
                        // gives 95.0000. If the first cycle's DCap is zero, double division gives
                        // Infinity or NaN instead of throwing.
                        data.strDischargeCapacityDecayRate = ((c.DCap * 100) / top).ToString("f4");
                    }

                    list.Add(data);
                    n++;
                }
            }

            // If the statistics contain no cycles, this is an empty list rather than null.
            return list;
        }
    }
}
