/*
 * Turns a fixture's per-channel start times into a per-device list of channel step programs. The
 * start times come from the logistics service, or per battery for the N4 path, and a step template
 * file is loaded from a folder or path. GetProcessFileByLogitics and GetProcessFileConstCap fill
 * the fixture's run-time table and then call CreateStep. CreateStep and CreateStepN4 copy the
 * template for each channel, rewrite its timed slots from the signed time, and collect the results
 * in fix.DicStepList. The remaining helpers supply the template path, check the template's shape,
 * and match barcodes against parts of the file name that are split on '-'.
 */
using BatMes;
using Common;
using Common.Log;
using Interface;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Web.Services;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using WCFManager;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 查询物流系统接口，获取各个通道工步启动时间
        /// </summary>
        /// <param name="fix">夹具序号</param>
        /// <returns></returns>
        private bool GetProcessFileByLogitics(FixtureStatus fix)
        {
            // The template path is checked before any state is cleared, so a missing path leaves
            // the previous run-time table unchanged.
            if (string.IsNullOrWhiteSpace(Config.MultiStepTempletPath))
            {
                SendTip(fix.FixtureID, Leaver.Serve, "未设置工步模板路径，获取工步时间信息失败");

                return false;
            }

            // Cleared here so that positions from an earlier tray cannot leak into this one; every
            // failure after this point leaves the table empty or partly filled.
            fix.DicStepRunTime.Clear();
            // Both result objects are created because the IsL48 switch below decides which
            // service's cell list is filled and read.
            WebReference_wuliu_L48.CellListForTray result = new WebReference_wuliu_L48.CellListForTray();
            WebReference_wuliu.CellListForTray result2 = new WebReference_wuliu.CellListForTray();

            LocationRequestInfo location = new LocationRequestInfo();
            if (string.IsNullOrWhiteSpace(fix.TrayCode))
            {
                SendTip(fix.FixtureID, Leaver.Serve, string.Format("未获取托盘条码，无法查询工步时间信息"));

                return false;
            }
            location.TrayCode = fix.TrayCode;

            // The service request needs a storage location, so a fixture without an entry in
            // DictFixtureLocation cannot be queried at all.
            if (_config.DictFixtureLocation.ContainsKey(fix.FixtureID))
            {
                location.Zone = _config.DictFixtureLocation[fix.FixtureID].Zone;
                location.RowNo = _config.DictFixtureLocation[fix.FixtureID].RowNo;
                location.ColNo = _config.DictFixtureLocation[fix.FixtureID].ColNo;
                location.LayerNo = _config.DictFixtureLocation[fix.FixtureID].LayerNo;
            }
            else
            {
                SendTip(fix.FixtureID, Leaver.Serve, string.Format("该夹具没有配置货位号信息，无法调用物流系统接口"));
                return false;
            }

            string sControl = string.Empty;

            // The two branches differ only in the generated service types; their loops apply the
            // same rule to each returned cell.
            if (_config.IsL48)
            {
                if (!GetWmsCellListByTrayId_L48(fix.FixtureID, location, ref result))
                {
                    return false;
                }

                foreach (WebReference_wuliu_L48.CellList data in result.Result)
                {
                    // The first non-zero time for a position is kept. A later duplicate is
                    // ignored, and a position whose time is zero gets no entry, so CreateStep
                    // builds no step for that channel.
                    if (!fix.DicStepRunTime.ContainsKey(data.Position))
                    {
                        if (data.VoltageTime != 0)
                        {
                            fix.DicStepRunTime[data.Position] = data.VoltageTime;
                        }
                    }

                    // Every cell, including those with zero time or a duplicate position, is
                    // appended to the log text as "position_time; ", for example "3_120; 4_0; ".
                    sControl += string.Format("{0}_{1}; ", data.Position, data.VoltageTime);
                }
            }
            else
            {
                if (!GetWmsCellListByTrayId(fix.FixtureID, location, ref result2))
                {
                    return false;
                }

                foreach (WebReference_wuliu.CellList data in result2.Result)
                {
                    if (!fix.DicStepRunTime.ContainsKey(data.Position))
                    {
                        if (data.VoltageTime != 0)
                        {
                            fix.DicStepRunTime[data.Position] = data.VoltageTime;
                        }
                    }

                    sControl += string.Format("{0}_{1}; ", data.Position, data.VoltageTime);
                }
            }

            SendTip(fix.FixtureID, Leaver.General, "获取工步启动时间返回内容为：" + sControl);

            // Step creation runs only after the table is filled; CreateStep fails on its own when
            // no position had a non-zero time.
            if (CreateStep(fix))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 设置首次容量和定容模式暂存炉的后段工步
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool CreateStepN4(FixtureStatus fix, Dictionary<string, decimal> dicOcv)
        {
            try
            {
                // Both tables are rebuilt from scratch, so a failed call leaves them cleared or
                // holding only the batteries processed before the failure.
                fix.DicStepList.Clear();
                fix.DicCapStart.Clear();

                if (fix.DicStepRunTimeN4.Count < 1)
                {
                    SendTip(fix.FixtureID, Leaver.Serve, "获取工步启动时间返回内容为空，无法设置工步");
                    return false;
                }

                String strPath = String.Empty;

                //获取工步路径
                if (_config.IsMultiStepCustom)
                {
                    strPath = Config.MultiStepTempletPath;
                }
                else if (!GetShortingStepFile(fix, ref strPath))
                {
                    return false;
                }

                StepAtlPrt prt = null;
                Common.Step tempStep = GetStepInFolder(fix, strPath, out prt);
                if (tempStep == null)
                {
                    return false;
                }

                //设置每个通道的工步
                byte devOffset = 0;
                // Device offset example: with OneZwjSomeFix off, fixture 3 and DevCountEachFixture
                // 2 give (3-1)*2 = 4. With it on and FixCountEachDev 2, fixture 3 gives (3-1)/2+1
                // = 2 by integer division, so fixtures 3 and 4 share device 2.
                if (!_config.OneZwjSomeFix)
                {
                    devOffset = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
                }
                else
                {
                    devOffset = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
                }

                List<FixtureConfig> listChl = Config.GetChlConfig(fix.FixtureID - 1);

                foreach (BarcodeDefine barcodeDef in fix.ListBarcode)
                {
                    // Unlike CreateStep, the channel's configured DevID is not added here, so
                    // every step for this fixture goes under the single key devOffset.
                    ushort devID = (ushort)(devOffset);
                    String barcode = barcodeDef.Barcode;

                    // Only batteries that have a time in DicStepRunTimeN4 get a step; the others
                    // are skipped and get no entry in DicCapStart.
                    if (fix.DicStepRunTimeN4.ContainsKey(barcode))  //判断该电池条码是否为N4炉，如果是N4炉则设置工步
                    {
                        //设置首次容量时是否判断电池状态, 通过判断电池1.OCV， 2.OCV变化率超出范围 3.定容时间
                        if (_config.IsjudgeCapStart && !CapStartJudge(fix, barcodeDef.UnitID, barcodeDef.ChlID, dicOcv[barcodeDef.Barcode], fix.DicStepRunTimeN4[barcodeDef.Barcode]))
                        {
                            // A battery that fails the judgement is recorded as false and gets no
                            // step, but the loop goes on with the other batteries.
                            fix.DicCapStart[barcodeDef.Barcode] = false;
                            continue;
                        }

                        fix.DicCapStart[barcodeDef.Barcode] = true;
                        if (!fix.DicStepList.ContainsKey(devID))
                        {
                            fix.DicStepList[devID] = new List<StepDefine>();
                        }

                        int tempTime = fix.DicStepRunTimeN4[barcode];
                        // A JSON round trip gives each battery its own deep copy, so editing slots
                        // 1 and 3 does not change the shared template or the other channels.
                        Common.Step step = JsonConvert.DeserializeObject<Common.Step>(JsonConvert.SerializeObject(tempStep));
                        // The sign of the time chooses the slot. For example, 90 makes slot 1 a
                        // 恒流充电 step limited to "90000" and sets slot 3's limit to "0"; -45 leaves
                        // slot 1 at "0" and makes slot 3 a 恒流放电 step limited to "45000". The
                        // template must therefore have at least four steps.
                        if (tempTime > 0)
                        {
                            step.ListStep[1].StepTypee = StepType.type.恒流充电;
                            step.ListStep[1].Limit.limitTime = (Math.Abs(tempTime) * 1000).ToString();
                            step.ListStep[3].Limit.limitTime = "0";
                        }
                        else
                        {
                            step.ListStep[1].Limit.limitTime = "0";
                            step.ListStep[3].StepTypee = StepType.type.恒流放电;
                            step.ListStep[3].Limit.limitTime = (Math.Abs(tempTime) * 1000).ToString();
                        }

                        // The whole-step protection settings are merged only for device types
                        // whose enum value is below QHX_0702.
                        if ((int)_devType < (int)DevType.type.QHX_0702)
                        {
                            step.MergeWholePrt(_sysConfig.sysSet);
                        }

                        // The step's own Atl protection is merged first and the one returned with
                        // the template folder is merged after it, so that order decides which
                        // values are applied last.
                        if (step.AtlPrt != null)
                        {
                            step.MergeAtlPrt(step.AtlPrt.Atl, _sysConfig.sysSet, 0);
                        }

                        step.MergeAtlPrt(prt.Atl, _sysConfig.sysSet, 0);

                       
                        StepDefine stepDefine = new StepDefine();
                        stepDefine.ChlStep = step;
                        stepDefine.ChlID = barcodeDef.ChlID;
                        stepDefine.DevID = devID;
                        stepDefine.UnitID = barcodeDef.UnitID;
                        stepDefine.DevType = (byte)DeviceType;
                        stepDefine.SetChlInfo();

                        fix.DicStepList[devID].Add(stepDefine);
                    }
                  
                }

                // fix.Step is replaced by an empty step carrying only a remark and the file name;
                // the per-channel programs live in DicStepList.
                fix.Step = new Common.Step();

                if (fix.ListTrayNo != null)
                {
                    // The tray numbers are joined with a trailing comma, for example ["T1","T2"]
                    // becomes "T1,T2,".
                    string trayStr = "";
                    for (int i = 0; i < fix.ListTrayNo.Count; i++)
                    {
                        trayStr += fix.ListTrayNo[i] + ",";
                    }

                    fix.Step.Remark = trayStr;
                }

                fix.Step.StepFileName = Path.GetFileName(strPath);

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CreateStepN4()" + ex.ToString());
                return false;
            }
        }

        //设置首次容量时是否判断电池状态, 通过判断电池1.OCV， 2.OCV变化率超出范围 3.定容时间
        private bool CapStartJudge(FixtureStatus fix, byte bUnit, int nChl, decimal dOcv, int nTime)
        {
            try
            {
                // Only the configured channel whose unit and channel IDs match the battery is
                // judged. If none match, the loop ends without a check and the method returns
                // true.
                List<FixtureConfig> listChl = _config.GetChlConfig(fix.FixtureID - 1);

                foreach (FixtureConfig data in listChl)
                {
                    ushort devID = GetZwjDevID(fix.FixtureID, data.DevID);

                    if(bUnit != data.UnitID  ||  nChl != data.ChlID)
                    {
                        continue;
                    }
                    // The live voltage reading is divided by 10000 before it is compared with
                    // dOcv, so both values must be in the same unit after this scaling.
                    decimal dLookOcv = (decimal)_client.LookForChl(DeviceType, (int)devID, (int)data.UnitID, data.ChlID).Volt / 10000;

                    // The three limits are parsed from configuration text on every call. A value
                    // that cannot be parsed throws, and the catch turns that into a rejection.
                    decimal maxOcvStep = decimal.Parse(_config.StrOcvValue);
                    decimal maxOcvStepPer = decimal.Parse(_config.StrOcvValueJudg);
                    int maxOcvTime = int.Parse(_config.StrOcvTime);

                    //判断OCV阈值1
                    if (Math.Abs(dOcv - dLookOcv) * 1000 > maxOcvStep)
                    {
                        SendTip(fix.FixtureID, Leaver.Serve, string.Format("通道{0}-{1} OCV差异绝对值{2}mv超出上限{3}mv", bUnit, nChl, Math.Abs(dOcv - dLookOcv) * 1000, maxOcvStep));
                        return false;
                    }

                    //判断OCV阈值2
                    if (Math.Abs(dOcv - dLookOcv) * 100 / dOcv > maxOcvStepPer)
                    {
                        SendTip(fix.FixtureID, Leaver.Serve, string.Format("通道{0}-{1} OCV差异百分比{2}超出上限{3}", bUnit, nChl, Math.Abs(dOcv - dLookOcv) * 100 / dOcv, maxOcvStepPer));
                        return false;
                    }

                    //判断OCV阈值3
                    if (Math.Abs(nTime) > maxOcvTime)
                    {
                        SendTip(fix.FixtureID, Leaver.Serve, string.Format("通道{0}-{1} 定容时间{2}s超出上限{3}s", bUnit, nChl, Math.Abs(nTime), maxOcvTime));
                        return false;
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CapStartJudge()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 创建固定工步文件
        /// </summary>
        /// <param name="fix">夹具序号</param>
        /// <returns></returns>
        private bool CreateStep(FixtureStatus fix)
        {
            try
            {
                // The device table is cleared before any check, so a failed call leaves no stale
                // steps from an earlier run.
                fix.DicStepList.Clear();

                if (fix.DicStepRunTime.Count < 1)
                {
                    SendTip(fix.FixtureID, Leaver.Serve, "获取工步启动时间返回内容为空，无法设置工步");
                    return false;
                }

                String strPath;
                // 获取工步路径
                //常容模式下从WMS获取
                if (StartModee == SystemSet.StartMode.常容夹具模式)
                {
                    strPath = fix.ProcessStepPath;
                }
                //获取自定义文件路径
                else
                {
                    strPath = Config.MultiStepTempletPath;
                }

                StepAtlPrt prt = null;
                Common.Step tempStep = GetStepInFolder(fix, strPath, out prt);
                if (tempStep == null)
                {
                    return false;
                }

                //常容模式判断工步文件是否有问题
                if (StartModee == SystemSet.StartMode.常容夹具模式)
                {
                    if (!CheckTempletStepConstCap(fix.FixtureID, tempStep))
                    {
                        return false;
                    }
                }
                else if (!CheckTempletStep(fix.FixtureID, tempStep))
                {
                    return false;
                }

                //设置每个通道的工步
                byte devOffset = 0;
                if (!_config.OneZwjSomeFix)
                {
                    devOffset = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
                }
                else
                {
                    devOffset = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
                }

                // Each configured channel is looked up by its Index, which must equal the Position
                // key filled by GetProcessFileByLogitics or by GetSfcTimeFromFTS.
                foreach (FixtureConfig data in Config.GetChlConfig(fix.FixtureID - 1))
                {
                    // The channel's own DevID is added to the fixture offset, so steps are grouped
                    // per physical device; for example, DevID 1 with offset 4 gives key 5.
                    ushort devID = (ushort)(data.DevID + devOffset);
                    int index = data.Index;
                    if (fix.DicStepRunTime.ContainsKey(index))
                    {
                        if (!fix.DicStepList.ContainsKey(devID))
                        {
                            fix.DicStepList[devID] = new List<StepDefine>();
                        }

                        int tempTime = fix.DicStepRunTime[index];
                        Common.Step step = JsonConvert.DeserializeObject<Common.Step>(JsonConvert.SerializeObject(tempStep));
                        // In 常容 mode both slots 1 and 3 are rewritten: the active slot gets the
                        // absolute time in milliseconds and the other becomes a zero-length
                        // 搁置直到时间. In the other mode only slot 1 is used, and its type follows the
                        // sign, so a time of 0 gives a 恒流放电 step with a limit of "0".
                        if (StartModee == SystemSet.StartMode.常容夹具模式)
                        {
                            if (tempTime > 0)
                            {
                                step.ListStep[1].StepTypee = StepType.type.恒流充电;
                                step.ListStep[1].Limit.limitTime = (Math.Abs(tempTime) * 1000).ToString();
                                step.ListStep[3].StepTypee = StepType.type.搁置直到时间;
                                step.ListStep[3].Limit.limitTime = "0";
                            }
                            else
                            {
                                step.ListStep[1].StepTypee = StepType.type.搁置直到时间;
                                step.ListStep[1].Limit.limitTime = "0";
                                step.ListStep[3].StepTypee = StepType.type.恒流放电;
                                step.ListStep[3].Limit.limitTime = (Math.Abs(tempTime) * 1000).ToString();
                            }
                        }
                        else
                        {
                            if (tempTime > 0)
                            {
                                step.ListStep[1].StepTypee = StepType.type.恒流充电;
                            }
                            else
                            {
                                step.ListStep[1].StepTypee = StepType.type.恒流放电;
                            }
                            step.ListStep[1].Limit.limitTime = (Math.Abs(tempTime) * 1000).ToString();
                        }

                        if ((int)_devType < (int)DevType.type.QHX_0702)
                        {
                            step.MergeWholePrt(_sysConfig.sysSet);
                        }

                        if (step.AtlPrt != null)
                        {
                            step.MergeAtlPrt(step.AtlPrt.Atl, _sysConfig.sysSet, 0);
                        }

                        step.MergeAtlPrt(prt.Atl, _sysConfig.sysSet, 0);

                        StepDefine stepDefine = new StepDefine();
                        stepDefine.ChlStep = step;
                        stepDefine.ChlID = data.ChlID;
                        stepDefine.DevID = devID;
                        stepDefine.UnitID = data.UnitID;
                        stepDefine.DevType = (byte)DeviceType;
                        stepDefine.SetChlInfo();

                        fix.DicStepList[devID].Add(stepDefine);
                    }
                }

                // The fixture-level step keeps only the template's file name, taken from the path
                // chosen above.
                fix.Step = new Common.Step();
                fix.Step.StepFileName = Path.GetFileName(strPath);
            }
            catch (Exception ex)
            {
                // Any exception, including a template with too few steps for the slot indexes used
                // above, is reported to the operator and ends the call with false.
                SendTip(fix.FixtureID, Leaver.Serve, "创建工步异常：" + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取常容的搁置时间
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetProcessFileConstCap(FixtureStatus fix)
        {
            // With a custom template, the template path is also recorded as the process path for
            // this fixture and saved to the INI file, so CreateStep in 常容 mode will read the same
            // file.
            if (Config.IsMultiStepCustom)
            {
                if (string.IsNullOrWhiteSpace(Config.MultiStepTempletPath))
                {
                    SendTip(fix.FixtureID, Leaver.Serve, "未设置工步模板路径，获取工步时间信息失败");
                    return false;
                }

                fix.ProcessStepPath = Config.MultiStepTempletPath;
                string strFileName1 = System.IO.Path.GetFileName(Config.MultiStepTempletPath);
                // The last four characters are dropped as the extension, and the third '-' field
                // becomes the process step; for example, "AB-50-6-X12.xml" gives "6". A name with
                // fewer than three fields throws here, and this method does not catch it.
                string[] strArg1 = strFileName1.Substring(0, strFileName1.Length - 4).Split('-');
                fix.ProcessStep = strArg1[2];
                WriteIni(string.Format("ProcessStepPath{0}", fix.FixtureID), fix.ProcessStepPath);
                WriteIni(string.Format("ProcessStep{0}", fix.FixtureID), fix.ProcessStep);
            }

            //获取工步搁置时间
            GetSfcTimeFromFTS(fix);

            // 设置工步
            if (CreateStep(fix))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///  检查常容模板工步的完整性
        /// </summary>
        /// <param name="tempStep"></param>
        /// <returns></returns>
        private bool CheckTempletStepConstCap(int fixID, Common.Step tempStep)
        {
            // The count must be exactly six, and slots 0, 2 and 4 must be rests, which leaves
            // slots 1 and 3 for CreateStep to fill.
            if (tempStep.ListStep.Count != 6)
            {
                SendTip(fixID, Leaver.Serve, "模板文件格式错误,工步数量应为5");
                return false;
            }

            //判断第1、3、5工步是否为搁置工步
            if (tempStep.ListStep[0].StepTypee != StepType.type.搁置直到时间
                || tempStep.ListStep[2].StepTypee != StepType.type.搁置直到时间
                || tempStep.ListStep[4].StepTypee != StepType.type.搁置直到时间)
            {
                SendTip(fixID, Leaver.Serve, "模板文件格式错误,搁置工步不对");
                return false;
            }

            if (tempStep.StartStepID != 1)
            {
                SendTip(fixID, Leaver.Serve, "模板文件格式错误,起始工步号不为1");
                return false;
            }

            int time1, time2, time3;

            // Because of the short-circuit &&, no clamping happens at all when any of the three
            // limits is not an integer.
            if (int.TryParse(tempStep.ListStep[0].Limit.limitTime, out time1) &&
                int.TryParse(tempStep.ListStep[2].Limit.limitTime, out time2) &&
                int.TryParse(tempStep.ListStep[4].Limit.limitTime, out time3))
            {
                // Times are in milliseconds: 10000 is ten seconds. A shorter rest is rewritten in
                // the shared template and only raises a warning, so the check still passes.
                if (time1 < 10000)
                {
                    SendTip(fixID, Leaver.Warn, "模板文件格式错误,第1工步时间不足10秒,已改为10秒");
                    tempStep.ListStep[0].Limit.limitTime = "10000";
                }
                if (time2 < 10000)
                {
                    SendTip(fixID, Leaver.Warn, "模板文件格式错误,第3工步时间不足10秒,已改为10秒");
                    tempStep.ListStep[2].Limit.limitTime = "10000";
                }
                if (time3 < 10000)
                {
                    SendTip(fixID, Leaver.Warn, "模板文件格式错误,第5工步时间不足10秒,已改为10秒");
                    tempStep.ListStep[4].Limit.limitTime = "10000";
                }
            }

            return true;
        }

        /// <summary>
        ///  检查模板工步的完整性
        /// </summary>
        /// <param name="tempStep"></param>
        /// <returns></returns>
        private bool CheckTempletStep(int fixID, Common.Step tempStep)
        {
            // Exactly four steps are required; slot 1 is the one CreateStep fills, and slots 0 and
            // 2 must be rests.
            if (tempStep.ListStep.Count != 4)
            {
                SendTip(fixID, Leaver.Serve, "模板文件格式错误,工步数量应为3");
                return false;
            }

            //判断首末部工步是否为搁置工步
            if (tempStep.ListStep[0].StepTypee != StepType.type.搁置直到时间
                || tempStep.ListStep[2].StepTypee != StepType.type.搁置直到时间)
            {
                SendTip(fixID, Leaver.Serve, "模板文件格式错误,首步和末部应为搁置");
                return false;
            }

            if (tempStep.StartStepID != 1)
            {
                SendTip(fixID, Leaver.Serve, "模板文件格式错误,起始工步号不为1");
                return false;
            }

            int time1, time2;

            // As in the 常容 check, both limits must parse before either one is clamped, and
            // clamping only warns without failing.
            if (int.TryParse(tempStep.ListStep[0].Limit.limitTime, out time1) &&
                int.TryParse(tempStep.ListStep[2].Limit.limitTime, out time2))
            {
                if (time1 < 10000)
                {
                    SendTip(fixID, Leaver.Warn, "模板文件格式错误,首步工步时间不足10秒,已改为10秒");
                    tempStep.ListStep[0].Limit.limitTime = "10000";
                }
                if (time2 < 10000)
                {
                    SendTip(fixID, Leaver.Warn, "模板文件格式错误,末部工步时间不足10秒,已改为10秒");
                    tempStep.ListStep[2].Limit.limitTime = "10000";
                }
            }

            return true;
        }

        /// <summary>
        /// 进行工步文件的获取
        /// </summary>
        /// <returns></returns>
        private bool GetProcessFilePathFromBIS(FixtureStatus fix, ref string strPath)
        {
            try
            {
                DTS.AutoLine service = new DTS.AutoLine();
                List<string> strBarcode = new List<string>();
                string strPara = "";

                // 如果入参都没有，则不执行
                if (fix.ListBarcode.Count == 0)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send17);
                    SendTip(fix.FixtureID, Leaver.Serve, fix.Errorr);
                    LogFile.LogErr(fix.Errorr);

                    return false;
                }

                foreach (BarcodeDefine barcode in fix.ListBarcode)
                {
                    // Blank barcodes are skipped for both the request list and the logged
                    // parameter string.
                    if (string.IsNullOrWhiteSpace(barcode.Barcode))
                    {
                        continue;
                    }
                    strBarcode.Add(barcode.Barcode);
                    strPara += barcode.Barcode;
                    strPara += " ";
                }
                // When BarcodeCntDetect is off, the number of non-blank barcodes must equal the
                // number of configured channels. For example, 23 barcodes on a 24-channel fixture
                // is rejected before the service is called.
                if (!_config.BarcodeCntDetect && strBarcode.Count != Config.GetChlConfig(fix.FixtureID - 1).Count)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send18);
                    SendTip(fix.FixtureID, Leaver.Serve, fix.Errorr);
                    LogFile.LogErr(fix.Errorr);

                    return false;
                }

                LogFile.LogHit($"调用BIS接口GetSchedultResult入参条码为: {strPara}");
                // In debug mode the configured StepFolder is returned as the path without a
                // service call. A missing file only raises a tip, and the method still succeeds
                // because the path is not blank.
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Warn, string.Format(Common.Resource.Resource.IFactory0Send19));
                    strPath = Config.StepFolder;
                    if (!File.Exists(Config.StepFolder))
                    {
                        SendTip(fix.FixtureID, Leaver.Serve, "模拟BIS获取工步失败!");
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Leaver.Warn, $"模拟BIS获取流程文件路径的接口GetSchedultResult返回路径:{Config.StepFolder}!");
                    }
                }
                else
                {
                    string[] strArr = strBarcode.ToArray();
                    strPath = service.GetSchedultResult(strArr);
                }
                // Whichever way the path was obtained, an empty or blank result counts as failure;
                // that check applies to the debug path as well.
                if (string.IsNullOrWhiteSpace(strPath))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send20);
                    SendTip(fix.FixtureID, Leaver.Serve, fix.Errorr);
                    LogFile.LogErr(fix.Errorr);

                    return false;
                }
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send21);
                SendTip(fix.FixtureID, Leaver.Serve, fix.Errorr);
                LogFile.LogErr(ex.ToString());

                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取本地工步
        /// </summary>
        /// <returns></returns>
        private Common.Step GetLocalStep(FixtureStatus fix)
        {
            // In this mode only fixtures 1 and 2 have their own folders; any other fixture ID
            // falls through to the general folder choice below.
            if (StartModee == Common.SystemSet.StartMode.A5B6TOP2夹A5B4TOP2夹)
            {
                if (fix.FixtureID == 1)
                {
                    return GetStepInFolder(fix, _config.StepFolderFixOne);
                }
                else if (fix.FixtureID == 2)
                {
                    return GetStepInFolder(fix, _config.StepFolderFixTwo);
                }
            }
            else if (SystemSet.IsWX(StartModee) && fix.PredictiveType)
            {
                return SetPrestepfileByWX(fix);
            }
            else if (SystemSet.IsTJ_Space(StartModee))
            {
                // The fixture ID must be a key of DicStartInfo, otherwise the dictionary lookup
                // throws.
                return GetStepInFolder(fix, _config.DicStartInfo[fix.FixtureID].StepFolder);
            }

            string strFolder = string.Empty;
            // The pretest flag takes priority over the mode-specific and BIS folder settings.
            if (fix.PretestType)
            {
                strFolder = _config.PretestStepFolder;
            }
            else if (StartModee == SystemSet.StartMode.SV200115PPM)
            {
                if (fix.FormOrCap == 1)
                {
                    strFolder = _config.StepFolder;
                }
                else
                {
                    strFolder = _config.StepBisPath;
                }
            }
            else if (_config.IsStepBisPath)
            {
                strFolder = _config.StepBisPath;
            }
            else
            {
                strFolder = _config.StepFolder;
            }
            return GetStepInFolder(fix, strFolder);
        }

        /// <summary>
        /// 条码插入工步名称是否匹配
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strFileName"></param>
        /// <param name="iPos"></param>
        /// <param name="strBarFileName"></param>
        /// <returns></returns>
        private bool IsBarcodeMatchsProcessName(FixtureStatus fix, string strFileName, int iPos, ref string strBarFileName)
        {
            // The barcode fragment runs from iPos up to MatchEndPos; for example, MatchEndPos 5
            // and iPos 2 give a length of 3.
            int length = _config.MatchEndPos - iPos;
            string str = GetBarcodeTopThree(fix, iPos, length);

            if (string.IsNullOrWhiteSpace(str))
            {
                // The position reported in the error is iPos + 3.
                fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send13, iPos + 3);
                SendTip(fix.FixtureID, Leaver.Serve, fix.Errorr);

                return false;
            }

            // The file name is compared without its last four characters, for example
            // "P-01-ABC.xml" becomes "P-01-ABC", whose last 3 characters "ABC" must equal the
            // barcode fragment.
            string strName = strFileName.Substring(0, strFileName.Length - 4);
            // The description is filled before the comparison, so the caller has it for its
            // message even when the match fails.
            strBarFileName = "流程名：" + strFileName + " 匹配的电池批号：" + str;
            if (strName.Substring(strName.Length - length, length) != str)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 同步模式判断条码是否匹配
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool IsBarcodeMatchsSync(FixtureStatus fix)
        {
            try
            {
                // The experiment flag is reset first, so any early return leaves the fixture
                // marked as normal material.
                fix.IsExperiment = false;
                int nIndex = GetFixtureID(fix.FixtureID);
                string str = GetBarcodeTopThree(fix, 0, _config.TestMaterialMI.Length);

                if (string.IsNullOrWhiteSpace(str))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send13, _config.TestMaterialMI.Length);
                    SendTip(fix.FixtureID, Leaver.Serve, fix.Errorr);

                    return false;
                }

                // The prefix is read over the full length of TestMaterialMI and must equal it
                // exactly. Only then does the method return true, so false means either normal
                // material or a read failure.
                if (_config.TestMaterialMI.Equals(str))
                {
                    LogFile.LogHit($"夹具{nIndex},实验料条码前缀为{_config.TestMaterialMI},判断为实验料");
                    fix.IsExperiment = true;
                    return true;
                }

                LogFile.LogHit($"夹具{nIndex},实验料条码前缀为{_config.TestMaterialMI},非实验料");
                fix.IsExperiment = false;

                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取夹具上任意条码
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private string GetArbitraryBarCode(FixtureStatus fix)
        {
            string BarCode = "";
            foreach (BarcodeDefine barcode in fix.ListBarcode)
            {
                if (string.IsNullOrWhiteSpace(barcode.Barcode))
                {
                    continue;
                }

                // The first non-blank barcode is returned; if every barcode is blank or the list
                // is empty, the result is an empty string.
                BarCode = barcode.Barcode;
                break;
            }

            return BarCode;
        }

        /// <summary>
        /// 条码插入扩展的匹配判断
        /// </summary>
        /// <param name="strBarCode"></param>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public bool IsBarcodeMatchsProcessNamePlus(string strBarCode, string strFileName)
        {
            //流程文件名取位数
            string strFileNameAdv = strFileName.Substring(0, strFileName.Length - 4);
            string[] arrFileName = strFileNameAdv.Split('-');
            // The match length is the length of the last '-' field; for example, "S-20-7-AB1.xml"
            // gives "AB1" and a length of 3.
            int nLength = arrFileName[arrFileName.Length - 1].Length;

            // Each rule pairs a barcode length with a start position counted from 1. Only rules
            // whose length equals the barcode's length are tried, and the first rule whose
            // fragment matches returns true.
            foreach (Tuple<int, int> tu in _config.listStepNameBarJudge)
            {
                //判断条码长度与匹配规则中声明的长度是否相等
                if (strBarCode.Length == tu.Item1)
                {
                    //条形码起始取值的数字减1，为起始取值的数组下标
                    int nStartPos = tu.Item2 - 1;
                    // Example: rule (24, 5) on a 24-character barcode reads characters 4 to 6 by
                    // index; the rule is skipped only when the barcode is shorter than start plus
                    // length.
                    if (strBarCode.Length < nStartPos + nLength)
                    {
                        LogFile.LogHit($"条码长度小于{nStartPos + nLength},无法获取从第{nStartPos + 1}位开始的连续{nLength}位字符");
                        continue;
                    }

                    string strBarCodeAdv = strBarCode.Substring(nStartPos, nLength);
                    string strBarCodeFileNameAdv = strFileNameAdv.Substring(strFileNameAdv.Length - nLength, nLength);
                    if (strBarCodeAdv != strBarCodeFileNameAdv)
                    {
                        LogFile.LogHit(string.Format("流程名:{0},取位值：{1}；进行匹配的电池条码:{2}，取位值：{3};二者取位值不一致，不使用该工步文件", strFileName, strBarCodeFileNameAdv, strBarCode, strBarCodeAdv));
                        continue;
                    }

                    return true;
                }
            }

            // False means that no rule had a matching length or that every applicable rule's
            // fragment differed.
            return false;
        }

        /// <summary>
        /// 判断文件名工步数量和实际工步数量是否匹配
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strFileName"></param>
        /// <param name="strFilePath"></param>
        /// <param name="strStepNum"></param>
        /// <returns></returns>
        private bool JudgeStepNum(FixtureStatus fix, string strFileName, string strFilePath, ref string strStepNum)
        {
            int nFileNum = 0;
            int nActualNum = 0; //排除分选的工步数
            // The third '-' field of the name without its extension is the declared step count; it
            // is parsed outside the try, so a non-numeric field throws to the caller.
            string[] arrArg = strFileName.Substring(0, strFileName.Length - 4).Split('-');
            if (arrArg.Length < 3)
            {
                strStepNum = "xml文件名结构,按‘-’拆分分小于3个";
                return false;
            }

            nFileNum = int.Parse(arrArg[2]);

            try
            {
                Common.Step tempStep = XmlStep.LoadStepFile(strFilePath, _sysConfig.sysSet.ByteCodePath);
                if (tempStep != null)
                {
                    // The counting skips every 分选NOP step and stops after the first 结束 step, which
                    // is itself counted.
                    foreach (StepItem item in tempStep.ListStep)
                    {
                        if (item.StepTypee != StepType.type.分选NOP)
                        {
                            nActualNum++;
                        }

                        if (item.StepTypee == StepType.type.结束)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Serve, string.Format(Common.Resource.Resource1.IFactory1Send14 + ":" + XmlStep.ErrCode, strFileName));
                    return false;
                }
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format(Common.Resource.Resource2.IFactory2Send8, strFilePath, ex.ToString());
                SendTip(fix.FixtureID, Leaver.Serve, fix.Errorr);
                LogFile.LogErr(ex.ToString());

                return false;
            }

            // The message is set before the comparison, so the caller has it whichever way the
            // check ends.
            strStepNum = string.Format("工步文件名工步数和实际工步数不匹配:文件名中工步数:{0} 实际工步数: {1}", nFileNum, nActualNum - 1);
            if (Config.DebugMode)
            {
                // Only in debug mode and for these modes is the declared count saved as the
                // process step and written to the INI file.
                if (SystemSet.Is10PPM(StartModee) || SystemSet.IsQHAutoProject(StartModee) || StartModee == SystemSet.StartMode.轻合江宝豪斯方壳的ASIC内阻 || StartModee == SystemSet.StartMode.深圳研发华德威10PPM快充内阻)
                {
                    fix.ProcessStep = nFileNum.ToString();
                    WriteIni(string.Format("ProcessStep{0}", fix.FixtureID), nFileNum.ToString());
                }
            }

            // The final 结束 step is excluded from the count. For example, steps rest, charge,
            // 分选NOP, rest, 结束 give 4 counted, and 4 - 1 = 3 must equal a name such as
            // "X-50-3-Y.xml".
            if (nFileNum == nActualNum - 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断电池型号名称防呆
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strFileName"></param>
        /// <param name="BatteryModel"></param>
        /// <returns></returns>
        private bool JudgeBatteryModel(FixtureStatus fix, string strFileName, ref string BatteryModel, Common.Step step)
        {
            string batteryModel = string.Empty;

            // The last '-' field of the name must equal the first three characters of the first
            // barcode. This requires at least one barcode with three or more characters; otherwise
            // indexing or Substring throws.
            string[] arrArg = strFileName.Substring(0, strFileName.Length - 4).Split('-');
            batteryModel = arrArg[arrArg.Length - 1];
            string readBatteryModel = fix.ListBarcode[0].Barcode.Substring(0, 3);
            // The message text is built before the comparison, so the caller has it even on a
            // mismatch.
            BatteryModel = string.Format(Common.Resource.Resource2.IFactory1Send63, batteryModel, readBatteryModel);
            if (batteryModel != readBatteryModel)
            {
                return false;
            }
            //容量倍率从系统配置获取
            double IsCapH = int.Parse(arrArg[1]) * double.Parse(_config.CapMagnification) * 3600;
            step.WholePrt.prtCapH = IsCapH.ToString();
            return true;
        }
    }
}
