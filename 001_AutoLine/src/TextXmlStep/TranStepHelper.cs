// The product's own step converter (TextXmlStep.dll, not in the repo), written from its caller (AutoLine.StepConvertMarking
// InvokeTextXmlStep): it turns a CSV step file into the XML step file the engine loads (GetStepInFolder).
//
// CSV form read (the plainest working one): comma-separated text, one step a row. The first non-empty row is the
// header and names the step fields of its columns:
//   StepType  the step's type, as StepType.Text shows it or as its enum name (required);
//   StepID    the step's number (optional; without it the steps are numbered 1, 2, ... in row order);
//   any other column is a text setting of the step's limits (Common.StepLimitItem), named as that property
//   (limitCurr, limitVolt, limitTime, cutoffCurr, cutoffVolt, limitCap, FormationPressure ...; case does not matter).
// Empty rows are skipped, empty cells leave the setting empty. With PressDouble (third argument) true, each step's
// FormationPressure is doubled. The XML is written by Common.XmlStep.SaveStepFile with StepVer as its version.
namespace TextXmlStep
{
    using Common;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;

    public class TranStepHelper
    {
        /// <summary>
        /// The program the converter runs for.
        /// </summary>
        public enum StartMode
        {
            BTS = 0,
        }

        public StartMode eStartMode;

        /// <summary>
        /// Version written into the step files.
        /// </summary>
        public int StepVer;

        /// <summary>
        /// The step files written.
        /// </summary>
        public List<string> fileNameList;

        /// <summary>
        /// What went wrong in the last check or conversion, one message a line.
        /// </summary>
        public List<string> listLogErr = new List<string>();

        /// <summary>
        /// The CSV file being (or last) converted.
        /// </summary>
        public string inputFile = string.Empty;

        private bool _pressDouble;

        public void InitTranStepHelper()
        {
            listLogErr = new List<string>();
            inputFile = string.Empty;
            _pressDouble = false;
            if (fileNameList == null)
            {
                fileNameList = new List<string>();
            }
        }

        /// <summary>
        /// The arguments are: the source CSV file (must exist), the target XML file and the PressDouble setting as
        /// text (True/False). Every fault found goes to listLogErr.
        /// </summary>
        public bool CheckInputArgs(string[] args)
        {
            listLogErr.Clear();
            if (args == null || args.Length != 3)
            {
                listLogErr.Add(string.Format("参数个数错误:{0},应为3个(源csv文件,目标xml文件,压力翻倍)", args == null ? 0 : args.Length));
                return false;
            }
            if (string.IsNullOrWhiteSpace(args[0]) || !".csv".Equals(Path.GetExtension(args[0]), StringComparison.OrdinalIgnoreCase))
            {
                listLogErr.Add(string.Format("源文件不是csv文件:{0}", args[0]));
            }
            else if (!File.Exists(args[0]))
            {
                listLogErr.Add(string.Format("源文件不存在:{0}", args[0]));
            }
            if (string.IsNullOrWhiteSpace(args[1]) || !".xml".Equals(Path.GetExtension(args[1]), StringComparison.OrdinalIgnoreCase))
            {
                listLogErr.Add(string.Format("目标文件不是xml文件:{0}", args[1]));
            }
            if (!bool.TryParse(args[2], out _pressDouble))
            {
                listLogErr.Add(string.Format("压力翻倍参数错误:{0}", args[2]));
            }
            return listLogErr.Count == 0;
        }

        /// <summary>
        /// Reads the CSV step file strInput and writes it as the XML step file strOutput; false with the reasons in
        /// listLogErr when a row does not convert or the file cannot be written.
        /// </summary>
        public bool TransSingleFile(string strInput, string strOutput)
        {
            inputFile = strInput;
            listLogErr.Clear();

            string[] lines = File.ReadAllLines(strInput);
            string[] header = null;
            int headerLine = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace(lines[i]))
                {
                    header = SplitRow(lines[i]);
                    headerLine = i;
                    break;
                }
            }
            if (header == null)
            {
                listLogErr.Add(string.Format("文件{0}没有内容", strInput));
                return false;
            }

            // Where each column goes: StepID, StepType or a text property of the step's limits.
            int colType = -1;
            int colID = -1;
            PropertyInfo[] limitColumns = new PropertyInfo[header.Length];
            for (int c = 0; c < header.Length; c++)
            {
                if (header[c].Equals("StepType", StringComparison.OrdinalIgnoreCase))
                {
                    colType = c;
                    continue;
                }
                if (header[c].Equals("StepID", StringComparison.OrdinalIgnoreCase))
                {
                    colID = c;
                    continue;
                }
                PropertyInfo p = typeof(StepLimitItem).GetProperty(header[c],
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p == null || p.PropertyType != typeof(string) || !p.CanWrite)
                {
                    listLogErr.Add(string.Format("第{0}列的列名{1}不是工步字段", c + 1, header[c]));
                    continue;
                }
                limitColumns[c] = p;
            }
            if (colType < 0)
            {
                listLogErr.Add("表头没有StepType列");
            }
            if (listLogErr.Count > 0)
            {
                return false;
            }

            Step step = new Step();
            for (int i = headerLine + 1; i < lines.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(lines[i]))
                {
                    continue;
                }
                string[] cells = SplitRow(lines[i]);
                StepItem item = new StepItem();

                string typeText = colType < cells.Length ? cells[colType] : string.Empty;
                item.StepTypee = Common.StepType.GetStepType(typeText);
                if ((int)item.StepTypee == 0)
                {
                    listLogErr.Add(string.Format("第{0}行工步类型错误:{1}", i + 1, typeText));
                    continue;
                }

                int stepID = step.ListStep.Count + 1;
                if (colID >= 0 && colID < cells.Length && !string.IsNullOrEmpty(cells[colID])
                    && !int.TryParse(cells[colID], out stepID))
                {
                    listLogErr.Add(string.Format("第{0}行工步号错误:{1}", i + 1, cells[colID]));
                    continue;
                }
                item.StepID = stepID;

                for (int c = 0; c < limitColumns.Length && c < cells.Length; c++)
                {
                    if (limitColumns[c] != null)
                    {
                        limitColumns[c].SetValue(item.Limit, cells[c], null);
                    }
                }

                if (_pressDouble && !string.IsNullOrEmpty(item.Limit.FormationPressure))
                {
                    double press;
                    if (!double.TryParse(item.Limit.FormationPressure, NumberStyles.Float, CultureInfo.InvariantCulture, out press))
                    {
                        listLogErr.Add(string.Format("第{0}行压力错误:{1}", i + 1, item.Limit.FormationPressure));
                        continue;
                    }
                    item.Limit.FormationPressure = (press * 2).ToString(CultureInfo.InvariantCulture);
                }

                step.ListStep.Add(item);
            }
            if (listLogErr.Count > 0)
            {
                return false;
            }
            if (step.ListStep.Count == 0)
            {
                listLogErr.Add(string.Format("文件{0}没有工步", strInput));
                return false;
            }

            step.StepFileName = Path.GetFileName(strOutput);
            if (!XmlStep.SaveStepFile(strOutput, step, StepVer.ToString()))
            {
                listLogErr.Add(string.Format("保存工步文件{0}失败:{1}", strOutput, XmlStep.ErrCode));
                return false;
            }
            fileNameList.Add(strOutput);
            return true;
        }

        private static string[] SplitRow(string line)
        {
            string[] cells = line.Split(',');
            for (int i = 0; i < cells.Length; i++)
            {
                cells[i] = cells[i].Trim();
            }
            return cells;
        }
    }
}
