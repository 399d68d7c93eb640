/*
 * Converts a fixture's CSV step file into an XML step and handles the checks and device events
 * around it. StepConvert fetches the markings for the non-empty barcodes (GetMarkingFromBIS),
 * optionally stops on mixed markings (CellMarkingJudge), turns the first marking and the retest
 * flag into a file-name tag (MarkingToStepType), loads the advanced protection parameters
 * (GetStepAtlPrt, LoadAtlPrt), picks the single CSV file whose procedure type is listed and whose
 * name carries the tag, and runs the converter (InvokeTextXmlStep). The remaining methods validate
 * barcodes and step file names, choose group folders, send pressure and temperature presets, and
 * dispatch network messages that update the shared fixture list, the connection flag and the
 * per-device online times. Failures are reported as tips with null or false returns rather than
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using Common;
using Common.Log;
using Common.Resource;
using TextXmlStep;
using System.Threading;
using Network;
using Newtonsoft.Json;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 工步转换
        /// </summary>
        /// <param name="strCsvSrc">转换所用的源文件路径</param>
        /// <returns>成功转换后的工步，转换失败返回null</returns>
        public Step StepConvert(FixtureStatus fix, ref string strCsvSrc)
        {
            // Any exception is logged and gives null. strCsvSrc is set only once a single file has
            // been found, so an earlier failure leaves the caller's value unchanged.
            try
            {
                // Holds the converter arguments in a fixed order: CSV path, XML path, then the
                // PressDouble text, all filled just before InvokeTextXmlStep.
                string[] strFilePath = new string[3];

                string strCsvFolderPath = _config.CsvStepFolder;//csv工步目录
                string strLogMeg = string.Empty;
                string strStepCsvPath = string.Empty;

                // Default output root; it is replaced by CsvStepFolder when StepFolder does not
                // exist.
                string strSaveXmlFolderPath = _config.StepFolder;//输出目录
                string strStepXmlPath = string.Empty;

                string[] arrFromMarking = null;//从BIS获取的条码Marking列表

                string strFormerStepType = string.Empty;//获取当前是正极或者负极工步

                bool bRetest = fix.Retest;

                #region 获取条码Marking

                // Markings come first because both the mixing check and the file-name tag are
                // derived from them.
                arrFromMarking = GetMarkingFromBIS(fix);

                if (arrFromMarking == null)
                {
                    SendTip(fix.FixtureID, Leaver.TXB, "获取Marking失败!");
                    return null;
                }

                #endregion

                //比较Marking
                if (_config.IsCellMarkingJudge)
                {
                    // CellMarkingJudge has already sent its own tips when it fails, so only null
                    // is returned here.
                    if (!CellMarkingJudge(fix, arrFromMarking))
                    {
                        return null;
                    }
                }
                // The folder is passed by ref, and the value it holds after this call is both the
                // folder searched for CSV files and the source of the output subfolder name.
                if (!AutoFindStepFolder(ref strCsvFolderPath, fix))
                {
                    strLogMeg = string.Format(Resource1.IFactory1Send17, strCsvFolderPath);
                    SendTip(fix.FixtureID, Leaver.TXB, strLogMeg);
                    return null;
                }

                //输出目录不存在则使用csv文件作为输出目录
                if (!Directory.Exists(_config.StepFolder))
                {
                    strSaveXmlFolderPath = _config.CsvStepFolder;
                }

                // The output subfolder copies the CSV path from "MI-" onward. If the CSV path has
                // no "MI-", IndexOf returns -1, Substring throws, and the catch returns null.
                strSaveXmlFolderPath = strSaveXmlFolderPath + "\\" + strCsvFolderPath.Substring(strCsvFolderPath.IndexOf("MI-"));

                // The output folder is created when missing, so the converter always writes into
                // an existing directory; e.g. StepFolder Out with a CSV folder ending in MI-7\A
                // gives Out\MI-7\A.
                if (!Directory.Exists(strSaveXmlFolderPath))
                {
                    Directory.CreateDirectory(strSaveXmlFolderPath);
                    LogFile.LogHit(string.Format("创建工步目录：{0}", strSaveXmlFolderPath));
                }

                // This call can set bRetest to true when the fixture is a retest, and the "-R-"
                // filter below depends on that value.
                strFormerStepType = MarkingToStepType(arrFromMarking, fix, ref bRetest);

                // The protection parameters are loaded after the tag because their ListFlow
                // decides which procedure types are accepted.
                StepAtlPrt prt = GetStepAtlPrt(fix);

                if (prt == null)
                {
                    SendTip(fix.FixtureID, Leaver.TXB, "获取高级保护参数失败!");
                    return null;
                }

                string strStepXmlName = string.Empty;

                // Every match is collected so that "exactly one" can be told apart from "several"
                // after the loop.
                List<string> listFind = new List<string>();

                DirectoryInfo fdir = new DirectoryInfo(strCsvFolderPath);

                // Only the CSV files directly in the folder are searched, not its subfolders.
                foreach (FileInfo file in fdir.GetFiles("*.csv"))
                {
                    // The procedure type is derived from the file name alone by
                    // Step.GetFormationByStepName.
                    string strProcedureTypeName = Step.GetFormationByStepName(file.Name);
                    bool cellTypeSame = true;

                    // An empty tag means no name filter; e.g. the tag "-H-" rejects any file whose
                    // name lacks "-H-".
                    if (!string.IsNullOrWhiteSpace(strFormerStepType))
                    {
                        if (!file.Name.Contains(strFormerStepType))
                        {
                            cellTypeSame = false;
                        }
                    }

                    // Files marked "-R-" are retest steps and are skipped unless this is a retest.
                    if (!bRetest && (file.Name.Contains("-R-")))
                    {
                        cellTypeSame = false;
                    }

                    // A file is accepted only if its procedure type is listed in the protection
                    // parameters and it matches the cell-type tag. Exactly one file must match:
                    // more than one or none both stop the conversion.
                    if (prt.ListFlow.Contains(strProcedureTypeName) & cellTypeSame)
                    {
                        // The path and XML name are overwritten by each match; they are used only
                        // when exactly one file matched.
                        strStepCsvPath = file.FullName;

                        // The XML name is the file name up to its first dot, so "A.B.csv" becomes
                        // "A".
                        strStepXmlName = file.Name.Substring(0, file.Name.IndexOf('.'));
                        listFind.Add(strStepCsvPath);
                    }
                }

                if (listFind.Count > 1)
                {
                    strLogMeg = string.Format("获取工步流程文件失败，路径{0}下有多个符合条件的流程文件:{1}", strCsvFolderPath, String.Join(",", listFind));
                    SendTip(fix.FixtureID, Leaver.TXB, strLogMeg);
                    return null;
                }
                if (listFind.Count == 0)
                {
                    // The message names the formation or the capacity procedure type, according to
                    // IsFormation.
                    string strStepType1 = Resource.cap;
                    if (IsFormation(fix))
                        strStepType1 = Resource.formation;
                    strLogMeg = string.Format("在目录:{0}没有找到符合{1}流程类型, 且符合条件{2}的文件!!!", strCsvFolderPath, strStepType1, strFormerStepType);
                    SendTip(fix.FixtureID, Leaver.TXB, strLogMeg);
                    return null;
                }

                // The XML file takes the CSV's short name inside the output folder.
                strStepXmlPath = strSaveXmlFolderPath + "\\" + strStepXmlName + ".xml";

                strLogMeg = string.Format("转换工步,csv文件路径：{0}, 转换后工步文件路径:{1}", strStepCsvPath, strStepXmlPath);
                SendTip(fix.FixtureID, Leaver.LogOnly, strLogMeg);

                // The caller learns which CSV file was the source only on this path.
                strCsvSrc = strStepCsvPath;//获取是csv还是xml文件。

                strFilePath[0] = strStepCsvPath;
                strFilePath[1] = strStepXmlPath;
                // The third argument passes the PressDouble setting to the converter as text.
                strFilePath[2] = _config.PressDouble.ToString();

                SendTip(fix.FixtureID, Leaver.LogOnly, "开始转换工步");

                // InvokeTextXmlStep has already forwarded the converter's own error list as tips;
                // this adds a general failure tip.
                if (!InvokeTextXmlStep(fix, strFilePath))
                {
                    SendTip(fix.FixtureID, Leaver.TXB, "转换工步文件失败!");
                    return null;
                }

                // A successful converter return is not enough on its own; the output file must
                // also exist on disk before the step is loaded.
                if (File.Exists(strStepXmlPath))
                {
                    SendTip(fix.FixtureID, Leaver.LogOnly, "转换工步文件成功!");
                    // Whatever GetStepInFolder returns, including null, is handed back to the
                    // caller.
                    return GetStepInFolder(fix, strStepXmlPath);
                }

                strLogMeg = string.Format("未找到转换后工步文件：{0}!!!", strStepXmlPath);
                SendTip(fix.FixtureID, Leaver.TXB, strLogMeg);
                return null;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("StepConvert异常：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Returns true when every marking paired with a non-empty barcode equals the first one,
        /// and also when there is nothing to pair; false on any mismatch or exception.
        /// </summary>
        public bool CellMarkingJudge(FixtureStatus fix, string[] strMarking)
        {
            try
            {
                // res turns true on the first mismatch and stays true.
                bool res = false;

                string strMarkingFirst = string.Empty;

                BarcodeDefine sFristBarcode = new BarcodeDefine();//第一个条码坐标

                /*================================获取条码组对应的Marking================================*/
                int n = 0;
                Dictionary<BarcodeDefine, string> dicCellMarking = new Dictionary<BarcodeDefine, string>();
                // Markings are paired with barcodes by position: the n-th non-empty barcode takes
                // strMarking[n]. If there are fewer markings than barcodes, the pairing stops and
                // only the paired channels are checked.
                foreach (BarcodeDefine it in fix.ListBarcode)
                {
                    // Empty barcode slots are skipped, so markings pair with non-empty barcodes in
                    // order. This matches how GetMarkingFromBIS builds its request.
                    if (string.IsNullOrWhiteSpace(it.Barcode)) { continue; }

                    //四个几个条码大于Marking条目数跳出
                    if (n >= strMarking.Length)
                    {
                        LogFile.LogErr(string.Format("获取的Marking个数:{0}小于或等于条码个数:{1}", strMarking.Length, n));
                        break;
                    }

                    // A barcode that is already a key is logged and skipped, but n still advances,
                    // so it consumes a marking and later barcodes keep their positions.
                    if (!dicCellMarking.ContainsKey(it))
                    {
                        dicCellMarking.Add(it, strMarking[n]);
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("dicCellMarking包含相同键值, 设备{0}_单元{1}_通道{2} 条码:{3}", it.DevID, it.UnitID, it.ChlID, it.Barcode));
                    }

                    n++;
                }

                //输出并比较MARKING
                n = 0;
                // The first entry enumerated becomes the reference and is the only one logged when
                // all markings match.
                foreach (KeyValuePair<BarcodeDefine, string> m in dicCellMarking)
                {
                    string strLog1 = string.Format("通道{0}_{1}_{2} 条码:{3} Marking:{4}", m.Key.DevID, m.Key.UnitID, m.Key.ChlID, m.Key.Barcode, m.Value);
                    if (n == 0)
                    {
                        strMarkingFirst = m.Value;
                        sFristBarcode = m.Key;
                        LogFile.LogHit(strLog1);
                    }

                    // Every marking is compared with the first one only. One mismatch is enough to
                    // block the batch, but each mismatching channel is reported.
                    if (strMarkingFirst != m.Value)
                    {
                        res = true;
                        strLog1 = string.Format("通道{0}_{1}_{2} 条码:{3} Marking:{4} 与 通道{5}_{6}_{7} 条码:{8} Marking:{9}不同",
                            sFristBarcode.DevID, sFristBarcode.UnitID, sFristBarcode.ChlID, sFristBarcode.Barcode, strMarkingFirst,
                            m.Key.DevID, m.Key.UnitID, m.Key.ChlID, m.Key.Barcode, m.Value);
                        SendTip(fix.FixtureID, Leaver.TXB, strLog1);
                    }

                    n++;
                }

                if (res)
                {
                    SendTip(fix.FixtureID, Leaver.TXB, "出现混料Marking,不下发流程!");
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // An exception gives false, so the caller stops just as it would on a mismatch.
                LogFile.LogErr(string.Format("CellMarkingJudge异常：{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 从BIS获取Marking
        /// </summary>
        /// <returns></returns>
        public string[] GetMarkingFromBIS(FixtureStatus fix)
        {
            string[] strGetMarking = null;
            try
            {
                // A new service client is created on every call.
                DTS.AutoLine bis = new DTS.AutoLine();
                List<string> cellCode = new List<string>();

                // An empty barcode list fails with null, and the caller treats null as "could not
                // get marking".
                if (fix.ListBarcode.Count == 0)
                {
                    fix.Errorr = string.Format(Resource.FTW0Send1);
                    SendTip(fix.FixtureID, Leaver.TXB, fix.Errorr);
                    return strGetMarking;
                }

                // Blank barcodes are dropped, so result index m belongs to the m-th non-empty
                // barcode, which is the pairing CellMarkingJudge relies on.
                foreach (var info in fix.ListBarcode)
                {
                    if (!string.IsNullOrWhiteSpace(info.Barcode))
                        cellCode.Add(info.Barcode);
                }

                string[] barcodes = cellCode.ToArray();
                //RetestG3G;GG312;GYG
                if (_config.DebugMode)
                {
                    // The faked array has one marking for each non-empty barcode.
                    strGetMarking = new string[cellCode.Count];
                    for (int m = 0; m < cellCode.Count; m++)
                    {
                        // In debug mode markings are faked from the first three barcode
                        // characters. A barcode shorter than three characters throws, and the
                        // catch returns null.
                        if (cellCode[m].Substring(0, 3) == "M91")
                        {
                            LogFile.LogHit("调试模拟模式：条码前3位为'M91',设定为RetestG3G");
                            strGetMarking[m] = "RetestG3G";
                        }
                        else if (cellCode[m].Substring(0, 3) == "V27")
                        {
                            strGetMarking[m] = "GYG";
                            LogFile.LogHit("调试模拟模式：条码前3位为'V27',设定为GYG");
                        }
                        else
                        {
                            strGetMarking[m] = "G3G";
                            LogFile.LogHit("调试模拟模式：条码前3位既不是'M91'也不是'V27',设定为G3G");
                        }
                    }
                }
                else
                {
                    using (new Common.FuncTime("GetMarkingByCellList", 10, true))
                    {
                        // The service result is returned as received; its length is not checked
                        // here, and a null result reaches the caller's null check.
                        strGetMarking = bis.GetMarkingByCellList(barcodes);
                    }
                }

                // A null result is logged as the JSON text "null".
                LogFile.LogHit(string.Format("从BIS获取MArking为{0}", JsonConvert.SerializeObject(strGetMarking)));

                return strGetMarking;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("GetMarkingFromBIS异常：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 从Marking转换成流程类型表示
        /// </summary>
        /// <param name="strMarking"></param>
        /// <returns></returns>
        public string MarkingToStepType(string[] strMarking, FixtureStatus fix, ref bool bRetest1)
        {
            // Stays empty when no known code is found and the fixture is not a retest.
            string strFormerStepType = string.Empty;
            try
            {
                bool bRetest = fix.Retest;

                // Only the first marking decides the step type. Mixed markings are left to
                // CellMarkingJudge.
                if (strMarking.Length > 0)
                {
                    // Upper-casing lets lower-case markings match. The codes are tried in order
                    // GYG, G3G, GSG and the first one found wins; e.g. "RetestG3G" becomes
                    // "RETESTG3G", contains G3G and gives "-L-".
                    string strM1 = strMarking[0].ToUpper();
                    if (strM1.Contains("GYG"))
                    {
                        strFormerStepType = "-H-";
                    }
                    else if (strM1.Contains("G3G"))
                    {
                        strFormerStepType = "-L-";
                    }
                    else if (strM1.Contains("GSG"))
                    {
                        strFormerStepType = "-S-";
                    }
                }

                // Retest is taken only from fixture.Retest, never from the marking text, so a
                // marking such as "RetestG3G" alone does not add the "R-" suffix.
                if (bRetest)
                {
                    bRetest1 = true;
                    if (string.IsNullOrWhiteSpace(strFormerStepType))
                    {
                        // With no cell-type tag, a retest still filters step files on "-R-".
                        strFormerStepType = "-R-";
                    }
                    else
                    {
                        // Appends to the existing tag so that, e.g., "-H-" becomes "-H-R-",
                        // matching retest file names.
                        strFormerStepType += "R-";
                    }
                }

                // E.g. the marking "GYG" on a retest fixture gives "-H-R-", and "GSG" on a normal
                // one gives "-S-".
                return strFormerStepType;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("MarkingToStepType异常：{0}", ex.ToString()));
                // On an exception the tag built so far is returned; e.g. a null marking array
                // gives the empty tag.
                return strFormerStepType;
            }
        }

        /// <summary>
        /// 调用TextXmlStep.dll转换工步
        /// </summary>
        /// <param name="args">输入输出文件路径</param>
        /// <returns>是否转换成功</returns>
        public bool InvokeTextXmlStep(FixtureStatus fix, string[] args)
        {
            // A new helper is used on each call; its start mode, StepVer 16 and file list are set
            // before InitTranStepHelper runs.
            TranStepHelper tsh = new TranStepHelper();

            tsh.eStartMode = TranStepHelper.StartMode.BTS;
            tsh.StepVer = 16;

            tsh.fileNameList = new List<string>();
            tsh.InitTranStepHelper();

            try
            {
                //检查输入参数
                if (!tsh.CheckInputArgs(args))
                {
                    // The helper's collected errors are forwarded one tip each before false is
                    // returned.
                    foreach (string m in tsh.listLogErr)
                    {
                        SendTip(fix.FixtureID, Leaver.TXB, m);
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged with their message here; StepConvert then sends the
                // general failure tip.
                LogFile.LogErr(string.Format("检查传入参数发生异常：{0}", ex.Message));
                return false;
            }

            try
            {
                //开始转换单个文件
                if (!tsh.TransSingleFile(args[0], args[1]))
                {
                    foreach (string m in tsh.listLogErr)
                    {
                        SendTip(fix.FixtureID, Leaver.TXB, m);
                    }
                    LogFile.LogErr(string.Format("转换失败，请检查文件{0}的格式", tsh.inputFile));
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("开始转换发生异常：{0}", ex.Message));
                return false;
            }

            return true;
        }

        public StepAtlPrt GetStepAtlPrt(FixtureStatus fix)
        {
            try
            {
                StepAtlPrt atlPrt = new StepAtlPrt();

                // Only the first device of the fixture is used for the online check and the
                // protection parameters. The cast to Byte keeps just the low 8 bits of the ID.
                ushort nDevID = (Byte)fix.ListDevID[0];

                //检查设备是否在线
                if (_client.LookForDev(this.DeviceType, nDevID) == null)
                {
                    // The offline device is reported both in fixture.Errorr and as a tip, and null
                    // stops StepConvert.
                    fix.Errorr = string.Format(Resource1.IFactory1Send15, nDevID);
                    SendTip(fix.FixtureID, Leaver.TXB, fix.Errorr);
                    return null;
                }

                //load高级保护参数
                StepAtlPrt prtForm;
                StepAtlPrt prtCap;
                string strPrtPath;

                // Both the formation and the capacity parameter sets are loaded, and IsFormation
                // picks the one used; LoadAtlPrt sends its own failure tips.
                if (!LoadAtlPrt(fix, nDevID, out prtForm, out prtCap, out strPrtPath))
                {
                    return null;
                }

                if (IsFormation(fix))
                {
                    atlPrt = prtForm;
                }
                else
                {
                    atlPrt = prtCap;
                }

                return atlPrt;
            }
            catch (System.Exception ex)
            {
                // Any exception, for example an empty ListDevID, is logged and gives null.
                LogFile.LogErr(string.Format("开始转换发生异常：{0}", ex.Message));
                return null;
            }
        }

        private bool LoadAtlPrt(FixtureStatus fix, ushort sDevID, out StepAtlPrt prtForm, out StepAtlPrt prtCap, out string strPrtPath)
        {
            strPrtPath = "";
            // The retest flag is used only by the default-path load; the specified-path load does
            // not take it.
            bool bRetest = false;

            if (fix.Retest)
            {
                // Retest protection parameters are used only if the config asks for them or the
                // start mode requires it; otherwise a retest uses the normal parameters.
                if (_config.IsRetestUseRetestPrt || SystemSet.IsLY3PtProj(this.StartModee))
                {
                    bRetest = true;
                }
            }

            // The parameter set is keyed by the device UID built from the device type and ID,
            // passed as text.
            uint nID = ValueValidate.MakeDevUid((byte)this.DeviceType, sDevID);//获取设备UID

            //选择保护参数路径
            if (_config.advProparamSetectPath == AutoLineConfigEnum.AdvancedProtectionParamPath.defaultPath)
            {
                //使用默认保护参数路径
                SendTip(fix.FixtureID, Leaver.LogOnly, Resource.HighLoadProtectionParameters_DefaultPath);
                if (!XmlProtect.LoadAtlPrt(PrtApplyToAll, nID.ToString(), out prtForm, out prtCap, out strPrtPath, bRetest))
                {
                    // The error code reported is the one XmlProtect holds after the failed load.
                    fix.Errorr = string.Format(Resource1.loadAtlPrtFailed, XmlProtect.ErrCode);
                    SendTip(fix.FixtureID, Leaver.TXB, fix.Errorr);
                    return false;
                }
            }
            else if (_config.advProparamSetectPath == AutoLineConfigEnum.AdvancedProtectionParamPath.SpecifyPath)
            {
                // strPrtPath is the configured path as it stands; in the default branch it comes
                // back from the load instead.
                strPrtPath = _config.stradvProparamSpecifiedPath;

                //使用指定的保护参数路径
                SendTip(fix.FixtureID, Leaver.LogOnly, Resource.HighLoadProtectionParameterSpecifiesThePath_ + ":" + strPrtPath);
                if (!XmlProtect.LoadAtlPrt(out prtForm, out prtCap, strPrtPath))
                {
                    fix.Errorr = string.Format(Resource.loadPrtFailed + ":" + XmlProtect.ErrCode);
                    SendTip(fix.FixtureID, Leaver.TXB, fix.Errorr);
                    return false;
                }
            }
            else
            {
                // An unknown path setting returns failure with empty parameters, and no error tip
                // is shown.
                prtForm = new StepAtlPrt();
                prtCap = new StepAtlPrt();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 设置条码文件名称
        /// </summary>
        /// <returns></returns>
        public string SetBarcodeFileName(FixtureStatus fix)
        {
            // The name always starts with "Fixture", and on an exception whatever was built so far
            // is returned.
            string strBarcodeFileName = "Fixture";
            try
            {
                int nFixtureID = 0;

                if (this.StartModee == SystemSet.StartMode.MibeLiaDongGuan)
                {
                    // This mode uses the number GetFixtureID returns rather than the raw
                    // FixtureID; e.g. 5 gives "Fixture5".
                    nFixtureID = this.GetFixtureID(fix.FixtureID);
                    strBarcodeFileName += nFixtureID.ToString();
                }
                else if (this.StartModee == SystemSet.StartMode.MibeLiaZaiLeiMa)
                {
                    nFixtureID = this.GetFixtureID(fix.FixtureID);
                    // Splits the fixture ID into three 1-based parts, 72 fixtures per first part
                    // and 12 per second; e.g. ID 85 gives 84/72+1 = 2, (84%72)/12+1 = 2, 84%12+1 =
                    // 1, so "Fixture2_2_1".
                    strBarcodeFileName += string.Format("{0}_{1}_{2}",
                                                       ((nFixtureID - 1) / 72) + 1,
                                                       (((nFixtureID - 1) % 72) / 12) + 1,
                                                       ((nFixtureID - 1) % 12) + 1);
                }
                else if (SystemSet.IsAtl(this.StartModee))
                {
                    nFixtureID = fix.FixtureID;
                    // These modes write the fixture ID in hexadecimal; e.g. ID 26 gives
                    // "Fixture1A".
                    strBarcodeFileName += string.Format("{0:X}", nFixtureID);
                }
                else
                {
                    nFixtureID = fix.FixtureID;
                    // The other modes write the raw ID in decimal; e.g. 26 gives "Fixture26".
                    strBarcodeFileName += string.Format("{0}", nFixtureID);
                }

                return strBarcodeFileName;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("SetBarcodeFileName异常：{0}", ex.ToString()));
                return strBarcodeFileName;
            }
        }

        /// <summary>
        /// 比较条码
        /// </summary>
        /// <returns></returns>
        public bool MarkingJudge(FixtureStatus fix)
        {
            // In these modes the check uses the same marking helpers as StepConvert, and it runs
            // only when IsCellMarkingJudge is set.
            if (this.StartModee == SystemSet.StartMode.DorreDexZheJiang ||
                    this.StartModee == SystemSet.StartMode.DorreDexAnHui ||
                    this.StartModee == SystemSet.StartMode.BTS)
            {
                /*================================获取工步并解析================================*/
                if (_config.IsCellMarkingJudge)
                {
                    //获取Marking
                    string[] strCellMarking = GetMarkingFromBIS(fix);
                    if (strCellMarking == null)
                    {
                        SendTip(fix.FixtureID, Leaver.TXB, "获取Marking失败!");
                        return false;
                    }

                    //比较Marking
                    if (!CellMarkingJudge(fix, strCellMarking))
                    {
                        return false;
                    }
                }
            }
            else if (this.StartModee == SystemSet.StartMode.SYVOTIXFile ||
                     this.StartModee == SystemSet.StartMode.SYVOTIXFolder)
            {
                // Length of the compared barcode section, both ends inclusive; e.g. MixStart 3 and
                // MixEnd 6 compare 4 characters starting at index 2.
                int n = _config.MixEnd - _config.MixStart + 1;

                //比较部分条码
                if (_config.CheckMixStart)
                {
                    // Every barcode is compared with the first one over the same range. A barcode
                    // that is too short throws; nothing here catches it, so it goes to the caller.
                    string CmpStr = fix.ListBarcode[0].Barcode.Substring(_config.MixStart - 1, n);
                    // The first barcode is also compared with itself. The loop stops at the first
                    // mismatch and reports only that barcode, unlike CellMarkingJudge, which
                    // reports every mismatch.
                    foreach (var c in fix.ListBarcode)
                    {
                        if (CmpStr != c.Barcode.Substring(_config.MixStart - 1, n))
                        {
                            SendTip(fix.FixtureID, Leaver.TXB, string.Format("存在混料电芯{0}", c.Barcode));
                            return false;
                        }
                    }
                }
            }
            else
            {
                // Every other start mode passes without any check.
                return true;
            }

            return true;
        }

        /// <summary>
        /// 下发修正压力和温度给设备
        /// </summary>
        public void SendPreValueToPLC(FixtureStatus fix)
        {
            try
            {
                // Without a step there are no preset values to send, so the user is told to get
                // the step first.
                if (fix.Step == null)//修改：工步可能为空
                {
                    SendTip(fix.FixtureID, Leaver.TXB, "工步信息为空，请先获取工步");
                    return;
                }

                // All four preset strings must be non-blank; otherwise only a warning is sent and
                // nothing goes to the device.
                if (!string.IsNullOrWhiteSpace(fix.Step.PrePressure) &&
                    !string.IsNullOrWhiteSpace(fix.Step.PreTemperature) &&
                    !string.IsNullOrWhiteSpace(fix.Step.PressTolerance) &&
                    !string.IsNullOrWhiteSpace(fix.Step.TempTolerance))
                {
                    List<Int32> li32Data = new List<int>();
                    // PrePressure is scaled by 10 and split into two 16-bit words, low word first;
                    // e.g. 7000 gives 70000 = 0x11170, sent as 0x1170 then 0x0001. A non-numeric
                    // string makes int.Parse throw, and the catch below reports the failure.
                    li32Data.Add((int.Parse(fix.Step.PrePressure) * 10) & 0x0000FFFF);
                    li32Data.Add(((int.Parse(fix.Step.PrePressure) * 10) >> 16) & 0x0000FFFF);
                    // Temperature is scaled by 10 but not split, so it goes out as a single value;
                    // e.g. 45 is sent as 450.
                    li32Data.Add(int.Parse(fix.Step.PreTemperature) * 10);
                    // PressTolerance uses the same low-word-then-high-word split as PrePressure,
                    // so the six values are always in this order: pressure low, pressure high,
                    // temperature, tolerance low, tolerance high, temperature tolerance.
                    li32Data.Add((int.Parse(fix.Step.PressTolerance) * 10) & 0x0000FFFF);
                    li32Data.Add(((int.Parse(fix.Step.PressTolerance) * 10) >> 16) & 0x0000FFFF);
                    li32Data.Add(int.Parse(fix.Step.TempTolerance) * 10);

                    // Without OneZwjSomeFix every fixture is addressed as 1. With it, the
                    // fixture's position on its device is used; e.g. FixCountEachDev 4 and
                    // FixtureID 6 give (5%4)+1 = 2.
                    byte byFixtureIDInPlc = 0x01;//默认为0x01
                    if (_config.OneZwjSomeFix)
                    {
                        //一机台多工装
                        byFixtureIDInPlc = (byte)((fix.FixtureID - 1) % _config.FixCountEachDev + 1);
                    }

                    // Only the first device ID of the fixture is used, cast to byte, and the six
                    // values go in the order built above.
                    _client.SendPreValue(this.DeviceType, (byte)fix.ListDevID[0], byFixtureIDInPlc, BIS_NO_TRANST, li32Data);

                    // The success tip is sent only when SendPreValue returned without throwing.
                    SendTip(fix.FixtureID, Leaver.LogOnly, string.Format(ResourceN.PrePressTempSendSuccess, fix.Step.PrePressure, fix.Step.PreTemperature, fix.Step.PressTolerance, fix.Step.TempTolerance));
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Warning, Resource.PrePressTempIsNull);
                }
            }
            catch (Exception ex)
            {
                // Parse errors and send failures both end here as a tip carrying the exception
                // text.
                SendTip(fix.FixtureID, Leaver.TXB, string.Format(Resource1.PrePressTempSendFail, ex.ToString()));
            }
        }

        /// <summary>
        /// 获取条码框中为空条码的个数
        /// </summary>
        public int GetEmptyBarcodeCount(List<BarcodeDefine> lisBarcode)
        {
            // Only null or "" count as empty, so a whitespace-only barcode is not counted,
            // although GetMarkingFromBIS drops it.
            int n = 0;
            foreach (var it in lisBarcode)
            {
                if (string.IsNullOrEmpty(it.Barcode))
                {
                    n++;
                }
            }
            return n;
        }

        /// <summary>
        /// 检查工步文件名是否合法
        /// </summary>
        /// <param name="strStepPath">带路径的文件名</param>
        /// <returns></returns>
        public bool CheckStepFileName(string strStepPath, ref string strErrMsg)
        {
            // The checks run in order, and only the first failure's message is returned in
            // strErrMsg.
            try
            {
                string strFileWithOutPath = Path.GetFileName(strStepPath);
                // The checks use the name without its extension; e.g. "AB-CD-01.xml" is checked as
                // "AB-CD-01".
                string strFileName = Path.GetFileNameWithoutExtension(strStepPath);

                // 正则表达式（只匹配大写字母数字和-）
                string strReg = "^[A-Z0-9-]+$";

                // 包含'/' '@' ';'或其他非工步标准符合
                if (!Regex.IsMatch(strFileName, strReg))
                {
                    strErrMsg = string.Format(Resource1.StepFileNameInvalid, strFileWithOutPath);
                    return false;
                }

                // 长度不能超过25
                if (strFileName.Length > 25)
                {
                    // The message carries the actual length; e.g. a 26-character name fails with
                    // 26.
                    strErrMsg = string.Format(Resource2.FileNameLength, strFileWithOutPath, strFileName.Length);
                    return false;
                }

                // 文件名至少包含2个'-'
                string[] strTempList = strFileName.Split(new char[] { '-' });
                // Three or more parts means at least two '-' in the name; e.g. "AB-CD-01" splits
                // into AB, CD, 01.
                if (strTempList.Length < 3)
                {
                    //温度和压力的文件夹下包含的工步名有误
                    strErrMsg = string.Format(Resource1.FileNameFormatErr, strFileWithOutPath);
                    return false;
                }

                // The third dash-separated part must be at least two characters long.
                if (strTempList[2].Length < 2)
                {
                    // E.g. "AB-CD-1" fails here because "1" has only one character.
                    strErrMsg = string.Format(Resource1.FileNameStepCount, strFileWithOutPath);
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // Exceptions are returned as the message and logged.
                strErrMsg = ex.ToString();
                LogFile.LogErr(strErrMsg);
                return false;
            }
        }

        /// <summary>
        /// 检查输入的工步是否存在
        /// </summary>
        /// <param name="strDir">工步路径或工步文件</param>
        /// <returns>存在则直接返回,false则输出错误</returns>
        public bool CheckCsvStep(StepAtlPrt Prt, string strDir, ref string strStepPath, ref string strErr)
        {
            try
            {
                // Only paths ending in ".xml" are accepted. A path shorter than four characters
                // makes Substring throw, which the catch turns into an error message.
                if (strDir.Substring(strDir.Length - 4, 4).Equals(".xml", StringComparison.OrdinalIgnoreCase))
                {
                    //工步结尾是.xml
                    strStepPath = strDir;
                }
                else
                {
                    strErr = "获取工步失败, 流程文件为空";
                    return false;
                }

                // The procedure type comes from the file name alone and must be non-blank and
                // listed in Prt.ListFlow.
                string strCurrentFile = Path.GetFileName(strStepPath);
                //获取工序名
                string strType = Step.GetFormationByStepName(strCurrentFile);
                //检查工序名是否在BIS高级参数列表中。
                if (string.IsNullOrWhiteSpace(strType))
                {
                    strErr = "流程文件类型名为空";
                    return false;
                }

                if (!Prt.ListFlow.Contains(strType))
                {
                    strErr = string.Format(Resource1.IFactory1Send24, strDir);
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                // An exception, such as the Substring failure on a short path, is returned as the
                // message text.
                strErr = ex.ToString();
                LogFile.LogErr(strErr);
                return false;
            }
        }

        /// <summary>
        /// 分组选择
        /// </summary>
        /// <param name="strPath">工步路径</param>
        public bool GroupSelect(ref string strPath, FixtureStatus fix, ref string strLogMeg)
        {
            try
            {
                // Outside PeltaTia mode it returns false with strLogMeg left unchanged.
                if (this.StartModee != SystemSet.StartMode.PeltaTia)
                {
                    return false;
                }

                string strGroup = string.Empty;
                string strSourcePath = strPath;

                // HightGroup is checked first, so it wins when both groups are set.
                if (_config.HightGroup)
                {
                    strGroup = "H";
                }
                else if (_config.LowGroup)
                {
                    strGroup = "L";
                }
                else
                {
                    strLogMeg = "未选择组别";
                    return false;
                }

                DirectoryInfo fdir = new DirectoryInfo(strSourcePath);
                // The subfolders are taken in the order GetDirectories returns them, and only the
                // direct subfolders are searched.
                foreach (DirectoryInfo di in fdir.GetDirectories())
                {
                    string strDir = di.Name.ToUpper();
                    // The first subfolder whose upper-cased name contains H or L is used, so any
                    // name containing that letter matches.
                    if (-1 != strDir.IndexOf(strGroup))
                    {
                        strPath = di.FullName;
                        break;
                    }
                }
                // If the path is unchanged, no matching subfolder was found.
                if (strSourcePath == strPath)
                {
                    strLogMeg = string.Format("路径{0}中不存在 H 或 L 子文件夹!!!", strSourcePath);
                    return false;
                }

                LogFile.LogHit(string.Format("源路径:{0},目标路径:{1}", strSourcePath, strPath));
                return true;
            }
            catch (System.Exception)
            {
                // Exceptions give false without setting strLogMeg.
                return false;
            }
        }

        /// <summary>
        /// 处理服务器消息
        /// </summary>
        private void _client_OnLineMsg(NetEvent e)
        {
            // This first switch drops every message type not listed, before any timing or culture
            // change happens. A new type has to be added here as well as in the dispatch below.
            switch (e.MsgType)
            {
                case NetEvent.type.SvrOnLine:
                case NetEvent.type.SvrOffLine:
                case NetEvent.type.RtData:
                case NetEvent.type.PlcData:
                case NetEvent.type.DevStatChg:
                case NetEvent.type.DevCtrDevStatChg:
                case NetEvent.type.UpdateChlMap:
                case NetEvent.type.StartCycleFailed:
                case NetEvent.type.StartFailed:
                case NetEvent.type.StartDifferentBarcodeFailed:
                case NetEvent.type.StartMixedFormaAndCapFailed:
                case NetEvent.type.StartGetStepHighGroupCapFail:
                case NetEvent.type.StartSuccess:
                case NetEvent.type.StartProcress:
                case NetEvent.type.StartGetStepFail:
                case NetEvent.type.StartGetSampleFailed:
                case NetEvent.type.StartGetSampleOk:
                case NetEvent.type.SendResultResp:
                    {
                        break;
                    }
                default:
                    {
                        return;
                    }
            }

            try
            {
                // The handling time is measured for each message type, with 1000 as the threshold
                // passed to FuncTime.
                using (var funcTime = new Common.FuncTime(string.Format("AutoLine 处理网络消息:{0}", e.MsgType), 1000, true))
                {
                    // Without a client or receive thread, messages are dropped before any handler
                    // runs.
                    if (null == _client || null == _client.RecThread)
                    {
                        return;
                    }

                    // Takes the UI culture from the receive thread so that the resource text in
                    // tips uses the same language.
                    Thread.CurrentThread.CurrentUICulture = _client.RecThread.CurrentUICulture;
                    // Several start-failure types share OnSendStartFailed and the progress types
                    // share OnStartProcress, so those handlers see the type only through
                    // e.MsgType.
                    switch (e.MsgType)
                    {
                        case NetEvent.type.SvrOnLine:
                            {
                                OnSvrOnLine();
                                break;
                            }
                        case NetEvent.type.SvrOffLine:
                            {
                                OnSvrOffline();
                                break;
                            }
                        case NetEvent.type.RtData:
                            {
                                OnRtData(e);
                                break;
                            }
                        case NetEvent.type.PlcData:
                            {
                                OnPlcData(e);
                                break;
                            }
                        case NetEvent.type.DevStatChg:
                            {
                                OnDevStatusChg(e);
                                break;
                            }
                        case NetEvent.type.DevCtrDevStatChg:
                            {
                                OnDevStatusChg(e);
                                break;
                            }
                        case NetEvent.type.UpdateChlMap:
                            {
                                OnUpdateChlMap(e);
                                break;
                            }
                        case NetEvent.type.SendResultResp:
                            {
                                OnSendResultResp(e);//记录截至时间
                                break;
                            }
                        case NetEvent.type.StartSuccess:
                            {
                                OnSendStartSuccess(e);
                                break;
                            }
                        case NetEvent.type.StartFailed:
                            {
                                OnSendStartFailed(e);
                                break;
                            }
                        case NetEvent.type.StartMixedFormaAndCapFailed:
                            {
                                OnSendStartFailed(e);
                                break;
                            }
                        case NetEvent.type.StartDifferentBarcodeFailed:
                            {
                                OnSendStartFailed(e);
                                break;
                            }
                        case NetEvent.type.StartGetStepHighGroupCapFail:
                            {
                                OnSendStartFailed(e);
                                break;
                            }
                        case NetEvent.type.StartGetSampleFailed:
                            {
                                OnSendStartFailed(e);
                                break;
                            }
                        case NetEvent.type.StartProcress:
                            {
                                OnStartProcress(e);
                                break;
                            }
                        case NetEvent.type.StartCycleFailed:
                            {
                                OnStartProcress(e);
                                break;
                            }
                        case NetEvent.type.StartGetStepFail:
                            {
                                OnStartProcress(e);
                                break;
                            }
                        case NetEvent.type.StartGetSampleOk:
                            {
                                OnStartProcress(e);
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Handler exceptions are logged so that they do not reach the network layer.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void OnSvrOnLine()
        {
            // Setting the flag arms OnSvrOffline so that the next disconnection is reported once.
            _isBtsConnected = true;
            SendTip(0, Leaver.LogOnly, Resource.NetWorkMsg0Send1);
        }

        /// <summary>
        /// 服务器离线
        /// </summary>
        private void OnSvrOffline()
        {
            // Reports disconnection only once per connection, so repeated offline events do not
            // flood tips.
            if (_isBtsConnected == true)
            {
                _isBtsConnected = false;
                SendTip(0, Leaver.TXB, Resource.svrDisconnect);
            }
        }

        private void OnUpdateChlMap(NetEvent e)
        {
            // Events for other device types are ignored.
            if (e.DevType != (byte)DeviceType)
            {
                return;
            }

            /*工装与设备对应关系变更*/
            if (_config.OneZwjSomeFix)
            {
                //一机台多工装
                int nFixIDPrev = (e.DevID - 1) * _config.FixCountEachDev;
                // The device's fixtures are consecutive 0-based indexes; e.g. DevID 3 with
                // FixCountEachDev 2 gives fixtures 4 and 5.
                for (int i = 0; i < _config.FixCountEachDev; i++)
                {
                    // Stops at the end of the fixture list, so a device ID past the configured
                    // range touches no fixture.
                    if ((nFixIDPrev + i) >= _listFistureStatus.Count)
                    {
                        return;
                    }

                    // The channel map is cleared before InitChlStatus rebuilds it for the fixture.
                    _listFistureStatus[nFixIDPrev + i].DicChls.Clear();
                    InitChlStatus(_listFistureStatus[nFixIDPrev + i]);

                    // The log reads ListBarcode[0], so the fixture must have at least one barcode
                    // entry.
                    LogFile.LogHit(string.Format("OnUpdateChlMap更新通道:设备{0}-工装{1}-条码{2}", e.DevID, _listFistureStatus[nFixIDPrev + i].FixtureID, _listFistureStatus[nFixIDPrev + i].ListBarcode[0].Barcode));
                }
            }
            else
            {
                //一机台一工装
                int nFixID = 0;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.BOPPYZ)
                {
                    // In BOPPYZ mode the first configured fixture with this DevID is used; with
                    // none, nothing changes.
                    var listConfig = _config.ListFixtureConfig.Where(f => f.DevID == e.DevID);
                    if (listConfig.Count() < 1)
                    {
                        return;
                    }

                    // FixID in the config is 1-based while the status list is 0-based, hence the
                    // -1.
                    nFixID = listConfig.ToList()[0].FixID - 1;
                }
                else
                {
                    // Other modes map the device to a fixture index through GetFixID.
                    nFixID = _config.GetFixID(e.DevID);
                }

                // Only the upper bound of the index is checked here.
                if (nFixID >= _listFistureStatus.Count)
                {
                    return;
                }

                _listFistureStatus[nFixID].DicChls.Clear();
                InitChlStatus(_listFistureStatus[nFixID]);

                LogFile.LogHit(string.Format("OnUpdateChlMap更新通道:设备{0}-工装{1}-条码{2}", e.DevID, _listFistureStatus[nFixID].FixtureID, _listFistureStatus[nFixID].ListBarcode[0].Barcode));
            }
        }

        /// <summary>
        /// 在线状态发生变化
        /// </summary>
        /// <param name="e"></param>
        private void OnDevStatusChg(NetEvent e)
        {
            if (e.DevType != (Byte)this.DeviceType)
            {
                return;
            }

            Common.DevType.type devType = this.DeviceType;

            // The online device list is fetched on every event but is used only in the DevOnLine
            // branch.
            var listDev = _client.LookForOnlineDev((Common.DevType.type)e.DevType);
            List<ushort> listDevID = new List<ushort>();
            foreach (var dev in listDev)
            {
                listDevID.Add(dev.DevID);
            }

            if (e.MsgType == NetEvent.type.DevOnLine)
            {
                // Every online device of this type is handled again, not only e.DevID, so each
                // one's start time is reset and it is selected again.
                foreach (var n in listDevID)
                {
                    // Device ID 0 is never bound to a fixture, so it is skipped.
                    if (n == 0)
                    {
                        LogFile.LogErr("设备绑定的ID为0，请联系电网进行设置");
                        continue;
                    }
                    string strDevSn1 = string.Empty;
                    // BRAMEDOR_HNS mode uses its own name prefix for the device serial in tips.
                    if (StartModee == SystemSet.StartMode.BRAMEDOR_HNS)
                    {
                        strDevSn1 = Common.DevType.TypeToStrHNS((int)e.DevType) + n;
                    }
                    else
                    {
                        strDevSn1 = Common.DevType.TypeToStr((int)e.DevType) + n;
                    }

                    SendTip(0, Leaver.LogOnly, string.Format(Resource1.NetWorkMsg1Send1, strDevSn1));

                    // The fixture start time is reset before the device is selected.
                    OnUpdateDevFixStartTime(n);

                    if (e.DevType == (Byte)this.DeviceType)
                    {
                        _client.SendSelectDev(devType, n);
                    }

                }
            }
            else if (e.MsgType == NetEvent.type.DevStatChg)
            {
                // A Msg1 value of 1 is handled like a device coming online: its start time is
                // reset and it is selected again. Any other value raises the offline alarm.
                if ((byte)e.Msg1 == 1)
                {
                    string strDevSn1 = string.Empty;
                    if (StartModee == SystemSet.StartMode.BRAMEDOR_HNS)
                    {
                        strDevSn1 = Common.DevType.TypeToStrHNS((int)e.DevType) + e.DevID;
                    }
                    else
                    {
                        strDevSn1 = Common.DevType.TypeToStr((int)e.DevType) + e.DevID;
                    }

                    SendTip(0, Leaver.LogOnly, string.Format(Resource1.NetWorkMsg1Send1, strDevSn1));

                    OnUpdateDevFixStartTime(e.DevID);

                    if (e.DevType == (Byte)this.DeviceType)
                    {
                        _client.SendSelectDev(devType, e.DevID);
                    }
                }
                else
                {
                    string strDevSn1 = string.Empty;
                    if (StartModee == SystemSet.StartMode.BRAMEDOR_HNS)
                    {
                        strDevSn1 = Common.DevType.TypeToStrHNS((int)e.DevType) + e.DevID;
                    }
                    else
                    {
                        strDevSn1 = Common.DevType.TypeToStr((int)e.DevType) + e.DevID;
                    }

                    // The offline tip is shown to the user, and the alarm below is raised only
                    // when a handler is attached.
                    SendTip(0, Leaver.TXB, string.Format(Resource1.NetWorkMsg1Send2, strDevSn1));

                    //推送消息
                    if (e.DevType == (Byte)this.DeviceType)
                    {
                        AutoLineDevOfflineAlarmEvent?.Invoke(string.Format(Resource1.NetWorkMsg1Send2, strDevSn1));
                    }
                }
            }
        }

        /// <summary>
        /// 更新工序开始时间（修正上一工序未完成时开始时间不正常的问题）
        /// </summary>
        private void OnUpdateDevFixStartTime(int nDevID)
        {
            //一机台多工装
            if (_config.OneZwjSomeFix)
            {
                // Same mapping as OnUpdateChlMap; e.g. nDevID 2 with FixCountEachDev 3 updates
                // indexes 3, 4 and 5.
                int nFixIDPrev = (nDevID - 1) * _config.FixCountEachDev;
                for (int i = 0; i < _config.FixCountEachDev; i++)
                {
                    if ((nFixIDPrev + i) >= _listFistureStatus.Count)
                    {
                        // Returning here also skips recording the device's online time below.
                        return;
                    }

                    _listFistureStatus[nFixIDPrev + i].DevStartOnlineTime = DateTime.Now;
                }
            }
            else
            {
                //一机台一工装
                int nFixID = (nDevID - 1) / _config.DevCountEachFixture;

                // Several devices share one fixture; e.g. DevCountEachFixture 2 maps devices 1 and
                // 2 to index 0 and device 3 to index 1. An out-of-range index also skips the
                // online-time record.
                if (nFixID >= _listFistureStatus.Count)
                {
                    return;
                }

                _listFistureStatus[nFixID].DevStartOnlineTime = DateTime.Now;
            }

            //记录设备上线时间
            if (_dicDevOnlineTime == null)
            {
                // The dictionary is created on first use.
                _dicDevOnlineTime = new Dictionary<int, DateTime>();
            }

            // Keeps a single, latest online time per device ID, so a repeated online event
            // overwrites the earlier time.
            if (!_dicDevOnlineTime.ContainsKey(nDevID))
            {
                _dicDevOnlineTime.Add(nDevID, DateTime.Now);
            }
            else
            {
                _dicDevOnlineTime[nDevID] = DateTime.Now;
            }
        }
    }
}
