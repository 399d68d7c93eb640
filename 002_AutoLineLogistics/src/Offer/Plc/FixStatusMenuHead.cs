/*
 * Builds the two arrays of PLC status types used by a fixture status display: every status to
 * show, and the subset that is merged. A base list comes first, and its order depends on the
 * OneZwjSomeFix setting. Next come optional progress entries, and then the sets for the specific
 * PLC type. Any values passed in through the ref arrays are ignored and replaced. Repeated entries
 * are removed before the arrays are built.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.AutoLinePlusConfig;
using AutoLineLogistics.Static;

namespace AutoLineLogistics.Offer.Plc
{
    public static class FixStatusMenuHead
    {
        /// <summary>
        ///     获取状态和合并状态
        /// </summary>
        /// <param name="t"></param>
        /// <param name="status"></param>
        /// <param name="mergeStatus"></param>
        public static void GetStatusAndmergeStatus(Device.PlcType t, ref PlcStatus.type[] status,
            ref PlcStatus.type[] mergeStatus)
        {
            // Both lists start empty on every call, so the results never carry over anything from
            // an earlier call.
            List<PlcStatus.type> listStatusType = new List<PlcStatus.type>(); //状态类型
            List<PlcStatus.type> listmergeStatusType = new List<PlcStatus.type>(); //合并状态类型
            DefaultlistStatusType(ref listStatusType);
            // In one-ZWJ-many-fixtures mode, only tray and finished are merged. The progress
            // status is then added to the shown list alone and is not merged.
            if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
            {
                //23合并成一条 2021/07/10
                listmergeStatusType.Add(PlcStatus.type.tray); //空闲
                listmergeStatusType.Add(PlcStatus.type.finished); //完成
                if (ConfigVariable.Instance.ConfigPlus.listalStatusProgress.Contains(
                    LineStatusProgress.alStatusProgress.Progress))
                    listStatusType.Add(PlcStatus.type.targetremarkhisok);
            }
            else
            {
                // In the other mode, four base types are merged, and progress is both shown and
                // merged when it is configured.
                listmergeStatusType.Add(PlcStatus.type.empty); //有电池-不显示
                listmergeStatusType.Add(PlcStatus.type.finished); //完成
                listmergeStatusType.Add(PlcStatus.type.nullcell); //下左上右空缺电池位-不显示
                listmergeStatusType.Add(PlcStatus.type.param); //参数异常
                if (ConfigVariable.Instance.ConfigPlus.listalStatusProgress.Contains(
                    LineStatusProgress.alStatusProgress.Progress))
                {
                    listStatusType.Add(PlcStatus.type.targetremarkhisok); //进度状态
                    listmergeStatusType.Add(PlcStatus.type.targetremarkhisok); //进度状态
                }
            }

            // Only the MiniCellPlus and 3PT types add merge entries of their own. A PLC type that
            // matches none of these branches adds nothing beyond the base lists.
            if (t == Device.PlcType.plcNormeLio)
                listStatusType.AddRange(PlcStatus.AllplcSyrenexStatus);
            else if (t == Device.PlcType.plcMiniCellPlus)
            {
                listStatusType.AddRange(PlcStatus.AllMiniCellPlusStatus);
                listmergeStatusType.AddRange(PlcStatus.MergeMiniCellPlusStatus);
            }
            else if (t == Device.PlcType.plcM2AU)
                listStatusType.AddRange(PlcStatus.AllM2AUPlusStatus);
            else if (t == Device.PlcType.plc3PT)
            {
                listStatusType.AddRange(PlcStatus.All3PTPlusStatus);
                listmergeStatusType.AddRange(PlcStatus.Merge3PTPlusStatus);
            }
            else if (t == Device.PlcType.plcDravaDex)
                listStatusType.AddRange(PlcStatus.AllplcCalriVoStatus);
            else if (t == Device.PlcType.plcPIEF_112)
                listStatusType.AddRange(PlcStatus.AllPIEF_112Status);

            // Distinct matters here because the type-specific sets can repeat base types such as
            // finished or empty.
            status = listStatusType.Distinct().ToArray();
            mergeStatus = listmergeStatusType.Distinct().ToArray();
        }

        /// <summary>
        ///     默认的状态类型 2021/07/10
        /// </summary>
        /// <param name="listStatusType"></param>
        private static void DefaultlistStatusType(ref List<PlcStatus.type> listStatusType)
        {
            // Only the order of tray and empty changes with the mode. In the one-ZWJ-many-fixtures
            // mode tray comes first, and otherwise empty comes first.
            if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
            {
                listStatusType.Add(PlcStatus.type.tray); //空闲
                listStatusType.Add(PlcStatus.type.empty); //有电池
            }
            else
            {
                listStatusType.Add(PlcStatus.type.empty); //有电池
                listStatusType.Add(PlcStatus.type.tray); //空闲
            }

            // These three base types are added in every mode.
            listStatusType.Add(PlcStatus.type.finished); //完成
            listStatusType.Add(PlcStatus.type.nullcell); //下左上右空缺电池位
            listStatusType.Add(PlcStatus.type.param); //参数异常
        }
    }
}
