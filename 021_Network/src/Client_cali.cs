using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Cail;
using DevType = Common.DevType.type;
using CaliPacketZWJType = Common.Cail.CailEnum.CaliPacketZWJType;
using CaliXWJPacketType = Common.Cail.CailEnum.CaliXWJPacketType;
using NetworkBase;
using BTSCS;
using Newtonsoft.Json;

namespace Network
{
	public partial class Client : OnLineEx
	{
		uint _cailSessionID = 0;

		/// <summary>上位机发起XWJ协议,用于定位等待返回发响应</summary>
		public CaliPacketZWJType _OnRespZwjPackType;
		/// <summary>上位机发起箱位机协议(透传下),方便响应确认</summary>
		public CaliXWJPacketType _OnRespXwjPackType;

		public void RemoveCaliBoxChlInfo()
		{
			_dicChlRealCail.Clear();
			_dicXwjCailBox.Clear();
		}

		public CaliChannel GetCailChannel(DevType devType, UInt16 sDevID, int nChlRealIndex)
		{
			uint dwDevUid = ValueValidate.MakeDevUid((byte)devType, sDevID);

			if (!_dicChlRealCail.ContainsKey(dwDevUid))
			{
				_dicChlRealCail[dwDevUid] = new Dictionary<int, CaliChannel>();
			}
			if (!_dicChlRealCail[dwDevUid].ContainsKey(nChlRealIndex))
			{
				_dicChlRealCail[dwDevUid][nChlRealIndex] = new CaliChannel(devType, sDevID, nChlRealIndex);
			}

			CaliChannel ch = _dicChlRealCail[dwDevUid][nChlRealIndex];
			//更换箱位信息
			ch.Box = GetCailBox(devType, sDevID, ch.xwjIndex);
			return ch;
		}
		public CaliChannel GetCailChannel(CailBox box,int nChlIndex)
		{
			uint dwDevUid = ValueValidate.MakeDevUid((byte)box.DevType, box.DevID);

			if (!_dicChlRealCail.ContainsKey(dwDevUid))
			{
				_dicChlRealCail[dwDevUid] = new Dictionary<int, CaliChannel>();
			}
			int nrealChl = box.XwjIndex*8+nChlIndex;
			if (!_dicChlRealCail[dwDevUid].ContainsKey(nrealChl))
			{
				_dicChlRealCail[dwDevUid][nrealChl] = new CaliChannel(box.DevType,box.DevID, nrealChl);
			}
			CaliChannel ch = _dicChlRealCail[dwDevUid][nrealChl];
			ch.Box = box;
			return ch;
		}
		public CailBox GetCailBox(DevType devType, UInt16 sDevID, int nXwjIndex)
		{
			uint dwDevUid = ValueValidate.MakeDevUid((byte)devType, sDevID);
			if (!_dicXwjCailBox.ContainsKey(dwDevUid))
			{
				_dicXwjCailBox[dwDevUid] = new Dictionary<int, CailBox>();
			}
			if (!_dicXwjCailBox[dwDevUid].ContainsKey(nXwjIndex))
			{
				Device dev = LookForDev(devType, sDevID);
				_dicXwjCailBox[dwDevUid][nXwjIndex] = new CailBox(devType, sDevID, nXwjIndex,dev);
			}

			return _dicXwjCailBox[dwDevUid][nXwjIndex];
		}

		CailMessage GetCailMessage(PacketProtoResp respMain)
		{
			PacketCmd cmd = GetLastCmd((DevType)respMain.DevType, respMain.DevID);
			CmdSendCailMsg cmdCali = cmd as CmdSendCailMsg;
			if (cmdCali != null)
			{
				return cmdCali.cailMessage;
			}
			return null;
		}
		CailMessage GetCailMessage(CaliResult respMain)
		{
			PacketCmd cmd = GetLastCmd((DevType)respMain.DevType, respMain.DevID);
			CmdSendCailMsg cmdCali = cmd as CmdSendCailMsg;
			if (cmdCali != null)
			{
				return cmdCali.cailMessage;
			}
			return null;
		}
		CailMessage GetCailMessage(BTSPLUS.PacketPlusResp respMain)
		{
			PacketCmd cmd = GetLastCmd((DevType)respMain.DevType, respMain.DevID);
			CmdSendCailMsg cmdCali = cmd as CmdSendCailMsg;
			if (cmdCali != null)
			{
				return cmdCali.cailMessage;
			}
			return null;
		}

		public List<CailBox> LookForBox(DevType devType, UInt16 sDevID)
		{
			List<CailBox> list = new List<CailBox>();
			try
			{
				uint dwDevUid = ValueValidate.MakeDevUid((byte)devType, sDevID);
				if (!_dicXwjCailBox.ContainsKey(dwDevUid))
				{
					return list;
				}
				foreach (KeyValuePair<int, CailBox> boxPair in _dicXwjCailBox[dwDevUid])
				{
					list.Add(boxPair.Value);
				}
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception ex)
			{
				LogErr(string.Format("查找所有下位机箱异常:{0}", ex.ToString()));
			}
			return list;
		}

