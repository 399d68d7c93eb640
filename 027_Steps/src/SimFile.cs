/*
 * Reads simulation curves of time and value pairs from text files or from the first sheet of an
 * Excel workbook through NPOI, and loads them into simulation step parameters. In a sheet whose
 * first row starts with a "T" header followed by an "I" or "P" header, auto mode takes over and
 * sets the rows and columns itself. The Load methods keep the raw strings of a range. The
 * LoadAndCheck methods parse numbers, stop at the first bad row and return null on failure.
 * Problems are reported through the static errCode, which is shared by all callers, so ErrCode
 * must be read right after the call that set it. LoadSimFile walks the SIM entries of a step and
 * stores each loaded list back into its SimStepParam.
 */
using Common;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;

namespace Steps
{
    /// <summary>
    /// Keeps a row's time and value as text, so a line with a missing field can still be held as an
    /// empty string.
    /// </summary>
    public class SimDataItemStr
    {
        public string TimeData
        {
            get;
            set;
        }


        public string ValueData
        {
            get;
            set;
        }

    }

    public class SimFile
    {
        /// <summary>
        /// The last error message from a loader, with empty meaning no error. Because it is static,
        /// a later call overwrites the message of an earlier one.
        /// </summary>
        static string errCode = string.Empty;
        public static string ErrCode
        {
            get
            {
                return errCode;
            }
        }

