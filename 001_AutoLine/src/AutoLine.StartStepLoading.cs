/*
 * Works out, for one fixture, the tray ID and flow type and then the step definition it will run,
 * choosing the source by StartModee and by flags in _config. GetTrayIdAndFlowType either hands
 * N2-family modes to their own lookups or scans a configured folder for a .csv whose name carries
 * the fixture number and tray code, then loads it through LoadBarcodeFile. GetStartStep picks one
 * step source from a long priority chain and checks the step count against DeviceType. It then
 * stores the step on the fixture, saves its path, backs up any converted csv and sets
 * GetStepFinished. Errors go to SendTip and fix.Errorr, and both methods catch exceptions instead
 * of throwing.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using ZwjList;
using System.IO;
using Common;
using WCFManager;
using Network;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Keyence.AutoID.SDK;
using System.ComponentModel.Design;
using BatMes.Service.Model;
using BatMes;

namespace AutoLine
{
    /// <summary>
    /// 自动线控制接口
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 从csv文件获取托盘号和流程类型等信息
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strTrayId">传出参数</param>
        /// <param name="strFlowType">传出参数</param>
        private bool GetTrayIdAndFlowType(FixtureStatus fix, ref string strTrayId, ref string strFlowType)
        {
            try
            {
                // N2_Auto and the QH, C2 and L52 project families skip the folder scan entirely.
                // When IsExportHistoryData holds, the tray comes from GetN2TrayToSql, otherwise
                // from GetN2TrayIdAndFlowType, and that result is returned unchanged.
                if (StartModee == Common.SystemSet.StartMode.N2_Auto
                    || Common.SystemSet.IsQHAutoProject(StartModee)
                    || Common.SystemSet.IsC2AutoProject(StartModee)
                    || Common.SystemSet.IsL52AutoProject(StartModee))
                {
                    if (IsExportHistoryData(fix))
                    {
                        return GetN2TrayToSql(fix, ref strTrayId, ref strFlowType);
                    }
                    return GetN2TrayIdAndFlowType(fix, ref strTrayId, ref strFlowType);
                }

                string strfilePath = String.Empty;
                bool bFind = false;

                // Without a configured TrayIDAndRetestPath there is nowhere to search, so the
                // fixture gets an error tip and the method returns false.
                if (!String.IsNullOrWhiteSpace(_config.TrayIDAndRetestPath))
                {
                    strfilePath = _config.TrayIDAndRetestPath;
                }
                else
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, string.Format(Common.Resource.Resource.IFactory0Send3));
                    return false;
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.EVENT, string.Format(Common.Resource.Resource1.IFactory1Send1, strfilePath));

                // A configured but missing directory is likewise reported and ends with false.
                DirectoryInfo dirInfo = new DirectoryInfo(strfilePath);
                if (!dirInfo.Exists)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Common.Resource.Resource.IFactory0Send4);
                    return false;
                }

                FileSystemInfo[] fsinfos = dirInfo.GetFileSystemInfos();
                foreach (FileSystemInfo fsinfo in fsinfos)
                {
                    string strFileName = fsinfo.FullName;
                    // The extension test compares the last four characters exactly, so a file
                    // ending in ".CSV" is skipped.
                    if (strFileName.Substring(strFileName.Length - 4, 4) != ".csv") //只能选取.csv配置文件
                        continue;
                    // The name without extension is split on '_'. HZ_Single and HZ_Double accept
                    // only names with exactly one part, while other modes need at least two, e.g.
                    // "Fixture12_T001_retest" gives three parts.
                    string[] arrayTrayId = Path.GetFileNameWithoutExtension(fsinfo.Name).Split('_');

                    if (StartModee == Common.SystemSet.StartMode.HZ_Single || StartModee == Common.SystemSet.StartMode.HZ_Double)
                    {
                        if (arrayTrayId.Count() != 1)   //文件名中直接就是 治具号_托盘号，没有retest字段
                            continue;
                    }
                    else
                    {
                        if (arrayTrayId.Count() < 2)
                            continue;
                    }

                    string strTemp1 = arrayTrayId[0];
                    // The fixture number is whatever follows the first seven characters of the
                    // first part: "Fixture12" gives "12", which must equal fix.FixtureID. A first
                    // part of seven characters or fewer is ignored. A non-numeric tail makes
                    // int.Parse throw, which ends the whole search in the catch with false.
                    if (strTemp1.Length > 7)
                    {
                        int iTemp1 = int.Parse(strTemp1.Substring(7, strTemp1.Length - 7));
                        if (fix.FixtureID != iTemp1) //取出文件名中上料的位置号
                            continue;

                        String strTempTrayCode = string.Empty;
                        // In the HZ modes the tray code comes from _config.DicTrayCode by fixture
                        // ID rather than from the file name. If there is no entry it stays empty
                        // and the empty-code error below fires.
                        if (StartModee == Common.SystemSet.StartMode.HZ_Single || StartModee == Common.SystemSet.StartMode.HZ_Double)
                        {
                            if (_config.DicTrayCode.ContainsKey(fix.FixtureID))
                            {
                                strTempTrayCode = _config.DicTrayCode[fix.FixtureID];
                            }
                        }
                        else
                        {
                            strTempTrayCode = arrayTrayId[1];
                        }

                        if (string.IsNullOrWhiteSpace(strTempTrayCode))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Common.Resource.Resource.IFactory0Send5);
                            return false;
                        }

                        strTrayId = strTempTrayCode;

                        // LoadBarcodeFile fills strFlowType. If it fails the method returns false,
                        // although strTrayId has already been overwritten.
                        if (!LoadBarcodeFile(fix, strFileName, ref strFlowType))
                        {
                            return false;
                        }

                        // The first matching file in the order GetFileSystemInfos returns wins,
                        // and later matches are never looked at.
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)//没有找到文件
                {
                    // For HZ modes the message separates a fixture with no DicTrayCode entry from
                    // one whose file was simply not found in strfilePath.
                    if (StartModee == Common.SystemSet.StartMode.HZ_Single || StartModee == Common.SystemSet.StartMode.HZ_Double)
                    {
                        if (!_config.DicTrayCode.ContainsKey(fix.FixtureID))
                        {
                            String strMessage = string.Format(Common.Resource.Resource1.IFactory1Send2, fix.FixtureID);
                            SendTip(fix.FixtureID, Common.Log.Leaver.ERR, strMessage);
                        }
                        else
                        {
                            String strMessage = String.Format(Common.Resource.Resource2.IFactory2Send1, strfilePath, fix.FixtureID);
                            SendTip(fix.FixtureID, Common.Log.Leaver.ERR, strMessage);
                        }
                    }
                    else
                    {
                        string strMessage = String.Format(Common.Resource.Resource2.IFactory2Send2, strfilePath, fix.FixtureID);
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, strMessage);
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is only logged and reported to the caller as false, with no tip to
                // the fixture.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取步骤信息
        /// </summary>
        public void GetStartStep(FixtureStatus fix)
        {
            try
            {
                // When AbnormalHints returns false the method leaves before touching the fixture's
                // counters or step dictionary.
                if (!AbnormalHints(fix))
                {
                    return;
                }

                string csvFilePath = string.Empty;
                // FixErrorCount rises on every attempt that gets past AbnormalHints, successful
                // ones included, and nothing in this method resets it.
                fix.FixErrorCount++;
                Common.Step stp = null;

                // The step dictionary is cleared before any source is tried, so a failed load
                // leaves it empty.
                fix.DicStepList.Clear();   //清理工步字典

                // In manual entry mode a selected xml path is required up front, whatever source
                // branch would follow.
                if (_config.IsManualEntryStepPath && string.IsNullOrWhiteSpace(fix.strSelectXmlPath))
                {
                    fix.Errorr = "没有手动选择的xml工步路径";
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                    return;
                }

                // The branches are tested in order and the first match wins. With
                // IsStartWithMultiStepWcs on, GetStepSOC progress takes this branch in any start
                // mode. These multi-step helpers put their result on fix.Step, which is then
                // copied back into stp.
                if (Config.IsStartWithMultiStepWcs && (StartModee == Common.SystemSet.StartMode.HX_C1_2UA_SingleMacht || fix.Progres == FixtureStatus.Progress.GetStepSOC))      //单机架去启动多工序
                {
                    if (!GetProcessFileByLogitics(fix))
                        return;
                    stp = fix.Step;
                }
                else if (Config.IsStartWithMultiStepWcs && (StartModee == Common.SystemSet.StartMode.HuSheng_NonCa_4Way_Single))
                {
                    if (!GetProcessTime(fix))
                        return;
                    stp = fix.Step;
                }
                else if (StartModee == Common.SystemSet.StartMode.HX_Pin_FZ)
                {
                    // In HX_Pin_FZ, ChedulingXJTN alone decides between the WCF step and the local
                    // one.
                    if (_config.ChedulingXJTN)  //用WCF方式获取工步
                    {
                        stp = GetStepByWcf(fix);
                    }
                    else //wcf通信断开之后，可加载本地路径下的工步，以便下料
                    {
                        stp = GetLocalStep(fix);
                    }
                }
                else if (StartModee == Common.SystemSet.StartMode.YX_PinMu_FZ || StartModee == Common.SystemSet.StartMode.HZ_N20_Double || StartModee == Common.SystemSet.StartMode.HZ_N16_YY)
                {
                    if (_config.IsStepMES)
                    {
                        stp = GetStepByWcf(fix);
                    }
                    else  //wcf通信断开之后，可加载本地路径下的工步，以便下料
                    {
                        stp = GetLocalStep(fix);
                    }
                }
                else if (Common.SystemSet.IsTJ_Space(StartModee))
                {
                    stp = GetLocalStep(fix);
                }
                else if (_config.IsStepCustom || fix.Progres == FixtureStatus.Progress.PretestGetStep || fix.ResendInfoTask.IsRensend || _config.IsStepBisPath)    //重发扫码结果时，重新加载工步，归一焊接之前必须
                {
                    stp = GetLocalStep(fix);
                    if (!MarkingJudge(fix))
                    {
                        return;
                    }
                    DebugModeSetDispatchStep(fix, stp);
                }
                else if (StartModee == Common.SystemSet.StartMode.HX_NB_2UA4 || StartModee == Common.SystemSet.StartMode.HX_NB_2UA2 || StartModee == Common.SystemSet.StartMode.HuSheng_OKCap_Double)
                {
                    // These helpers signal failure with null, and the early return skips the
                    // generic "load failed" text set near the end.
                    stp = GetM2AuStartStep(fix);
                    if (stp == null)
                        return;
                }
                else if (Common.SystemSet.IsWX(StartModee))
                {
                    stp = GetstepfileByWX(fix);
                    if (stp == null)
                    {
                        return;
                    }
                }
                else if (StartModee == Common.SystemSet.StartMode.HZ_N16_NA_M5_Double
                        || (StartModee == Common.SystemSet.StartMode.HZ_N16_NA_Double
                        || StartModee == Common.SystemSet.StartMode.HX_NB_Single
                        || StartModee == Common.SystemSet.StartMode.NA_N8_Single
                        || StartModee == Common.SystemSet.StartMode.CAN_N8_Single
                        || StartModee == Common.SystemSet.StartMode.HZ_M5Series_Double
                        || StartModee == Common.SystemSet.StartMode.M5Series_Double
                        || StartModee == Common.SystemSet.StartMode.HZ_N8_Single
                        || StartModee == Common.SystemSet.StartMode.YX_M5_Single
                        || StartModee == Common.SystemSet.StartMode.YX_M5_Double
                        || StartModee == Common.SystemSet.StartMode.CAN_M5_Double
                        || Common.SystemSet.IsFTW(StartModee)) && _config.IsStepWCF)
                {
                    stp = GetMTW_5StartStep(fix);
                    if (stp == null)
                        return;
                }
                else if (StartModee == Common.SystemSet.StartMode.HZ_MG4_YY)
                {
                    stp = GetHZHPStartStep(fix);
                    if (stp == null)
                        return;
                }
                else if (_config.IsStepMES)  //MES 测试
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.EVENT, string.Format(Common.Resource.Resource.IFactory0Send6));
                    // The retry cap applies only when MesRetryTimes is nonzero. With 3, four
                    // failed calls raise GetMESErrorTimes to 4, and the next call stops here
                    // because 4 > 3.
                    if (fix.GetMESErrorTimes > _config.MesRetryTimes && _config.MesRetryTimes != 0)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send3, fix.GetMESErrorTimes);
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                        return;
                    }
                    String processPath = "";

                    // Three helpers can supply processPath. Only the shorting-file path has its
                    // result checked; the other two are relied on to leave the path empty when
                    // they fail.
                    if (StartModee == Common.SystemSet.StartMode.HuSheng_NonCa_4Way_Single || StartModee == Common.SystemSet.StartMode.LZCell_WH)
                    {
                        //这两个模式都是拿短路流程文件加载的
                        if (!GetShortingStepFile(fix, ref processPath))
                            return;
                    }
                    else if (StartModee == Common.SystemSet.StartMode.ZT_Single)//此模式没有流程
                    {
                        GetStepPathFromMes(fix, ref processPath);
                    }
                    else
                    {
                        GetProcessFilePathFromMes(fix, ref processPath);
                    }

                    if (!String.IsNullOrWhiteSpace(processPath))
                    {
                        stp = GetStepInFolder(fix, processPath);
                    }
                    // A null step with retries enabled increments the MES error count before
                    // reporting. With MesRetryTimes at 0 nothing is counted, and control falls
                    // through to the generic null-step error.
                    if (stp == null && _config.MesRetryTimes != 0)
                    {
                        fix.Errorr = String.Format(Common.Resource.Resource1.IFactory1Send4, ++fix.GetMESErrorTimes);
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                        return;
                    }
                }
                else if (_config.IsStepBIS)      //BIS
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.EVENT, string.Format(Common.Resource.Resource.IFactory0Send7));
                    String processPath = "";
                    // A failed BIS lookup is shown as a tip, sent as a failed start result and
                    // logged.
                    if (GetProcessFilePathFromBIS(fix, ref processPath))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.EVENT, String.Format(Common.Resource.Resource1.IFactory1Send5, processPath));
                    }
                    else
                    {
                        fix.Errorr = Common.Resource.Resource.IFactory0Send8;
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                        SendStartResult(fix.FixtureID, false, fix.Errorr, 0);
                        LogFile.LogErr(fix.Errorr);
                        return;
                    }

                    stp = GetStepInFolder(fix, processPath);
                    // MarkingJudge runs after the step is read and can still abort before the step
                    // is stored.
                    if (!MarkingJudge(fix))
                    {
                        return;
                    }
                }
                else if (_config.IsStepIFactory)  //接从IFactory
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.EVENT, string.Format(Common.Resource.Resource.IFactory0Send9));
                    String processPath = "";
                    if (GetProcessFilePathFromIFactory(fix, ref processPath))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.EVENT, String.Format(Common.Resource.Resource1.IFactory1Send6, processPath));
                    }
                    else
                    {
                        fix.Errorr = Common.Resource.Resource.IFactory0Send10;
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                        SendStartResult(fix.FixtureID, false, fix.Errorr, 0);
                        LogFile.LogErr(fix.Errorr);
                        return;
                    }

                    stp = GetStepInFolder(fix, processPath);
                }
                else if (_config.IsStepFTS)  //现作为预留处理  饱和器输出流程为FTS_0(mat_id)格式
                {
                    // For HZ_MG87_FormatBin with multi-step start, the FTS lookup is skipped when
                    // IsMultiStepCustom is set. GetProcessFileConstCap then builds fix.Step.
                    if (Config.IsStartWithMultiStepWcs && StartModee == Common.SystemSet.StartMode.HZ_MG87_FormatBin)
                    {
                        if (!Config.IsMultiStepCustom && !GetProcessFilePathFromFTS(fix))
                            return;

                        if (!GetProcessFileConstCap(fix))
                            return;

                        stp = fix.Step;
                    }
                    else if (GetProcessFilePathFromFTS(fix))
                    {
                        stp = GetStepInFolder(fix, fix.ProcessStepPath);
                    }
                }
                else if (_config.IsCsvStepConvert)
                {
                    // StepConvert is the only branch that fills csvFilePath, so it is the only one
                    // that gives BackUpCSV a non-empty path here.
                    stp = StepConvert(fix, ref csvFilePath);

                }
                else
                {
                    // No step source is enabled in the configuration, so nothing can be loaded.
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send11);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                    return;
                }

                // A null step only sets the error text; no tip is sent, and fix.Step keeps its
                // previous value.
                if (stp == null)
                {
                    fix.Errorr = "加载工步文件失败";
                }
                else if (stp.ListStep.Count > 255 && DeviceType < Common.DevType.type.BTS4000_HighSpec)
                {
                    fix.Errorr = Common.Resource.Resource.stepCount255;
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                }
                else
                {
                    fix.Step = stp;

                    // These modes store the step and mark it finished without resetting the
                    // formation name, saving the path or backing up the csv.
                    if (StartModee == Common.SystemSet.StartMode.OKen_MTW_2 || StartModee == Common.SystemSet.StartMode.LZCell_FM || StartModee == Common.SystemSet.StartMode.YX_M5_Feng)
                    {
                        //用了这些模式的自动线，不在这里保存路径
                    }
                    else
                    {
                        ResetFormationName(fix);
                        // A failed save returns after fix.Step has been replaced but before
                        // GetStepFinished is set.
                        if (!SaveStepFilePath(fix))
                        {
                            return;
                        }
                        BackUpCSV(fix, csvFilePath);//从MES获取的工艺路径工步备份
                    }

                    // Success clears the MES error count, so later retry limits start again from
                    // zero.
                    fix.GetStepFinished = true;
                    fix.GetMESErrorTimes = 0;
                }
            }
            catch (Exception er)
            {
                // An unexpected exception is reported both as a failed start result and as a tip
                // carrying its message.
                fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send7, er.Message);
                SendStartResult(fix.FixtureID, false, fix.Errorr, 0);
                SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
            }
        }



    }
}