		private void CaliRemoveInfo(CmdToSvr cmd)
		{
			CmdSendCailMsg cmdCali = cmd as CmdSendCailMsg;
			if (cmdCali == null)
			{
				return;
			}
			if (cmdCali.cailMessage == null)
			{
				return;
			}
			SendMsgToParent_Fastest(this, NetEvent.type.CaliInfoRemove, (byte)cmdCali.Cmd.DevType, cmdCali.Cmd.DevID, 0, cmdCali.cailMessage, null, null);
		}

		string GetstrPacket(List<byte> listBuf,int nzwjPackType,int nxwjPackType,bool bSend)
		{
			string[] strAry = BitConverter.ToString(listBuf.ToArray()).Split('-');
			return string.Format("{0}#*#{1}{2:D3}{3:D3}{4}", string.Join("", strAry), DateTime.Now.ToString("HHmmssfff"), nzwjPackType, nxwjPackType, bSend?0:1);
		}

		private void SendCailMsg(DevType devType, UInt16 sDevID, CailMessage cailMessage, List<byte> listBuf)
		{
			// 封装网络包
			try
			{
				CmdSendCailMsg cmdSendCailMsg = new CmdSendCailMsg(this, devType);
				cmdSendCailMsg.cailMessage = cailMessage;
				if ((int)devType >= 27)
				{
					//plus版
					var pkgBuilder = ((BTSPLUS.TPacketCali)cmdSendCailMsg.CmdPlus.Proto).ToBuilder();
					pkgBuilder.Buf = Google.ProtocolBuffers.ByteString.CopyFrom(listBuf.ToArray());
					cmdSendCailMsg.CmdPlus.Proto = pkgBuilder.Build();
					cmdSendCailMsg.CmdPlus.DevType = (Byte)devType;
					cmdSendCailMsg.CmdPlus.DevID = sDevID;
				}
				else
				{
					var pkgBuilder = ((ProtocCali)cmdSendCailMsg.Cmd.Proto).ToBuilder();
					pkgBuilder.CaliValue = Google.ProtocolBuffers.ByteString.CopyFrom(listBuf.ToArray());
					pkgBuilder.DevType = (int)devType;
					pkgBuilder.DevID = sDevID;
					cmdSendCailMsg.Cmd.Proto = pkgBuilder.Build();
				}
				SaveCmd(devType, sDevID, cmdSendCailMsg);

#if true
				LogCaliPacket.LogHit(GetstrPacket(listBuf, (int)cailMessage.zwjPackType, (int)cailMessage.xwjPackType, true));
#endif
			}
			catch (Exception ex)
			{
				LogErr("SendCailMsg Exception" + ex.ToString());
			}
		}

		private void SendCaliZWJPacket(DevType devType, UInt16 sDevID, CaliPacketZWJType type, CaliXWJPacket xwjPack = null,CailMessage cailMessage=null)
		{
			_cailSessionID++;
			List<byte> listBuf = new List<byte>();
			CaliZWJPacket zwjpacket = CaliPacketFactory.CreatePackageInfo(type);
			zwjpacket.SessionID = _cailSessionID;
			zwjpacket.SetXWJMsg(xwjPack);
			zwjpacket.Encode(listBuf);

			if (cailMessage == null)
				cailMessage = new CailMessage();
			cailMessage.SessionID = zwjpacket.SessionID;
			cailMessage.zwjPackType = type;
			if (xwjPack != null)
			{
				cailMessage.xwjPackType = (CaliXWJPacketType)xwjPack.XwjCmdID;
			}
			SendCailMsg(devType,sDevID, cailMessage,listBuf);
		}
		//查毫力发送数据
		public void CailZWJCheckWork(DevType devType,UInt16 sDevID,CailMessage cailMessage)
		{
			SendCaliZWJPacket(devType,sDevID, CaliPacketZWJType.CALI_ZWJ_CHECK_WORK, null, cailMessage); 
		}
		public void CailZWJCheckOccupy(DevType devType, UInt16 sDevID, CailMessage cailMessage)
		{ 
			SendCaliZWJPacket(devType,sDevID, CaliPacketZWJType.CALI_ZWJ_CHECK_OCCUPY, null, cailMessage); 
		}

		public void CailZWJOccupy(DevType devType, UInt16 sDevID, byte byOccupy, Dictionary<int, byte> subDevChlID, CailMessage cailMessage)
		{
			_cailSessionID++;
			List<byte> listBuf = new List<byte>();
			CaliZWJPacket zwjpacket = CaliPacketFactory.CreatePackageInfo(CaliPacketZWJType.CALI_ZWJ_CHARGE_OCCUPY);
			zwjpacket.SessionID = _cailSessionID;

			CaliPacketZWJOccupy packZwjOccupy = zwjpacket as CaliPacketZWJOccupy;
			if (packZwjOccupy == null)
			{
				return;
			}
			packZwjOccupy.Occupy = byOccupy;
			packZwjOccupy.SubDevChlID = subDevChlID;
			
			packZwjOccupy.Encode(listBuf);

			cailMessage.SessionID = _cailSessionID;
			cailMessage.zwjPackType = CaliPacketZWJType.CALI_ZWJ_CHARGE_OCCUPY;
			SendCailMsg(devType, sDevID, cailMessage, listBuf);
		}

