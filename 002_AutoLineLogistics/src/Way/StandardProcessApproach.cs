/*
 * Each method handles one progress stage of a fixture. A stage that succeeds moves the fixture on
 * through one of two callbacks. actSaveProgress jumps to a named progress, while
 * actSaveProgress_AutoSwitch leaves the choice of the next progress to whoever assigned it. A
 * stage that fails or is not ready returns without calling either, so the fixture keeps its
 * progress and the same method can run again. The work itself is delegated to the Process and
 * Offer classes. On every call, ConfigPlus decides how barcodes, steps and results are obtained
 * and where data is uploaded.
 */
using Common.AutoLinePlusConfig;
using System;
using static Common.AutoLinePlusConfig.MethodOfObta;
using static Common.Device;

namespace AutoLineLogistics.Way
{
    public class StandardProcessApproach
    {
        /// <summary>
        /// 保存进度
        /// </summary>
        public Action<FixStatusPlus, LineStatusProgress.alStatusProgress> actSaveProgress;

        /// <summary>
        /// 保存进度,自动切换进度
        /// </summary>
        public Action<FixStatusPlus> actSaveProgress_AutoSwitch;
        /// <summary>
        /// 自由治具的进程处理
        /// </summary>
        /// <param name="fix"></param>
        public void RunFree(FixStatusPlus fix)
        {
            // Without a PLC status snapshot no signal can be read, so the fixture stays free; once
            // material is present it jumps straight to waiting for start.
            if (fix.PlcState == null) return;
            if (AutoLineLogistics.Offer.Plc.GetPlcStatus.bHaveMaterial(fix))
            {
                actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.等待启动);
            }
        }
          
