/*
 * Rebuilds one device's state from a plus-protocol device-info reply. It refreshes the box (xwj)
 * records, box languages and the calibration-tool flag, then creates new main and auxiliary
 * channel objects from the channel map. Each new channel copies live values from the channel
 * object it replaces. Barcodes and lock states come from per-server, per-device stores keyed by
 * unit and channel. The new channels replace the device's entries in the shared channel list and
 * dictionaries, after which parallel groups and the temperature-box map are rebuilt. Finally the
 * parent is notified, a pending move command is completed or failed, and the remark and plus info
 * are reported.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Sockets;
using Common;
using ChlType = Common.ChlType;
using Common.Cail;
using DevType = Common.DevType.type;
using NetworkBase;

using BTSPLUS;


namespace Network
{
	/// <summary>
	/// 在线模块
	/// </summary>
	public partial class Client : OnLineEx
	{
		int _rtCurveTime = 0;

		bool _isUserLogin = false;

		bool _isLogined = false;

		int _errPacketCount = 0;
		int _svrDiskStatus = 0;
		int _svrMemoryStatus = 0;
		int _svrThreadStatus = 0;
		int _svrMysqlStatus = 0;
		int _dbTotalDisk = 0;
		int _dbFreeDisk = 0;
		int _ndcTotalDisk = 0;
		int _ndcFreeDisk = 0;

		UInt32 _heartIndex = 0;//记录服务器下发的心跳次数

		/// <summary>
		/// plus版，更新设备
		/// </summary>
		/// <param name="btDevType"></param>
		/// <param name="sDevID"></param>
		private void UpdateDevice83(byte btDevType, UInt16 sDevID)
		{
			SendGetPlusDevInfo((DevType)btDevType, sDevID);
		}
		private void OnRespGetDevInfo83(BTSPLUS.PacketPlusResp resp, Device dev, BTSPLUS.TRespGetDeviceInfo proto)
		{
			// The reply's version is narrowed to 16 bits, so any higher bits are dropped.
			dev.Version= (UInt16)proto.Version;
			dev.IP = proto.IP.ToStringUtf8();
			dev.DevInfoPlus = proto;
			BTSPLUS.DevInfo83 devInfo = proto.DeviceInfo83;
			dev.ZwjGuid = StrChg.BufToStr16(devInfo.GuidNo.ToByteArray(), false);
			dev.ZwjVer = StrChg.ByteToStr(devInfo.SoftVersion.ToArray(), true);
			// The function list is cleared before refilling so a repeated reply does not
			// accumulate codes; each code is narrowed to a byte.
			dev.ListZwjFunc.Clear();
			foreach (UInt32 zwjFunc in devInfo.ZwjFuncList)
			{
				dev.ListZwjFunc.Add((Byte)zwjFunc);
			}
			dev.EnableBmsCommTimeAdjacentInterval = dev.ListZwjFunc.Contains(Device.ZwjFuncBmsCommTimeAdjacentInterval);
			uint devUid = dev.DevUid;

			//通道映射信息
			Dictionary<UInt32, UInt32> dicChlXwjRealMap = new Dictionary<UInt32, UInt32>();
			Dictionary<UInt32, BTSPLUS.TProtoXwjInfo83> dicXwjInfo = new Dictionary<UInt32, BTSPLUS.TProtoXwjInfo83>();

			bool bCaliToolOnline = false;
			foreach (BTSPLUS.TProtoXwjInfo83 xwjInfo in devInfo.XwjInfoList)
			{
				// Box numbers are 1-based, so box 3 uses language slot 2. A box outside the
				// language array is logged and skipped entirely, which leaves none of its channels
				// in the real-channel map.
				int xwjLangIndex = (int)xwjInfo.XwjNo - 1;
				if (xwjLangIndex < 0 || xwjLangIndex >= dev.XwjLanguage.Count())
				{
					LogErr(string.Format("箱位号超出范围:{0}", xwjInfo.XwjNo));
					continue;
				}
				// The top bit of Function selects the box language: clear gives English, set gives
				// Chinese.
				if((xwjInfo.Function&0x80000000)==0)
				{
					dev.XwjLanguage[xwjLangIndex] = SysConfigParam.Language_Tpye.Language_EN;
				}
				else
				{
					dev.XwjLanguage[xwjLangIndex] = SysConfigParam.Language_Tpye.Language_CN;
				}

				Device.XwjInfo xInf=dev.AddXwjInfo((int)xwjInfo.XwjNo);
				xInf.Guid = StrChg.BufToStr16(xwjInfo.GuidNo.ToByteArray(), false);
				xInf.Ver = StrChg.ByteToStr(xwjInfo.SoftVersion.ToByteArray(), true);
				xInf.XwjFunction = xwjInfo.Function;
				//处理校准箱映射
				if (xwjInfo.ChlType == 25)
				{
					bCaliToolOnline = true;
				}

				// XwjChannel is treated as an 8-bit mask. Each set bit i maps real channel
				// (XwjNo-1)*8+i to this box's channel type; for example, box 2 with bit 3 set
				// gives real channel 11.
				for (int i = 0; i < 8; i++)
				{
					if (((uint)xwjInfo.XwjChannel & (1 << i)) != 0)
					{
						long nRealChl = (xwjInfo.XwjNo - 1) * 8 + i;
						dicChlXwjRealMap[(uint)nRealChl] = xwjInfo.ChlType;
					}
				}

				// A later entry with the same box number overwrites an earlier one.
				dicXwjInfo[xwjInfo.XwjNo] = xwjInfo;
			}

			_dicCailTool[devUid] = bCaliToolOnline;
			SendMsgToParent(this, NetEvent.type.UpdateDevCailToolStatus, (byte)dev.DevType, dev.DevID);

			Dictionary<uint, Tuple<string, string, string>> dicList = BarcodeFile.LoadTempBarcode(SvrIP, (byte)dev.DevType, dev.DevID);

			//更新Chl的映射信息
			Dictionary<uint, Channel> chlMap = new Dictionary<uint, Channel>();
			//需要加入辅助通道
			Dictionary<int, ChlBase> RealChlMap = new Dictionary<int, ChlBase>();
			int index = 0;
			List<Channel> listChlFound = new List<Channel>();
			
			//加载锁定相关信息
			Dictionary<uint, Tuple<bool, string>> dicListChlLocked = ChlLock.LoadLockedDic(SvrIP, (byte)dev.DevType, dev.DevID);

			foreach (BTSPLUS.TProtoChlMap83 map in devInfo.ChlMapList)
			{
				// AuxID 0 marks a main channel. Aux entries attach only to a main channel already
				// in chlMap, so an aux entry listed before its main channel, or without one, is
				// dropped.
				if (map.AuxID == 0)
				{
					Channel ch = new Channel();
					ch.Dev = dev;
					ch.SvrIP = SvrIP;
					ch.DevType = dev.DevType;
					ch.DevID = dev.DevID;
					ch.UnitID = (byte)map.UnitID;
					ch.ChlID = (int)map.ChlID;
					ch.RealChlID = (int)map.RealChlID;
					ch.IsOnline = dev.IsOnline;

					// A main channel counts as box-online only when its real channel's box type is
					// Q_MASTER; an unmapped real channel is offline.
					if (!dicChlXwjRealMap.ContainsKey(map.RealChlID))
					{
						ch.IsXwjOnline = false;
					}
					else
					{
						if (dicChlXwjRealMap[map.RealChlID] != (uint)ChlType.type.Q_MASTER)
						{
							ch.IsXwjOnline = false;
						}
						else
						{
							ch.IsXwjOnline = true;
						}
					}

					// This reverses the mask mapping, so real channel 11 gives 11/8+1 = box 2.
					uint xwjIndex = map.RealChlID / 8 + 1;
					if (dicXwjInfo.ContainsKey(xwjIndex))
					{
						ch.ChgCurrRange = dicXwjInfo[xwjIndex].ChgRange;
						ch.DchgCurrRange = dicXwjInfo[xwjIndex].DChgRange;						
						ch.ListStepRange.Clear();
						ch.ListStepRange.AddRange(dicXwjInfo[xwjIndex].CurrRangeList);

						ch.VoltRange = BTS.ToUInt32(dicXwjInfo[xwjIndex].VolRange);
					}

					// Index numbers the main channels from 0 in the order the reply lists them.
					ch.Index = index++;
					// The barcode and lock stores are keyed with MakeUint32, while chlMap below
					// uses MakeUnitChl.
					uint unitChl = ValueValidate.MakeUint32((UInt16)ch.UnitID, (UInt16)ch.ChlID);
					if (dicList.ContainsKey(unitChl))
					{
						ch.Barcode = dicList[unitChl].Item1;
						ch.StartRemark = dicList[unitChl].Item2;
						ch.BdmsBarcode = dicList[unitChl].Item3;
					}
					if (dicListChlLocked.ContainsKey(unitChl))
					{
						ch.Locked = dicListChlLocked[unitChl].Item1;
						ch.ChlLockReason = dicListChlLocked[unitChl].Item2;
					}

					uint one = ValueValidate.MakeUnitChl((uint)ch.UnitID, (uint)ch.ChlID);
					chlMap[one] = ch;

					//记录实际通道
					RealChlMap[ch.RealChlID] = ch;
					// The lookup runs before _listChl is replaced, so it finds the old channel
					// object, whose test state is copied onto the new one.
					Channel chFound = LookForChl((DevType)ch.DevType, ch.DevID, ch.UnitID, ch.ChlID);
					if (chFound != null)
					{
						ch.Cycle = chFound.Cycle;
						ch.StepID = chFound.StepID;
						ch.StepType = chFound.StepType;
						ch.WorkType = chFound.WorkType;
						ch.TestTime = chFound.TestTime;
						ch.Volt = chFound.Volt;
						ch.Curr = chFound.Curr;
						ch.IR = chFound.IR;
						ch.Temp = chFound.Temp;
						ch.CCap = chFound.CCap;
						ch.DCap = chFound.DCap;
						ch.CEng = chFound.CEng;
						ch.DEng = chFound.DEng;
						ch.CurrStepRange = chFound.CurrStepRange;
						ch.PrtCode = chFound.PrtCode;
						ch.TestID = chFound.TestID;

						ch.TotalTime = chFound.TotalTime;
						ch.SeqID = chFound.SeqID;
						ch.CurrSeqID = chFound.CurrSeqID;
						ch.SeqID = chFound.SeqID;
						ch.VoiceLightState = chFound.VoiceLightState;
						ch.ForbidResume = chFound.ForbidResume;
					}

					listChlFound.Add(ch);
				}
				else
				{
					uint unitChl = ValueValidate.MakeUnitChl(map.UnitID, map.ChlID);
					if (chlMap.ContainsKey(unitChl))
					{
						AuxChl ch = new AuxChl();
						ch.DevType = dev.DevType;
						ch.DevID = dev.DevID;
						ch.UnitID = (byte)map.UnitID;
						ch.ChlID = (int)map.ChlID;
						ch.AuxID = (int)map.AuxID;
						ch.RealChlID = (int)map.RealChlID;
						ch.ChlType = (ChlType.type)map.ChlType;
						chlMap[unitChl].ListAuxChl.Add(ch);

						// An aux channel counts as box-online only when its box type is neither
						// Q_NULL nor Q_MASTER; an unmapped real channel is offline.
						if (!dicChlXwjRealMap.ContainsKey(map.RealChlID))
						{
							ch.IsXwjOnline = false;
						}
						else
						{
							if (dicChlXwjRealMap[map.RealChlID] == (uint)ChlType.type.Q_NULL
								|| dicChlXwjRealMap[map.RealChlID] == (uint)ChlType.type.Q_MASTER)
							{
								ch.IsXwjOnline = false;
							}
							else
							{
								ch.IsXwjOnline = true;
							}
						}

						uint xwjIndex = map.RealChlID / 8 + 1;
						if (dicXwjInfo.ContainsKey(xwjIndex))
						{
							ch.VoltRange = BTS.ToUInt32(dicXwjInfo[xwjIndex].VolRange);
							ch.TempRange = BTS.ToUInt32(dicXwjInfo[xwjIndex].TempRange);
							ch.IrRange = BTS.ToUInt32(dicXwjInfo[xwjIndex].InnerResRange);
						}

						// This matches the previous aux channel by real channel, type and TypeID
						// as well as unit and channel, and copies its live values.
						AuxChl chFound = LookForAuxChl(dev.DevType, dev.DevID, ch.UnitID, ch.ChlID, ch.RealChlID, ch.ChlType, ch.TypeID);
						if (chFound != null)
						{
							ch.CycleID = chFound.CycleID;
							ch.StepID = chFound.StepID;
							ch.StepType = chFound.StepType;
							ch.WorkType = chFound.WorkType;
							ch.TestTime = chFound.TestTime;
							ch.Volt = chFound.Volt;
							ch.Temp = chFound.Temp;
							ch.IR = chFound.IR;							
							ch.Curr = chFound.Curr;
							ch.DataFlag = chFound.DataFlag;
							ch.CCap = chFound.CCap;
							ch.DCap = chFound.DCap;
							ch.CEng = chFound.CEng;
							ch.DEng = chFound.DEng;
							ch.Value = chFound.Value;
						}
					}
				}
			}
			//更新_listChl和_dicChl
			lock (_lockListChl)
			{
				// Under _lockListChl, all of this device's old channels are removed and the new
				// ones appended. The per-device dictionaries below are then replaced outside the
				// lock.
				foreach (Channel ch in _listChl.Where(u => u.DevUid == devUid).ToList())
				{
					_listChl.Remove(ch);
				}
				_listChl.AddRange(listChlFound);
			}
			_dicChls.Remove(devUid);
			_dicChls[devUid] = chlMap;
			_dicChlInDev.Remove(devUid);
			_dicChlInDev[devUid] = listChlFound;
			_dicChlReal.Remove(devUid);
			_dicChlReal[devUid] = RealChlMap;
			//更新并机映射
			List<IGrouping<ulong, TProtoParal83>> gParallChls = (from p in devInfo.ParalInfoList
																 group p by (p.InsertTime) into g
																 select g).ToList();
			foreach (IGrouping<ulong, TProtoParal83> gParallChl in gParallChls)
			{
				List<BTSPLUS.TProtoParal83> listParallChl = gParallChl.ToList();
				if (listParallChl.Count <= 1)
				{
					continue;
				}
				Channel mainChl=null;
				for(int iParal=0;iParal<listParallChl.Count;iParal++)
				{
					// The first entry of a group is the main channel. These lookups run after the
					// replacement, so they return the new channel objects. If the main channel is
					// not found, the whole group is abandoned.
					if(iParal==0)
					{
						mainChl=LookForChl(dev.DevType, dev.DevID,(int)listParallChl[iParal].UnitID, (int)listParallChl[iParal].ChlID);
						if(null==mainChl)
						{
							break;
						}
						// Old links are cleared so that channels no longer in the group stop
						// pointing at this main channel.
						foreach (Channel chParallel in mainChl.ParallChls)
						{
							chParallel.ParallMainChl = null;
						}
						mainChl.ParallChls.Clear();
					}
					else
					{
						// Each later channel that is found links back to the main channel and
						// joins its ParallChls.
						Channel chParallel = LookForChl(dev.DevType, dev.DevID, (int)listParallChl[iParal].UnitID, (int)listParallChl[iParal].ChlID);
						if(null!=chParallel)
						{
							chParallel.ParallMainChl = mainChl;
							mainChl.ParallChls.Add(chParallel);
						}
					}
				}
			}

			// Each reported temperature box is added to the device's map with this device's ID.
			foreach (BTSPLUS.TProtoTempBox83 tempBox in devInfo.TempBoxList)
			{
				TempBoxMapItem one = new TempBoxMapItem();				
				one.DevID =(int) dev.DevID;
				one.UnitID = (int)tempBox.UnitID;
				one.ChlID = (int)tempBox.ChlID;
				one.ThermostatID = (int)tempBox.TempBoxID;
				one.FloorID = (int)tempBox.FloorID;
				dev.TempMap.AddMap(one);
			}
			
			//更新一次通道映射
			SendMsgToParent(resp, NetEvent.type.updateChlMap);

			//判断此结果要和哪个命令进行绑定
			PacketCmd cmd = GetLastCmd((DevType)resp.DevType, resp.DevID);
			// Only a pending CmdMove is affected. On success, the target is re-resolved to the new
			// channel object before the next move step is sent. A failed result, or a target that
			// cannot be found, reports failedMove.
			if (cmd != null)
			{
				if (cmd is CmdMove)
				{
					if (ResultSuccess(resp.ResultEx))
					{
						CmdMove cM = (CmdMove)cmd;
						Channel chOrg = LookForChl(cM.MoveToChl.DevType, cM.MoveToChl.DevID, cM.MoveToChl.UnitID, cM.MoveToChl.ChlID);
						if (chOrg != null)
						{
							cM.MoveToChl = chOrg;
							cmd = SendNextCmd((DevType)resp.DevType, resp.DevID, CmdToSvr.CmdType.csMove, resp.ResultEx);
						}
						else
						{
							LogErr("拷贝迁移通道后获取新的通道失败");
							SendMsgToParent(resp, NetEvent.type.failedMove);
						}
					}
					else
					{
						SendMsgToParent(resp, NetEvent.type.failedMove);
					}
				}
			}

			string remark = StrChg.Utf8ToUnicode(proto.Remark);
			// The remark is reported as getDevInfo only when it is not blank.
			if (!string.IsNullOrWhiteSpace(remark))
			{
				SendMsgToParent(this, NetEvent.type.getDevInfo, resp.DevType, resp.DevID, (Byte)0, (Object)resp.Result, (Object)remark,(Object)0);
			}
            SendMsgToParent(resp, NetEvent.type.DevInfoPlus);
			return;
		}		
	}
}
