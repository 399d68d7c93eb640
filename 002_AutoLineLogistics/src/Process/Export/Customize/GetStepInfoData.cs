/*
 * Builds per-step report rows for every started channel of a fixture by reading each channel's NDC
 * data file. GetAllChlListStepInfoData walks the fixture's channel configuration, resolves each
 * channel and its TestID, and calls GetChlListStepInfoData. That method runs cycle statistics on
 * the file and turns every step into a StepInfoData filled with display-unit strings. Auxiliary
 * temperature, pressure and voltage records are first gathered into a TempPress list by
 * GetTempPress. CalculatedStart, CalculatedEnd and CalculatedAve then pick the records whose cycle
 * and step match each step. Barcode and test start and end times come from MySQL and are the same
 * for every row of a channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ExportData;
using static Common.Nda.Curve;
using Common.Ndc;
using AutoLineLogistics.Static;
using Common;
using Common.Log;
using Common.Resource;
using static Common.Unit;
using AutoLineLogistics.Process.CheckBarcodeFinish;
using AutoLineLogistics.Offer.GetDevFixID;
using AutoLineLogistics.Offer.OfferSql;

namespace AutoLineLogistics.Process.Export.Customize
{
    /// <summary>
    /// 工步数据查询类
    /// </summary>
    public class GetStepInfoData
    {
        /// <summary>
        /// 组合所有通道的工步数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="ctReportConfig"></param>
        /// <returns></returns>
        public List<StepInfoData> GetAllChlListStepInfoData(FixStatusPlus fix, CtReportConfig ctReportConfig)
        {
            // Rows from all channels are appended in configuration order.
            List<StepInfoData> listData = new List<StepInfoData>();
            foreach (FixtureConfig item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                // Channels that were never started are skipped without any tip.
                if (!CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                    continue;
                Channel chl = GetChannel.LookForChl(fix, item, false);
                // A missing channel or a zero TestID aborts the whole export with null, discarding
                // rows already gathered. A null from GetChlListStepInfoData only skips that one
                // channel.
                if (chl == null)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Service, string.Format(Resource1.Export1Send6, item.Remark)); 
                    return null;
                }
                uint nTestID = GetTestIDClass.GetTestID(fix,item);//获取TestID
                if (nTestID == 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Service, string.Format(Resource1.Export1Send7, item.Remark)); 
                    return null;
                }
                List<StepInfoData> listDatachl = GetChlListStepInfoData(fix, chl, nTestID, item, ctReportConfig);
                if (listDatachl != null)
                {
                    listData.AddRange(listDatachl);
                }
            }
            return listData;
        }
        /// <summary>
        /// 获取单个通道的工步数据信息
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        /// <param name="item"></param>
        /// <param name="ctReportConfig"></param>
        /// <returns></returns>
        public List<StepInfoData> GetChlListStepInfoData(FixStatusPlus fix, Channel chl, uint nTestID, FixtureConfig item, CtReportConfig ctReportConfig)
        {
            List<StepInfoData> listData = new List<StepInfoData>();
            // ChlInfoData supplies the batch SN and remark, and the step settings used below for
            // the constant-current capacity.
            ChlInfoData ChlInfoData = new ChlInfoData(chl, ConfigVariable.Instance.SysConfig);

            // Filled by GetTempPress. It stays empty if that call fails or the device type is
            // below BTS4000, and then the temperature, pressure and average voltage columns all
            // read "0.0000".
            List<TempPress> listTP = new List<TempPress>();
 
            // The using block disposes the NDC file on every return path, including the early null
            // returns.
            using (NdcFile ndcDataFile = new NdcFile())
            {
                string NdcFilePath;
                // Each failure below returns null, which makes GetAllChlListStepInfoData skip this
                // channel.
                if (!MysqlBts.GetNDCFilePath(chl, nTestID, out NdcFilePath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Service,
                        string.Format("获取单通道工步层数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                    return null;
                }
                ndcDataFile.FilePathMain = NdcFilePath;
                if (!ndcDataFile.OpenFile(true))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Service,
                        string.Format("获取单通道工步层数据失败，通道{0}打开NDC文件失败", item.Remark));
                    return null;
                }
                if (ndcDataFile.DataCount(0, 0, 0, 0) <= 0)
                {
                    LogFile.LogErr(string.Format("获取单通道工步层数据失败，通道{0}数据为空", item.Remark));
                    return null;
                }
                // Moves to the first record (record numbers start at 1, as in GetTempPress) so
                // that ATime gives the test's absolute start, the base for AbsoluteTime.
                ndcDataFile.Seek(0, 1, 0, 0);
                DateTime dtStart = ndcDataFile.ATime();


                NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                // CC_DC wins if both cycle styles are set; with neither, CycleMode.None is used.
                if (ctReportConfig.CycStyleCC_DC)
                {
                    cnd.CycleMode.CycleMode = CycleMode.CC_DC;
                }
                else if (ctReportConfig.CycStyleDC_CC)
                {
                    cnd.CycleMode.CycleMode = CycleMode.DC_CC;
                }
                else
                {
                    cnd.CycleMode.CycleMode = CycleMode.None;
                }
                // Charge, discharge and rest steps are all included in the statistics; auxiliary
                // data is left out.
                cnd.CCStep = true;
                cnd.DCStep = true;
                cnd.RestStep = true;
                cnd.Aux = false;
                List<CycleParam> listCycleParames = ndcDataFile.CycleStatisticsEx(cnd);

                //获取辅助通道的温度或者压力的，如果没有进行的辅助通道的数据设置，则取值为0
                GetTempPress(fix, chl, nTestID, item, ref listTP);
                //取值条码和起始时间，结束时间
                List<string> barCodeAndTime = GetBarCodeAndTime(chl);

                foreach (CycleParam CP in listCycleParames)
                {
                    foreach (StepParam stepData in CP.ListStep)
                    {
                        int SumCap = 0;
                        StepType.type stepType = stepData.StepTypee;

                        StepInfoData stepInfoData = new StepInfoData();
                        stepInfoData.testID = nTestID;
                        stepInfoData.devID = chl.DevID;
                        stepInfoData.UnitID = chl.UnitID;
                        stepInfoData.chlID = chl.ChlID;

                        // barCodeAndTime holds barcode, start time and end time at indices 0, 1
                        // and 2.
                        stepInfoData.BarCode = barCodeAndTime[0];
                        stepInfoData.chlIndexID = item.Index + 1; //从第1个通道起
                        stepInfoData.BatchNum = ChlInfoData.step.SN;
                        stepInfoData.Remark = ChlInfoData.step.Remark;

                        stepInfoData.CycleNumber = stepData.CycleID.ToString();//循环ID	
                        stepInfoData.strStepID = stepData.StepIndex.ToString();//StepID为当前工步索引，与StepIndex相同
                        stepInfoData.OriginalStepID = stepData.StepID.ToString();//原始工步ID
                        stepInfoData.strStatus = StepType.Text(stepData.StepTypee);//工步类型
                        stepInfoData.StartVoltage = SystemUnit.ToDisplayValue(stepData.StartVolt, Unit2.Volt).ToString("f4");  //开始电压
                        stepInfoData.EndVoltage = SystemUnit.ToDisplayValue(stepData.EndVolt, Unit2.Volt).ToString("f4");  //结束电压

                        stepInfoData.StartCurrent = SystemUnit.ToDisplayValue(stepData.StartCurr, Unit2.Ampere).ToString("f4");//开始电流
                        stepInfoData.EndCurrent = SystemUnit.ToDisplayValue(stepData.EndCurr, Unit2.Ampere).ToString("f4");  //结束电流
                        stepInfoData.Capacity = SystemUnit.ToDisplayValue(stepData.Cap, Unit2.mAh).ToString("f4");  //容量

                        stepInfoData.RelativeTime = SystemUnit.SetTimeDispaly(stepData.TestTime, true, true);
                        // TotalTime is added as milliseconds less one. For example, a step ending
                        // 3600000 ms into the test shows the start time plus 59 min 59.999 s.
                        stepInfoData.AbsoluteTime = dtStart.AddMilliseconds(stepData.TotalTime - 1).ToString();
                        stepInfoData.NetDischargeCapacity = SystemUnit.ToDisplayValue(stepData.NetDCap, Unit2.mAh).ToString("f4"); //净放电容量
                        stepInfoData.ChargeCapacity = SystemUnit.ToDisplayValue(stepData.CCap, Unit2.mAh).ToString("f4");
                        stepInfoData.DischargeCapacity = SystemUnit.ToDisplayValue(stepData.DCap, Unit2.mAh).ToString("f4");
                        stepInfoData.NetDischargeEnergy = SystemUnit.ToDisplayValue(stepData.NetDEng, Unit2.Wh).ToString("f4");  //净放电能量
                        stepInfoData.ChargeEnergy = SystemUnit.ToDisplayValue(stepData.CEng, Unit2.Wh).ToString("f4");
                        stepInfoData.DischargeEnergy = SystemUnit.ToDisplayValue(stepData.DEng, Unit2.Wh).ToString("f4");
                        stepInfoData.Energy = SystemUnit.ToDisplayValue(stepData.Eng, Unit2.Wh).ToString("f4");
                        // GetMidVolt reads from the open file, so it has to run inside the using
                        // block.
                        stepInfoData.MidVolt = SystemUnit.ToDisplayValue(stepData.GetMidVolt(ndcDataFile), Unit2.Volt).ToString("f4");

                        // Dividing by 60000 gives minutes, e.g. 90000 becomes "1.5000".
                        stepInfoData.TimeConsum = (SystemUnit.ToDisplayValue(stepData.TestTime, Unit2.SecondMs)/60000).ToString("f4");

                        stepInfoData.StartTime = barCodeAndTime[1];
                        stepInfoData.EndTime = barCodeAndTime[2];

                        // The average voltage comes from the auxiliary record list, not from the
                        // step statistics.
                        stepInfoData.EveVlot=CalculatedAve(listTP, stepData, TestTempPress.Volt);

                        stepInfoData.StartTemp = CalculatedStart(listTP, stepData, TestTempPress.Temp);
                        stepInfoData.EndTemp = CalculatedEnd(listTP, stepData, TestTempPress.Temp);
                        stepInfoData.EveTemp = CalculatedAve(listTP, stepData, TestTempPress.Temp);

                        stepInfoData.StartPress = CalculatedStart(listTP, stepData, TestTempPress.Press);
                        stepInfoData.EndPress = CalculatedEnd(listTP, stepData, TestTempPress.Press);
                        stepInfoData.EvePress = CalculatedAve(listTP, stepData, TestTempPress.Press);

                        // SumCap is the step's own capacity, truncated to whole mAh: charge
                        // capacity for charge steps, discharge capacity otherwise.
                        if (StepType.IsCharge(stepType))
                        {
                            SumCap = (int)SystemUnit.ToDisplayValue(stepData.CCap, Unit2.mAh);
                        }
                        else
                        {
                            SumCap = (int)SystemUnit.ToDisplayValue(stepData.DCap, Unit2.mAh);
                        }
                        stepInfoData.ConstantCurrentRatio = "0.0000";
                        
                        // Only constant-current steps get a ratio: the CC-phase capacity over
                        // SumCap, both truncated to whole mAh. For example, 1800.7 and 2000.3 give
                        // 1800/2000 = "0.9000". A zero SumCap gives "0.0000", and other step types
                        // get an empty string.
                        if (stepType == StepType.type.ConstCC || stepType == StepType.type.CC)
                        {
                            double dblCCCapacity = (int)SystemUnit.ToDisplayValue(stepData.GetCCCap(ChlInfoData.step,ndcDataFile,chl.VoltRange,chl.ChgCurrRange), Unit2.mAh);
                            if (SumCap != 0)
                            {
                                stepInfoData.ConstantCurrentRatio = (dblCCCapacity / SumCap).ToString("f4");
                            }
                            else
                            {
                                stepInfoData.ConstantCurrentRatio = "0.0000";
                            }

                        }
                        else
                        {
                            stepInfoData.ConstantCurrentRatio = "";
                        }
                        listData.Add(stepInfoData);
                    }
                }
            }
            return listData;
        }

        /// <summary>
        /// 获取条码，起始时间，结束时间
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public List<string> GetBarCodeAndTime(Channel chl)
        {
            // Three separate queries keyed by server, device type, device, unit, channel and the
            // channel's own TestID. GetChlListStepInfoData relies on the order of this list.
            return new List<string>
            {
                Common.MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID),
                Common.MySql.GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID),
                Common.MySql.GetEndTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID)
            };
        }
        /// <summary>
        /// 计算工步开始的温度或压力
        /// </summary>
        /// <param name="listTP"></param>
        /// <param name="stepData"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public string CalculatedStart(List<TempPress> listTP, StepParam stepData, TestTempPress t)
        {
            string strAve = string.Empty;
            // Takes the first matching record in list order. With no match, FirstOrDefault yields
            // 0 and the result is "0.0000". Any kind other than Temp or Press returns an empty
            // string.
            if (t == TestTempPress.Temp)
            {
                strAve = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Temp).FirstOrDefault().ToString("f4");
            }
            else if (t == TestTempPress.Press)
            {
                strAve = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Press).FirstOrDefault().ToString("f4");
            }
            return strAve;
        }
        /// <summary>
        ///  计算工步终了的温度或压力
        /// </summary>
        /// <param name="listTP"></param>
        /// <param name="stepData"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public string CalculatedEnd(List<TempPress> listTP, StepParam stepData, TestTempPress t)
        {
            string strAve = string.Empty;
            if (t == TestTempPress.Temp)
            {
                // Works like CalculatedStart but takes the last matching record.
                strAve = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Temp).LastOrDefault().ToString("f4");
            }
            else if (t == TestTempPress.Press)
            {
                strAve = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Press).LastOrDefault().ToString("f4");
            }
            return strAve;
        }
        /// <summary>
        /// 计算工步的平均电压、温度或压力
        /// </summary>
        /// <param name="listTP"></param>
        /// <param name="stepData"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public string CalculatedAve(List<TempPress> listTP, StepParam stepData, TestTempPress t)
        {
            // This default is returned when no record matches, so Average is never called on an
            // empty sequence, where it would throw.
            string strAve = "0.0000";
            if (t == TestTempPress.Temp)
            {
                if (listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Temp).Count() > 0)
                {
                    strAve = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Temp).Average().ToString("f4");
                }
            }
            if (t == TestTempPress.Press)
            {
                if (listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Press).Count() > 0)
                {
                    strAve = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Press).Average().ToString("f4");
                }
            }
            if (t == TestTempPress.Volt)
            {
                if (listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.volt).Count() > 0)
                {
                    strAve = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.volt).Average().ToString("f4");
                }
            }
            return strAve;
        }
        /// <summary>
        /// 获取辅助通道的数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        /// <param name="item"></param>
        /// <param name="listTP"></param>
        public void GetTempPress(FixStatusPlus fix, Channel chl, uint nTestID, FixtureConfig item,ref List<TempPress> listTP)
        {
            StandardTemplatecs.GetfixListStepInfo(fix, chl, nTestID, false);
            using (NdcFile ndcDataFile = new NdcFile())
            {
                string NdcFilePath;
                // On either failure listTP is left as it was, and the step rows fall back to
                // "0.0000".
                if (!MysqlBts.GetNDCFilePath(chl, nTestID, out NdcFilePath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Service,
                        string.Format("获取单通道的记录数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                    return;
                }
                ndcDataFile.FilePathMain = NdcFilePath;
                if (!ndcDataFile.OpenFile(true))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Service,
                        string.Format("获取单通道的记录数据失败，通道{0}打开NDC文件失败", item.Remark));
                    return;
                }
                // Indices of the records to read; records not in this list are skipped entirely.
                List<uint> listSaveN = StandardTemplatecs.GetSaveNumList(ndcDataFile);

                // i is the 0-based index checked against listSaveN, while Seek takes the 1-based i
                // + 1. DataCount is evaluated again on each pass.
                for (uint i = 0; i < ndcDataFile.DataCount(0, 0, 0, 0); i++)
                {
                    TempPress tempPress = new TempPress();
                    // Auxiliary records are read only for BTS4000 and later device types; for
                    // other types listTP stays empty.
                    if (ConfigVariable.Instance.devType >= DeviceType.type.BTS4000)
                    {
                        if (listSaveN.Contains(i))
                        {
                            ndcDataFile.Seek(0, i + 1, 0, 0);
                            // The cycle is shifted by one and the raw step ID is mapped through
                            // GetStepID, so both can be compared with StepParam.CycleID and
                            // StepIndex in the Calculated methods.
                            tempPress.cycID = (int)ndcDataFile.CycleID() + 1;
                            tempPress.StepID = StandardTemplatecs.GetStepID(fix, (int)ndcDataFile.StepID());
                            // Main-channel voltage of this record, averaged later into EveVlot.
                            tempPress.volt = ndcDataFile.Volt(Unit2.Volt);

                            // One TempPress instance serves all auxiliary and custom items of this
                            // record. It is added to listTP each time an item reads OK, so the
                            // list can hold the same object several times, and later items update
                            // its Temp or Press.
                            List<DataFlag.AuxTypeItem> listAux = ndcDataFile.GetAllAuxTypeItem();//获得的关于辅助通道
                            foreach (DataFlag.AuxTypeItem aux in listAux)
                            {
                                if (aux.T == DataFlag.type.NTC)
                                {
                                    ndcDataFile.Seek(aux.AuxID, i + 1, 0, 0);
                                    if (ndcDataFile.IsOK())
                                    {
                                        // For NTC items, temperature is read from the CCap field
                                        // and pressure from the CEng field of the auxiliary
                                        // record.
                                        tempPress.Temp = SystemUnit.ToDisplayValue(ndcDataFile.CCap(), Unit.Tempreture);
                                        tempPress.Press = SystemUnit.ToDisplayValue((int)ndcDataFile.CEng(), Unit.PressAbs);
                                        //存储入列表
                                        listTP.Add(tempPress);
                                    }
                                }
                                else if (aux.T == DataFlag.type.ThreeElectrodes)//温箱
                                {
                                    ndcDataFile.Seek(aux.AuxID, i + 1, 0, 0);
                                    if (ndcDataFile.IsOK())
                                    {
                                        // For three-electrode items only the low 16 bits of Temp()
                                        // are used. Pressure is CCap divided by 10000 with integer
                                        // truncation, e.g. 253000 becomes 25.
                                        tempPress.Temp = SystemUnit.ToDisplayValue(ndcDataFile.Temp() & 0xFFFF, Unit.Tempreture);
                                        tempPress.Press = (int)long.Parse(ndcDataFile.CCap().ToString()) / 10000;
                                        //存储入列表
                                        listTP.Add(tempPress);
                                    }
                                }
                            }
                            List<DataFlag.CustomItem> listCus = ndcDataFile.GetAllCustom();
                            ndcDataFile.GetAllCustomD();
                            foreach (DataFlag.CustomItem cus in listCus)
                            {
                                // Custom items with no known data type, or whose record can't be
                                // read, are skipped. A readable item of any other type is still
                                // added with the values set so far.
                                AuxDataType.DataType dtCus = cus.T.ToDataType();
                                if (dtCus == AuxDataType.DataType.none)
                                {
                                    continue;
                                }
                                ndcDataFile.Seek(cus.AuxID, i + 1, 0, 0);
                                if (!ndcDataFile.IsOK())
                                {
                                    continue;
                                }

                                double dblCus = ndcDataFile.GetCustomValue((short)cus.TypeID);
                                if(dtCus == AuxDataType.DataType.temperature)
                                {
                                    tempPress.Temp = SystemUnit.ToDisplayValue(dblCus, Unit.Tempreture);
                                }
                                if (dtCus == AuxDataType.DataType.press)
                                {
                                    tempPress.Press = SystemUnit.ToDisplayValue(dblCus, Unit.PressAbs);
                                }
                                //存储入列表
                                listTP.Add(tempPress);
                            }
                        }

                    }
                }
            }
        }
    }
}
