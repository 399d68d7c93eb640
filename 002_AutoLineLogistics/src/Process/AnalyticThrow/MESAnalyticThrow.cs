/*
 * Uploads each started channel's test-completion result for one fixture to the MES. Run checks the
 * configured MES type: it hands R7MES to R7MESAnalyticThrow, and for any other type it posts a tip
 * and returns false. Any exception is logged and reported as a failure. R7MESAnalyticThrow walks
 * the fixture's channel configuration. It skips channels that EliminationNoStartChl rejects,
 * resolves each remaining channel and its test ID, reads the barcode and calls CompleteTesting. It
 * succeeds when at least one channel was accepted.
 */
using BatMes.Enums;
using BatMes.Service.Model;
using BatMes.Service.SDK;
using BatMes.Service.SDK.Fc;
using Common;
using System;
using System.Collections.Generic;

namespace AutoLineLogistics.Process.AnalyticThrow
{
    public class MESAnalyticThrow
    {
        public bool Run(AutoLinePlusConfig.FixStatusPlus fix)
        {
            try
            {
                if(AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.currMesType== AutoLinePlusConfig.MethodOfObta.MESType.R7MES)
                {
                    if(!R7MESAnalyticThrow(fix))
                    {
                        return false;
                    }
                }
                else 
                {
                    AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Tip, $"MESAnalyticThrow当前选择的mes类型没有实现功能");
                    return false;

                }
                return true;
            }
            catch(Exception ex)
            {
                LogFile.LogErr("MESAnalyticThrow Run Exception:"+ex.ToString());
                AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.CRT,$"mes上抛参数失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// R7MES上抛数数
        /// </summary>
        /// <param name="fix"></param>
        private bool R7MESAnalyticThrow(AutoLinePlusConfig.FixStatusPlus fix)
        {
            // A single REST client is created per call and reused for every channel of the
            // fixture.
            IFc mesCompleteTesting = new FcRestful();
            int nNormalStop = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.nOperationID_R7MES;
            // A retested fixture is sent with pedestal value 2; a first test is sent with 1.
            int nPedestal = fix.Retest ? 2 : 1;
            int MESuserID_R7MES = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.MESuserID_R7MES;
            int nCount = 0;//统计发送成功的通道数量
            // Fixture IDs are 1-based and the configuration list is 0-based, so fixture 3 reads
            // entry 2.
            foreach (var item in AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                //通道存在数据库
                if (CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                {
                    Channel chl = Offer.GetDevFixID.GetChannel.LookForChl(fix, item, false);
                    if (chl == null)
                    {
                        // A missing channel stops the whole fixture with false, even if earlier
                        // channels were already uploaded in this loop.
                        AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.CRT, string.Format(Common.Resource.Resource1.Export1Send6, item.Remark));
                        return false;
                    }
                    uint nTestID = Offer.GetDevFixID.GetTestIDClass.GetTestID(fix, item);
                    // A test ID of 0 means none was found, and it aborts the fixture just like a
                    // missing channel.
                    if (nTestID == 0)
                    {
                        AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.CRT, string.Format(Common.Resource.Resource1.Export1Send7, item.Remark));
                        return false;
                    }

                    string battery_code = Offer.OfferSql.MysqlBts.GetBarcode(chl, nTestID);
                    Dictionary<BatteryFcResultParameter, decimal> lstParameter = new Dictionary<BatteryFcResultParameter, decimal>();
                    lstParameter.Add(BatteryFcResultParameter.OCV, 1234.56M);
                    lstParameter.Add(BatteryFcResultParameter.ACRINT, 2345.67M);
                    string resultFile = @"c:\my_result_dir\电源条码.csv";
                    ServiceResult<string> returnValue = new ServiceResult<string>();
                    // In simulation mode the result is set to Ok without calling the MES, so the
                    // channel still counts as a success.
                    if(AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.MESAnalogDocking)
                    {
                        returnValue.Code= ServiceResultCode.Ok;
                        AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, $"MES模拟对接,上抛参数,通道:{item.Remark}");
                    }
                    else
                    {
                        returnValue = mesCompleteTesting.CompleteTesting(battery_code, nNormalStop, nPedestal, lstParameter, resultFile, MESuserID_R7MES);
                    }
                    // A rejected channel is only reported; the loop goes on with the next channel.
                    if (returnValue.Code != ServiceResultCode.Ok)
                    {
                        AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.CRT, $"上抛参数给mes失败,返回错误代码:{returnValue.Code},错误信息:{returnValue.Message}");
                    }
                    else
                    {
                        nCount++;
                    }
                }
            }
            // One accepted channel is enough: with 8 started channels and 1 accepted, the method
            // returns true.
            if(nCount>0)
            {
                AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Tip, "上抛参数给mes完成");
                return true;
            }
            else
            {
                AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Tip, "上抛参数给mes失败,上抛成功次数为0");
                return false;
            }

        }
    }
}
