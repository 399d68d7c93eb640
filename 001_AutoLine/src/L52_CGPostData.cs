/*
 * Builds the MES upload parameters for a CG test result. SetMesParam takes a CellCGTestParams
 * object and the request info. It fills the inherited paramArray with one MiPostParam per name in
 * L52_CGParamList, pairing names and values by position: eighteen values come from the test result
 * and the last three from the request. It returns false only when the result is null, and an
 * object of another type makes the cast throw.
 */
using System;
using System.Linq;

using AutoLine.WebReference_postIC;

using CATL.MES.CellTest;


namespace AutoLine
{
    public partial class AutoLine
    {
        #region L52_CGPostData获取方法
        partial class L52_CGPostData : MiPostData
        {
            #region L52_CG参数列表
            /// <summary>
            /// Twenty-one names in upload order. Each name's index must match the order of the
            /// assignments in SetMesParam, because both use the same counter. Inserting or moving a
            /// name here without moving its assignment shifts every later value onto the wrong
            /// name.
            /// </summary>
            public static string[] L52_CGParamList = new string[]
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

            // 设置mes参数
            public override bool SetMesParam(MesRequestInfo mesInfo,object objResult)
            {
                // The array is replaced on every call and sized from the name list (Count() on an
                // array equals its Length). It is allocated even when the method then returns
                // false, which leaves 21 empty slots behind.
                paramArray = new MiPostParam[L52_CGParamList.Count()];
                // A direct cast: a null result passes through to the check below, while an object
                // of any other type throws InvalidCastException here.
                CellCGTestParams testResult = (CellCGTestParams)objResult;
                if (testResult == null)
                {
                    return false;
                }
                //测试参数项个数、根据测试结果项List <model+check_date>
                int i = 0;
                // The target slot paramArray[i] is evaluated before the right-hand side runs i++.
                // So this call writes slot 0 with name 0 ("CAPAC") and leaves i at 1, and every
                // following line repeats the pattern, keeping slot and name index equal.
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CAPAC),
                                                ParameterDataType.NUMBER);
                // The cell number is the only test-result value sent as TEXT. "{0}" formats with
                // the current culture, so a numeric value's decimal separator follows that
                // culture, and a null value becomes an empty string.
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CellNo),
                                                ParameterDataType.TEXT);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CGC0),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CGC1),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CGC2),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CGC3),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CGC4),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CGD0),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CGD1),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CGD2),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CGD3),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CGFV),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CGLC),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.CGLV),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.MV),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.STEP),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.TCCCV),
                                                ParameterDataType.NUMBER);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", testResult.TEMP),
                                                ParameterDataType.NUMBER);
                // The last three entries come from the request, not the test result. For a numeric
                // channel, "{0:00}" pads to at least two digits: 3 gives "03", and 12 stays "12".
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0:00}", mesInfo.ChannelID),
                                                ParameterDataType.TEXT);
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0}", mesInfo.BackupPath),
                                                ParameterDataType.TEXT);
                // TIERID is filled from ControlSystemID. int.Parse accepts "4" or " 4", and the
                // result is padded to "04". A null, non-numeric or out-of-range string throws here
                // after the first twenty slots are already set.
                paramArray[i] = new MiPostParam(L52_CGParamList[i++],
                                                string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)),
                                                ParameterDataType.TEXT);
                // Reaching this line means all 21 slots hold a parameter.
                return true;
            }
        }
        #endregion
    }
}
