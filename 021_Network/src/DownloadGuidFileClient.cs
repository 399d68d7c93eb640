/*
 * Downloads a file from a device in two stages: an info request, and then, if the info reply is
 * OK, a data request. A file is chosen either by GUID or by device, unit, channel, test and step
 * IDs. Data replies come as a sequence. The first package gives a package count and an expected
 * output length, middle and last packages add compressed bytes to a reused list, and the last
 * package or an OK result starts decompression into a fixed 2 MiB buffer, raising msg1 with that
 * buffer and its length. The identity fields saved by the send methods feed the follow-up data
 * request. Both flows share one assembly buffer, so one instance can run only one transfer at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Common;
using MISC;

namespace Network
{
    public class DownloadGuidFileClient: DownloadClient 
    {
        /// <summary>
        /// The device, unit, channel, test and step IDs are saved by SendGetSimFileInfo so that
        /// SendGetSimData can repeat them after the info reply.
        /// </summary>
        private DevType.type _devType;
        private ushort _DevID;
        private byte _UnitID;
        private int _ChlID;
        private uint _TestID;
        private byte _StepID = 0;
        /// <summary>
        /// Set by both SendGetSimFileInfo and SendGetZwjFileInfo, and reused by the data request
        /// that follows.
        /// </summary>
        private byte[] _guid;
        /// <summary>
        /// Decoded from the first data package.
        /// </summary>
        private ushort _packageCount = 0;
        /// <summary>
        /// Counts the valid bytes in _listCurrDataBuf. The list can be longer, holding bytes left
        /// over from an earlier transfer, because ClearDataBuf only resets this count.
        /// </summary>
        private int _dataBufLen = 0;
        /// <summary>
        /// Expected output length read from the first package. DecodeDataBuf caps the output at
        /// this value and skips decoding while it is 0.
        /// </summary>
        private int _currDataBufLen = 0;
        private List<byte> _listCurrDataBuf=new System.Collections.Generic.List<byte>();
        private byte[] _decodeBuf = new byte[1024*1024*2];//用于解压后的数据,解压是在本机做的

        /// <summary>
        /// Forwards to ZipPack. DecodeDataBuf treats a return of 0 as failure, and the ref size
        /// holds the output length when the call returns.
        /// </summary>
        public static int UnCompressAndWriteFile(IntPtr pCompressBuffer, UInt32 nOriginalFileSize, IntPtr pUnCompressBuffer, ref UInt32 nUnCompressBufferSize)
        {
            return ZipPack.UnCompressAndWriteFile(pCompressBuffer, nOriginalFileSize, pUnCompressBuffer, ref nUnCompressBufferSize);
        }


        /// <summary>
        /// The version defaults to 0x109 and is sent in the login packet.
        /// </summary>
        public DownloadGuidFileClient(string strIP,object parent, ushort version = 0x109)
            : base(strIP, parent, version)
        {
        }

        protected override void SendLogin()
        {
            LogFile.LogDebug("DownloadGuidFileClient 发送登录");
            PacketConnect req = new PacketConnect();
            req.ClientType = 0x1a;
            req.Version = _version;
            SendCmd(req);
        }


        protected override void OnRespEx(ushort sCmd, System.Collections.Generic.List<byte> listRecBuf)
        {
            try
            {
                switch (sCmd)
                {
                    case (ushort)Common.Command.GET_GUIDFILE_INFO_RESP:
                        OnRespGetZwjFileInfo(listRecBuf);
                        break;
                    case (ushort)Common.Command.GET_GUIDFILE_DATA_RESP:
                        OnRespGetZwjFileData(listRecBuf);
                        break;
                    case (ushort)Common.Command.GET_SIM_INFO_RESP:
                        OnRespGetSimInfo(listRecBuf);
                        break;
                    case (ushort)Common.Command.GET_SIM_DATA_RESP:
                        OnRespGetSimData(listRecBuf);
                        break;
                    default:
                        LogErr(string.Format("不识别命令：0x{0:x}", sCmd));
                        break;
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("解析回应扩展包异常3:{0}", ex.ToString()));
            }
            
            //删除已读数据
            ushort sMsgLen = MISC.Packet.GetMsgLenFromData( listRecBuf);
            if( sMsgLen <= listRecBuf.Count)
            {
                listRecBuf.RemoveRange(0, sMsgLen);
            }
            else
                listRecBuf.Clear();
        }

        #region SIM数据文件
        //获取SIM文件
        public void SendGetSimFileInfo(DevType.type devType,ushort sDevID,byte btUnitID, int nChlID, uint nTestID,byte btStepID,byte[] guid)
        {
            // These values are stored before sending so that SendGetSimData can rebuild the same
            // identity once the info reply reports OK.
            _devType = devType;
            _DevID = sDevID;
            _UnitID = btUnitID;
            _ChlID = nChlID;
            _TestID = nTestID;
            _StepID = btStepID;
            _guid = guid;
            LogHit(string.Format("发送获取SIM信息:{0}-{1}-{2}-{3},TestID:{4},StepID:{5}", devType,sDevID,btUnitID,nChlID,nTestID,btStepID));
            PacketGetSimInfo req = new PacketGetSimInfo();
            req.DevType = (byte)devType;
            req.DevID = sDevID;
            req.UnitID = btUnitID;
            // Only the low 8 bits of the channel go out, so channel 300 is sent as 44.
            req.ChlID =(byte)nChlID;
            req.TestID = nTestID;
            req.StepID = btStepID;
            req.Guid = guid;
            SendCmd(req);
        }

        private void OnRespGetSimInfo(List<byte> data)
        {
            PacketGetSimInfoResp recvCmd = new PacketGetSimInfoResp();
            int iDecode = recvCmd.Decode(data.ToArray());
            if (iDecode < 0)
            {
                LogErr(string.Format("获取SIM信息解包失败"));
                SendMsgToParent(this, NetEvent.type.msg3);
                return;
            }
            // The SIM info result is read with the GUID file info result enum.
            PacketGetZwjFileInfoResp.ResultType rt = (PacketGetZwjFileInfoResp.ResultType)recvCmd.Result;
            LogHit(string.Format("获取SIM信息回应:{0}", rt));
            if (rt == PacketGetZwjFileInfoResp.ResultType.OPERATE_OK)
            {
                // The data request goes out before the parent hears of success. The parent's msg4
                // event carries the device fields and the decoded reply.
                SendGetSimData();
                SendMsgToParent(this, NetEvent.type.msg4, recvCmd.DevType, recvCmd.DevID, recvCmd.UnitID, recvCmd, null,null);
                
            }
            else
            {
                SendMsgToParent(this, NetEvent.type.msg2);
            }


        }

        /// <summary>
        /// Rebuilds the request from the saved fields. The GUID is added only if one was stored.
        /// </summary>
        private void SendGetSimData()
        {

            LogHit(string.Format("发送获取SIM数据:{0}-{1}-{2}-{3},TestID:{4},StepID:{5}", _devType, _DevID, _UnitID, _ChlID, _TestID, _StepID));

            PacketGetSimData req = new PacketGetSimData();
            req.DevType = (byte)(int)_devType;
            req.DevID = _DevID;
            req.UnitID = _UnitID;
            req.ChlID = (byte)_ChlID;
            req.TestID = _TestID;
            req.StepID = _StepID;
            if(_guid!=null)
                req.Guid = _guid;
            SendCmd(req);
        }

        private void OnRespGetSimData(List<byte> data)
        {
            PacketGetSimDataResp recvCmd = new PacketGetSimDataResp();
            int iDecode = recvCmd.Decode(data.ToArray());
            if (iDecode < 0)
            {
                LogErr(string.Format("获取GUID文件信息解包失败"));
                SendMsgToParent(this, NetEvent.type.msg3);
                return;
            }
            // The data arrives as a sequence. The first package sets the lengths, middle packages
            // append, and the last package appends and then decodes. OK decodes whatever has been
            // gathered and then raises msg2.
            PacketGetSimDataResp.ResultType rt = (PacketGetSimDataResp.ResultType)recvCmd.Result;

            if (rt == PacketGetSimDataResp.ResultType.OPERATE_OK)
            {
                DecodeDataBuf();
                SendMsgToParent(this, NetEvent.type.msg2);
            }
            else if (rt == PacketGetSimDataResp.ResultType.HAS_NEXT_PACKAGE)
            {
                if (recvCmd.Data != null && recvCmd.Data.Count() > 0)
                {

                    AddDataBuf(recvCmd.Data);
                }
              
            }
            else if (rt == PacketGetSimDataResp.ResultType.HAS_FIRST_PACKAGE)
            {
                if (recvCmd.Data != null && recvCmd.Data.Count() > 0)
                {
                    // iStart carries the read position from the 16-bit package count to the 32-bit
                    // expected length that follows it. The first package does not reset the
                    // assembly buffer. That happens only in a DecodeDataBuf call that gets past
                    // its early return.
                    int iStart = 0;
                    _packageCount = EncodeDecodeBase.DecodeUInt16(recvCmd.Data, ref iStart);
                    _currDataBufLen = EncodeDecodeBase.DecodeInt32(recvCmd.Data, ref iStart);
                }
            }
            else if (rt == PacketGetSimDataResp.ResultType.HAS_LAST_PACKAGE)
            {
                if (recvCmd.Data != null && recvCmd.Data.Count() > 0)
                {

                    AddDataBuf(recvCmd.Data);
                }
                // Unlike OK, the last package raises no msg2. Only DecodeDataBuf's msg1 follows,
                // and only when both lengths are positive.
                DecodeDataBuf();
            }
        }




        #endregion



        #region GUID任务文件
        public void SendGetZwjFileInfo(byte[] guid)
        {
            // Saved so that SendGetZwjFileData and the reply log can use the same GUID.
            _guid = guid;
            LogHit(string.Format("发送获取GUID文件信息:{0}", StrChg.BufToStr16(guid)));
            PacketGetZwjFileInfo req = new PacketGetZwjFileInfo();
            req.Guid = guid;
            SendCmd(req);
        }

        private void OnRespGetZwjFileInfo(List<byte> data)
        {
            PacketGetZwjFileInfoResp recvCmd = new PacketGetZwjFileInfoResp();
            int iDecode = recvCmd.Decode(data.ToArray());
            if (iDecode < 0)
            {
                LogErr(string.Format("获取GUID文件信息解包失败"));
                SendMsgToParent(this, NetEvent.type.msg3);
                return;
            }
            PacketGetZwjFileInfoResp.ResultType rt = (PacketGetZwjFileInfoResp.ResultType)recvCmd.Result;
            LogHit(string.Format("获取GUID文件信息回应:{0}：{1}",StrChg.BufToStr16(_guid) , rt));
            // An OK info reply goes straight on to the data request. Any other result ends the
            // transfer with msg2, and a decode failure ends it with msg3.
            if (rt == PacketGetZwjFileInfoResp.ResultType.OPERATE_OK)
            {
                SendGetZwjFileData();
            }
            else
            {
                SendMsgToParent(this, NetEvent.type.msg2);
            }
    
        }

        private void SendGetZwjFileData()
        {
            
            LogHit(string.Format("发送获取GUID文件数据:{0}",StrChg.BufToStr16(_guid)));

            PacketGetZwjFileData req = new PacketGetZwjFileData();
            // The data request names the file by the stored GUID alone.
            req.Guid =_guid;
            SendCmd(req);
        }

        private void OnRespGetZwjFileData(List<byte> data)
        {
            PacketGetZwjFileDataResp recvCmd = new PacketGetZwjFileDataResp();
            int iDecode = recvCmd.Decode(data.ToArray());
            if (iDecode < 0)
            {
                LogErr(string.Format("获取GUID文件信息解包失败"));
                SendMsgToParent(this, NetEvent.type.msg3);
                return;
            }
            PacketGetZwjFileDataResp.ResultType rt = (PacketGetZwjFileDataResp.ResultType)recvCmd.Result;

            // Runs the same package sequence as the SIM data reply, reading the payload from
            // ZwjData instead of Data.
            if (rt == PacketGetZwjFileDataResp.ResultType.OPERATE_OK)
            {
                DecodeDataBuf();
                SendMsgToParent(this, NetEvent.type.msg2);
            }
            else if (rt == PacketGetZwjFileDataResp.ResultType.HAS_NEXT_PACKAGE)
            {
                if (recvCmd.ZwjData != null && recvCmd.ZwjData.Count() > 0)
                {
                    
                    AddDataBuf(recvCmd.ZwjData);
                }
            }
            else if (rt == PacketGetZwjFileDataResp.ResultType.HAS_FIRST_PACKAGE)
            {
                if (recvCmd.ZwjData != null && recvCmd.ZwjData.Count() > 0)
                {
                    int iStart = 0;
                    _packageCount = EncodeDecodeBase.DecodeUInt16(recvCmd.ZwjData, ref iStart);
                    _currDataBufLen = EncodeDecodeBase.DecodeInt32(recvCmd.ZwjData, ref iStart);
                }
            }
            else if (rt == PacketGetZwjFileDataResp.ResultType.HAS_LAST_PACKAGE)
            {
                if (recvCmd.ZwjData != null && recvCmd.ZwjData.Count() > 0)
                {
                    AddDataBuf(recvCmd.ZwjData);
                    
                }

                DecodeDataBuf();
              
            }
        }


        #endregion

        #region GUID文件处理公共部分
        private void AddDataBuf(byte[] data)
        {
            // Writes start at _dataBufLen, overwrite leftover slots first and then append. For
            // example, with 100 stale bytes and a count of 0, a 30-byte chunk overwrites slots 0
            // to 29 and the count becomes 30. A following 80-byte chunk overwrites slots 30 to 99,
            // appends 10 more bytes, and leaves both the list and the count at 110.
            for (int i = 0; i < data.Count(); i++)
            {
                if (_dataBufLen + i >= _listCurrDataBuf.Count())
                {
                    _listCurrDataBuf.Add(data[i]);
                }
                else
                {
                    _listCurrDataBuf[_dataBufLen + i] = data[i];
                }
            }
            _dataBufLen += data.Count();
        }

        private void ClearDataBuf()
        {
            // Only the count is reset. The list keeps its bytes so AddDataBuf can overwrite them
            // in the next transfer.
            _dataBufLen = 0;

        }

        private void DecodeDataBuf()
        {
            // Decoding is skipped, and the buffer is not reset, when no bytes have been gathered
            // or no expected length has been set.
            if (_dataBufLen <= 0 || _currDataBufLen<=0)
                return;

            GCHandle gch = GCHandle.Alloc(_decodeBuf, GCHandleType.Pinned);
            IntPtr pUnZipBuffer = gch.AddrOfPinnedObject();
            // Both arrays are pinned so that their addresses stay fixed during the native call.
            // The source is a copy of the whole list, stale tail included, but only _dataBufLen
            // bytes are passed as its size.
            GCHandle gchSrc = GCHandle.Alloc(_listCurrDataBuf.ToArray(), GCHandleType.Pinned);
            IntPtr pSrcBuffer = gchSrc.AddrOfPinnedObject();
            // The output size is the smaller of the expected length and the 2 MiB buffer. An
            // expected length of 3,000,000 is cut to 2,097,152.
            UInt32 iUnZipBufLen = (UInt32)Math.Min(_currDataBufLen, _decodeBuf.Length);
            int iRet = UnCompressAndWriteFile(pSrcBuffer,(UInt32)_dataBufLen, pUnZipBuffer, ref iUnZipBufLen);
            // The handles are released right after the call and before the result is checked, so
            // the arrays are unpinned on both outcomes.
            gchSrc.Free();
            gch.Free();
            if (iRet == 0)
            {
                LogErr("解压失败");

            }
            else
            {
                LogHit("解压成功");

            }
            // msg1 is raised whether decompression succeeded or failed, and carries the shared
            // decode buffer with the length written back through the ref argument.
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0,0, _decodeBuf, (uint)iUnZipBufLen, 0);
            // Resetting both lengths readies the instance for the next transfer, whose first
            // package sets a new expected length.
            ClearDataBuf();
            _currDataBufLen=0;
        }
        #endregion
    }
}
