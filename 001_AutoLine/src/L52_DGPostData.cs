/*
 * Declares nested MiPostData subclasses that turn one cell test result into named parameters for
 * an MES upload. Each class holds a static list of parameter names, and its constructor stores a
 * class-specific integer in defaultParam and points fullParamNameList at that list. Its
 * SetMesParam override rebuilds paramArray by walking the list in order, taking values from a
 * typed test-result object and, for the last three names, from MesRequestInfo. L52_DG, C2_AG,
 * C2_BG and C2_CG carry that whole flow here, while C2_DGPostData supplies only its list and
 * constructor. SetMesParam replaces paramArray on each call, so an instance keeps only the latest
 * result.
 */
using System;
using System.Linq;

using AutoLine.WebReference_postIC;

using CATL.MES.CellTest;


namespace AutoLine
{
    public partial class AutoLine
    {
        #region L52_DGPostData获取方法
        /// <summary>
        /// Handles CellDGTestParams results for the L52 names. It differs from the CG form by two
        /// extra voltage entries, D2VOL and D4VOL, which make 23 parameters.
        /// </summary>
        class L52_DGPostData : MiPostData
        {
            #region L52_DG参数列表
            /// <summary>
            /// Twenty-three names: CAPAC, CellNO, the two voltages, DGC0–DGC4, DGD0–DGD3, DGFV,
            /// DGLC, DGLV, MV, STEP, TCCCV, TEMP, then the three request-side names. SetMesParam
            /// pairs each assignment with the name at the same index, so this order and the
            /// assignment order must change together.
            /// </summary>
            public static string[] L52_DGParamList = new string[]
            {
                    "CAPAC",
                    "CellNO",
                    "D2VOL",
                    "D4VOL",
                    "DGC0",
                    "DGC1",
                    "DGC2",
                    "DGC3",
                    "DGC4",
                    "DGD0",
                    "DGD1",
                    "DGD2",
                    "DGD3",
                    "DGFV",
                    "DGLC",
                    "DGLV",
                    "MV",
                    "STEP",
                    "TCCCV",
                    "TEMP",
                    "CHANNELID",
                    "BACKUPPATH",
                    "TIERID"
            };
            #endregion

