/*
 * Writes a box's calibration points to an Excel sheet, a tab-separated text file or a CSV file,
 * all three fed by the same row sequence from GetRows. Each data row is built by GetRow from one
 * point and one pair of readings. Its last column comes from the ExpCailLab this class owns, which
 * receives every record set through the properties here. Those properties, box above all, must be
 * set before an export: the Excel sheet name reads the box, and the uncertainty column reads the
 * records held by the lab.
 */
using Common;
using Common.Cail;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DorveMex.BLL.Export
{
    /// <summary>
    /// The check-adjust-check comparison of a box: the accuracy points checked before the
    /// adjustment (the last list, "Pre-Calibration") and after it (the current list,
    /// "Post-Calibration"), in the columns of the laboratory file's box sheets, with the
    /// standard's expanded uncertainty from the meter and shunt records. As a repeatability test
    /// it writes the current list's repeated readings instead, one row a reading, as the
    /// laboratory file's repeat sheet does.
    /// </summary>
    public class ExpCaliDebugCali
    {
        /// <summary>
        /// Owns the uncertainty calculation; the record setters below forward their values here, so
        /// GetStandardTotalU sees the same box and records as the export.
        /// </summary>
        private ExpCailLab _lab;
        private CailBox _box;

        public CailBox box
        {
            // Kept in both places: _box names the Excel sheet, the lab's copy feeds the
            // uncertainty; if box was never set, the Excel export throws NullReferenceException on
            // xwjID.
            set { this._box = value; this._lab.box = value; }
        }

        public DigitalMeterDevInfo digitalMeterDevInfo
        {
            set { this._lab.digitalMeterDevInfo = value; }
        }

        public MeterCalInfo meterCalInfo
        {
            set { this._lab.meterCalInfo = value; }
        }

        public Dictionary<int, ResisDevInfo> dicResisDevInfo
        {
            set { this._lab.dicResisDevInfo = value; }
        }

        public Dictionary<int, ResisCalInfo> dicResisCalInfo
        {
            set { this._lab.dicResisCalInfo = value; }
        }

        /// <summary>
        /// True: the repeated readings of the current list; false: the points before and after
        /// the adjustment.
        /// </summary>
        public bool repetitiveTest { get; set; }

        /// <summary>
        /// Read for nRepetition, the cap on rows per point in a repeatability export; the same
        /// object is handed to the lab.
        /// </summary>
        private CaliSystemConfig _configCali;

        public ExpCaliDebugCali(CaliSystemConfig configCali, ITipLog logInfo)
        {
            this._configCali = configCali;
            // The lab is created once, so records set later through the properties stay on it for
            // every export call.
            this._lab = new ExpCailLab(configCali, logInfo);
        }

        public void ExportCaliDebugCali_Excel(string strPath, List<CaliGridDate> listCaliGridDate, List<CaliGridDate> lastListCaliGridDate)
        {
            using (XlsxStreamWriter writer = new XlsxStreamWriter(strPath))
            {
                // The sheet name is the box's xwjID in one of two formats, the first used for a
                // repeatability test.
                XlsxStreamWriter.UseSheet sheet = writer.OpenSheet(string.Format(repetitiveTest ? "下位机{0}重复性测量" : "下位机{0}", this._box.xwjID));
                int row = 1;
                // Row 1 receives the title row from GetRows; sheet cells are 1-based, hence i + 1
                // for the column.
                foreach (List<string> list in GetRows(listCaliGridDate, lastListCaliGridDate))
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        sheet[row, i + 1].Value = list[i];
                        // The title row takes DefaultStyle, every data row DefaultStyleRight.
                        sheet[row, i + 1].CellStyle = row == 1 ? sheet.DefaultStyle() : sheet.DefaultStyleRight();
                    }
                    row++;
                }
                // Save writes the workbook before the using block disposes the writer.
                writer.Save();
            }
        }

        public void ExportCaliDebugCali_Txt(string strPath, List<CaliGridDate> listCaliGridDate, List<CaliGridDate> lastListCaliGridDate)
        {
            // Same rows as the Excel export, one line each with tab-separated values.
            WriteText(strPath, "\t", listCaliGridDate, lastListCaliGridDate);
        }

        public void ExportCaliDebugCali_csv(string strPath, List<CaliGridDate> listCaliGridDate, List<CaliGridDate> lastListCaliGridDate)
        {
            // Same rows again, joined by commas.
            WriteText(strPath, ",", listCaliGridDate, lastListCaliGridDate);
        }

        private void WriteText(string strPath, string strSeparator, List<CaliGridDate> listCaliGridDate, List<CaliGridDate> lastListCaliGridDate)
        {
            // append is false, so an existing file at strPath is overwritten, not extended.
            using (StreamWriter sw = new StreamWriter(strPath, false))
            {
                foreach (List<string> list in GetRows(listCaliGridDate, lastListCaliGridDate))
                {
                    sw.WriteLine(string.Join(strSeparator, list));
                }
            }
        }

        /// <summary>
        /// The title row, then the rows: before and after the adjustment, or the repeated
        /// readings (at most nRepetition a point).
        /// </summary>
        private IEnumerable<List<string>> GetRows(List<CaliGridDate> listCaliGridDate, List<CaliGridDate> lastListCaliGridDate)
        {
            // Eleven titles, one for each value GetRow adds, in the same order; Measured_Value
            // holds the box's reading and Standard_Value the meter's.
            yield return new List<string> { "Verify_Type", "VoltsorAmps", "Channel", "Mode", "Range", "Point", "Commanded_Value", "Measured_Value", "Scale", "Standard_Value", "Standard_total_U" };
            if (repetitiveTest)
            {
                // Only the current list is read here; lastListCaliGridDate is never enumerated in
                // this mode.
                foreach (CaliGridDate cgd in listCaliGridDate)
                {
                    // Rows per point are the smallest of the two reading counts and nRepetition:
                    // with 5 shown readings, 4 meter readings and nRepetition 3, the point gives 3
                    // rows, pairing reading i of each list.
                    for (int i = 0; i < cgd.listshowValue.Count && i < cgd.listMeterValue.Count && i < _configCali.nRepetition; i++)
                    {
                        yield return GetRow("Post-Calibration", cgd, cgd.listshowValue[i], cgd.listMeterValue[i]);
                    }
                }
                // Ends the sequence so the before/after rows below are not added.
                yield break;
            }
            // All Pre-Calibration rows come first, then all Post-Calibration rows, each from the
            // point's single ShowValue and MeterValue.
            foreach (CaliGridDate cgd in lastListCaliGridDate)
            {
                yield return GetRow("Pre-Calibration", cgd, cgd.ShowValue, cgd.MeterValue);
            }
            foreach (CaliGridDate cgd in listCaliGridDate)
            {
                yield return GetRow("Post-Calibration", cgd, cgd.ShowValue, cgd.MeterValue);
            }
        }

        /// <summary>
        /// Takes the readings as arguments so one method serves both the single values and each
        /// repeated reading.
        /// </summary>
        private List<string> GetRow(string strVerifyType, CaliGridDate cgd, double dShowValue, double dMeterValue)
        {
            // The meter type decides both the Volts/Amps column and the uncertainty
            // GetStandardTotalU computes.
            CailEnum.MultType multType = CaliType.GetMultType(cgd.byCaliType);
            List<string> list = new List<string>();
            list.Add(strVerifyType);
            // Any type other than CURRENT is written as Volts.
            list.Add(multType == CailEnum.MultType.CURRENT ? "Amps" : "Volts");
            list.Add(cgd.caliChl.ChlID.ToString());
            list.Add(CaliType.IsRecharge(cgd.byCaliType) ? "Charge" : "DisCharge");
            // Indexes are 0-based and the file is 1-based: nRangeIndex 0 is written as range 1,
            // precIndex 2 as point 3.
            list.Add((cgd.nRangeIndex + 1).ToString());
            list.Add((cgd.precIndex + 1).ToString());
            // Commanded value with 4 decimals, the two readings with 6, each passed through
            // byCaliTypeDisplayValue for the point's type.
            list.Add(CaliType.byCaliTypeDisplayValue(cgd.byCaliType, cgd.SetValue).ToString("f4"));
            list.Add(CaliType.byCaliTypeDisplayValue(cgd.byCaliType, dShowValue).ToString("f6"));
            // The range value uses plain ToString, without a fixed number of decimals.
            list.Add(cgd.dRangeVal.ToString());
            list.Add(CaliType.byCaliTypeDisplayValue(cgd.byCaliType, dMeterValue).ToString("f6"));
            // Uncertainty from this row's meter value and the commanded value, in exponent format
            // with 3 decimals: 0.000123 is written 1.230e-004.
            list.Add(this._lab.GetStandardTotalU(multType, cgd.nRangeIndex, dMeterValue, cgd.SetValue).ToString("e3"));
            return list;
        }
    }
}
