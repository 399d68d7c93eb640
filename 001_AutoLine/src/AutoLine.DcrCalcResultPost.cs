/*
 * Turns the per-channel CSV files of a DCR test into computed DCR values, backs them up in one CSV
 * and uploads them to MES through the miDataCollectForProcessLotForEach web service.
 * CalcDcrResultAndBackUpData calls LoadDcrTestData for every entry in the fixture's data folder
 * and appends one DcrCalcResult per entry to a caller-supplied list. PostDcrTestResult turns
 * configuration and fixture state into a MesRequestInfo and passes that list to PostDCRCalcResult,
 * which sends one request per result. The list filled by the calculation step is the input of the
 * upload step, which rejects an empty list. The bool methods report failure by logging and
 * returning false rather than throwing, and LogMESHit sends each MES message both to the MES log
 * and to MesTip subscribers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using AutoLine.WebReference_postDCR;
using static Common.SystemSet;

namespace AutoLine
{

    public partial class AutoLine
    {
        #region 上抛MES结果DCR的函数
        /// <summary>
        /// 上抛MES结果DCR
        /// </summary>
        /// <returns></returns>
        private bool PostDCRCalcResult(FixtureStatus fix, MesRequestInfo requestInfo, List<DcrCalcResult> listDcrResult, ref List<DcrResponseResult> listDcrResponseData, ref miDataCollectForProcessLotForEachResponse DcrResponse)
        {
            // Returns true when every request finished without an exception, even if MES rejected
            // some or all barcodes, because per-barcode rejections are only logged. Any exception,
            // such as an unparsable timeout or a transport fault, abandons the remaining results
            // and returns false. DcrResponse is reassigned on each request, so on return it holds
            // the reply to the last request that completed.
            try
            {
                // The client is set up once and reused for every request in the loop. int.Parse on
                // MesTimeOut throws on blank or non-numeric text, which reaches the catch and
                // returns false before anything is sent.
                MiDataCollectForProcessLotForEachServiceService service = new MiDataCollectForProcessLotForEachServiceService
                {
                    Url = requestInfo.URL,
                    Timeout = int.Parse(requestInfo.MesTimeOut),
                    Credentials = new NetworkCredential(requestInfo.MesUserName, requestInfo.MesPasswd),
                    PreAuthenticate = true
                };
                // These header fields, with the tray code sent as processLot, are shared by every
                // request. Only sfcArray is replaced on each pass of the loop below.
                dataCollectForProcessLotForEachRequest DataCollectForProcessLotForEachRequest = new dataCollectForProcessLotForEachRequest
                {
                    activityID = requestInfo.ActivityID,
                    modeProcessSfc = ModeProcessSfc.MODE_COMPLETE_SFC_POST_DC,
                    operation = requestInfo.Operation,
                    operationRevision = requestInfo.OperatRevision,
                    processLot = requestInfo.TrayCode,
                    resource = requestInfo.Resource,
                    site = requestInfo.Site,
                    user = requestInfo.User
                };

                // One web-service call is made per DCR result. Each pass builds the parameter data
                // for result i, attaches it, sends it and logs the reply before moving on to the
                // next result.
                for (int i = 0; i < listDcrResult.Count; i++)
                {

                    // A new array sized to the whole list is created on each pass and only slot i
                    // is filled, so each request carries the data of a single barcode.
                    dataCollectSfcParametricData[] sfcArray = new dataCollectSfcParametricData[listDcrResult.Count];

                    sfcArray[i] = new dataCollectSfcParametricData();

                    sfcArray[i].sfc = listDcrResult[i].StrBarcode;
                    sfcArray[i].dcGroup = requestInfo.DcGroup;
                    sfcArray[i].dcGroupRevision = requestInfo.DcGroupVerison;
                    // Parameters are added in a fixed order, and j always indexes the entry just
                    // added. Each name comes from DcrValueTypeNormal or DcrValueTypeRetest
                    // depending on fix.Retest, and both branches use the same table position.
                    List<machineIntegrationParametricData> listParam = new List<machineIntegrationParametricData>();
                    int j = 0;
                    listParam.Add(new machineIntegrationParametricData());
                    if (!fix.Retest)
                    {
                        listParam[j].name = DcrValueTypeNormal[0];
                    }
                    else
                    {
                        listParam[j].name = DcrValueTypeRetest[0];
                    }
                    // First parameter: the test time as text, taken from column 9 of the CSV row
                    // that supplied V1.
                    listParam[j].value = listDcrResult[i].DcrTime;
                    listParam[j].dataType = ParameterDataType.TEXT;

                    listParam.Add(new machineIntegrationParametricData());
                    j++;
                    if (!fix.Retest)
                    {
                        listParam[j].name = DcrValueTypeNormal[1];
                    }
                    else
                    {
                        listParam[j].name = DcrValueTypeRetest[1];
                    }
                    // Second parameter: the channel number padded to two digits, so channel 7 is
                    // sent as "07" and channel 12 as "12". Index 1 is the same entry as j at this
                    // point.
                    listParam[1].value = $"{listDcrResult[i].ChlNo:00}";
                    listParam[1].dataType = ParameterDataType.NUMBER;

                    listParam.Add(new machineIntegrationParametricData());
                    j++;
                    if (!fix.Retest)
                    {
                        listParam[j].name = DcrValueTypeNormal[2];
                    }
                    else
                    {
                        listParam[j].name = DcrValueTypeRetest[2];
                    }
                    // Third parameter: the temperature text read with V2, or "0" when it was
                    // blank.
                    listParam[j].value = listDcrResult[i].DcrTemp;
                    listParam[j].dataType = ParameterDataType.NUMBER;

                    listParam.Add(new machineIntegrationParametricData());
                    j++;
                    if (!fix.Retest)
                    {
                        listParam[j].name = DcrValueTypeNormal[3];
                    }
                    else
                    {
                        listParam[j].name = DcrValueTypeRetest[3];
                    }
                    // Fourth parameter: the DCR value produced by LoadDcrTestData, scaled by 1000
                    // and compensated when compensation is enabled.
                    listParam[j].value = listDcrResult[i].CalcResult;
                    listParam[j].dataType = ParameterDataType.NUMBER;
                    
                    // Position 4 of the name tables is not used; this fifth parameter takes its
                    // name from position 5.
                    listParam.Add(new machineIntegrationParametricData());
                    j++;
                    if (!fix.Retest)
                    {
                        listParam[j].name = DcrValueTypeNormal[5];
                    }
                    else
                    {
                        listParam[j].name = DcrValueTypeRetest[5];
                    }
                    // The fixture ID is sent as text padded to two digits, so fixture 3 becomes
                    // "03".
                    listParam[j].value = $"{listDcrResult[i].FixId:00}";
                    listParam[j].dataType = ParameterDataType.TEXT;
                    // A sixth parameter, named from position 6, is added only in
                    // FhtDischargePriDCR mode. This matches the extra Capacity column that
                    // CalcDcrResultAndBackUpData writes in that mode.
                    if (StartModee == StartMode.FhtDischargePriDCR)
                    {
                        listParam.Add(new machineIntegrationParametricData());
                        j++;
                        if (!fix.Retest)
                        {
                            listParam[j].name = DcrValueTypeNormal[6];
                        }
                        else
                        {
                            listParam[j].name = DcrValueTypeRetest[6];
                        }
                        // DcrDischargeCap holds text, and a format specifier has no effect on a
                        // string, so the capacity is sent exactly as read from the CSV, or as "0".
                        listParam[j].value = $"{listDcrResult[i].DcrDischargeCap:00}";
                        listParam[j].dataType = ParameterDataType.NUMBER;

                    }


                    sfcArray[i].parametricDataArray = listParam.ToArray();

                    // The outgoing values are logged before the send, so they are recorded even if
                    // the call then throws.
                    string logFlag = string.Format(Common.Resource.ResourceN.Auto10PPMnLogMES2,
                        listDcrResult[i].StrBarcode, requestInfo.DcGroup, listDcrResult[i].DcrTime, listDcrResult[i].ChlNo,
                        listDcrResult[i].DcrTemp, listDcrResult[i].CalcResult, listDcrResult[i].FixId);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.Info, InterfaceType.InterfaceDCResult, logFlag);

                    // Replaces the array from the previous pass on the shared request object.
                    DataCollectForProcessLotForEachRequest.sfcArray = sfcArray;

                    miDataCollectForProcessLotForEach r_input = new miDataCollectForProcessLotForEach
                    {
                        DataCollectForProcessLotForEachRequest = DataCollectForProcessLotForEachRequest
                    };

                    // Synchronous call that blocks until a reply arrives or the timeout elapses. A
                    // timeout or transport error throws into the catch.
                    DcrResponse = service.miDataCollectForProcessLotForEach(r_input);

                    // The code and message describe the whole request. Per-barcode outcomes are in
                    // resultArray, and a null resultArray is treated as an empty one.
                    int nResultCode = DcrResponse.@return.code;
                    string strMessage = DcrResponse.@return.message;
                    List<dataCollectResultArrayData> DcrResult = new List<dataCollectResultArrayData>();
                    if (DcrResponse.@return.resultArray != null)
                    {
                        DcrResult = new List<dataCollectResultArrayData>(DcrResponse.@return.resultArray);
                    }

                    LogMESHit(fix.FixtureID, Common.Log.Leaver.Info, InterfaceType.InterfaceDCResult,
                        string.Format(Common.Resource.Resource2.Auto10PPM2LogMES8, nResultCode, strMessage));

                    // Barcodes with result code 0 are gathered into one summary string such as
                    // "BC1_0,BC2_0,". Each non-zero code is logged on its own as an error together
                    // with its message. An empty result array is logged as an error with the
                    // overall message. None of these cases changes the return value.
                    if (DcrResult.Count > 0)
                    {
                        string strTemp = "";
                        for (int k = 0; k < DcrResult.Count; k++)
                        {
                            DcrResponseResult responData = new DcrResponseResult
                            {
                                StrBarcode = DcrResult[k].sfc,
                                ResultCode = DcrResult[k].resultCode,
                                ErrorMessage = DcrResult[k].errorMessage

                            };

                            if (responData.ResultCode == 0)
                            {
                                strTemp += string.Format("{0}_{1}", responData.StrBarcode, responData.ResultCode);
                                strTemp += ",";
                            }
                            else
                            {
                                LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, InterfaceType.InterfaceDCResult,
                                    string.Format(Common.Resource.ResourceN.Auto10PPMnLogMES3, responData.StrBarcode,
                                        responData.ResultCode, responData.ErrorMessage));
                            }

                        }
                        // The summary is logged even when no barcode succeeded, in which case it
                        // is empty.
                        LogMESHit(fix.FixtureID, Common.Log.Leaver.Info, InterfaceType.InterfaceDCResult, string.Format(Common.Resource.Resource1.Auto10PPM1LogMES17, strTemp));
                    }
                    else
                    {
                        LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, InterfaceType.InterfaceDCResult,
                            string.Format(Common.Resource.Resource1.Auto10PPM1LogMES18, strMessage));
                    }
                }
                // Reached only when every per-result call returned without throwing.
                return true;
            }
            catch (Exception ex)
            {
                // The exception message goes to the exception channel of the MES log and to MesTip
                // subscribers.
                LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, InterfaceType.InterfaceException,
                    string.Format(Common.Resource.Resource1.Auto10PPM1LogMES19, ex.Message));

                return false;
            }
        }
        #endregion


        #region DCR测试数据到处理函数
        /// <summary>
        /// Reads one channel's test CSV and fills dcrResult with barcode, time, channel, V1, V2,
        /// current, temperature, discharge capacity and the computed DCR. The configured step IDs
        /// for V1, V2 and the current decide which rows supply each value, and the file's last row
        /// is the fallback when a step never appears. Returns false when V2 or the current is blank
        /// or when anything throws. Fields set before a failure stay in dcrResult, and
        /// CalcDcrResultAndBackUpData adds the result to its list anyway.
        /// </summary>
        private bool LoadDcrTestData(FixtureStatus fix, string strPath, ref DcrCalcResult dcrResult)
        {
            try
            {
                // The reader is indexed as [row, column] starting from 1, and RowCount is the
                // index of the last row.
                Common.CsvStreamReader reader = new Common.CsvStreamReader(strPath);
                string strV1 = "";
                string strV2 = "";
                string strC = "";
                string strTemp = "";
                string strDischargeCap = "";

                // Once a bGet flag is set, its value is never overwritten by later rows. The
                // bReach flags record that the step was seen, and only they suppress the last-row
                // fallback for V2 and for the current.
                bool bGetV1, bGetV2, bGetC, bReachV2, bReachC;
                bGetV1 = false;
                bGetV2 = false;
                bGetC = false;
                bReachV2 = false;
                bReachC = false;

                double dV1 = 0;
                double dV2 = 0;
                double dC = 0;
                double dDcrValue = 0, dTempComval = 0;
                double dTemp = 0;
                // Each step ID is read once. The matching .T setting selects between the 大于 rule,
                // which the code applies as CurrStepID > StepID, and exact matching.
                int nDcrV1Stepid = _config.DcrV1.StepID;
                int nDcrV2Stepid = _config.DcrV2.StepID;
                int nDcrI1Stepid = _config.DcrI1.StepID;

                // 从csv文件名中获取通道号
                string[] str = strPath.Split(new string[] { "\\" }, StringSplitOptions.None);
                int nIndex = str.Count();
                string[] strName = str[nIndex - 1].Split(new string[] { "_" }, StringSplitOptions.None);
                // The channel is the fourth "_"-separated field of the file name, and the path is
                // split on backslashes only. A name such as a_b_c_05_d.csv gives channel 5. A name
                // with fewer fields, or a non-numeric field, throws and the load returns false.
                dcrResult.ChlNo = int.Parse(strName[3]);

                // Fewer than 8 columns is an error. It is thrown here and turned into a false
                // return by the catch.
                if (reader.ColCount < 8)
                {
                    throw (new Exception("csv column count error"));
                }

                #region for 读取全开始
                // Single pass over the data rows, starting at row 2. Column 4 holds the step ID
                // and must parse as an integer on every row; otherwise the whole load fails.
                for (int k = 2; k <= reader.RowCount; k++)
                {
                    int CurrStepID = int.Parse(reader[k, 4]);

                    #region V1
                    // Under the 大于 rule, V1 comes from the row before the first row whose step ID
                    // exceeds the configured one, which is the last row at or below that step.
                    // Example: with step IDs 1,1,2,2,3 and a V1 step of 2, the step-3 row is row
                    // k, so row k−1 supplies the voltage (column 6), barcode (column 1) and time
                    // (column 9).
                    if (_config.DcrV1.T == Common.SysSet.DcrCndParam.type.大于)
                    {
                        if (CurrStepID > nDcrV1Stepid)
                        {
                            if (!bGetV1)
                            {
                                strV1 = reader[k - 1, 6];
                                dcrResult.StrBarcode = reader[k - 1, 1];
                                dcrResult.DcrTime = reader[k - 1, 9];
                                bGetV1 = true;

                                // A blank voltage is logged, replaced by "0" and recorded in
                                // fix.Errorr, and reading continues.
                                if (string.IsNullOrWhiteSpace(strV1))
                                {
                                    fix.Errorr = "获取DCR测试电压值V1为空,默认给0";
                                    Common.LogFile.LogErr(fix.Errorr);
                                    strV1 = "0";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Under exact matching, the first row whose step ID equals the configured
                        // one supplies V1, the barcode and the time from that same row.
                        if (CurrStepID == nDcrV1Stepid)
                        {
                            if (!bGetV1)
                            {
                                strV1 = reader[k, 6];
                                dcrResult.StrBarcode = reader[k, 1];
                                dcrResult.DcrTime = reader[k, 9];
                                bGetV1 = true;

                                if (string.IsNullOrWhiteSpace(strV1))
                                {
                                    fix.Errorr = "获取DCR测试电压值V1为空,默认给0";
                                    Common.LogFile.LogErr(fix.Errorr);
                                    strV1 = "0";
                                }
                            }

                        }
                    }
                    #endregion


                    #region V2
                    // V2 follows the same row rules as V1 and also takes the temperature from
                    // column 11. Setting bReachV2 blocks the last-row fallback after the loop.
                    if (_config.DcrV2.T == Common.SysSet.DcrCndParam.type.大于)
                    {
                        if (CurrStepID > nDcrV2Stepid)
                        {
                            bReachV2 = true;
                            if (!bGetV2)
                            {
                                strV2 = reader[k - 1, 6];
                                strTemp = reader[k - 1, 11];
                                bGetV2 = true;

                                if (string.IsNullOrWhiteSpace(strV2))
                                {
                                    fix.Errorr = "获取DCR测试电压值V2为空,默认给0";
                                    Common.LogFile.LogErr(fix.Errorr);
                                    strV2 = "0";

                                }
                            }

                        }
                    }
                    else
                    {

                        // In exact mode a blank V2 is not defaulted here. The check after the loop
                        // catches it and fails the load.
                        if (CurrStepID == nDcrV2Stepid)
                        {
                            bReachV2 = true;
                            if (!bGetV2)
                            {
                                strV2 = reader[k, 6];
                                strTemp = reader[k, 11];
                                bGetV2 = true;
                            }

                        }
                    }

                    #endregion

                    #region C1

                    // The current comes from column 5 under the same row rules, using the DcrI1
                    // step.
                    if (_config.DcrI1.T == Common.SysSet.DcrCndParam.type.大于)
                    {
                        if (CurrStepID > nDcrI1Stepid)
                        {
                            bReachC = true;
                            if (!bGetC)
                            {
                                strC = reader[k - 1, 5];
                                bGetC = true;
                            }

                        }
                    }
                    else
                    {

                        if (CurrStepID == nDcrI1Stepid)
                        {
                            bReachC = true;
                            if (!bGetC)
                            {
                                strC = reader[k, 5];
                                bGetC = true;
                            }

                        }

                    }
                    #endregion

                    #region DischargeCap

                    // Every row whose column 2 is "DC" or "DV" overwrites the capacity, so the
                    // value kept is column 7 of the last such row in the file.
                    if (reader[k, 2] == "DC" || reader[k, 2] == "DV")

                    {
                        strDischargeCap = reader[k, 7];
                    }
                    #endregion
                }
                #endregion


                #region 处理V1 V2 C 没有赋值情况
                // When a step never matched, the file's last row supplies the missing V1 (with
                // barcode and time), V2 (with temperature) or current.
                if (!bGetV1)
                {
                    strV1 = reader[reader.RowCount, 6];
                    dcrResult.StrBarcode = reader[reader.RowCount, 1];
                    dcrResult.DcrTime = reader[reader.RowCount, 9];
                    bGetV1 = true;
                }
                if (!bReachV2)
                {
                    strV2 = reader[reader.RowCount, 6];
                    strTemp = reader[reader.RowCount, 11];
                    bReachV2 = true;
                }
                if (!bReachC)
                {
                    strC = reader[reader.RowCount, 5];
                    bReachC = true;
                }
                #endregion

                #region 判断非空
                // Only a blank V2 or a blank current stops the calculation: the user is told
                // through SendTip and the load returns false. A blank V1, capacity or temperature
                // becomes "0" instead.
                if (string.IsNullOrWhiteSpace(strV2)
                || string.IsNullOrWhiteSpace(strC))
                {
                    fix.Errorr = Common.Resource.Resource.AldeTorMes0Send11;
                    Common.LogFile.LogErr(fix.Errorr);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);

                    return false;
                }
                if (string.IsNullOrWhiteSpace(strV1))
                {
                    strV1 = "0";
                }
                if (string.IsNullOrWhiteSpace(strV2))
                {
                    strV2 = "0";
                }
                if (string.IsNullOrWhiteSpace(strC))
                {
                    strC = "0";
                }
                if (string.IsNullOrWhiteSpace(strDischargeCap))
                {
                    strDischargeCap = "0";
                }
                #endregion

                // The text forms are stored before parsing, so the backup CSV shows the values as
                // they were read.
                dcrResult.StrV1 = strV1;
                dcrResult.StrV2 = strV2;
                dcrResult.StrC = strC;
                dcrResult.DcrDischargeCap = strDischargeCap;

                if (string.IsNullOrWhiteSpace(strTemp))
                {
                    strTemp = "0";
                }
                dcrResult.DcrTemp = strTemp;
                dcrResult.FixId = fix.FixtureID;

                // double.Parse uses the current culture. Text that does not parse throws, and the
                // load returns false.
                dV1 = double.Parse(strV1);
                dV2 = double.Parse(strV2);
                dC = double.Parse(strC);
                dTemp = double.Parse(strTemp);

                // DCR is the voltage change divided by the current. Example: V1 = 3.600, V2 =
                // 3.550 and C = −10 give (3.550 − 3.600) / −10 = 0.005, which is later stored as
                // 0.005 × 1000 = 5. A zero current is reported and the DCR is left at 0 without
                // dividing.
                if (dC != 0)
                {
                    dDcrValue = (dV2 - dV1) / dC;
                }
                else
                {
                    fix.Errorr = Common.Resource.Resource.AldeTorMes0Send12;
                    Common.LogFile.LogErr(fix.Errorr);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    dDcrValue = 0;
                }

                // The compensation term depends on the model flag, checked in the order Gen3,
                // San01, HX4. If compensation is on but no flag is set, the term stays 0.
                // bUseTempComp only records whether the configured coefficients parsed.
                bool bUseTempComp = false;
                if(_config.DcrUseTempCompen)
                {
                    // Gen3 term: DCR + A·(1/T + B) + C using the configured A, B and C. If any
                    // coefficient is blank or unparsable, the built-in constants below are used in
                    // the same shape with the signs as written. Example with those constants, DCR
                    // 0.005 and T 25: 1/25 − 0.04 = 0, so the term is 0.005 − 0 − 0.203 = −0.198.
                    if (_config.IsDcrUseGen3)
                    {
                        double dbA, dbB, dbC;
                        if (!string.IsNullOrWhiteSpace(_config.DcrAValue) && !string.IsNullOrWhiteSpace(_config.DcrBValue) && !string.IsNullOrWhiteSpace(_config.DcrCValue)
                            && double.TryParse(_config.DcrAValue, out dbA) && double.TryParse(_config.DcrBValue, out dbB) && double.TryParse(_config.DcrCValue, out dbC))
                        {
                            dTempComval = dDcrValue + dbA * (1 / dTemp + dbB) + dbC;
                            bUseTempComp = true;
                        }

                        if (!bUseTempComp)
                        {
                            fix.Errorr = "计算DCR温补参数配置为空或数据错误，无法计算温补值，按默认公式1计算";
                            Common.LogFile.LogErr(fix.Errorr);
                            dTempComval = dDcrValue - 17.42 * (1 / dTemp - 0.04) - 0.203;
                        }
                    }
                    else if (_config.IsDcrUseSan01)
                    {
                        // The San01 term is just the configured K value and does not depend on the
                        // measurement. Without a valid K it is −0.14.
                        double dbK;
                        if (!string.IsNullOrWhiteSpace(_config.DcrKValue) && double.TryParse(_config.DcrKValue, out dbK))
                        {
                            dTempComval = dbK;
                            bUseTempComp = true;
                        }

                        if (!bUseTempComp)
                        {
                            fix.Errorr = "计算DCR温补参数配置为空或数据错误，无法计算温补值，按默认公式2计算";
                            Common.LogFile.LogErr(fix.Errorr);
                            dTempComval = -0.14;
                        }
                    }
                    else if (_config.IsDcrUseHX4)
                    {
                        // HX4 term: DCR − K·(T − indoor temperature). Example: DCR 0.005, K 0.001,
                        // T 30 and indoor 25 give 0.005 − 0.001·5 = 0. Blank settings are reported
                        // and treated as 0, but text that is present and not numeric makes
                        // double.Parse throw and fails the whole load.
                        double dIndoorTemper = 0, dK = 0;
                        if (!string.IsNullOrWhiteSpace(_config.DcrIndoorTemp) && !string.IsNullOrWhiteSpace(_config.DcrKValueHX4))
                        {
                            dIndoorTemper = double.Parse(_config.DcrIndoorTemp);
                            dK = double.Parse(_config.DcrKValueHX4);
                            dTempComval = dDcrValue - dK * (dTemp - dIndoorTemper) ;
                        }
                        else
                        {
                            fix.Errorr = Common.Resource.Resource.AldeTorMes0Send13;
                            Common.LogFile.LogErr(fix.Errorr);
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                            if (string.IsNullOrWhiteSpace(_config.DcrIndoorTemp))
                            {
                                dIndoorTemper = 0;
                            }
                            else
                            {
                                dIndoorTemper = double.Parse(_config.DcrIndoorTemp);
                            }

                            if (string.IsNullOrWhiteSpace(_config.DcrKValueHX4))
                            {
                                dK = 0;
                            }
                            else
                            {
                                dK = double.Parse(_config.DcrKValueHX4);
                            }

                            dTempComval = dDcrValue - dK * (dTemp - dIndoorTemper);
                        }
                    }
                }
                

                // The stored value is DCR × 1000, plus the compensation term when compensation is
                // enabled. Using the Gen3 example above, this gives 5 + (−0.198) = 4.802.
                if (_config.DcrUseTempCompen)
                {
                    dcrResult.CalcResult = $"{(dDcrValue * 1000 + dTempComval)}";
                }
                else
                {
                    dcrResult.CalcResult = $"{(dDcrValue * 1000)}";
                }

                // The term is stored separately for the TempCom column of the backup file, and is
                // "0" when compensation is off.
                dcrResult.DcrTempCom = $"{dTempComval}";

                Common.LogFile.LogHit($@"获取到DCR测试结果中电流、电压值，电池条码：{dcrResult.StrBarcode}  V1：{dV1} V2：{dV2} C：{dC}, DCR值为：{ dcrResult.CalcResult}， 温补值 dTempCom: {dTempComval}");

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr($"{ex.ToString()}");
                return false;
            }

        }

        #endregion

        #region 计算DCR测试结果数据且备份
        /// <summary>
        /// Loads every entry in fix.BaseDataPath and appends one result per entry to listDcrResult.
        /// It then writes every result in the list, including any that were already in it, to
        /// CalcResult.csv under the formation folder. A missing data folder returns false. A failed
        /// load is only reported, and its result is still added with whatever fields were filled.
        /// </summary>
        private bool CalcDcrResultAndBackUpData(List<DcrCalcResult> listDcrResult, FixtureStatus fix)
        {
            try
            {

                string strBasePath = fix.BaseDataPath;

                // DefaultFormPath and FormationName are joined without adding a separator between
                // them.
                string strCsvPath = this.DefaultFormPath + fix.FormationName + @"\CalcResult.csv";

                DirectoryInfo pathInfo = new DirectoryInfo(strBasePath);

                if (!pathInfo.Exists)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, Common.Resource.Resource.AldeTorMes0Send14);
                    return false;
                }

                // GetFileSystemInfos returns subdirectories as well as files, and any entry that
                // cannot be read as the expected CSV just fails its load. The listing order sets
                // the row order in the backup file and the order of the MES uploads.
                foreach (FileSystemInfo f in pathInfo.GetFileSystemInfos())
                {

                    DcrCalcResult dcrResult = new DcrCalcResult();
                    string strPath = f.FullName;

                    if (!LoadDcrTestData(fix, strPath, ref dcrResult))
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource1.AldeTorMes1Send3, strPath);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    }

                    listDcrResult.Add(dcrResult);

                }
                // The count includes results whose load failed.
                Common.LogFile.LogHit($"计算上抛DCIR值已加载{listDcrResult.Count}个数据");
                if (listDcrResult.Count != 0)
                {
                    int nTemp = 0;
                    // Row 1 holds the header, and result i goes to row i + 2 because nTemp always
                    // equals i. Column 9 is written only in FhtDischargePriDCR mode.
                    Common.CsvStreamWriter fwriter = new Common.CsvStreamWriter(strCsvPath);
                    fwriter[1, 1] = "ChlNO";
                    fwriter[1, 2] = "CellName";
                    fwriter[1, 3] = "V1";
                    fwriter[1, 4] = "V2";
                    fwriter[1, 5] = "Current";
                    fwriter[1, 6] = "Temp";
                    fwriter[1, 7] = "DcrValue";
                    fwriter[1, 8] = "TempCom";
                    if (StartModee == StartMode.FhtDischargePriDCR)
                    {
                        fwriter[1, 9] = "Capacity";
                    }
                    for (int i = 0; i < listDcrResult.Count; i++)
                    {
                        fwriter[nTemp + 2, 1] = $"{listDcrResult[i].ChlNo}";
                        fwriter[nTemp + 2, 2] = listDcrResult[i].StrBarcode;
                        fwriter[nTemp + 2, 3] = listDcrResult[i].StrV1;
                        fwriter[nTemp + 2, 4] = listDcrResult[i].StrV2;
                        fwriter[nTemp + 2, 5] = listDcrResult[i].StrC;
                        fwriter[nTemp + 2, 6] = listDcrResult[i].DcrTemp;
                        fwriter[nTemp + 2, 7] = listDcrResult[i].CalcResult;
                        fwriter[nTemp + 2, 8] = listDcrResult[i].DcrTempCom;
                        if (StartModee == StartMode.FhtDischargePriDCR)
                        {
                            fwriter[nTemp + 2, 9] = listDcrResult[i].DcrDischargeCap;
                        }

                        nTemp++;
                    }

                    fwriter.Save(false);
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("计算DCR测试的内阻值并备份文件" + ex.ToString());
                return false;
            }
            return true;
        }
        #endregion

        #region 上抛DCR计算结果
        /// <summary>
        /// Builds the MES request settings and then uploads the list through PostDCRCalcResult.
        /// Returns false for an empty list, missing settings, a URL that cannot be obtained or a
        /// failed upload. Returns true after a successful upload, and also in DebugMode, where
        /// nothing is sent.
        /// </summary>
        private bool PostDcrTestResult(List<DcrCalcResult> listDcrResult, FixtureStatus fix)
        {
            try
            {
                if (listDcrResult.Count != 0)
                {
                    // In DebugMode the whole upload is skipped and the method returns true.
                    if (!_config.DebugMode)
                    {


                        MesRequestInfo MesRequestInfoData = new MesRequestInfo();
                        bool checkEmpty = true;
                        // The user and operation depend on the start mode. FHTCore modes use
                        // MesUser2 and MesOperation2. FhtDischargePriDCR uses MesUser with
                        // MesOperation, or with the fixture's own MesOperation when the configured
                        // one is blank. Other modes use MesUser and MesOperation. A missing pair
                        // clears checkEmpty, which is acted on only after every check has run.
                        if (StartModee == StartMode.FHTCore|| StartModee == StartMode.FHTCore25C)
                        {
                            if (!string.IsNullOrWhiteSpace(_config.MesUser2) && !string.IsNullOrWhiteSpace(_config.MesOperation2))
                            {
                                MesRequestInfoData.User = _config.MesUser2;
                                MesRequestInfoData.Operation = _config.MesOperation2;
                            }
                            else
                            {
                                checkEmpty = false;
                            }
                        }
                        else if (StartModee == StartMode.FhtDischargePriDCR)
                        {
                            if (!string.IsNullOrWhiteSpace(_config.MesUser) && !string.IsNullOrWhiteSpace(_config.MesOperation))
                            {
                                MesRequestInfoData.User = _config.MesUser;
                                MesRequestInfoData.Operation = _config.MesOperation;
                            }
                            else if (!string.IsNullOrWhiteSpace(_config.MesUser) && !string.IsNullOrWhiteSpace(fix.MesOperation))
                            {
                                MesRequestInfoData.User = _config.MesUser;
                                MesRequestInfoData.Operation = fix.MesOperation;
                            }
                            else
                            {
                                checkEmpty = false;
                            }
                        }
                        else
                        {

                            if (!string.IsNullOrWhiteSpace(_config.MesUser) && !string.IsNullOrWhiteSpace(_config.MesOperation))
                            {
                                MesRequestInfoData.User = _config.MesUser;
                                MesRequestInfoData.Operation = _config.MesOperation;
                            }
                            else
                            {
                                checkEmpty = false;
                            }
                        }


                        // In FHTCore modes the resource is chosen by fixture number: 1–4 use
                        // Resource1, 5–8 use Resource2 and 9–12 use Resource3, and IDs of 0 or
                        // below fall into the first group. A fixture above 12, or a blank setting
                        // for its group, leaves Resource empty, which fails the check below.
                        if (StartModee == StartMode.FHTCore|| StartModee == StartMode.FHTCore25C)
                        {

                            if (fix.FixtureID <= 4)
                            {
                                if (!string.IsNullOrWhiteSpace(_config.Resource1))
                                {
                                    MesRequestInfoData.Resource = _config.Resource1;
                                }
                            }
                            else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
                            {
                                if (!string.IsNullOrWhiteSpace(_config.Resource2))
                                {
                                    MesRequestInfoData.Resource = _config.Resource2;
                                }
                            }
                            else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)
                            {
                                if (!string.IsNullOrWhiteSpace(_config.Resource3))
                                {
                                    MesRequestInfoData.Resource = _config.Resource3;
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrWhiteSpace(_config.MesResource))
                            {
                                MesRequestInfoData.Resource = _config.MesResource;
                            }
                        }

                        if (string.IsNullOrWhiteSpace(MesRequestInfoData.Resource))
                        {
                            checkEmpty = false;
                        }
                        // MesTimeout is not checked here, so a blank value only fails later when
                        // PostDCRCalcResult parses it. The DC group is not required because a
                        // default is chosen below.
                        if (string.IsNullOrWhiteSpace(_config.MesSite) || string.IsNullOrWhiteSpace(_config.MesOperVersion) ||
                            string.IsNullOrWhiteSpace(_config.MesUserName) || string.IsNullOrWhiteSpace(_config.MesPasswd) ||
                              string.IsNullOrWhiteSpace(_config.MesDcGroupVers) || string.IsNullOrWhiteSpace(_config.MesAtivityID) || string.IsNullOrWhiteSpace(_config.MesURL))
                        {
                            checkEmpty = false;
                        }

                        if (!checkEmpty)
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource.AldeTorMes0Send15);
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                            return false;
                        }

                        // Credentials, site, operation revision and timeout are copied only after
                        // every check has passed.
                        MesRequestInfoData.MesUserName = _config.MesUserName;
                        MesRequestInfoData.MesPasswd = _config.MesPasswd;
                        MesRequestInfoData.Site = _config.MesSite;
                        MesRequestInfoData.OperatRevision = _config.MesOperVersion;
                        MesRequestInfoData.MesTimeOut = _config.MesTimeout;

                        // When the fixture holds no tray code, the tray code and retest flag are
                        // restored from the INI keys TrayCode{id} and Retest{id}, and any value
                        // other than "No" means retest. Example: fixture 3 reads TrayCode3 and
                        // Retest3. If a tray code is already set, fix.Retest is left unchanged.
                        if (string.IsNullOrWhiteSpace(fix.TrayCode))
                        {
                            string strTrayCode = ReadIniStr(string.Format("TrayCode{0}", fix.FixtureID), string.Empty);
                            if (ReadIniStr(string.Format("Retest{0}", fix.FixtureID), "No") == "No")
                            {
                                fix.Retest = false;
                            }
                            else
                            {
                                fix.Retest = true;
                            }
                            fix.TrayCode = strTrayCode;
                        }

                        // A configured DC group takes precedence; otherwise "*B" is used for
                        // retests and "*A" for normal runs. FHTCore modes read MesDcGroup2 and
                        // other modes read MesDcGroup. PostDCRCalcResult reads the same fix.Retest
                        // to pick parameter names, so the group and the names stay consistent.
                        if (StartModee == StartMode.FHTCore|| StartModee == StartMode.FHTCore25C)
                        {
                            if (string.IsNullOrWhiteSpace(_config.MesDcGroup2))
                            {
                                if (fix.Retest)
                                {
                                    MesRequestInfoData.DcGroup = "*B";
                                }
                                else
                                {
                                    MesRequestInfoData.DcGroup = "*A";
                                }
                            }
                            else
                            {
                                MesRequestInfoData.DcGroup = _config.MesDcGroup2;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                            {
                                if (fix.Retest)
                                {
                                    MesRequestInfoData.DcGroup = "*B";
                                }
                                else
                                {
                                    MesRequestInfoData.DcGroup = "*A";
                                }
                            }
                            else
                            {
                                MesRequestInfoData.DcGroup = _config.MesDcGroup;
                            }
                        }
                        MesRequestInfoData.DcGroupVerison = _config.MesDcGroupVers;

                        MesRequestInfoData.ActivityID = _config.MesAtivityID;
                        MesRequestInfoData.TrayCode = fix.TrayCode;
                        string strURL = "";
                        // The URL comes from GetMesUrl for this interface. MesURL must still be
                        // non-blank to pass the check above.
                        if (!GetMesUrl(fix, _config, StartModee, MesUrlType.miDataCollectForProcessLotForEach, out strURL))
                        {
                            fix.Errorr = string.Format("Mes网址url获取失败，请查看参数配置,上抛解析结果失败");
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                            return false;
                        }
                        MesRequestInfoData.URL = strURL;
                        miDataCollectForProcessLotForEachResponse DcrResponse = new miDataCollectForProcessLotForEachResponse();
                        List<DcrResponseResult> listResponseData = new List<DcrResponseResult>();

                        string strTemp = "";

                        // The password passes through MesPasswdEncryptedString before it is
                        // logged; the other request fields are logged as they are.
                        strTemp = string.Format(Common.Resource.ResourceN.Auto10PPMnLogMES4, MesRequestInfoData.Site,
                             MesRequestInfoData.MesUserName, MesPasswdEncryptedString(MesRequestInfoData.MesPasswd), MesRequestInfoData.Operation, MesRequestInfoData.OperatRevision,
                               MesRequestInfoData.Resource, MesRequestInfoData.DcGroup, MesRequestInfoData.DcGroupVerison, MesRequestInfoData.ActivityID, MesRequestInfoData.URL, MesRequestInfoData.TrayCode);

                        LogMESHit(fix.FixtureID, Common.Log.Leaver.Info, InterfaceType.InterfaceDCResult, strTemp);

                        // Times the whole upload, covering all per-result requests, for the log
                        // line below.
                        DateTime nTimeBegin = DateTime.Now;

                        SendTip(fix.FixtureID, Common.Log.Leaver.Info, Common.Resource.Resource.AldeTorMes0Send6);

                        // The result of the call is logged and reported, and a failed upload makes
                        // the method return false.
                        bool bResult = PostDCRCalcResult(fix, MesRequestInfoData, listDcrResult, ref listResponseData, ref DcrResponse);

                        double dTimeDif = (DateTime.Now - nTimeBegin).TotalMilliseconds;

                        strTemp = string.Format(Common.Resource.Resource.Auto10PPM0LogMES4);

                        LogMESHit(fix.FixtureID, Common.Log.Leaver.Info, InterfaceType.InterfaceDCResult, strTemp);

                        // If no request completed, DcrResponse is still the empty object created
                        // above and @return may be null, which is logged as an exception.
                        // Otherwise the code and message come from the last request sent.
                        if (DcrResponse.@return != null)
                        {
                            strTemp = string.Format(Common.Resource.ResourceN.Auto10PPMnLogMES5, dTimeDif, DcrResponse.@return.code, DcrResponse.@return.message);

                            LogMESHit(fix.FixtureID, Common.Log.Leaver.Info, InterfaceType.InterfaceDCResult, strTemp);
                        }
                        else
                        {
                            strTemp = string.Format(Common.Resource.Resource.Auto10PPM0LogMES5);

                            LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, InterfaceType.InterfaceException, strTemp);
                            LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, InterfaceType.InterfaceDCResult, strTemp);

                        }

                        // Only the upload's return value decides success. A non-zero MES code in
                        // the reply does not by itself make this method return false.
                        if (bResult)
                        {
                            strTemp = string.Format("调用上抛DCR测试结果的MES接口： miDataCollectForProcessLotForEach 成功");
                            Common.LogFile.LogHit(strTemp);
                            SendTip(fix.FixtureID, Common.Log.Leaver.Info, Common.Resource.Resource.AldeTorMes0Send7);
                            Common.LogFile.LogHit(strTemp);
                        }
                        else
                        {
                            Common.LogFile.LogHit(string.Format("调用上抛DCR结果的MES接口： miDataCollectForProcessLotForEach 失败"));
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, Common.Resource.Resource.AldeTorMes0Send8);
                            return false;
                        }
                    }
                }
                else
                {
                    // An empty list is reported as an error and returns false before DebugMode is
                    // checked.
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, Common.Resource.Resource.AldeTorMes0Send16);
                    return false;
                }



                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion

        #region 设置MES log 和事件提示
        /// <summary>
        /// Each message is written to the MES interface log under its interface type. When a MesTip
        /// handler is attached, the message is also raised as an EventTip carrying the fixture ID
        /// and level. The log write comes first, so the message is recorded even if a handler
        /// throws.
        /// </summary>
        private void LogMESHit(int nFixID, Common.Log.Leaver leaver, InterfaceType flag, string strMsg)
        {
            Common.LogMES.LogHit(flag, strMsg);
            MesTip?.Invoke(this, new EventTip(nFixID, leaver, strMsg));

        }
        #endregion

    }
}
