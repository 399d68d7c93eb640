using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;
using Common.Ndc;
using Common.BTSJudgOKNG;
using Common.Resource;
using Leaver = Common.Log.Leaver;

namespace AutoLine
{
    /// <summary>
    /// The GLST_DCR sheet written by ExportPriralor8Ch (one file per fixture, the writer pair
    /// _swPriralor8Ch/_csvPriralor8Ch the Priralor8Ch daily file uses) and the second DCIR pulse
    /// of the TJ_Space lines read by ExportSinglePriralor8Ch.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Opens the fixture's GLST_DCR file under BackUpPath ("GLST_DCR_{fixture}_{yyyyMMddHHmmss}.csv")
        /// and writes its header. ExportPriralor8Ch closes the stream after the rows, so each
        /// fixture's export opens its own file; the rows then start at 1 of a fresh writer.
        /// </summary>
        private bool CreateGLST_DCRExportFile(FixtureStatus fix, List<FixtureConfig> userList)
        {
            try
            {
                if (userList == null || userList.Count == 0)
                {
                    return false;
                }
                if (string.IsNullOrWhiteSpace(_config.BackUpPath))
                {
                    SendTip(fix.FixtureID, Leaver.Error, Resource.Priralor8CH0Send11);
                    return false;
                }
                DirectoryInfo info = new DirectoryInfo(_config.BackUpPath);
                info.Create();

                string strPath = _config.BackUpPath + string.Format("\\GLST_DCR_{0}_{1}.csv", fix.FixtureID, DateTime.Now.ToString("yyyyMMddHHmmss"));
                if (_swPriralor8Ch != null)
                {
                    _swPriralor8Ch.Close();
                    _swPriralor8Ch = null;
                }
                _swPriralor8Ch = new StreamWriter(strPath, false, Encoding.Default);
                _csvPriralor8Ch = new CsvStreamWriter();

                int iCol = 1;
                _csvPriralor8Ch[1, iCol++] = "Cell条码";
                _csvPriralor8Ch[1, iCol++] = "通道号";
                _csvPriralor8Ch[1, iCol++] = "测试日期";
                _csvPriralor8Ch[1, iCol++] = "开路电压(mV)";
                _csvPriralor8Ch[1, iCol++] = "I1(mA)";
                _csvPriralor8Ch[1, iCol++] = "放电时间(s)";
                _csvPriralor8Ch[1, iCol++] = "V1(mV)";
                _csvPriralor8Ch[1, iCol++] = "I2(mA)";
                _csvPriralor8Ch[1, iCol++] = "放电时间(s)";
                _csvPriralor8Ch[1, iCol++] = "V2(mV)";
                _csvPriralor8Ch[1, iCol++] = "△I(mA)";
                _csvPriralor8Ch[1, iCol++] = "△V(mV)";
                _csvPriralor8Ch[1, iCol++] = "DCIR(mΩ)";
                _csvPriralor8Ch[1, iCol++] = "DCIR下限";
                _csvPriralor8Ch[1, iCol++] = "DCIR上限";
                _csvPriralor8Ch[1, iCol++] = "判定结果";
                _csvPriralor8Ch.Save(_swPriralor8Ch);
                _csvPriralor8Ch = new CsvStreamWriter();
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CreateGLST_DCRExportFile:" + ex.ToString());
                SendTip(fix.FixtureID, Leaver.Error, ex.Message);
                _csvPriralor8Ch = null;
                return false;
            }
        }

        /// <summary>
        /// One channel's row (row number count) of the GLST_DCR file: the judged values, the
        /// limits they were judged by (DcrLowerLimit, DcrCCap) and OK/NG (code 1 is in range).
        /// </summary>
        private void ExportCsvGLST_DCIR(FixtureStatus fix, int count, DcrParam s)
        {
            int colc = 1;
            _csvPriralor8Ch[count, colc++] = s.Barcode;
            _csvPriralor8Ch[count, colc++] = string.Format("{0}_{1}_{2}", s.DevID, s.UnitID, s.ChlID);
            _csvPriralor8Ch[count, colc++] = s.TestTime;
            _csvPriralor8Ch[count, colc++] = s.OpenVolt.ToString("0.00");
            _csvPriralor8Ch[count, colc++] = s.I1.ToString("0.00");
            _csvPriralor8Ch[count, colc++] = s.DChgTime1.ToString("0.00");
            _csvPriralor8Ch[count, colc++] = s.V1.ToString("0.00");
            _csvPriralor8Ch[count, colc++] = s.I2.ToString("0.00");
            _csvPriralor8Ch[count, colc++] = s.DChgTime2.ToString("0.00");
            _csvPriralor8Ch[count, colc++] = s.V2.ToString("0.00");
            _csvPriralor8Ch[count, colc++] = s.DI.ToString("0.00");
            _csvPriralor8Ch[count, colc++] = s.DV.ToString("0.00");
            _csvPriralor8Ch[count, colc++] = s.DCIR.ToString("0.00");
            _csvPriralor8Ch[count, colc++] = _config.DcrLowerLimit;
            _csvPriralor8Ch[count, colc++] = _config.DcrCCap;
            _csvPriralor8Ch[count, colc++] = s.Result == 1 ? "OK" : "NG";
        }

        /// <summary>
        /// TJ_Space: the second pulse of the DCIR test, V3/V4 and I3/I4 at the configured
        /// DcrV3/DcrV4/DcrI3/DcrI4 points, in the units of the first pulse (currents scaled by the
        /// record's range). A point not found gives NG and false.
        /// </summary>
        private bool GetDRIR2(FixtureStatus fix, ref DcrParam r, NdcFile ndc, Channel chl)
        {
            if (!ndc.SeekDCIR(_config.DcrV3))
            {
                return DcirPointMissing(fix, ref r, chl, "V3");
            }
            r.V3 = SystemUnit.ToDisplayValue(ndc.Volt(), Unit.UnitIndex.V);
            if (!ndc.SeekDCIR(_config.DcrV4))
            {
                return DcirPointMissing(fix, ref r, chl, "V4");
            }
            r.V4 = SystemUnit.ToDisplayValue(ndc.Volt(), Unit.UnitIndex.V);
            if (!ndc.SeekDCIR(_config.DcrI3))
            {
                return DcirPointMissing(fix, ref r, chl, "I3");
            }
            r.I3 = SystemUnit.ToDisplayValue(ndc.Curr(), Unit.UnitIndex.mA) / Unit.GetCurrScale(ndc.CurStepRange(), DeviceType);
            if (!ndc.SeekDCIR(_config.DcrI4))
            {
                return DcirPointMissing(fix, ref r, chl, "I4");
            }
            r.I4 = SystemUnit.ToDisplayValue(ndc.Curr(), Unit.UnitIndex.mA) / Unit.GetCurrScale(ndc.CurStepRange(), DeviceType);
            return true;
        }

        private bool DcirPointMissing(FixtureStatus fix, ref DcrParam r, Channel chl, string strPoint)
        {
            SendTip(fix.FixtureID, Leaver.Computer, string.Format("通道{0}未找到DCIR取值点{1}", chl.ChlID, strPoint));
            r.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
            return false;
        }
    }
}
