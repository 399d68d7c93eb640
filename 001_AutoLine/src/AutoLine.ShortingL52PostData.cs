/*
 * Builds the named parameter sets that cell test results are uploaded with, one nested MiPostData
 * subclass per test stage: shorting CG and DG, and L52 IC, AG, BG and CG. Each class keeps a
 * static array of parameter names. Its SetMesParam casts the result object to that stage's
 * parameter type and fills paramArray with one MiPostParam per name. The values come from the
 * measured fields plus channel, backup path and tier (and, for IC, tray and process file path)
 * taken from the MesRequestInfo. Constructors give the base a defaultParam value and the same name
 * array as fullParamNameList. A running index picks both the slot and the name, so the order of
 * assignments must match the order of each name array.
 */
using Common;
using CommonCtrl;
using System;
using System.Linq;
using System.Timers;
using CommonMySql;
using Keyence.AutoID.SDK;
using System.Windows.Forms;
using Upgrade;
using Bramedor;
using ZwjList;
using CATL.MES.CellTest;

namespace AutoLine
{
    public partial class AutoLine
    {
        private partial class Shorting_CGPostData : MiPostData
        {
            /// <summary>
            /// Upload names for the shorting CG stage, 30 entries. A name's position is the slot
            /// SetMesParam writes for it, and the array length sets the size of paramArray.
            /// Inserting or moving a name therefore requires the same change in SetMesParam, or
            /// values are sent under the wrong names. An extra name leaves a null slot at the end,
            /// and a missing one throws IndexOutOfRangeException on the last assignment.
            /// </summary>
            public static string[] Shorting_CGParamList = new string[]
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
                "TEMP",
                "CHANNELID",
                "BACKUPPATH",
                "TIERID",
                "AGV1",
                "AGV2",
                "AGV3",
                "AGV4",
                "AGV5",
                "AGV6",
                "AGV7",
                "AGV8",
                "AGV9",
                "TESTRESULT"
            };
            /// <summary>
            /// Turns one CG test result into the upload parameter array. It returns false only when
            /// objResult is null, and true once all 30 slots are filled. A wrong result type or a
            /// bad ControlSystemID surfaces as an exception, not as false.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // A new array is allocated on every call, before the null check. A call that
                // returns false therefore still leaves paramArray as 30 null entries instead of
                // the previous call's values.
                this.paramArray = new MiPostParam[Shorting_CGParamList.Count()];
                // The direct cast throws InvalidCastException if objResult is some other type. A
                // null objResult casts to null, which the next line turns into a false return.
                CellCGTestParams testPara = (CellCGTestParams)objResult;
                if (testPara == null) return false;
                // Shared cursor for slot and name. In each statement the left-hand index is
                // evaluated first and count++ runs afterwards. For example, with count at 0 the
                // first statement writes paramArray[0] with Shorting_CGParamList[0] ("CAPAC") and
                // leaves count at 1. After the last statement count equals the list length, 30.
                int count = 0;
                // A "{0}" format of a null value yields an empty string. Numbers are formatted
                // with the current thread culture, so a fractional value can come out with a comma
                // decimal separator on such a system.
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CAPAC),                                WebReference_CollectForProcess.ParameterDataType.NUMBER);
                // The cell number goes as TEXT while the surrounding measurements are NUMBER. The
                // type is sent alongside each value.
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CellNo),                               WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CGC0),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CGC1),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CGC2),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CGC3),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CGC4),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CGD0),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CGD1),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CGD2),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CGD3),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CGFV),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CGLC),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.CGLV),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.MV),                                   WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.STEP),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.TEMP),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                // The "00" format pads an integer to at least two digits: 7 becomes "07", and 123
                // stays "123".
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0:00}", mesInfo.ChannelID),                          WebReference_CollectForProcess.ParameterDataType.TEXT);
                // The backup path is passed through unchanged; a null path becomes an empty
                // string.
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", mesInfo.BackupPath),                           WebReference_CollectForProcess.ParameterDataType.TEXT);
                // The TIERID slot is filled from ControlSystemID, parsed and re-padded, so "3"
                // becomes "03" and "003" also becomes "03". int.Parse throws on null, non-numeric
                // or out-of-range text, which aborts the call with paramArray only partly filled.
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)),                         WebReference_CollectForProcess.ParameterDataType.TEXT);
                // The nine AGV values are all sent as TEXT, unlike the numeric measurements before
                // them.
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.AGV1),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.AGV2),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.AGV3),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.AGV4),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.AGV5),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.AGV6),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.AGV7),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.AGV8),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.AGV9),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                // TESTRESULT fills the last slot, index 29, and is typed NUMBER although the AGV
                // fields before it are TEXT.
                paramArray[count] = new MiPostParam(Shorting_CGParamList[count++], string.Format("{0}", testPara.TESTRESULT),                           WebReference_CollectForProcess.ParameterDataType.NUMBER);
                return true;
            }
        }

        /// <summary>
        /// Upload parameters for the shorting DG stage. It follows the same pattern as the CG
        /// class, with DG-prefixed measurements and two extra voltage values.
        /// </summary>
        private class Shorting_DGPostData : MiPostData
        {
            /// <summary>
            /// 32 upload names in slot order. D4VOL sits third, right after CellNO, and D2VOL sits
            /// after TIERID, before the AGV block. SetMesParam writes its values in exactly these
            /// positions.
            /// </summary>
            public static string[] Shorting_DGParamList = new string[]
            {
                "CAPAC",
                "CellNO",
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
                "TEMP",
                "CHANNELID",
                "BACKUPPATH",
                "TIERID",
                "D2VOL",
                "AGV1",
                "AGV2",
                "AGV3",
                "AGV4",
                "AGV5",
                "AGV6",
                "AGV7",
                "AGV8",
                "AGV9",
                "TESTRESULT"

            };
            /// <summary>
            /// Hands the base the DG name list and its default parameter value. Both are needed
            /// before the base can use the full name list.
            /// </summary>
            public Shorting_DGPostData()
            {
                // The value comes from DefaultShorting_DGParam rather than a literal as in the L52
                // classes.
                defaultParam = DefaultShorting_DGParam;
                // The same static array that SetMesParam indexes, so the base and this class agree
                // on names and order.
                fullParamNameList = Shorting_DGParamList;
            }
            /// <summary>
            /// Fills 32 slots from a CellDGTestParams result. It returns false only on a null
            /// result; a wrong type or a non-numeric ControlSystemID throws.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // Replaced before the null check, so a false return leaves 32 null entries.
                this.paramArray = new MiPostParam[Shorting_DGParamList.Count()];
                // The direct cast throws for any type other than CellDGTestParams; null passes
                // through to the check below.
                CellDGTestParams testPara = (CellDGTestParams)objResult;
                if (testPara == null) return false;
                // The cursor supplies both the slot and the name. The index on the left is read
                // before count++ on the right, so slot n always pairs with name n.
                int count = 0;
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.CAPAC),                                WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.CellNo),                               WebReference_CollectForProcess.ParameterDataType.TEXT);
                // Slot 2, matching "D4VOL" third in the list.
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.D4VOL),                               WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.DGC0),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.DGC1),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.DGC2),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.DGC3),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.DGC4),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.DGD0),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.DGD1),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.DGD2),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.DGD3),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.DGFV),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.DGLC),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.DGLV),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.MV),                                   WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.STEP),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.TEMP),                                 WebReference_CollectForProcess.ParameterDataType.NUMBER);
                // Slot 18. An integer channel of 4 is sent as "04".
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0:00}", mesInfo.ChannelID),                          WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", mesInfo.BackupPath),                           WebReference_CollectForProcess.ParameterDataType.TEXT);
                // The TIERID slot takes ControlSystemID; "12" stays "12" and "5" becomes "05". A
                // parse failure throws out of the method.
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)),                         WebReference_CollectForProcess.ParameterDataType.TEXT);
                // Slot 21. D2VOL is written here, between TIERID and AGV1, because that is its
                // position in Shorting_DGParamList.
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.D2VOL),                               WebReference_CollectForProcess.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.AGV1),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.AGV2),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.AGV3),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.AGV4),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.AGV5),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.AGV6),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.AGV7),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.AGV8),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.AGV9),                                 WebReference_CollectForProcess.ParameterDataType.TEXT);
                // Last slot, index 31, leaving count at 32, equal to the list length.
                paramArray[count] = new MiPostParam(Shorting_DGParamList[count++], string.Format("{0}", testPara.TESTRESULT),                           WebReference_CollectForProcess.ParameterDataType.NUMBER);
                // Reached only after every slot has been assigned.
                return true;
            }
        }

        /// <summary>
        /// L52 IC" 参数上传列表
        /// </summary>
        private class L52_ICPostData : MiPostData
        {
            /// <summary>
            /// 17 upload names for the L52 IC stage. Unlike the other lists it has no CAPAC, AGV or
            /// TESTRESULT entries and ends with PROCESSLOT and PROCESSFILEPATH. Its order of
            /// BACKUPPATH, TIERID, CHANNELID also differs from the other lists.
            /// </summary>
            public static string[] L52_ICParamList = new string[]
            {
                    "CellNO",
                    "FIRSTTEMP",
                    "ICC0",
                    "ICFV",
                    "ICLCC",
                    "ICLV",
                    "MAXTEMP",
                    "S2VOL",
                    "S3FLC",
                    "S4VOL",
                    "STEP",
                    "TCCCV",
                    "BACKUPPATH",
                    "TIERID",
                    "CHANNELID",
                    "PROCESSLOT",
                    "PROCESSFILEPATH"
            };

            /// <summary>
            /// Gives the base the IC default parameter value and the IC name list.
            /// </summary>
            public L52_ICPostData()
            {
                // Taken from DefaultL52_ICParam.
                defaultParam = DefaultL52_ICParam;
                // The base sees the same 17-name array that SetMesParam indexes.
                fullParamNameList = L52_ICParamList;
            }
            /// <summary>
            /// Fills 17 slots from a CellICTestParams result. Data types come from
            /// WebReference_postIC's enum rather than WebReference_CollectForProcess. It returns
            /// false on a null result and throws on a wrong type or an unparsable ControlSystemID.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // The array is sized from the list, so the 17 statements below must stay in step
                // with it.
                this.paramArray = new MiPostParam[L52_ICParamList.Count()];
                // A direct cast, so any type other than CellICTestParams throws
                // InvalidCastException.
                CellICTestParams testPara = (CellICTestParams)objResult;
                if (testPara == null) return false;
                // With count at 0 the first statement writes slot 0 with "CellNO"; each statement
                // advances count by one.
                int count = 0;
                // CellNO is the first slot here, unlike the AG and BG lists where it comes after
                // CAPAC.
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", testPara.CellNo), WebReference_postIC.ParameterDataType.TEXT);
                // The FIRST_TEMP field is sent under the name "FIRSTTEMP".
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", testPara.FIRST_TEMP), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", testPara.ICC0), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", testPara.ICFV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", testPara.ICLCC), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", testPara.ICLV), WebReference_postIC.ParameterDataType.NUMBER);
                // MAX_TEMP is sent as "MAXTEMP".
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", testPara.MAX_TEMP), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", testPara.S2VOL), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", testPara.S3FLC), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", testPara.S4VOL), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", testPara.STEP), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", testPara.TCCCV), WebReference_postIC.ParameterDataType.NUMBER);
                // Slot 12. The IC order here (BACKUPPATH, TIERID, CHANNELID) matches
                // L52_ICParamList, not the channel-first order of the other stages.
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", mesInfo.BackupPath), WebReference_postIC.ParameterDataType.TEXT);
                // TIERID again comes from ControlSystemID: "2" is sent as "02", and text that
                // int.Parse rejects throws.
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), WebReference_postIC.ParameterDataType.TEXT);
                // Slot 14. An integer channel is padded to two digits.
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0:00}", mesInfo.ChannelID), WebReference_postIC.ParameterDataType.TEXT);
                // The PROCESSLOT slot is filled from the request's TrayCode.
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", mesInfo.TrayCode), WebReference_postIC.ParameterDataType.TEXT);
                // Final slot, index 16. The request's process file path is sent as TEXT, and null
                // becomes an empty string.
                paramArray[count] = new MiPostParam(L52_ICParamList[count++], string.Format("{0}", mesInfo.PROCESSFILEPATH), WebReference_postIC.ParameterDataType.TEXT);
                return true;
            }
        }


        /// <summary>
        /// L52 AG,
        /// </summary>
        private class L52_AGPostData : MiPostData
        {
            /// <summary>
            /// 21 upload names for the L52 AG stage, in slot order. The measurement block comes
            /// first, then CAPAC and CellNO, then MV, STEP, TCCCV and TEMP, and finally the three
            /// request-derived values.
            /// </summary>
            public static string[] L52_AGParamList = new string[]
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
                    "TIERID",
            };
            /// <summary>
            /// Gives the base a literal default parameter value and the AG name list.
            /// </summary>
            public L52_AGPostData()
            {
                // The literal is used as it stands; the BG and CG classes use 2097151 instead.
                defaultParam = 1875457L;
                // The same array SetMesParam indexes, so base and subclass share one name order.
                fullParamNameList = L52_AGParamList;
            }

            /// <summary>
            /// Fills 21 slots from a CellAGTestParams result, using WebReference_postIC data types.
            /// It returns false only when the result is null.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // Allocated before the null check, so a false return leaves 21 null entries.
                this.paramArray = new MiPostParam[L52_AGParamList.Count()];
                // A wrong result type throws InvalidCastException rather than returning false.
                CellAGTestParams testPara = (CellAGTestParams)objResult;
                if (testPara == null) return false;
                // Slot and name advance together. The index on the left is read before count++, so
                // slot 0 is paired with "AGC0".
                int count = 0;

                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.AGC0), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.AGC1), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.AGC2), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.AGC3), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.AGC4), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.AGD0), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.AGD1), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.AGD2), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.AGD3), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.AGFV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.AGLC), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.AGLV), WebReference_postIC.ParameterDataType.NUMBER);
                // Slot 12. CAPAC follows the twelve AG measurements here, unlike the shorting
                // lists where it comes first.
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.CAPAC), WebReference_postIC.ParameterDataType.NUMBER);
                // Slot 13. The cell number is the only TEXT value among the measurement fields.
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.CellNo), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.MV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.STEP), WebReference_postIC.ParameterDataType.NUMBER);
                // TCCCV appears in the AG and BG lists but not in the shorting lists.
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.TCCCV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", testPara.TEMP), WebReference_postIC.ParameterDataType.NUMBER);
                // Slot 18. An integer channel of 9 is sent as "09".
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0:00}", mesInfo.ChannelID), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0}", mesInfo.BackupPath), WebReference_postIC.ParameterDataType.TEXT);
                // Last slot, index 20, holding TIERID from the parsed ControlSystemID. Non-numeric
                // or null text throws after slots 0 to 19 are already set.
                paramArray[count] = new MiPostParam(L52_AGParamList[count++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), WebReference_postIC.ParameterDataType.TEXT);
                // Returns true once all 21 slots are assigned.
                return true;
            }
        }
        /// <summary>
        /// L52 BG 参数上传列表
        /// </summary>
        private class L52_BGPostData : MiPostData
        {
            /// <summary>
            /// 21 names for the L52 BG stage. The layout is the same as the AG list with
            /// BG-prefixed measurement names, so slot indexes line up between the two classes.
            /// </summary>
            public static string[] L52_BGParamList = new string[]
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
            /// <summary>
            /// Gives the base the BG default parameter value and name list.
            /// </summary>
            public L52_BGPostData()
            {
                // The same literal the L52 CG constructor uses.
                defaultParam = 2097151L;
                // Shared with SetMesParam, so the base and the filler agree on 21 names.
                fullParamNameList = L52_BGParamList;
            }
            /// <summary>
            /// Fills 21 slots from a CellBGTestParams result with WebReference_postIC data types.
            /// It returns false on a null result and throws on a wrong type or a bad
            /// ControlSystemID.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // A new array on each call; a null result leaves it holding 21 nulls.
                this.paramArray = new MiPostParam[L52_BGParamList.Count()];
                // The direct cast throws for any type other than CellBGTestParams.
                CellBGTestParams testPara = (CellBGTestParams)objResult;
                if (testPara == null) return false;
                // Starts the shared slot and name cursor at 0. After the last statement it reaches
                // 21, equal to the list length.
                int count = 0;

                // Slot 0, "BGC0". The twelve BG measurements fill slots 0 to 11.
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.BGC0), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.BGC1), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.BGC2), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.BGC3), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.BGC4), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.BGD0), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.BGD1), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.BGD2), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.BGD3), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.BGFV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.BGLC), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.BGLV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.CAPAC), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.CellNo), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.MV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.STEP), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.TCCCV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", testPara.TEMP), WebReference_postIC.ParameterDataType.NUMBER);
                // Slot 18. An integer channel is padded to at least two digits.
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0:00}", mesInfo.ChannelID), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0}", mesInfo.BackupPath), WebReference_postIC.ParameterDataType.TEXT);
                // The TIERID slot from ControlSystemID: "7" is sent as "07". A parse failure
                // throws before the method can return.
                paramArray[count] = new MiPostParam(L52_BGParamList[count++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), WebReference_postIC.ParameterDataType.TEXT);
                return true;
            }
        }
        /// <summary>
        /// L52 CG 参数上传列表
        /// </summary>
        private partial class L52_CGPostData : MiPostData
        {
            /// <summary>
            /// Gives the base the L52 CG default parameter value and L52_CGParamList as the full
            /// name list, with the same literal as L52_BGPostData.
            /// </summary>
            public L52_CGPostData()
            {
                // Matches the BG value; the AG class uses a different literal.
                defaultParam = 2097151L;
                // The base receives L52_CGParamList as this class's full name list.
                fullParamNameList = L52_CGParamList;
            }
        }
    }
}
