using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Curve;
using NPOI.XSSF.UserModel;
using static Common.Nda.Curve;

namespace BTSDALib.Export
{
    /// <summary>
    /// The charts of the BCO report. BCOReport makes one chart (MultiYDemo) per Y series, adds
    /// every channel's line to it through ExportGraph, then ExportBMP saves each chart, with the
    /// channels' colour legend, as a bitmap beside the report file (ReportPath).
    /// </summary>
    public class ExportBCOGraph
    {
        private readonly XSSFWorkbook _workbook;
        private readonly XSSFSheet _sheet;

        /// <summary>The report file the bitmaps are saved beside.</summary>
        public string ReportPath = string.Empty;
        /// <summary>One chart per Y series.</summary>
        public List<MultiYDemo> lsCurve = new List<MultiYDemo>();
        /// <summary>The chart settings of each chart, by the same index as lsCurve.</summary>
        public List<CurverItem> lscurverItem = new List<CurverItem>();

        public int ImageWidth = 1024;
        public int ImageHeight = 768;

        public ExportBCOGraph(XSSFWorkbook workbook, XSSFSheet sheet)
        {
            _workbook = workbook;
            _sheet = sheet;
        }

        /// <summary>Starts a new set of charts.</summary>
        public void InitParameter()
        {
            lsCurve.Clear();
            lscurverItem.Clear();
        }

        /// <summary>Adds one channel's line of a Y series to its chart.</summary>
        public void ExportGraph(List<double> listX, CurverItem curverItem, CurveDatas dataY, MultiYDemo chart, Color color)
        {
            if (curverItem == null || chart == null || dataY == null || curverItem.YName.Count == 0)
            {
                return;
            }
            CurverLineItem yItem = curverItem.YName[0];
            int count = Math.Min(listX.Count, dataY.ListData.Count);
            chart.AddLineItem(yItem.YAxisType, yItem.YLabel, listX.GetRange(0, count), dataY.ListData.GetRange(0, count),
                curverItem.BackColor, color, string.Empty);
        }

        /// <summary>
        /// Saves each chart as "report name_series.bmp" beside the report, with the legend of
        /// the channels ("unit-channel" and its colour) drawn in its top left corner.
        /// </summary>
        public void ExportBMP(List<MultiYDemo> charts, Dictionary<string, Color> legend)
        {
            string dir = Path.GetDirectoryName(ReportPath);
            if (string.IsNullOrEmpty(dir))
            {
                dir = Directory.GetCurrentDirectory();
            }
            string name = Path.GetFileNameWithoutExtension(ReportPath);
            for (int i = 0; i < charts.Count; i++)
            {
                MultiYDemo chart = charts[i];
                chart.ResetScale();
                chart.BTSGraphControl.Size = new Size(ImageWidth, ImageHeight);
                chart.BTSGraphControl.AxisChange();
                using (Image image = chart.BTSGraphControl.GetImage())
                using (Bitmap bmp = new Bitmap(image))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
                    {
                        float y = 4;
                        foreach (KeyValuePair<string, Color> item in legend)
                        {
                            using (Brush brush = new SolidBrush(item.Value))
                            {
                                g.FillRectangle(brush, 4, y + 3, 16, 6);
                                g.DrawString(item.Key, font, brush, 24, y);
                            }
                            y += font.Height;
                        }
                    }
                    string series = i < lscurverItem.Count && lscurverItem[i].YName.Count > 0
                        ? lscurverItem[i].YName[0].YLabel : i.ToString();
                    foreach (char c in Path.GetInvalidFileNameChars())
                    {
                        series = series.Replace(c, '_');
                    }
                    bmp.Save(Path.Combine(dir, string.Format("{0}_{1}.bmp", name, series)), ImageFormat.Bmp);
                }
            }
        }
    }
}
