/*
 * Loads a table from the first sheet of an Excel workbook into per-temperature lists of DOD/OCV
 * pairs, and converts between the two values by spreadsheet-style lookup and linear interpolation.
 * LoadDocSource must run first: it fills _dicValue, keyed by the integers found in the header row,
 * and OcvToDod and DodToOcv read that dictionary. Each conversion sorts one temperature's list
 * with Match, cuts out the two rows that bracket the input with Offset, and fits a line through
 * them with Forecast, so the result is a straight-line interpolation between neighbouring table
 * rows. A failed load reports false plus ErrCode; unknown temperatures and out-of-range inputs
 * give NaN.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Common;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace BTS.CurrentView
{
    /// <summary>
    /// Holds the loaded table and the lookup helpers that work on it; one instance keeps its
    /// dictionary across loads, and each successful load replaces its contents.
    /// </summary>
    public class DodSource
    {
        /// <summary>
        /// Maps each header temperature to its data rows in sheet order; the same dictionary
        /// instance is returned every time, so a caller holding it sees later reloads.
        /// </summary>
        public Dictionary<int, List<DodSourceItem>> DicValue
        {
            get
            {
                return _dicValue;
            }
        }
        public int RowCount
        {
            // Length of the longest temperature list, 0 when nothing is loaded; lists can differ
            // in length because a row that stops reading partway keeps the items already added for
            // earlier temperatures.
            get
            {
                int nRet = 0;
                foreach (var val in _dicValue)
                {
                    if (val.Value.Count > nRet)
                    {
                        nRet = val.Value.Count;
                    }
                }
                return nRet;
            }
        }
        public string ErrCode
        {
            // Message from the most recent failed load; each call to LoadDocSource first resets it
            // to empty.
            get
            {
                return _errCode;
            }
        }

        /// <summary>
        /// https://support.office.com/zh-cn/article/VLOOKUP-%E5%87%BD%E6%95%B0-A0F99AEF-9C80-465D-A96D-B188B528971D?preview=true
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public bool LoadDocSource(string strPath)
        {
            // Reads into local dictionaries and copies them into _dicValue only at the end, so a
            // missing file or any exception returns false and leaves the earlier table in place.
            // Row 0 is the header and every later row is data; reading stops at the first missing
            // row or the first row with a missing or blank cell, and the rows read before that are
            // kept with the method still returning true.
            try
            {
                Dictionary<int, List<DodSourceItem>> dicValue = new Dictionary<int, List<DodSourceItem>>();
                Dictionary<int, int> tempColumnIndex = new Dictionary<int, int>();
                _errCode = string.Empty;
                if (!File.Exists(strPath))
                {
                    _errCode = string.Format(Common.Resource.Resource1.fileDonotExist, strPath);
                    return false;
                }

                ISheet sheet = null;
                // Only an extension equal to ".xls" after lowercasing goes to the HSSF reader;
                // every other extension is opened as an .xlsx workbook.
                if (Path.GetExtension(strPath).ToLower() == ".xls")
                {
                    HSSFWorkbook hssfworkbook = null;
                    // FileShare.ReadWrite lets the file be read while another process holds it
                    // open for writing; the stream is closed once the workbook has been built from
                    // it.
                    using (FileStream file = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        hssfworkbook = new HSSFWorkbook(file);
                    }
                    sheet = hssfworkbook.GetSheetAt(0);
                }
                else
                {
                    XSSFWorkbook hssfworkbook = null;
                    using (FileStream file = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        hssfworkbook = new XSSFWorkbook(file);
                    }
                    sheet = hssfworkbook.GetSheetAt(0);
                }

                if (sheet == null)
                {
                    _errCode = string.Format(Common.Resource.Resource1.empty, "sheet");
                    return false;
                }
                int rowIndex = 0;
                IRow row = sheet.GetRow(rowIndex++);
                while (row != null)
                {
                    bool bInputOk = true;//一行读取之后检查是都完整
                    // rowIndex has already been advanced, so 1 here means the header row, sheet
                    // row 0.
                    if (rowIndex == 1)
                    {
                        int columnIndex = 0;
                        // The header scan ends at the first null cell, so a gap in the header
                        // drops every temperature to its right.
                        ICell cell = row.GetCell(columnIndex++);
                        while (cell != null)
                        {
                            // columnIndex is one past the current cell, so this picks cells 1, 3,
                            // 5 and so on. A header holding 25 in cell 3 records key 25 with
                            // column 3, meaning DOD comes from cell 2 and OCV from cell 3. Cells
                            // that GetNumber rejects are skipped, and a repeated temperature keeps
                            // only its last column.
                            if (columnIndex % 2 == 0)
                            {
                                int nTemp = 0;
                                if (ValueValidate.GetNumber(cell.ToString(), out nTemp))
                                {
                                    dicValue[nTemp] = new List<DodSourceItem>();
                                    tempColumnIndex[nTemp] = columnIndex - 1;
                                }
                            }
                            cell = row.GetCell(columnIndex++);
                        }
                    }
                    else
                    {
                        foreach (var val in tempColumnIndex)
                        {
                            // Cells are read through ICell, so .xls and .xlsx data rows are
                            // handled alike.
                            var dodXCell = row.GetCell(val.Value - 1);
                            // val.Value is the OCV column and val.Value - 1 the DOD column; the
                            // logged numbers add one to each to give 1-based column positions, and
                            // rowIndex is likewise the 1-based row.
                            var ocvYCell = row.GetCell(val.Value);
                            if (dodXCell == null)
                            {
                                bInputOk = false;
                                LogFile.LogErr(string.Format("Chem文件{0}第{1}行{2}列cell=null", strPath, rowIndex, val.Value));
                                break;
                            }
                            if (ocvYCell == null)
                            {
                                bInputOk = false;
                                LogFile.LogErr(string.Format("Chem文件{0}第{1}行{2}列cell=null", strPath, rowIndex, (val.Value + 1)));
                                break;
                            }
                            if (string.IsNullOrWhiteSpace(dodXCell.ToString()))
                            {
                                bInputOk = false;
                                LogFile.LogHit(string.Format("Chem文件{0}第{1}行{2}列参数为空", strPath, rowIndex, val.Value));
                                break;
                            }
                            if (string.IsNullOrWhiteSpace(ocvYCell.ToString()))
                            {
                                bInputOk = false;
                                LogFile.LogHit(string.Format("Chem文件{0}第{1}行{2}列参数为空", strPath, rowIndex, (val.Value + 1)));
                                break;
                            }

                            DodSourceItem item = new DodSourceItem();
                            // Both cells are read as numbers; an exception from a cell that cannot
                            // give one goes to the catch below and fails the whole load.
                            item.DodValue = dodXCell.NumericCellValue;
                            item.OcvValue = ocvYCell.NumericCellValue;
                            dicValue[val.Key].Add(item);
                        }
                    }
                    // A bad cell ends reading of the whole sheet, not just this row.
                    if (!bInputOk)
                    {
                        break;
                    }
                    row = sheet.GetRow(rowIndex++);
                }
                // Contents are swapped into the existing dictionary rather than replacing the
                // field, so references obtained from DicValue stay current.
                _dicValue.Clear();
                foreach (var val in dicValue)
                {
                    _dicValue[val.Key] = val.Value;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                _errCode = ex.Message;
                return false;
            }

        }
        Dictionary<int, List<DodSourceItem>> _dicValue = new Dictionary<int, List<DodSourceItem>>();
        string _errCode = string.Empty;

        /// <summary>
        /// Works like spreadsheet MATCH on the field chosen by bIsLookupByOcv, and hands back
        /// through listOrderArray the list that the returned position refers to. Type 0 returns the
        /// 1-based position of the first exact match in the unsorted list. Types -1 and 1 sort a
        /// copy and return the index of the first element past the lookup value, which is the
        /// 1-based position of the bracketing value. Returns 0 when no element qualifies, and -1
        /// for an unknown type, no exact match, or every element qualifying.
        /// </summary>
        public int Match(double dLookupValue, bool bIsLookupByOcv, List<DodSourceItem> listLookupArray, int nMatchType, ref List<DodSourceItem> listOrderArray)
        {
            if (nMatchType == 0)
            {
                listOrderArray = listLookupArray;
                for (int nLookupArrayIndex = 0; nLookupArrayIndex < listLookupArray.Count; nLookupArrayIndex++)
                {
                    if (bIsLookupByOcv)
                    {
                        if (listLookupArray[nLookupArrayIndex].OcvValue == dLookupValue)
                        {
                            return nLookupArrayIndex + 1;
                        }
                    }
                    else if (listLookupArray[nLookupArrayIndex].DodValue == dLookupValue)
                    {
                        return nLookupArrayIndex + 1;
                    }
                }
            }
            else if (nMatchType == -1)//Match the least value in array that is greater than or equal to lookup_value
            {
                // Example: OCV values 3.2, 3.6, 4.0 with lookup 3.7 sort to 4.0, 3.6, 3.2; 3.6 is
                // the first below 3.7, at index 1, so the result 1 points at 4.0, the smallest
                // value not below 3.7. Lookup 4.1 gives 0, and 3.2 or lower gives -1 because no
                // value is below it.
                if (bIsLookupByOcv)
                {
                    var resRet = from table in listLookupArray orderby table.OcvValue descending select table;
                    listOrderArray = resRet.ToList<DodSourceItem>();
                    for (int nLookupArrayIndex = 0; nLookupArrayIndex < listOrderArray.Count; nLookupArrayIndex++)
                    {
                        if (listOrderArray[nLookupArrayIndex].OcvValue < dLookupValue)
                        {
                            return nLookupArrayIndex;
                        }
                    }
                }
                else
                {
                    var resRet = from table in listLookupArray orderby table.DodValue descending select table;
                    listOrderArray = resRet.ToList<DodSourceItem>();
                    for (int nLookupArrayIndex = 0; nLookupArrayIndex < listOrderArray.Count; nLookupArrayIndex++)
                    {
                        if (listOrderArray[nLookupArrayIndex].DodValue < dLookupValue)
                        {
                            return nLookupArrayIndex;
                        }
                    }
                }
            }
            else if (nMatchType == 1)//Match the largest value in array that is less than or equal to lookup_value
            {
                // Example: DOD values 0, 20, 40 with lookup 30 stop at index 2, the 40, so the
                // result points at 20 as the 1-based position of the largest value not above 30;
                // lookup 40 or more gives -1, and anything below 0 gives 0.
                if (bIsLookupByOcv)
                {
                    var resRet = from table in listLookupArray orderby table.OcvValue select table;
                    listOrderArray = resRet.ToList<DodSourceItem>();
                    for (int nLookupArrayIndex = 0; nLookupArrayIndex < listOrderArray.Count; nLookupArrayIndex++)
                    {
                        if (listOrderArray[nLookupArrayIndex].OcvValue > dLookupValue)
                        {
                            return nLookupArrayIndex;
                        }
                    }
                }
                else
                {
                    var resRet = from table in listLookupArray orderby table.DodValue select table;
                    listOrderArray = resRet.ToList<DodSourceItem>();
                    for (int nLookupArrayIndex = 0; nLookupArrayIndex < listOrderArray.Count; nLookupArrayIndex++)
                    {
                        if (listOrderArray[nLookupArrayIndex].DodValue > dLookupValue)
                        {
                            return nLookupArrayIndex;
                        }
                    }
                }
            }
            else
            {
                return -1;
            }

            return -1;
        }

        /// <summary>
        /// Expects listLookupArray in ascending order; returns the index of the first element
        /// greater than the lookup value, 0 when the lookup is below the first element, and -1 when
        /// no element is greater.
        /// </summary>
        public int MatchAsc(double dLookupValue, List<double> listLookupArray)
        {
            for (int nLookupArrayIndex = 0; nLookupArrayIndex < listLookupArray.Count; nLookupArrayIndex++)
            {
                if (listLookupArray[nLookupArrayIndex] > dLookupValue)
                {
                    return nLookupArrayIndex;
                }
            }

            return -1;
        }

        /// <summary>
        /// Mirror of MatchAsc for a descending list: index of the first element below the lookup
        /// value, or -1 when there is none.
        /// </summary>
        public int MatchDesc(double dLookupValue, List<double> listLookupArray)
        {
            for (int nLookupArrayIndex = 0; nLookupArrayIndex < listLookupArray.Count; nLookupArrayIndex++)
            {
                if (listLookupArray[nLookupArrayIndex] < dLookupValue)
                {
                    return nLookupArrayIndex;
                }
            }

            return -1;
        }
        //=OFFSET(C1,B2-1,0,2,1)
        public List<DodSourceItem> Offset(List<DodSourceItem> listRefrence, int nRows, int nHeight)
        {
            // Like spreadsheet OFFSET on one column: returns up to nHeight items starting at index
            // nRows, stopping early at the end of the list, so a start at or past the end gives an
            // empty list. Example: start 1 and height 2 on five items return items 1 and 2.
            List<DodSourceItem> listRet = new List<DodSourceItem>();
            for (int i = nRows; i < listRefrence.Count; i++)
            {
                if (i >= nRows + nHeight)
                {
                    break;
                }
                listRet.Add(listRefrence[i]);
            }
            return listRet;
        }

        /// <summary>
        /// Same slicing as the item overload, applied to plain value lists.
        /// </summary>
        public List<double> Offset(List<double> listRefrence, int nRows, int nHeight)
        {
            List<double> listRet = new List<double>();
            for (int i = nRows; i < listRefrence.Count; i++)
            {
                if (i >= nRows + nHeight)
                {
                    break;
                }
                listRet.Add(listRefrence[i]);
            }
            return listRet;
        }

        //=FORECAST(C2,INDEX(C4:C5,MATCH(C3,D4:D5,-1),1),INDEX(C4:C5,MATCH(C3,D4:D5,-1),2))
        public double Forecast(double dX, bool bIsXOcv, List<DodSourceItem> listRefrence)
        {
            // Splits each item into an x and a y value, with OCV as x when bIsXOcv is true and DOD
            // as x otherwise, then fits them with the list overload.
            List<double> listX = new List<double>();
            List<double> listY = new List<double>();
            foreach (DodSourceItem item in listRefrence)
            {
                if (bIsXOcv)
                {
                    listX.Add(item.OcvValue);
                    listY.Add(item.DodValue);
                }
                else
                {
                    listX.Add(item.DodValue);
                    listY.Add(item.OcvValue);
                }
            }
            return Forecast(dX, listX, listY);
        }

        /// <summary>
        ///  y = kx +b
        ///  a = n*SUM(xy)-SUM(x)*SUM(y))/(n*SUM(x^2)-SUM(x)^2
        /// </summary>
        /// <param name="x"></param>
        /// <param name="listX"></param>
        /// <param name="listY"></param>
        /// <returns></returns>
        public double Forecast(double x, List<double> listX, List<double> listY)
        {
            // Fits a least-squares line y = kx + b and evaluates it at x; with exactly two points
            // this is the line through them. Empty or unequal-length inputs give 0. If every x is
            // equal the denominator is zero, and the double division yields NaN or infinity
            // instead of throwing. Example: points (3.6, 20) and (4.0, 0) give k = (144 − 152) /
            // (57.92 − 57.76) = −50 and b = 10 + 50 × 3.8 = 200, so x = 3.7 returns 15.
            if (listX.Count == 0 ||
                listX.Count != listY.Count)
            {
                return 0;
            }
            double SUMXY = 0, SUMX = 0, SUMY = 0, SUMXX = 0;
            for (int i = 0; i < listX.Count; i++)
            {
                SUMXY += listX[i] * listY[i];
                SUMX += listX[i];
                SUMY += listY[i];
                SUMXX += listX[i] * listX[i];
            }
            double k = (SUMXY * listX.Count - SUMX * SUMY) / (SUMXX * listX.Count - SUMX * SUMX);
            double b = (SUMY / listY.Count) - (k * SUMX / listX.Count);
            return b + x * k;
        }
        /// <summary>
        /// notice:必须小到大，因为此处满足了数据正确性单调递增
        /// </summary>
        /// <param name="x"></param>
        /// <param name="listX"></param>
        /// <param name="listY"></param>
        /// <returns></returns>
        public double ForecastAfterMatchAsc(double x, List<double> listX, List<double> listY)
        {
            // Needs listX ascending and aligned with listY. A result below 1 means x lies before
            // the first value, at or past the last, or the list is empty, and gives NaN; otherwise
            // the pair at nMatchRet - 1 and nMatchRet brackets x and is interpolated.
            int nMatchRet = MatchAsc(x, listX);
            if (nMatchRet < 1)
            {
                return Double.NaN;
            }
            List<double> listOffsetX = Offset(listX, nMatchRet - 1, 2);
            List<double> listOffsetY = Offset(listY, nMatchRet - 1, 2);
            return Forecast(x, listOffsetX, listOffsetY);
        }

        /// <summary>
        /// Converts an OCV to DOD for the given temperature key; unknown keys are logged and give
        /// NaN.
        /// </summary>
        public double OcvToDod(int nChemTemp, double dOcv)
        {
            if (!DicValue.ContainsKey(nChemTemp))
            {
                LogFile.LogErr($"Chem ID 文件中找不到对应温度：{nChemTemp}");
                return Double.NaN;
            }
            List<DodSourceItem> listOrderArray = new List<DodSourceItem>();
            // Match type -1 sorts by OCV descending, so a result of at least 1 means positions
            // nMatchRet - 1 and nMatchRet hold the values at or above and below dOcv, and Offset
            // takes exactly that pair. An OCV above the table maximum, or at or below its minimum,
            // yields NaN.
            int nMatchRet = this.Match(dOcv, true, DicValue[nChemTemp], -1, ref listOrderArray);
            if (nMatchRet < 1)
            {
                return Double.NaN;
            }
            List<DodSourceItem> listOffsetX = this.Offset(listOrderArray, nMatchRet - 1, 2);
            return Forecast(dOcv, true, listOffsetX);
        }

        /// <summary>
        /// Converts a DOD to OCV by the same steps as OcvToDod, but sorts DOD ascending with match
        /// type 1, so the pair taken is the largest DOD at or below dDod and the next larger one. A
        /// DOD below the table minimum, or at or above its maximum, gives NaN.
        /// </summary>
        public double DodToOcv(int nChemTemp, double dDod)
        {
            if (!DicValue.ContainsKey(nChemTemp))
            {
                LogFile.LogErr($"Chem ID 文件中找不到对应温度：{nChemTemp}");
                return Double.NaN;
            }
            List<DodSourceItem> listOrderArray = new List<DodSourceItem>();
            int nMatchRet = this.Match(dDod, false, DicValue[nChemTemp], 1, ref listOrderArray);
            if (nMatchRet < 1)
            {
                return Double.NaN;
            }
            List<DodSourceItem> listOffsetX = this.Offset(listOrderArray, nMatchRet - 1, 2);
            return Forecast(dDod, false, listOffsetX);
        }
    }

    /// <summary>
    /// One data row for one temperature: the value from the DOD column and the value from its
    /// paired OCV column.
    /// </summary>
    public class DodSourceItem
    {
        public double DodValue
        {
            get;
            set;
        }
        public double OcvValue
        {
            get;
            set;
        }
    }
}
