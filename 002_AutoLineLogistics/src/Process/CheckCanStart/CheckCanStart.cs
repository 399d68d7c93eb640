/*
 * Runs the pre-start checks for one fixture and, when they all pass, stores the start parameters
 * on it. CheckIsStart is the entry point and calls the steps in a fixed order. First it checks
 * that barcodes and a step are present and optionally has the operator confirm one configured
 * barcode. Then it loads channel statuses from MES or WCF into
 * fix.dicChlIDandChannelStatusThirdParty, assigns barcodes to devices while culling channels that
 * must not start, builds a new formation name and directory, and backs up the barcode and step
 * files into that directory. Each step returns false after sending a tip, and the first false
 * stops the chain. The order matters because culling reads the status map filled just before it,
 * and the backup paths use the FormationName set by ResetFormationName.
 */
using BatMes.Service.SDK.Fc;
using BatMes.Service.Model;
using BatMes.Utils.NetworkProtocolAbout;
using Common;
using Common.FunctionalFormula;
using Network;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WCFManager;
using Common.Resource;
using AutoLineLogistics.Static;
using Common.AutoLinePlusConfig;
using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Offer;
using AutoLineLogistics.Offer.GetDevFixID;
using Common.Log;
using static Common.AutoLinePlusConfig.MethodOfObta;
using static Common.AutoLineConfigEnum;

