// Stands in for CATL.MES.CellTest.CellTestData of the CATL MES cell-test library (not served by any registry):
// it reads one cell's test data file (CSV with a header row; the columns are found by their names: step
// 步次/Step, status 状态/工步类型/Status, voltage 电压/Volt, current 电流/Curr, capacity 容量/Cap, time
// 时间/Time, temperature 温度/Temp), sums it up step by step, copies the file to the backup path and gives the
// parameters of the formation (IC) and grading (AG/BG/DG) uploads. The library's own field rules are not known
// here; each parameter's meaning is written beside it in its record class. A file that cannot be read gives
// null with the reason in strMSG and the exception text in exMessage.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace CATL.MES.CellTest
{
    public class CellTestData : ICellTestDataInterface
    {
        private class Record
        {
            public int Step;
            public string Status = "";
            public double Volt = double.NaN;
            public double Curr = double.NaN;
            public double Cap = double.NaN;
            public double Time = double.NaN;
            public double Temp = double.NaN;
        }

        private class StepSum
        {
            public int Step;
            public string Status = "";
            public List<Record> Records = new List<Record>();

            public Record Last
            {
                get { return Records[Records.Count - 1]; }
            }

            public double EndVolt
            {
                get { return Last.Volt; }
            }

            public double Capacity
            {
                get { return Math.Abs(Records.Select(r => r.Cap).Where(c => !double.IsNaN(c)).DefaultIfEmpty(0).Last()); }
            }

            public double Seconds
            {
                get
                {
                    double[] t = Records.Select(r => r.Time).Where(x => !double.IsNaN(x)).ToArray();
                    return t.Length < 2 ? 0 : t[t.Length - 1] - t[0];
                }
            }

            public bool IsCharge
            {
                get { return Has(Status, "充", "chg", "charge") && !IsDischarge; }
            }

            public bool IsDischarge
            {
                get { return Has(Status, "放", "dchg", "discharge"); }
            }

            public bool IsCccv
            {
                get { return Has(Status, "cccv", "恒流恒压"); }
            }

            public bool IsCcCharge
            {
                get { return IsCharge && !IsCccv && Has(Status, "cc", "恒流"); }
            }
        }

        private class Parsed
        {
            public string CellNo;
            public List<Record> Records = new List<Record>();
            public List<StepSum> Steps = new List<StepSum>();
            public bool AllColumns;

            public StepSum StepOf(int no)
            {
                return no >= 1 && no <= Steps.Count ? Steps[no - 1] : null;
            }

            public double EndVoltOfStep(int no)
            {
                StepSum s = StepOf(no);
                return s == null ? 0 : Num(s.EndVolt);
            }

            public double ChargeCapacity(int index)
            {
                StepSum s = Steps.Where(x => x.IsCharge).Skip(index).FirstOrDefault();
                return s == null ? 0 : s.Capacity;
            }

            public double DischargeCapacity(int index)
            {
                StepSum s = Steps.Where(x => x.IsDischarge).Skip(index).FirstOrDefault();
                return s == null ? 0 : s.Capacity;
            }

            public double CapacityOf(int step)
            {
                StepSum s = step >= 1 ? StepOf(step) : Steps.LastOrDefault();
                return s == null ? 0 : s.Capacity;
            }

            public double MiddleVolt(int step)
            {
                StepSum s = step >= 1 ? StepOf(step) : Steps.LastOrDefault();
                if (s == null) return 0;
                return Num(s.Records[s.Records.Count / 2].Volt);
            }

            public double FinalVolt
            {
                get { return Records.Count == 0 ? 0 : Num(Records[Records.Count - 1].Volt); }
            }

            public double LastCurr
            {
                get { return Records.Count == 0 ? 0 : Num(Records[Records.Count - 1].Curr); }
            }

            public double LowestVolt
            {
                get { return Records.Select(r => r.Volt).Where(v => !double.IsNaN(v)).DefaultIfEmpty(0).Min(); }
            }

            public double LastTemp
            {
                get { return Records.Select(r => r.Temp).Where(v => !double.IsNaN(v)).DefaultIfEmpty(0).Last(); }
            }

            public double CccvSeconds
            {
                get { return Steps.Where(s => s.IsCccv).Sum(s => s.Seconds); }
            }
        }

        public CellICTestParams ParseICLogFile(string strFilePath, string strBackupPath, out string strMSG, out string exMessage)
        {
            Parsed p = Parse(strFilePath, strBackupPath, out strMSG, out exMessage);
            if (p == null) return null;
            CellICTestParams r = new CellICTestParams();
            r.CellNo = p.CellNo;
            r.STEP = p.Steps.Count;
            r.ICC0 = p.ChargeCapacity(0);
            r.ICFV = p.FinalVolt;
            StepSum lastCc = p.Steps.LastOrDefault(s => s.IsCcCharge);
            r.ICLCC = lastCc == null ? 0 : lastCc.Capacity;
            r.ICLV = p.LowestVolt;
            r.S2VOL = p.EndVoltOfStep(2);
            StepSum s3 = p.StepOf(3);
            r.S3FLC = s3 == null ? 0 : Num(s3.Last.Curr);
            r.S4VOL = p.EndVoltOfStep(4);
            double[] temps = p.Records.Select(x => x.Temp).Where(t => !double.IsNaN(t)).ToArray();
            r.MAX_TEMP = temps.Length == 0 ? 0 : temps.Max();
            r.FIRST_TEMP = temps.Length == 0 ? 0 : temps[0];
            r.TCCCV = p.CccvSeconds;
            return r;
        }

        public CellAGTestParams ParseAGLogFile(string strFilePath, string strBackupPath, int step, out string strMSG, out string exMessage)
        {
            Parsed p = Parse(strFilePath, strBackupPath, out strMSG, out exMessage);
            if (p == null) return null;
            CellAGTestParams r = new CellAGTestParams();
            r.CellNo = p.CellNo;
            r.STEP = p.Steps.Count;
            r.CAPAC = p.CapacityOf(step);
            r.MV = p.MiddleVolt(step);
            r.TEMP = p.LastTemp;
            r.TCCCV = p.CccvSeconds;
            r.AGC0 = p.ChargeCapacity(0);
            r.AGC1 = p.ChargeCapacity(1);
            r.AGC2 = p.ChargeCapacity(2);
            r.AGC3 = p.ChargeCapacity(3);
            r.AGC4 = p.ChargeCapacity(4);
            r.AGD0 = p.DischargeCapacity(0);
            r.AGD1 = p.DischargeCapacity(1);
            r.AGD2 = p.DischargeCapacity(2);
            r.AGD3 = p.DischargeCapacity(3);
            r.AGFV = p.FinalVolt;
            r.AGLC = p.LastCurr;
            r.AGLV = p.LowestVolt;
            return r;
        }

        public CellBGTestParams ParseBGLogFile(string strFilePath, string strBackupPath, int step, out string strMSG, out string exMessage)
        {
            Parsed p = Parse(strFilePath, strBackupPath, out strMSG, out exMessage);
            if (p == null) return null;
            CellBGTestParams r = new CellBGTestParams();
            r.CellNo = p.CellNo;
            r.STEP = p.Steps.Count;
            r.CAPAC = p.CapacityOf(step);
            r.MV = p.MiddleVolt(step);
            r.TEMP = p.LastTemp;
            r.TCCCV = p.CccvSeconds;
            r.BGC0 = p.ChargeCapacity(0);
            r.BGC1 = p.ChargeCapacity(1);
            r.BGC2 = p.ChargeCapacity(2);
            r.BGC3 = p.ChargeCapacity(3);
            r.BGC4 = p.ChargeCapacity(4);
            r.BGD0 = p.DischargeCapacity(0);
            r.BGD1 = p.DischargeCapacity(1);
            r.BGD2 = p.DischargeCapacity(2);
            r.BGD3 = p.DischargeCapacity(3);
            r.BGFV = p.FinalVolt;
            r.BGLC = p.LastCurr;
            r.BGLV = p.LowestVolt;
            return r;
        }

        public CellDGTestParams ParseDGLogFile(string strFilePath, string strBackupPath, int step, out string strMSG, out string exMessage)
        {
            Parsed p = Parse(strFilePath, strBackupPath, out strMSG, out exMessage);
            if (p == null) return null;
            CellDGTestParams r = new CellDGTestParams();
            r.CellNo = p.CellNo;
            r.STEP = p.Steps.Count;
            r.CAPAC = p.CapacityOf(step);
            r.MV = p.MiddleVolt(step);
            r.TEMP = p.LastTemp;
            r.TCCCV = p.CccvSeconds;
            r.DGC0 = p.ChargeCapacity(0);
            r.DGC1 = p.ChargeCapacity(1);
            r.DGC2 = p.ChargeCapacity(2);
            r.DGC3 = p.ChargeCapacity(3);
            r.DGC4 = p.ChargeCapacity(4);
            r.DGD0 = p.DischargeCapacity(0);
            r.DGD1 = p.DischargeCapacity(1);
            r.DGD2 = p.DischargeCapacity(2);
            r.DGD3 = p.DischargeCapacity(3);
            r.DGFV = p.FinalVolt;
            r.DGLC = p.LastCurr;
            r.DGLV = p.LowestVolt;
            r.AGV1 = p.EndVoltOfStep(1);
            r.AGV2 = p.EndVoltOfStep(2);
            r.AGV3 = p.EndVoltOfStep(3);
            r.AGV4 = p.EndVoltOfStep(4);
            r.AGV5 = p.EndVoltOfStep(5);
            r.AGV6 = p.EndVoltOfStep(6);
            r.AGV7 = p.EndVoltOfStep(7);
            r.AGV8 = p.EndVoltOfStep(8);
            r.AGV9 = p.EndVoltOfStep(9);
            r.D2VOL = p.EndVoltOfStep(2);
            r.D4VOL = p.EndVoltOfStep(4);
            r.TESTRESULT = p.AllColumns ? "OK" : "NG";
            return r;
        }

        private static Parsed Parse(string strFilePath, string strBackupPath, out string strMSG, out string exMessage)
        {
            strMSG = "";
            exMessage = "";
            string[] lines;
            try
            {
                lines = File.ReadAllLines(strFilePath, Encoding.Default);
            }
            catch (Exception ex)
            {
                strMSG = "The test data file could not be read.";
                exMessage = ex.ToString();
                return null;
            }
            if (lines.Length < 2)
            {
                strMSG = "The test data file has no data rows.";
                return null;
            }
            string[] head = SplitCsv(lines[0]);
            int cStep = Column(head, "步次", "工步号", "stepid", "step");
            int cStatus = Column(head, "状态", "工步类型", "status", "steptype");
            int cVolt = Column(head, "电压", "volt");
            int cCurr = Column(head, "电流", "curr");
            int cCap = Column(head, "容量", "cap");
            int cTime = Column(head, "相对时间", "时间", "time");
            int cTemp = Column(head, "温度", "temp");
            if (cStep < 0 || cVolt < 0)
            {
                strMSG = "The test data file has no step or voltage column.";
                return null;
            }

            Parsed p = new Parsed();
            p.CellNo = Path.GetFileNameWithoutExtension(strFilePath.Replace('\\', '/')).Split('_')[0];
            p.AllColumns = cStatus >= 0 && cCurr >= 0 && cCap >= 0 && cTime >= 0 && cTemp >= 0;
            double? firstTime = null;
            for (int i = 1; i < lines.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(lines[i])) continue;
                string[] cells = SplitCsv(lines[i]);
                Record r = new Record();
                int step;
                if (!int.TryParse(Cell(cells, cStep), NumberStyles.Integer, CultureInfo.InvariantCulture, out step)) continue;
                r.Step = step;
                r.Status = Cell(cells, cStatus);
                r.Volt = Number(Cell(cells, cVolt));
                r.Curr = Number(Cell(cells, cCurr));
                r.Cap = Number(Cell(cells, cCap));
                r.Temp = Number(Cell(cells, cTemp));
                double t = Seconds(Cell(cells, cTime));
                if (!double.IsNaN(t))
                {
                    if (t > 1e8)
                    {
                        if (firstTime == null) firstTime = t;
                        t -= firstTime.Value;
                    }
                    r.Time = t;
                }
                p.Records.Add(r);
                StepSum last = p.Steps.Count == 0 ? null : p.Steps[p.Steps.Count - 1];
                if (last == null || last.Step != step)
                {
                    last = new StepSum { Step = step, Status = r.Status };
                    p.Steps.Add(last);
                }
                last.Records.Add(r);
            }
            if (p.Records.Count == 0)
            {
                strMSG = "The test data file has no readable rows.";
                return null;
            }

            if (!string.IsNullOrEmpty(strBackupPath))
            {
                try
                {
                    string target = strBackupPath;
                    if (target.EndsWith("\\") || target.EndsWith("/") || Directory.Exists(target))
                    {
                        target = Path.Combine(target, Path.GetFileName(strFilePath.Replace('\\', '/')));
                    }
                    string dir = Path.GetDirectoryName(target);
                    if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                    File.Copy(strFilePath, target, true);
                }
                catch (Exception ex)
                {
                    strMSG = "The test data file could not be copied to the backup path.";
                    exMessage = ex.ToString();
                    return p;
                }
            }
            strMSG = "OK";
            return p;
        }

        private static bool Has(string text, params string[] words)
        {
            string t = (text ?? "").ToLowerInvariant();
            return words.Any(w => t.Contains(w));
        }

        private static int Column(string[] head, params string[] names)
        {
            foreach (string name in names)
            {
                for (int i = 0; i < head.Length; i++)
                {
                    if (head[i].Trim().ToLowerInvariant().Contains(name)) return i;
                }
            }
            return -1;
        }

        private static string Cell(string[] cells, int index)
        {
            return index >= 0 && index < cells.Length ? cells[index].Trim() : "";
        }

        private static double Num(double value)
        {
            return double.IsNaN(value) ? 0 : value;
        }

        private static double Number(string text)
        {
            double v;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : double.NaN;
        }

        /// <summary>Seconds from "h:mm:ss(.fff)", a plain number of seconds or a date and time.</summary>
        private static double Seconds(string text)
        {
            if (string.IsNullOrEmpty(text)) return double.NaN;
            double v = Number(text);
            if (!double.IsNaN(v)) return v;
            DateTime dt;
            if (text.Length > 10 && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return (dt - DateTime.MinValue).TotalSeconds;
            }
            string[] parts = text.Split(':');
            if (parts.Length < 2) return double.NaN;
            double total = 0;
            foreach (string part in parts)
            {
                double n = Number(part);
                if (double.IsNaN(n)) return double.NaN;
                total = total * 60 + n;
            }
            return total;
        }

        private static string[] SplitCsv(string line)
        {
            List<string> cells = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"')
                {
                    if (quoted && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        cell.Append('"');
                        i++;
                    }
                    else
                    {
                        quoted = !quoted;
                    }
                }
                else if (c == ',' && !quoted)
                {
                    cells.Add(cell.ToString());
                    cell.Clear();
                }
                else
                {
                    cell.Append(c);
                }
            }
            cells.Add(cell.ToString());
            return cells.ToArray();
        }
    }
}
