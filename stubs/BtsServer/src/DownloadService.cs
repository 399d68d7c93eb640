// Stands in for the BtsServer service's download session (what DownloadClient80 asks a remote server for): how many
// records a test has (0x44) and the records themselves (0x45), sent as deflate-compressed blocks of the server's
// 80-series records (Common.Ndc.SvrDF80), each block in pieces: SendComplete with the block's package count and
// length, ContinueTransfer pieces, the last piece marked Complete, and Eof when the channel has no more. A session
// hands its extended requests here (Handle) with the test data the stand-in keeps (TestDataFile).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using Common.Nda;
using Common.Ndc;
using MISC;

namespace BtsServer
{
    public static class DownloadService
    {
        /// <summary>Records per compressed block.</summary>
        public const int BlockRecords = 200;

        /// <summary>Bytes of a compressed block per reply.</summary>
        public const int PieceSize = 1024;

        /// <summary>
        /// Answers a download request of the test find gives (device type, device, unit, channel,
        /// test; null: none); false when cmdEx is no download request.
        /// </summary>
        public static bool Handle(ushort cmdEx, byte[] data, Func<byte, ushort, byte, byte, uint, TestDataFile> find, Action<Network.Packet> send)
        {
            if (cmdEx == PacketGetDfDataInfo.CMD)
            {
                PacketGetDfDataInfo req = new PacketGetDfDataInfo();
                if (req.Decode(data) < 0) return true;
                TestDataFile file = find(req.DevType, req.DevID, req.UnitID, req.ChlID, req.TestID);
                PacketGetDfDataInfoResp resp = new PacketGetDfDataInfoResp();
                resp.DevType = req.DevType;
                resp.DevID = req.DevID;
                resp.UnitID = req.UnitID;
                if (file == null)
                {
                    resp.Result = (byte)PacketGetDfDataInfoResp.ResultType.CannotFindFile;
                }
                else
                {
                    int count = Math.Max(0, file.Count - (int)Math.Min(req.StartPos, (uint)file.Count));
                    resp.Result = (byte)PacketGetDfDataInfoResp.ResultType.Succeed;
                    resp.DfLen = (uint)count;
                    resp.PackageCount = (ushort)((count + BlockRecords - 1) / BlockRecords);
                }
                send(resp);
                return true;
            }
            if (cmdEx == PacketGetDfData.CMD)
            {
                PacketGetDfData req = new PacketGetDfData();
                if (req.Decode(data) < 0) return true;
                TestDataFile file = find(req.DevType, req.DevID, req.UnitID, req.ChlID, req.TestID);
                List<SvrDF80> records = new List<SvrDF80>();
                if (file != null)
                {
                    foreach (NdaFile.NdaData29 d in file.Records)
                    {
                        if (d.btAuxChlID == req.AuxID && d.nSeq > req.StartPos)
                        {
                            records.Add(ToSvr(d));
                        }
                    }
                }
                for (int i = 0; i < records.Count; i += BlockRecords)
                {
                    SendBlock(req, records.GetRange(i, Math.Min(BlockRecords, records.Count - i)), send);
                }
                send(Piece(req, PacketGetDfDataResp.ResultType.Eof, new byte[0]));
                return true;
            }
            return false;
        }

        private static void SendBlock(PacketGetDfData req, List<SvrDF80> block, Action<Network.Packet> send)
        {
            int size = Marshal.SizeOf(typeof(SvrDF80));
            byte[] raw = new byte[block.Count * size];
            for (int i = 0; i < block.Count; i++)
            {
                Array.Copy(ToBytes(block[i]), 0, raw, i * size, size);
            }
            byte[] packed;
            using (MemoryStream ms = new MemoryStream())
            {
                using (DeflateStream ds = new DeflateStream(ms, CompressionMode.Compress, true))
                {
                    ds.Write(raw, 0, raw.Length);
                }
                packed = ms.ToArray();
            }
            int pieces = Math.Max(1, (packed.Length + PieceSize - 1) / PieceSize);
            List<byte> head = new List<byte>();
            head.AddRange(BitConverter.GetBytes((ushort)pieces));
            head.AddRange(BitConverter.GetBytes(raw.Length));
            send(Piece(req, PacketGetDfDataResp.ResultType.SendComplete, head.ToArray()));
            for (int p = 0; p < pieces; p++)
            {
                int start = p * PieceSize;
                byte[] piece = new byte[Math.Min(PieceSize, packed.Length - start)];
                Array.Copy(packed, start, piece, 0, piece.Length);
                send(Piece(req, p == pieces - 1 ? PacketGetDfDataResp.ResultType.Complete : PacketGetDfDataResp.ResultType.ContinueTransfer, piece));
            }
        }

        private static PacketGetDfDataResp Piece(PacketGetDfData req, PacketGetDfDataResp.ResultType t, byte[] bytes)
        {
            PacketGetDfDataResp resp = new PacketGetDfDataResp();
            resp.DevType = req.DevType;
            resp.DevID = req.DevID;
            resp.UnitID = req.UnitID;
            resp.Result = (byte)t;
            resp.ListData = new List<byte>(bytes);
            return resp;
        }

        private static SvrDF80 ToSvr(NdaFile.NdaData29 d)
        {
            SvrDF80 s = new SvrDF80();
            s.btDataFlag = d.btFlag;
            s.btAuxChlID = d.btAuxChlID;
            s.dwTestSn = d.nSeq;
            s.dwCycle = d.nCycleID;
            s.wStepID = d.btStepID;
            s.btStepType = d.btStepType;
            s.btStepChgCount = d.btStepChgCount;
            s.dwTestTime = d.dwTime;
            s.dwVolt = d.iVol;
            s.dwCurr = d.iCur;
            s.wInterRes = d.nIR;
            s.wTempature = (ushort)d.iTemp;
            s.nCCap = d.nCCap;
            s.nDCCap = d.nDCCap;
            s.nCEng = d.nCEng;
            s.nDCEng = d.nDCEng;
            s.wATimeYear = d.wATimeYear;
            s.btATimeMon = d.btATimeMon;
            s.btATimeDay = d.btATimeDay;
            s.btATimeHour = d.btATimeHour;
            s.btATimeMin = d.btATimeMin;
            s.btATimeSec = d.btATimeSec;
            s.dwCurStepRange = d.dwCurStepRange;
            return s;
        }

        private static byte[] ToBytes(SvrDF80 value)
        {
            int size = Marshal.SizeOf(typeof(SvrDF80));
            byte[] buf = new byte[size];
            GCHandle h = GCHandle.Alloc(buf, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(value, h.AddrOfPinnedObject(), false);
            }
            finally
            {
                h.Free();
            }
            return buf;
        }
    }
}