namespace AutoLineLogistics.Process.CheckCanStart
{
    public static class CheckCanStart
    {
        /// <summary>
        /// Returns true only when every step passed. On success fix.sendStartParam holds the device
        /// type, the step and the per-device barcode map built by SetFixBarcode_CullNoStart, so
        /// callers should read it only after a true result.
        /// </summary>
        public static bool CheckIsStart(FixStatusPlus fix)
        {
            if (fix.ListBarcode == null || fix.ListBarcode.Count < 1)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource.BarCodeInformationIsEmptyObtainTheBarCode));
                return false;
            }
            if (fix.Step == null)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource.ProcessStepInformationIsEmptyObtainProcessStep));
                return false;
            }

            if (!CheckBarcode(fix))
            {
                return false;
            }

            // Must run before SetFixBarcode_CullNoStart, which skips channels whose third-party
            // status is not 可启动.
            if (!GetFixChannelStatus(fix))
            {
                return false;
            }

            if (!SetFixBarcode_CullNoStart(fix))
            {
                return false;
            }

            // This step has no failure result because it loops until it creates a fresh directory.
            // The backup below writes into that directory.
            ResetFormationName(fix);

            //开始前备份条码、工步文件到化成名目录中
            if (!BeforeStarting_BackupData(fix))
            {
                return false;
            }

            SendStartParam param = new SendStartParam();
            param.devType = ConfigVariable.Instance.devType;
            param.step = fix.Step;
            // DicBarcode is keyed by device ID and holds only the barcodes of channels that passed
            // culling.
            param.btDevIDAndListBarcode = fix.DicBarcode;

            fix.sendStartParam = param;
            return true;
        }

        /// <summary>
        /// 条码二次确认
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private static bool CheckBarcode(FixStatusPlus fix)
        {
            
            // When the check is off, the method returns true without touching the fixture.
            if (ConfigVariable.Instance.ConfigPlus.IsCheckBarcode)
            {
                string strMsg = "";
                int Unit = ConfigVariable.Instance.ConfigPlus.CheckBarcodeFixChlNumbelUnit;
                int ChlID = ConfigVariable.Instance.ConfigPlus.CheckBarcodeFixChlNumbelChlID;

                // Looks for the barcode at the configured unit and channel, and both IDs must
                // match exactly. If several match, the first one is shown to the operator.
                var v = fix.ListBarcode.Where(f => f.UnitID == Unit && f.ChlID == ChlID);
                if (v.Count() < 1)
                {
                    strMsg = string.Format(ResourceN.JigUnitChannelTheBarCodeDoesNotExist, fix.FixtureID, Unit, ChlID);
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, strMsg);
                    //显示消息框提示
                    CrossThreadAccess.ControlInvoke(ConfigVariable.Instance.MiniForm, () =>
                    {
                        MessageBox.Show(strMsg);
                    });
                    return false;
                }
                else
                {
                    strMsg = string.Format(ResourceN.JigUnitChannelBarcodeIfDoingSoPleaseCheckDownTest, fix.FixtureID, Unit, ChlID, v.ToList()[0].Barcode);

                }

                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Tip, strMsg);

                bool breturn = false;

                // Only a Yes answer sets breturn; any other answer leaves it false, and the start
                // is refused.
                CrossThreadAccess.ControlInvoke(ConfigVariable.Instance.MiniForm, () =>
                {
                    if (CommonCtrl.frmMessageBox.Show(strMsg, Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        breturn = true;
                    }
                });

                if (!breturn)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Tip, Resource.ArtificialCheckDownTestRefusal);
                    return false;
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Tip, Resource.ByManuallyChecking);
                }
            }

            return true;
        }

        /// <summary>
        /// 开始之前备份条码，并备份或剪切条码文件和工步文件
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        static bool BeforeStarting_BackupData(FixStatusPlus fix)
        {
            // Any exception, such as File.Copy or File.Move finding the target file already
            // present, is logged and turns into false.
            try
            {
                // The barcode CSV is written first and is written even in prediction state. Only
                // the file backups below are skipped when IsPredictionState is set.
                string strbarcode = Other.GetBackupSourceBarcodePath(fix);
                if(!BackUpBarcode(fix, strbarcode))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, "备份源条码失败");
                    return false;
                } 
                if (fix.IsPredictionState)
                {
                    return true;
                }

                if (!string.IsNullOrWhiteSpace(fix.strBarcodeFilePath))
                {
                    // The target is DefaultFormPath, then FormationName, then the source file
                    // name. For example, DefaultFormPath "D:\Form\", FormationName "X-1" and
                    // source "C:\in\b.csv" give "D:\Form\X-1\b.csv". DefaultFormPath is
                    // concatenated as is, so it needs its own trailing separator.
                    string newBarcodeRelativeFullName = string.Format(@"{0}{1}\{2}", ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath, fix.FormationName, Path.GetFileName(fix.strBarcodeFilePath));
                    if (ConfigVariable.Instance.ConfigPlus.InterceptBarcode)
                    {
                        // With InterceptBarcode the source file is moved, so it is no longer at
                        // strBarcodeFilePath afterwards. Otherwise a copy is made and the source
                        // stays in place.
                        File.Move(fix.strBarcodeFilePath, newBarcodeRelativeFullName);
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Tip, string.Format(Resource1.BarcodeShearedTo, newBarcodeRelativeFullName));
                    }
                    else
                    {
                        File.Copy(fix.strBarcodeFilePath, newBarcodeRelativeFullName);
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Tip, string.Format(Resource1.BarcodeBackedUpTo, newBarcodeRelativeFullName));
                    }
                }
                

                if (!string.IsNullOrWhiteSpace(fix.strStepilePath))
                {
                    string newStepRelativeFullName = string.Format(@"{0}{1}\{2}", ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath, fix.FormationName, Path.GetFileName(fix.strStepilePath));
                    // CutStepFile chooses between move and copy for the step file in the same way.
                    if (ConfigVariable.Instance.ConfigPlus.CutStepFile)
                    {
                        File.Move(fix.strStepilePath, newStepRelativeFullName);
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Tip, string.Format("已剪切工步至:{0}", newStepRelativeFullName));
                    }
                    else
                    {
                        File.Copy(fix.strStepilePath, newStepRelativeFullName);
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Tip, string.Format("已备份工步至:{0}", newStepRelativeFullName));
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, Resource.BeforeStartingBackupDataAnomalies + ":" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes a CSV whose row 1 is the header, followed by one row per barcode in DicBarcode
        /// starting at row 2. Only channels that passed culling therefore appear.
        /// </summary>
        static bool BackUpBarcode(FixStatusPlus fix, string strBarcodeFile)
        {
            try
            {
                CsvStreamWriter csvBarcode = new CsvStreamWriter(strBarcodeFile);
                csvBarcode[1, 1] = "Serial_Num";
                csvBarcode[1, 2] = "Barcode";
                csvBarcode[1, 3] = "Retest";
                csvBarcode[1, 4] = "Dev";
                csvBarcode[1, 5] = "Unit";
                csvBarcode[1, 6] = "Chl";

                int num = 0;
                foreach (var it in fix.DicBarcode)
                {
                    foreach (BarcodeDefine v in it.Value)
                    {
                        // num counts rows across all devices, so Serial_Num runs without gaps. For
                        // example, two devices with 3 and 2 barcodes fill rows 2 to 6 with serials
                        // 1 to 5.
                        csvBarcode[num + 2, 1] = (num + 1).ToString();
                        csvBarcode[num + 2, 2] = v.Barcode;
                        // The Retest column is the same 1 or 0 for the whole fixture, not set per
                        // barcode.
                        if (fix.Retest)
                            csvBarcode[num + 2, 3] = "1";
                        else
                            csvBarcode[num + 2, 3] = "0";
                        csvBarcode[num + 2, 4] = it.Key.ToString();
                        csvBarcode[num + 2, 5] = v.UnitID.ToString();
                        csvBarcode[num + 2, 6] = v.ChlID.ToString();
                        num++;
                    }

                }

                csvBarcode.Save(false);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Tip, string.Format("备份条码在路径:{0}", strBarcodeFile));
                return true;
            }
            catch (Exception ee)
            {
                // Failures go only to the log file here; the caller sends the error tip.
                LogFile.LogErr(ee.ToString());
                return false;
            }
        }
        /// <summary>
        /// 开始前按通道配置将条码分配到各设备，并剔除不启动的通道
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        static bool SetFixBarcode_CullNoStart(FixStatusPlus fix)
        {
            // Walks the configured channels in order and pairs the index-th channel with the
            // index-th barcode in ListBarcode. The Index of every channel that will not start goes
            // into listNoStartingChlindex.
            try
            {
                Client client = ConfigVariable.Instance.Client;
                if (client == null)
                {
                    return false;
                }

                // The channel list is looked up with a 0-based fixture index, one less than
                // FixtureID.
                List<FixtureConfig> chllst = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);

                // DicBarcode is rebuilt from scratch on each call, so repeated calls don't
                // duplicate entries.
                fix.DicBarcode.Clear();

                int findex = 0;
                // With BarcodeCntDetect the loop length is the barcode count, otherwise the
                // channel count. For example, 30 barcodes and 32 channels give 30 or 32 passes,
                // and in the second case the last two channels are culled for having no barcode.
                if (ConfigVariable.Instance.ConfigPlus.BarcodeCntDetect) //看条码个数决定.
                    findex = fix.ListBarcode.Count;
                else
                    findex = chllst.Count;

                if (fix.ListBarcode.Count == 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, Resource.IFactory0Send47);
                    return false;
                }
                string strNoStartMsg = "";
                string strNoStartMsg2 = "";
                string strNoStartMsgChls = "";
                string strNoStartMsgMES = "";
                fix.listNoStartingChlindex = new List<int>();

                //可开始通道检查
                for (int index = 0; index < findex; index++)
                {
                    // This can only happen with BarcodeCntDetect: more barcodes than configured
                    // channels fails the whole start.
                    if (index >= chllst.Count)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource2.IFactory2Send16, findex, chllst.Count));
                        return false;
                    }
                    FixtureConfig ff = chllst[index];

                    // An empty list is created for the device key even when no barcode ends up
                    // assigned to it.
                    ushort DevId = DFPMore.GetZwjDevID(fix.FixtureID, ff.DevID);
                    if (!fix.DicBarcode.ContainsKey(DevId))
                    {
                        fix.DicBarcode[DevId] = new List<BarcodeDefine>();
                    }
                    if (index >= fix.ListBarcode.Count) //没有条码的通道不启动
                    {
                        fix.listNoStartingChlindex.Add(ff.Index);
                        strNoStartMsg += string.Format("{0},", ff.Remark);
                    }
                    else
                    {
                        // Checks run in this order: blank barcode, manual lock, prediction NG,
                        // then third-party status. The first match culls the channel and adds its
                        // Remark to that reason's message only.
                        if (string.IsNullOrWhiteSpace(fix.ListBarcode[index].Barcode))
                        {
                            fix.listNoStartingChlindex.Add(ff.Index);
                            strNoStartMsg += string.Format("{0},", ff.Remark);
                            continue;
                        }

                        //被人工锁定的
                        Dictionary<uint, Tuple<bool, string>> lckdic = ChlLock.LoadLockedDic(client.SvrIP, (byte)ConfigVariable.Instance.devType, DevId);

                        // The lock key packs the unit and channel IDs into one uint. Only an entry
                        // whose Item1 is true culls the channel.
                        uint key = ValueValidate.MakeUint32((ushort)ff.UnitID, (ushort)ff.ChlID);
                        if (lckdic.ContainsKey(key))
                        {
                            if (lckdic[key].Item1 == true)
                            {
                                fix.listNoStartingChlindex.Add(ff.Index);
                                strNoStartMsg2 += string.Format("{0},", ff.Remark);
                                continue;
                            }
                        }

                        //屏蔽预测NG的
                        if ((ConfigVariable.Instance.ConfigPlus.IsPrediction && !fix.IsPredictionState) && fix.PredictionNgChlindex.Contains(ff.Index)) //加个判断避免重定入和开始化成和断点续传出现预测通道排除现象
                        {
                            fix.listNoStartingChlindex.Add(ff.Index);
                            strNoStartMsgChls += string.Format("{0},", ff.Remark);
                            continue;
                        }

                        //屏蔽第三方系统不让启动的通道
                        if (fix.dicChlIDandChannelStatusThirdParty != null && fix.dicChlIDandChannelStatusThirdParty.ContainsKey(ff.Index + 1) && fix.dicChlIDandChannelStatusThirdParty[ff.Index + 1] != ChannelStatus_ThirdParty.可启动)
                        {
                            fix.listNoStartingChlindex.Add(ff.Index);
                            strNoStartMsgMES += string.Format("{0},", ff.Remark);
                            continue;
                        }

                        // Only surviving barcodes get the device, unit and channel IDs from the
                        // configuration and are added to DicBarcode.
                        fix.ListBarcode[index].DevID = DevId;
                        fix.ListBarcode[index].UnitID = ff.UnitID;
                        fix.ListBarcode[index].ChlID = ff.ChlID;
                        fix.DicBarcode[DevId].Add(fix.ListBarcode[index]);
                    }

                }

                // Each non-empty reason list becomes one warning, and each list keeps its trailing
                // comma.
                if (!string.IsNullOrWhiteSpace(strNoStartMsg))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Warn, string.Format(Resource1.AirChannelDoesNotStartBarcode, strNoStartMsg));
                }
                if (!string.IsNullOrWhiteSpace(strNoStartMsg2))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Warn, string.Format(Resource1.ManualLockingIsNotActivatedChannel, strNoStartMsg2));
                }
                if (!string.IsNullOrWhiteSpace(strNoStartMsgChls))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Warn, string.Format("预测NG不启动的通道:{0}", strNoStartMsgChls));
                }
                if (!string.IsNullOrWhiteSpace(strNoStartMsgMES))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Warn, string.Format("{0}系统不让启动的通道:{1}", ConfigVariable.Instance.ConfigPlus.currChlStates.ToString(), strNoStartMsgMES));
                }

                // The culled indexes are saved to the ini per fixture as a comma-joined list,
                // which is empty when nothing was culled.
                ConfigVariable.Instance.WriteIni(string.Format("listNoStartingChlindex{0}", fix.FixtureID), string.Join(",", fix.listNoStartingChlindex));

                return true;
            }
            catch (Exception ee)
            {
                // An exception is reported as a warning, but the start still fails.
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Warn, string.Format("SetFixBarcode Exception:{0}", ee.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 重设化成名
        /// </summary>
        /// <param name="fix"></param>
        public static void ResetFormationName(FixStatusPlus fix)
        {
            // The daily counter continues when the last start was on the same calendar day, and
            // restarts at 1 otherwise.
            if (DateTime.Now.Year == fix.LastStartDate.Year && DateTime.Now.Month == fix.LastStartDate.Month && DateTime.Now.Day == fix.LastStartDate.Day)
            {
                fix.LastStartIndex++;
            }
            else
            {
                LogFile.LogHit(string.Format(Resource2.ClipTheLastStartTimeToReStartTheCountingNumber, fix.FixtureID, fix.LastStartDate.ToString()));
                fix.LastStartIndex = 1;
            }

            while (true)
            {
                // The name is built from the formation taken from the step file name, the computer
                // ID, the fixture ID, the year minus 2000, the two-digit month and day, and the
                // counter. For example, 2024 becomes 24 and month 5 becomes 05.
                fix.FormationName = string.Format("{0}-{1}{2}-{3}{4:00}{5:00}-{6}",
                   Step.GetFormationByStepName(fix.Step.StepFileName),
                   ComputerName.GetAtlComID(false),
                   fix.FixtureID,
                   DateTime.Now.Year - 2000,
                   DateTime.Now.Month,
                   DateTime.Now.Day,
                   fix.LastStartIndex);
                // Retests get an R suffix, so a retest and a normal start with the same counter
                // get different directories.
                if (fix.Retest)
                { fix.FormationName += "R"; }
                string dir = ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath + fix.FormationName;
                // If the directory already exists, the counter is bumped and the name rebuilt, so
                // each start gets a new directory. If creation fails, the loop tries the same name
                // again without bumping.
                if (!Directory.Exists(dir))
                {
                    DirectoryInfo dirinfo = new DirectoryInfo(dir);
                    dirinfo.Create();
                    if (Directory.Exists(dir))
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Tip, string.Format(Resource1.Thread1Send5, dir));
                        break;
                    }
                    else
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.FormationNameCreateFailed, dir));
                    }
                }
                else
                { ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Warn, string.Format(Resource1.Thread1Send6, dir)); fix.LastStartIndex++; }
            }

            // The date, name and counter are written to the ini, keyed by fixture ID.
            fix.LastStartDate = DateTime.Now;
            ConfigVariable.Instance.WriteIni(string.Format("FormationName{0}", fix.FixtureID), fix.FormationName);
            ConfigVariable.Instance.WriteIni(string.Format("LastStartTime{0}", fix.FixtureID), fix.LastStartDate.ToString());
            ConfigVariable.Instance.WriteIni(string.Format("LastStartIndex{0}", fix.FixtureID), fix.LastStartIndex.ToString());

            // The step's TestName carries the formation name into the start parameters.
            fix.Step.TestName = fix.FormationName;
        }

        /// <summary>
        /// 获取夹具的通道状态(MES和WCF获取)
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public static bool GetFixChannelStatus(FixStatusPlus fix)
        {
            // The map is replaced on every call, which drops earlier statuses. With neither MES
            // nor WCF selected it stays empty, and every channel passes this filter.
            fix.dicChlIDandChannelStatusThirdParty = new Dictionary<int, ChannelStatus_ThirdParty>(); //第三方系统返回的不可启动的通道都不能启动

            if (ConfigVariable.Instance.ConfigPlus.currChlStates == ChlStates.MES)
            {
                MESChlStatus mesch1 = new MESChlStatus();
                if (!mesch1.Run(fix))
                {
                    return false;
                }
            }
            else if (ConfigVariable.Instance.ConfigPlus.currChlStates == ChlStates.WCF)
            {
                WCFChlStatus wcfch = new WCFChlStatus();
                if (!wcfch.Run(fix))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
