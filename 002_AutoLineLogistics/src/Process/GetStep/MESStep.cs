/*
 * Gets a step program from a MES service and loads it through LocalStep. Run dispatches on the
 * configured MES type and handles only R7MES. R7MESGetStep asks the service for a step file path,
 * or in analog docking mode takes the local path from LocalStep.GetLocalStepFilePath. It records
 * the path in fix.strStepilePath and loads it with LocalStep.GetLocalStepToFile. Failures become a
 * tip and null.
 */
using AutoLineLogistics.Static;
using BatMes.Service.Model;
using BatMes.Service.SDK;
using BatMes.Service.SDK.Fc;
using Common;
using Common.AutoLinePlusConfig;
using Common.Log;
using static Common.Unit;
using NPOI.OpenXmlFormats.Dml.Chart;
using System;

namespace AutoLineLogistics.Process.GetStep
{
    public class MESStep
    {
        public Step Run(FixStatusPlus fix)
        {
            try
            {
                if (ConfigVariable.Instance.ConfigPlus.currMesType == MethodOfObta.MESType.R7MES)
                {
                    return this.R7MESGetStep(fix);
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Debug, "MESStep当前选择的mes类型没有实现功能");
                    return null;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("MESStep Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, "从mes获取工步失败：" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// res.Data is passed to GetLocalStepToFile as a file path, which throws if the file does
        /// not exist. That exception is caught here and becomes null, as is one from
        /// GetLocalStepFilePath in analog mode.
        /// </summary>
        private Step R7MESGetStep(FixStatusPlus fix)
        {
            try
            {
                IFc fc = new FcRestful();
                int nOperationID = ConfigVariable.Instance.ConfigPlus.nOperationID_R7MES;
                // A retest fixture sends 2 and any other sends 1, along with the configured
                // operation ID.
                int nWarranty = fix.Retest ? 2 : 1;
                ServiceResult<string> res = new ServiceResult<string>();
                if (ConfigVariable.Instance.ConfigPlus.MESAnalogDocking)
                {
                    res.Code = ServiceResultCode.Success;
                    res.Data = LocalStep.GetLocalStepFilePath(fix);
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ConfigInfo, string.Format("MES模拟对接,生成工步文件路径来自本地"));
                }
                else
                {
                    res = fc.ProcessFile(nOperationID, nWarranty);
                }
                if (res.Code != ServiceResultCode.Success)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format("从mes获取工步失败,返回错误代码:{0},错误信息:{1}", res.Code, res.Message));
                    return null;
                }
                string xmlPath = res.Data;
                // The path is recorded before loading, so it stays on the fixture even when the
                // load fails.
                fix.strStepilePath = xmlPath;
                return LocalStep.GetLocalStepToFile(fix, xmlPath);
            }catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format("从mes获取工步失败:{0}",ex.Message));
                return null;
            }
        }
    }
}
