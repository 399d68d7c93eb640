/*
 * Decides whether a fixture may start a test and records start-time details, with each choice set
 * by the current StartModee and the `_config` settings. The three result-check methods each ask
 * `_iFactory` for per-channel results, mark failing channels with `chlNG`, and regroup the passing
 * barcodes by unit in `fix.DicBarcode` before refusing the start if every channel failed.
 * JudgeFloorTempOK uses GetTempStayParam for limits, GetPerFloorChl for candidate channels and
 * GetRtFloorTemp for the per-mode reading of the auxiliary temperature. Other methods write
 * remarks, INI entries and version text, and rank fixtures waiting to unload by time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Common;
using Network;
using WCFManager;
using System.IO;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using Common.Log;
using StartMode = Common.SystemSet.StartMode;
using Common.Resource;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Raises an alarm for each unit whose count equals `_config.FloorChlCount`. With a floor
        /// of 8 channels, an entry of 8 triggers and an entry of 7 does not. Keys must have the
        /// form "&lt;device uid&gt;_&lt;unit&gt;". A key that fails to split or parse throws into
        /// the catch, which logs it and skips all remaining entries.
        /// </summary>
        public void JudgeFloorChlStatus(Dictionary<string, int> dicUnitStatusTypeCount, int fixID)
        {
            try
            {
                foreach (KeyValuePair<string,int> kv in dicUnitStatusTypeCount)
                {
                    if (kv.Value==_config.FloorChlCount)
                    {
                        string[] strArray=kv.Key.Split('_');
                        // The first part of the key is a device UID, not a device number, so it is
                        // turned into the device ID before it is shown.
                        ushort devId = ValueValidate.GetDevIDFromDevUid(uint.Parse(strArray[0]));
                        byte nUnit = byte.Parse(strArray[1]);
                        string strMsg = string.Format("设备号:{0},单元号:{1} 整层通道保护！！！", devId, nUnit);
                        // The thread table is created on first use. One slot per unit key persists
                        // across calls.
                        if (_dicUnitAlarmThread==null)
                        {
                            _dicUnitAlarmThread = new Dictionary<string,Thread>();
                        }
                        if (!_dicUnitAlarmThread.ContainsKey(kv.Key))
                        {
                            _dicUnitAlarmThread.Add(kv.Key, null);
                        }
                        // A new alarm starts only when the unit has none or its last one has
                        // ended. Repeated calls while an alarm runs neither stack threads nor
                        // resend the tip.
                        if (_dicUnitAlarmThread[kv.Key]==null||!_dicUnitAlarmThread[kv.Key].IsAlive)
                        {
                            _dicUnitAlarmThread[kv.Key] = new Thread(()=>
                                {
                                    RunAlarm(strMsg);
                                });
                            // As a background thread, the alarm does not keep the process alive on
                            // shutdown.
                            _dicUnitAlarmThread[kv.Key].IsBackground = true;
                            _dicUnitAlarmThread[kv.Key].Start();
                            SendTip(fixID, Leaver.Upload, strMsg);                        
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("JudgeFloorChlStatus():" + ex.ToString());
            }
        }
        /// <summary>
        /// Edits `fix.Step.Remark` by mode. Some modes append to the remark and others overwrite it
        /// entirely. Any exception is logged and the remark keeps whatever was set before the
        /// failure.
        /// </summary>
        public void SetStepRemark(FixtureStatus fix)
        {
            try
            {
                if (StartModee == StartMode.SendSingleStartCmd || StartModee == StartMode.formation_23)
                {
                    // Only when the MES change is off does this branch query the upload flag and
                    // return early. With it on, control falls through to the mode checks below.
                    if (!_config.IsMesReform)
                    {
                        int nFixtureID = GetFixtureID(fix.FixtureID);
                        int nValue = 0;
                        // A true result from GetIsUpload marks the step as not to upload. The
                        // returned value goes to the operator tip in either case and is only
                        // logged when false.
                        if (_iFactory.GetIsUpload(nFixtureID,ref nValue))
                        {
                            fix.Step.Remark += "#NoUpload#";
                            SendTip(fix.FixtureID, Leaver.Upload, string.Format(Common.Resource.Resource1.Thread1Send7, nValue));
                        }
                        else
                        {
                            LogFile.LogHit(string.Format("从sc_barcode_table获取IsUpload值为:{0}", nValue));
                        }
                        return;
                    }
                }
                if (StartModee == StartMode.Group || StartModee == StartMode.Auto || StartModee == StartMode.RealCapacity || StartModee == StartMode.shot)
                {
                    //在备注中记录条码来源(条码枪或MES上传)
                    int nBarcodeSrc = 0;
                    GetBarCodeSrcIndex(fix,ref nBarcodeSrc);
                    string strRemark = fix.Step.Remark;
                    // Any earlier "#BarCodeSrc…#" token is cut out before the new one is appended,
                    // so repeated calls leave exactly one. For "abc#BarCodeSrc1#", the token
                    // begins at 3 and the next '#' is at 15. Remove(3, 13) leaves "abc", and the
                    // result becomes "abc#BarCodeSrc2#".
                    int nBegIndex = strRemark.IndexOf("#BarCodeSrc");
                    if (-1 != nBegIndex)
                    {
                        int nEndPos = strRemark.IndexOf('#', nBegIndex + 1);
                        fix.Step.Remark = strRemark.Remove(nBegIndex, nEndPos - nBegIndex + 1);
                    }
                    fix.Step.Remark += string.Format("#BarCodeSrc{0}#", nBarcodeSrc);
                    LogFile.LogHit(string.Format("设置备注 #BarCodeSrc{0}#", nBarcodeSrc));
                    SendTip(fix.FixtureID, Leaver.AutoLine, string.Format("{0}{1}", Common.Resource.Resource.BarSource, nBarcodeSrc));
                }
                else if (SystemSet.IsCATL(StartModee)||SystemSet.IsFTW(StartModee)||StartModee==StartMode.fac109||StartModee==StartMode.fac126)
                {
                    // The checks run in order, so a project matched by IsLY3PtProj takes the
                    // left&right form even if it is also fac109 or fac126. Every branch here
                    // replaces the remark rather than appending to it.
                    if (SystemSet.IsLY3PtProj(StartModee))
                    {
                        if (fix.TrayCode != null && fix.TrayCodeRight != null)
                        {
                            // Both tray codes are needed. If either is null, the remark is left
                            // untouched.
                            fix.Step.Remark = string.Format("{0}&{1}", fix.TrayCode, fix.TrayCodeRight);
                        }
                    }
                    else if(StartModee==StartMode.fac109 || StartModee == StartMode.fac126)
                    {
                        if (fix.ListTrayNo != null)
                        {
                            string strTrayNo = "";
                            // Tray numbers are joined with a trailing comma, so ["T1","T2"] gives
                            // "T1,T2,".
                            for (int n = 0; n < fix.ListTrayNo.Count; n++)
                            {
                                strTrayNo += fix.ListTrayNo[n] + ",";
                            }
                            fix.Step.Remark = strTrayNo;
                        }
                    }
                    else if (fix.TrayCode != null)
                    {
                        fix.Step.Remark = fix.TrayCode;
                    }                    
                }
                else if(StartModee==StartMode.formand123 && fix.PretestType)
                {
                    fix.Step.Remark="预测";
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetStepRemark():" + ex.ToString());            
            }
        }
        /// <summary>
        /// Returns 0 in every mode. The mode check assigns the same value as the initial one.
        /// </summary>
        public int GetNgValue()
        {
            int value = 0;
            try
            {
                if (StartModee == StartMode.Group || StartModee == StartMode.Auto || StartModee == StartMode.RealCapacity || StartModee == StartMode.shot)
                {
                    value = 0;
                }
                return value;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetNgValue():" + ex.ToString());
                return value;
            }
        }
        /// <summary>
        /// Only in the Group, Auto, RealCapacity and shot modes does this act. It flags the channel
        /// found for the given config item as NG and resets its FlowType to 0. Nothing happens if
        /// no channel matches.
        /// </summary>
        public void SetChannelNG(FixtureStatus fix, FixtureConfig item)
        {
            try
            {
                if (StartModee == StartMode.Group || StartModee == StartMode.Auto || StartModee == StartMode.RealCapacity || StartModee == StartMode.shot)
                {
                    Common.Channel chl = LookForChl(fix.FixtureID,item);
                    if (chl != null)
                    {
                        chl.chlNG = true;
                        chl.FlowType = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetNgValue():" + ex.ToString());
            }
        }
        /// <summary>
        /// Stores start details in the INI file. PackCapMini records the formation name per
        /// fixture. The Group-style modes share a "PLC" section keyed by barcode source, where the
        /// formation fixture writes its entry and the capacity fixture reads it.
        /// </summary>
        public void StartInfoWriteIni(FixtureStatus fix)
        {
            try
            {
                if (StartModee == StartMode.PackCapMini)
                {
                    WriteIni(string.Format("StartedSuccessFormName{0}", fix.FixtureID), fix.FormationName);
                }
                else if (StartModee == StartMode.Group || StartModee == StartMode.Auto || StartModee == StartMode.RealCapacity || StartModee == StartMode.shot)
                {
                    int nBarcodeSrc = 0;
                    GetBarCodeSrcIndex(fix, ref nBarcodeSrc);
                    int nCount=1;//记录使用次数
                    // IsSoftFormFix is tested first, so a fixture matching both checks takes only
                    // this branch. A formation start writes the test name and fixture ID and
                    // resets the use count to 1.
                    if (IsSoftFormFix(fix))
                    {
                        WriteIni("PLC", string.Format("TestNameSerial{0}", nBarcodeSrc), fix.FormationName);
                        WriteIni("PLC", string.Format("FixIDSerial{0}", nBarcodeSrc), fix.FixtureID.ToString());
                        WriteIni("PLC", string.Format("SUseCount{0}", nBarcodeSrc), nCount.ToString());
                    }
                    else if (IsSoftCapFix(fix))
                    {
                        // A capacity start increments the count left by the formation start for
                        // the same barcode source. For example, SUseCount2=1 becomes 2. The
                        // formation write must therefore come first for the count to mean
                        // anything.
                        string strUseCount = string.Format("SUseCount{0}", nBarcodeSrc);
                        nCount=ReadIniInt("PLC", strUseCount, string.Empty);
                        nCount++;
                        WriteIni("PLC", strUseCount, nCount.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("StartInfoWriteIni():" + ex.ToString());
            }
        }
        //检查查询得到的化成结果,NG的通道不允许启动
        private bool JudgeMELVOFEN112ResultIsNG(FixtureStatus fix)
        {
            // Start is allowed without any query when formation-to-capacity is off or the fixture
            // is not a capacity fixture. The fixture must have a key in DicFixFormOrCap. There is
            // no catch here, so a missing key or any other exception goes to the caller.
            if (!_config.FormToCap)
            {
                return true;
            }
            if (FORM_TYPE.CAP!=_config.DicFixFormOrCap[fix.FixtureID])
            {
                return true;
            }
            // DicBarcode is rebuilt from scratch on every check, so only the channels passing this
            // run remain in it.
            fix.DicBarcode.Clear();
            int nNgCnt = 0;
            List<int> listNGChl = new List<int>();
            List<string> listValue = new List<string>();            
            if (!_iFactory.GetFormResultXWD112(fix, ref listValue))
            {
                fix.Errorr = string.Format("从调度数据库获取化成结果失败");
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            if (listValue.Count==0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send25);
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            // A short result list is refused here because the loop below indexes `listValue` and
            // `fix.ListBarcode` by config position i. Both must hold at least `lstFixCfg.Count`
            // entries.
            if (listValue.Count<_config.TotalChlCountEachFix)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send20, listValue.Count);
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            List<FixtureConfig> lstFixCfg = _config.GetChlConfig(fix.FixtureID - 1);
            byte unitIndex = 0;
            // The unit offset depends on the layout. With fixture 3 and 2 devices per fixture the
            // offset is (3-1)*2=4. With several fixtures per device and 4 fixtures per device it
            // is (3-1)/4+1=1.
            if (!_config.OneZwjSomeFix)
            {
                unitIndex = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                unitIndex = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }        
            string strOutPut="";           
            for (int i = 0; i < lstFixCfg.Count; i++)
            {
                FixtureConfig item = lstFixCfg[i];
                Common.Channel chl = LookForChl(fix.FixtureID, item);
                ushort nUintID = (ushort)(item.DevID + unitIndex);
                // Every unit gets a list, even if all its channels fail, so a unit can remain with
                // an empty list.
                if (!fix.DicBarcode.ContainsKey(nUintID))
                {
                    fix.DicBarcode[nUintID] = new List<BarcodeDefine>();
                }
                // A channel passes only if its text matches the configured OK result. Any other
                // value counts as NG.
                if (listValue[i] != _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK].ToString())
                {
                    nNgCnt++;
                    //NG的通道不让启动
                    if (chl!=null)
                    {
                        chl.chlNG = true;
                    }
                    // NG positions are recorded 1-based. NG at config positions 0 and 5 gives
                    // [1,6] and the text "1,6,".
                    listNGChl.Add(i + 1);
                    strOutPut += (i + 1).ToString() + ",";                 
                }
                else
                {
                    // Only passing barcodes are stamped with their unit and channel and regrouped
                    // under their unit.
                    fix.ListBarcode[i].UnitID = item.UnitID;
                    fix.ListBarcode[i].ChlID = item.ChlID;
                    fix.DicBarcode[nUintID].Add(fix.ListBarcode[i]); 
                }
            }
            // The NG list is written before the all-NG check, so it is saved even when the start
            // is refused.
            WriteChlNoNG(fix, listNGChl);
            if (nNgCnt==lstFixCfg.Count)
            {
                fix.Errorr = string.Format("化成结果全部为NG，不启动测试");
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            SendTip(fix.FixtureID,Leaver.Upload, string.Format(Common.Resource.Resource1.FormNGChl, strOutPut));           
            return true;
        }

        /// <summary>
        /// Outside ATL modes this always returns true. For ATL it checks the progress conditions of
        /// the fixture's first device. The fixture must be closed or in pretest, and fac110 further
        /// needs both request 2 and clamp closed.
        /// </summary>
        public bool GetPief112Req2(FixtureStatus fix)
        {
            if (SystemSet.IsAtl(StartModee))
            {
                List<FixtureConfig> lstFixCfg = _config.GetChlConfig(fix.FixtureID - 1);
                // Without channel config there is no device to query, so the start is refused.
                if (lstFixCfg.Count <= 0)
                {
                    return false;
                }
                ProgressCnd pc = GetProgressCnd(fix, lstFixCfg[0].DevID);
                if (!pc.bClose&&!pc.bPretest )
                {
                    SendTip(fix.FixtureID, Leaver.tip, Common.Resource.Resource.FixOpen);
                    return false;
                }
                if (StartModee == StartMode.fac110)
                {
                    // For fac110 a pretest with the fixture open passes the first check but fails
                    // here, because bClose is false. With bReq true and bClose false, the tip asks
                    // for the clamp.
                    if (!(pc.bReq && pc.bClose))
                    {
                        if (pc.bReq && !pc.bClose)
                        {
                            SendTip(fix.FixtureID, Leaver.AutoLine, string.Format(Common.Resource.Resource.wait + Common.Resource.Resource.Clamp));
                        }
                        else if (!pc.bReq && pc.bClose)
                        {
                            SendTip(fix.FixtureID, Leaver.AutoLine, string.Format(Common.Resource.Resource.wait + Common.Resource.Resource.ProRequest + "2"));
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Leaver.AutoLine, string.Format(Common.Resource.Resource.wait + Common.Resource.Resource.Clamp + " " + Common.Resource.Resource.ProRequest + "2"));
                        }

                        // While waiting, the pre-values are sent to the PLC again when request 1
                        // is set to run. The start is still refused.
                        if (_config.IsExectueReq1)
                        {
                            SendPreValueToPLC(fix);
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        //检查查询得到的化成结果,NG的通道不允许启动
        private bool JudgeSTFResultIsNG(FixtureStatus fix)
        {
            // Runs only when FormOrCap is 2. Its flow matches JudgeMELVOFEN112ResultIsNG, with a
            // different query, unit offset and OK value.
            if (2 != fix.FormOrCap)
            {
                return true;
            }
            fix.DicBarcode.Clear();
            int nNgCnt = 0;
            List<int> listNGChl = new List<int>();
            List<string> listValue = new List<string>();
            // fac131 reads results from the CC_1200 source and passes the floor channel count. All
            // other modes use the STF query. Either failure refuses the start.
            if (StartModee == StartMode.fac131)
            {
                if (!_iFactory.GetFormResultCC_1200(fix, ref listValue, _config.FloorChlCount))
                {
                    fix.Errorr = string.Format("从调度数据库获取化成结果失败");
                    SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                    return false;
                }
            }
            else if (!_iFactory.GetFormResultSTF(fix, ref listValue))
            {
                fix.Errorr = string.Format("从调度数据库获取化成结果失败");
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            if (listValue.Count == 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send25);
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            if (listValue.Count < _config.TotalChlCountEachFix)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send20, listValue.Count);
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            List<FixtureConfig> lstFixCfg = _config.GetChlConfig(fix.FixtureID - 1);
            byte unitIndex = 0;
            // When fixtures have their own devices, the offset comes from `_config.GetDevID` for
            // the fixture rather than from a product of the fixture index.
            if (!_config.OneZwjSomeFix)
            {
                unitIndex = _config.GetDevID(fix.FixtureID);
            }
            else
            {
                unitIndex = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }
            string strOutPut = "";
            // The OK code is "0", except for fac131 with the MES change on, where it is "1". Every
            // other value marks the channel NG.
            string strOkValue = "0";
            if (StartModee == StartMode.fac131 && _config.IsMesReform)
            {
                strOkValue = "1";
            }
            for (int i = 0; i < lstFixCfg.Count; i++)
            {
                FixtureConfig item = lstFixCfg[i];
                Common.Channel chl = LookForChl(fix.FixtureID, item);
                ushort nUintID = (ushort)(item.DevID + unitIndex);
                if (!fix.DicBarcode.ContainsKey(nUintID))
                {
                    fix.DicBarcode[nUintID] = new List<BarcodeDefine>();
                }
                if (listValue[i] != strOkValue)
                {
                    nNgCnt++;
                    //NG的通道不让启动
                    if (chl!=null)
                    {
                        chl.chlNG = true;
                    }
                    listNGChl.Add(i + 1);
                    strOutPut += (i + 1).ToString() + ",";          
                }
                else
                {
                    fix.ListBarcode[i].UnitID = item.UnitID;
                    fix.ListBarcode[i].ChlID = item.ChlID;
                    fix.DicBarcode[nUintID].Add(fix.ListBarcode[i]);
                }
            }
            WriteChlNoNG(fix, listNGChl);
            if (nNgCnt == lstFixCfg.Count)
            {
                fix.Errorr = string.Format("化成结果全部为NG，不启动测试");
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            SendTip(fix.FixtureID, Leaver.Upload, string.Format(Common.Resource.Resource1.FormNGChl, strOutPut));
            return true;
        }
        /// <summary>
        /// Runs only when FormOrCap is 1 and uses barcode scan results, where "0" means the scan
        /// passed. Its flow matches the other result checks, but the tip lists the failing barcodes
        /// rather than channel numbers.
        /// </summary>
        private bool JudgeM6RBarcodeIsNG(FixtureStatus fix)
        {
            if(1!=fix.FormOrCap)
            {
                return true;
            }
            fix.DicBarcode.Clear();
            int nNgCnt=0;
            List<int> listNGChl = new List<int>();
            List<string> listValue = new List<string>();
            if(!_iFactory.GetBarCodeScannResult_M6R(fix,ref listValue))
            {
                fix.Errorr = string.Format("从调度数据库获取电芯扫描结果失败");
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            if(listValue.Count==0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send25);
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            if(listValue.Count<_config.TotalChlCountEachFix)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send20, listValue.Count);
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            List<FixtureConfig> lstFixCfg = _config.GetChlConfig(fix.FixtureID - 1);
            byte unitIndex = 0;
            if (!_config.OneZwjSomeFix)
            {
                unitIndex = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                unitIndex = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }        
            string strOutPut="";           
            for (int i = 0; i < lstFixCfg.Count; i++)
            {
                FixtureConfig item = lstFixCfg[i];
                Common.Channel chl = LookForChl(fix.FixtureID, item);
                ushort nUintID = (ushort)(item.DevID + unitIndex);
                if (!fix.DicBarcode.ContainsKey(nUintID))
                {
                    fix.DicBarcode[nUintID] = new List<BarcodeDefine>();
                }
                if (listValue[i]!="0")
                {
                    nNgCnt++;
                    //NG的通道不让启动
                    if (chl!=null)
                    {
                        chl.chlNG = true;
                    }
                    listNGChl.Add(i + 1);
                    // The NG text holds barcodes, so the same index i must also be valid in
                    // `fix.ListBarcode` for failing channels.
                    strOutPut += fix.ListBarcode[i].Barcode +  ",";          
                }
                else
                {
                    fix.ListBarcode[i].UnitID = item.UnitID;
                    fix.ListBarcode[i].ChlID = item.ChlID;
                    fix.DicBarcode[nUintID].Add(fix.ListBarcode[i]); 
                }
            }
            WriteChlNoNG(fix, listNGChl);
            if (nNgCnt==lstFixCfg.Count)
            {
                fix.Errorr = string.Format("化成结果全部为NG，不启动测试");
                SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                return false;
            }
            SendTip(fix.FixtureID, Leaver.Upload, string.Format("扫码NG电芯:{0}", strOutPut));           
            return true;
        }
        #region 将版本信息写到指定文件夹中
        /// <summary>
        /// In ATL modes with the option on, writes the client version to SoftWareVersion.ini under
        /// the configured folder. The folder and an empty file are created first when missing.
        /// Errors are logged and not rethrown.
        /// </summary>
        private void WriteVersionFile()
        {
            try
            {
                if (SystemSet.IsAtl(StartModee))
                {
                    if (!_config.IsWriteVerFile)
                    {
                        return;
                    }
                    string strFilePath = _config.VerFilePath;
                    //目录不存在，创建目录
                    if (!Directory.Exists(strFilePath))
                    {
                        Directory.CreateDirectory(strFilePath);
                    }
                    // The file name is joined with a backslash, so VerFilePath should not end with
                    // one.
                    strFilePath += "\\SoftWareVersion.ini";
                    //文件不存在，创建文件
                    if (!File.Exists(strFilePath))
                    {
                        new FileStream(strFilePath, System.IO.FileMode.OpenOrCreate, FileAccess.Write).Close();
                        LogFile.LogHit(string.Format("创建{0}", strFilePath));
                    }
                    LogFile.LogHit(string.Format("写入版本信息{0}", strFilePath));
                    //发给客户端的版本号
                    string strClientOrISV = GetSendATLVersion(AndonVersion);
                    IniFile.Write(strFilePath, "化成软件", "化成软件", strClientOrISV);
                    // Existence is checked again after the write, and an error is logged if the
                    // file is still absent.
                    if (!File.Exists(strFilePath))
                    {
                        LogFile.LogErr(Common.Resource.Resource.VersionFilePathNotExists);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("WriteVersionFile(): Exception:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Keeps the text up to the first ")" of a ")(" pair and strips the leading labels. Without
        /// ")(" the result is an empty string. A null input ends in the catch and also returns
        /// empty.
        /// </summary>
        public string GetSendATLVersion(string strClientVersion)
        {
            string strSendVersion = string.Empty;
            try
            {
                string strTempVersion = string.Empty;
                int nIndex = strClientVersion.IndexOf(")(");
                if (nIndex != -1)
                {
                    strTempVersion = strClientVersion.Substring(0, nIndex + 1);
                }
                strTempVersion = strTempVersion.TrimStart("BTS".ToCharArray()).Trim();
                strTempVersion = strTempVersion.TrimStart("Client".ToCharArray()).Trim();
                strSendVersion = strTempVersion;
                return strSendVersion;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetSendATLVersion(): Exception:{0}", ex.ToString()));
                return strSendVersion;
            }
        }
        public string SplitProductVersion(string strClientVersion)
        {
            string strATLVersion = "V01.00.00";
            try
            {
                if (strClientVersion.IndexOf("BTS Client ") != -1)
                {
                    int nBegIndex = strClientVersion.IndexOf("BTS Client ") + "BTS Client ".Length;
                    int nEndIndex = strClientVersion.IndexOf("(");
                    string[] vArr=strClientVersion.Substring(nBegIndex, nEndIndex - nBegIndex).Trim().Split('.');
                    int v1 =int.Parse(vArr[0]);
                    int v2 =int.Parse(vArr[1]);
                    int v3 =int.Parse(vArr[2]);
                    int v4 = int.Parse(vArr[3]);
                    strATLVersion = string.Format("V{0:00}.{1:00}.{2:00}.{3:00}",v1,v2,v3,v4);
                }

                return strATLVersion;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SplitProductVersion(): Exception:{0}", ex.ToString()));
                return strATLVersion;
            }
        }
        /// <summary>
        /// Reads the text between the first "(" and the first ")" as yyyy.MM.dd and returns it as
        /// yyMMdd. With no "(" or with unparsable text, today's date in yyMMdd is returned instead.
        /// </summary>
        public string GetVersionDate(string strClientVersion)
        {
            string strDate = DateTime.Now.ToString("yyMMdd");
            try
            {
                int nBegIndex = strClientVersion.IndexOf("(");
                if (nBegIndex != -1)
                {
                    int nEndIndex = strClientVersion.IndexOf(")");
                    strDate = DateTime.ParseExact(strClientVersion.Substring(nBegIndex + 1, nEndIndex - nBegIndex - 1).Trim(), "yyyy.MM.dd", System.Globalization.CultureInfo.InvariantCulture).ToString("yyMMdd");
                }

                return strDate;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetVersionDate(): Exception:{0}", ex.ToString()));
                return strDate;
            }          
        }
        #endregion

        /// <summary>
        /// Allows a start only when every floor's temperature lies within the limits from
        /// GetTempStayParam, inclusive at both ends. With limits 20 and 45, a reading of 45 passes
        /// and 46 fails. Missing limits skip the check, and any exception refuses the start.
        /// </summary>
        public bool JudgeFloorTempOK(FixtureStatus fix)
        {
            try
            {
                int nLowTemp = 0, nHighTemp = 0, nStayTm = 0;
                //温度参数未设置，则跳过温度保护
                if (!GetTempStayParam((FORM_TYPE)fix.FormOrCap, ref nLowTemp, ref nHighTemp, ref nStayTm))
                {
                    return true;
                }
                // A wait beyond the stay time only sets the error and sends a tip. The temperature
                // checks still run and decide the result.
                if ((DateTime.Now - fix.BeginWaitStartTime).TotalMinutes >= nStayTm)
                {
                    fix.Errorr = Common.Resource.Resource.Thread0Send15;
                    SendTip(fix.FixtureID, Leaver.tip, fix.Errorr);
                }
                if (fix.FixtureID > Config.TotalFixCount)
                {
                    //此处不应该出现
                    SendTip(fix.FixtureID, Leaver.tip, Common.Resource.Resource.Thread0Send16);
                    return false;
                }
                List<FixtureConfig> lstFixCfg = Config.GetChlConfig(fix.FixtureID - 1);
                // One level more than the configured floor count is checked. The temperature
                // getters read that extra index, equal to FloorCountEachFix, from another field.
                // formation_23 checks only the configured floors.
                int nFloors = _config.FloorCountEachFix + 1;
                if (StartModee == StartMode.formation_23)
                {
                    nFloors = _config.FloorCountEachFix;
                }
                //每层设置一个温度值
                for (int i = 0; i < nFloors; i++)
                {
                    double dTempValue = 0.0;
                    Common.Channel zwjChl = null;
                    // Candidates are tried in order and the loop stops at the first channel that
                    // is online, has its aux online and has aux data. If none qualifies, zwjChl
                    // keeps the last one looked up, and the checks below report which condition
                    // failed.
                    foreach (int nSeq in GetPerFloorChl(i))//获取每层用来取温度的通道
                    {
                        // Positions outside the fixture's channel config are skipped. If all are
                        // skipped, zwjChl stays null and the floor fails as not found.
                        if (nSeq < lstFixCfg.Count&&nSeq>=0)
                        {
                            int nZwjDevID=GetZwjDevID(fix.FixtureID,lstFixCfg[nSeq].DevID);                            
                            zwjChl = Client.LookForChl(DeviceType,(byte)nZwjDevID,lstFixCfg[nSeq].UnitID,lstFixCfg[nSeq].ChlID);
                            //只要有一个通道在线，就认为在线，寻找理想通道
                            if (zwjChl != null && zwjChl.IsOnline && zwjChl.IsAuxOnline && zwjChl.ListAuxChl.Count > 0)
                            {
                                break;
                            }
                        }

                    }
                    if (zwjChl == null)
                    {
                        // Floor numbers in the tips are 1-based.
                        SendTip(fix.FixtureID, Leaver.tip, string.Format(Common.Resource.Resource1.Thread1Send13, i + 1));
                        return false;
                    }
                    if (!zwjChl.IsOnline)
                    {
                        SendTip(fix.FixtureID, Leaver.tip, string.Format(Common.Resource.Resource1.Thread1Send14, i + 1));
                        return false;
                    }
                    if (!zwjChl.IsAuxOnline)
                    {
                        SendTip(fix.FixtureID, Leaver.tip, string.Format(Common.Resource.Resource1.auxOfflineJudgeTempFailed, i + 1));
                        return false;
                    }
                    if (zwjChl.ListAuxChl.Count <= 0)
                    {
                        SendTip(fix.FixtureID, Leaver.tip, string.Format(Common.Resource.Resource1.Thread1Send15, i + 1));
                        return false;
                    }
                    // The raw reading chosen by mode is converted to a display value before the
                    // comparison.
                    dTempValue = SystemUnit.ToDisplayValue(GetRtFloorTemp(zwjChl, i), Common.Unit.UnitIndex.Unit_Value);
                    if (dTempValue < nLowTemp || dTempValue > nHighTemp)
                    {
                        SendTip(fix.FixtureID,Leaver.Upload, string.Format(Common.Resource.Resource1.Thread1Send16, i + 1));
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("JudgeFloorTempOK(): Exception:{0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// Fills the limits and the timeout only when all three settings for the type are
        /// non-blank, and returns true only then. FORM uses the IC limits, CAP uses the AG limits,
        /// and both share the timeout. Any other type, or a missing setting, returns false with the
        /// refs unchanged. Non-numeric text throws from int.Parse.
        /// </summary>
        public bool GetTempStayParam(FORM_TYPE type,ref int nLow,ref int nUp,ref int nTimeOut)
        {
            bool bResult = false;
            if (type == FORM_TYPE.FORM)
            {
                //温度参数未设置，则跳过温度保护
                if (!string.IsNullOrWhiteSpace(_config.TempTimeOutSet) && !string.IsNullOrWhiteSpace(_config.TempICMin) && !string.IsNullOrWhiteSpace(_config.TempICMax))
                {
                    nTimeOut = int.Parse(_config.TempTimeOutSet);
                    nLow = int.Parse(_config.TempICMin);
                    nUp = int.Parse(_config.TempICMax);                  
                    bResult = true;
                }
            }
            else if (type == FORM_TYPE.CAP)
            {
                //温度参数未设置，则跳过温度保护
                if (!string.IsNullOrWhiteSpace(_config.TempTimeOutSet) && !string.IsNullOrWhiteSpace(_config.TempAGMin) && !string.IsNullOrWhiteSpace(_config.TempAGMax))
                {
                    nTimeOut = int.Parse(_config.TempTimeOutSet);
                    nLow = int.Parse(_config.TempAGMin);
                    nUp = int.Parse(_config.TempAGMax);
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Returns the channel positions that may carry a floor's temperature sensor. The layout
        /// depends on the mode, and an exception returns whatever was collected so far.
        /// </summary>
        public List<int> GetPerFloorChl(int nFloor)
        {
            List<int> results = new List<int>();
            try
            {
                if (StartModee == StartMode.Auto || StartModee == StartMode.RealCapacity || StartModee == StartMode.shot || StartModee == StartMode.Group || StartModee == StartMode.WX310)
                {
                    // Stepping by FloorCountEachFix+1 from the floor index up to
                    // FloorCountEachFix*FloorChlCount, exclusive. With 4 floors of 8 channels the
                    // limit is 32, so floor 1 gives 1, 6, 11, 16, 21, 26 and 31.
                    int nMaxCh = _config.FloorCountEachFix * _config.FloorChlCount;
                    for (int chlIndex = nFloor; chlIndex < nMaxCh; chlIndex += _config.FloorCountEachFix + 1)
                    {
                        results.Add(chlIndex);
                    }
                }
                else if (StartModee == StartMode.ImNew)
                {
                    // ImNew gives two candidates per floor, four apart. Floor 2 gives 2 and 6, and
                    // floor 5 gives 4+5=9 and 13.
                    int nTempChl = nFloor / 4 * 4 + nFloor;
                    results.Add(nTempChl);
                    results.Add(nTempChl + 4);
                }
                else
                {
                    // Otherwise the whole row of the floor is used, and the extra level reuses the
                    // last floor's row. With 4 floors of 8 channels, both floor 3 and floor 4 give
                    // positions 24 to 31.
                    int chlIndex = (nFloor < _config.FloorCountEachFix ? nFloor : _config.FloorCountEachFix - 1) * _config.FloorChlCount;//计算每层的起始通道位置
                    for (int chlOffset = chlIndex; chlOffset < chlIndex + _config.FloorChlCount; ++chlOffset)
                    {
                        results.Add(chlOffset);
                    }
                }

                return results;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return results;
            }
        }
        /// <summary>
        /// 获取设置层辅温度
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nFloor"></param>
        /// <returns></returns>
        public double GetRtFloorTemp(Common.Channel chl, int nFloor)
        {
            // Picks the decoder for the aux temperature by mode. Modes not listed use the plain
            // Temp field. An exception is logged and yields 0.0.
            double rtTemp = 0.0;
            try
            {               
                if (StartModee == StartMode.PackCapMini || StartModee == StartMode.PackCapMini_1 || StartModee == StartMode.cyrira_form)
                {
                    rtTemp = GetMiniRtFloorTemp(chl, nFloor);
                }
                else if (SystemSet.IsFTW(StartModee))
                {
                    rtTemp = GetFtwRtFloorTemp(chl, nFloor);
                }
                else if (StartModee == StartMode.SendSingleStartCmd)
                {
                    rtTemp = GetTsc132RtFloorTemp(chl, nFloor);
                }
                else if (StartModee == StartMode.formation_23)
                {
                    rtTemp = GetTsc432RtFloorTemp(chl);
                }
                else if (StartModee == StartMode.fac109 || StartModee == StartMode.fac103||StartMode.fac131==StartModee)
                {
                    rtTemp = GetMini440RtFloorTemp(chl, nFloor);
                }
                else
                {
                    rtTemp = GetPiefRtFloorTemp(chl);
                }
                return rtTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return rtTemp;
            }
            
        }
        public double GetMiniRtFloorTemp(Common.Channel chl,int nFloor)
        {
            double rtTemp = 0.0;
            try
            {
                // The extra level reads DEng and the normal floors read CCap.
                if (nFloor == Config.FloorCountEachFix)//最后一层
                {
                    rtTemp = chl.ListAuxChl[0].DEng; //D-ENG存储的是IC的环境温度
                }
                else
                {
                    rtTemp = chl.ListAuxChl[0].CCap;//C-CAP存储的是AG的环境温度
                }
                return rtTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return rtTemp;
            }
        }
        public double GetFtwRtFloorTemp(Common.Channel chl, int nFloor)
        {
            double rtTemp = 0.0;
            try
            {
                // CCap carries two readings. The extra level takes its upper 32 bits and the
                // normal floors its lower 32 bits.
                if (nFloor == Config.FloorCountEachFix)//最后一层
                {
                    rtTemp = ((chl.ListAuxChl[0].CCap >> 32) & 0xFFFFFFFF); 
                }
                else
                {
                    rtTemp = (chl.ListAuxChl[0].CCap & 0xFFFFFFFF);
                }
                return rtTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return rtTemp;
            }
        }
        public double GetTsc132RtFloorTemp(Common.Channel chl, int nFloor)
        {
            double rtTemp = 0.0;
            try
            {
                // Only the low 16 bits are used. The extra level reads them from DCap and the
                // normal floors from CCap.
                if (nFloor == Config.FloorCountEachFix)//最后一层
                {
                    rtTemp = (chl.ListAuxChl[0].DCap & 0xFFFF);
                }
                else
                {
                    rtTemp = (chl.ListAuxChl[0].CCap & 0xFFFF);
                }
                return rtTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return rtTemp;
            }
        }
        public double GetTsc432RtFloorTemp(Common.Channel chl)
        {
            double rtTemp = 0.0;
            try
            {
                // The floor is not used in this mode. Every floor reads the aux channel's Temp
                // field.
                rtTemp = chl.ListAuxChl[0].Temp;
                return rtTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return rtTemp;
            }
        }
        public double GetPiefRtFloorTemp(Common.Channel chl)
        {
            double rtTemp = 0.0;
            try
            {
                // This is the fallback for modes without their own decoder and reads the same Temp
                // field.
                rtTemp = chl.ListAuxChl[0].Temp;
                return rtTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return rtTemp;
            }
        }
        public double GetMini440RtFloorTemp(Common.Channel chl, int nFloor)
        {
            double rtTemp = 0.0;
            try
            {
                // The extra level takes bits 16 to 31 of CCap and the normal floors take Temp.
                if (nFloor == Config.FloorCountEachFix)
                {
                    rtTemp = ((chl.ListAuxChl[0].CCap >> 16) & 0xFFFF); 
                }
                else
                {
                    rtTemp = chl.ListAuxChl[0].Temp;
                }
                return rtTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return rtTemp;
            }
        }
        /// <summary>
        /// 未取放电芯顺序中,寻找净化结束的最早夹具
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool ExportPriority(FixtureStatus fix, int nThreadCnt)
        {
            // Returns true when this fixture is among the nThreadCnt earliest fixtures waiting to
            // unload. Only fixtures in Export progress that are online, not in debug, allowed to
            // act and not shielded are counted. An ineligible fixture, or an nThreadCnt of 0 or
            // less, returns false.
            try
            {
                //寻找净化时间最早的夹具
                List<Tuple<DateTime, int>> lstTime = new List<Tuple<DateTime, int>>();
                foreach (FixtureStatus temp in _listFistureStatus)
                {
                    if (temp.Progres == FixtureStatus.Progress.Export)
                    {
                        if (IsFixOnLine(temp.FixtureID - 1))
                        {
                            if (temp.Modee != FixtureStatus.Mode.debug && temp.AllowAction&&!IsShieldFix(temp))
                            {
                                // The last unload time is used once it is set, and the time export
                                // began is used before that.
                                if (temp.LastExportTime==DateTime.MinValue)
                                {
                                    lstTime.Add(new Tuple<DateTime, int>(temp.BeginExportTime,temp.FixtureID));
                                }
                                else
                                {
                                    lstTime.Add(new Tuple<DateTime,int>(temp.LastExportTime,temp.FixtureID));
                                }                            
                            }
                        }
                    }
                }
                // Tuples sort by time and then by fixture ID, so equal times are ordered by ID.
                // Times 3, 1 and 3 for fixtures 5, 2 and 1 sort as 2, 1, 5. With two threads,
                // fixtures 2 and 1 get true.
                lstTime.Sort();
                for (int i = 0; i < Math.Min(lstTime.Count, nThreadCnt); i++)
                {
                    if (fix.FixtureID== lstTime[i].Item2)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        //返回指定治具的通道数
        public int ChanelNumEachFix(int nFix)
        {
            // In fac131 with a nonzero LastFixZwjCountInPlc, a fixture number that is a multiple
            // of FixCountEachPlc gets one extra floor of channels. With 6 fixtures per PLC, 48
            // channels and 8 per floor, fixture 12 gets 56 and fixture 7 gets 48. Every other case
            // returns the base count.
            if (StartModee== StartMode.fac131 && _config.LastFixZwjCountInPlc!=0)
            {
                if ((nFix%_config.FixCountEachPlc)==0)//最后一个夹具的位置 
                {
                    return _config.TotalChlCountEachFix + _config.FloorChlCount;
                }
                else
                {
                    return _config.TotalChlCountEachFix;
                }
            }
            return _config.TotalChlCountEachFix;
        }
        public bool IsShieldFix(FixtureStatus fix)
        {
            // Only WX modes can shield a fixture, passing its zero-based index to
            // DetermineWhetherBlock. Any exception is logged and the fixture is treated as not
            // shielded.
            try
            {
                if (SystemSet.IsWX(StartModee))
                {
                    if (DetermineWhetherBlock(fix.FixtureID - 1))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
