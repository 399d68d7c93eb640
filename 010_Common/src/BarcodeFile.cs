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
    }
}
