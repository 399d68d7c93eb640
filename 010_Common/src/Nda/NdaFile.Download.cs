using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Common.Nda
{
    /// <summary>
    /// Writing a data file as a download fills it (DownloadTaskItem): WriteHead starts the file,
    /// then each block is appended and the head's section table is written again, so the file is
    /// readable at every point. The main records must all come before the aux records (the
    /// download fetches the main channel first); SaveAuxDataPos marks where an aux channel starts.
    /// Blocks without a fixed layout (versions, serial records, step files, steps) are written
    /// field by field, byte arrays padded to their field length.
    /// </summary>
    public partial class NdaFile
    {
        /// <summary>
        /// The version of the step records SaveStepInfo writes (the first word of the step block).
        /// </summary>
        public const uint StepInfoVersion = 29;

        private const int VerTextLen = 56;
        private const int SnLen = 32;

        private int _auxVoltRange;
        private int _auxTempRange;
        private uint _batteryMass;

        public bool IsOpened
        {
            get { return _stream != null; }
        }

        /// <summary>
        /// The bytes the file has so far (its length on disk when it is not open).
        /// </summary>
        public long FileSize
        {
            get { return _stream != null ? _stream.Length : MyFile.GetFileLength(_filePath); }
        }

        /// <summary>
        /// The file's length on disk, everything written flushed first.
        /// </summary>
        public long RealFileSize
        {
            get
            {
                if (_stream != null)
                {
                    _stream.Flush();
                }
                return MyFile.GetFileLength(_filePath);
            }
        }

        public void SetAuxRange(int nAuxVoltRange, int nAuxTempRange)
        {
            _auxVoltRange = nAuxVoltRange;
            _auxTempRange = nAuxTempRange;
        }

        public void SetBatteryMass(uint nBatteryMass)
        {
            _batteryMass = nBatteryMass;
        }

        /// <summary>
        /// Starts the file anew: only the head (version 29, no sections yet) is left in it.
        /// </summary>
        public void WriteHead()
        {
            _head = new NdaHeadInfo();
            _head.szMark = (byte[])FileMark.Clone();
            _head._Version = (ushort)FileVer.VER_0029;
            _head.nAuxVoltRange = _auxVoltRange;
            _head.nAuxTempRange = _auxTempRange;
            _head.nBatteryMass = _batteryMass;
            _stream.SetLength(0);
            WriteHeadBack();
            _cur = null;
            _auxIndex = null;
        }

        public void SaveDevInfo(NdaDevInfo devInfo)
        {
            AppendSection(ref _head.piDevInfo, ToBytes(devInfo));
        }

        public void SaveAuxChlInfo(List<NdaAuxInfo> listAuxInfo)
        {
            List<byte> data = new List<byte>();
            foreach (NdaAuxInfo aux in listAuxInfo)
            {
                data.AddRange(ToBytes(aux));
            }
            AppendSection(ref _head.piAuxInfo, data.ToArray());
        }

        public void SaveTestInfo(List<NdaTestInfo29> listTestInfo)
        {
            List<byte> data = new List<byte>();
            foreach (NdaTestInfo29 test in listTestInfo)
            {
                data.AddRange(ToBytes(test));
            }
            AppendSection(ref _head.piTestInfo, data.ToArray());
        }

        public void SaveVersionInfo(NdaDefine.NdaVersionInfo info)
        {
            List<byte> data = new List<byte>();
            data.AddRange(info.btServerVer.ToArray(VerTextLen));
            data.AddRange(info.btCurServerVer.ToArray(VerTextLen));
            data.AddRange(info.btZwjVer.ToArray(VerTextLen));
            data.AddRange(info.btZwjSN.ToArray(VerTextLen));
            data.AddRange(info.btMainXwjVer.ToArray(VerTextLen));
            NdaDefine.NdaAuxXwjVer[] aux = info.auxXwjVer ?? new NdaDefine.NdaAuxXwjVer[0];
            data.Add((byte)aux.Length);
            foreach (NdaDefine.NdaAuxXwjVer v in aux)
            {
                data.Add(v.btXwjID);
                data.AddRange(v.btXwjVer.ToArray(VerTextLen));
            }
            data.AddRange(info.btCurSClientVer.ToArray(VerTextLen));
            AppendSection(ref _head.piVersion, data.ToArray());
        }

        public void SaveZwjSNInfo(NdaDefine.NdaZwjSn sn)
        {
            List<byte> data = new List<byte>();
            data.AddRange(sn.btGuid.ToArray(16));
            data.AddRange(ToBytes(sn.stGuidTime));
            data.AddRange(sn.btSN.ToArray(SnLen));
            data.AddRange(ToBytes(sn.stProductionTime));
            data.AddRange(BitConverter.GetBytes(sn.dwCnp));
            data.AddRange(ToBytes(sn.stCpnTime));
            data.Add(sn.btCpnLanguate);
            data.Add(sn.btCompatibility);
            AppendSection(ref _head.piZwjSn, data.ToArray());
        }

        public void SaveXwjSNInfo(List<NdaDefine.NdaXwjSn> listSn)
        {
            List<byte> data = new List<byte>();
            data.AddRange(BitConverter.GetBytes((uint)listSn.Count));
            foreach (NdaDefine.NdaXwjSn sn in listSn)
            {
                data.Add(sn.btXwjID);
                data.AddRange(sn.btGuid.ToArray(16));
                data.AddRange(ToBytes(sn.stGuidTime));
                data.AddRange(sn.btSN.ToArray(SnLen));
                data.AddRange(ToBytes(sn.stProductionTime));
                data.AddRange(ToBytes(sn.stEffectiveUseOf));
                data.AddRange(BitConverter.GetBytes(sn.dwXwjFuncTion));
                data.AddRange(BitConverter.GetBytes(sn.dwKbChangeCount));
                data.AddRange(ToBytes(sn.stFirstCaliTime));
                data.AddRange(ToBytes(sn.stLatestCaliTime));
                data.AddRange(BitConverter.GetBytes(sn.dwLatestCaliSoftWareVer));
                data.AddRange(BitConverter.GetBytes(sn.dwLatestCaliToolingVer));
                data.AddRange(sn.btLatestCaliWorker.ToArray(SnLen));
                data.AddRange(BitConverter.GetBytes(sn.dwCpn));
                data.AddRange(ToBytes(sn.stCpnTime));
            }
            AppendSection(ref _head.piXwjSn, data.ToArray());
        }

        /// <summary>
        /// The simulation files: each with its GUID, kind, step and contents (what was fetched, else
        /// the cached file).
        /// </summary>
        public void SaveSimFile(List<GuidFile> listFile)
        {
            AppendSection(ref _head.piSimFile, GuidFilesToBytes(listFile));
        }

        public void SaveGuidFile(List<GuidFile> listFile)
        {
            AppendSection(ref _head.piGuidFile, GuidFilesToBytes(listFile));
        }

        /// <summary>
        /// The step programs by key (1 the program the test started with, 2 on its changes):
        /// StepInfoVersion, how many programs, then each program's key, head and step records.
        /// </summary>
        public void SaveStepInfo(Dictionary<int, NdaDefine.NdaModifyStepHead> dicHead, Dictionary<int, List<NdaStep.NdaStep.nda_step_N29_9>> dicStep)
        {
            List<byte> data = new List<byte>();
            data.AddRange(BitConverter.GetBytes(StepInfoVersion));
            data.AddRange(BitConverter.GetBytes((uint)dicHead.Count));
            foreach (int key in dicHead.Keys.OrderBy(k => k))
            {
                NdaDefine.NdaModifyStepHead head = dicHead[key];
                List<NdaStep.NdaStep.nda_step_N29_9> steps;
                if (!dicStep.TryGetValue(key, out steps))
                {
                    steps = new List<NdaStep.NdaStep.nda_step_N29_9>();
                }
                data.AddRange(BitConverter.GetBytes(key));
                data.AddRange(BitConverter.GetBytes(steps.Count));
                data.Add(head.btStepType);
                data.AddRange(BitConverter.GetBytes(head.nMidify_Index));
                data.AddRange(BitConverter.GetBytes(head.nMidify_Step_ID));
                data.AddRange(BitConverter.GetBytes(head.dwMax_Seq));
                foreach (NdaStep.NdaStep.nda_step_N29_9 s in steps)
                {
                    data.AddRange(ToBytes(s));
                }
            }
            AppendSection(ref _head.piStep, data.ToArray());
        }

        public bool SaveMainData(NdaData29[] data, int nCount)
        {
            return AppendData(ref _head.piMainData, RecordsToBytes(data, nCount));
        }

        public bool SaveMainData(byte[] data)
        {
            return AppendData(ref _head.piMainData, data);
        }

        public bool SaveAuxData(NdaData29[] data, int nCount)
        {
            return AppendData(ref _head.piAuxData, RecordsToBytes(data, nCount));
        }

        public bool SaveAuxData(byte[] data)
        {
            return AppendData(ref _head.piAuxData, data);
        }

        /// <summary>
        /// Marks that the records of aux channel btAuxID follow: the aux block starts here if it
        /// has nothing yet.
        /// </summary>
        public void SaveAuxDataPos(byte btAuxID)
        {
            if (_head.piAuxData.nLen == 0)
            {
                _head.piAuxData.nBegin = (uint)_stream.Length;
                WriteHeadBack();
            }
        }

        /// <summary>
        /// Where each aux channel's records begin, in file order.
        /// </summary>
        public List<NdaAuxDataPos> ReadAuxDataPos()
        {
            List<NdaAuxDataPos> list = new List<NdaAuxDataPos>();
            int size = RecordSize();
            if (_stream == null || size <= 0)
            {
                return list;
            }
            foreach (KeyValuePair<byte, List<long>> item in AuxIndex().OrderBy(kv => kv.Value[0]))
            {
                NdaAuxDataPos pos = new NdaAuxDataPos();
                pos.btAuxChannelID = item.Key;
                pos.nPos = (uint)item.Value[0];
                list.Add(pos);
            }
            return list;
        }

        /// <summary>
        /// nCount records (of the head's version) from the current position, as bytes; fewer at
        /// the end of the file.
        /// </summary>
        public byte[] ReadNdaBuf(int nCount)
        {
            int size = RecordSize();
            if (_stream == null || size <= 0 || nCount <= 0)
            {
                return new byte[0];
            }
            long left = (_stream.Length - _stream.Position) / size;
            return ReadBytes((int)Math.Min(left, nCount) * size);
        }

        private bool AppendData(ref NdaPosInfo pi, byte[] data)
        {
            try
            {
                uint pos = (uint)_stream.Length;
                if (pi.nLen == 0)
                {
                    pi.nBegin = pos;
                }
                _stream.Seek(0, SeekOrigin.End);
                _stream.Write(data, 0, data.Length);
                pi.nLen += (uint)data.Length;
                WriteHeadBack();
                _auxIndex = null;
                return true;
            }
            catch (Exception ex)
            {
                _errCode = ex.Message;
                LogFile.LogErr("NdaFile.AppendData " + _filePath + " " + ex.Message);
                return false;
            }
        }

        private void AppendSection(ref NdaPosInfo pi, byte[] data)
        {
            pi.nBegin = (uint)_stream.Length;
            pi.nLen = (uint)data.Length;
            _stream.Seek(0, SeekOrigin.End);
            _stream.Write(data, 0, data.Length);
            WriteHeadBack();
        }

        private void WriteHeadBack()
        {
            _stream.Seek(0, SeekOrigin.Begin);
            Write(_stream, _head);
            _stream.Seek(0, SeekOrigin.End);
        }

        private static byte[] RecordsToBytes(NdaData29[] data, int nCount)
        {
            int size = Marshal.SizeOf(typeof(NdaData29));
            nCount = Math.Min(nCount, data == null ? 0 : data.Length);
            byte[] buf = new byte[Math.Max(nCount, 0) * size];
            for (int i = 0; i < nCount; i++)
            {
                Array.Copy(ToBytes(data[i]), 0, buf, i * size, size);
            }
            return buf;
        }

        private static byte[] GuidFilesToBytes(List<GuidFile> listFile)
        {
            List<byte> data = new List<byte>();
            data.AddRange(BitConverter.GetBytes((uint)listFile.Count));
            foreach (GuidFile f in listFile)
            {
                byte[] content = f.Data != null ? f.Data.ToArray() : new byte[0];
                if (content.Length == 0 && !string.IsNullOrWhiteSpace(f.SimFilePath) && File.Exists(f.SimFilePath))
                {
                    content = File.ReadAllBytes(f.SimFilePath);
                }
                data.AddRange(f.GUID.ToByteArray());
                data.Add((byte)f.T);
                data.AddRange(BitConverter.GetBytes(f.StepID));
                data.AddRange(BitConverter.GetBytes((uint)content.Length));
                data.AddRange(content);
            }
            return data.ToArray();
        }

        private static byte[] ToBytes<T>(T value)
        {
            MemoryStream ms = new MemoryStream();
            Write(ms, value);
            return ms.ToArray();
        }
    }
}
