using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Common;
using Common.Nda;

namespace BTSDALib
{
    /// <summary>
    /// Writes a thinned copy of a test's data file into a folder. Records that are not data
    /// (flag 170) are not copied; with Del0Record the records whose voltage and current are
    /// both zero go, with FilterDelErrVolt those with a voltage below zero. Of the rest, the
    /// first and last record of each step run stay, and between them:
    /// - by time range: within the step time from FilterSection2Time1 to FilterSection2Time2 a
    ///   record stays when FilterSection1Time has passed or the voltage has moved by
    ///   FilterSection1Volt since the last one kept; outside it only when the voltage has moved
    ///   by FilterSection3Volt;
    /// - else one record in FilterRecordCount, counted from the step's first (all of them when
    ///   the count is below 2).
    /// The aux channels' records are copied as they are. Times in the settings are in ms and
    /// shown as "hh:mm:ss" (".fff" when there are milliseconds).
    /// </summary>
    public static class DataFilter
    {
        private const byte FlagSkip = 170;

        /// <summary>
        /// The filtered copy of an .nda file into strDir\strName.nda.
        /// </summary>
        public static bool FilterNdaData(ITestInfo testInfo, DataFilterConfig config, string strDir, string strName)
        {
            return Filter(testInfo.NdaFilePath(), config, Path.Combine(strDir, strName + ".nda"));
        }

        /// <summary>
        /// The filtered copy of an opened .ndax data file into strDir\strName.ndax.
        /// </summary>
        public static bool FilterData(ITestInfo testInfo, IBTSFile file, DataFilterConfig config, string strDir, string strName)
        {
            string src = testInfo.NdaFilePath();
            if (file is NdaFile && !string.IsNullOrEmpty(((NdaFile)file).FilePath))
            {
                src = ((NdaFile)file).FilePath;
            }
            else if (file is Common.Ndc.NdcFile && !string.IsNullOrEmpty(((Common.Ndc.NdcFile)file).FullFilePathMain))
            {
                src = ((Common.Ndc.NdcFile)file).FullFilePathMain;
            }
            return Filter(src, config, Path.Combine(strDir, strName + ".ndax"));
        }

        private static bool Filter(string strSrc, DataFilterConfig config, string strDest)
        {
            List<NdaFile.NdaData29> listMain;
            List<NdaFile.NdaData29> listAux;
            NdaFile.NdaTestInfo29 test = new NdaFile.NdaTestInfo29();
            NdaFile.NdaDevInfo dev = new NdaFile.NdaDevInfo();
            List<NdaFile.NdaAuxInfo> listAuxInfo;
            uint stepVersion;
            using (NdaFile file = BTSData.OpenNdaFile(strSrc))
            {
                if (file == null)
                {
                    return false;
                }
                if (file.HeadInfo._Version != (ushort)NdaFile.FileVer.VER_0029)
                {
                    LogFile.LogErr(string.Format("DataFilter: {0} is of version {1}, only version {2} files are filtered",
                        strSrc, file.HeadInfo._Version, (ushort)NdaFile.FileVer.VER_0029));
                    return false;
                }
                List<NdaFile.NdaTestInfo29> tests = file.ReadTestInfo();
                if (tests.Count > 0)
                {
                    test = tests[0];
                }
                NdaFile.NdaDevInfo? d = file.ReadDevInfo();
                if (d.HasValue)
                {
                    dev = d.Value;
                }
                listAuxInfo = file.ReadAuxChlInfo();
                stepVersion = file.ReadStepVersion();
                listAux = ReadSection(file, file.HeadInfo.piAuxData);
                listMain = ReadSection(file, file.HeadInfo.piMainData);
            }
            List<NdaFile.NdaData29> kept = FilterRecords(listMain, config);
            NdaFile.WriteFile(strDest, test, dev, listAuxInfo, stepVersion, kept, listAux);
            return true;
        }

        private static List<NdaFile.NdaData29> ReadSection(NdaFile file, NdaFile.NdaPosInfo pi)
        {
            file.SeekRead(pi.nBegin, SeekOrigin.Begin);
            return file.ReadNda<NdaFile.NdaData29>((int)(pi.nLen / (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(NdaFile.NdaData29))));
        }

