/*
 * Writes small data files through NdaFile.WriteFile for the tests and opens them again. Write
 * turns a list of (cycle, step, type) triples into five main records per step and four aux
 * temperature records. It adds test info naming device 1, sub-device 2, channel 3 and test 42, two
 * aux channel infos, and step version 7. TwoCycles is the two-cycle layout most tests use. Open
 * does the open-and-read-head pair that every reader needs first and throws with the file's error
 * text when either step fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common.Nda;

namespace BTSDALib.Tests
{
    /// <summary>
    /// Data files made with the model's own writer: each step is five records a minute apart at
    /// 1 A charge, rest or 1 A discharge (voltage 3.7..4.1 V up on charge, 4.0..3.6 V down on
    /// discharge), with the capacity and energy counted from the step's start.
    /// </summary>
    internal static class TestFiles
    {
        public const int RecordsPerStep = 5;

        public static string NewPath(string ext)
        {
            // Every file goes into one temp subfolder under a fresh GUID name, so parallel tests
            // never share a path. Nothing here deletes the files.
            string dir = Path.Combine(Path.GetTempPath(), "btsda-tests");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, Guid.NewGuid().ToString("N") + ext);
        }

        /// <summary>
        /// Writes steps given as (cycle number, step number, step type) and returns the path.
        /// </summary>
        public static string Write(string ext, params Tuple<uint, byte, byte>[] steps)
        {
            List<NdaFile.NdaData29> main = new List<NdaFile.NdaData29>();
            // Sequence numbers keep counting across steps, starting at 1.
            uint seq = 0;
            DateTime t0 = new DateTime(2026, 12, 1, 8, 0, 0);
            // Seconds already spent in earlier steps, used to place each record's clock time end
            // to end.
            double total = 0;
            foreach (Tuple<uint, byte, byte> st in steps)
            {
                // Type 1 charges at +10000 and type 2 discharges at -10000; any other type, rest 4
                // among them, carries no current. The readers show 10000 as 1000 mA.
                int cur = st.Item3 == 1 ? 10000 : st.Item3 == 2 ? -10000 : 0;
                for (int k = 1; k <= RecordsPerStep; k++)
                {
                    NdaFile.NdaData29 d = new NdaFile.NdaData29();
                    d.nSeq = ++seq;
                    d.nCycleID = st.Item1;
                    d.btStepID = st.Item2;
                    d.btStepType = st.Item3;
                    // Step time restarts with each step: record k stands k minutes in, counted in
                    // ms.
                    d.dwTime = (ulong)(k * 60000);
                    d.iCur = cur;
                    // For k = 1..5, charge climbs from 37000 to 41000 and discharge falls from
                    // 40000 to 36000. Rest stays at 40000, which the readers give as 4.0 V.
                    d.iVol = st.Item3 == 1 ? 36000 + k * 1000 : st.Item3 == 2 ? 41000 - k * 1000 : 40000;
                    d.iTemp = 250;
                    // Capacity of 1 A for k minutes, in thousandths of a mAh: k = 3 gives 3 × 60 ×
                    // 1000000 / 3600 = 50000, or 50 mAh. The int product stays in range while k is
                    // at most 35.
                    uint cap = (uint)(k * 60 * 1000000 / 3600);
                    if (st.Item3 == 1)
                    {
                        d.nCCap = cap;
                        d.nCEng = (uint)(cap * 3.9);
                    }
                    if (st.Item3 == 2)
                    {
                        // Discharge gives back 90 percent of the charge capacity. Its energy uses
                        // a 3.8 V factor, against 3.9 V on charge.
                        d.nDCCap = cap * 9 / 10;
                        d.nDCEng = (uint)(cap * 0.9 * 3.8);
                    }
                    // The running total of earlier steps moves the clock time forward across
                    // steps.
                    DateTime at = t0.AddSeconds(total + k * 60);
                    d.wATimeYear = (ushort)at.Year;
                    d.btATimeMon = (byte)at.Month;
                    d.btATimeDay = (byte)at.Day;
                    d.btATimeHour = (byte)at.Hour;
                    d.btATimeMin = (byte)at.Minute;
                    d.btATimeSec = (byte)at.Second;
                    main.Add(d);
                }
                // Each step spans five one-minute records, 300 s.
                total += RecordsPerStep * 60;
            }
            List<NdaFile.NdaData29> aux = new List<NdaFile.NdaData29>();
            // The four aux records alternate channels 1 and 2, with sequences 1, 1, 2, 2 and
            // temperatures 301 to 304. Channel 2's second record, 304, reads as 30.4.
            for (uint i = 1; i <= 4; i++)
            {
                NdaFile.NdaData29 a = new NdaFile.NdaData29();
                a.btAuxChlID = (byte)(i % 2 == 1 ? 1 : 2);
                a.nSeq = (i + 1) / 2;
                a.iTemp = (int)(300 + i);
                aux.Add(a);
            }
            NdaFile.NdaTestInfo29 info = new NdaFile.NdaTestInfo29();
            info.btDevID = 1;
            info.btSubDevID = 2;
            info.btChlID = 3;
            info.nTestID = 42;
            NdaFile.NdaDevInfo dev = new NdaFile.NdaDevInfo();
            dev.btDevType = 1;
            NdaFile.NdaAuxInfo aux1 = new NdaFile.NdaAuxInfo();
            aux1.btAuxChannelID = 1;
            aux1.btAuxChannelType = 2;
            NdaFile.NdaAuxInfo aux2 = new NdaFile.NdaAuxInfo();
            aux2.btAuxChannelID = 2;
            aux2.btAuxChannelType = 2;
            string path = NewPath(ext);
            // Step version 7 is what ReadStepVersion returns for these files.
            NdaFile.WriteFile(path, info, dev, new[] { aux1, aux2 }, 7, main, aux);
            return path;
        }

        /// <summary>
        /// Two cycles of charge, rest, discharge (steps 1, 2, 3).
        /// </summary>
        public static string TwoCycles(string ext)
        {
            // Types 1, 4 and 2 are charge, rest and discharge. The second cycle repeats them with
            // cycle number 2, giving six steps and 30 records.
            return Write(ext,
                Tuple.Create(1u, (byte)1, (byte)1), Tuple.Create(1u, (byte)2, (byte)4), Tuple.Create(1u, (byte)3, (byte)2),
                Tuple.Create(2u, (byte)1, (byte)1), Tuple.Create(2u, (byte)2, (byte)4), Tuple.Create(2u, (byte)3, (byte)2));
        }

        public static NdaFile Open(string path)
        {
            NdaFile file = new NdaFile();
            file.FilePath = path;
            // A failed open or head read throws with ErrCode, so a test stops at the cause instead
            // of reading a file that is not ready.
            if (!file.OpenFile(true) || !file.ReadHead())
            {
                throw new IOException("cannot open " + path + ": " + file.ErrCode);
            }
            return file;
        }
    }
}
