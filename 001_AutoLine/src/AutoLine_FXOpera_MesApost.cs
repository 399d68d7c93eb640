/*
 * Collects and uploads formation test results to MES. FactoryMesAnalyAndPost picks an upload type
 * from the start mode and the fixture's step file, then builds the matching MesAnalyAndPostBase
 * subclass for that type. ExecuteMesAnalyAndPost runs four virtual steps in a fixed order, and
 * they share state through the instance fields _mesInfo, the attribute dictionary, _listAnalyData
 * and _ErrorMsg. The protected helpers fill MesRequestInfo properties by reflection, using
 * property names read from lambda expressions. Errors reach the operator through fix.Errorr and
 * SendTip. C2_DGPostData separately turns one DG test result into the named parameter array used
 * for posting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 电工工序aporst数据
        private partial class C2_DGPostData : MiPostData
        {
            /// <summary>
            /// Pairs each name in C2_DGParamList with one value, in list order. The first 20 slots
            /// come from the DG test result and the last three from mesInfo, so the list needs at
            /// least 23 names. Any extra names leave trailing slots null. A null objResult returns
            /// false. A non-null object of another type makes the cast throw InvalidCastException.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // The array is replaced before the null check, so even a false return leaves
                // paramArray as a fresh array of empty slots.
                paramArray = new MiPostParam[C2_DGParamList.Count()];

                CATL.MES.CellTest.CellDGTestParams cr = (CATL.MES.CellTest.CellDGTestParams)objResult;
                if (cr == null)
                {
                    return false;
                }
                // In each line the target slot paramArray[index] is evaluated before
                // C2_DGParamList[index++], so slot n always gets name n. For example, the first
                // line writes slot 0 with name 0 and leaves index at 1.
                int index = 0;
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.CAPAC), WebReference.ParameterDataType.NUMBER);
                // CellNo is the only test-result value tagged TEXT; every other field from cr is
                // posted as NUMBER.
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.CellNo), WebReference.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.D2VOL), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.D4VOL), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.DGC0), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.DGC1), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.DGC2), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.DGC3), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.DGC4), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.DGD0), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.DGD1), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.DGD2), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.DGD3), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.DGFV), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.DGLC), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.DGLV), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.MV), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.STEP), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.TCCCV), WebReference.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", cr.TEMP), WebReference.ParameterDataType.NUMBER);

                // The "00" format pads a numeric channel to at least two digits, so 3 becomes "03"
                // and 12 stays "12".
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0:00}", mesInfo.ChannelID), WebReference.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0}", mesInfo.BackupPath), WebReference.ParameterDataType.TEXT);
                // ControlSystemID is parsed as int before padding, so "7" becomes "07".
                // Non-numeric text throws FormatException, which nothing in this method catches.
                paramArray[index] = new MiPostParam(C2_DGParamList[index++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), WebReference.ParameterDataType.TEXT);


                return true;
            }


        }
        #endregion

        /// <summary>
        /// 定位触发2-定位器执行中
        /// </summary>
        public class NoticeFTSInfo
        {
            /// <summary>
            /// Fixture whose locator result is being passed on together with eFTSLoc.
            /// </summary>
            public FixtureStatus Fix { get; set; }
            /// <summary>
            /// 待定位器上抛的反馈值
            /// </summary>
            public eFTSLocatError eFTSLoc { get; set; }
        }

        /// <summary>
        /// NC错误代码信息
        /// </summary>
        public class NcCodeInfo
        {
            /// <summary>
            /// 治具信息
            /// </summary>
            public FixtureStatus Fix { get; set; }
            /// <summary>
            /// 通道信息
            /// </summary>
            public Common.Channel Chl { get; set; }
            /// <summary>
            /// nc错误参数
            /// </summary>
            public List<NcSfcParametricData> ListNcData { get; set; }
        }

        /// <summary>
        /// Sorts barcode definitions by ascending channel number, computed by subtraction. For
        /// example, ChlID 2 against ChlID 5 returns -3, so channel 2 comes first and equal channels
        /// compare as 0.
        /// </summary>
        private class BarcodeDefineComparer : IComparer<Common.BarcodeDefine>
        {
            public int Compare(Common.BarcodeDefine bar1, Common.BarcodeDefine bar2)
            {
                return bar1.ChlID - bar2.ChlID;
            }
        }

        /// <summary>
        /// Sqlserver数据库测试数据结构
        /// </summary>
        public class AHLSDataSqlserver
        {
            /// <summary>
            /// 测试id
            /// </summary>
            public UInt32 testID { get; set; }
            /// <summary>
            /// 电芯Barcode
            /// </summary>
            public string product_code { get; set; }
            /// <summary>
            /// 流程完成的时间点
            /// </summary>
            public DateTime completion_time { get; set; }
            /// <summary>
            /// 设备编号
            /// </summary>
            public int devID { get; set; }
            /// <summary>
            /// 化成柜可能有2台，需要设置fixID，去区分化成柜单元1/单元2
            /// </summary>
            public int fixID { get; set; }
            /// <summary>
            /// 通道编号
            /// </summary>
            public int chlID { get; set; }
            /// <summary>
            /// 2V 静置后的开路电压，单位mV
            /// </summary>
            public double Capdata_2 { get; set; } = -1;
            /// <summary>
            /// 4V 静置后的开路电压，单位mV
            /// </summary>
            public double Capdata_4 { get; set; } = -1;
            /// <summary>
            /// 8V 静置后的开路电压，单位mV
            /// </summary>
            public double Capdata_8 { get; set; } = -1;
            /// <summary>
            /// 静态分选(12V) 静置后的开路电压，单位mV
            /// </summary>
            public double Capdata_12 { get; set; } = -1;
            /// <summary>
            /// 5-4V 静置后的电压差
            /// </summary>
            public double TotalCCap { get; set; } = -1;
            /// <summary>
            /// 5V内阻
            /// </summary>
            public int Into_Cap { get; set; }
            /// <summary>
            /// 正常/复测盒
            /// </summary>
            public int normal_retest { get; set; }
        }

        /// <summary>
        /// Plain holder of one channel's step results as text. Every string field starts as
        /// string.Empty, so a new instance has no null strings, and each instance gets its own two
        /// dictionaries from the field initializers.
        /// </summary>
        public class stepData
        {
            public string Dev_uint_Chl = string.Empty;
            public string SN = string.Empty;
            public string DCir = string.Empty;
            public string BarCode = string.Empty;
            public string StartTime = string.Empty;
            public string EndTime = string.Empty;

            public string StartVolt = string.Empty;
            public string EndVolt = string.Empty;

            /// <summary>
            /// Both dictionaries map an int key to a pair of strings; the code here only creates
            /// them empty.
            /// </summary>
            public Dictionary<int, Tuple<string, string>> dicFrom = new Dictionary<int, Tuple<string, string>>();
            public Dictionary<int, Tuple<string, string>> dicCap = new Dictionary<int, Tuple<string, string>>();
            //OCV
            public string SetCurrent = string.Empty;
            public string Capacity = string.Empty;
            public string Volt1 = string.Empty;
            //2V
            public string Capacity2 = string.Empty;
            public string Capacity3 = string.Empty;
            //4V
            public string Volt4 = string.Empty;
            public string Capacity5 = string.Empty;
            //8V
            public string Volt6 = string.Empty;
            public string Capacity7 = string.Empty;
            //12V
            public string Volt8 = string.Empty;
            public string Capacity9 = string.Empty;
            //3.5V
            public string Volt10 = string.Empty;
            public string Capacity11 = string.Empty;
            //5V
            public string Volt12 = string.Empty;
            public string Capacity13 = string.Empty;
            //OCV2
            public string Volt14 = string.Empty;
        }

        /// <summary>
        /// mes解析上抛工厂类
        /// 主要为了创建具体的mes解析上抛类的对象
        /// </summary>
        public class FactoryMesAnalyAndPost
        {
            /// <summary>
            /// Maps each of eighteen eMesOpera values to its concrete handler, passing the fixture
            /// and the AutoLine instance to every constructor. Every value GetCurrMesOperaType can
            /// return has a case here. Any other value is logged and thrown as an exception, so the
            /// method never returns null.
            /// </summary>
            public MesAnalyAndPostBase CreatePostData(eMesOpera mesOperator, FixtureStatus _fix, AutoLine AutoLine)
            {
                MesAnalyAndPostBase mesAnalyAndPostBase;
                switch (mesOperator)
                {
                    case eMesOpera.Shorting_IC:
                        mesAnalyAndPostBase = new ShortingICMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.Shorting_AG:
                        mesAnalyAndPostBase = new ShortingAGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.Shorting_BG:
                        mesAnalyAndPostBase = new ShortingBGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.Shorting_CG:
                        mesAnalyAndPostBase = new ShortingCGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.Shorting_DG:
                        mesAnalyAndPostBase = new ShortingDGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.L52_IC:
                        mesAnalyAndPostBase = new L52ICMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.L52_AG:
                        mesAnalyAndPostBase = new L52AGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.L52_BG:
                        mesAnalyAndPostBase = new L52BGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.L52_CG:
                        mesAnalyAndPostBase = new L52CGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.L52_DG:
                        mesAnalyAndPostBase = new L52DGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.N2:
                        // N2 and QH_FORM have no IC-named enum member, yet they map to the
                        // IC-style handlers.
                        mesAnalyAndPostBase = new N2ICMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.QH_FORM:
                        mesAnalyAndPostBase = new QHICMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.QH_AG:
                        mesAnalyAndPostBase = new QHAGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.QH_DG:
                        mesAnalyAndPostBase = new QHDGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.C2_AG:
                        mesAnalyAndPostBase = new C2AGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.C2_BG:
                        mesAnalyAndPostBase = new C2BGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.C2_CG:
                        mesAnalyAndPostBase = new C2CGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    case eMesOpera.C2_DG:
                        mesAnalyAndPostBase = new C2DGMesAnalyAndPostBase(_fix, AutoLine);
                        break;
                    default:
                        // Reached for enum values with no handler, for example C2_IC is not
                        // listed.
                        string msg = string.Format("数据解析上抛,未实现mes系统工位[{0}]的参数列表", mesOperator);
                        Common.LogFile.LogErr(msg);
                        throw new Exception(msg);
                }
                return mesAnalyAndPostBase;
            }

            /// <summary>
            /// Decides the upload type from the start mode. Shorting modes and the 2580 A/B modes
            /// first load step file names and read the fixture's formation type. They store that
            /// type in _fix.AnalyticThrowFlowType, which AddAttributes_MesOperation later reads for
            /// the shorting modes, and then match substrings in order. ZhongXin, HighCapacity and
            /// QiHang form modes return a fixed type without touching the step file. QiHang NG
            /// modes decide by station type. Anything unmatched ends in the exception at the
            /// bottom.
            /// </summary>
            public eMesOpera GetCurrMesOperaType(Common.SystemSet.StartMode mode, FixtureStatus _fix, AutoLine AutoLine)
            {
                if (Common.SystemSet.StartMode.FOR_LOCAL_6s == mode || Common.SystemSet.StartMode.CHENG == mode)
                {
                    if (!LoadDictStepFile(_fix, AutoLine))
                    {
                        throw new Exception("上抛参数时，加载工步文件名失败");
                    }
                    // FixtureID - 1 is the zero-based key that LoadDictStepFile has just confirmed
                    // exists, so this indexer cannot miss here.
                    var formationFlowType = Common.Step.GetFormationByStepName(_fix.DictStepFile[_fix.FixtureID - 1]);
                    _fix.AnalyticThrowFlowType = formationFlowType;
                    // This re-tests the same two modes as the enclosing branch, so it always holds
                    // here. The IC check runs first, so a formation type containing both "IC" and
                    // "DG" yields Shorting_IC.
                    if (Common.SystemSet.StartMode.FOR_LOCAL_6s == mode || Common.SystemSet.StartMode.CHENG == mode) // 设备短路工厅,两种方式，二选一
                    {
                        if (formationFlowType.Contains("IC"))
                        {
                            return eMesOpera.Shorting_IC;
                        }
                        else if (formationFlowType.Contains("AG"))
                        {
                            return eMesOpera.Shorting_AG;
                        }
                        else if (formationFlowType.Contains("BG"))
                        {
                            return eMesOpera.Shorting_BG;
                        }
                        else if (formationFlowType.Contains("CG"))
                        {
                            return eMesOpera.Shorting_CG;
                        }
                        else if (formationFlowType.Contains("DG"))
                        {
                            return eMesOpera.Shorting_DG;
                        }
                    }
                }
                else if (Common.SystemSet.StartMode.ZhongXin == mode || Common.SystemSet.StartMode.ZhongXin48_2k == mode)
                {
                    return eMesOpera.L52_IC;
                }
                else if (Common.SystemSet.StartMode.ZxFor2580_A == mode || Common.SystemSet.StartMode.ZxFor2580_B == mode) //2580 L1-L5-重新设计
                {
                    if (!LoadDictStepFile(_fix, AutoLine))
                    {
                        throw new Exception("上抛参数时，加载工步文件名失败");
                    }
                    var formationFlowType = Common.Step.GetFormationByStepName(_fix.DictStepFile[_fix.FixtureID - 1]);
                    _fix.AnalyticThrowFlowType = formationFlowType;
                    // Mode A maps to the L52 group and mode B to the C2 group. Neither checks
                    // "IC", so an IC-only formation type falls through to the final exception.
                    if (Common.SystemSet.StartMode.ZxFor2580_A == mode)
                    {
                        if (formationFlowType.Contains("AG"))
                        {
                            return eMesOpera.L52_AG;
                        }
                        else if (formationFlowType.Contains("BG"))
                        {
                            return eMesOpera.L52_BG;
                        }
                        else if (formationFlowType.Contains("CG"))
                        {
                            return eMesOpera.L52_CG;
                        }
                        else if (formationFlowType.Contains("DG"))
                        {
                            return eMesOpera.L52_DG;
                        }
                    }
                    if (Common.SystemSet.StartMode.ZxFor2580_B == mode)
                    {
                        if (formationFlowType.Contains("AG"))
                        {
                            return eMesOpera.C2_AG;
                        }
                        else if (formationFlowType.Contains("BG"))
                        {
                            return eMesOpera.C2_BG;
                        }
                        else if (formationFlowType.Contains("CG"))
                        {
                            return eMesOpera.C2_CG;
                        }
                        else if (formationFlowType.Contains("DG"))
                        {
                            return eMesOpera.C2_DG;
                        }
                    }
                }
                else if (Common.SystemSet.StartMode.HighCapacity == mode)
                {
                    return eMesOpera.N2;
                }
                else if (Common.SystemSet.StartMode.QiHang_BMS == mode || Common.SystemSet.StartMode.QiHang_HPPC == mode)
                {
                    return eMesOpera.QH_FORM;
                }
                else if (Common.SystemSet.StartMode.QiHang_NG_BMS == mode ||
                    Common.SystemSet.StartMode.QiHang_NG_HPPC == mode ||
                    Common.SystemSet.StartMode.QiHang_NG_XueQieDian_BMS == mode)
                {
                    int devID = 0;
                    int fixID = 0;
                    string strStationType = string.Empty;
                    // Resolves the fixture to its station type plus device and layer numbers. If
                    // the lookup fails, the message shows whatever numbers the call left behind.
                    if (!AutoLine.GetDevStationToFixID(_fix.FixtureID, ref strStationType, ref devID, ref fixID))
                    {
                        throw new Exception(string.Format("导出数据时，设备:{0} 层:{1}对应工位的参数为空，请配置", devID, fixID));
                    }

                    // The AG list is checked before the DG list, so a station type present in both
                    // gives QH_AG.
                    if (AutoLine.Config.ListAGProcessStation.Contains(strStationType))
                    {
                        return eMesOpera.QH_AG;
                    }
                    else if (AutoLine.Config.ListDGProcessStation.Contains(strStationType))
                    {
                        return eMesOpera.QH_DG;
                    }
                    else
                    {
                        throw new Exception(string.Format(Common.Resource.Resource1.ExportN2ErrorConfiguringStationType, strStationType));
                    }
                }
                // Reached when the mode matches no branch, or when a step-file mode's formation
                // type contains none of the expected substrings.
                string msg = string.Format("上抛参数时，没有找到mes的流程类型");
                Common.LogFile.LogErr(msg);
                throw new Exception(msg);
            }

            /// <summary>
            /// 加载工步文件名
            /// </summary>
            private bool LoadDictStepFile(FixtureStatus fix, AutoLine AutoLine)
            {
                // Walks the fixture's configured channels, using the zero-based fixture index. For
                // each channel that passes EliminationNoStartChl, it looks up the test ID and
                // checks that the channel exists. A missing channel fails at once with a tip. It
                // then calls GetStepNameAndTestName, ignoring both its result and the three
                // strings it fills.
                string strUID_TestStep = "";
                string strOcvName = "";
                string stepName = "";

                foreach (var item in AutoLine.Config.GetChlConfig(fix.FixtureID - 1))
                {
                    if (AutoLine.EliminationNoStartChl(fix, item))
                    {
                        uint testID = AutoLine.GetTestID(fix, item);
                        if (AutoLine.LookForChl(fix.FixtureID, item, false) == null)
                        {
                            // A single missing channel aborts the whole load, even if other
                            // channels would have supplied the step file name.
                            AutoLine.SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, string.Format("解析上抛数据失败，通道{0}不存在", item.Remark));
                            return false;
                        }
                        //这里主要是获得工步文件名,并不是要产生ocv数据，所以错误不当做处理错误
                        AutoLine.GetStepNameAndTestName(fix, item, testID, ref stepName, ref strOcvName, ref strUID_TestStep);
                    }
                }
                // Success depends only on DictStepFile having this fixture's key. If no channel
                // passes the filter, the loop does nothing and the result rests on what the
                // dictionary already held.
                if (!fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
                {
                    AutoLine.SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, string.Format("解析上抛数据失败，工步文件名不存在"));
                    return false;
                }
                return true;
            }
        }

        public partial class MesAnalyAndPostBase
        {
            //所有mes解析需用到AutoLine的内容，在创建时传递
            protected AutoLine _AutoLine;
            /// <summary>
            /// Reads _AutoLine.Config on every access, so helpers always see the current
            /// configuration object. It requires the constructor to have stored a non-null
            /// AutoLine.
            /// </summary>
            protected AutoLineSysConfig _config { get { return _AutoLine.Config; } }
            protected FixtureStatus fix;
            /// <summary>
            /// These initializers only matter before the first run, because ExecuteMesAnalyAndPost
            /// recreates the request, dictionary, result list and error text each time.
            /// </summary>
            protected MesRequestInfo _mesInfo = new MesRequestInfo();
            /// <summary>
            /// Records every name and value that AddAttributes accepts. A repeated name keeps only
            /// its last value.
            /// </summary>
            protected Dictionary<string, string> _dicAttributesNameAndAttributesValue = new Dictionary<string, string>();

            /// <summary>
            /// mes的错误信息
            /// </summary>
            protected string _ErrorMsg = string.Empty;
            //解析测试数据后的数据
            protected List<AnalyData> _listAnalyData = new List<AnalyData>();
            //上抛日志的类型
            protected Common.SystemSet.InterfaceType _mesLogType = Common.SystemSet.InterfaceType.Http_Send_Tool_Post_DATA;
            //上抛数据时用哪一个接口
            protected MesUrlType _mesUrlType = MesUrlType.postICResult;

            /// <summary>
            /// Stores the fixture and line references without checks. All helpers later dereference
            /// both.
            /// </summary>
            public MesAnalyAndPostBase(FixtureStatus _fix, AutoLine AutoLine)
            {
                _AutoLine = AutoLine;
                fix = _fix;
            }

            /// <summary>
            /// Template method that resets per-run state, then runs attribute setup, parsing,
            /// posting and result upload in that order. It stops at the first step returning false.
            /// The base versions of all four steps log and return false, so a true result needs a
            /// subclass that overrides each one. Any exception is logged with its stack and turned
            /// into false, without setting _ErrorMsg.
            /// </summary>
            public bool ExecuteMesAnalyAndPost()
            {
                try
                {
                    _mesInfo = new MesRequestInfo();
                    _dicAttributesNameAndAttributesValue = new Dictionary<string, string>();
                    _listAnalyData = new List<AnalyData>();
                    _ErrorMsg = string.Empty;

                    // Later steps work from the _mesInfo and attribute dictionary filled here, so
                    // this step comes first.
                    if (!SetMesParamAttributes())   //添加上抛参数的属性
                    {
                        return false;
                    }
                    if (!AnalyData())       //解析为对象
                    {
                        return false;
                    }
                    if (!PostData())    //上抛对象的数据
                    {
                        return false;
                    }
                    if (!UploadResult())    //上抛结果，字符串形式
                    {
                        return false;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr("执行mes解析上抛时异常:" + ex.ToString());
                    return false;
                }
            }

            /// <summary>
            /// 设置上抛参数的属性值
            /// </summary>
            protected virtual bool SetMesParamAttributes()
            {
                // Base fallback that records the message in _ErrorMsg as well as the log, so a
                // caller can tell which step was left to the default.
                _ErrorMsg = string.Format("设置mes参数属性的功能未实现");
                Common.LogFile.LogErr(_ErrorMsg);
                return false;
            }

            /// <summary>
            /// 解析数据
            /// </summary>
            protected virtual bool AnalyData()
            {
                _ErrorMsg = string.Format("解析数据的功能未实现");
                Common.LogFile.LogErr(_ErrorMsg);
                return false;
            }

            /// <summary>
            /// 上抛数据
            /// </summary>
            protected virtual bool PostData()
            {
                _ErrorMsg = string.Format("上抛数据的功能未实现");
                Common.LogFile.LogErr(_ErrorMsg);
                return false;
            }

            /// <summary>
            /// 上抛结果
            /// </summary>
            protected virtual bool UploadResult()
            {
                _ErrorMsg = string.Format("上抛结果，上抛是否成功的功能未实现");
                Common.LogFile.LogErr(_ErrorMsg);
                return false;
            }

            /// <summary>
            /// 成组调用的功能需添加的120个参数
            /// </summary>
            protected bool InvokMipostICResultExNeedParameter_whole()
            {
                //url配置
                if (!CommunicationUrlConfig())
                {
                    // A failure stops the sequence, but attributes written by earlier steps stay
                    // in _mesInfo and the dictionary until the next ExecuteMesAnalyAndPost resets
                    // them.
                    return false;
                }
                // After the connection settings, this variant takes Site directly from
                // _config.MesSite, unlike the per-lot variant, which resolves it through GetSite.
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.ActivityID), _config.MesAtivityID))
                {
                    return false;
                }
                if (!AddAttributes_MesControlSystemID())
                {
                    return false;
                }
                if (!AddAttributes_MesDcGroup())
                {
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.DcGroupVerison), _config.MesDcGroupVers))
                {
                    return false;
                }
                if (!AddAttributes_MesOperation())
                {
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.OperatRevision), _config.MesOperVersion))
                {
                    return false;
                }
                if (!AddAttributes_MesResource())
                {
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.Site), _config.MesSite))
                {
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.User), _config.MesUser))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// 逐个调用的功能需添加的120个参数
            /// </summary>
            protected bool InvokMipostICResultExNeedParameter_single(string strFileName)
            {
                // Reads the file name as underscore-separated fields: field 0 is the barcode and
                // field 3 is the channel. For example, "CELL01_A_B_7_X" gives ChannelID "07" and
                // StrBarcode "CELL01". Fewer than four fields throws IndexOutOfRangeException, and
                // a non-numeric field 3 throws FormatException; neither is caught here.
                string[] strComs = strFileName.Split('_');
                //cbid
                string channelid = string.Format("{0:00}", int.Parse(strComs[3]));
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.ChannelID), channelid))
                {
                    return false;
                }
                //条码
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.StrBarcode), strComs[0]))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// 成组调用的功能需添加的20个参数
            /// </summary>
            protected bool InvokMiDataCollectForProcessLotForEachNeedParameter_whole()
            {
                //mes地址配置
                if (!CommunicationUrlConfig())
                {
                    return false;
                }
                //mes资源配置，依赖通道配置
                if (!AddAttributes_MesResource())
                {
                    return false;
                }
                // The site is resolved per fixture through GetSite instead of read from
                // _config.MesSite. On failure the error goes to fix.Errorr and the operator tip
                // before returning.
                string strSite = "";
                if (!AutoLine.GetSite(fix, _config, out strSite))
                {
                    fix.Errorr = string.Format("Mes站点获取失败，请核查配置");
                    _AutoLine.SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, fix.Errorr);
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.Site), strSite))
                {
                    return false;
                }
                // This set also adds MesOverStationMode and MesFailedNC, both required non-blank
                // by AddAttributes, so an unconfigured value fails the whole sequence.
                if (!AddAttributes_MesOperation())
                {
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.OperatRevision), _config.MesOperVersion))
                {
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.DcGroupVerison), _config.MesDcGroupVers))
                {
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.User), _config.MesUser))
                {
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.ActivityID), _config.MesAtivityID))
                {
                    return false;
                }
                if (!AddAttributes_MesDcGroup())
                {
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.MesOverStationMode), _config.MesOverStationMode))
                {
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.MesFailedNC), _config.MesFailedNC))
                {
                    return false;
                }
                return true;
            }


            /// <summary>
            /// 逐个调用的功能需添加的20个参数
            /// </summary>
            protected bool InvokMiDataCollectForProcessLotForEachNeedParameter_single(string strFileName)
            {
                // The sfc is field 0 of the underscore-split file name. An empty file name gives
                // one empty field, which AddAttributes rejects as blank.
                string[] strComs = strFileName.Split('_');
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.sfc), strComs[0]))
                {
                    return false;
                }
                return true;
            }


            /// <summary>
            /// 使用反射赋值上抛参数
            /// </summary>
            private bool SetAttributesValue(MesRequestInfo mesInfo, string FieldName, string Value)
            {
                // Finds the public property by name and converts the text with Convert.ChangeType
                // to the property's type, so "30" into an int property becomes 30. An unknown name
                // makes GetProperty return null, and that failure, like a bad conversion, is
                // caught and reported as false.
                try
                {
                    Type type = mesInfo.GetType();
                    object obj = Convert.ChangeType(Value, type.GetProperty(FieldName).PropertyType);
                    type.GetProperty(FieldName).SetValue(mesInfo, obj, null);
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// 添加上抛参数属性及其值
            /// </summary>
            protected bool AddAttributes(string strAttributesName, string AttributesValue)
            {
                // Rejects null or whitespace values, sets the named MesRequestInfo property, then
                // records the pair in the dictionary. Each failure path writes fix.Errorr and
                // sends an error tip before returning false, so callers only propagate the false.
                try
                {
                    if (string.IsNullOrWhiteSpace(AttributesValue))
                    {
                        fix.Errorr = string.Format("Mes参数:{0},配置为空", strAttributesName);
                        _AutoLine.SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, fix.Errorr);
                        return false;
                    }
                    if (!SetAttributesValue(_mesInfo, strAttributesName, AttributesValue))
                    {
                        fix.Errorr = string.Format("设置Mes参数:{0},属性的值：{1}赋值失败", strAttributesName, AttributesValue);
                        _AutoLine.SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, fix.Errorr);
                        return false;
                    }
                    // Overwriting instead of calling Add lets a name be set twice, for example
                    // once by a group helper and again by a per-file helper, without throwing
                    // ArgumentException.
                    if (_dicAttributesNameAndAttributesValue.ContainsKey(strAttributesName))
                    {
                        _dicAttributesNameAndAttributesValue[strAttributesName] = AttributesValue;
                    }
                    else
                    {
                        _dicAttributesNameAndAttributesValue.Add(strAttributesName, AttributesValue);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    fix.Errorr = string.Format("添加Mes参数属性值时异常:{0}", ex.Message);
                    _AutoLine.SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, fix.Errorr);
                    Common.LogFile.LogErr(string.Format("添加Mes参数属性值时异常:{0}", ex.ToString()));
                    return false;
                }
            }
            /// <summary>
            /// 获取成员的名称
            /// </summary>
            protected string GetMemberName<T>(System.Linq.Expressions.Expression<Func<T>> memberExpression)
            {
                // Only the lambda's expression tree is inspected; it is never compiled or run. So
                // () => _mesInfo.ActivityID yields "ActivityID", the same name SetAttributesValue
                // looks up. A body that is not a plain member access, such as a method call,
                // throws InvalidCastException.
                System.Linq.Expressions.MemberExpression expressionBody = (System.Linq.Expressions.MemberExpression)memberExpression.Body;
                return expressionBody.Member.Name;
            }

            /// <summary>
            /// mes的url配置
            /// </summary>
            protected bool CommunicationUrlConfig()
            {
                // Sets user name, password and timeout before resolving the URL. Any blank setting
                // stops the sequence before the URL lookup runs.
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.MesUserName), _config.MesUserName))
                {
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.MesPasswd), _config.MesPasswd))
                {
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.MesTimeOut), _config.MesTimeout))
                {
                    return false;
                }
                string strUrl = string.Empty;
                // The URL depends on the fixture, the config, the current start mode and
                // _mesUrlType, so a subclass must set _mesUrlType before this runs to target
                // another interface.
                if (!AutoLine.GetMesUrl(fix, _config, _AutoLine._sysConfig.sysSet.StartModee, _mesUrlType, out strUrl))
                {
                    fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                    _AutoLine.SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, fix.Errorr);
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.URL), strUrl))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// mes must have parameter resource
            /// </summary>
            protected bool AddAttributes_MesResource()
            {
                // The lookup fills both the resource and a channel number. On failure that channel
                // number is put into the error message shown to the operator.
                string strResource = string.Empty;
                int chlid = 0;
                if (!_AutoLine.GetResource_ToFixID(fix.FixtureID, ref strResource, ref chlid))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.Export10PPM1Send4, chlid);
                    _AutoLine.SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, fix.Errorr);
                    return false;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.Resource), strResource))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// mes must have parameter DcGroup
            /// </summary>
            protected bool AddAttributes_MesDcGroup()
            {
                // With no DcGroup configured, a retest fixture posts "*B" and a first test posts
                // "*A". Any configured value, for example "G1", is posted unchanged whatever the
                // retest state.
                string strDCG = "";
                if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                {
                    // 非首次测试（相对于工站），自动带入B组；否则（即首次测试），自动带入A组；
                    if (fix.Retest)  //复测
                    {
                        strDCG = "*B";
                    }
                    else//首次
                    {
                        strDCG = "*A";
                    }
                }
                else
                {
                    //只要配置了就全部上抛一个DCG
                    strDCG = _config.MesDcGroup;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.DcGroup), strDCG))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// mes Mes Operation
            /// </summary>
            protected bool AddAttributes_MesOperation()
            {
                // QiHang projects are checked first and use the fixture's station name as the
                // operation. The two shorting modes look up fix.AnalyticThrowFlowType, which
                // GetCurrMesOperaType writes for those same modes, in DictFtsPostParamList. All
                // other modes use _config.MesOperation.
                string strMesOper = "";
                if (Common.SystemSet.IsQHAutoProject(_AutoLine._sysConfig.sysSet.StartModee)) //需要按照工位获取稼动并且mes工序名等于工位名
                {
                    int iDevID = 0;
                    int iFixID = 0;
                    string StationName = string.Empty;
                    if (!_AutoLine.GetDevStationToFixID(fix.FixtureID, ref StationName, ref iDevID, ref iFixID))
                    {
                        // Unlike the AddAttributes failures, this path and the lookup failure
                        // below only send a tip and leave fix.Errorr unchanged.
                        _AutoLine.SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, string.Format("解析和上抛化成测试数据时，设备:{0} 层:{1}对应工位的参数为空，请配置", iDevID, iFixID));
                        return false;
                    }
                    strMesOper = StationName;
                }
                else if (Common.SystemSet.StartMode.FOR_LOCAL_6s == _AutoLine._sysConfig.sysSet.StartModee || Common.SystemSet.StartMode.CHENG == _AutoLine._sysConfig.sysSet.StartModee)
                {
                    // A null DictFtsPostParamList and a missing flow-type key are treated alike,
                    // both ending in the same error tip.
                    if (_config.DictFtsPostParamList != null && _config.DictFtsPostParamList.ContainsKey(fix.AnalyticThrowFlowType))
                    {
                        strMesOper = _config.DictFtsPostParamList[fix.AnalyticThrowFlowType].mesOperator;
                    }
                    else
                    {
                        _AutoLine.SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, string.Format("解析和上抛化成测试数据时,获取工位失败,请配置"));
                        return false;
                    }
                }
                else
                {
                    strMesOper = _config.MesOperation;
                }
                if (!AddAttributes(GetMemberName<string>(() => _mesInfo.Operation), strMesOper))
                {
                    return false;
                }
                return true;
            }
        }
    }
}
