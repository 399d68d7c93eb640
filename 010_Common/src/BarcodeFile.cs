using System.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// The barcodes (with the start remark and the BDMS barcode) the client last gave each
    /// channel, kept on disk per server and device so they survive the channel objects being
    /// rebuilt: TempBarcode/&lt;server&gt;_&lt;device type&gt;_&lt;device&gt;.txt, one tab-separated line a
    /// channel (unit, channel, barcode, remark, BDMS barcode).
    /// </summary>
    public static class BarcodeFile
    {
        private static readonly object _lock = new object();

        public static string TempBarcodeDir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempBarcode"); }
        }

        private static string GetTempFile(string strSvrIP, byte btDevType, ushort sDevID)
        {
            return Path.Combine(TempBarcodeDir, string.Format("{0}_{1}_{2}.txt", strSvrIP, btDevType, sDevID));
        }

        /// <summary>
        /// The saved barcodes of a device by unit and channel (ValueValidate.MakeUint32(unit,
        /// channel)): barcode, remark, BDMS barcode. Empty when none were saved.
        /// </summary>
        public static Dictionary<uint, Tuple<string, string, string>> LoadTempBarcode(string strSvrIP, byte btDevType, ushort sDevID)
        {
            Dictionary<uint, Tuple<string, string, string>> dic = new Dictionary<uint, Tuple<string, string, string>>();
            try
            {
                string path = GetTempFile(strSvrIP, btDevType, sDevID);
                lock (_lock)
                {
                    if (!File.Exists(path))
                    {
                        return dic;
                    }
                    foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                    {
                        string[] ay = line.Split('\t');
                        ushort unitID, chlID;
                        if (ay.Length < 5 || !ushort.TryParse(ay[0], out unitID) || !ushort.TryParse(ay[1], out chlID))
                        {
                            continue;
                        }
                        dic[ValueValidate.MakeUint32(unitID, chlID)] = Tuple.Create(ay[2], ay[3], ay[4]);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return dic;
        }

        /// <summary>
        /// Saves the barcodes of the channels given; the other channels of their devices keep what
        /// was saved for them.
        /// </summary>
        public static void SaveTempBarcode(string strSvrIP, List<BarcodeDefine> listBarcode)
        {
            try
            {
                Dictionary<string, List<BarcodeDefine>> byFile = new Dictionary<string, List<BarcodeDefine>>();
                foreach (BarcodeDefine bar in listBarcode)
                {
                    string path = GetTempFile(strSvrIP, bar.DevType, bar.DevID);
                    if (!byFile.ContainsKey(path))
                    {
                        byFile[path] = new List<BarcodeDefine>();
                    }
                    byFile[path].Add(bar);
                }
                lock (_lock)
                {
                    Directory.CreateDirectory(TempBarcodeDir);
                    foreach (KeyValuePair<string, List<BarcodeDefine>> file in byFile)
                    {
                        BarcodeDefine first = file.Value[0];
                        Dictionary<uint, Tuple<string, string, string>> dic = new Dictionary<uint, Tuple<string, string, string>>();
                        if (File.Exists(file.Key))
                        {
                            foreach (string line in File.ReadAllLines(file.Key, Encoding.UTF8))
                            {
                                string[] ay = line.Split('\t');
                                ushort u, c;
                                if (ay.Length >= 5 && ushort.TryParse(ay[0], out u) && ushort.TryParse(ay[1], out c))
                                {
                                    dic[ValueValidate.MakeUint32(u, c)] = Tuple.Create(ay[2], ay[3], ay[4]);
                                }
                            }
                        }
                        foreach (BarcodeDefine bar in file.Value)
                        {
                            dic[ValueValidate.MakeUint32(bar.UnitID, (ushort)bar.ChlID)] =
                                Tuple.Create(Clean(bar.Barcode), Clean(bar.Remark), Clean(bar.BdmsBarcode));
                        }
                        List<string> lines = new List<string>();
                        foreach (KeyValuePair<uint, Tuple<string, string, string>> item in dic)
                        {
                            lines.Add(string.Join("\t", item.Key >> 16, item.Key & 0xFFFF, item.Value.Item1, item.Value.Item2, item.Value.Item3));
                        }
                        File.WriteAllLines(file.Key, lines, Encoding.UTF8);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private static string Clean(string text)
        {
            return (text ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        /// <summary>
        /// The barcodes of a barcode file. For a workbook (Excel, POINT: path is the workbook, name
        /// its sheet) each row of the sheet is read; for the text kinds the file is name (with .csv
        /// for the CSV kinds, else .txt, or .csv when there is no .txt) in the folder path, or path
        /// itself when it is a file. The engine's barcode backup (header Serial_Num) places its rows by its Unit and
        /// Chl columns, with their device and retest flag. A row
        /// "unit, channel, barcode[, remark]" places its barcode; a row of one barcode (the last
        /// field) goes to the next channel, countEachUnit channels to a unit. Empty barcodes are
        /// kept (the channel has none); a missing file gives no barcodes (told in the log when bTip).
        /// </summary>
        public static List<BarcodeDefine> LoadBarcode(SystemSet.BarcodeFileType type, string path, string name, int countEachUnit, bool bTip = true)
        {
            List<BarcodeDefine> list = new List<BarcodeDefine>();
            try
            {
                List<string[]> rows = type == SystemSet.BarcodeFileType.Excel || type == SystemSet.BarcodeFileType.POINT
                    ? ReadSheetRows(path, name)
                    : ReadTextRows(BarcodeFilePath(type, path, name));
                if (rows == null)
                {
                    if (bTip)
                    {
                        LogFile.LogErr(string.Format("LoadBarcode: no barcode file {0} {1}", path, name));
                    }
                    return list;
                }
                int each = countEachUnit > 0 ? countEachUnit : 1;
                // The engine's barcode backup (AutoLine's BackUpBarcode): a header, then serial
                // number, barcode, retest (1), device, unit and channel a row.
                bool backup = rows.Count > 0 && rows[0][0].Trim() == "Serial_Num";
                foreach (string[] fields in backup ? rows.Skip(1) : rows)
                {
                    BarcodeDefine bc = new BarcodeDefine();
                    int unit;
                    int chl;
                    if (backup && fields.Length >= 6)
                    {
                        bc.Barcode = fields[1].Trim();
                        bc.Retest = fields[2].Trim() == "1";
                        bc.DevID = ushort.Parse(fields[3]);
                        bc.UnitID = byte.Parse(fields[4]);
                        bc.ChlID = int.Parse(fields[5]);
                    }
                    else if (fields.Length >= 3 && int.TryParse(fields[0].Trim(), out unit) && int.TryParse(fields[1].Trim(), out chl))
                    {
                        bc.UnitID = (byte)unit;
                        bc.ChlID = chl;
                        bc.Barcode = fields[2].Trim();
                        bc.Remark = fields.Length > 3 ? fields[3].Trim() : "";
                    }
                    else
                    {
                        int index = list.Count;
                        bc.UnitID = (byte)(index / each + 1);
                        bc.ChlID = index % each + 1;
                        bc.Barcode = fields.Length > 0 ? fields[fields.Length - 1].Trim() : "";
                    }
                    bc.Index = list.Count + 1;
                    list.Add(bc);
                }
            }
            catch (Exception ex)
            {
                if (bTip)
                {
                    LogFile.LogErr("LoadBarcode " + ex.ToString());
                }
                list.Clear();
            }
            return list;
        }

        private static string BarcodeFilePath(SystemSet.BarcodeFileType type, string path, string name)
        {
            if (File.Exists(path))
            {
                return path;
            }
            string ext = type == SystemSet.BarcodeFileType.CSV || type == SystemSet.BarcodeFileType.Csv ? ".csv" : ".txt";
            string file = Path.Combine(path ?? "", name ?? "");
            // Without that file, the formation's Fixture<n>.csv the engine writes.
            return string.IsNullOrEmpty(Path.GetExtension(file)) ? (File.Exists(file + ext) ? file + ext : file + ".csv") : file;
        }

        private static List<string[]> ReadTextRows(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }
            List<string[]> rows = new List<string[]>();
            foreach (string line in File.ReadAllLines(file, Encoding.Default))
            {
                if (line.Trim().Length > 0)
                {
                    rows.Add(line.Split(new[] { ',', '\t', ';' }));
                }
            }
            return rows;
        }

        private static List<string[]> ReadSheetRows(string workbook, string sheetName)
        {
            if (!File.Exists(workbook))
            {
                return null;
            }
            using (FileStream fs = new FileStream(workbook, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                NPOI.SS.UserModel.IWorkbook book = NPOI.SS.UserModel.WorkbookFactory.Create(fs);
                NPOI.SS.UserModel.ISheet sheet = book.GetSheet(sheetName);
                if (sheet == null)
                {
                    return null;
                }
                NPOI.SS.UserModel.DataFormatter format = new NPOI.SS.UserModel.DataFormatter();
                List<string[]> rows = new List<string[]>();
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    NPOI.SS.UserModel.IRow row = sheet.GetRow(r);
                    if (row == null || row.LastCellNum <= 0)
                    {
                        continue;
                    }
                    string[] fields = new string[row.LastCellNum];
                    for (int c = 0; c < fields.Length; c++)
                    {
                        NPOI.SS.UserModel.ICell cell = row.GetCell(c);
                        fields[c] = cell == null ? "" : format.FormatCellValue(cell);
                    }
                    if (fields.Any(f => f.Trim().Length > 0))
                    {
                        rows.Add(fields);
                    }
                }
                return rows;
            }
        }

        /// <summary>
        /// Adds the barcodes of the CSV file at path (rows as LoadBarcode reads them, countEachUnit
        /// channels to a unit) to listBarcode.
        /// </summary>
        public static void LoadCsvBarcode(string path, int countEachUnit, List<BarcodeDefine> listBarcode)
        {
            listBarcode.AddRange(LoadBarcode(SystemSet.BarcodeFileType.CSV, path, "", countEachUnit));
        }
    }
}
