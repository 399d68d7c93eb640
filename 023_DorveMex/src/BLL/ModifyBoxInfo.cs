/*
 * Compares a requested box configuration with the box's current values and sends only the settings
 * that differ, logging success or failure of each without stopping at a failure. NeedModify builds
 * the list of differing items, and it checks only the items that the requested config reports
 * through GetListBoxConfig. StartModify then applies that list in a fixed order: box number,
 * voltage range, effective range number, current ranges, voltage segments, current segments, meter
 * attributes, then aux temperature type. The class also initialises the box EEPROM by putting its
 * channels into calibration, polling the result and rewriting the box number. The remaining public
 * methods pass single calls through to the calibration functions, some of them with logging.
 */
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.Log;
using Common.BramedorCalculation;
using System.Collections.Generic;
using static Common.Cail.CailEnum;

namespace DorveMex.BLL
{
    /// <summary>
    /// 修改仪器配置信息
    /// </summary>
    public class ModifyBoxInfo
    {
        /// <summary>
        /// This default logger stays in use until the property setter replaces it; every tip in
        /// this class goes through the property.
        /// </summary>
        private ITipLog _logInfo = new DefaultCaliInfo();

        /// <summary>
        /// The logger can be swapped at any time; a null value makes the next SendTip call throw.
        /// </summary>
        public ITipLog logInfo
        {
            get { return _logInfo; }
            set { _logInfo = value; }
        }
        /// <summary>
        /// The calibration functions object is set only in the constructor, and every call to the
        /// box goes through it.
        /// </summary>
        private CaliFunction _caliFunction;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="caliFunction"></param>
        public ModifyBoxInfo(CaliFunction caliFunction)
        {
            _caliFunction = caliFunction;
        }

