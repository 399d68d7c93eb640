/*
 * Tracks fixture and channel state for the auto line from incoming PLC and real-time network
 * events. OnPlcData filters each event by device type, number and online state, stamps fixture
 * heartbeat times, and sends the device to a handler for its PLC type. Each status handler
 * compares the new PLC words against a saved copy and logs a readable line only for positions that
 * changed. InitChlStatus loads the MES lock, NG and pretest failure lists once per fixture and
 * marks the fixture's channels from them. GetDeviceMove_2Info reads the MiniCell and MTW status to
 * decide whether a device must wait before its next move.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BatMes.Service.Model;
using System.ServiceModel;
using Bramedor.BTS.Service;
using Common;

namespace AutoLine
{
	public partial class AutoLine
	{
		private void InitChlStatus(FixtureStatus fixture)
		{
			// The lock list is loaded only while the dictionary is empty, so later fixtures reuse
			// what the first call loaded. After loading, it must hold an entry keyed by FixtureID
			// - 1, or the indexer on the next line throws.
			if (fixture.DictLockChlNo.Count == 0)
			{
				GetLockChlNo(fixture);
			}
			foreach (int iChl in fixture.DictLockChlNo[fixture.FixtureID - 1])
			{
				// Stored channel numbers are 1-based and LookForChannel takes a 0-based channel,
				// so lock entry 3 marks channel index 2; numbers with no matching channel are
				// skipped.
				Channel chl = LookForChannel(fixture.FixtureID, iChl - 1);
				if (chl != null)
				{
					chl.mesLocked = true;
				}
			}

			// 初始化划分通道NG状态
			if (fixture.DictNGChlNo.Count == 0)
			{
				GetChlNoNG(fixture);
			}
			// Keyed the same way as the lock list: fixture 1 reads key 0, and each channel number
			// is shifted down by one.
			foreach (int iChl in fixture.DictNGChlNo[fixture.FixtureID - 1])
			{
				Channel chl = LookForChannel(fixture.FixtureID, iChl - 1);
				if (chl != null)
				{
					chl.chlNG = true;
					if (StartModee == SystemSet.StartMode.PolymerPocket)
					{
						// In PolymerPocket mode an NG channel is also given FlowType 2, beside its
						// chlNG flag.
						chl.FlowType = 2;
					}
				}
			}

			if (StartModee == SystemSet.StartMode.PolymerPocket)
			{
				GetChlDcrInfo(fixture);
			}

			if (SystemSet.IsWX(StartModee))
			{
				Dictionary<int, int> dictPreReverseVolNGInfo = new Dictionary<int, int>();
				Dictionary<int, int> dictPreResultVolNGInfo = new Dictionary<int, int>();
				// Both maps go from 1-based channel number to a WxStatusType value, which
				// WxStatusTypeToString turns into the channel's AutoLineStatus text.
				ReadPretestFailureInfo(fixture, strPreReverseVolNG, out dictPreReverseVolNGInfo);
				ReadPretestFailureInfo(fixture, strPreResultVolNG, out dictPreResultVolNGInfo);

				foreach (KeyValuePair<int, int> kp in dictPreReverseVolNGInfo)
				{
					Channel chl = LookForChannel(fixture.FixtureID, kp.Key - 1);
					if (chl != null)
					{
						chl.AutoLineStatus = WxStatusTypeToString((WxStatusType)kp.Value);
					}
				}

				// The result map is applied after the reverse-voltage map, so a channel listed in
				// both keeps the result status.
				foreach (KeyValuePair<int, int> kp in dictPreResultVolNGInfo)
				{
					Channel chl = LookForChannel(fixture.FixtureID, kp.Key - 1);
					if (chl != null)
					{
						chl.AutoLineStatus = WxStatusTypeToString((WxStatusType)kp.Value);
					}
				}
			}
			// Runs after every mode-specific step, so the fixture's channel dictionary sees all
			// flags and statuses set above.
			UpdateFixtureDicChls(fixture);
		}

		#region OnEvent

		private void OnRtData(Network.NetEvent e)
		{
			// Real-time data only counts as a heartbeat in these three modes; in any other mode
			// the event is ignored.
			if (StartModee == SystemSet.StartMode.PolymerPocket || StartModee == SystemSet.StartMode.NewCanadaScada || StartModee == SystemSet.StartMode.RenYun)
			{
				if (e.DevType != (byte)DeviceType)
				{
					return;
				}

				// One timestamp is taken for the whole event, so every fixture whose first device
				// matches gets the same LastRtDataTime.
				DateTime now = DateTime.Now;
				foreach (FixtureStatus fixture in _listFistureStatus)
				{
					if (fixture.ListDevID[0] == e.DevID)
					{
						fixture.LastRtDataTime = now;
					}
				}
			}
		}

		private void OnPlcData(Network.NetEvent e)
		{
			if (e.DevType != (byte)DeviceType)
			{
				return;
			}

			// Device numbers above the configured total are dropped before any fixture or device
			// lookup.
			if (e.DevID > Config.TotalDevCount)
			{
				return;
			}

			// The heartbeat is stamped before the device lookup and online check, so
			// LastPlcDataTime moves even when the device is unknown or offline; only a fixture
			// whose first device ID matches is stamped.
			foreach (FixtureStatus fixture in _listFistureStatus)
			{
				if (fixture.ListDevID[0] == e.DevID)
				{
					fixture.LastPlcDataTime = DateTime.Now;
				}
			}

			Common.Device dev = _client.LookForDev((Common.DevType.type)e.DevType, e.DevID);
			if (dev == null)
			{
				return;
			}

			// IsOnline is set from DevStatus, so a device the server reports as status 0 is not
			// processed further.
			if (!dev.IsOnline)
			{
				return;
			}

			// PlcN2 has the same value as PLC_TSC750_N2 and Plc_M2AU the same as PLC_AutoLine_M2,
			// so devices reported with those names take the same branches.
			if (dev.PlcTypee == Common.Device.PlcType.MiniCell)
			{
				OnPlcMiniCellData(dev);
			}
			else if (dev.PlcTypee == Common.Device.PlcType.Plc10PPM)
			{
				OnPlc10PPMCellData(dev);
			}
			else if (dev.PlcTypee == Common.Device.PlcType.Plc_M2AU)
			{
				OnPlcM2AUCellData(dev);
			}
			else if (dev.PlcTypee == Common.Device.PlcType.Plc_STW || dev.PlcTypee == Common.Device.PlcType.Plc_PTW || dev.PlcTypee == Common.Device.PlcType.Plc_FTW || dev.PlcTypee == Common.Device.PlcType.Plc_CTW || dev.PlcTypee == Common.Device.PlcType.Plc_NTW1 || dev.PlcTypee == Common.Device.PlcType.Plc_NTW2)
			{
				OnPlc112(dev);
			}
			else if (dev.PlcTypee == Common.Device.PlcType.PlcN1 || dev.PlcTypee == Common.Device.PlcType.PlcN2)
			{
				// In BTS client debug mode the DalberoDCR and SUZHOUDCR modes treat N1/N2 PLCs as
				// JN DCR PLCs; otherwise these PLCs always go to OnPlcN2.
				if(Common.TestSimuIni.IsBTSClientDebug())
				{
					if(StartModee == SystemSet.StartMode.DalberoDCR || StartModee == SystemSet.StartMode.SUZHOUDCR)
					{
						OnPlcJNDCR(dev);
					}
					else
					{
						OnPlcN2(dev);
					}
				}
				else
				{
					OnPlcN2(dev);
				}

			}
			else if (dev.PlcTypee == Common.Device.PlcType.PlcTsc432)
			{
				OnPlcTsc432(dev);
			}
			else if (dev.PlcTypee == Common.Device.PlcType.Plc3PT)
			{
				// The 3PT handler runs inside a Common.FuncTime scope that is disposed when
				// OnPlc3PT returns or throws.
				using (new Common.FuncTime(string.Format("OnPlc3PT"), 1000))
				{
					OnPlc3PT(dev);				
				}
			}
			else if (dev.PlcTypee == Common.Device.PlcType.PlcTFE)
			{
				OnPlcTFE(dev);
			}
			else if (dev.PlcTypee == Common.Device.PlcType.PlcJNDCR)
			{
				OnPlcJNDCR(dev);

			}
			else if (dev.PlcTypee == Common.Device.PlcType.PlcShortingM)
			{
				OnplcShortingM(dev);
			}
			else if (dev.PlcTypee == Common.Device.PlcType.PlcMTW)
			{
				OnplcMTW(dev);
			}
			else
			{
				// An unhandled PLC type only raises a warning tip for fixture 0, naming the device
				// and its type.
				SendTip(0, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource2.NetWorkMsg2Send1, dev.DevID, dev.PlcTypee));
			}

			// Runs for every device that got this far, unhandled PLC types included.
			OnPlcWholeStatus(dev);
		}

		private void OnPlc112(Common.Device dev)
		{
			// These per-position handlers work only when _config.OneZwjSomeFix is on;
			// GetDeviceMove_2Info uses the opposite case.
			if (!_config.OneZwjSomeFix)
			{
				return;
			}

			// The previous status of each device is kept in _dicPlcStatus112, keyed by device
			// number and created empty the first time that device is seen.
			if (!_dicPlcStatus112.ContainsKey(dev.DevID))
			{
				_dicPlcStatus112[dev.DevID] = new Common.Device.PlcStatus(null);
			}
			bool bChanged = false;
			for (int iFix = 0; iFix < _config.TotalFixCount; ++iFix)
			{
				// Device N covers fixtures (N-1)*FixCountEachDev up to but not including
				// N*FixCountEachDev; with 4 fixtures per device, device 2 covers fixtures 4 to 7.
				if (iFix >= (dev.DevID - 1) * _config.FixCountEachDev && iFix < dev.DevID * _config.FixCountEachDev)
				{
					// The fixture's position on its PLC is its 0-based number modulo
					// FixCountEachPlc; with 2 fixtures per PLC, fixture 5 is position 1. CTW PLCs
					// outside JiangXi_N count positions per device instead.
					int nMoveIndex = iFix%_config.FixCountEachPlc;
					if (dev.PlcTypee == Common.Device.PlcType.Plc_CTW && StartModee != SystemSet.StartMode.JiangXi_N)
					{
						nMoveIndex = iFix % _config.FixCountEachDev;
					}

					// Equal takes a 1-based position, while OutPutPlcStatus below takes the
					// 0-based one.
					bool bEqual = dev.PlcStatuss.Equal(_dicPlcStatus112[dev.DevID], nMoveIndex + 1, StartModee);
					if (!bEqual)
					{
						bChanged = true;
						OutPutPlcStatus(dev.PlcStatuss, dev.DevID, nMoveIndex, iFix);
					}
				}
			}

			if (bChanged)
			{
				// The snapshot is refreshed only once all of the device's fixtures have been
				// compared, so every fixture is checked against the same previous status.
				_dicPlcStatus112[dev.DevID].Clone(dev.PlcStatuss);
			}
		}

		/// <summary>
		/// Builds one space-separated line with a fixed order of labels, one per status bit of the
		/// position, and logs it as an info tip for fixture iFix + 1.
		/// </summary>
		private void OutPutPlcStatus(Common.Device.PlcStatus plc, int nDevID, int index, int iFix)
		{
			string strMsg = string.Empty;
			strMsg += plc.GetPlcStatus(Common.Device.PlcStatus.type.Clamp, index) ? Common.Resource.Resource.Clamp + " " : Common.Resource.Resource.FRelease + " ";
			strMsg += plc.GetPlcStatus(Common.Device.PlcStatus.type.Material, index) ? Common.Resource.Resource.Materials + " " : Common.Resource.Resource.NoMaterial + " ";
			strMsg += plc.GetPlcStatus(Common.Device.PlcStatus.type.Move1, index) ? Common.Resource.Resource.HaveTransplan + "1 " : Common.Resource.Resource.NoTransplan + "1 ";
			strMsg += plc.GetPlcStatus(Common.Device.PlcStatus.type.Complete, index) ? Common.Resource.Resource.NetWorkMsg0Send2 + " " : Common.Resource.Resource.NetWorkMsg0Send3 + " ";
			strMsg += plc.GetPlcStatus(Common.Device.PlcStatus.type.Move_2, index) ? Common.Resource.Resource.HaveTransplan + "2 " : Common.Resource.Resource.NoTransplan + "2 ";
			if (_config.IsFixFormOrCap)
			{
				// DicFixFormOrCap is keyed by 1-based position, so position index 0 reads entry 1.
				if (_config.DicFixFormOrCap[index + 1] == FORM_TYPE.CAP)
				{
					strMsg += plc.GetPlcStatus(Common.Device.PlcStatus.type.Cap, index) ? Common.Resource.Resource.BeingCap + " " : Common.Resource.Resource.finish + " ";
				}
				else
				{
					strMsg += plc.GetPlcStatus(Common.Device.PlcStatus.type.Cap, index) ? Common.Resource.Resource.BeingFormation + " " : Common.Resource.Resource.finish + " ";
				}
			}
			else
			{
				// Without a configured form/cap map, the PLC's own IcOrAg bit chooses between the
				// capacity and formation wording.
				if (plc.GetIcOrAg(index))
				{
					strMsg += plc.GetPlcStatus(Common.Device.PlcStatus.type.Cap, index) ? Common.Resource.Resource.BeingCap + " " : Common.Resource.Resource.finish + " ";
				}
				else
				{
					strMsg += plc.GetPlcStatus(Common.Device.PlcStatus.type.Cap, index) ? Common.Resource.Resource.BeingFormation + " " : Common.Resource.Resource.finish + " ";
				}
			}

			strMsg += plc.IsOnline() ? Common.Resource.Resource.NetWorkMsg0Send6 + " " : Common.Resource.Resource.NetWorkMsg0Send5 + " ";
			// CTW PLCs outside JiangXi_N report automatic mode per position; other PLCs have a
			// single automatic flag.
			if (plc.PlcTypee == Common.Device.PlcType.Plc_CTW && _sysConfig.sysSet.StartModee != SystemSet.StartMode.JiangXi_N)
			{
				strMsg += plc.AutoStatus(index) ? Common.Resource.Resource.Automatic + " " : Common.Resource.Resource.Manual + " ";
			}
			else
			{
				strMsg += plc.GetAuto() ? Common.Resource.Resource.Automatic + " " : Common.Resource.Resource.Manual + " ";
			}
			strMsg += string.Format(Common.Resource.Resource1.NetWorkMsg1Send3 + " ", plc.GetBarcodeIndex(index));
			strMsg += plc.GetFixtureShield(index) ? Common.Resource.Resource.NetWorkMsg0Send7 + " " : Common.Resource.Resource.NetWorkMsg0Send8 + " ";

			// IsTempOutofRangeSet1 swaps which temperature label a set bit gets.
			if (_config.IsTempOutofRangeSet1)
			{
				strMsg += plc.GetFixtureTemp(index) ? Common.Resource.Resource.NetWorkMsg0Send9 + " " : Common.Resource.Resource.NetWorkMsg0Send10 + " ";
			}
			else
			{
				strMsg += plc.GetFixtureTemp(index) ? Common.Resource.Resource.NetWorkMsg0Send10 + " " : Common.Resource.Resource.NetWorkMsg0Send9 + " ";
			}

			strMsg += plc.GetPressureChange(index) ? Common.Resource.Resource.NetWorkMsg0Send11 + " " : Common.Resource.Resource.NetWorkMsg0Send12 + " ";
			// If Done
			strMsg += plc.GetStepFinish(index) ? Common.Resource.Resource.NetWorkMsg0Send13 + " " : Common.Resource.Resource.NetWorkMsg0Send14 + " ";
			strMsg += plc.GetMaterial2(index) ? Common.Resource.Resource.Materials + "2 " : Common.Resource.Resource.NoMaterial + "2 ";
			strMsg += plc.GetMove1_2(index) ? Common.Resource.Resource.HaveTransplan + "1_2 " : Common.Resource.Resource.NoTransplan + "1_2 ";
			if (_config.IsFixFormOrCap)
			{
				strMsg += _config.DicFixFormOrCap[index + 1] == FORM_TYPE.CAP ? Common.Resource.Resource.cap + " " : Common.Resource.Resource.formation + " ";
			}
			else
			{
				strMsg += plc.GetIcOrAg(index) ? Common.Resource.Resource.cap + " " : Common.Resource.Resource.formation + " ";
			}
			strMsg += plc.GetMove2_2(index) ? Common.Resource.Resource.HaveTransplan + "2_2 " : Common.Resource.Resource.NoTransplan + "2_2 ";
			strMsg += plc.GetAllNg(index) ? Common.Resource.Resource.NetWorkMsg0Send15 + " " : Common.Resource.Resource.NetWorkMsg0Send16 + " ";
			strMsg += plc.GetBarcodeInvalid(index) ? Common.Resource.Resource.NetWorkMsg0Send17 + " " : Common.Resource.Resource.NetWorkMsg0Send18 + " ";
			strMsg += plc.GetPreFinish(index) ? Common.Resource.Resource.NetWorkMsg0Send19 + " " : Common.Resource.Resource.NetWorkMsg0Send20 + " ";

			strMsg += plc.GetPreChl5VErr(index) ? Common.Resource.Resource.Abnormal + " " : Common.Resource.Resource.Normal + " ";
			strMsg += plc.GetPrePressErr(index) ? Common.Resource.Resource.Abnormal + " " : Common.Resource.Resource.Normal + " ";
			// Tmp ctrl stop
			strMsg += plc.GetPreTempHeatingSwitch(index) ? Common.Resource.Resource.stop + " " : Common.Resource.Resource.Normal + " ";
			strMsg += plc.GetPolarity(index) ? Common.Resource.Resource.Cathode + " " : Common.Resource.Resource.Anode + " ";
			strMsg += plc.GetCheckStart(index) ? Common.Resource.Resource.HaveSignal + " " : Common.Resource.Resource.NoSignal + " ";
			// The check-running flag is read at position 0 for every fixture, not at index.
			strMsg += plc.GetCheckRuning(0) ? Common.Resource.Resource.checkRuning + " " : Common.Resource.Resource.checkFinish + " ";
			strMsg += plc.GetCheckResult(index) ? "NG " : "OK ";

			SendTip(iFix + 1, Common.Log.Leaver.Info, Common.Resource.Resource.device + " " + nDevID.ToString() + " " + strMsg);
		}

		/// <summary>
		/// Works like OnPlc112 but for M2AU hot and cold press lists, which may grow between
		/// messages. The backup list grows to match, and a position logs once when first seen and
		/// again on each change.
		/// </summary>
		private void OnPlcM2AUCellData(Common.Device dev)
		{
			if (!_config.OneZwjSomeFix)
			{
				return;
			}

			for (int i = 0; i < dev.PlcM2AUStatus.ListHotStatus.Count; ++i)
			{
				// First fixture of the device, 1-based: with 4 fixtures per device, device 3
				// starts at fixture 9, so hot entry 2 reports to fixture 11.
				int iFix = (dev.DevID - 1) * _config.FixCountEachDev + 1;
				if (i >= dev.PlcM2AUBackup.ListHotStatus.Count)
				{
					dev.PlcM2AUBackup.ListHotStatus.Add(dev.PlcM2AUStatus.ListHotStatus[i]);
					string strOutPut = GetM2Status(dev.PlcM2AUStatus.ListHotStatus[i]);

					SendTip(iFix + i, Common.Log.Leaver.Info, Common.Resource.Resource.device + dev.DevID.ToString() + strOutPut);
				}
				else
				{
					// The comparison goes through PlcM2AUStatus.Equal with the start mode, so
					// which bits count as a change can depend on the mode.
					if (!dev.PlcM2AUStatus.Equal(dev.PlcM2AUStatus.ListHotStatus[i], dev.PlcM2AUBackup.ListHotStatus[i], StartModee))
					{
						dev.PlcM2AUBackup.ListHotStatus[i] = dev.PlcM2AUStatus.ListHotStatus[i];
						string strOutPut = GetM2Status(dev.PlcM2AUStatus.ListHotStatus[i]);
						SendTip(iFix + i, Common.Log.Leaver.Info, Common.Resource.Resource.device + dev.DevID.ToString() + strOutPut);
					}
				}
			}

			for (int i = 0; i < dev.PlcM2AUStatus.ListCoolStatus.Count; ++i)
			{
				// Cold press states are kept in one list on this class, indexed by cold press
				// position only, and are logged against fixture 0 as cold press i + 1.
				if (i >= _listM2AUCoolStatus.Count)
				{
					_listM2AUCoolStatus.Add((int)dev.PlcM2AUStatus.ListCoolStatus[i].Status);
					string strOutPut = GetM2Status(dev.PlcM2AUStatus.ListCoolStatus[i].Status);
					SendTip(0, Common.Log.Leaver.Info, Common.Resource.Resource.ColdPress + (i + 1).ToString() + " " + strOutPut);
				}
				else
				{
					if (_listM2AUCoolStatus[i] != dev.PlcM2AUStatus.ListCoolStatus[i].Status)
					{
						_listM2AUCoolStatus[i] = (int)dev.PlcM2AUStatus.ListCoolStatus[i].Status;
						string strOutPut = GetM2Status(dev.PlcM2AUStatus.ListCoolStatus[i].Status);
						SendTip(0, Common.Log.Leaver.Info, Common.Resource.Resource.ColdPress + (i + 1).ToString() + " " + strOutPut);
					}
				}
			}
		}

		private string GetM2Status(int nStatus)
		{
			string strMsg = string.Empty;
			// Walks the 27 M2AU status types in order and appends a label for each one it knows.
			for (int i = 0; i < 27; ++i)
			{
				bool bStatus = Common.Device.PlcM2AU.GetPlcStatus(nStatus, (Common.Device.PlcM2AU.type)i);
				if (StartModee == SystemSet.StartMode.AgeingSale || StartModee == SystemSet.StartMode.AgeingOqcMQ)
				{
					// In the two ageing modes only types in typeFtw are shown, and in SOC mode
					// only those in typeFtwSOC; a skipped type also skips the extra separator at
					// the end of the loop.
					if (!Common.Device.PlcM2AU.typeFtw.Contains((Common.Device.PlcM2AU.type)i))
					{
						continue;
					}
				}
				else if (StartModee == SystemSet.StartMode.SOC)
				{
					if (!Common.Device.PlcM2AU.typeFtwSOC.Contains((Common.Device.PlcM2AU.type)i))
					{
						continue;
					}
				}
				switch ((Common.Device.PlcM2AU.type)i)
				{
					case Common.Device.PlcM2AU.type.work:
						strMsg += bStatus ? Common.Resource.Resource.Work + " " : Common.Resource.Resource.Non_work + " ";
						break;
					case Common.Device.PlcM2AU.type.request:
						strMsg += bStatus ? Common.Resource.Resource.HaveRequest + " " : Common.Resource.Resource.NoRequest + " ";
						break;
					case Common.Device.PlcM2AU.type.finish:
						strMsg += bStatus ? Common.Resource.Resource.finish + " " : Common.Resource.Resource.Unfinished + " ";
						break;
					case Common.Device.PlcM2AU.type.hostage:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send21 + " " : Common.Resource.Resource.NetWorkMsg0Send22 + " ";
						break;
					case Common.Device.PlcM2AU.type.foam:
						strMsg += bStatus ? Common.Resource.Resource.Materials + " " : Common.Resource.Resource.NoMaterial + " ";
						break;
					case Common.Device.PlcM2AU.type.coaxe:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send23 + " " : Common.Resource.Resource.NetWorkMsg0Send24 + " ";
						break;
					case Common.Device.PlcM2AU.type.Cylinder:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send25 + " " : Common.Resource.Resource.NetWorkMsg0Send26 + " ";
						break;
					case Common.Device.PlcM2AU.type.valve:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send27 + " " : Common.Resource.Resource.NetWorkMsg0Send28 + " ";
						break;
					case Common.Device.PlcM2AU.type.NG:
						strMsg += bStatus ? Common.Resource.Resource.AllNG + " " : Common.Resource.Resource.NetWorkMsg0Send16 + " ";
						break;
					case Common.Device.PlcM2AU.type.top:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send11 + " " : Common.Resource.Resource.NetWorkMsg0Send12 + " ";
						break;
					case Common.Device.PlcM2AU.type.overshoot:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send29 + " " : Common.Resource.Resource.NetWorkMsg0Send30 + " ";
						break;
					case Common.Device.PlcM2AU.type.Invalid:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send31 + " " : Common.Resource.Resource.NetWorkMsg0Send32 + " ";
						break;
					case Common.Device.PlcM2AU.type.Auto:
						strMsg += bStatus ? Common.Resource.Resource.Automatic + " " : Common.Resource.Resource.Manual + " ";
						break;
					case Common.Device.PlcM2AU.type.CurIndex:
						strMsg += bStatus ? Common.Resource.Resource.EvenPosition + " " : Common.Resource.Resource.OddPosition + " ";
						break;
					case Common.Device.PlcM2AU.type.Bypass:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send33 + " " : Common.Resource.Resource.NetWorkMsg0Send34 + " ";
						break;
					case Common.Device.PlcM2AU.type.Shield:
						strMsg += bStatus ? Common.Resource.Resource.Shield + " " : Common.Resource.Resource.Unshielded + " ";
						break;
					case Common.Device.PlcM2AU.type.HighTAlarm:
						// The meaning is inverted for this bit: a set HighTAlarm bit reads as no
						// alarm.
						strMsg += bStatus ? Common.Resource.Resource.NoAlarm + " " : Common.Resource.Resource.HaveAlarm + " ";
						break;
					case Common.Device.PlcM2AU.type.Lock:
						strMsg += bStatus ? Common.Resource.Resource.Clamp + " " : Common.Resource.Resource.FRelease + " ";
						break;
					case Common.Device.PlcM2AU.type.WithinRange:
						strMsg += bStatus ? Common.Resource.Resource.WithinScope + " " : Common.Resource.Resource.OutsideScope + " ";
						break;
					case Common.Device.PlcM2AU.type.DO_status:
						// DO_status adds a bare 1 or 0; its separator comes only from the space
						// added after the switch.
						strMsg += bStatus ? "1" : "0";
						break;
					case Common.Device.PlcM2AU.type.Reserve:
						strMsg += (bStatus ? Common.Resource.Resource.ExistMal : Common.Resource.Resource.NoMal) + " ";
						break;
					case Common.Device.PlcM2AU.type.FireExtinguishingSystem:
						strMsg += (bStatus ? Common.Resource.Resource.HaveFireAlarm : Common.Resource.Resource.NoFireAlarm) + " ";
						break;
					case Common.Device.PlcM2AU.type.ExhaustFan24x24:
						strMsg += (bStatus ? Common.Resource.Resource.close : Common.Resource.Resource.NotClose) + " ";
						break;
					case Common.Device.PlcM2AU.type.ExhaustFan24x48:
						strMsg += (bStatus ? Common.Resource.Resource.Open : Common.Resource.Resource.NotOpen) + " ";
						break;
					case Common.Device.PlcM2AU.type.AirState:
						strMsg += (bStatus ? Common.Resource.Resource.Abnormal : Common.Resource.Resource.Normal) + " ";
						break;
					case Common.Device.PlcM2AU.type.FireExtinguishingSystem1:
						strMsg += (bStatus ? Common.Resource.Resource.HaveFireAlarm : Common.Resource.Resource.NoFireAlarm) + " ";
						break;
					default:
						break;
				}

				// Every type that is not skipped, including ones with no case, adds this extra
				// space, so labels are separated by two spaces.
				strMsg += " ";
			}

			return strMsg;
		}

		private void OnPlc10PPMCellData(Common.Device dev)
		{
			if (!_config.OneZwjSomeFix)
			{
				return;
			}

			// Same approach as the M2AU handler, but hot entries are compared as raw status words,
			// and each logged change also raises PlcStatusChanged for that 1-based fixture.
			for (int i = 0; i < dev.Plc10PPMStatus.ListHotStatus.Count; ++i)
			{
				int iFix = (dev.DevID - 1) * _config.FixCountEachDev + 1;
				if (i >= dev.Plc10PPMBackup.ListHotStatus.Count)
				{
					dev.Plc10PPMBackup.ListHotStatus.Add(dev.Plc10PPMStatus.ListHotStatus[i]);
					string strOutPut = Get10PPMStatus(dev.Plc10PPMStatus.ListHotStatus[i]);

					SendTip(iFix + i, Common.Log.Leaver.Info, Common.Resource.Resource.device + dev.DevID.ToString() + strOutPut);
					if (PlcStatusChanged != null)
						PlcStatusChanged(this, new EventPlcStatusChanged(iFix + i));
				}
				else
				{
					if (dev.Plc10PPMStatus.ListHotStatus[i] != dev.Plc10PPMBackup.ListHotStatus[i])
					{
						dev.Plc10PPMBackup.ListHotStatus[i] = dev.Plc10PPMStatus.ListHotStatus[i];
						string strOutPut = Get10PPMStatus(dev.Plc10PPMStatus.ListHotStatus[i]);

						SendTip(iFix + i, Common.Log.Leaver.Info, Common.Resource.Resource.device + dev.DevID.ToString() + strOutPut);
						if (PlcStatusChanged != null)
							PlcStatusChanged(this, new EventPlcStatusChanged(iFix + i));
					}
				}
			}

			for (int i = 0; i < dev.Plc10PPMStatus.ListCoolStatus.Count; ++i)
			{
				// Cold press entries are compared and logged only while the 10PPM PLC reports
				// itself online. The backup list lives on the device, and each log line names the
				// device beside the cold press number.
				if (dev.Plc10PPMStatus.IsOnline())
				{
					if (i >= dev.Plc10PPMBackup.ListCoolStatus.Count)
					{
						dev.Plc10PPMBackup.ListCoolStatus.Add(dev.Plc10PPMStatus.ListCoolStatus[i]);
						string strOutPut = Get10PPMStatus(dev.Plc10PPMStatus.ListCoolStatus[i].Status);

						SendTip(0, Common.Log.Leaver.Info, Common.Resource.Resource.ColdPress + (i + 1).ToString() + "(" + Common.Resource.Resource.device + dev.DevID.ToString() + ") " + strOutPut);
					}
					else
					{
						if (dev.Plc10PPMBackup.ListCoolStatus[i] != dev.Plc10PPMStatus.ListCoolStatus[i])
						{
							dev.Plc10PPMBackup.ListCoolStatus[i] = dev.Plc10PPMStatus.ListCoolStatus[i];
							string strOutPut = Get10PPMStatus(dev.Plc10PPMStatus.ListCoolStatus[i].Status);

							SendTip(0, Common.Log.Leaver.Info, Common.Resource.Resource.ColdPress + (i + 1).ToString() + "(" + Common.Resource.Resource.device + dev.DevID.ToString() + ") " + strOutPut);
						}
					}
				}
			}
		}

		private string Get10PPMStatus(int nStatus)
		{
			string strMsg = string.Empty;
			// Decodes the first 15 10PPM status types with no start-mode filtering, one label
			// each, separated by single spaces.
			for (int i = 0; i < 15; ++i)
			{
				bool bStatus = Common.Device.Plc10PPM.GetPlcStatus(nStatus, (Common.Device.Plc10PPM.type)i);
				switch ((Common.Device.Plc10PPM.type)i)
				{
					case Common.Device.Plc10PPM.type.Clamp:
						strMsg += bStatus ? Common.Resource.Resource.Clamp + " " : Common.Resource.Resource.FRelease + " ";
						break;
					case Common.Device.Plc10PPM.type.Material1:
						strMsg += bStatus ? Common.Resource.Resource.Materials + " " : Common.Resource.Resource.NoMaterial + " ";
						break;
					case Common.Device.Plc10PPM.type.Move1_1:
						strMsg += bStatus ? Common.Resource.Resource.HaveTransplan + "1 " : Common.Resource.Resource.NoTransplan + "1 ";
						break;
					case Common.Device.Plc10PPM.type.Complete:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send2 + " " : Common.Resource.Resource.NetWorkMsg0Send3 + " ";
						break;
					case Common.Device.Plc10PPM.type.Checking:
						strMsg += bStatus ? Common.Resource.Resource.Testing + " " : Common.Resource.Resource.NotTest + " ";
						break;
					case Common.Device.Plc10PPM.type.Auto:
						strMsg += bStatus ? Common.Resource.Resource.Automatic + " " : Common.Resource.Resource.Manual + " ";
						break;
					case Common.Device.Plc10PPM.type.Shield:
						strMsg += bStatus ? Common.Resource.Resource.FixShield + " " : Common.Resource.Resource.NetWorkMsg0Send99 + " ";
						break;
					case Common.Device.Plc10PPM.type.Fix_Temp_Normal:
						// As in OutPutPlcStatus, IsTempOutofRangeSet1 decides which label a set
						// temperature bit gets.
						if (_config.IsTempOutofRangeSet1)
						{
							strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send9 + " " : Common.Resource.Resource.NetWorkMsg0Send10 + " ";
						}
						else
						{
							strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send10 + " " : Common.Resource.Resource.NetWorkMsg0Send9 + " ";
						}
						break;
					case Common.Device.Plc10PPM.type.MitTmpHot:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send11 + " " : Common.Resource.Resource.NetWorkMsg0Send12 + " ";
						break;
					case Common.Device.Plc10PPM.type.StepFinish:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send35 + " " : Common.Resource.Resource.NetWorkMsg0Send36 + " ";
						break;
					case Common.Device.Plc10PPM.type.Invalid:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send15 + " " : Common.Resource.Resource.NetWorkMsg0Send16 + " ";
						break;
					case Common.Device.Plc10PPM.type.Move1_2:
						strMsg += bStatus ? Common.Resource.Resource.HaveTransplan + "2 " : Common.Resource.Resource.NoTransplan + "2 ";
						break;
					case Common.Device.Plc10PPM.type.MitTmpCool:
						strMsg += bStatus ? Common.Resource.Resource.NetWorkMsg0Send23 + " " : Common.Resource.Resource.NetWorkMsg0Send24 + " ";
						break;
					case Common.Device.Plc10PPM.type.StepSegment:
						strMsg += bStatus ? Common.Resource.Resource.BeSegment + " " : Common.Resource.Resource.FroSegment + " ";
						break;
					default:
						break;
				}
			}

			return strMsg;
		}

		/// <summary>
		/// Checks whether the device has to wait before its next move
		/// </summary>
		/// <param name="dev">device whose PLC status is read</param>
		/// <returns>true if the device has to wait</returns>
		public bool GetDeviceMove_2Info(Common.Device dev)
		{
			// False means no wait. The method returns it at once when _config.OneZwjSomeFix is on,
			// or when the computed position falls outside 0-15.
			bool bWait = false;
			if (this._config.OneZwjSomeFix)
			{
				return bWait;
			}

			// The expression reduces to ((DevID - 1) / DevCountEachFixture) % FixCountEachPlc;
			// with 2 devices per fixture and 4 fixtures per PLC, device 5 gives (4 / 2) % 4 = 2.
			int index = (1 + (dev.DevID - 1) / this._config.DevCountEachFixture - 1) % this._config.FixCountEachPlc;
			if (index < 0 || index >= 16)
			{
				return bWait;
			}
			// In these two modes every device reads position 0 of the PLC.
			if (StartModee == SystemSet.StartMode.ChengDu || StartModee == SystemSet.StartMode.DalberoIDT)
			{
				index = 0;
			}

			if (dev.PlcMiniCellStatus.IsOnline())
			{
				// On a MiniCell PLC the device waits while any move or second-material bit is set,
				// or while the first material is absent.
				if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Move_2, index) ||
					dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Move1_1, index) ||
					dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Move1_2, index) ||
					dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Material2, index) ||
					!dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Material1, index))
				{
					bWait = true;
				}
			}

			if (dev.PlcStatusMTWs.IsOnline())
			{
				// The device's slot within its fixture: with 2 devices per fixture, device 5 is
				// slot 0. It picks which move status to test.
				int nIndex = (dev.DevID - 1) % this._config.DevCountEachFixture;
				// On an MTW PLC the device waits when the Move2 bit of lower machine 0 is clear,
				// or when the move bit for its slot is set. Either PLC alone can set bWait.
				if (!dev.PlcStatusMTWs.GetPlcStatus(Common.Device.PlcStatusMTW.type.Move2, 0, index) ||
					dev.PlcStatusMTWs.GetPlcStatus(
						dev.PlcStatusMTWs.GetMoveStatus(nIndex), 0, index))
				{
					bWait = true;
				}
			}
			return bWait;
		}

		#endregion
	}
}
