/*
 * Builds the name/value parameter sets that are posted to MES for several test stages: the CAPAC4,
 * CAPAC5, FORM, SOC, N2, FORM 3PT and AG 3PT classes. Each nested class derives from MiPostData
 * and pairs a static array of parameter names with a SetMesParam override, and each constructor
 * shown stores that array in fullParamNameList and sets defaultParam. SetMesParam takes the
 * request details in MesRequestInfo and a stage-specific result object. It casts the result and
 * fills paramArray slot by slot in the same order as the name array, tagging each value NUMBER or
 * TEXT. It returns false when the result object is null and true after filling every slot; values
 * come from the result, from MesRequestInfo, or from fixed literals.
 */
using AutoLine.WebReference_postIC;
using CATL.MES.CellTest;
using System;
using System.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 初检测 数据项
        /// </summary>
        partial class MiPostCAP_CAPAC4Data : MiPostData
        {

            /// <summary>
            /// Order is the contract with SetMesParam: slot k of paramArray takes its name from
            /// entry k, so inserting, removing or reordering an entry means moving the matching
            /// line in SetMesParam too. The array length, 33 here, also sizes paramArray.
            /// </summary>
            public new static string[] CAPAC4ParamList = new string[]
              {
                "CHANNELID",            //MES对接改造 通道 2位
                "DGFV",                 //正常检测打的是电压
                "CAPAC",                //初检容量 类型：Float 4位
                "DGLV",                 //初检结束电压 类型：Float 4位
                "STEP",                 //降压
                "BACKUPPATH",           //备份文件位置
                "TIERID",               //类型：Float 4位
                "TEMP",
                "CellNO",               //mes的电芯号 mes验证
                "D4VOL",                //Float 4位
                "DGC0",                 //正常检测1阶 降压步骤名
                "DGC1",                 //正常检测1阶 截止电压
                "DGC2",                 //正常检测2阶 降压步骤名
                "DGC3",                 //正常检测2阶 截止电压
                "DGC4",                 //正常检测3阶 降压步骤名
                "DGD0",                 //正常检测3阶 截止电压
                "DGD1",                 //二阶段1阶 降压步骤名
                "DGD2",                 //二阶段1阶 截止电压
                "DGD3",                 //二阶段2阶 降压步骤名
                "AGSTARTTIME",          //绑定容量开始时间
                "CAPFIXTUREID",
                "CAPTEM",               //正常检测温度 默认25
                "CAPVDEW",              //正常检测湿度 默认25
                "CAPSTARTTEMP",         //正常检测的开始温度 默认25
                "AGD4",                 //正常检测的最后一步静置 默认2.1
                "CAPPROCESSFILEPATH",   //正常检测工艺文件名
                "AGLCC",
                "AGLDC",
                "AGMV",
                "D1C1",
                "D1D3",
                "D2C1",
                "AGODATA"
              };

            /// <summary>
            /// Fills paramArray from three sources: measured fields on the CellDGTestParams result,
            /// request fields on mesInfo, and fixed literals for the CAPTEM through AGODATA block.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // Allocated before the null check, so a false return still replaces any earlier
                // paramArray with a full-length array of nulls.
                paramArray = new MiPostParam[CAPAC4ParamList.Count()];

                // A direct cast: null passes through to the check below, but an object of any
                // other type throws InvalidCastException here instead of returning false.
                CellDGTestParams tmpCAPAC4 = (CellDGTestParams)objResult;

                if (tmpCAPAC4 == null)
                    return false;

                // In each assignment below, C# evaluates the array slot index i before the right
                // side runs, so List[i++] reads the name for that same slot and then advances.
                // Slot and name stay paired as long as every line does exactly one i++. A line
                // with no list entry throws IndexOutOfRangeException, and a list entry with no
                // line leaves a trailing null slot.
                int i = 0;

                // int.Parse followed by the 00 pattern pads the value to at least two digits: "7"
                // goes out as "07", "12" stays "12", and "123" is not cut down. A null or
                // non-numeric ChannelID throws out of SetMesParam rather than returning false.
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0:00}", int.Parse(mesInfo.ChannelID)), ParameterDataType.NUMBER);//CHANNELID
                // {0} uses the value's default ToString under the current culture, so a floating
                // value such as 3.6 is written with whatever decimal separator that culture uses.
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.DGFV), ParameterDataType.NUMBER);//DGFV
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.CAPAC), ParameterDataType.NUMBER);//CAPAC
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.DGLV), ParameterDataType.NUMBER);//DGLV
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.STEP), ParameterDataType.NUMBER);//STEP
                // string.Format writes a null argument as an empty string, so a missing BackupPath
                // is sent as empty text rather than throwing.
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", mesInfo.BackupPath), ParameterDataType.TEXT);//BACKUPPATH
                // TIERID is filled from the request's ControlSystemID, not from the result, and is
                // parsed and padded like the channel, so "3" becomes "03".
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), ParameterDataType.NUMBER);//TIERID
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.TEMP), ParameterDataType.NUMBER);//TEMP

                // The result's CellNo goes out under the list name CellNO and is tagged NUMBER.
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.CellNo), ParameterDataType.NUMBER);//CellNO
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.D4VOL), ParameterDataType.NUMBER);//D4VOL

                // DGC0 through DGC4 and DGD0 through DGD3 are copied one for one from the result
                // fields of the same names, in list order.
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.DGC0), ParameterDataType.NUMBER);//DGC0
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.DGC1), ParameterDataType.NUMBER);//DGC1
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.DGC2), ParameterDataType.NUMBER);//DGC2
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.DGC3), ParameterDataType.NUMBER);//DGC3
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.DGC4), ParameterDataType.NUMBER);//DGC4
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.DGD0), ParameterDataType.NUMBER);//DGD0

                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.DGD1), ParameterDataType.NUMBER);//DGD1
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.DGD2), ParameterDataType.NUMBER);//DGD2
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", tmpCAPAC4.DGD3), ParameterDataType.NUMBER);//DGD3
                // AGSTARTTIME comes from the request, not the test result, and passes through {0},
                // so it is sent in whatever text form its ToString gives.
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", mesInfo.AGSTARTTIME), ParameterDataType.NUMBER);//AGSTARTTIME
                // FixId is not run through int.Parse here. A string ignores the 00 pattern, so a
                // text fixture id is written unchanged, whereas the FORM builder parses it first.
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0:00}", mesInfo.FixId), ParameterDataType.NUMBER);//CAPFIXTUREID

                // CAPTEM through AGD4 are fixed literals, independent of both mesInfo and the
                // result. Formatting a string with {0} returns that text, so these go out exactly
                // as written.
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", "25"), ParameterDataType.NUMBER);//CAPTEM
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", "25"), ParameterDataType.NUMBER);//CAPVDEW
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", "25"), ParameterDataType.NUMBER);//CAPSTARTTEMP
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", "2.1"), ParameterDataType.NUMBER);//AGD4

                // CAPPROCESSFILEPATH is filled from the request's CapPath as TEXT.
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", mesInfo.CapPath), ParameterDataType.TEXT);//CAPPROCESSFILEPATH

                // AGLCC through D2C1 are also fixed literals, one 2.1 followed by five 2.2 values,
                // so they are the same on every CAPAC4 post.
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", "2.1"), ParameterDataType.NUMBER);//AGLCC
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);//AGLDC
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);//AGMV
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);//D1C1
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);//D1D3
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);//D2C1

                // The doubled backslash is a C# escape, so the sent value contains a single
                // backslash.
                paramArray[i] = new MiPostParam(CAPAC4ParamList[i++], string.Format("{0}",  "D:\\backupdata"), ParameterDataType.TEXT);//AGODATA

                // Reached after all 33 slots are set, so true means every entry in paramArray is
                // non-null.
                return true;
            }
        }

        /// <summary>
        /// 二检测 数据项
        /// </summary>
        class MiPostCAP_CAPAC5Data : MiPostData
        {
            /// <summary>
            /// 32 names in an order that differs from CAPAC4: the measured BG fields come first and
            /// CHANNELID sits at index 16. SetMesParam below must follow this exact order.
            /// </summary>
            public new static string[] CAPAC5ParamList = new string[]{
                "BGC0","BGC1","BGC2","BGC3","BGC4","BGD0",
                "BGD1","BGD2","BGD3", "BGFV","BGLC","CAPAC","CellNO",
                "MV","STEP",
                "TEMP","CHANNELID","AGSTARTTIME","CAPFIXTUREID",
                "CAPTEM","CAPVDEW","CAPSTARTTEMP","AGD4",
                "BACKUPPATH","CAPPROCESSFILEPATH","AGLCC","AGLDC",
                "AGMV","D1C1","D1D3","D2C1","AGODATA"};

            /// <summary>
            /// Sets the two inherited fields, defaultParam and fullParamNameList.
            /// </summary>
            public MiPostCAP_CAPAC5Data()
            {
                //签名位  电芯Mes验证1（全外部参数不适用			
                defaultParam = DefaultCAPAC5Param;

                // Assigns a reference to the shared static array, not a copy, so every instance
                // sees the same name list.
                fullParamNameList = CAPAC5ParamList;

            }
            /// <summary>
            /// Follows the CAPAC4 pattern but with CellBGTestParams, which supplies the BG values
            /// plus CAPAC, CellNo, MV, STEP and TEMP. A null result returns false, and a result of
            /// the wrong type throws at the cast.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // As in CAPAC4, allocated before the null check, so a false return leaves an array
                // of nulls.
                paramArray = new MiPostParam[CAPAC5ParamList.Count()];

                CellBGTestParams tmpCAPAC5 = (CellBGTestParams)objResult;

                if(tmpCAPAC5 == null)
                {
                    return false;
                }

                // Uses the same one-i++-per-line pairing, so each line here lines up with one
                // CAPAC5ParamList entry in sequence.
                int i = 0;
               
                // BGC0 through BGD3 are copied straight from the result fields of the same names.
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.BGC0), ParameterDataType.NUMBER); //BGC0
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.BGC1), ParameterDataType.NUMBER); //BGC1
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.BGC2), ParameterDataType.NUMBER); //BGC2
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.BGC3), ParameterDataType.NUMBER); //BGC3
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.BGC4), ParameterDataType.NUMBER); //BGC4
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.BGD0), ParameterDataType.NUMBER); //BGD0

                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.BGD1), ParameterDataType.NUMBER); //BGD1
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.BGD2), ParameterDataType.NUMBER); //BGD2
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.BGD3), ParameterDataType.NUMBER); //BGD3

                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.BGFV), ParameterDataType.NUMBER);//BGFV
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.BGLC), ParameterDataType.NUMBER);//BGLC
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.CAPAC), ParameterDataType.NUMBER);//CAPAC

                // The result's CellNo is sent under CellNO, tagged NUMBER.
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.CellNo), ParameterDataType.NUMBER);//CellNO

                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.MV), ParameterDataType.NUMBER);//MV
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.STEP), ParameterDataType.NUMBER);//STEP
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", tmpCAPAC5.TEMP), ParameterDataType.NUMBER);//TEMP
                // ChannelID is parsed as an integer, so the "00" pattern pads it to two digits.
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0:00}", int.Parse(mesInfo.ChannelID)), ParameterDataType.NUMBER);//CHANNELID
                // AGSTARTTIME and the fixture id come from the request, as in CAPAC4. FixId again
                // skips int.Parse, so the 00 pattern has no effect on a text value.
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", mesInfo.AGSTARTTIME), ParameterDataType.NUMBER);//AGSTARTTIME
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0:00}", mesInfo.FixId), ParameterDataType.NUMBER);//CAPFIXTUREID

                // The same fixed literals as in CAPAC4, placed at the same relative position after
                // the fixture id.
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", "25"), ParameterDataType.NUMBER);//CAPTEM
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", "25"), ParameterDataType.NUMBER);//CAPVDEW
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", "25"), ParameterDataType.NUMBER);//CAPSTARTTEMP
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", "2.1"), ParameterDataType.NUMBER);//AGD4
                // Here BACKUPPATH and CAPPROCESSFILEPATH follow AGD4, matching this class's list
                // order rather than CAPAC4's.
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", mesInfo.BackupPath), ParameterDataType.TEXT);//BACKUPPATH
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}",  mesInfo.CapPath), ParameterDataType.TEXT);//CAPPROCESSFILEPATH

                // The same fixed 2.1 / 2.2 literals as the CAPAC4 builder.
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", "2.1"), ParameterDataType.NUMBER);//AGLCC
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);//AGLDC
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);//AGMV
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);//D1C1
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);//D1D3
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);//D2C1

                // AGODATA is the same fixed path literal as in CAPAC4, sent as TEXT.
                paramArray[i] = new MiPostParam(CAPAC5ParamList[i++], string.Format("{0}", "D:\\backupdata"), ParameterDataType.TEXT);//AGODATA

                // Reached after all 32 slots are filled.
                return true;
            }
        }

        /// <summary>
        /// FORM 数据项
        /// </summary>
        class MiPostFORMData : MiPostData
        {
            /// <summary>
            /// 19 names; SetMesParam fills them in this order, mixing IC result fields with request
            /// fields.
            /// </summary>
            public new static string[] FORMParamList = new string[]{
                "ICC0",                 //IC降压步骤名
                "ICFV",                 //IC截止电压
                "ICLCC",                //IC2充电电流
                "ICLV",                 //IC2充电截止电压
                "S4VOL",                //IC存放电压

                "STEP",                 //一级步骤
                "FORIGDATA" ,           //Form文件名
                "FOSTATIME",            //内阻/老化开始时间
                "FPRESS",               //老化压力
                "CHANNELID",            //老化通道       1位
                
                "BACKUPPATH" ,          //备份文件位置    
                "PROCESSFILEPATH" ,     //老化使用的工艺文件名  
                "FIXTUREID" ,           //老化治具号     2位
                "MECHCODE",             //老化机械号

                "FOSTARTTEMP" ,         //Form开始温度
                "ENDTIME" ,             //Form结束时间
                "S2VOL" ,               //Form存放电压
                "S3FLC" ,               //Form完成电流
                "TCCCV"};               //老化后的实测电压

            /// <summary>
            /// FORM封装参数
            /// </summary>
            public MiPostFORMData()
            {
                //签名位 电芯Mes验证2（内阻和老化部分参数不用			
                defaultParam = DefaultFORMParam;

                // Shares the static FORMParamList array; defaultParam is set from DefaultFORMParam
                // just above.
                fullParamNameList = FORMParamList;

            }

            /// <summary>
            /// Casts to CellICTestParams. IC measurements fill the first six slots and the last
            /// three, and the request supplies the rest.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // Allocated before the null check, as in the other builders.
                paramArray = new MiPostParam[FORMParamList.Count()];

                CellICTestParams tmpIC = (CellICTestParams)objResult;

                if (tmpIC == null)
                {
                    return false;
                }

                int i = 0;

                // ICC0 through S4VOL are copied from the IC result fields of the same names.
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", tmpIC.ICC0), ParameterDataType.NUMBER);//ICC0

                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", tmpIC.ICFV), ParameterDataType.NUMBER);//ICFV
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", tmpIC.ICLCC), ParameterDataType.NUMBER);//ICLCC
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", tmpIC.ICLV), ParameterDataType.NUMBER);//ICLV
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", tmpIC.S4VOL), ParameterDataType.NUMBER);//S4VOL

                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", tmpIC.STEP), ParameterDataType.NUMBER);//STEP
                // FORIGDATA and FOSTATIME come from the request as TEXT, and FPRESS comes from the
                // request as NUMBER.
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", mesInfo.FORIGDATA), ParameterDataType.TEXT);//FORIGDATA
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", mesInfo.FOSTATIME), ParameterDataType.TEXT);//FOSTATIME
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", mesInfo.FPRESS), ParameterDataType.NUMBER);//FPRESS
                // The channel is parsed and padded to two digits, as in CAPAC4, and throws on
                // non-numeric input.
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0:00}", int.Parse(mesInfo.ChannelID)), ParameterDataType.NUMBER);//CHANNELID



                // BACKUPPATH and PROCESSFILEPATH come from the request as TEXT, so a null value
                // becomes empty text.
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", mesInfo.BackupPath), ParameterDataType.TEXT);//BACKUPPATH
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", mesInfo.PROCESSFILEPATH), ParameterDataType.TEXT);//PROCESSFILEPATH
                // Unlike the CAPAC builders, FixId is parsed here, so "5" becomes "05". A null or
                // non-numeric fixture id throws FormatException or ArgumentNullException.
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0:00}", int.Parse(mesInfo.FixId)), ParameterDataType.NUMBER);//FIXTUREID 
                // MECHCODE is filled from the request's Resource field as TEXT.
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", mesInfo.Resource), ParameterDataType.TEXT);//MECHCODE



                // FOSTARTTEMP goes out as NUMBER and ENDTIME as TEXT, both taken from the request.
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", mesInfo.FOSTARTTEMP), ParameterDataType.NUMBER);//FOSTARTTEMP
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", mesInfo.ENDTIME), ParameterDataType.TEXT);//ENDTIME
                // The last three slots, S2VOL, S3FLC and TCCCV, come from the IC result again.
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", tmpIC.S2VOL), ParameterDataType.NUMBER);//S2VOL
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", tmpIC.S3FLC), ParameterDataType.NUMBER);//S3FLC
                paramArray[i] = new MiPostParam(FORMParamList[i++], string.Format("{0}", tmpIC.TCCCV), ParameterDataType.NUMBER);//TCCCV


                // All 19 slots are set at this point.
                return true;
            }
        }

        /// <summary>
        /// SOC 数据项
        /// </summary>
        class MiPostSOCData : MiPostData
        {

            /// <summary>
            /// 10 names, filled in this order by SetMesParam below.
            /// </summary>
            public new static string[] SOCParamList = new string[]{
                "DGLC",                 //SOC实测电流    FLOAT（第二级步骤实测终止电流）
                "DGLV",                 //SOC实测电压    FLOAT（第二级步骤实测终止电压）
                "DGFV",                 //恒流采集电压    FLOAT（第一级步骤实测终止电压）

                "STEP",                 //一级步骤         
                "CHANNELID" ,           //通道     1位        
                "BACKUPPATH",           //备份文件位置
                "JIAJUNB" ,             //设备编号     2位
                "DGDATA" ,              //SOC检测数据文件名（全路径）   
                "DGSTARTDATA", 
                "DGFIXTUREID"};         //治具号     2位

            /// <summary>
            /// SOC封装参数
            /// </summary>
            public MiPostSOCData()
            {
                //签名位 非电芯MES			
                defaultParam = 127;

                // defaultParam above is the literal 127 rather than a named constant;
                // fullParamNameList shares the static SOCParamList array.
                fullParamNameList = SOCParamList;

            }

            /// <summary>
            /// Uses the same CellDGTestParams result type as CAPAC4 but reads only DGLC, DGLV, DGFV
            /// and STEP from it; the other six slots come from the request.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // Allocated before the null check, so a false return leaves an array of nulls.
                paramArray = new MiPostParam[SOCParamList.Count()];

                CellDGTestParams tmpCAPAC4 = (CellDGTestParams)objResult;

                if (tmpCAPAC4 == null)
                {
                    return false;
                }

                int i = 0;

                // DGLC, DGLV and DGFV are copied from the result fields of the same names.
                paramArray[i] = new MiPostParam(SOCParamList[i++], string.Format("{0}", tmpCAPAC4.DGLC), ParameterDataType.NUMBER);//DGLC
                paramArray[i] = new MiPostParam(SOCParamList[i++], string.Format("{0}", tmpCAPAC4.DGLV), ParameterDataType.NUMBER);//DGLV
                paramArray[i] = new MiPostParam(SOCParamList[i++], string.Format("{0}", tmpCAPAC4.DGFV), ParameterDataType.NUMBER);//DGFV

                paramArray[i] = new MiPostParam(SOCParamList[i++], string.Format("{0}", tmpCAPAC4.STEP), ParameterDataType.NUMBER);//STEP
                // The channel is parsed and padded to two digits, as in the other builders.
                paramArray[i] = new MiPostParam(SOCParamList[i++], string.Format("{0:00}", int.Parse(mesInfo.ChannelID)), ParameterDataType.NUMBER);//CHANNELID


                // BACKUPPATH goes out as TEXT; null becomes empty text.
                paramArray[i] = new MiPostParam(SOCParamList[i++], string.Format("{0}",  mesInfo.BackupPath),  ParameterDataType.TEXT); //BACKUPPATH
                // JIAJUNB and DGFIXTUREID below are both built from ControlSystemID with the same
                // parse and pad, so they always carry identical text; for example "4" gives "04"
                // in both slots.
                paramArray[i] = new MiPostParam(SOCParamList[i++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), ParameterDataType.NUMBER);//JIAJUNB
                // DGDATA and DGSTARTDATA come from SocDataPath and SocStartTime as TEXT, with no
                // parsing.
                paramArray[i] = new MiPostParam(SOCParamList[i++], string.Format("{0}",  mesInfo.SocDataPath), ParameterDataType.TEXT); //DGDATA
                paramArray[i] = new MiPostParam(SOCParamList[i++], string.Format("{0}",  mesInfo.SocStartTime), ParameterDataType.TEXT); //DGSTARTDATA
                paramArray[i] = new MiPostParam(SOCParamList[i++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), ParameterDataType.NUMBER);//DGFIXTUREID

                // Reached after all 10 slots are filled.
                return true;
            }
        }

        /// <summary>
        /// N2 数据项
        /// </summary>
        class MiPostN2Data : MiPostData
        {

            /// <summary>
            /// 10 names. This list is a subset of the FORM IC fields, with S2VOL moved up next to
            /// S4VOL.
            /// </summary>
            public new static string[] N2ParamList = new string[]{
             "ICC0",                 //IC降压步骤名
             "ICFV",                 //IC截止电压
             "ICLCC" ,               //IC2充电电流
             "ICLV" ,                //IC2充电截止电压
             "S2VOL" ,               //IC检测后电压
             "S4VOL" ,               //IC存放电压            

             "STEP" ,                //一级步骤         
             "BACKUPPATH" ,          //备份文件位置             
             "S3FLC" ,               //IC完成电流
             "TCCCV"};               //IC后的实测电压

            /// <summary>
            /// MiPostN2Data封装参数
            /// </summary>
            public MiPostN2Data()
            {
                //签名位 非电芯MES			
                defaultParam = 1023;

                // defaultParam above is the literal 1023; fullParamNameList shares the static
                // N2ParamList array.
                fullParamNameList = N2ParamList;

            }

            /// <summary>
            /// Apart from BackupPath, every value comes from the CellICTestParams result. Nothing
            /// from mesInfo is parsed, so no parse exception can arise; only the cast can throw.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // Allocated before the null check, as in the other builders.
                paramArray = new MiPostParam[N2ParamList.Count()];

                CellICTestParams tmpIC = (CellICTestParams)objResult;

                if (tmpIC == null)
                {
                    return false;
                }

                int i = 0;

                // ICC0 through S4VOL are copied one for one from the IC result, in list order.
                paramArray[i] = new MiPostParam(N2ParamList[i++], string.Format("{0}", tmpIC.ICC0), ParameterDataType.NUMBER);//ICC0
                paramArray[i] = new MiPostParam(N2ParamList[i++], string.Format("{0}", tmpIC.ICFV), ParameterDataType.NUMBER);//ICFV
                paramArray[i] = new MiPostParam(N2ParamList[i++], string.Format("{0}", tmpIC.ICLCC), ParameterDataType.NUMBER);//ICLCC
                paramArray[i] = new MiPostParam(N2ParamList[i++], string.Format("{0}", tmpIC.ICLV), ParameterDataType.NUMBER);//ICLV 
                paramArray[i] = new MiPostParam(N2ParamList[i++], string.Format("{0}", tmpIC.S2VOL), ParameterDataType.NUMBER);//S2VOL
                paramArray[i] = new MiPostParam(N2ParamList[i++], string.Format("{0}", tmpIC.S4VOL), ParameterDataType.NUMBER);//S4VOL

                paramArray[i] = new MiPostParam(N2ParamList[i++], string.Format("{0}", tmpIC.STEP), ParameterDataType.NUMBER);//STEP
                paramArray[i] = new MiPostParam(N2ParamList[i++], string.Format("{0}", mesInfo.BackupPath), ParameterDataType.TEXT);//BACKUPPATH
                // S3FLC and TCCCV fill the last two slots after BACKUPPATH, matching the list
                // tail.
                paramArray[i] = new MiPostParam(N2ParamList[i++], string.Format("{0}", tmpIC.S3FLC), ParameterDataType.NUMBER);//S3FLC
                paramArray[i] = new MiPostParam(N2ParamList[i++], string.Format("{0}", tmpIC.TCCCV), ParameterDataType.NUMBER);//TCCCV


                // Reached after all 10 slots are filled.
                return true;
            }
        }

        /// <summary>
        /// Uses the same IC result type as MiPostFORMData but a 15-entry list, adding TIERID,
        /// PROCESSLOT and TEMP and carrying no fixture or machine fields.
        /// </summary>
        class FORMPostData_3PT : MiPostData
        {

            /// <summary>
            /// The order here drives SetMesParam. TIERID and CHANNELID sit at indexes 6 and 7,
            /// between the IC values and STEP.
            /// </summary>
            public new static string[] FORMParamList_3PT = new string[]{
             "ICC0" ,                //IC降压步骤名
             "ICFV" ,                //IC截止电压
             "ICLCC" ,               //IC2充电电流
             "ICLV" ,                //IC2充电截止电压
             "S2VOL" ,               //IC检测后电压
             "S4VOL" ,               //IC存放电压

              "TIERID" ,              //MES通道  2位

             "CHANNELID" ,           //MES槽位       2位 
             "STEP" ,                //一级步骤         
             "BACKUPPATH" ,          //备份文件位置
             "PROCESSLOT" ,

             "PROCESSFILEPATH" ,      //老化使用的工艺文件名  
             "TCCCV" ,
             "TEMP" ,
             "S3FLC"};


            /// <summary>
            /// FORM封装参数
            /// </summary>
            public FORMPostData_3PT()
            {
                //签名位 电芯Mes验证2（内阻和老化部分参数不用			
                defaultParam = DefaultFORMParam_3PT;


                // Shares the static FORMParamList_3PT array; defaultParam is set from
                // DefaultFORMParam_3PT just above.
                fullParamNameList = FORMParamList_3PT;

            }

            /// <summary>
            /// Casts to CellICTestParams. A null result returns false, and a result of another type
            /// throws at the cast.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // Allocated before the null check, as in the other builders.
                paramArray = new MiPostParam[FORMParamList_3PT.Count()];

                CellICTestParams tmpIC = (CellICTestParams)objResult;

                if (tmpIC == null)
                {
                    return false;
                }

                int i = 0;

                // ICC0 through S4VOL are copied from the IC result fields of the same names.
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", tmpIC.ICC0), ParameterDataType.NUMBER);//ICC0
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", tmpIC.ICFV), ParameterDataType.NUMBER);//ICFV
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", tmpIC.ICLCC), ParameterDataType.NUMBER);//ICLCC
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", tmpIC.ICLV), ParameterDataType.NUMBER);//ICLV 
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", tmpIC.S2VOL), ParameterDataType.NUMBER);//S2VOL
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", tmpIC.S4VOL), ParameterDataType.NUMBER);//S4VOL

                // Unlike the other builders, ControlSystemID and ChannelID are sent unparsed as
                // TEXT, so "3" goes out as "3", not "03", and a non-numeric value does not throw.
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", mesInfo.ControlSystemID), ParameterDataType.TEXT);//TIERID
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", mesInfo.ChannelID), ParameterDataType.TEXT);//CHANNELID
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", tmpIC.STEP), ParameterDataType.NUMBER);//STEP
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", mesInfo.BackupPath), ParameterDataType.TEXT);//BACKUPPATH
                // PROCESSLOT is filled from the request's TrayCode.
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}",  mesInfo.TrayCode), ParameterDataType.TEXT);//PROCESSLOT

                // PROCESSFILEPATH comes from the request as TEXT, and TCCCV from the IC result.
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", mesInfo.PROCESSFILEPATH), ParameterDataType.TEXT);//PROCESSFILEPATH
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", tmpIC.TCCCV), ParameterDataType.NUMBER);//TCCCV
                // The TEMP slot takes mesInfo.FOSTARTTEMP, the same source as the FOSTARTTEMP slot
                // in MiPostFORMData.
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}",  mesInfo.FOSTARTTEMP), ParameterDataType.NUMBER);//TEMP
                paramArray[i] = new MiPostParam(FORMParamList_3PT[i++], string.Format("{0}", tmpIC.S3FLC), ParameterDataType.NUMBER);//S3FLC
              

                // Reached after all 15 slots are filled.
                return true;
            }
        }

        partial class MiPostCAP_AGData_3PT : MiPostData
        {
            /// <summary>
            /// 绑定容量封装参数
            /// </summary>
            public MiPostCAP_AGData_3PT()
            {
                //签名位 非电芯MES			
                defaultParam = 1023;

                // Points fullParamNameList at AGParamList_3PT. defaultParam above is the literal
                // 1023, the same value MiPostN2Data uses.
                fullParamNameList = AGParamList_3PT;

            }

        }

    }
}