        /// <summary>
        /// 等待启动的进程处理
        /// </summary>
        /// <param name="fix"></param>
        public void RunWaitStart(FixStatusPlus fix)
        {
            if (fix.PlcState == null) return;

            // SR_HJ and YJY PLCs need both the request and the closed signal; every other PLC type
            // starts on the request alone.
            if (PlcType.SR_HJ == AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType || PlcType.YJY == AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType)
            {
                if (AutoLineLogistics.Offer.Plc.GetPlcStatus.bReq(fix) && AutoLineLogistics.Offer.Plc.GetPlcStatus.bClose(fix))
                {
                    // Clearing the marks before progress changes keeps the previous cycle's
                    // barcodes out of the new one.
                    AutoLineLogistics.Offer.Fix.WayCom.ClearAwayMark(fix);//清电芯现在条码和前条码
                    if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.IsPrediction)
                    {
                        actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.预测开始);
                    }
                    else
                    {
                        actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.获取条码);
                    }
                }
            }
            else
            {
                if (AutoLineLogistics.Offer.Plc.GetPlcStatus.bReq(fix))
                {
                    AutoLineLogistics.Offer.Fix.WayCom.ClearAwayMark(fix);//清电芯现在条码和前条码
                    if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.IsPrediction)
                    {
                        actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.预测开始);
                    }
                    else
                    {
                        actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.获取条码);
                    }
                        
                }
            }
        }

        /// <summary>
        /// 配置文件->获取条码<br/>
        /// 获取目录下最新的条码文件内容进行解析
        /// </summary>
        /// <param name="fix"></param>
        public void RunGetBarcode(FixStatusPlus fix)
        {
            AutoLineLogistics.Offer.Fix.WayCom.StartLog(fix);
            // Reset before any source is read, so a path left from an earlier cycle cannot be used
            // if the chosen source fails.
            fix.strBarcodeFilePath = "";
            AutoLineConfigPlus configP = Static.ConfigVariable.Instance.ConfigPlus;
            // The local and temp ways share the same directory reader. A source that returns false
            // leaves progress unchanged, so the same stage can run again.
            if (configP.GetBarcodeMethodOfObta == GetBarcodeTheWay.LocalGetBarcode || configP.GetBarcodeMethodOfObta == GetBarcodeTheWay.TempGetBarcode)
            {
                if (!AutoLineLogistics.Process.GetBarcode.localBarcode.GetlistBarcodeToDir(fix))//获取最新目录下的txt文件内容进行解析
                {
                    return;
                }
            }
            else if (configP.GetBarcodeMethodOfObta == GetBarcodeTheWay.GetBarcodeFromMES)
            {
                AutoLineLogistics.Process.GetBarcode.MESBarcode mesGetBarcode = new AutoLineLogistics.Process.GetBarcode.MESBarcode();
                if (!mesGetBarcode.Run(fix))
                {
                    return;
                }
            }
            else if (configP.GetBarcodeMethodOfObta == GetBarcodeTheWay.GetBarcodeFromPLC)
            {
                Process.GetBarcode.PLCBarcode plcbar = new Process.GetBarcode.PLCBarcode();
                if (!plcbar.Run(fix))
                {
                    return;
                }
            }
            else if (configP.GetBarcodeMethodOfObta == GetBarcodeTheWay.GetBarcodeFromWCF)
            {
                AutoLineLogistics.Process.GetBarcode.WCFBarcode mesGetBarcode = new AutoLineLogistics.Process.GetBarcode.WCFBarcode();
                if (!mesGetBarcode.Run(fix))
                {
                    return;
                }
            }
            else
            {
                // An unsupported way only logs, and the fixture stays at this stage.
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.err, $"当前条码获取方式:{configP.GetBarcodeMethodOfObta.ToString()},没有实现功能");
                return;
            }

            // The barcode count check runs after every source, so a source that succeeded can
            // still hold the fixture here.
            if (!Process.GetBarcode.BarCodeFoolproof.BarcodeCntDetect(fix))
            {
                return;
            }

            actSaveProgress_AutoSwitch?.Invoke(fix);
        }

        /// <summary>
        /// 配置文件->获取流程<br/>
        /// 获取目录下最新的StepInfo文件内容进行解析
        /// </summary>
        /// <param name="fix"></param>
        public void RunGetStep(FixStatusPlus fix)
        {
            AutoLineLogistics.Offer.Fix.WayCom.StartLog(fix);
            // Stays null when GetStepMethodOfObta matches none of the ways; in that case nothing
            // advances and no tip is given here.
            Common.Step step = null;

            AutoLineConfigPlus configP = Static.ConfigVariable.Instance.ConfigPlus;

            if (configP.GetStepMethodOfObta == GetStepTheWay.LocalGetStep || configP.GetStepMethodOfObta == GetStepTheWay.TempGetStep)
            {
                step = AutoLineLogistics.Process.GetStep.LocalStep.GetStepToDir(fix);
            }
            else if (configP.GetStepMethodOfObta == GetStepTheWay.GetStepFromMES)
            {
                AutoLineLogistics.Process.GetStep.MESStep mesStep = new AutoLineLogistics.Process.GetStep.MESStep();
                step = mesStep.Run(fix);
            }
            else if (configP.GetStepMethodOfObta == GetStepTheWay.GetStepFromPLC)
            {
                AutoLineLogistics.Process.GetStep.PLCStep plcStep = new AutoLineLogistics.Process.GetStep.PLCStep();
                step = plcStep.Run(fix);
            }
            else if (configP.GetStepMethodOfObta == GetStepTheWay.GetStepFromWCF)
            {
                AutoLineLogistics.Process.GetStep.WCFStep wcfStep = new Process.GetStep.WCFStep();
                step = wcfStep.Run(fix);
            }

            // StepCheck receives only the fixture, so it runs before, and independently of, the
            // new step being stored; even a null step goes through it.
            if (!AutoLineLogistics.Process.GetStep.LocalStep.StepCheck(fix))
            {
                return;
            }

            if (step != null)
            {
                // More than 255 steps is rejected for device types ordered before
                // BRAMEDOR_CT4016_5V6A, so the step is refused before it is stored on the fixture.
                if (step.ListStep.Count > 255 && Static.ConfigVariable.Instance.devType < Common.DevType.type.BRAMEDOR_CT4016_5V6A)
                {
                    AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.err, Common.Resource.Resource.stepCount255);
                    return;
                }
                // fix.Step is replaced only after both checks pass, so a rejected step leaves the
                // earlier one on the fixture.
                fix.Step = step;
                actSaveProgress_AutoSwitch?.Invoke(fix);
            }
        }

        /// <summary>
        /// 检查能否启动<br/>
        /// 第一次插入电池条码进行检测是否开始，条码绑定通道->流程赋值
        /// </summary>
        /// <param name="fix"></param>
        public void RunCheckCanStart(FixStatusPlus fix)
        {
            AutoLineLogistics.Offer.Fix.WayCom.StartLog(fix);
            // A false result keeps the fixture here; the check itself decides whether to log why.
            if (!AutoLineLogistics.Process.CheckCanStart.CheckCanStart.CheckIsStart(fix))
            {
                return;// 检查是否启动测试
            }

            actSaveProgress_AutoSwitch?.Invoke(fix);
        }

        /// <summary>
        /// 开始测试
        /// </summary>
        /// <param name="fix"></param>
        public void RunStarting(FixStatusPlus fix)
        {
            // There is no progress callback here, because Send reports no status. Progress must be
            // changed elsewhere, and repeated calls resend only to devices not yet flagged as
            // started.
            AutoLineLogistics.Offer.Fix.WayCom.StartLog(fix);
            Process.SendStartTest.SendStartTest.Send(fix);
        }

        /// <summary>
        /// 跳过通道
        /// 核心分流模块，检查跳通道，区分货物走向
        /// </summary>
        public void CheckRuning(FixStatusPlus fix)
        {
            // This stage does not call StartLog, unlike most of the stages around it.
            if (!AutoLineLogistics.Process.CheckRunJump.CheckRunJump.RuningIsJump(fix))
            {
                return;// 检查跳过通道
            }
            actSaveProgress_AutoSwitch?.Invoke(fix);

        }

        /// <summary>
        /// 检查BarcodeFinish
        /// </summary>
        /// <param name="fix"></param>
        public void RunCheckBarcodeFinish(FixStatusPlus fix)
        {
            AutoLineLogistics.Offer.Fix.WayCom.StartLog(fix);
            // Advances only when every channel is finished or skipped, as judged by
            // CheckAllChlFinish.
            if (!AutoLineLogistics.Process.CheckBarcodeFinish.CheckBarcodeFinish.CheckAllChlFinish(fix))
            {
                return;// 检查全部跳过或FINISH通道
            }
            actSaveProgress_AutoSwitch?.Invoke(fix);

        }

        /// <summary>
        /// 导出数据
        /// </summary>
        public void RunExport(FixStatusPlus fix)
        {
            AutoLineLogistics.Offer.Fix.WayCom.StartLog(fix);
            // The generic export runs first and must succeed before any customer-specific export
            // is tried.
            Process.Export.ExportData.Customize export = new Process.Export.ExportData.Customize();

            if (!export.StartExport(fix))
            {
                return;
            }

            // The custom exports run in a fixed order, cyrara first and then the VIP one. The
            // first failure ends the stage, and a repeat of the stage starts again with the
            // generic export.
            if (Static.ConfigVariable.Instance.ConfigPlus.listeCustomCodes.Count > 0)
            {
                if (Static.ConfigVariable.Instance.ConfigPlus.listeCustomCodes.Contains(eCustomCodes.cyrara))
                {
                    if (!AutoLineLogistics.Process.Export.ExportData.DALRONO.Export(fix))
                    {
                        return;
                    }
                }

                if (Static.ConfigVariable.Instance.ConfigPlus.listeCustomCodes.Contains(eCustomCodes.VIP_金盛弯弯VIP))
                {
                    Process.Export.VIP.ExportDORMELOR exp = new Process.Export.VIP.ExportDORMELOR();
                    if (!exp.Start(fix))
                    {
                        return;
                    }
                }
            }

            // Memory is cleared and the finish tip is printed only after every configured export
            // has succeeded.
            Common.ClearMemory.Clear();

            AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.msg, $"【{Common.AutoLinePlusConfig.LineStatusProgress.Text(fix.Progres)} {Common.Resource.Resource.finish}】");

            actSaveProgress_AutoSwitch?.Invoke(fix);
        }

        /// <summary>
        /// 解析并上抛数据
        /// </summary>
        public void RunAnalyticThrow(FixStatusPlus fix)
        {
            AutoLineLogistics.Offer.Fix.WayCom.StartLog(fix);
            AutoLineConfigPlus configP = Static.ConfigVariable.Instance.ConfigPlus;

            // One upload target is used, chosen by currThrowUpType; an unsupported type logs and
            // holds the fixture.
            if (configP.currThrowUpType == ThrowUpType.ETH)
            {
                AutoLineLogistics.Process.AnalyticThrow.MESAnalyticThrow mesAnalyticThrow = new AutoLineLogistics.Process.AnalyticThrow.MESAnalyticThrow();
                if (!mesAnalyticThrow.Run(fix))
                {
                    return;
                }
            }
            else if (configP.currThrowUpType == ThrowUpType.SQLServer)
            {
                AutoLineLogistics.Process.AnalyticThrow.SqlAnalyticThrow sqlAnalyticThrow = new AutoLineLogistics.Process.AnalyticThrow.SqlAnalyticThrow();
                if (!sqlAnalyticThrow.Run(fix))
                {
                    return;
                }
            }
            else if (configP.currThrowUpType == ThrowUpType.WCF)
            {
                AutoLineLogistics.Process.AnalyticThrow.WCFAnalyticThrow wcfThrowUp = new AutoLineLogistics.Process.AnalyticThrow.WCFAnalyticThrow();
                if (!wcfThrowUp.Run(fix))
                {
                    return;
                }
            }
            else
            {
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.err, $"当前上抛数据类型:{configP.currThrowUpType.ToString()},没有实现功能");
                return;
            }

            // The tip names the current progress, so it is printed before the callback changes
            // fix.Progres.
            Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.msg, $"【{Common.AutoLinePlusConfig.LineStatusProgress.Text(fix.Progres)} {Common.Resource.Resource.finish}】");

            actSaveProgress_AutoSwitch?.Invoke(fix);
        }

        /// <summary>
        /// 测试完成
        /// </summary>
        /// <param name="fix"></param>
        public void RunTestFinish_xun(FixStatusPlus fix)
        {
            // Uses the request signal alone, whatever the configured PLC type, so SR_HJ and YJY
            // lines are not waiting for the closed signal here as they are in RunWaitStart.
            if (fix.PlcState == null) return;

            if (AutoLineLogistics.Offer.Plc.GetPlcStatus.bReq(fix))
            {
                AutoLineLogistics.Offer.Fix.WayCom.ClearAwayMark(fix);//清电芯现在条码和前条码
                if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.IsPrediction)
                {
                    actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.预测开始);
                }
                else
                {
                    actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.获取条码);
                }
            }
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        public void RunGetResult(FixStatusPlus fix)
        {
            AutoLineLogistics.Offer.Fix.WayCom.StartLog(fix);
            AutoLineConfigPlus configP = Static.ConfigVariable.Instance.ConfigPlus;
            // The result source comes from GetResultMethodOfObta; an unsupported way logs and the
            // fixture stays.
            if (configP.GetResultMethodOfObta == GetResult.GetResult)
            {
                if (!Process.GetResult.CustomizeResult.GetResult(fix))
                {
                    return;
                }
            }
            else if (configP.GetResultMethodOfObta == GetResult.MESGetResult)
            {
                AutoLineLogistics.Process.GetResult.MESResult mesResult = new AutoLineLogistics.Process.GetResult.MESResult();
                if (!mesResult.Run(fix))
                {
                    return;
                }
            }
            else
            {
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.err, $"获取结果获取方式:{configP.GetResultMethodOfObta.ToString()},没有实现功能");
                return;
            }

            actSaveProgress_AutoSwitch?.Invoke(fix);
        }

        /// <summary>
        /// 发送结果
        /// </summary>
        public void RunSendResult(FixStatusPlus fix)
        {
            AutoLineLogistics.Offer.Fix.WayCom.StartLog(fix);
            // Advances only when Send reports success.
            if (!Process.SendResult.SendResult.Send(fix))
            {
                return;
            }
            actSaveProgress_AutoSwitch?.Invoke(fix);

        }

        /// <summary>
        /// 测试、漏液率、加压、检查均完成
        /// </summary>
        /// <param name="fix"></param>
        public void RunTestFinish(FixStatusPlus fix)
        {
        }

        /// <summary>
        /// 漏液率检测
        /// </summary>
        public void RunLeakRate(FixStatusPlus fix)
        {
            // A false result keeps the fixture on the leak-rate stage.
            if (!Process.RunLeakRate.RunLeakRate.Run(fix))
            {
                return;
            }

            actSaveProgress_AutoSwitch?.Invoke(fix);
        }

        /// <summary>
        /// 温湿度检查
        /// </summary>
        /// <param name="fix"></param>
        public void RunTempCheck(FixStatusPlus fix)
        {
            // A new TempCheck per call is enough, because its time points and flag live on the
            // fixture.
            Process.TempCheck.TempCheck tempCheck = new Process.TempCheck.TempCheck();
            if (!tempCheck.Run(fix))
            {
                return;
            }

            actSaveProgress_AutoSwitch?.Invoke(fix);
        }

        /// <summary>
        /// 加压
        /// </summary>
        public void RunBlockUp(FixStatusPlus fix)
        {
            // A false result keeps the fixture on the pressurising stage.
            if (!Process.RunLeakRate.RunBlockUp.Run(fix))
            {
                return;
            }
            actSaveProgress_AutoSwitch?.Invoke(fix);
        }


        /// <summary>
        /// 开
        /// </summary>
        public void RunOpenPress(FixStatusPlus fix)
        {
            // Advances only when OpenPress returns true.
            if (Process.SendResult.SendResult.OpenPress(fix))
            {
                actSaveProgress_AutoSwitch?.Invoke(fix);
            }
        }

        /// <summary>
        /// 预测NG锁料<br/>
        /// 获取条码->检查通道是否为NG，NG则锁机放出
        /// </summary>
        /// <param name="fix"></param>
        public void RunGetBarcode_yu(FixStatusPlus fix)
        {
            AutoLineLogistics.Offer.Fix.WayCom.StartLog(fix);
            //根据治具上的通道，生成与治具相关的条码字典
            fix.ListBarcode.Clear();
            // GetChlConfig takes the zero-based fixture index, hence FixtureID - 1.
            foreach (var dev in Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                Common.BarcodeDefine bar = new Common.BarcodeDefine();
                // Builds a generated barcode per channel. dev.Index is zero-based, so fixture 2 at
                // index 0 gives yuBar_2_1_ followed by the yyMMddHHmmss time of the call.
                bar.Barcode = $"yuBar_{fix.FixtureID}_{dev.Index + 1}_{DateTime.Now.ToString("yyMMddHHmmss")}";
                bar.ChlID = dev.ChlID;
                bar.UnitID = dev.UnitID;
                bar.Retest = false;
                fix.ListBarcode.Add(bar);
            }
            // Advances unconditionally, even when the channel list is empty.
            actSaveProgress_AutoSwitch?.Invoke(fix);
        }

        /// <summary>
        /// 预测NG锁料<br/>
        /// 获取流程-->获取预测工步
        /// </summary>
        /// <param name="fix"></param>
        public void RunGetStep_yu(FixStatusPlus fix)
        {
            try
            {
                AutoLineLogistics.Offer.Fix.WayCom.StartLog(fix);
                // Reads the prediction step from strPredictionStepPath using the *.xml pattern; a
                // null result leaves progress unchanged without a tip.
                Common.Step step = AutoLineLogistics.Process.GetStep.LocalStep.GetLocalStepToDir(fix, Static.ConfigVariable.Instance.ConfigPlus.strPredictionStepPath, "*.xml");
                if (step != null)
                {
                    fix.Step = step;
                    actSaveProgress_AutoSwitch?.Invoke(fix);
                }
            }
            catch (Exception ex)
            {
                // Any exception only becomes a tip, and the fixture stays at this stage.
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.err, ex.Message);
            }
        }

        /// <summary>
        /// 预测NG锁料<br/>
        /// 确认结果-->结果转换
        /// </summary>
        /// <param name="fix"></param>
        public void RunVerifyResult_yu(FixStatusPlus fix)
        {
            // Nothing is recorded and progress stays unless the result conversion succeeds.
            if (AutoLineLogistics.Process.SendResult.SendResult.RestResultTransition(fix, true))
            {
                fix.PredictionNgChlindex.Clear();
                foreach (var dev in Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
                {
                    // Any result other than OK counts as NG; fix.Result is indexed by the
                    // channel's Index.
                    if (fix.Result[dev.Index] != (int)Common.Product.ChlResult.OK)
                    {
                        fix.PredictionNgChlindex.Add(dev.Index);
                    }
                }
                // Saved as a comma-separated list under a per-fixture key. Example: fixture 3 with
                // NG indexes 1 and 4 writes PredictionNgChlindex3=1,4.
                Static.ConfigVariable.Instance.WriteIni($"PredictionNgChlindex{fix.FixtureID}", string.Join(",", fix.PredictionNgChlindex));
                if (Static.ConfigVariable.Instance.ConfigPlus.IsPredictionNgFoolproof)
                {
                    // The comparison is strictly greater. With PredictionNgChlSet 2, two NG
                    // channels pass and three stop the fixture here; the list is already saved
                    // either way.
                    if (fix.PredictionNgChlindex.Count > Static.ConfigVariable.Instance.ConfigPlus.PredictionNgChlSet)
                    {
                        AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.err, $"预测NG通道个数{fix.PredictionNgChlindex.Count}大于设定值{Static.ConfigVariable.Instance.ConfigPlus.PredictionNgChlSet},不继续执行");
                        return;
                    }
                }
                actSaveProgress_AutoSwitch?.Invoke(fix);
            }         
        }

    }
}
