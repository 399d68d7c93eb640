/*
 * Turns cell test results into ordered lists of named MES upload parameters, with one nested class
 * per test type and line variant. Each class derived from MiPostData keeps a static array of
 * parameter names. Its SetMesParam override casts the result object to a test-parameter type,
 * allocates the inherited paramArray at the length of that name array, and fills it slot by slot.
 * Each slot pairs a name with a value formatted from either the cell result or the MesRequestInfo,
 * tagged NUMBER or TEXT. Constructors set the inherited defaultParam and fullParamNameList fields,
 * and the two small subclasses change only defaultParam. One counter indexes both the name array
 * and paramArray, so the order of the assignments must match the order of the names exactly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.Policy;
using System.Security.Cryptography.X509Certificates;

using System.Runtime.Serialization.Formatters.Binary;
using Newtonsoft.Json;
using System.Xml.Serialization;

using System.ServiceModel;
using System.ServiceModel.Channels;


using System.ServiceModel.Description;
using System.ServiceModel.Configuration;

using CATL.MES.CellTest;
using Common;

using DorveMex;
using AutoLine;

using System.Net.Sockets;

using AutoLine.WebReference_postIC;



namespace AutoLine
{
    public partial class AutoLine{
        

        #region 接口方式的MES数据处理
        private partial class MiPostCAP_AGData_3PT : MiPostData
        {
            /// <summary>
            /// These 23 names are consumed in order by the 23 assignments in SetMesParam below.
            /// Moving or inserting a name without moving its assignment shifts every later value
            /// onto the wrong name. Adding a name without an assignment leaves a null slot at the
            /// end of paramArray.
            /// </summary>
            public static string[] AGParamList_3PT = new string[] {"AGC0","AGFV","AGLV","TIERID" ,"CHANNELID" ,"STEP" ,"BACKUPPATH" ,"PROCESSLOT" ,"PROCESSFILEPATH" ,"TCCCV" ,"CAPAC" ,"TEMP" ,"AGC1" ,"AGC2" ,"AGC3" ,"AGC4" ,"AGD0" ,"AGD1" ,"AGD2" ,"AGD3" ,"AGLC" ,"CellNO","MV"};
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // paramArray is replaced before the null check, so on a false return it holds a
                // new array of nulls rather than the previous contents. Count() on an array
                // returns its Length.
                paramArray = new MiPostParam[AGParamList_3PT.Count()];
                // This is a direct cast. A null objResult yields null and the method returns
                // false, but an object of another type throws InvalidCastException instead of
                // returning false.
                CellAGTestParams cellInfo = (CellAGTestParams)objResult;
                if (cellInfo == null)
                { return false; }
                int iSeq = 0;
                // On each line the left-hand index paramArray[iSeq] is evaluated before the right
                // side runs iSeq++. So slot 0 gets name 0 ("AGC0"), and iSeq is 1 when the next
                // line starts; slot and name always share an index.
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.AGC0), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.AGFV), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.AGLV), ParameterDataType.NUMBER);
                // TIERID is filled from the request's ControlSystemID and CHANNELID from its
                // ChannelID, both passed through unchanged as text. The CAPAC4 and QH_FORM classes
                // instead parse ControlSystemID and pad it.
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++],	string.Format("{0}", mesInfo.ControlSystemID),ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++],	string.Format("{0}", mesInfo.ChannelID),ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.STEP), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++],	string.Format("{0}", mesInfo.BackupPath),ParameterDataType.TEXT);
                // PROCESSLOT takes the tray code and PROCESSFILEPATH takes CapPath, both from the
                // request rather than from the cell result.
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++],	string.Format("{0}", mesInfo.TrayCode),ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", mesInfo.CapPath), ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", mesInfo.TCCCV), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.CAPAC), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.TEMP), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.AGC1), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.AGC2), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.AGC3), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.AGC4), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.AGD0), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.AGD1), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.AGD2), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.AGD3), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.AGLC), ParameterDataType.NUMBER);
                // CellNO is tagged NUMBER here but TEXT in both QH classes, so the same cell
                // number is sent with different types depending on the class.
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.CellNo), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(AGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.MV), ParameterDataType.NUMBER);


                // Reaching this return means all 23 slots were assigned. A failing property read
                // or format throws before this point, so no partially filled array is reported as
                // success.
                return true;
            }
        }

        /// <summary>
        /// This subclass reuses the inherited SetMesParam and name list unchanged. Only the
        /// defaultParam value set in its constructor distinguishes it from the C5 variant and the
        /// base class.
        /// </summary>
        private class MiPostCAP_AGData_3PT_C4 : MiPostCAP_AGData_3PT
        {
            public MiPostCAP_AGData_3PT_C4()
            {
                defaultParam = 1023;
            }
        }

        private class MiPostCAP_AGData_3PT_C5 : MiPostCAP_AGData_3PT
        {
            public MiPostCAP_AGData_3PT_C5()
            {
                defaultParam = 2047;
            }
        }

        private class MiPostCAP_CAPAC4DGData_3PT: MiPostData
        {
            /// <summary>
            /// These 38 names are matched in order by the 38 assignments below. The first 27 take
            /// values from the cell result or the request, and the last 11 are fixed literals.
            /// </summary>
            public static string[] CAPAC4DGParamList_3PT = new string[] { "STEP", "DGFV", "DGLV", "BACKUPPATH", "PROCESSLOT" ,"PROCESSFILEPATH" ,"D2VOL" ,"DGLC" ,"MV" ,"TCCCV" ,"CHANNELID" ,"CAPAC" ,"TIERID" ,"TEMP" ,"CellNO" ,"D4VOL" ,"DGC0" ,"DGC1" ,"DGC2" ,"DGC3" ,"DGC4" ,"DGD0" ,"DGD1" ,"DGD2" ,"DGD3" ,"AGSTARTTIME" ,"CAPFIXTUREID" ,"CAPTEM" ,"CAPVDEW" ,"CAPSTARTTEMP" ,"AGD4" ,"AGLCC" ,"AGLDC" ,"AGMV" ,"D1C1" ,"D1D3" ,"D2C1" ,"AGODATA"};

            public MiPostCAP_CAPAC4DGData_3PT()
            {
                defaultParam = 127;
                // fullParamNameList refers to the same static array that SetMesParam walks, so
                // both stay consistent as long as edits are made only to this array and the
                // assignment order.
                fullParamNameList = CAPAC4DGParamList_3PT;
            }

            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                paramArray = new MiPostParam[CAPAC4DGParamList_3PT.Count()];
                // The cast to CellDGTestParams behaves as in the AG class: null returns false, and
                // a wrong type throws.
                CellDGTestParams cellInfo = (CellDGTestParams)objResult;
                if (cellInfo == null)
                { return false; }
                int iSeq = 0;

                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.STEP), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.DGFV), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.DGLV), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", mesInfo.BackupPath), ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", mesInfo.TrayCode), ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", mesInfo.CapPath), ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.D2VOL), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.DGLC), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.MV), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.TCCCV), ParameterDataType.NUMBER);
                // ChannelID must parse as an integer. For example "3" becomes 3 and is written as
                // "03" by the 00 format. A non-numeric or null value throws out of SetMesParam
                // instead of returning false.
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0:00}", int.Parse(mesInfo.ChannelID)), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.CAPAC), ParameterDataType.NUMBER);
                // TIERID parses ControlSystemID the same way and pads it to two digits, so "7" is
                // sent as "07". Values of 100 or more keep all their digits.
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.TEMP), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.CellNo), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.D4VOL), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.DGC0), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.DGC1), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.DGC2), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.DGC3), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.DGC4), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.DGD0), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.DGD1), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.DGD2), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", cellInfo.DGD3), ParameterDataType.NUMBER);
                // AGSTARTTIME comes from the request, not from the cell result, and is tagged
                // NUMBER.
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}", mesInfo.AGSTARTTIME), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0:00}", mesInfo.FixId), ParameterDataType.NUMBER);
                // From here to the end the values are constants, identical for every cell: "25"
                // for CAPTEM, CAPVDEW and CAPSTARTTEMP, "2.1" for AGD4 and AGLCC, "2.2" for AGLDC,
                // AGMV, D1C1, D1D3 and D2C1, and a fixed folder path for AGODATA. Formatting a
                // string with {0} returns it unchanged.
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}","25"), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}","25"), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}","25"), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}","2.1"), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}","2.1"), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}","2.2"), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}","2.2"), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}","2.2"), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}","2.2"), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}","2.2"), ParameterDataType.NUMBER);
                // AGODATA is the last name in the list. After this assignment iSeq equals 38, the
                // array length, so every slot is filled.
                paramArray[iSeq] = new MiPostParam(CAPAC4DGParamList_3PT[iSeq++], string.Format("{0}","D:\\backupdata"), ParameterDataType.TEXT);

                return true;
            }
        }


        #endregion






        #region QH-3PT
        private class QH_FORMPostData : MiPostData
        {
            /// <summary>
            /// These 23 names are matched in order by the 23 assignments below, starting with ICLV
            /// at slot 0 and ending with TCCCV at slot 22.
            /// </summary>
            public static string[] QH_FORMParamList = new string[] { "ICLV", "PROCESSFILEPATH", "BACKUPPATH", "ICLCC", "CHANNELID", "TIERID", "STEP", "S4VOL", "ICFV", "PROCESSLOT", "STARTTIME", "OUTTIME", "TRANSFTIME", "STARTLEAK", "HTEMP", "STATION", "CellNO", "FIRSTTEMP", "ICC0", "MAXTEMP", "S2VOL", "S3FLC", "TCCCV"};

            public QH_FORMPostData()
            {
                // defaultParam comes from the shared member DefaultQH_FORMParam rather than a
                // literal, so changing that member affects every instance of this class.
                defaultParam = DefaultQH_FORMParam;
                fullParamNameList = QH_FORMParamList;
            }

            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                paramArray = new MiPostParam[QH_FORMParamList.Count()];
                // The cast to CellICTestParams follows the same rule: null returns false, and any
                // other result type throws InvalidCastException.
                CellICTestParams cellInfo = (CellICTestParams)objResult;
                if (cellInfo == null)
                { return false; }
                int iSeq = 0;

                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", cellInfo.ICLV), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++],string.Format("{0}",mesInfo.ProcessfilePath),ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++],string.Format("{0}",mesInfo.BackupPath),ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", cellInfo.ICLCC), ParameterDataType.NUMBER);
                // ChannelID is a string, since other code passes it to int.Parse, and strings
                // ignore the 00 format specifier. So "3" is sent here as "3", not as the "03" the
                // CAPAC4 class produces.
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++],string.Format("{0:00}",mesInfo.ChannelID),ParameterDataType.TEXT);
                // ControlSystemID is parsed and padded to two digits as in the CAPAC4 class but
                // tagged TEXT here rather than NUMBER. A non-numeric value throws.
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++],string.Format("{0:00}",int.Parse(mesInfo.ControlSystemID)),ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", cellInfo.STEP), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", cellInfo.S4VOL), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", cellInfo.ICFV), ParameterDataType.NUMBER);
                // PROCESSLOT takes the tray code. The next three time fields, STARTTIME, OUTTIME
                // and TRANSFTIME, take FOSTATIME, ICOutTime and ENDTIME from the request, all as
                // text.
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++],string.Format("{0}",mesInfo.TrayCode),ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++],string.Format("{0}",mesInfo.FOSTATIME),ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++],string.Format("{0}",mesInfo.ICOutTime),ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++],string.Format("{0}",mesInfo.ENDTIME),ParameterDataType.TEXT);
                // STARTLEAK and HTEMP come from the request, not from the cell result, and are
                // tagged NUMBER.
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", mesInfo.ICStartLeak), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", mesInfo.HighTemp), ParameterDataType.NUMBER);
                // STATION is filled from the request's Resource value.
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++],string.Format("{0}",mesInfo.Resource),ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++],string.Format("{0}",cellInfo.CellNo),ParameterDataType.TEXT);
                // FIRSTTEMP and MAXTEMP read the cell properties FIRST_TEMP and MAX_TEMP, so the
                // parameter names differ from the property names by the underscore.
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", cellInfo.FIRST_TEMP), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", cellInfo.ICC0), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", cellInfo.MAX_TEMP), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", cellInfo.S2VOL), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", cellInfo.S3FLC), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_FORMParamList[iSeq++], string.Format("{0}", cellInfo.TCCCV), ParameterDataType.NUMBER);

                return true;
            }

        }

        private class QH_AGPostData : MiPostData
        {
            /// <summary>
            /// These 25 names are matched in order by the 25 assignments below, from AGFV at slot 0
            /// to TEMP at slot 24.
            /// </summary>
            public static string[] QH_AGParamList = new string[]{ "AGFV","STEP","TIERID","BACKUPPATH","CHANNELID","AGLV","AGLC","OUTTIME","CAPAC7","AGD0","CAPAC4","STATION","AGC0","AGC1","AGC2","AGC3","AGC4","AGD1","AGD2","AGD3","CAPAC","CellNO","MV","TCCCV","TEMP" };

            public QH_AGPostData()
            {
                // As in the QH_FORM class, defaultParam comes from a shared member,
                // DefaultQH_AGParam, rather than a literal.
                defaultParam = DefaultQH_AGParam;
                fullParamNameList = QH_AGParamList;
            }

            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                paramArray = new MiPostParam[QH_AGParamList.Count()];
                // The cast to CellAGTestParams is the same result type the AG_3PT classes use.
                // Null returns false, and a wrong type throws.
                CellAGTestParams cellInfo = (CellAGTestParams)objResult;
                if (cellInfo == null)
                { return false; }
                int iSeq = 0;
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.AGFV), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.STEP), ParameterDataType.NUMBER);
                // TIERID here comes from the request's FixId rather than from ControlSystemID as
                // in the other classes, and is sent as text.
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++],	string.Format("{0}", mesInfo.FixId),ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++],	string.Format("{0}", mesInfo.BackupPath),ParameterDataType.TEXT);
                // ChannelID is a string, so the 00 format leaves it unchanged; "3" stays "3".
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++],	string.Format("{0:00}", mesInfo.ChannelID),ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.AGLV), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.AGLC), ParameterDataType.NUMBER);
                // OUTTIME comes from the request's CapOutTime, whereas the QH_FORM class fills
                // OUTTIME from ICOutTime.
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++],string.Format("{0}", mesInfo.CapOutTime),ParameterDataType.TEXT);
                // CAPAC7 and CAPAC4 are taken from the request, while CAPAC further down is taken
                // from the cell result.
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", mesInfo.CAPAC7), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.AGD0), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", mesInfo.CAPAC4), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", mesInfo.Resource), ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.AGC0), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.AGC1), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.AGC2), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.AGC3), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.AGC4), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.AGD1), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.AGD2), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.AGD3), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.CAPAC), ParameterDataType.NUMBER);
                // CellNO is tagged TEXT here, matching the QH_FORM class but not the AG_3PT class.
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.CellNo), ParameterDataType.TEXT);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.MV), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.TCCCV), ParameterDataType.NUMBER);
                paramArray[iSeq] = new MiPostParam(QH_AGParamList[iSeq++], string.Format("{0}", cellInfo.TEMP), ParameterDataType.NUMBER);
                return true;
            }
        }


        private partial class MiPostCAP_QH_DGData : MiPostData
        {
            /// <summary>
            /// The constructor sets defaultParam to the same value the C5 subclass uses and points
            /// fullParamNameList at QH_DGParamList.
            /// </summary>
            public MiPostCAP_QH_DGData()
            {
                defaultParam = 2047;
                fullParamNameList = QH_DGParamList;
            }

        }
        #endregion
    }
}