            /// <summary>
            /// Sets the two inherited fields that describe this parameter set before any call to
            /// SetMesParam.
            /// </summary>
            public L52_DGPostData()
            {
                // A fixed integer for this class; C2_DGPostData assigns the same value.
                defaultParam = 0x72e201;
                // Stores a reference to the shared static array, not a copy, so a change to
                // L52_DGParamList is seen through fullParamNameList on every instance.
                fullParamNameList = L52_DGParamList;
            }
            // 设置mes参数
            public override bool SetMesParam(MesRequestInfo mesInfo,object objResult)
            {
                // A new 23-slot array on each call. It is created before the null check, so a
                // false return still leaves paramArray holding 23 empty slots rather than the
                // previous result.
                paramArray = new MiPostParam[L52_DGParamList.Count()];
                // A null objResult reaches the check below and yields false, while a non-null
                // object that is not CellDGTestParams throws InvalidCastException instead of
                // returning.
                CellDGTestParams testResult = (CellDGTestParams)objResult;
                if (testResult == null)
                {
                    return false;
                }
                //测试参数项个数、根据测试结果项List <model+check_date>
                int i = 0;
                // The slot index is read before i++ runs inside the argument list. So this writes
                // paramArray[0] with "CAPAC", and each following statement moves slot and name
                // forward together, ending with i at 23.
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.CAPAC),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.CellNo),
                                                ParameterDataType.TEXT);
                // D2VOL and D4VOL sit at indices 2 and 3, right after the cell number. All later
                // DG values are therefore two positions further on than the matching CG entries.
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.D2VOL),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.D4VOL),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.DGC0),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.DGC1),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.DGC2),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.DGC3),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.DGC4),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.DGD0),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.DGD1),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.DGD2),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.DGD3),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.DGFV),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.DGLC),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.DGLV),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.MV),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.STEP),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.TCCCV),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", testResult.TEMP),
                                                ParameterDataType.NUMBER);
                // CHANNELID, BACKUPPATH and TIERID take indices 20–22 and are sent as TEXT. For a
                // numeric ChannelID, "{0:00}" pads to two digits, e.g. 7 becomes "07", and a value
                // of 100 or more keeps all its digits.
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0:00}", mesInfo.ChannelID),
                                                ParameterDataType.TEXT);
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0}", mesInfo.BackupPath),
                                                ParameterDataType.TEXT);
                // ControlSystemID is parsed as a whole number and then padded, so " 9" becomes
                // "09" and "-3" becomes "-03". An empty, non-numeric or too-large string throws,
                // and the method then neither finishes filling paramArray nor returns a result.
                paramArray[i] = new MiPostParam(L52_DGParamList[i++],
                                                string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)),
                                                ParameterDataType.TEXT);
                // True means every one of the 23 slots was filled in list order.
                return true;
            }
        }
        #endregion

        #region C2_AGPostData获取方法
        /// <summary>
        /// Handles CellAGTestParams results. Here the AG measurements come first in the list and
        /// CAPAC and CellNO follow them, unlike the DG and CG forms.
        /// </summary>
        class C2_AGPostData : MiPostData
        {
            #region C2_AG参数列表
            /// <summary>
            /// Twenty-one names: AGC0–AGC4, AGD0–AGD3, AGFV, AGLC, AGLV (indices 0–11), then CAPAC
            /// at 12 and CellNO at 13, MV, STEP, TCCCV, TEMP, and the three request-side names at
            /// 18–20.
            /// </summary>
            public static string[] C2_AGParamList = new string[]
            {
                    "AGC0",
                    "AGC1",
                    "AGC2",
                    "AGC3",
                    "AGC4",
                    "AGD0",
                    "AGD1",
                    "AGD2",
                    "AGD3",
                    "AGFV",
                    "AGLC",
                    "AGLV",
                    "CAPAC",
                    "CellNO",
                    "MV",
                    "STEP",
                    "TCCCV",
                    "TEMP",
                    "CHANNELID",
                    "BACKUPPATH",
                    "TIERID"
            };
            #endregion

            /// <summary>
            /// Sets defaultParam and fullParamNameList for the AG parameter set.
            /// </summary>
            public C2_AGPostData()
            {
                // A fixed integer used only by this class in this document; the other classes
                // assign different values.
                defaultParam = 0x1c9e01;
                fullParamNameList = C2_AGParamList;
            }
            // 设置mes参数
            public override bool SetMesParam(MesRequestInfo mesInfo,object objResult)
            {
                // Twenty-one slots, replaced on every call before the result is checked.
                paramArray = new MiPostParam[C2_AGParamList.Count()];
                // A null result reaches the false return below, while any other type throws on
                // this cast.
                CellAGTestParams testResult = (CellAGTestParams)objResult;
                if (testResult == null)
                {
                    return false;
                }
                //测试参数项个数、根据测试结果项List <model+check_date>
                int i = 0;
                // The data type is qualified through WebReference, not through the
                // WebReference_postIC namespace imported at the top of the file. The BG and CG
                // classes below use the same form, while L52_DGPostData uses the imported name.
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.AGC0),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.AGC1),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.AGC2),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.AGC3),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.AGC4),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.AGD0),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.AGD1),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.AGD2),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.AGD3),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.AGFV),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.AGLC),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.AGLV),
                                                WebReference.ParameterDataType.NUMBER);
                // CAPAC lands in slot 12 because the AG values fill slots 0–11 first. Moving it
                // here without also moving "CAPAC" in C2_AGParamList would pair the capacity with
                // an AG name.
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.CAPAC),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.CellNo),
                                                WebReference.ParameterDataType.TEXT);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.MV),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.STEP),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.TCCCV),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", testResult.TEMP),
                                                WebReference.ParameterDataType.NUMBER);
                // The request-side values begin at slot 18. The channel is padded with "{0:00}",
                // so a numeric 5 is sent as "05".
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0:00}", mesInfo.ChannelID),
                                                WebReference.ParameterDataType.TEXT);
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0}", mesInfo.BackupPath),
                                                WebReference.ParameterDataType.TEXT);
                // int.Parse turns ControlSystemID into a number before padding, e.g. "2" becomes
                // "02". A string that does not parse throws here, with slots 0–19 already filled.
                paramArray[i] = new MiPostParam(C2_AGParamList[i++],
                                                string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)),
                                                WebReference.ParameterDataType.TEXT);
                return true;
            }
        }
        #endregion

        #region C2_BGPostData获取方法
        /// <summary>
        /// Handles CellBGTestParams results with the same 21-slot layout as C2_AGPostData, BG
        /// values first.
        /// </summary>
        class C2_BGPostData : MiPostData
        {
            #region C2_BG参数列表
            /// <summary>
            /// BGC0–BGC4, BGD0–BGD3, BGFV, BGLC, BGLV in slots 0–11, CAPAC at 12, CellNO at 13,
            /// then MV, STEP, TCCCV, TEMP and the three request-side names. The assignments in
            /// SetMesParam follow exactly this order.
            /// </summary>
            public static string[] C2_BGParamList = new string[]
            {
                    "BGC0",
                    "BGC1",
                    "BGC2",
                    "BGC3",
                    "BGC4",
                    "BGD0",
                    "BGD1",
                    "BGD2",
                    "BGD3",
                    "BGFV",
                    "BGLC",
                    "BGLV",
                    "CAPAC",
                    "CellNO",
                    "MV",
                    "STEP",
                    "TCCCV",
                    "TEMP",
                    "CHANNELID",
                    "BACKUPPATH",
                    "TIERID",
            };
            #endregion

            /// <summary>
            /// Sets defaultParam and fullParamNameList for the BG parameter set.
            /// </summary>
            public C2_BGPostData()
            {
                // A fixed integer that C2_CGPostData also assigns.
                defaultParam = 0x1fffff;
                fullParamNameList = C2_BGParamList;
            }
            // 设置mes参数
            public override bool SetMesParam(MesRequestInfo mesInfo,object objResult)
            {
                // Twenty-one fresh slots per call, allocated even when the method then returns
                // false.
                paramArray = new MiPostParam[C2_BGParamList.Count()];
                // Unlike the C2_AG form, this casts to CellBGTestParams. Passing an AG or CG
                // result object throws InvalidCastException rather than returning false.
                CellBGTestParams testResult = (CellBGTestParams)objResult;
                if (testResult == null)
                {
                    return false;
                }
                //测试参数项个数、根据测试结果项List <model+check_date>
                int i = 0;
                // Same pattern as above: the slot index is read before i++. Slot 0 therefore gets
                // "BGC0" and the counter reaches 21 after the last assignment.
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.BGC0),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.BGC1),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.BGC2),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.BGC3),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.BGC4),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.BGD0),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.BGD1),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.BGD2),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.BGD3),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.BGFV),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.BGLC),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.BGLV),
                                                WebReference.ParameterDataType.NUMBER);
                // CAPAC at slot 12 and CellNO at slot 13, the cell number being sent as TEXT while
                // every measurement is sent as NUMBER.
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.CAPAC),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.CellNo),
                                                WebReference.ParameterDataType.TEXT);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.MV),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.STEP),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.TCCCV),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", testResult.TEMP),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0:00}", mesInfo.ChannelID),
                                                WebReference.ParameterDataType.TEXT);
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0}", mesInfo.BackupPath),
                                                WebReference.ParameterDataType.TEXT);
                // TIERID carries the parsed and padded ControlSystemID, e.g. "11" stays "11". A
                // non-numeric value throws after twenty slots are set.
                paramArray[i] = new MiPostParam(C2_BGParamList[i++],
                                                string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)),
                                                WebReference.ParameterDataType.TEXT);
                return true;
            }
        }
        #endregion

        #region C2_CGPostData获取方法
        /// <summary>
        /// Handles CellCGTestParams results for the C2 names. Its list repeats L52_CGParamList name
        /// for name but is a separate array.
        /// </summary>
        class C2_CGPostData : MiPostData
        {
            #region C2_CG参数列表
            /// <summary>
            /// Twenty-one names with CAPAC and CellNO first, then CGC0–CGC4, CGD0–CGD3, CGFV, CGLC,
            /// CGLV, MV, STEP, TCCCV, TEMP and the three request-side names. Changing this list
            /// does not change L52_CGParamList, and each must match its own SetMesParam.
            /// </summary>
            public static string[] C2_CGParamList = new string[]
            {
                    "CAPAC",
                    "CellNO",
                    "CGC0",
                    "CGC1",
                    "CGC2",
                    "CGC3",
                    "CGC4",
                    "CGD0",
                    "CGD1",
                    "CGD2",
                    "CGD3",
                    "CGFV",
                    "CGLC",
                    "CGLV",
                    "MV",
                    "STEP",
                    "TCCCV",
                    "TEMP",
                    "CHANNELID",
                    "BACKUPPATH",
                    "TIERID",
            };
            #endregion

            /// <summary>
            /// Sets defaultParam and fullParamNameList for the C2 CG parameter set.
            /// </summary>
            public C2_CGPostData()
            {
                // The same integer as C2_BGPostData uses.
                defaultParam = 0x1fffff;
                fullParamNameList = C2_CGParamList;
            }
            // 设置mes参数
            public override bool SetMesParam(MesRequestInfo mesInfo,object objResult)
            {
                paramArray = new MiPostParam[C2_CGParamList.Count()];
                // The same result type as L52_CGPostData takes, so either class can format a
                // CellCGTestParams object. A null result returns false, and a different type
                // throws.
                CellCGTestParams testResult = (CellCGTestParams)objResult;
                if (testResult == null)
                {
                    return false;
                }
                //测试参数项个数、根据测试结果项List <model+check_date>
                int i = 0;
                // CAPAC goes into slot 0 and CellNO into slot 1 here, the reverse of the AG and BG
                // layout where the measurements lead.
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CAPAC),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CellNo),
                                                WebReference.ParameterDataType.TEXT);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CGC0),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CGC1),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CGC2),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CGC3),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CGC4),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CGD0),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CGD1),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CGD2),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CGD3),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CGFV),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CGLC),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.CGLV),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.MV),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.STEP),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.TCCCV),
                                                WebReference.ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", testResult.TEMP),
                                                WebReference.ParameterDataType.NUMBER);
                // Slots 18–20 come from the request. The channel is padded to two digits when
                // numeric, and the backup path is sent unchanged with "{0}".
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0:00}", mesInfo.ChannelID),
                                                WebReference.ParameterDataType.TEXT);
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0}", mesInfo.BackupPath),
                                                WebReference.ParameterDataType.TEXT);
                // TIERID is built from ControlSystemID: "8" gives "08". A null or non-numeric
                // string throws instead of producing a false return.
                paramArray[i] = new MiPostParam(C2_CGParamList[i++],
                                                string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)),
                                                WebReference.ParameterDataType.TEXT);
                return true;
            }
        }
        #endregion

        #region C2_DGPostData获取方法
        partial class C2_DGPostData : MiPostData
        {
            #region C2_DG参数列表
            /// <summary>
            /// The same 23 names in the same order as L52_DGParamList, held as a separate array, so
            /// a change to one list does not reach the other.
            /// </summary>
            public static string[] C2_DGParamList = new string[]
            {
                    "CAPAC",
                    "CellNO",
                    "D2VOL",
                    "D4VOL",
                    "DGC0",
                    "DGC1",
                    "DGC2",
                    "DGC3",
                    "DGC4",
                    "DGD0",
                    "DGD1",
                    "DGD2",
                    "DGD3",
                    "DGFV",
                    "DGLC",
                    "DGLV",
                    "MV",
                    "STEP",
                    "TCCCV",
                    "TEMP",
                    "CHANNELID",
                    "BACKUPPATH",
                    "TIERID"
            };
            #endregion

            /// <summary>
            /// Sets the inherited fields for the C2 DG parameter set with the same default integer
            /// as L52_DGPostData.
            /// </summary>
            public C2_DGPostData()
            {
                // The integer is copied as given. fullParamNameList below receives a reference to
                // C2_DGParamList, not a copy.
                defaultParam = 0x72e201;
                fullParamNameList = C2_DGParamList;
            }
        }
        #endregion
    }
}