        /// <summary>
        /// The main records that stay, in file order.
        /// </summary>
        public static List<NdaFile.NdaData29> FilterRecords(List<NdaFile.NdaData29> listMain, DataFilterConfig config)
        {
            List<NdaFile.NdaData29> data = new List<NdaFile.NdaData29>();
            foreach (NdaFile.NdaData29 r in listMain)
            {
                if (r.btFlag == FlagSkip)
                {
                    continue;
                }
                if (config.Del0Record && r.iVol == 0 && r.iCur == 0)
                {
                    continue;
                }
                if (config.FilterDelErrVolt && r.iVol < 0)
                {
                    continue;
                }
                data.Add(r);
            }
            List<NdaFile.NdaData29> kept = new List<NdaFile.NdaData29>();
            int first = 0;
            while (first < data.Count)
            {
                int last = first;
                while (last + 1 < data.Count && SameStep(data[first], data[last + 1]))
                {
                    last++;
                }
                FilterStep(data, first, last, config, kept);
                first = last + 1;
            }
            return kept;
        }

        private static bool SameStep(NdaFile.NdaData29 a, NdaFile.NdaData29 b)
        {
            return a.nCycleID == b.nCycleID && a.btStepID == b.btStepID && a.btStepChgCount == b.btStepChgCount;
        }

        private static void FilterStep(List<NdaFile.NdaData29> data, int first, int last, DataFilterConfig config, List<NdaFile.NdaData29> kept)
        {
            NdaFile.NdaData29 lastKept = data[first];
            kept.Add(lastKept);
            for (int i = first + 1; i < last; i++)
            {
                NdaFile.NdaData29 r = data[i];
                bool keep;
                if (config.IsFilterByTimeRange)
                {
                    double dv = Math.Abs(r.iVol - lastKept.iVol) / 10000.0;
                    if (r.dwTime >= config.FilterSection2Time1 && r.dwTime <= config.FilterSection2Time2)
                    {
                        keep = r.dwTime - lastKept.dwTime >= config.FilterSection1Time || dv >= config.FilterSection1Volt;
                    }
                    else
                    {
                        keep = dv >= config.FilterSection3Volt;
                    }
                }
                else
                {
                    keep = config.FilterRecordCount < 2 || (i - first) % config.FilterRecordCount == 0;
                }
                if (keep)
                {
                    kept.Add(r);
                    lastKept = r;
                }
            }
            if (last > first)
            {
                kept.Add(data[last]);
            }
        }

        /// <summary>
        /// A time in ms as "hh:mm:ss", with ".fff" when it has milliseconds.
        /// </summary>
        public static string ToDisplayTime(ulong ms)
        {
            ulong h = ms / 3600000;
            ulong m = ms / 60000 % 60;
            ulong s = ms / 1000 % 60;
            ulong f = ms % 1000;
            string str = string.Format("{0:00}:{1:00}:{2:00}", h, m, s);
            if (f > 0)
            {
                str += string.Format(".{0:000}", f);
            }
            return str;
        }

        /// <summary>
        /// Whether text is a time as the filter takes it ("hh:mm:ss" or "d.hh:mm:ss", with a
        /// fraction of a second after a dot).
        /// </summary>
        public static bool IsTimeValid(string text)
        {
            return ValueValidate.IsTime(text, Unit.UnitIndex.hhmmssms);
        }

        /// <summary>
        /// A time text (see IsTimeValid) in ms; 0 for a text that is not a time.
        /// </summary>
        public static ulong ToBaseTime(string text)
        {
            if (!IsTimeValid(text))
            {
                return 0;
            }
            string[] parts = text.Trim().Split(':');
            ulong days = 0;
            string hours = parts[0];
            int dot = hours.IndexOf('.');
            if (dot >= 0)
            {
                days = ulong.Parse(hours.Substring(0, dot), CultureInfo.InvariantCulture);
                hours = hours.Substring(dot + 1);
            }
            ulong h = ulong.Parse(hours, CultureInfo.InvariantCulture) + days * 24;
            ulong m = ulong.Parse(parts[1], CultureInfo.InvariantCulture);
            decimal s = decimal.Parse(parts[2], CultureInfo.InvariantCulture);
            return (h * 3600 + m * 60) * 1000 + (ulong)Math.Round(s * 1000);
        }
    }
}
