/*
 * Decides, one fixture at a time, which channel barcodes may start testing. Accepted barcodes are
 * attached to fix.DicBarcode, keyed by monitor device address, and rejected channel numbers are
 * collected into per-fixture lists keyed by FixtureID - 1. GetPermitStartBarcode loads the station
 * barcode file, builds a MesRequestInfo from configuration and asks MES through StartTest channel
 * by channel. DetectEmptyBarcode, StartBarcodeByFixLocation and the three Judge methods do the
 * same sorting from blank barcodes, from the double-sided fixture layout, or from formation
 * results read locally or from dispatch. AdjustBarcodePosition must run after ListBarcode is
 * loaded and before index i is paired with config i, because it moves outer-layer barcodes to the
 * front; GetFixLocation supplies the layer it tests. Most methods clear DicBarcode first, so the
 * last one to run decides its contents, and RemoveNoStepChl can prune it against the step lists.
 */
using Common;
using Common.Log;
using Common.Resource;
using static Common.SystemSet;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Forms;
using WCFManager;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Keyence.AutoID.SDK;
using System.Security.Cryptography;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Asks MES for start permission channel by channel. An accepted barcode gets UnitID and
        /// ChlID from its config and is added under its monitor address. A 1-based channel number
        /// is listed as NG when its barcode is blank, it is CATL-locked, MES refuses it, or the
        /// answer lacks a usable SfcRef. The NG list goes into DictNoPermitStartChlNo, the INI and
        /// a tip. Any early return leaves DictNoPermitStartChlNo and the INI entry as the previous
        /// run left them, although DicBarcode has already been cleared.
        /// </summary>
        private void GetPermitStartBarcode(FixtureStatus fix)
        {
            List<int> listNg = new List<int>();

            // Cleared before anything else, so any early return below leaves the fixture with no
            // barcodes to start.
            fix.DicBarcode.Clear();
            int chlCount = 0;

            List<Common.BarcodeDefine> listBarcode = new List<Common.BarcodeDefine>();

            string fileName = "Fixture" + fix.FixtureID;
            string filePath = DefaultFormPath + fix.FormationName;
            // The list read from file Fixture<id> replaces whatever the fixture held.
            // AdjustBarcodePosition has to follow at once so that double-sided outer-layer
            // barcodes are reordered before ListBarcode[i] is paired with configs[i].
            listBarcode = Common.BarcodeFile.LoadBarcode(Common.SystemSet.BarcodeFileType.Station, filePath, fileName, (int)BarcodeCountEachUnit, false);
            fix.ListBarcode = listBarcode;
            AdjustBarcodePosition(fix);
            MesRequestInfo mesInfo = new MesRequestInfo();
            if (StartModee == StartMode.StartMultiWithMES
                || StartModee == StartMode.StartWithMultiStepMes
                || StartModee == StartMode.StartWithMultiStepMesDynamicMultiFixture)
            {
                // Fixtures are grouped four per resource: 1–4 use Resource1, 5–8 Resource2 and
                // 9–12 Resource3, and each missing resource stops with its own message. A
                // FixtureID outside 1–12 matches no branch, so Resource stays unset and no error
                // is raised here.
                if (fix.FixtureID <= 4)
                {
                    if (!string.IsNullOrWhiteSpace(_config.Resource1))
                    {
                        mesInfo.Resource = _config.Resource1;
                    }
                    else
                    {
                        fix.Errorr = string.Format("GetPermitStartBarcode " + Common.Resource.Resource.Export10PPM0Send7);
                        SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                        return;
                    }
                }
                else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
                {
                    if (!string.IsNullOrWhiteSpace(_config.Resource2))
                    {
                        mesInfo.Resource = _config.Resource2;
                    }
                    else
                    {
                        fix.Errorr = string.Format("GetPermitStartBarcode " + Common.Resource.Resource.Export10PPM0Send8);
                        SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                        return;
                    }
                }
                else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)
                {
                    if (!string.IsNullOrWhiteSpace(_config.Resource3))
                    {
                        mesInfo.Resource = _config.Resource3;
                    }
                    else
                    {
                        fix.Errorr = string.Format("GetPermitStartBarcode " + Common.Resource.Resource.Export10PPM0Send9);
                        SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                        return;
                    }
                }
            }
            else
            {
                // Outside the multi-MES modes MesResource must be configured, even for the project
                // modes that then take their resource from GetResource_ToFixID instead.
                if (!string.IsNullOrWhiteSpace(_config.MesResource))
                {
                    if (StartModee == StartMode.StartFTWDinner1 || Common.SystemSet.IsQHAutoProject(StartModee)||
                        Common.SystemSet.IsL52AutoProject(StartModee) || Common.SystemSet.IsC2AutoProject(StartModee))
                    {
                        string strResource = string.Empty;
                        int devid = 0;
                        // On failure devid carries the device number shown in the message.
                        if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref devid))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send17, devid);
                            SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                            return;
                        }
                        mesInfo.Resource = strResource;
                    }
                    else
                    {
                        mesInfo.Resource = _config.MesResource;
                    }

                }
                else
                {
                    fix.Errorr = Common.Resource.Resource.Thread0Send19;
                    SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                    return;
                }
            }

            // Cleared by a missing operation or a blank connection setting, so that one shared
            // message is reported at the check below instead of returning at the first gap.
            bool ifinfoOk = true;
  
            // DCR progress states use the second operation; every other progress uses
            // MesOperation.
            if (fix.Progres == FixtureStatus.Progress.StartingDCR
                || fix.Progres == FixtureStatus.Progress.CheckCanStartDCR)
            {
                if (!string.IsNullOrWhiteSpace(_config.MesOperation2))
                {
                    mesInfo.Operation = _config.MesOperation2;
                }
                else
                {
                    ifinfoOk = false;
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(_config.MesOperation))
                {
                    mesInfo.Operation = _config.MesOperation;
                }
                else
                {
                    ifinfoOk = false;
                }
            }
            
         
        
            // QH projects overwrite the operation chosen above with the station code mapped to
            // this fixture. MesOperation or MesOperation2 must still be set, or ifinfoOk fails
            // anyway.
            if (Common.SystemSet.IsQHAutoProject(StartModee))
            {
                int devId = 0;
                int stationId = 0;
                string stationCode = string.Empty;
                if (!GetDevStationToFixID(fix.FixtureID, ref stationCode, ref devId, ref stationId))
                {
                    fix.Errorr = string.Format("向MES调用Start通道前，设备:{0} 层:{1}对应工位的参数为空，请配置", devId, stationId);
                    SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                    return;
                }
                mesInfo.Operation = stationCode;
            }

            // All six connection settings must be non-blank before the start URL is resolved. A
            // failed URL lookup returns at once with its own message, whereas a blank setting only
            // clears ifinfoOk.
            if (!string.IsNullOrWhiteSpace(_config.MesSite)
                &&!string.IsNullOrWhiteSpace(_config.MesOperVersion)
                &&!string.IsNullOrWhiteSpace(_config.MesUserName)
                &&!string.IsNullOrWhiteSpace(_config.MesPasswd)
                &&!string.IsNullOrWhiteSpace(_config.MesTimeout)
                &&!string.IsNullOrWhiteSpace(_config.MesURL))
            {
               
                mesInfo.OperatRevision = _config.MesOperVersion;
                mesInfo.Site = _config.MesSite;
                mesInfo.MesUserName = _config.MesUserName;
                mesInfo.MesPasswd = _config.MesPasswd;
                mesInfo.MesTimeOut = _config.MesTimeout;
                string url = "";
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.start, out url))
                {
                    fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                    SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                    return;
                }
                else
                {
                    mesInfo.URL = url;
                }
            }
            else
            {
                ifinfoOk = false;
            }
            if (!ifinfoOk)
            {
                fix.Errorr = Common.Resource.Resource.IFactory0Send15;
                SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                return;
            }


            MesStartResponse mesResult = new MesStartResponse();
            // Configs are fetched by FixtureID - 1, and their order defines channel numbers:
            // configs[i] is channel i+1 and pairs with ListBarcode[i].
            List<FixtureConfig> configs = _config.GetChlConfig(fix.FixtureID - 1);


            // btDevAdd offsets each config DevID to a monitor address. When one monitor serves
            // several fixtures it is the device ordinal: FixCountEachDev 4 and FixtureID 6 give (5
            // / 4) + 1 = 2.
            byte btDevAdd = 0x00;
            if (!_config.OneZwjSomeFix)
            {
                btDevAdd = _config.GetDevID(fix.FixtureID);

            }
            else
            {
                btDevAdd = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);

            }

            chlCount = GetFixConfigCount(configs);
            // Incremented once per call, before any channel is tried; GetMesStartFalseIsOK below
            // is set as soon as one channel is accepted.
            fix.GetMesStartFalseAbnormalCount++;
            string msgtemp = string.Empty;
            msgtemp = string.Format(Common.Resource.Resource1.Thread1LongMES2, FixtureStatus.Text(fix.Modee));
            LogMESHit(fix.FixtureID, Leaver.Info, Common.SystemSet.InterfaceType.Mes, msgtemp);
            // The resource is resolved a second time only to log it with the tray code, yet a
            // failure here still aborts the whole fixture.
            if (StartModee == StartMode.StartFTWDinner1 || Common.SystemSet.IsQHAutoProject(StartModee)
                || Common.SystemSet.IsL52AutoProject(StartModee) || Common.SystemSet.IsC2AutoProject(StartModee))
            {
                string strResource = string.Empty;
                int devid = 0;
                if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref devid))
                {
                    fix.Errorr = Common.Resource.Resource.device + "：" + devid + "，" + Common.Resource.Resource.ExportN20Send4;
                    SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                    return;
                }
                msgtemp = string.Format(Common.Resource.Resource2.Thread2LongMES2, strResource,fix.TrayCode);
                LogMESHit(fix.FixtureID, Leaver.Info, Common.SystemSet.InterfaceType.Mes, msgtemp);
            }
            //调试模式屏蔽上传
            string noStartChlstr = string.Empty;
            // In debug mode the simulation INI supplies a comma-separated channel list, for
            // example "2,5", naming channels to refuse after MES answers.
            if (Config.DebugMode)
            {
                noStartChlstr = TestSimuIni.GetVirNoStartChl();
            }
            for (int i = 0; i < chlCount; i++)
            {
                FixtureConfig cfg = configs[i];//每个通道的配置表
                // Example: config DevID 1 with btDevAdd 2 gives monitor address 3. The address
                // entry is created before any skip, so channels skipped below still leave an empty
                // list under their address.
                ushort monitorAddr = (ushort)(cfg.DevID + btDevAdd);
                if (!fix.DicBarcode.ContainsKey(monitorAddr))
                {
                    fix.DicBarcode[monitorAddr] = new List<BarcodeDefine>();
                }

                //上传到MES
                if (_config.IsManualLockNoStart)
                {
                    Dictionary<uint, Tuple<bool, string>> chlInfo = ChlLock.LoadLockedDic(((OnLine)_client).SvrIP, (byte)DeviceType, monitorAddr);
                    uint ff = ValueValidate.MakeUint32((ushort)cfg.UnitID, (ushort)cfg.ChlID);
                    if (chlInfo.ContainsKey(ff) && chlInfo[ff].Item1)
                    {
                        SendTip(fix.FixtureID, Leaver.Ife, string.Format( ("单元:{0},通道号:{1},手动锁定不调start接口"), cfg.UnitID, cfg.ChlID));
                        continue;
                    }
                }
                // In these double-sided modes only positions 0–11 (channels 1–12) go on to MES,
                // whichever layer the PLC reports. For the outer layer those positions now hold
                // the barcodes AdjustBarcodePosition moved forward. Channels 13 and up are neither
                // started nor reported as NG.
                if (StartModee == StartMode.StartMultiWithMes || StartModee == StartMode.StartWithMultiStepMesDynamicMultiFixture)//IV工装，只扫内层条码，只让内层上传到mes ..StartWithMultiStepMesDynamicMultiFixture
                {
                    //判断是不是内层的。内层的给条码
                    int fixLocation = 0;
                    GetFixLocation(fix, ref fixLocation);
                    if (_config.IsDoubleSide)
                    {
                        //外层
                        if (0 == fixLocation)
                        {
                            if (i > 11)
                            {
                                continue;
                            }
                        }
                        else if (1 == fixLocation)
                        {
                            if (i > 11)
                            {
                                continue;
                            }
                        }
                    }


                }
                else if (Common.SystemSet.IsCATL(StartModee))
                {
                    // The CATL lock list is loaded lazily, the first time the dictionary is empty.
                    if (fix.DictLockChlNo.Count == 0)
                    {
                        GetLockChlNo(fix);
                    }

                    // List.Find returns the matching number, or 0 when none matches, and channel
                    // numbers start at 1. So > 0 means channel i+1 is locked, and it is listed as
                    // NG without contacting MES.
                    if (fix.DictLockChlNo[fix.FixtureID - 1].Find(t => t.Equals(i + 1)) > 0)
                    {
                        listNg.Add(i + 1);
                        continue;
                    }
                }

                // An empty barcode list aborts the fixture from inside the loop: channels already
                // handled stay in DicBarcode, but DictNoPermitStartChlNo is not written.
                if (fix.ListBarcode.Count == 0)
                {
                    fix.Errorr = Common.Resource.Resource.TherrPT0Send6;
                    SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                    return;
                }

                // When fewer barcodes than channels were loaded, the surplus channels are neither
                // started nor listed as NG.
                if (fix.ListBarcode.Count >= i + 1)//判断条码数目够不够
                {
                    if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                    {
                        listNg.Add(i + 1);
                    }
                    else
                    {
                        //标记单元通道

                        string chlNum = string.Empty;
                        if (StartModee == StartMode.StartFTWDinner1|| Common.SystemSet.IsQHAutoProject(StartModee) 
                            || Common.SystemSet.IsL52AutoProject(StartModee)|| Common.SystemSet.IsC2AutoProject(StartModee))
                        {
                            // Log prefix tagging the channel number and barcode for these project
                            // modes; it stays empty in other modes.
                            chlNum = string.Format("[chlNumbel]{0}[chlNumbel]&[Barcode]{1}[Barcode]>>>",
                                (i + 1), fix.ListBarcode[i].Barcode);
                        }

                        mesInfo.StrBarcode = fix.ListBarcode[i].Barcode;
                        // The password goes through MesPasswdEncryptedString before it reaches the
                        // log.
                        msgtemp = string.Format(Common.Resource.ResourceN.ThreadNLongMES3, mesInfo.MesUserName, MesPasswdEncryptedString(mesInfo.MesPasswd),
                            mesInfo.Site, mesInfo.StrBarcode, mesInfo.Site, mesInfo.Operation, mesInfo.Site, mesInfo.Resource,
                            mesInfo.OperatRevision,
                            mesInfo.URL);
                        LogMESHit(fix.FixtureID, Leaver.Info, Common.SystemSet.InterfaceType.Mes, chlNum + msgtemp);

                        DateTime dt11 = DateTime.Now;
                        // StartTest fills mesResult; dd measures the call in milliseconds and is
                        // logged only on success.
                        bool canStart = StartTest(fix.FixtureID, mesInfo, ref mesResult);
                        DateTime dt22 = DateTime.Now;
                        double dd = (dt22 - dt11).TotalMilliseconds;//算时间差用

                        // The debug override runs after the real MES call, so the request is still
                        // sent and only the outcome is turned into a refusal.
                        if (Config.DebugMode)
                        {

                            string[] arrNoStartChl = noStartChlstr.Split(',');
                            if (arrNoStartChl.Contains((i + 1).ToString()))
                            {
                                SendTip(fix.FixtureID, Leaver.Ife, string.Format(Common.Resource.Resource1.LoadDebugNoStartChl, i + 1));
                                canStart = false;
                            }


                        }

                        // A refused channel is logged at Ife level with its barcode and added to
                        // the NG list.
                        if (!canStart)
                        {
                            msgtemp = string.Format(Common.Resource.Resource1.Thread1LongMES3, mesInfo.StrBarcode);
                            LogMESHit(fix.FixtureID, Leaver.Ife, Common.SystemSet.InterfaceType.Mes, chlNum + msgtemp);
                            listNg.Add(i + 1);//canstart false加入not start list

                            
                        }
                        else
                        {
                            fix.GetMesStartFalseIsOK = true;
                            msgtemp = string.Format(Common.Resource.ResourceN.ThreadNLongMES4, dd, mesResult.SfcRef, mesResult.ItemRef, mesResult.RouterRef);
                            LogMESHit(fix.FixtureID, Leaver.Info, Common.SystemSet.InterfaceType.Mes, chlNum + msgtemp);
                            // Even an accepted start counts as NG unless SfcRef is present and its
                            // third field, after splitting on ':' and ',', is non-blank. For
                            // example "a:b,c" splits into a, b and c and passes on c.
                            if (!string.IsNullOrWhiteSpace(mesResult.SfcRef))
                            {
                                string[] strInfo = mesResult.SfcRef.Split(':', ',');
                                if (string.IsNullOrWhiteSpace(strInfo[2]))
                                {
                                    listNg.Add(i + 1);//canstart false加入not start list
                                    continue;
                                }
                            }
                            else
                            {
                                listNg.Add(i + 1);//canstart false加入not start list
                                continue;
                            }
                            
                                // Only a fully accepted channel reaches this point; its barcode
                                // takes unit and channel IDs from the config before being attached
                                // under its monitor address.
                                fix.ListBarcode[i].UnitID = cfg.UnitID;
                                fix.ListBarcode[i].ChlID = cfg.ChlID;
                                //上传成功，添加过站条码
                                  
                               
                                fix.DicBarcode[monitorAddr].Add(fix.ListBarcode[i]);

                                
                        }

                    }
                }
            }

            // Stores the 1-based NG channels of this fixture under FixtureID - 1, replacing the
            // previous list.
            fix.DictNoPermitStartChlNo[fix.FixtureID - 1] = listNg;
            string strNoPermitStartChlNo = "";
            foreach (var chlNo in listNg)
            {
                strNoPermitStartChlNo += string.Format("{0}", chlNo);
                strNoPermitStartChlNo +=",";
            }
            // The INI value is the same list with a comma after each number: {3, 7} becomes
            // "3,7,". An empty list writes an empty string, which overwrites the old value, and no
            // tip follows.
            WriteIni(string.Format("ChlNo_{0}", fix.FixtureID), strNoPermitStartChlNo);

            if (!string.IsNullOrWhiteSpace(strNoPermitStartChlNo))
            {
                SendTip(fix.FixtureID, Leaver.Ife, string.Format(Common.Resource.Resource1.Thread1Send18, strNoPermitStartChlNo));
            }
        }


        /// <summary>
        /// 根据治具号调整扫码顺序
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private void AdjustBarcodePosition(FixtureStatus fix)
        {
            // Acts only in the two multi-fixture MES modes on double-sided fixtures, and only when
            // GetFixLocation reports location 1. Every barcode from index 12 on is copied into a
            // new BarcodeDefine and written over the front of the list. Example: with 24 barcodes,
            // entries 12–23 become entries 0–11, while 12–23 keep their old values and the length
            // never changes.
            if (StartModee == StartMode.StartMultiWithMes || StartModee == StartMode.StartWithMultiStepMesDynamicMultiFixture)
            {
                //判断是不是内层的
                int fixLocation = 0;
                GetFixLocation(fix, ref fixLocation);
                if (_config.IsDoubleSide)//IV工装，外层需要调整延长线的顺序
                {
                    //外层
                    if (1 == fixLocation)
                    {
                        // Only Barcode, ChlID, FormResult, Retest and UnitID are copied. Because
                        // the front entries become new objects, later writes to their UnitID or
                        // ChlID do not change the matching back entries.
                        List<BarcodeDefine> ls = new List<BarcodeDefine>(); 
                        for (int i = 0; i < fix.ListBarcode.Count; i++)
                        {
                            if (i > 11)
                            {
                                BarcodeDefine a = new BarcodeDefine();
                                a.Barcode = fix.ListBarcode[i].Barcode;
                                a.ChlID = fix.ListBarcode[i].ChlID;
                                a.FormResult = fix.ListBarcode[i].FormResult;
                                a.Retest = fix.ListBarcode[i].Retest;
                                a.UnitID = fix.ListBarcode[i].UnitID;
                                ls.Add(a);
                            }
                        }
                        for (int i = 0; i < ls.Count; i++)
                        {
                            fix.ListBarcode[i] = ls[i];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 检测空条码
        /// </summary>
        /// <param name="fix"></param>
        private void DetectEmptyBarcode(FixtureStatus fix)
        {
            // Rebuilds DicBarcode from the loaded barcodes without asking MES. Blank barcodes are
            // listed 1-based in DictEmptyBarcodeNo under FixtureID - 1, and present ones are
            // attached to their monitor address. If CheckBarcode fails, the method returns with
            // DicBarcode cleared and DictEmptyBarcodeNo empty, so no list exists for this fixture.
            fix.DictEmptyBarcodeNo = new Dictionary<int, List<int>>();
            List<int> listNgIndex = new List<int>();
            fix.DicBarcode.Clear();
            int chlCount = 0;

            //基本算法：先算出chlCount多少个通道，然后算出设备，最后attach过去

            if (!CheckBarcode(fix))
            {
                return;
            }
            AdjustBarcodePosition(fix);


            List<FixtureConfig> configs = _config.GetChlConfig(fix.FixtureID - 1);
            chlCount = GetFixConfigCount(configs);

            for (int i = 0; i < chlCount; i++)
            {
                FixtureConfig cfg = configs[i];//每个通道的配置表
                // Here the monitor address comes from GetZwjDevID instead of the btDevAdd
                // arithmetic used in GetPermitStartBarcode.
                ushort monitorAddr = GetZwjDevID(fix.FixtureID, cfg.DevID);
                if (!fix.DicBarcode.ContainsKey(monitorAddr))
                {
                    fix.DicBarcode[monitorAddr] = new List<BarcodeDefine>();
                }
                if (StartModee == StartMode.StartMultiWithMes || StartModee == StartMode.StartWithMultiStepMesDynamicMultiFixture)//IV工装，只扫内层条码，只让内层上传到mes .StartWithMultiStepMesDynamicMultiFixture
                {
                    //判断是不是内层的。内层的给条码
                    int fixLocation = 0;
                    GetFixLocation(fix, ref fixLocation);
                    // Double-sided: channels 13 and up are skipped silently, and blank barcodes
                    // among the first 12 are listed as empty.
                    if (_config.IsDoubleSide)
                    {
                        //外层
                        if (0 == fixLocation)
                        {
                            if (i > 11)
                            {
                                continue;
                            }
                            if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                            {
                                listNgIndex.Add(i + 1);
                                continue;
                            }
                        }
                        else if (1 == fixLocation)
                        {
                            if (i > 11)
                            {
                                continue;
                            }
                            if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                            {
                                listNgIndex.Add(i + 1);
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // Single-sided: a channel beyond the loaded barcode count is reported in a
                        // tip with both counts and skipped, not listed as empty.
                        if (i >= fix.ListBarcode.Count)
                        {
                            string strMsg = string.Format(Common.Resource.ResourceN.ThreadNSend1, fix.ListBarcode.Count, chlCount, i + 1);
                            SendTip(fix.FixtureID, Leaver.Ife, strMsg);
                            continue;
                        }
                        if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                        {
                            listNgIndex.Add(i + 1);
                            continue;
                        }
                    }




                }
                else
                {
                    // Same count check as the single-sided case above, with its own message.
                    if (i >= fix.ListBarcode.Count)
                    {
                        string strMsg = string.Format(Common.Resource.ResourceN.ThreadNSend2, fix.ListBarcode.Count, chlCount, i + 1);
                        SendTip(fix.FixtureID, Leaver.Ife, strMsg);
                        continue;
                    }
                    if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                    {
                        listNgIndex.Add(i + 1);
                        continue;
                    }

                    // For DCR-with-FTW under multi-step WCS, a barcode whose DicCapStart entry is
                    // false is left out of DicBarcode without being listed as empty. The indexer
                    // expects every non-blank barcode to have an entry.
                    if (StartModee == StartMode.StartDcrWithFtw && _config.IsStartWithMultiStepWcs)
                    {
                        if (!fix.DicCapStart[fix.ListBarcode[i].Barcode])
                        {
                            continue;
                        }
                    }
                }

                // Reached only by channels that passed every check above.
                fix.ListBarcode[i].UnitID = cfg.UnitID;
                fix.ListBarcode[i].ChlID = cfg.ChlID;
                fix.DicBarcode[monitorAddr].Add(fix.ListBarcode[i]);
            }

            fix.DictEmptyBarcodeNo[fix.FixtureID - 1] = listNgIndex;
        }

        /// <summary>
        /// 扫的是双面条码，需要根据调用不同的接口得到上层和下层的地址
        /// </summary>
        /// <param name="fix"></param>
        ///<param name ="nLocationType = 0"上层"nLocationType = 1"下层"
        ///<param name ="btDevAdd = 0" 为了得到监控设备的CAN的ID
        private void StartDcrDoubleBarcode(FixtureStatus fix, int nLocationType, byte btDevAdd)
        {
            // Attaches no barcodes. It only makes sure an empty list exists in DicBarcode for
            // every monitor address of the fixture and records channels 13 and up (1-based) in
            // DictNoStartChlIndex. Locations 0 and 1 produce the same list; any other value stores
            // an empty one.
            List<int> listNgIndex = new List<int>();
            List<FixtureConfig> configs = _config.GetChlConfig(fix.FixtureID - 1);
            if (nLocationType == 0)
            {
                for (int i = 0; i < configs.Count; i++)
                {
                    ushort monitorAddr = (ushort)(configs[i].DevID + btDevAdd);
                    if (!fix.DicBarcode.ContainsKey(monitorAddr))
                    {
                        fix.DicBarcode[monitorAddr] = new List<BarcodeDefine>();
                    }
                    //上层外层
                    if (i > 11)
                    {

                        listNgIndex.Add(i + 1);

                    }

                }

            }
            else if (nLocationType == 1)
            {
                for (int i = 0; i < configs.Count; i++)
                {
                    ushort monitorAddr = (ushort)(configs[i].DevID + btDevAdd);
                    if (!fix.DicBarcode.ContainsKey(monitorAddr))
                    {
                        fix.DicBarcode[monitorAddr] = new List<BarcodeDefine>();
                    }
                    //下层外层
                    if (i > 11)
                    {
                        listNgIndex.Add(i + 1);
                    }

                }
            }
            fix.DictNoStartChlIndex[fix.FixtureID - 1] = listNgIndex;
        }

        

        /// <summary>
        /// 根据工装扫码单双面来得出相应的条码
        /// </summary>
        /// <param name="fix"></param>
        private void StartBarcodeByFixLocation(FixtureStatus fix)
        {
            // GetFixLocation leaves nLocationType at 0 when the device or its status slot is
            // missing.
            int nLocationType = 0;
            GetFixLocation(fix, ref nLocationType);
            
            // Replaced on every call, so on single-sided fixtures it ends up as an empty
            // dictionary.
            fix.DictNoStartChlIndex = new Dictionary<int, List<int>>();
            // The barcode file is read only when nothing is loaded yet; an existing list is kept
            // and is not reordered here.
            if (fix.ListBarcode.Count == 0)
            {
                List<Common.BarcodeDefine> listBarcode = new List<Common.BarcodeDefine>();

                string fileName = "Fixture" + fix.FixtureID.ToString();
                string filePath = DefaultFormPath + fix.FormationName;
                listBarcode = Common.BarcodeFile.LoadBarcode(Common.SystemSet.BarcodeFileType.Station, filePath, fileName, (int)BarcodeCountEachUnit, false);
                fix.ListBarcode = listBarcode;
            }

            List<FixtureConfig> configs = _config.GetChlConfig(fix.FixtureID - 1);
            byte btDevAdd = 0x00;

            // Without shared monitors the offset is (FixtureID - 1) times DevCountEachFixture:
            // fixture 3 with 2 devices each gives 4.
            if (!_config.OneZwjSomeFix)
            {
                btDevAdd = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                btDevAdd = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }
            // Only double-sided fixtures rebuild DicBarcode; single-sided ones leave it untouched.
            if (_config.IsDoubleSide)
            {
                fix.DicBarcode.Clear();
                StartDcrDoubleBarcode(fix, nLocationType, btDevAdd);
            }
        }

        private void RemoveNoStepChl(FixtureStatus fix)
        {
            // Same offset rule as StartBarcodeByFixLocation, so the keys built below line up with
            // those step lists.
            byte btDevAdd = 0x00;
            if (!_config.OneZwjSomeFix)
            {
                btDevAdd = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                btDevAdd = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }

            List<FixtureConfig> configs = Config.GetChlConfig(fix.FixtureID - 1);
            // For each monitor address that has a step list, removes barcodes whose channel key
            // CheckIfChlExist does not find (-1). The key is "dev-unit-chl", with the barcode's
            // DevID shifted by btDevAdd: DevID 1, offset 4, unit 2 and channel 3 give "5-2-3".
            // Addresses without a step list keep all their barcodes.
            foreach (var v in fix.DicBarcode)
            {
                if (fix.DicStepList.ContainsKey(v.Key))
                {
                    // Iterating a copy lets Remove change the list without breaking the
                    // enumerator. Only list contents change, never the dictionary keys, so the
                    // outer foreach stays valid.
                    BarcodeDefine[] bs = v.Value.ToArray();
                    foreach (var l in bs)
                    {
                        string addKeyValue = string.Format("{0}-{1}-{2}", l.DevID + btDevAdd, l.UnitID, l.ChlID);
                        if (-1 == StepDefine.CheckIfChlExist(fix.DicStepList[v.Key], addKeyValue))
                        {
                            fix.DicBarcode[v.Key].Remove(l);
                        }
                    }
                }
            }
        }

        private void GetFixLocation(FixtureStatus fix, ref int nLocationType)
        {
            // The layer is read from the PLC status of the device serving this fixture, found
            // through the first channel config's DevID.
            List<FixtureConfig> configs = _config.GetChlConfig(fix.FixtureID - 1);
            ushort monitorAddr = GetZwjDevID(fix.FixtureID, configs[0].DevID);

            Device dev = _client.LookForDev(DeviceType, monitorAddr);
            // A missing device returns without writing nLocationType, so the caller's initial
            // value stands.
            if (dev == null)
            {
                return;
            }
            // Slot of this fixture inside the device: FixCountEachDev 4 and FixtureID 6 give (6 -
            // 1) % 4 = 1.
            int index = (fix.FixtureID - 1) % _config.FixCountEachDev;

            if (index >= dev.Plc10PPMStatus.ListHotStatus.Count)
            {
                return;
            }
            // Location 1 when that slot's DCR2FTWIN status is set, otherwise 0.
            if (Device.Plc10PPM.GetPlcStatus(dev.Plc10PPMStatus.ListHotStatus[index], Device.Plc10PPM.type.DCR2FTWIN))
            {
                nLocationType = 1;
                return;
            }
            else
            {
                nLocationType = 0;
                return;
            }
        }

        private bool JudgeFtwICResultIsNg(FixtureStatus fix)
        {
            // Returns true when the test may go ahead: at once if formation-to-capacity is off, or
            // if CheckFormOrCap does not set FormOrCap to 2. At the capacity step it returns false
            // when fetching results fails, when the list is empty, when it is shorter than
            // TotalChlCountEachFix, or when every channel is NG.
            if (!_config.FormToCap)
            {
                return true;
            }
            CheckFormOrCap(fix);
            if (2 != fix.FormOrCap)
            {
                return true;
            }
            // DicBarcode is cleared only after the capacity step is confirmed.
            fix.DicBarcode.Clear();
            int ngCount = 0;
            List<int> listNg = new List<int>();
            List<string> listFormResult = new List<string>();
            if (!_iFactory.GetFormResultLYH(fix, ref listFormResult))
            {
                fix.Errorr = string.Format("从调度数据库获取化成结果失败");
                SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                return false;
            }
            if (listFormResult.Count == 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send25);
                SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                return false;
            }
            // This count check is what lets listFormResult[i] be read for each config, as long as
            // configs has no more entries than TotalChlCountEachFix.
            if (listFormResult.Count < _config.TotalChlCountEachFix)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send20, listFormResult.Count);
                SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                return false;
            }

            List<FixtureConfig> configs = _config.GetChlConfig(fix.FixtureID - 1);
            // Example offset: with two devices per fixture, fixture 2 gets (2 - 1) * 2 = 2, so
            // DevID 1 maps to address 3.
            byte btDevAdd = 0x00;
            if (!_config.OneZwjSomeFix)
            {
                btDevAdd = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                btDevAdd = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }

            string strNgChl = "";
            // The value that counts as OK depends on the mode: "1" in the reform and GALRINIA
            // variants, and "0" otherwise.
            string okValue = "0";
            if (StartModee == StartMode.StartFTWLYH)
            {
                if (_config.IsMesGALRINIA)
                {
                    okValue = "1";
                }
            }
            else if (_config.IsMesReform)
            {
                okValue = "1";
            }

            for (int i = 0; i < configs.Count; i++)
            {
                FixtureConfig cfg = configs[i];
                Channel chl = LookForChl(fix.FixtureID, cfg, false);
                ushort monitorAddr = (byte)(cfg.DevID + btDevAdd);
                if (!fix.DicBarcode.ContainsKey(monitorAddr))
                {
                    fix.DicBarcode[monitorAddr] = new List<BarcodeDefine>();
                }
                // Results are compared as text with okValue, and anything else, including blanks,
                // is NG. The channel's Channel object, when found, gets chlNG, and its 1-based
                // number is listed.
                if (listFormResult[i] != okValue)
                {
                    ngCount++;
                    if (chl != null)
                    {
                        chl.chlNG = true;
                    }
                    listNg.Add(i + 1);
                    strNgChl = strNgChl + (i + 1).ToString() + ",";
                }
                else
                {
                    fix.ListBarcode[i].UnitID = cfg.UnitID;
                    fix.ListBarcode[i].ChlID = cfg.ChlID;
                    fix.DicBarcode[monitorAddr].Add(fix.ListBarcode[i]);
                }
            }
            // The NG list is written before the all-NG check, so it is saved even when the fixture
            // is refused.
            WriteChlNoNG(fix, listNg);
            if (ngCount == configs.Count)
            {
                fix.Errorr = string.Format("化成结果全部为NG，不启动测试");
                SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                return false;
            }
            // The tip is sent even when strNgChl is empty.
            SendTip(fix.FixtureID, Leaver.Ife, string.Format(Common.Resource.Resource1.FormNGChl, strNgChl));
            return true;
        }

        private bool JudgeLocalModelResultIsNG(FixtureStatus fix)
        {
            // Any exception is logged and turned into false, so the fixture does not start.
            try
            {
                if (!_config.FormToCap)
                {
                    return true;
                }
                SendTip(fix.FixtureID, Leaver.Info, Common.Resource.Resource.JudgeFormResultIsNg);
                bool isCap = false;
                int ngCount = 0;
                Dictionary<int, string> dicFormResult = new Dictionary<int, string>();
                // Per-call state is reset before CheckFormOrCap decides whether this is the
                // capacity step.
                fix.DictNGChlNo = new Dictionary<int, List<int>>();
                fix.listNoDataChl.Clear();
                CheckFormOrCap(fix);
                if (2 == fix.FormOrCap)
                {
                    isCap = true;
                }
                List<FixtureConfig> configs = _config.GetChlConfig(fix.FixtureID - 1);
                if (isCap)
                {
                    fix.DicBarcode.Clear();
                    List<int> listNg = new List<int>();
                    // GetFormationResult keys results by 1-based channel number (cfg.Index + 1);
                    // on failure the method returns false without sending a tip of its own.
                    if (!GetFormationResult(fix, out dicFormResult))
                    {
                        return false;
                    }
                    foreach (FixtureConfig cfg in configs)
                    {
                        ushort monitorAddr = GetZwjDevID(fix.FixtureID, cfg.DevID);
                        if (!fix.DicBarcode.ContainsKey(monitorAddr))
                        {
                            fix.DicBarcode[monitorAddr] = new List<BarcodeDefine>();
                        }
                        // A channel is NG when it has a result that differs from the value
                        // GetNgValue returns. A channel missing from the dictionary is treated as
                        // good and attached.
                        int ngValue = GetNgValue();
                        if (dicFormResult.ContainsKey(cfg.Index + 1) && !dicFormResult[cfg.Index + 1].Equals(ngValue.ToString()))
                        {
                            ngCount++;
                            SetChannelNG(fix, cfg);
                            listNg.Add(cfg.Index + 1);
                            // In the Dinner mode a result of "-1" also marks the channel as having
                            // no data.
                            if (StartModee == StartMode.StartFTWDinner && dicFormResult[cfg.Index + 1].Equals("-1"))
                            {
                                fix.listNoDataChl.Add(cfg.Index + 1);
                            }
                        }
                        else
                        {
                            // Barcodes are indexed by cfg.Index here, not by loop position.
                            fix.ListBarcode[cfg.Index].UnitID = cfg.UnitID;
                            fix.ListBarcode[cfg.Index].ChlID = cfg.ChlID;
                            fix.DicBarcode[monitorAddr].Add(fix.ListBarcode[cfg.Index]);
                        }
                    }
                    fix.DictNGChlNo[fix.FixtureID - 1] = listNg;
                    // Only these four modes persist the NG list and report it in a tip.
                    if (StartModee == StartMode.StartFTWModbus10PPM || StartModee == StartMode.Start10PPMEE
                        || StartModee == StartMode.StartFTW || StartModee == StartMode.StartFTWDinner)
                    {
                        WriteChlNoNG(fix, listNg);
                        string strNgChl = string.Join<int>(",", listNg.ToArray());
                        SendTip(fix.FixtureID, Leaver.Ife, "通道" + strNgChl + "化成NG,容量不启动");
                    }
                }
                // Outside the capacity step ngCount stays 0, so this refuses only when configs is
                // empty; at the capacity step it refuses when every channel is NG.
                if (ngCount == configs.Count)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send23);
                    SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("JudgeLocalModelResultIsNG() Exception:" + ex.ToString());
                return false;
            }
        }

        private bool JudgeDispatchModeResultlIsNG(FixtureStatus fix)
        {
            // Same idea as the local variant, but flow type and results come from _iFactory, and
            // FormOrCap is read as already set, without calling CheckFormOrCap. Flow 0 sets Retest
            // to false and flow 1 sets it to true, both under fix.m_locker. Any other non-negative
            // flow leaves Retest unchanged and skips the capacity check.
            if (!_config.FormToCap)
            {
                return true;
            }
            bool isCap = false;
            int ngCount = 0;
            List<string> listFormResult = new List<string>();
            fix.DictNGChlNo = new Dictionary<int, List<int>>();
            int flowType = _iFactory.GetFlowType((byte)fix.FixtureID);
            if (flowType < 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send61);
                SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                return false;
            }
            lock (fix.m_locker)
            {
                if (flowType == 0)
                {
                    fix.Retest = false;
                    if (2 == fix.FormOrCap)
                    {
                        isCap = true;
                    }
                }
                else if (1 == flowType)
                {
                    fix.Retest = true;
                    if (2 == fix.FormOrCap)
                    {
                        isCap = true;
                    }
                }
            }
            List<FixtureConfig> configs = _config.GetChlConfig(fix.FixtureID - 1);
            if (isCap)
            {
                fix.DicBarcode.Clear();
                List<int> listNg = new List<int>();
                // Success is judged only from the list this fills: an empty list, or one shorter
                // than TotalChlCountEachFix, stops the fixture.
                _iFactory.GetFormResult((byte)fix.FixtureID, ref listFormResult);
                if (listFormResult.Count == 0)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send25);
                    SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                    return false;
                }
                if (listFormResult.Count < _config.TotalChlCountEachFix)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send20, listFormResult.Count);
                    SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                    return false;
                }
                // Here the non-shared offset comes from GetDevID, as in GetPermitStartBarcode, not
                // from the DevCountEachFixture product used in JudgeFtwICResultIsNg.
                byte btDevAdd = 0x00;
                if (!_config.OneZwjSomeFix)
                {
                    btDevAdd = _config.GetDevID(fix.FixtureID);
                }
                else
                {
                    btDevAdd = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
                }
                for (int i = 0; i < configs.Count; i++)
                {
                    FixtureConfig cfg = configs[i];
                    ushort monitorAddr = (byte)(cfg.DevID + btDevAdd);
                    if (!fix.DicBarcode.ContainsKey(monitorAddr))
                    {
                        fix.DicBarcode[monitorAddr] = new List<BarcodeDefine>();
                    }
                    // Only "0" counts as OK here; the mode-dependent okValue of
                    // JudgeFtwICResultIsNg is not applied.
                    if (listFormResult[i] != "0")
                    {
                        ngCount++;
                        listNg.Add(i + 1);
                    }
                    else
                    {
                        fix.ListBarcode[i].UnitID = cfg.UnitID;
                        fix.ListBarcode[i].ChlID = cfg.ChlID;
                        fix.DicBarcode[monitorAddr].Add(fix.ListBarcode[i]);
                    }
                }
                fix.DictNGChlNo[fix.FixtureID - 1] = listNg;
            }
            // As in the local variant, outside the capacity step this refuses only when configs is
            // empty.
            if (ngCount == configs.Count)
            {
                fix.Errorr = string.Format("化成结果全部为NG，不启动测试");
                SendTip(fix.FixtureID, Leaver.Main, fix.Errorr);
                return false;
            }
            return true;
        }
    }
}