		public void SendCaliXWJConnect(DevType devType, UInt16 sDevID, int boxID, CailMessage cailMessage)
		{
			CaliXWJPacket xwjpacket = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.CALI_XWJ_CONNECT, boxID - 1, 0);
			SendCaliZWJPacket(devType,sDevID, CaliPacketZWJType.CAIL_ZWJ_FORWARD_XWJPACKET,xwjpacket, cailMessage);
		}
 
		public void SendCaliSetCartonNo(DevType devType, UInt16 sDevID, int boxID, int byCartonID, CailMessage cailMessage)
		{
			CaliSetCartonNo setCartonNo = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.CALI_XWJ_TO_CARTON_NO, boxID - 1, 0) as CaliSetCartonNo;
			if (setCartonNo != null)
			{
				setCartonNo.byCartonIndex = (byte)(byCartonID - 1);
				SendCaliZWJPacket(devType,sDevID, CaliPacketZWJType.CAIL_ZWJ_FORWARD_XWJPACKET, setCartonNo, cailMessage);				
			}
		}

		public void SendCaliXWJGetBaseInfo(DevType devType, UInt16 sDevID, int boxID, CailMessage cailMessage)
		{
			CaliXWJPacket xwjpacket = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.CALI_XWJ_GET_BASE_INFO, boxID - 1, 0);
			SendCaliZWJPacket(devType,sDevID, CaliPacketZWJType.CAIL_ZWJ_FORWARD_XWJPACKET, xwjpacket, cailMessage);
		}
		public void SendCaliXWJGetVoltBaseInfo(DevType devType, UInt16 sDevID, int boxID, Byte iRangeIndex, CailMessage cailMessage)
		{
			CaliXWJGetVoltBaseInfo voltPrtng = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.CALI_XWJ_GET_VOLT_BASE_INFO, boxID - 1, 0) as CaliXWJGetVoltBaseInfo;
			if (voltPrtng != null)
			{
				voltPrtng.rangeIndex = iRangeIndex;
				SendCaliZWJPacket(devType,sDevID, CaliPacketZWJType.CAIL_ZWJ_FORWARD_XWJPACKET, voltPrtng, cailMessage);
			}
		}
		public void SendCaliXWJSetVoltMaxMinLimit(DevType devType, UInt16 sDevID, int boxID, double maxVal, double minVal, byte setOrNot, Byte iRangeIndex, CailMessage cailMessage)
		{
			CaliXWJSetVoltMaxMinLimit maxminLimit = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.CALI_XWJ_SET_VOLT_MAX_MIN_LIMIT, boxID - 1, 0) as CaliXWJSetVoltMaxMinLimit;
			if (maxminLimit != null)
			{
				maxminLimit.maxLimit = (Int32)Common.SystemUnit.ToDisplayValue(maxVal, Unit.UnitIndex.VOLT);
				maxminLimit.minLimit = (Int32)Common.SystemUnit.ToDisplayValue(minVal, Unit.UnitIndex.VOLT);
				maxminLimit.setOrNot = setOrNot;
				maxminLimit.rangeIndex = iRangeIndex;
				SendCaliZWJPacket(devType,sDevID,CaliPacketZWJType.CAIL_ZWJ_FORWARD_XWJPACKET,maxminLimit, cailMessage);

			}
		}

		public void SendCaliXWJGetChgCurrBaseInfo(DevType devType, UInt16 sDevID,int boxID,byte iRangeIndex, CailMessage cailMessage)
		{
			CaliXWJPacket xwjpacket = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.CALI_XWJ_GET_CHARG_CURR_BASE_INFO,boxID-1,0);
			
			CaliXWJGetChgCurrBaseInfo currPrtngInfo = xwjpacket as CaliXWJGetChgCurrBaseInfo;
			if (currPrtngInfo != null)
			{
				currPrtngInfo.rangeIndex = iRangeIndex;
				cailMessage.nRangeIndex = iRangeIndex;
				SendCaliZWJPacket(devType,sDevID,CaliPacketZWJType.CAIL_ZWJ_FORWARD_XWJPACKET,xwjpacket, cailMessage);
			}
		}
		public void SendCaliXWJGetDisChgCurrBaseInfo(DevType devType, UInt16 sDevID, int boxID, Byte iRangeIndex, CailMessage cailMessage)
		{
			CaliXWJPacket xwjpacket = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.CALI_XWJ_GET_DISCHARG_CURR_BASE_INFO, boxID - 1, 0);
			CaliXWJGetDisChgCurrBaseInfo currPrtngInfo = xwjpacket as CaliXWJGetDisChgCurrBaseInfo;
			if (currPrtngInfo != null)
			{
				currPrtngInfo.rangeIndex = iRangeIndex;
				cailMessage.nRangeIndex = iRangeIndex;
				SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.CAIL_ZWJ_FORWARD_XWJPACKET, xwjpacket, cailMessage);
			}
		}
	}
}