        /// <summary>
        /// 修改仪器的配置
        /// </summary>
        public void StartModify(boxModifyconfig boxConfig, CailBox box)
        {
            // Only items in this list are written; anything NeedModify did not flag is left
            // untouched, even if it appears in boxConfig.
            List<eboxConfig> listEboxConfigNC = NeedModify(boxConfig, box);
            //修改箱号
            if (listEboxConfigNC.Contains(eboxConfig.BoxID))
            {
                // NeedModify flags this item by comparing nBoxiD with box.xwjID, and nBoxiD is the
                // value written here.
                if (_caliFunction.SetBoxCartonNo(box, boxConfig.nBoxiD))
                {
                    logInfo.SendTip(Leaver.Light,box.ToString()+" "+Common.Resource.Resource.ModifyTheBoxNumberSuccessfully);
                }
                else
                {
                    logInfo.SendTip(Leaver.Warn, box.ToString() + " " + Common.Resource.Resource.FailedToModifyTheBoxNumber);
                }
            }

            //修改电压量程
            if (listEboxConfigNC.Contains(eboxConfig.VoltRange))
            {
                // Only key 0 of dicVoltRange is used as the box voltage range; any other keys are
                // ignored.
                if (boxConfig.dicVoltRange.ContainsKey(0))
                {
                    // The limit is sent with the remaining three arguments fixed at 0.
                    if (_caliFunction.SetVolMaxMinLimit(box, boxConfig.dicVoltRange[0], 0, 0, 0))
                    {
                        logInfo.SendTip(Leaver.Light, box.ToString() + " " + Common.Resource.Resource.TheVoltageRangeIsModifiedSuccessfully);
                    }
                    else
                    {
                        logInfo.SendTip(Leaver.Warn, box.ToString() + " " + Common.Resource.Resource.VoltageRangeModificationFailed);
                    }
                }
                else
                    logInfo.SendTip(Leaver.Warn, Common.Resource.Resource.VoltageRangeDoesNotExist);
            }
            //修改当前的有效量程
            if (listEboxConfigNC.Contains(eboxConfig.CurrEffectiveRangeNumber))
            {
                // The second argument is fixed at 1, and the range number is cast to byte.
                if (_caliFunction.SetBoxValidRangeNum(box, 1, (byte)boxConfig.currEffectiveRangeNumber))
                {
                    logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.Resource2.CurrentEffectiveRangeModifiedSuccessfully, box.ToString(), boxConfig.currEffectiveRangeNumber));
                }
                else
                {
                    logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.Resource2.FailedToModifyCurrentEffectiveRange, box.ToString(), boxConfig.currEffectiveRangeNumber));
                }
            }

            //修改电流量程
            if (listEboxConfigNC.Contains(eboxConfig.CurrRange))
            {
                // Each current range is written with its own call, the key being the range index
                // cast to byte. The log shows key + 1, so key 0 appears as range 1.
                foreach (var kvp in boxConfig.dicCurrRange)
                {
                    if (_caliFunction.SetCCDCMaxMinLimit(box, kvp.Value, 0, (byte)kvp.Key, 0))//充放电一样
                    {
                        logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.Resource2.RangeModifiedSuccessfully, box.ToString(), kvp.Key+1));
                    }
                    else
                    {
                        logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.Resource2.RangeModificationFailed, box.ToString(), kvp.Key+1));
                    }
                }
            }

            //修改电压段数
            if (listEboxConfigNC.Contains(eboxConfig.ChlVoltSegmOffsSectionNum))
            {
                //XWJ分组
                if (box.ReducedXwjDateContent)
                {
                    // On failure, strInfo receives the detail that is shown in the warning.
                    string strInfo = "";
                    // For reduced-content boxes, one MeterU call goes to the first logical channel
                    // only. For example, LogicStart 4 targets channel 5.
                    int chlID = box.LogicStart + 1;
                    //设置分段段数，每个段算8段总电压电流
                    if (_caliFunction.SetCaliSegmen(box, chlID, StepADType.MeterU, (byte)boxConfig.nVoltSection, 0, 0,out strInfo))
                    {
                        logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.ResourceN.ChlVolitSegmSetSucc, box.ToString(), chlID, boxConfig.nVoltSection));
                    }
                    else
                    {
                        logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.ResourceN.ChlVolitSegmSetFail, box.ToString(), chlID, boxConfig.nVoltSection,strInfo));
                    }
                }
                else
                {
                    // Multi-meter boxes get four voltage AD types per channel, and all other boxes
                    // get two.
                    List<StepADType> stepADType = new List<StepADType>();
                    if (box.boxType==BoxType.T_MULTI_BTS)
                    {
                        stepADType.Add(StepADType.MeterU);
                        stepADType.Add(StepADType.MeterU1);
                        stepADType.Add(StepADType.SimulateU);
                        stepADType.Add(StepADType.CalU);
                    }
                    else
                    {
                        stepADType.Add(StepADType.SimulateU);
                        stepADType.Add(StepADType.CalU);
                    }
                    // Channels 1 to 8 are always used, whatever the box's channel count. For
                    // example, a multi box gets 8 × 4 = 32 calls and any other box gets 16.
                    for (int i = 0; i < 8; i++)
                    {
                        foreach (var type in stepADType)
                        {
                            string strInfo = "";
                            if (_caliFunction.SetCaliSegmen(box, i + 1, type, (byte)boxConfig.nVoltSection, 0, 0, out strInfo))
                            {
                                logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.ResourceN.ChlVolitSegmSetTypeSucc, box.ToString(), i + 1, type.ToString(), boxConfig.nVoltSection));
                            }
                            else
                            {
                                logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.ResourceN.ChlVolitSegmSetTypeFail, box.ToString(), i + 1, type.ToString(), boxConfig.nVoltSection, strInfo));
                            }
                        }
                    }
                }
            }

            //修改电流段数
            if (listEboxConfigNC.Contains(eboxConfig.ChlCurrSegmOffsSectionNum))
            {
                //XWJ分组
                if (box.ReducedXwjDateContent)
                {
                    string strInfo = "";
                    int chlID = box.LogicStart + 1;
                    //设置分段段数，每个段算8段总电压电流
                    if (_caliFunction.SetCaliSegmen(box, chlID, StepADType.MeterI, (byte)boxConfig.nCurrSection, 0, 0, out strInfo))
                    {
                        logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.ResourceN.ChlCurrSegmSetSucc, box.ToString(), chlID, boxConfig.nCurrSection));
                    }
                    else
                    {
                        logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.ResourceN.ChlCurrSegmSetFail, box.ToString(), chlID, boxConfig.nCurrSection, strInfo));
                    }
                }
                else
                {
                    // Every box gets the same four current AD types, unlike the voltage branch.
                    List<StepADType> stepADType = new List<StepADType>();
                    stepADType.Add(StepADType.MeterI);
                    stepADType.Add(StepADType.MeterI2);
                    stepADType.Add(StepADType.SimulateI);
                    stepADType.Add(StepADType.CalI);
                    for (int i = 0; i < 8; i++)
                    {
                        foreach (var type in stepADType)
                        {
                            // Range indices 0 to Count − 1 are passed, not the dictionary's keys.
                            // With 3 current ranges this makes 8 × 4 × 3 = 96 calls.
                            for (int j = 0; j < boxConfig.dicCurrRange.Count; j++)
                            {
                                string strInfo = "";
                                // Each call takes the requested segment count as a byte, with the
                                // range index j as the next argument.
                                if (_caliFunction.SetCaliSegmen(box, i + 1, type, (byte)boxConfig.nCurrSection, (byte)j, 0, out strInfo))
                                {
                                    logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.ResourceN.ChlCurrSegmSetTypeSucc, box.ToString(), i + 1, type.ToString(), j + 1, boxConfig.nCurrSection));
                                }
                                else
                                {
                                    logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.ResourceN.ChlCurrSegmSetTypeFail, box.ToString(), i + 1, type.ToString(), j+1, boxConfig.nCurrSection, strInfo));
                                }
                            }
                        }
                    }
                }
            }

            //修改电压表参数
            if (listEboxConfigNC.Contains(eboxConfig.XWJAttribute))
            {
                // SampleRate is cast through int to byte. The design channel count comes from the
                // box itself, not from boxConfig.
                if (_caliFunction.SetConfigMultimeterXWJInfo(box, (byte)(int)boxConfig.SampleRate,
                    boxConfig.ByteDVSupport, boxConfig.btLogicChlNum,
                    (byte)boxConfig.LogicStartIndex, box.DesignChlNum))
                {
                    logInfo.SendTip(Leaver.Light,box.ToString()+" "+Common.Resource.Resource.MainXWJModifSucce);
                }
                else
                {
                    logInfo.SendTip(Leaver.Warn, box.ToString() + " " + Common.Resource.Resource.MainXWJModifFailed);
                }
            }

            //辅助温感类型
            if (listEboxConfigNC.Contains(eboxConfig.AuxTemperType))
            {
                // The aux temperature type is sent as given, and a failure only logs a warning.
                if (_caliFunction.SetBoxAuxTempType(box,boxConfig.TempType))
                {
                    logInfo.SendTip(Leaver.Light, box.ToString() + " " + Common.Resource.Resource.AuxTemperTypeSetSucce);
                }
                else
                {
                    logInfo.SendTip(Leaver.Warn, box.ToString() + " " + Common.Resource.Resource.AuxTemperTypeSetFailed);
                }
            }
        }

        /// <summary>
        /// 确认哪些信息需要修改
        /// </summary>
        /// <param name="boxConfig"></param>
        /// <param name="box"></param>
        /// <returns></returns>
        private List<eboxConfig> NeedModify(boxModifyconfig boxConfig, CailBox box)
        {
            // StartModify only tests this list with Contains, so the order of items here has no
            // effect.
            List<eboxConfig> listConfigNC = new List<eboxConfig>();
            // An item missing from this list is never compared, and so never flagged.
            List<eboxConfig> listGetConfig = boxConfig.GetListBoxConfig();
            if (listGetConfig.Contains(eboxConfig.BoxID))
            {
                // The requested box number is compared with the box's xwjID.
                if (boxConfig.nBoxiD != box.xwjID)
                {
                    listConfigNC.Add(eboxConfig.BoxID);
                }
            }
            //GGDD MINI 电压量程
            if (listGetConfig.Contains(eboxConfig.VoltRange))
            {
                // Without key 0, the voltage range is never flagged, so StartModify's
                // missing-range warning is not reached through this list.
                if (boxConfig.dicVoltRange.ContainsKey(0))
                {
                    // The requested range 0 value is compared with the box's current voltage range
                    // through CalRange.DoubleEquals, not with ==.
                    if (CalRange.DoubleEquals(BoxCalc.GetBoxVoltRangeVal(box), boxConfig.dicVoltRange[0]) == false)
                    {
                        listConfigNC.Add(eboxConfig.VoltRange);
                    }
                }
            }
            //电流量程高量程校准值
            if (listGetConfig.Contains(eboxConfig.CurrRange))
            {
                // T_80VP_BTS boxes compare the requested ranges only with the CC high ranges.
                // Other boxes flag a write when the ranges differ from either the CC or the DC
                // high ranges.
                if (box.boxType==BoxType.T_80VP_BTS)//T8用远程可修改远程校准的范围
                {
                    if (ValueValidate.IsEquaDic(boxConfig.dicCurrRange, box.CCRangeHigh) == false)
                    {
                        listConfigNC.Add(eboxConfig.CurrRange);
                    }
                }
                else
                {
                    if (ValueValidate.IsEquaDic(boxConfig.dicCurrRange, box.CCRangeHigh) == false || ValueValidate.IsEquaDic(boxConfig.dicCurrRange, box.DCRangeHigh) == false)
                    {
                        listConfigNC.Add(eboxConfig.CurrRange);
                    }
                }
            }
            //有效量程号
            if (listGetConfig.Contains(eboxConfig.CurrEffectiveRangeNumber))
            {
                // The requested effective range number is compared with CurrRangeNum.
                if (boxConfig.currEffectiveRangeNumber != box.CurrRangeNum)
                {
                    listConfigNC.Add(eboxConfig.CurrEffectiveRangeNumber);
                }
            }
            //电压分段数
            if (listGetConfig.Contains(eboxConfig.ChlVoltSegmOffsSectionNum))
            {
                // The requested voltage segment count is compared with VoltPeriodNumber.
                if (boxConfig.nVoltSection != box.VoltPeriodNumber)
                {
                    listConfigNC.Add(eboxConfig.ChlVoltSegmOffsSectionNum);
                }
            }
            //电流分段数
            if (listGetConfig.Contains(eboxConfig.ChlCurrSegmOffsSectionNum))
            {
                // The requested current segment count is compared with CurrPeriodNumber.
                if (boxConfig.nCurrSection != box.CurrPeriodNumber)
                {
                    listConfigNC.Add(eboxConfig.ChlCurrSegmOffsSectionNum);
                }
            }
            //电压表属性
            if (listGetConfig.Contains(eboxConfig.XWJAttribute))
            {
                // A difference in any one of the four fields flags the whole attribute write.
                // ByteDVSupport counts as true only when it is 1, and any other value counts as
                // false in the comparison with BoxCalc.DVSupport.
                if (boxConfig.SampleRate!=box.SampleRate 
                    ||((boxConfig.ByteDVSupport==1)!= BoxCalc.DVSupport(box))//直流带载
                    ||boxConfig.LogicStartIndex!=box.LogicStart
                    ||boxConfig.btLogicChlNum != box.btLogicChlNum)
                {
                    listConfigNC.Add(eboxConfig.XWJAttribute);
                }
            }
            //辅助温度
            if (listGetConfig.Contains(eboxConfig.AuxTemperType))
            {
                // The requested temperature type is compared with the box's TempType using !=.
                if (boxConfig.TempType!=box.TempType)
                {
                    listConfigNC.Add(eboxConfig.AuxTemperType);
                }
            }
            // An empty list makes StartModify send nothing.
            return listConfigNC;
        }

        /// <summary>
        /// 将仪器EEPROM初始化
        /// </summary>
        /// <param name="box"></param>
        /// <param name="strInfo"></param>
        public bool SetBoxInitEEPROM(CailBox box, out string strInfo)
        {
            // strInfo always ends up holding the init outcome text, with the box number outcome
            // appended after it.
            strInfo = "";
            logInfo.SendTip(Leaver.Light,box.ToString() + " " + Common.Resource.Resource.StartInitialNVRAM);
            // The channels are put into calibration first, and a channel that fails only logs a
            // warning; init still proceeds.
            ChlStartCali(box);
            // If the init command itself fails, the method returns before polling and without
            // rewriting the box number.
            if (!_caliFunction.SetInitEEPROM(box))
            {
                logInfo.SendTip(Leaver.Warn,box.ToString()+" "+Common.Resource.Resource.InitialNVRAMFailed);
                strInfo = Common.Resource.Resource.InitialNVRAMFailed;
                return false;
            }
            logInfo.SendTip(Leaver.Light, box.ToString() + " " + Common.Resource.Resource.InitialNVRAMQueryTimeEstimatedBe10S + "……");
            bool initOk = false;
            // The result is polled up to 20 times with no wait between polls in this method. Each
            // failed poll sets strInfo to the failure text, and a success replaces it with the
            // success text followed by ";".
            for (int i = 0; i < 20; i++)
            {
                if (_caliFunction.GetBoxCheckOperaResult(box))
                {
                    strInfo = Common.Resource.Resource.InitialNVRAMSucceeded + ";";
                    initOk = true;
                    break;
                }
                logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.Resource2.InitialNVRAMQueryTimes,box.ToString(), i + 1));
                strInfo = Common.Resource.Resource.InitialNVRAMQueryResultFailed;
            }

            // The box number is written back even after a failed init poll; the return value is
            // true only when both the init poll and the box number write succeed.
            if (!_caliFunction.SetBoxCartonNo(box, box.xwjID))
            {
                logInfo.SendTip(Leaver.Warn, box.ToString() + " " + Common.Resource.Resource.FailedToReserveBoxNumber);
                // The box number failure text is appended to whatever the poll left in strInfo.
                strInfo += Common.Resource.Resource.FailedToReserveBoxNumber;
                return false;
            }
            else
            {
                // On success, this text is appended after either the init success or the init
                // failure text.
                strInfo += Common.Resource.Resource.TheBoxNumberIsReservedSuccessfully;
                logInfo.SendTip(Leaver.Light, box.ToString() + " " + strInfo);
            }
            return initOk;
        }

        /// <summary>
        /// 下发主XWJ的阻抗
        /// </summary>
        /// <param name="box"></param>
        /// <param name="iRangeIndex"></param>
        /// <param name="dImpedance"></param>
        /// <returns></returns>
        public bool SetBoxResisValue(CailBox box, byte iRangeIndex, double dImpedance)
        {
            // This passes straight through to the calibration functions and adds no logging.
            return _caliFunction.SetBoxResisValue(box, iRangeIndex, dImpedance);
        }

        /// <summary>
        /// 获取主XWJ的阻抗
        /// </summary>
        /// <param name="box"></param>
        /// <param name="iRangeIndex"></param>
        /// <returns></returns>
        public bool GetBoxResisValue(CailBox box, byte iRangeIndex)
        {
            return _caliFunction.GetBoxResisValue(box, iRangeIndex);
        }

        /// <summary>
        /// 设置万用表箱的XWJ信息
        /// </summary>
        /// <param name="multiBox"></param>
        /// <returns></returns>
        public bool SetConfigMultimeterXWJInfo(CailBox multiBox)
        {
            // Unlike the XWJAttribute branch of StartModify, which sends the configured values,
            // every argument here is 0.
            return _caliFunction.SetConfigMultimeterXWJInfo(multiBox, 0, 0, 0, 0, 0);//0时Setup自动判断
        }

        /// <summary>
        /// 借用通道
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="bOccupy"></param>
        /// <returns></returns>
        public bool QccupyXwjChl(CailBox box, int chlID, bool bOccupy)
        {
            // bOccupy is passed straight through for the single channel chlID, with no logging.
            return _caliFunction.QccupyXwjChl(box, chlID, bOccupy);
        }

        /// <summary>
        /// 借用所有的通道
        /// </summary>
        /// <param name="box"></param>
        public bool QccupyAllXwjChl(CailBox box, bool bOccupy)
        {
            return _caliFunction.QccupyAllXwjChl(box, bOccupy);
        }

        /// <summary>
        /// 电阻温度对照表
        /// 采样二阶
        /// </summary>
        /// <param name="box"></param>
        /// <param name="PackageNo"></param>
        /// <param name="SensorType"></param>
        /// <param name="MaxTemprature"></param>
        /// <param name="MinTemprature"></param>
        /// <param name="TempratuACKace"></param>
        /// <returns></returns>
        public bool SetBoxTresistorTable(CailBox box, byte PackageNo, byte SensorType, short MaxTemprature, short MinTemprature, byte TempratuACKace)
        {
            // This overload sends the temperature bounds and step for one package, and it logs the
            // package number on both outcomes.
            if (!_caliFunction.SetBoxTresistorTable(box, PackageNo, SensorType, MaxTemprature, MinTemprature, TempratuACKace))
            {
                logInfo.SendTip(Leaver.Warn,string.Format(Common.Resource.Resource2.FailedToSetUpComparisonTablePackage,box.ToString(),PackageNo));                
                return false;
            }
            logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.Resource2.SetUpTheComparisonTablePackageSuccessfully, box.ToString(), PackageNo));
            return true;
        }

        /// <summary>
        /// 电阻温度对照表
        /// 采样一阶
        /// </summary>
        /// <param name="box"></param>
        /// <param name="PackageNo"></param>
        /// <param name="SensorType"></param>
        /// <param name="Res"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public bool SetBoxTresistorTable(CailBox box, byte PackageNo, byte SensorType, short Res,int[] Data)
        {
            // This overload sends a resistance value and a data array for one package, with the
            // same logging as the other overload.
            if (!_caliFunction.SetBoxTresistorTable(box, PackageNo, SensorType, Res, Data))
            {
                logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.Resource2.FailedToSetUpComparisonTablePackage, box.ToString(), PackageNo));
                return false;
            }
            logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.Resource2.SetUpTheComparisonTablePackageSuccessfully, box.ToString(), PackageNo));
            return true;
        }

        /// <summary>
        /// 通道启动校准
        /// </summary>
        /// <param name="box"></param>
        public void ChlStartCali(CailBox box)
        {
            // Channels from LogicStart up to LogicChannelNum − 1 are sent one-based. For example,
            // LogicStart 0 with LogicChannelNum 8 covers channels 1 to 8, and no channels are
            // covered when LogicStart is at least LogicChannelNum.
            for (int i = box.LogicStart; i < box.LogicChannelNum; i++)
            {
                if (_caliFunction.ChlStartCali(box, (i + 1))) 
                {
                    logInfo.SendTip(Leaver.Light, string.Format(Common.Resource.Resource2.ChannelAdjustmentMode, box.ToString(), (i + 1)));
                }
                else 
                {
                    logInfo.SendTip(Leaver.Warn, string.Format(Common.Resource.Resource2.ChannelAdjustmentModeFailed, box.ToString(), (i + 1)));
                }
            }
        }
    }
}
