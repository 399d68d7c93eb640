using System;
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    /// <summary>
    /// Customer-variant members the engine files (AutoLine.1x-4x) call and no file declares. Where
    /// a variant is another customer's copy under a new name, the member hands on to that copy:
    /// the XWD 256-channel DCR export is the MELVOFEN one (same data, same sheets, same upload), the
    /// MSGN and Zgdzxny summary files are the DORVEREL and Valreria ones.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Finds where step nStepID (in cycle nCycleID; 0: the first cycle that has it) lies in a
        /// channel's records: iBegin is its first record, iEnd its last (inclusive). False when
        /// the channel has no record of the step.
        /// </summary>
        public bool CalculationLocation(Informationone data, int nCycleID, int nStepID, ref int iBegin, ref int iEnd)
        {
            if (data == null || data.Onechndcdata == null)
            {
                return false;
            }
            List<oneInformation> list = data.Onechndcdata;
            int first = -1;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].stepID == nStepID && (nCycleID == 0 || list[i].cycleID == nCycleID))
                {
                    first = i;
                    break;
                }
            }
            if (first < 0)
            {
                return false;
            }
            int last = first;
            while (last + 1 < list.Count
                && list[last + 1].stepID == nStepID
                && list[last + 1].cycleID == list[first].cycleID)
            {
                last++;
            }
            iBegin = first;
            iEnd = last;
            return true;
        }

        /// <summary>
        /// Finds where step nStepID lies in channel chlnum's records of the current export
        /// (NDCDATA.TestNdcData): nStart is its first record, nEnd one past its last. False when
        /// the channel or the step is not there.
        /// </summary>
        public bool Datalocation(int chlnum, int nCycleID, int nStepID, ref int nStart, ref int nEnd)
        {
            Informationone data;
            if (NDCDATA == null || NDCDATA.TestNdcData == null || !NDCDATA.TestNdcData.TryGetValue(chlnum, out data))
            {
                return false;
            }
            int iBegin = 0;
            int iEnd = 0;
            if (!CalculationLocation(data, nCycleID, nStepID, ref iBegin, ref iEnd))
            {
                return false;
            }
            nStart = iBegin;
            nEnd = iEnd + 1;
            return true;
        }

        /// <summary>
        /// XWD: the DCR voltage and current of a channel at the point DcrValue names (as MELVOFEN).
        /// </summary>
        public bool XWDGetDcrValue(List<oneInformation> Challinfor, int chlnum, Common.SysSet.DcrCndParam DcrValue, ref double voltage, ref double Current)
        {
            return MELVOFENGetDcrValue(Challinfor, chlnum, DcrValue, ref voltage, ref Current);
        }

        /// <summary>
        /// XWD: writes the result sheet of the tray; strResult is the file written (as MELVOFEN).
        /// </summary>
        private void XWDExportResult(FixtureStatus fix, ref string strResult)
        {
            MELVOFENExportResult(fix, ref strResult);
        }

        /// <summary>
        /// XWD: writes the step-data sheet of the tray (as MELVOFEN).
        /// </summary>
        private void XWDExportStepData(FixtureStatus fix)
        {
            MELVOFENExportStepData(fix);
        }

        /// <summary>
        /// XWD: uploads the result file (as MELVOFEN); false when the upload fails.
        /// </summary>
        private bool XWDUploadResult(FixtureStatus fix, string strResult)
        {
            return MELVOFENUploadResult(fix, strResult);
        }

        /// <summary>
        /// XWD: a channel's per-step data with the tray's temperatures (as MELVOFEN).
        /// </summary>
        private List<SingleChlStepData> XWDGetStepData(Informationone AllinNdc, Dictionary<int, List<Tuple<byte, double>>> dicAllTemp, string strTrayCode, int iChlID)
        {
            return MELVOFENGetStepData(AllinNdc, dicAllTemp, strTrayCode, iChlID);
        }

        /// <summary>
        /// MSGN: the summary workbook (Info, Cycle and Statis sheets in the formation folder's
        /// SumFile.xlsx) is the DORVEREL one.
        /// </summary>
        private bool ExportSummaryFile_MSGN_Form(List<FixtureConfig> listFixtureConfig, FixtureStatus fix)
        {
            return ExportSummaryFile_DORVEREL_Form(listFixtureConfig, fix);
        }

        /// <summary>
        /// DischargeRecording (Zgdzxny): the SumFile sheet (one row per channel with its steps'
        /// times, voltages and currents) is the Valreria one.
        /// </summary>
        private void Zgdzxny_WriteSheet_SumFile(List<FixtureConfig> listFixtureConfig, FixtureStatus fix, XlsxStreamWriter.UseSheet sumFile)
        {
            Valreria_WriteSheet_SumFile(listFixtureConfig, fix, sumFile);
        }

        /// <summary>
        /// N2, shorting, KX and Lw112 lines: the base test data (one DBF record per filtered record
        /// of each started channel, with added capacity and energy, "n+1" files of
        /// BaseDataFileCellCount channels) is the STF base-data export beside its caller
        /// (ExportShortingData), which no other line calls.
        /// </summary>
        private bool ExportN2BaseData(FixtureStatus fix)
        {
            return ExportMiniBaseDataSTF(fix);
        }

        /// <summary>
        /// MELVOFEN112: the checks before a 112 export, as the Lw112 export makes them: the data
        /// files exist under the formation name, every channel wrote its completion note when one
        /// machine serves several fixtures (a forced export goes on without), the test finished,
        /// and its formation/capacity type is known. False stops the export.
        /// </summary>
        private bool ExportPretreatment(List<FixtureConfig> listFixtureConfig, FixtureStatus fix)
        {
            if (!CheckFormationName(fix))
            {
                return false;
            }
            if (_config.OneZwjSomeFix && !CheckSingleFixAllChlWriteTestNote(fix, listFixtureConfig))
            {
                if (0 == fix.Modee)
                {
                    return false;
                }
                LogFile.LogErr(string.Format("夹具{0} 强制导出数据，不判断完成标志数量", fix.FixtureID));
            }
            if (!CheckFinsh(fix, listFixtureConfig))
            {
                return false;
            }
            return CheckFormOrCap(fix);
        }
    }
}
