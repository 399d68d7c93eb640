using BTSDALib.Export;
using Common;
using Common.Cail;
using iTextSharp.text.pdf;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;

namespace DorveMex.BLL.Export
{
    /// <summary>
    /// The measurement uncertainty of a calibration: the multimeter's budget from its
    /// specification, its certificate and the laboratory.
    /// </summary>
    public class ExpUncertainty
    {
        /// <summary>
        /// The multimeter's uncertainty configuration at a point: the nominal (set) voltage and the
        /// reading, the specification's coverage factor (K1), the certificate's (K2) and the
        /// laboratory's (K3), the ambient and calibration temperatures, the specification's tables
        /// and the certificate's uncertainties.
        /// </summary>
        public static MSA.MultUncerConfig GetmuConfig(double SetValues, CaliSystemConfig configCali, DigitalMeterDevInfo digitalMeterDevInfo, MeterCalInfo meterCalInfo, double RealValues)
        {
            MSA.MultUncerConfig muConfig = new MSA.MultUncerConfig();
            muConfig.SetValues = SetValues;
            muConfig.RealValues = RealValues;
            muConfig.nPLC = digitalMeterDevInfo.NPLC;
            muConfig.K1 = digitalMeterDevInfo.KFactor;
            muConfig.K2 = meterCalInfo.KFactor;
            muConfig.K3 = configCali.laboratoryConfig.ExpansionCoefficient; //包含因子
            muConfig.currTemp = configCali.laboratoryConfig.Temperature;
            muConfig.StandardTemp = meterCalInfo.Tcal;
            muConfig.listTechnicalIndicators = digitalMeterDevInfo.listTechnicalIndicators;
            muConfig.listNPLCErrorValue = digitalMeterDevInfo.listNPLCErrorValue;
            muConfig.mUncDCV = meterCalInfo.CUncDCV;
            muConfig.mUncDCI = meterCalInfo.CUncDCI;
            muConfig.UncType = meterCalInfo.UncType;
            return muConfig;
        }

        /// <summary>
        /// The shunt's uncertainty configuration at a current (the one the lab export builds).
        /// </summary>
        public static MSA.ShuntUncerConfig GetsuConfig(double SetValues, CaliSystemConfig configCali, ResisDevInfo resisDevInfo, ResisCalInfo resisCalInfo)
        {
            return ExpCailLab.GetsuConfig(SetValues, configCali, resisDevInfo, resisCalInfo);
        }

        private CaliSystemConfig _configCali;
        private DigitalMeterDevInfo _digitalMeterDevInfo;
        private MeterCalInfo _meterCalInfo;
        private Dictionary<int, ResisDevInfo> _dicResisDevInfo = new Dictionary<int, ResisDevInfo>();
        private Dictionary<int, ResisCalInfo> _dicResisCalInfo = new Dictionary<int, ResisCalInfo>();

        public DigitalMeterDevInfo digitalMeterDevInfo { set { _digitalMeterDevInfo = value; } }
        public MeterCalInfo meterCalInfo { set { _meterCalInfo = value; } }
        public Dictionary<int, ResisDevInfo> dicResisDevInfo { set { _dicResisDevInfo = value; } }
        public Dictionary<int, ResisCalInfo> dicResisCalInfo { set { _dicResisCalInfo = value; } }

        public ExpUncertainty(CaliSystemConfig configCali)
        {
            _configCali = configCali;
        }

        /// <summary>
        /// The uncertainty report of a box as a PDF: the voltage budget (the multimeter's) and the
        /// current budget (the multimeter's and the shunt's, a shunt range each), at the box's
        /// check points, as the laboratory file's voltage and current sheets give them (the same
        /// rows, built by ExpCailLab). False with the reason when the budgets cannot be built.
        /// </summary>
        public bool Export_pdf(string strPath, CailBox box, out string strError)
        {
            strError = "";
            BtsPdf btsPdf = new BtsPdf();
            try
            {
                ExpCailLab lab = new ExpCailLab(_configCali, null);
                lab.box = box;
                lab.digitalMeterDevInfo = _digitalMeterDevInfo;
                lab.meterCalInfo = _meterCalInfo;
                lab.dicResisDevInfo = _dicResisDevInfo;
                lab.dicResisCalInfo = _dicResisCalInfo;
                using (XlsxStreamWriter writer = new XlsxStreamWriter(strPath))
                {
                    XlsxStreamWriter.UseSheet voltSheet = writer.OpenSheet("Volts");
                    XlsxStreamWriter.UseSheet ampsSheet = writer.OpenSheet("Amps");
                    lab.WriteSheet_Volt(new List<CaliGridDate>(), new List<CaliGridDate>(), voltSheet);
                    lab.WriteSheet_Amps(new List<CaliGridDate>(), new List<CaliGridDate>(), ampsSheet);

                    btsPdf.FontDataSize = 5;
                    btsPdf.FontTitleBoldSize = 10;
                    btsPdf.Init(strPath, _configCali.BtsTitleName);
                    foreach (string strName in new string[] { "Volts", "Amps" })
                    {
                        ISheet sheet = writer._workbook2007.GetSheet(strName);
                        IRow title = sheet.GetRow(0);
                        PdfPTable pdf = btsPdf.NewFullPdfPTable(title.LastCellNum);
                        btsPdf.AddPdfSingleCell(string.Format("Uncertainty Budget ({0}), S/N {1}", strName, box.SerialNumber), pdf, btsPdf.FontTitleBold, iTextSharp.text.Element.ALIGN_CENTER, title.LastCellNum);
                        for (int r = 0; r <= sheet.LastRowNum; r++)
                        {
                            IRow row = sheet.GetRow(r);
                            for (int c = 0; c < title.LastCellNum; c++)
                            {
                                ICell cell = row == null ? null : row.GetCell(c);
                                btsPdf.AddPdfSingleCell(cell == null ? "" : cell.ToString(), pdf, r == 0 ? btsPdf.FontTitleBold : btsPdf.FontData);
                            }
                        }
                        btsPdf.AddRow(pdf);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogNC.LogErr(string.Format("Export_pdf {0}", ex.ToString()));
                strError = ex.Message;
                return false;
            }
            finally
            {
                btsPdf.Close();
            }
        }
    }
}
