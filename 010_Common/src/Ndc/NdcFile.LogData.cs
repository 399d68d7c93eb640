using System;
using System.Collections.Generic;
using Common.Nda;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The log entries of a data file, in file order (GetAllLogDataEx): each with its data
        /// record, code, time (local; a Plus file's in the zone the file was written in), log
        /// index, the file's layout version and the values of its layout. A file of another kind
        /// keeps no log here: empty.
        /// </summary>
        public static List<LogData> GetLogData(IBTSFile file)
        {
            List<LogData> result = new List<LogData>();
            NdcFile ndc = file as NdcFile;
            if (ndc == null)
            {
                return result;
            }
            bool plus = NdcDefine.IsPlus(ndc.RealNdcVersion);
            List<Curve.CurveDatas> lines = new List<Curve.CurveDatas>();
            Curve.CurveDatas lineCode = AddLogLine(lines, Curve.AxisType.DevLogCode);
            Curve.CurveDatas lineSeq = AddLogLine(lines, Curve.AxisType.SeqID);
            Curve.CurveDatas lineTime = AddLogLine(lines, Curve.AxisType.TestTime);
            Curve.CurveDatas lineIndex = AddLogLine(lines, Curve.AxisType.RecordLogIndex);
            Curve.CurveDatas[] values = plus
                ? new Curve.CurveDatas[] { AddLogLine(lines, Curve.AxisType.PlusLogValue1), AddLogLine(lines, Curve.AxisType.PlusLogValue2),
                    AddLogLine(lines, Curve.AxisType.PlusLogValue3), AddLogLine(lines, Curve.AxisType.PlusLogValue4), AddLogLine(lines, Curve.AxisType.PlusLogValue5) }
                : new Curve.CurveDatas[] { AddLogLine(lines, Curve.AxisType.RecordCEng), AddLogLine(lines, Curve.AxisType.RecordDEng),
                    AddLogLine(lines, Curve.AxisType.RecordVolt), AddLogLine(lines, Curve.AxisType.RecordCurr) };
            ndc.GetAllLogDataEx(lines);

            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            for (int i = 0; i < lineCode.ListData.Count; i++)
            {
                LogData log = new LogData();
                log.LogCode = BTS.ToUInt32(lineCode.ListData[i]);
                log.SeqID = BTS.ToUInt32(lineSeq.ListData[i]);
                log.LogIndex = BTS.ToUInt32(lineIndex.ListData[i]);
                log.NdcVersion = ndc.RealNdcVersion;
                log.Time = dtStart.AddSeconds(lineTime.ListData[i]);
                if (plus)
                {
                    log.Time = log.Time.AddHours(-(ValueValidate.GetCurrTimeZone() - ndc.TimeZonee));
                    log.Value1 = (float)values[0].ListData[i];
                    log.Value2 = (float)values[1].ListData[i];
                    log.Value3 = (float)values[2].ListData[i];
                    log.Value4 = (float)values[3].ListData[i];
                    log.Value5 = (float)values[4].ListData[i];
                }
                else
                {
                    log.CEng = BTS.ToUInt64(values[0].ListData[i]);
                    log.DEng = BTS.ToUInt64(values[1].ListData[i]);
                    log.Volt = (int)values[2].ListData[i];
                    log.Curr = (int)values[3].ListData[i];
                }
                result.Add(log);
            }
            return result;
        }

        private static Curve.CurveDatas AddLogLine(List<Curve.CurveDatas> lines, Curve.AxisType type)
        {
            CurveLineParam param = new CurveLineParam();
            param.AxisType = type;
            Curve.CurveDatas line = new Curve.CurveDatas(param);
            lines.Add(line);
            return line;
        }

        /// <summary>
        /// The text of an SMBus log entry the file defines (a read register of Smbus under the
        /// log code): the register's name and the value it read at the data record of the
        /// realID-th log entry; the name alone when that entry is another code or has no bus
        /// value; empty when Smbus has no such register.
        /// </summary>
        public string SmbusStingValue(uint logCode, uint realID)
        {
            BitRegister reg;
            if (Smbus == null || !Smbus.Exists(logCode, out reg))
            {
                return string.Empty;
            }
            if (!SeekLog(realID) || _logCode != logCode)
            {
                return reg.Name;
            }
            List<byte> data = BusData(reg.AuxID, _logSeq);
            if (data == null)
            {
                return reg.Name;
            }
            ulong raw = DBC.GetRawValue(data, (int)reg.DataPos, (int)reg.Length);
            return string.Format("{0}: {1}", reg.Name, DBC.GetValue(raw, reg.nFormat, (int)reg.Length, reg.dFactor, reg.dOffset));
        }
    }
}