        /// <summary>
        /// 导入文本文件
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="iBeginRow"></param>
        /// <param name="iEndRow"></param>
        /// <returns></returns>
        public static List<SimDataItem> LoadAndCheckTxtSimFile(string strPath, int iBeginRow, int iEndRow, bool bCheckOnly)
        {
            // Line numbers count from 1. Each line from iBeginRow to iEndRow needs at least two
            // fields that parse as double, and only the first two fields are used. On the first
            // bad line errCode names that line, the loop stops and null is returned. With
            // bCheckOnly set the rows are only validated, so a successful check returns an empty
            // list.
            List<SimDataItem> listData = new List<SimDataItem>();

            // A missing file returns an empty list rather than null, and errCode is not reset,
            // because the reset comes after this check.
            if (!File.Exists(strPath))
            {
                return listData;
            }
            errCode = string.Empty;
            StreamReader sr = new StreamReader(strPath, Encoding.Default);
            String line;
            int iRow = 0;
            while ((line = sr.ReadLine()) != null)
            {
                iRow++;
                if (iRow >= iBeginRow)
                {
                    // Spaces and tabs both separate fields and empty entries are dropped, so "0.1
                    // \t 5" gives two fields. A blank line gives none and counts as an invalid
                    // line.
                    string[] strSplit = line.Split(new Char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                    if (strSplit == null || strSplit.Count() < 2)
                    {
                        errCode = string.Format(Common.Resource.Resource1.invalidChar, iRow);
                        break;
                    }

                    double dTime = 0;
                    // double.TryParse follows the current culture, so the decimal separator that
                    // is accepted depends on system settings.
                    if (!double.TryParse(strSplit[0], out dTime))
                    {
                        errCode = string.Format(Common.Resource.Resource1.invalidChar, iRow);
                        break;
                    }

                    double dValue = 0;
                    if (!double.TryParse(strSplit[1], out dValue))
                    {
                        errCode = string.Format(Common.Resource.Resource1.invalidChar, iRow);
                        break;
                    }

                    if (!bCheckOnly)
                    {
                        SimDataItem itm = new SimDataItem();
                        itm.TimeData = dTime;
                        itm.ValueData = dValue;
                        listData.Add(itm);
                    }
                }

                // This check runs for every line, including those before iBeginRow. If iEndRow is
                // below iBeginRow, reading stops before any line is parsed and an empty list is
                // returned without an error.
                if (iRow >= iEndRow)
                {
                    break;
                }
            }
            sr.Close();
            if (!string.IsNullOrWhiteSpace(errCode))
            {
                return null;
            }
            // A file that ends before iEndRow is an error even when every line it has is valid.
            // For example, a 10-line file with iEndRow 20 formats rowCountErr with 10 and 20 and
            // returns null.
            if (string.IsNullOrWhiteSpace(errCode) && iRow < iEndRow)
            {
                errCode = string.Format(Common.Resource.Resource2.rowCountErr, iRow, iEndRow);
                return null;
            }

            return listData;
        }

        /// <summary>
        /// 导入文本文件
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="iBeginRow"></param>
        /// <param name="iEndRow"></param>
        /// <returns></returns>
        public static List<SimDataItemStr> LoadTxtSimFile(string strPath, int iBeginRow, ref int iEndRow)
        {
            // Keeps every line from iBeginRow to iEndRow as text without validating it, and
            // missing fields become empty strings. On return, iEndRow holds the number of the line
            // at which reading stopped.
            List<SimDataItemStr> listData = new List<SimDataItemStr>();

            errCode = string.Empty;
            StreamReader sr = new StreamReader(strPath, Encoding.Default);
            String line;
            int iRow = 0;
            while ((line = sr.ReadLine()) != null)
            {
                iRow++;
                if (iRow >= iBeginRow)
                {
                    // Reading stops at the first line past the range, so the rest of a large file
                    // is not read.
                    if (iRow > iEndRow)
                    {
                        break;
                    }

                    string strTime = string.Empty;
                    string strValue = string.Empty;

                    string[] strSplit = line.Split(new Char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (strSplit.Count() > 0)
                    {
                        strTime = strSplit[0];
                    }

                    if (strSplit.Count() > 1)
                    {
                        strValue = strSplit[1];
                    }

                    SimDataItemStr itm = new SimDataItemStr();
                    itm.TimeData = strTime;
                    itm.ValueData = strValue;
                    listData.Add(itm);
                }
            }
            iEndRow = iRow;
            sr.Close();

            return listData;
        }

        /// <summary>
        /// 导入Excel文件
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="iBeginRow"></param>
        /// <param name="iEndRow"></param>
        /// <param name="iTimeCol"></param>
        /// <param name="iValueCol"></param>
        /// <returns></returns>
        public static List<SimDataItem> LoadAndCheckExcelSimFile(string strPath, ref int iBeginRow, ref int iEndRow, ref int iTimeCol, ref int iValueCol, bool bCheckOnly, ref SimStepParam.type autoType)
        {
            // Any exception from opening or parsing the workbook is logged, its message goes into
            // errCode, and null is returned. A null result therefore means failure whether it was
            // caused by bad data or by an exception.
            errCode = string.Empty;

            //新增自动识别模式
            try
            {
                return LoadAndCheckExcel(strPath, ref iBeginRow, ref iEndRow, ref iTimeCol, ref iValueCol, bCheckOnly, ref autoType);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogDebug(ex.ToString());
                errCode = ex.Message;
            }

            return null;
        }
        /// <summary>
        /// 加载数据
        /// 旧版仿真文件格式 T单位:T值(小数后保留7位)  I单位:I值(小数后保留7位)
        /// 新版仿真文件格式 T单位:T值(小数后保留7位)  P单位:P值(小数后保留7位)
        /// 自动识别模式通过解析文件,按新版方式读取文件,文件格式:T单位(S) P单位(W或MW)
        /// 自动识别模式不需要手动填入行列号
        /// 如果文件内容不符合要求,则返回错误
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="iBeginRow">起始行 自动识别模式下仅作输出用 无效</param>
        /// <param name="iEndRow">终止行 自动识别模式下仅作输出用 无效</param>
        /// <param name="iTimeCol">时间列 自动识别模式下仅作输出用 无效</param>
        /// <param name="iValueCol">数值列 自动识别模式下仅作输出用 无效</param>
        /// <param name="bCheckOnly"></param>
        /// <param name="autoType">自动识别模式</param>
        /// <returns>返回参数表(时间,数值)</returns>
        /// <exception cref="Exception">文件操作异常</exception>
        private static List<SimDataItem> LoadAndCheckExcel(string strFileName, ref int iBeginRow, ref int iEndRow, ref int iTimeCol, ref int iValueCol, bool bCheckOnly, ref SimStepParam.type autoType)
        {
            //能返回参数表
            List<SimDataItem> listData = new List<SimDataItem>();

            //文件没有存在,直接返回空数据
            if (!File.Exists(strFileName))
            {
                return listData;
            }

            // Only the ".xls" extension, in any letter case, is read as an old binary workbook,
            // and every other extension goes to the XSSF reader. The stream is closed once the
            // workbook is built, and FileShare.ReadWrite allows the file to be read while another
            // process has it open for writing.
            ISheet sheet = null;
            if (Path.GetExtension(strFileName).ToLower() == ".xls")
            {
                //读取excel文件
                HSSFWorkbook hssfworkbook;
                using (FileStream file = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    hssfworkbook = new HSSFWorkbook(file);
                }
                sheet = hssfworkbook.GetSheetAt(0);
            }
            else
            {
                XSSFWorkbook xssfworkbook;
                using (FileStream file = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    xssfworkbook = new XSSFWorkbook(file);
                }
                sheet = xssfworkbook.GetSheetAt(0);
            }

            if (sheet == null)
            {
                return null;
            }

            //旧版文件格式      iBegin:2 iEnd:73742 iTimeCol:0 iValueCol:1
            //新旧文件格式兼容  自动识别模式设置iBegin、Time、Value、End
            autoType = GetAutoMode(sheet);
            // Auto mode replaces the caller's settings: data starts at row 2 under the header,
            // time is in column 0, value is in column 1, and the end is row 1000000. The loop then
            // ends at the first missing row, and the values set here flow back through the ref
            // parameters. Row numbers are 1-based, while column indexes are 0-based.
            if (autoType != SimStepParam.type.Unknown)
            {
                iBeginRow = 2;
                iTimeCol = 0;
                iValueCol = 1;
                iEndRow = 1000000;
            }
            for (int iRow = iBeginRow; iRow <= iEndRow; iRow++)
            {
                // Row numbers are 1-based while NPOI rows are 0-based, so row 2 is read from sheet
                // index 1.
                IRow row = sheet.GetRow(iRow - 1);
                if (row == null)
                {
                    // In manual mode every row in the range must exist. In auto mode the first
                    // missing row ends the data and iEndRow is set to the last row present, so
                    // data in rows 2 to 51 gives an iEndRow of 51.
                    if (autoType == SimStepParam.type.Unknown)
                    {
                        errCode = string.Format(Common.Resource.Resource1.rowEmpty, iRow);
                        return null;
                    }
                    else
                    {
                        iEndRow = iRow - 1;
                        break;
                    }
                }

                ICell cellT = row.GetCell(iTimeCol);
                if (cellT == null)
                {
                    errCode = string.Format(Common.Resource.Resource1.rowEmptyTime, iRow);
                    return null;
                }
                // The number is nudged by 1e-7, formatted to four decimals, and then stripped of
                // trailing zeros and of the dot. For example, 2.5 becomes "2.5000" and then "2.5",
                // 3 becomes "3", and 0.00005 becomes "0.0001". Values below 0.00005 read as "0",
                // so time and value are stored with at most four decimals.
                string strT = (cellT.NumericCellValue + 0.0000001).ToString("f4").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' });
                if (string.IsNullOrWhiteSpace(strT))
                {
                    errCode = string.Format(Common.Resource.Resource1.rowEmptyTime, iRow);
                    return null;
                }
                if (!ValueValidate.IsNumber(strT))
                {
                    errCode = string.Format(Common.Resource.Resource1.rowTimeNotNumber, iRow);
                    return null;
                }

                ICell cellV = row.GetCell(iValueCol);
                if (cellV == null)
                {
                    // For the value column the message carries both the row number and the 0-based
                    // column index.
                    errCode = string.Format(Common.Resource.Resource2.rowColEmpty, iRow, iValueCol);
                    return null;
                }
                string strV = (cellV.NumericCellValue + 0.0000001).ToString("f4").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' });
                if (string.IsNullOrWhiteSpace(strV))
                {
                    errCode = string.Format(Common.Resource.Resource2.rowColEmpty, iRow, iValueCol);
                    return null;
                }
                if (!ValueValidate.IsNumber(strV))
                {
                    errCode = string.Format(Common.Resource.Resource2.rowColNotNumber, iRow, iValueCol);
                    return null;
                }
                // In check-only mode each row is validated but nothing is stored, so the result is
                // an empty list.
                if (!bCheckOnly)
                {
                    SimDataItem itm = new SimDataItem();
                    itm.TimeData = double.Parse(strT);
                    itm.ValueData = double.Parse(strV);
                    // Runs of equal values are merged: when the last two stored points and the new
                    // row share a value, the last point is moved to the new row instead of adding one.
                    // For example, values 5,5,5,7 keep points one, three and four.
                    if ((listData.Count > 1) && (listData[listData.Count - 2].ValueData == listData[listData.Count - 1].ValueData) && (listData[listData.Count - 1].ValueData == itm.ValueData))
                    {
                        listData[listData.Count - 1].TimeData = itm.TimeData;
                        listData[listData.Count - 1].ValueData = itm.ValueData;
                        continue;
                    }
                    listData.Add(itm);
                }
            }

            return listData;
        }
        /// <summary>
        /// Unlike the checked loader, a failure here returns an empty list instead of null, so
        /// callers must look at ErrCode to tell a failure from an empty range.
        /// </summary>
        public static List<SimDataItemStr> LoadExcelSimFile(string strPath, ref int iBeginRow, ref int iEndRow, ref int iTimeCol, ref int iValueCol, ref SimStepParam.type autoType)
        {
            errCode = string.Empty;

            //新增自动识别模式
            try
            {
                return LoadExcel(strPath, ref iBeginRow, ref iEndRow, ref iTimeCol, ref iValueCol, ref autoType);
            }
            catch (Exception ex)
            {
                errCode = ex.Message;
            }

            return new List<SimDataItemStr>();
        }
        /// <summary>
        /// Auto mode needs cell A1 to be a string cell whose trimmed text starts with "T". The
        /// first letter of B1 then picks the mode: "I" gives CC and "P" gives Load. For example,
        /// the headers "T(s)" and "P(W)" give Load, and anything else gives Unknown, which keeps
        /// the manual rows and columns.
        /// </summary>
        private static SimStepParam.type GetAutoMode(ISheet sheet)
        {
            IRow rowFirst = sheet.GetRow(0);
            if (rowFirst == null)
            {
                return SimStepParam.type.Unknown;
            }

            ICell cell = rowFirst.GetCell(0);
            if (cell == null)
            {
                return SimStepParam.type.Unknown;
            }
            if (cell.CellType != CellType.String)
            {
                return SimStepParam.type.Unknown;
            }
            if (cell.StringCellValue == null)
            {
                return SimStepParam.type.Unknown;
            }
            if (cell.StringCellValue.Trim().Substring(0, 1) != "T")
            {
                return SimStepParam.type.Unknown;
            }

            cell = rowFirst.GetCell(1);
            if (cell == null || cell.StringCellValue == null)
            {
                return SimStepParam.type.Unknown;
            }
            string strV = cell.StringCellValue.Trim().Substring(0, 1);
            if (strV == "I")
            {
                return SimStepParam.type.CC;
            }
            else if (strV == "P")
            {
                return SimStepParam.type.Load;
            }

            return SimStepParam.type.Unknown;
        }
        /// <summary>
        /// 读取Excel放到List中
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="iBeginRow"></param>
        /// <param name="iEndRow"></param>
        /// <param name="iTimeCol"></param>
        /// <param name="iValueCol"></param>
        /// <returns></returns>
        private static List<SimDataItemStr> LoadExcel(string strFileName, ref int iBeginRow, ref int iEndRow, ref int iTimeCol, ref int iValueCol, ref SimStepParam.type autoType)
        {
            // wk keeps the opened workbook so that the finally block can close it on both success
            // and failure.
            IWorkbook wk = null;

            List<SimDataItemStr> listData = new List<SimDataItemStr>();

            try
            {
                if (!File.Exists(strFileName))
                {
                    return listData;
                }

                ISheet sheet = null;
                if (Path.GetExtension(strFileName).ToLower() == ".xls")
                {
                    HSSFWorkbook hssfworkbook;
                    using (FileStream file = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        hssfworkbook = new HSSFWorkbook(file);
                    }
                    sheet = hssfworkbook.GetSheetAt(0);
                    wk = hssfworkbook;
                }
                else
                {
                    XSSFWorkbook xssfworkbook;
                    using (FileStream file = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        xssfworkbook = new XSSFWorkbook(file);
                    }
                    sheet = xssfworkbook.GetSheetAt(0);
                    wk = xssfworkbook;
                }

                if (sheet == null)
                {
                    return null;
                }

                autoType = GetAutoMode(sheet);
                if (autoType != SimStepParam.type.Unknown)
                {
                    iBeginRow = 2;
                    iTimeCol = 0;
                    iValueCol = 1;
                    iEndRow = 1000000;
                }

                // A begin row of zero or below is raised to 1, because row numbers are 1-based.
                if (iBeginRow <= 0)
                {
                    iBeginRow = 1;
                }

                // Until the first data row is found, rows whose time cell is not numeric or whose
                // value cell cannot be read as a number are skipped, which passes over title and
                // header rows. After that row, bStart makes bValueOK accept any cell, but the time
                // cell must still be numeric.
                bool bStart = false;
                int nStart = (int)0; //用于删除T0 P0行
                for (int iRow = iBeginRow; iRow <= iEndRow; iRow++)
                {
                    IRow row = sheet.GetRow(iRow - 1);
                    // In both modes the first missing row ends reading, and iEndRow becomes the
                    // row before it.
                    if (row == null)
                    {
                        iEndRow = iRow - 1;
                        break;
                    }

                    string strT = string.Empty;
                    ICell cellT = row.GetCell(iTimeCol);
                    if (cellT != null && cellT.CellType == CellType.Numeric && bValueOK(bStart, cellT))
                    {
                        if (cellT != null)
                        {
                            strT = (cellT.NumericCellValue + 0.0000001).ToString("f4").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' });
                        }

                        string strV = string.Empty;
                        ICell cellV = row.GetCell(iValueCol);
                        // After the start, a missing value cell is accepted and stored as an empty
                        // string.
                        if (bValueOK(bStart, cellV))
                        {
                            if (cellV != null)
                            {
                                strV = (cellV.NumericCellValue + 0.0000001).ToString("f4").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' });
                            }

                            if (!bStart)
                            {
                                nStart = iRow;
                            }
                            bStart = true;
                            SimDataItemStr itm = new SimDataItemStr();
                            itm.TimeData = strT;
                            itm.ValueData = strV;
                            listData.Add(itm);//删除关键在这一步 把满足开始条件的行加入List
                        }
                    }
                }

                // In manual mode the begin row is moved to the first row that was kept, so skipped
                // title rows drop out of the saved range. If no row is kept, nStart stays 0 and
                // iBeginRow becomes 0.
                if (autoType == SimStepParam.type.Unknown)
                {
                    iBeginRow = nStart;//删除关键在这一步 解决要设置第一行为开始时间 否则判断失败的bug
                }

                return listData;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LoadExcel 加载文件{0}失败:{1}", strFileName, ex.ToString()));
                // The error is logged here and rethrown, so LoadExcelSimFile can move its message
                // into errCode.
                throw;
            }
            finally
            {
                if (wk != null)
                {
                    wk.Close();
                }
            }
        }

        /// <summary>
        /// Once the data has started, this returns true without looking at the cell. Before that,
        /// it returns true only for a cell that is not null and whose NumericCellValue can be read,
        /// and any exception from that read counts as a non-numeric cell.
        /// </summary>
        private static bool bValueOK(bool bStart, ICell cellT)
        {
            if (bStart)
            {
                return true;
            }
            else
            {
                try
                {
                    if (cellT == null)
                    {
                        return false;
                    }

                    double dT = cellT.NumericCellValue;

                    return true;
                }
                catch (Exception)
                {
                    //不为数字类型
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads only the old binary ".xls" format, whatever the extension. Columns are named "0",
        /// "1" and so on, up to the first row's LastCellNum, and the first row is not copied as
        /// data. Each cell is stored as its ToString text. A missing row becomes an empty DataRow,
        /// which keeps the row positions in line with the sheet.
        /// </summary>
        public static System.Data.DataTable ImportExcel(string strFileName, int iBeginRow, int iEndRow, int iTimeCol, int iValueCol)
        {
            DataTable dt = new DataTable();

            HSSFWorkbook hssfworkbook;
            using (FileStream file = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                hssfworkbook = new HSSFWorkbook(file);
            }

            ISheet sheet = hssfworkbook.GetSheetAt(0);
            System.Collections.IEnumerator rows = sheet.GetRowEnumerator();
            IRow firstRow = sheet.GetRow(0);
            int cellCount = firstRow.LastCellNum;
            for (int j = 0; j < cellCount; j++)
            {
                ICell cell = firstRow.GetCell(j);
                dt.Columns.Add(j.ToString());
            }

            // Copying starts one row after the first physical row, which is treated as the header
            // row.
            for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                DataRow dataRow = dt.NewRow();
                if (row == null)
                {
                    dt.Rows.Add(dataRow);
                    continue;
                }
                // Cells at or beyond the first row's cell count are left out, because the table
                // has no column for them.
                for (int j = row.FirstCellNum; j < cellCount; j++)
                {
                    if (row.GetCell(j) != null)
                    {
                        dataRow[j] = row.GetCell(j).ToString();
                    }
                }
                dt.Rows.Add(dataRow);
            }            

            return dt;
        }

        /// <summary>
        /// Excel列名转列索引  从列索引0开始
        /// </summary>
        /// <param name="strColName">列名</param>
        /// <returns></returns>
        public static int ExcelColToIndex(string strColName)
        {
            // Reads the letters as a base-26 number in which A is 1, then subtracts 1 to get a
            // 0-based index. For example, "A" gives 0, "Z" gives 25, and "AB" gives (1*26+2)-1 =
            // 27. Letters in any case are accepted, and any other character sets errCode and
            // returns -1.
            errCode = string.Empty;
            if (!Regex.IsMatch(strColName.ToUpper(), "^[A-Z]+$"))
            {
                errCode = Common.Resource.Resource.excelColErr;
                return -1;
            }

            int iResult = 0;
            char[] chars = strColName.ToUpper().ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                iResult += ((int)chars[i] - (int)'A' + 1) * (int)Math.Pow(26, chars.Length - i - 1);
            }
            return iResult - 1;
        }

        /// <summary>
        /// Excel列索引转成列名    从0开始
        /// </summary>
        /// <param name="index">列索引</param>
        /// <returns></returns>
        public static string ExcelColToName(int index)
        {
            // Inverse of ExcelColToIndex: 0 gives "A", 25 gives "Z", 26 gives "AA" and 701 gives
            // "ZZ". A negative index throws instead of returning an error code.
            if (index < 0)
            {
                throw new Exception(Common.Resource.Resource.excelColIndexErr );
            }

            var chars = new List<char>();
            do
            {
                // Column letters have no zero digit, so every place after the last letter is
                // shifted down by one. For 26, the first pass writes 'A' and leaves 1, which the
                // decrement turns into 0 to write the second 'A'.
                if (chars.Count > 0) index--;
                chars.Insert(0, (char)(index % 26 + (int)'A'));
                index = (int)((index - index % 26) / 26);
            } while (index > 0);

            return String.Join(string.Empty, chars.ToArray());
        }

        /// <summary>
        /// Steps are checked in list order and steps that are not SIM are skipped. The first SIM
        /// step with no parameters or a load error stops the walk, and the message is returned
        /// prefixed with the step number and type. An empty string means every SIM step loaded.
        /// </summary>
        public static string LoadSimFile(Step step)
        {
            foreach (var item in step.ListStep)
            {
                if (item.StepTypee == StepType.type.SIM)
                {
                    if (item.Limit.simStep == null)
                    {
                        return string.Format(Common.Resource.Resource1.stepNo, item.StepID) + "(" +  StepType.Text(item.StepTypee) + "):" + Common.Resource.Resource.noSimValue;
                    }

                    string strRet = LoadSimFile(item.Limit.simStep);
                    if (!string.IsNullOrWhiteSpace(strRet))
                    {
                        return string.Format(Common.Resource.Resource1.stepNo, item.StepID) + "(" + StepType.Text(item.StepTypee) + "):"+ strRet;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Inner data only needs to be non-empty. A file source needs a path that exists, and its
        /// extension picks the loader. The loaded list replaces ListSimData. An empty string means
        /// success.
        /// </summary>
        public static string LoadSimFile(SimStepParam simStep)
        {
            if (simStep.ResourceTypee == SimStepParam.ResourceType.InnerData)
            {
                if (simStep.ListSimData.Count <= 0)
                {
                    return Common.Resource.Resource.simDataEmpty;
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(simStep.SimPath))
                {
                    return Common.Resource.Resource.simFilePathCanNotEmpty;
                }

                if (!File.Exists(simStep.SimPath))
                {
                    return Common.Resource.Resource.simFileNotExist;
                }

                string strExtent = Path.GetExtension(simStep.SimPath).ToLower();

                if (strExtent == ".txt")
                {
                    // StartRow and EndRow are cast to int, and the text file must contain at least
                    // EndRow lines or the load fails.
                    simStep.ListSimData = LoadAndCheckTxtSimFile(simStep.SimPath, (int)simStep.StartRow, (int)simStep.EndRow, false);
                    if (simStep.ListSimData == null)
                    {
                        return ErrCode;
                    }
                }
                else if (strExtent == ".xls" || strExtent == ".xlsx")
                {
                    SimStepParam.type autoType = SimStepParam.type.Unknown;
                    int iBeginRow = (int)simStep.StartRow;
                    int iEndRow = (int)simStep.EndRow;
                    int iTimeCol = simStep.TimeCol;
                    int iValueCol = simStep.ValueCol;
                    simStep.ListSimData = LoadAndCheckExcelSimFile(simStep.SimPath, ref iBeginRow, ref iEndRow, ref iTimeCol, ref iValueCol, false, ref autoType);
                    if (simStep.ListSimData == null)
                    {
                        return ErrCode;
                    }
                    // When a header was detected, the values found in the file are written back to
                    // the step. These are the rows, the columns, a multiplier of 1, seconds as the
                    // time unit and the detected mode, with amperes for CC and watts otherwise.
                    if (autoType != SimStepParam.type.Unknown)
                    {
                        simStep.StartRow = iBeginRow;
                        simStep.EndRow = iEndRow;
                        simStep.TimeCol = iTimeCol;
                        simStep.ValueCol = iValueCol;
                        simStep.SimMult = (uint)1;
                        simStep.TimeUnit = Common.Unit.UnitIndex.S;
                        simStep.SimMode = autoType;
                        if (autoType == SimStepParam.type.CC)
                        {
                            simStep.ValueUnit = Common.Unit.UnitIndex.A;
                        }
                        else
                        {
                            simStep.ValueUnit = Common.Unit.UnitIndex.W;
                        }
                    }
                }
                else
                {
                    return Common.Resource.Resource.invalidSimFilePath;
                }
                
                // A load can succeed without yielding any points, for example when the end row
                // lies before the begin row, and that case is still reported as empty data.
                if (simStep.ListSimData.Count <= 0)
                {
                    return Common.Resource.Resource.simDataEmpty;
                }
            }

            return string.Empty;
        }
    }
}
