// Stands in for the BtsServer service's data store: the records of the test a channel runs, kept as the test's server
// data file (.ndc). The stand-in writes it in the client's data file layout (Common.Nda.NdaFile.WriteFile, version-29
// records), which is how the client's download reads the server's data (Common.Ndc.NdcFile and NdcReader, in place of
// NdcReader.dll). The service records the file's path in bts63.h_test.ndc_path, where the download looks it up.
using System;
using System.Collections.Generic;
using Common;
using Common.Nda;

namespace BtsServer
{
    public class TestDataFile
    {
        private readonly NdaFile.NdaTestInfo29 _testInfo;
        private readonly NdaFile.NdaDevInfo _devInfo;
        private readonly List<NdaFile.NdaData29> _records = new List<NdaFile.NdaData29>();
        /// <summary>
        /// The channel's totals (charge and discharge capacity and energy) when its present step
        /// began, and at the last record: a record counts them within its step, as the client's
        /// readers add a cycle up step by step.
        /// </summary>
        private double[] _stepStart = new double[4];
        private double[] _last = new double[4];

        public TestDataFile(string path, byte devType, ushort devID, byte unitID, byte chlID, uint testID)
        {
            Path = path;
            _testInfo = new NdaFile.NdaTestInfo29();
            _testInfo.btDevID = (byte)devID;
            _testInfo.btSubDevID = unitID;
            _testInfo.btChlID = chlID;
            _testInfo.nTestID = testID;
            _testInfo.nStartTime = (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            _devInfo = new NdaFile.NdaDevInfo();
            _devInfo.btDevType = devType;
            _devInfo.wColID = chlID;
            _devInfo.wTankID = (ushort)(devID * 100 + unitID);
        }

        public string Path { get; private set; }

        public int Count
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// The records so far, in order.
        /// </summary>
        public List<NdaFile.NdaData29> Records
        {
            get { return _records; }
        }

        /// <summary>
        /// Appends a record of the channel's present values (V, A, Ah and Wh within the step, step
        /// time in s) as the data file holds them (0.1 mV, 0.1 mA, uAh, uWh, ms), numbered on from 1.
        /// </summary>
        public void Record(SimChannel c)
        {
            SimStep step = c.CurrentStep;
            NdaFile.NdaData29 d = new NdaFile.NdaData29();
            d.btFlag = 0x55;
            d.nSeq = (uint)_records.Count + 1;
            d.nCycleID = c.CycleNo;
            d.btStepID = (byte)(step != null ? step.StepID : 0);
            d.btStepType = (byte)(step == null ? StepType.type.Rest
                : step.IsCharge ? StepType.type.CC_Chg
                : step.IsDischarge ? StepType.type.CC_DChg : StepType.type.Rest);
            d.dwTime = (ulong)Math.Round(c.StepTime * 1000);
            d.iVol = (int)Math.Round(c.Voltage * 10000);
            d.iCur = (int)Math.Round(c.Current * 10000);
            double[] totals = { c.ChgCap, c.DchgCap, c.ChgEnergy, c.DchgEnergy };
            if (_records.Count > 0 && (_records[_records.Count - 1].nCycleID != d.nCycleID || _records[_records.Count - 1].btStepID != d.btStepID))
            {
                _stepStart = _last;
            }
            _last = totals;
            d.nCCap = (long)Math.Round((totals[0] - _stepStart[0]) * 1000000);
            d.nDCCap = (long)Math.Round((totals[1] - _stepStart[1]) * 1000000);
            d.nCEng = (long)Math.Round((totals[2] - _stepStart[2]) * 1000000);
            d.nDCEng = (long)Math.Round((totals[3] - _stepStart[3]) * 1000000);
            DateTime now = DateTime.Now;
            d.wATimeYear = (ushort)now.Year;
            d.btATimeMon = (byte)now.Month;
            d.btATimeDay = (byte)now.Day;
            d.btATimeHour = (byte)now.Hour;
            d.btATimeMin = (byte)now.Minute;
            d.btATimeSec = (byte)now.Second;
            _records.Add(d);
        }

        /// <summary>
        /// Writes the file with every record so far (a channel without aux channels).
        /// </summary>
        public void Save()
        {
            NdaFile.WriteFile(Path, _testInfo, _devInfo, new List<NdaFile.NdaAuxInfo>(), 0, _records, new List<NdaFile.NdaData29>());
        }
    }
}
