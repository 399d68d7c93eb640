/*
 * Part of the MiniCell form that sends manual bed commands to 3PT devices, loads the PLC
 * error-code table and checks the location-lock permission. It also fills virtual-mode grid cells
 * for the FTW and KB fixture views. For each selected fixture, the command methods derive a
 * 1-based device ID and a tray index, check the PLC status bits for that tray and either send a
 * command or log why none was sent. The cell handlers map a grid row to a device, fixture or
 * cool-box slot and set e.Value and the cell style from the matching PLC status list. A row that
 * is offline always ends in the offline style.
 */
using AutoLine;
using Common;
using Common.AutoLinePlusConfig;
using Common.Log;
using Common.Resource;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using BTS.MiniCell352;
using Google.ProtocolBuffers;
using MySql.Data.MySqlClient;
using Bramedor.BTS.Service;
using Network;
using Upgrade;
using ZwjList;
using Proto;
using System.IO.Compression;
using System.Net.Http;
using ThoughtWorks.QRCode.Codec;
using System.Diagnostics.Eventing.Reader;
using Merry_BurninIn;
using static Common.SysConfigParam;
using Resource = Common.Resource;

namespace BTS.MiniCell352
{
	public partial class MiniCell : Form, ILogInfo
	{
		/// <summary>
		/// 3PT床关闭
		/// </summary>
		private void Close3PTBed()
		{
			// Each selected fixture is handled on its own. A fixture that is offline, missing its
			// device or out of tray range is skipped, and the loop moves on to the next one.
			foreach (FixtureStatus fix in LookForSelectedFixs())
			{
				if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
				{
					OutPut(fix.FixtureID, string.Format(Resource.Resource.ClaClosPressFail), Leaver.Warning);
					continue;
				}
				// Fixture IDs are 1-based and fill devices in blocks of FixCountEachDev. For
				// example, with 4 fixtures per device, fixture 6 gives (5 / 4) + 1 = device 2.
				ushort devID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
				Device dev = _autoLine.Client.LookForDev(DeviceType, devID);
				if (dev == null)
				{
					continue;
				}
				int trayIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, devID);
				// The tray index comes from the autoline object and is checked against the PLC
				// status list before indexing, so a short list skips the fixture instead of
				// throwing.
				if (trayIndex >= dev.Plc3PT.ListStatus.Count)
				{
					continue;
				}
				Device.PlcLY3PTItem item = dev.Plc3PT.ListStatus[trayIndex];
				// A close command is only sent when the tray reports open and not closed. The
				// closed-and-not-open state gives one warning, and both-bits or neither-bit states
				// give another warning.
				if (!item.Enable(Device.PlcLY3PTItem.type.BedClose) && item.Enable(Device.PlcLY3PTItem.type.BedOpen))
				{
					// LY 3PT project modes need both tray-check bits and both tray-arrive bits
					// before closing. Modes that match neither this branch nor the list below send
					// the close command with no tray checks.
					if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
					{
						if (!item.Enable(Device.PlcLY3PTItem.type.TrayCheck1) || !item.Enable(Device.PlcLY3PTItem.type.TrayCheck2))
						{
							// The number in the message is trayIndex / 2 + 1, so tray indices 2
							// and 3 both report 2.
							OutPut(fix.FixtureID, string.Format(Resource.Resource1.Notraysendclosefail, trayIndex / 2 + 1), Leaver.Info);
							continue;
						}
						if (!item.Enable(Device.PlcLY3PTItem.type.TrayArrive1) || !item.Enable(Device.PlcLY3PTItem.type.TrayArrive2))
						{
							OutPut(fix.FixtureID, string.Format(Resource.Resource1.NoArrsendclosefail, trayIndex / 2 + 1), Leaver.Info);
							continue;
						}
					}
					else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ThreePTNormal
						|| _sysConfig.sysSet.StartModee == SystemSet.StartMode.ThreePTDouble
						|| _sysConfig.sysSet.StartModee == SystemSet.StartMode.ThreePTSafety
						|| _sysConfig.sysSet.StartModee == SystemSet.StartMode.ThreePTAutoLine
						|| _sysConfig.sysSet.StartModee == SystemSet.StartMode.ThreePTPlus
						|| _sysConfig.sysSet.StartModee == SystemSet.StartMode.ThreePTPro
						|| SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee)
						|| _sysConfig.sysSet.StartModee == SystemSet.StartMode.ThreePTLogistics
						|| _sysConfig.sysSet.StartModee == SystemSet.StartMode.ThreePTMes
						|| _sysConfig.sysSet.StartModee == SystemSet.StartMode.ThreePTSmart)
					{
						// In client debug mode only tray checks 1 and 2 are needed. Otherwise all
						// four tray-check bits must be set before the close is sent.
						if (TestSimuIni.IsBTSClientDebug())
						{
							if (!item.Enable(Device.PlcLY3PTItem.type.TrayCheck1) || !item.Enable(Device.PlcLY3PTItem.type.TrayCheck2))
							{
								OutPut(fix.FixtureID, string.Format(Resource.Resource1.Notraysendclosefail, trayIndex / 2 + 1), Leaver.Info);
								continue;
							}
						}
						else if (!item.Enable(Device.PlcLY3PTItem.type.TrayCheck1) || !item.Enable(Device.PlcLY3PTItem.type.TrayCheck2)
							|| !item.Enable(Device.PlcLY3PTItem.type.TrayCheck3) || !item.Enable(Device.PlcLY3PTItem.type.TrayCheck4))
						{
							OutPut(fix.FixtureID, string.Format(Resource.Resource1.Notraysendclosefail, trayIndex / 2 + 1), Leaver.Info);
							continue;
						}
					}
					OutPut(fix.FixtureID, string.Format(Resource.Resource1.SendMaClsPreCmd, trayIndex / 2 + 1), Leaver.Info);
					// The tray is sent 1-based (trayIndex + 1), with false passed as the
					// open/close flag.
					_autoLine.Client.SendBedOpenClose(DeviceType, devID, (byte)(trayIndex + 1), false);
				}
				else if (item.Enable(Device.PlcLY3PTItem.type.BedClose) && !item.Enable(Device.PlcLY3PTItem.type.BedOpen))
				{
					OutPut(fix.FixtureID, string.Format(Resource.Resource.CloseNoSendClsCmd), Leaver.Warning);
				}
				else
				{
					OutPut(fix.FixtureID, string.Format(Resource.Resource.StartNoSendClsCmd), Leaver.Warning);
				}
			}
		}

		/// <summary>
		/// 3PT床手动控制
		/// </summary>
		/// <param name="statusType">状态类型</param>
		/// <param name="ctrlType">控制类型</param>
		/// <param name="strCtrlType">控制名称</param>
		/// <param name="bOpen">打开/关闭</param>
		/// <param name="bLeft"></param>
		private void Send3PTBedCtrl(Device.PlcLY3PTItem.type statusType, PlcStatus.CtrlType ctrlType, string strCtrlType, bool bOpen, bool bLeft)
		{
			// If CheckBedOpera returns false, nothing is sent for any fixture.
			if (!CheckBedOpera())
			{
				return;
			}
			List<FixtureStatus> listFix = LookForSelectedFixs();
			// strOpera only picks the open or close wording used in the log messages.
			string strOpera = Resource.Resource.Open;
			if (!bOpen)
			{
				strOpera = Resource.Resource.close;
			}
			foreach (FixtureStatus fix in listFix)
			{
				if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
				{
					OutPut(fix.FixtureID, string.Format(Resource.Resource2.FixOfflineMaFail, strOpera, strCtrlType), Leaver.Warning);
					continue;
				}
				ushort devID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
				Device dev = _autoLine.Client.LookForDev(DeviceType, devID);
				if (dev == null)
				{
					continue;
				}
				int trayIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, devID);
				// As in Close3PTBed, this guards the index against the PLC status list, so a
				// device reporting fewer trays skips the fixture instead of throwing.
				if (trayIndex >= dev.Plc3PT.ListStatus.Count)
				{
					continue;
				}
				// A command is only sent when it would change the reported state. With the status
				// bit set, only a close goes out and an open gets a warning. With the bit clear,
				// only an open goes out and a close gets a warning.
				if (dev.Plc3PT.ListStatus[trayIndex].Enable(statusType))
				{
					if (!bOpen)
					{
						OutPut(fix.FixtureID, string.Format(Resource.Resource2.SendManualCmd, strOpera, strCtrlType), Leaver.Info);
						_autoLine.Client.SendBedCtrl(DeviceType, devID, (byte)(trayIndex + 1), ctrlType, bOpen);
					}
					else
					{
						OutPut(fix.FixtureID, string.Format(Resource.ResourceN.IsOpenNoSendCmd, strCtrlType, strOpera), Leaver.Warning);
					}
				}
				else if (bOpen)
				{
					OutPut(fix.FixtureID, string.Format(Resource.Resource2.SendManualCmd, strOpera, strCtrlType), Leaver.Info);
					_autoLine.Client.SendBedCtrl(DeviceType, devID, (byte)(trayIndex + 1), ctrlType, bOpen);
				}
				else
				{
					OutPut(fix.FixtureID, string.Format(Resource.ResourceN.IsOffNoSendCmd, strCtrlType, strOpera), Leaver.Warning);
				}
			}
		}

		/// <summary>
		/// 加载3PT PLC错误码
		/// </summary>
		private void LoadPlcLogCode()
		{
			// The table is loaded at most once. The dictionary is created before the file checks,
			// so a missing or malformed file leaves an empty, non-null dictionary and later calls
			// do not retry.
			if (_dic3PTPlcLogCode != null)
			{
				return;
			}
			_dic3PTPlcLogCode = new Dictionary<int, string>();
			string strPath = Common.BTS.ExePath() + "\\3PTPlcErrCode.csv";
			if (!File.Exists(strPath))
			{
				OutPut(0, string.Format(Resource.Resource1.DonotExist, strPath), Leaver.Error);
				return;
			}
			CsvStreamReader csv = new CsvStreamReader(strPath);
			if (csv.ColCount < 2)
			{
				OutPut(0, string.Format(Resource.Resource1.PTNumColumnWrong, csv.ColCount), Leaver.Error);
				return;
			}
			// Reading starts at row 2, so row 1 is not taken as data. Indices are 1-based and run
			// to RowCount inclusive.
			for (int row = 2; row <= csv.RowCount; row++)
			{
				int code = 0;
				// A code that fails to parse stays 0. If a later row repeats a code, it overwrites
				// the earlier text.
				int.TryParse(csv[row, 1], out code);
				// Rows with a blank description add no entry.
				if (!string.IsNullOrWhiteSpace(csv[row, 2]))
				{
					_dic3PTPlcLogCode[code] = csv[row, 2];
				}
			}
		}

		/// <summary>
		/// 库位锁定权限校验
		/// </summary>
		/// <returns></returns>
		private bool CheckLocationLock()
		{
			// In client debug mode the check passes without a dialog, and _user is left unchanged.
			if (TestSimuIni.IsBTSClientDebug())
			{
				return true;
			}
			// A password-check dialog is opened for the current client user, and it requires the
			// LocationLock permission.
			UserLogin login = new UserLogin(_autoLine.Client, StrChg.ByteToStr(_autoLine.Client.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
			login.PopedomTypeList.Add(UserManager.type.LocationLock);
			if (login.ShowDialog() != DialogResult.OK)
			{
				return false;
			}
			// On OK, the name entered in the dialog becomes _user.
			_user = login.UserName;
			return true;
		}

		#region dataGridViewFixtureView_M2AuValueNeeded 刷新数据2,用到

		/// <summary>
		///  刷新数据 FTW
		/// </summary>
		/// <param name="cell"></param>
		/// <param name="col"></param>
		/// <param name="e"></param>
		private void dataGridViewFixtureView_FTWValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
		{
			// FTW cells are only filled when OneZwjSomeFix is set. The KB handler uses the
			// opposite condition.
			if (!_autoLine.Config.OneZwjSomeFix)
			{
				return;
			}

			// The rows are laid out as TotalFixCount fixture rows followed by CoolFixCount cool
			// rows. Any row past both is left empty.
			if (e.RowIndex >= _autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount)
			{
				return;
			}

			if (e.RowIndex >= _autoLine.Config.TotalFixCount)
			{
				// 温间显示
				Device device = null;
				Device.PlcM2AU plcCool = null;
				// Devices 1 to TotalDevCount are scanned, and the loop stops at the first online
				// device with a non-empty cool list. If none has one, plcCool holds the last
				// online device's status, or null if no device is online. The (byte) cast wraps
				// indices above 255.
				for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
				{
					device = _autoLine.Client.LookForDev(DeviceType, (ushort)(byte)(i + 1));
					if (device != null && device.IsOnline)
					{
						plcCool = device.PlcM2AUStatus;
						if (plcCool.ListCoolStatus.Count > 0)
						{
							break;
						}
					}
				}
				// 转换为温箱ID
				int coolFixId = e.RowIndex - _autoLine.Config.TotalFixCount + 1;
				// coolFixId counts cool rows from 1. For example, with TotalFixCount 40, row 41
				// gives 41 - 40 + 1 = 2. The column type only selects the handler. Restart and
				// AllowGetTrayCode set no value, and LineMode, LineStatus and RowCol go to
				// OnInvalidStatus.
				switch (col.ColType)
				{
					case PlcStatus.type.DeviceID:
						OnFTWCoolDevID(e);
						return;
					case PlcStatus.type.FixtureID:
						OnFTWCoolFixID(coolFixId, e);
						return;
					case PlcStatus.type.ConnectStatus:
						OnFTWCoolConnectStatus(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.LineMode:
						OnInvalidStatus(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.LineStatus:
						OnInvalidStatus(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.TrayCodeName:
						OnFTWCoolAuto(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.FixtureMode:
						OnFTWCoolShield(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.RowCol:
						OnInvalidStatus(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.ProductStatus:
						OnFTWCoolOpenOrClose(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.ProductBoxID:
						OnFTWCoolHaveMaterial(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.ContactResistance:
						OnFTWCoolFixTemp(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.TrayModeType:
						OnFTWCoolReq(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.ProductionID:
						OnFTWCoolFinish(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.ReqStartBURN_IN_SN:
						OnFTWCoolAllowMove(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.HaveErrorCode:
						OnFTWCoolPress(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.ChlVoltageErrorCode:
						OnFTWCoolChl5VErr(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.AdapterNo:
						OnFTWCoolSource(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.SetPress:
						OnFTWCoolSetPress(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.TestPress:
						OnFTWCoolTestPress(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.Restart:
						break;
					case PlcStatus.type.AllowGetTrayCode:
						break;
					case PlcStatus.type.FanPowerWorking:
						OnFTWCoolSmog(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.PowerWorking:
						OnFTWCoolPowerWorking(plcCool, cell, coolFixId, e);
						return;
					case PlcStatus.type.PlcHeartBeat:
						OnFTWCoolPlcHeartBeat(plcCool, cell, coolFixId, e);
						return;
					default:
						return;
				}
			}
			else
			{
				// With 4 fixtures per device, row 5 gives 5 / 4 + 1 = device 2.
				int devID = e.RowIndex / _autoLine.Config.FixCountEachDev + 1;
				// Rows past the known fixtures still show their device ID, and every other column
				// shows "--".
				if (e.RowIndex >= ListFixStatus.Count)
				{
					if (col.ColType == PlcStatus.type.DeviceID)
					{
						e.Value = (ushort)devID;
					}
					else
					{
						e.Value = "--";
					}
					return;
				}
				FixtureStatus plcFix = ListFixStatus[e.RowIndex];
				Device dev = null;
				Device.PlcM2AU plc = null;
				// The device is only looked up while the client is connected. Otherwise plc stays
				// null, and the handlers leave the cell in the offline style.
				if (Client != null && Client.Connected)
				{
					dev = Client.LookForDev(DeviceType, (ushort)devID);
				}
				if (dev != null)
				{
					plc = dev.PlcM2AUStatus;
				}
				switch (col.ColType)
				{
					case PlcStatus.type.DeviceID:
						OnFTWDevID((ushort)devID, e);
						return;
					case PlcStatus.type.FixtureID:
						OnFTWFixID(plcFix, e);
						return;
					case PlcStatus.type.ConnectStatus:
						OnConnectStatus(cell, e);
						return;
					case PlcStatus.type.LineMode:
						OnLineMode(cell, plcFix, e);
						return;
					case PlcStatus.type.LineStatus:
						OnLineStatus(cell, plcFix, e);
						return;
					case PlcStatus.type.TrayCodeName:
						OnFTWAuto(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.FixtureMode:
						OnFTWShield(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.RowCol:
						OnFTWTrayCode(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.ProductStatus:
						OnFTWOpenOrClose(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.ProductBoxID:
						OnFTWHaveMaterial(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.ContactResistance:
						OnFTWFixTemp(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.TrayModeType:
						OnFTWReq(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.ProductionID:
						OnFTWFinish(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.ReqStartBURN_IN_SN:
						OnFTWAllowMove(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.HaveErrorCode:
						OnFTWPress(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.ChlVoltageErrorCode:
						OnFTWChl5VErr(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.AdapterNo:
						// The adapter column reuses the cool-box source handler and passes 0 as
						// the cool slot.
						OnFTWCoolSource(plc, cell, 0, e);
						return;
					case PlcStatus.type.SetPress:
						OnFTWSetPress(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.TestPress:
						OnFTWTestPress(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.Restart:
						break;
					case PlcStatus.type.AllowGetTrayCode:
						break;
					case PlcStatus.type.FanPowerWorking:
						OnFTWSmog(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.PowerWorking:
						OnFTWPowerWorking(plc, cell, plcFix, e);
						return;
					case PlcStatus.type.PlcHeartBeat:
						OnFTWPlcHeartBeat(plc, cell, plcFix, e);
						return;
					default:
						return;
				}
			}
		}

		/// <summary>
		///  刷新数据
		/// </summary>
		/// <param name="cell"></param>
		/// <param name="col"></param>
		/// <param name="e"></param>
		private void dataGridViewFixtureView_PRIRALOR8ChValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
		{
			//调用原有的8Ch的代码
			dataGridViewFixtureView_M2AuValueNeeded(cell, col, e);
		}

		/// <summary>
		/// 慢充刷新数据
		/// </summary>
		/// <param name="cell"></param>
		/// <param name="col"></param>
		/// <param name="e"></param>
		private void dataGridViewFixtureView_KBValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
		{
			// 一NG多治具不显示FTW界面
			if (_autoLine.Config.OneZwjSomeFix)
			{
				return;
			}

			// KB rows are bounded by TotalDevCount, not by the fixture count.
			if (e.RowIndex >= _autoLine.Config.TotalDevCount)
			{
				return;
			}


			// RowIndexToFixIndex converts the row to an index into ListFixStatus. The same
			// conversion feeds the online checks in the KB handlers.
			int fixIndex = RowIndexToFixIndex(e.RowIndex);
			FixtureStatus plcFix = ListFixStatus[fixIndex];

			int devCountTmp = e.RowIndex % _autoLine.Config.DevCountEachFixture;
			switch (col.ColType)
			{
				case PlcStatus.type.LineNo:
					// Line numbers shown are 1-based.
					e.Value = e.RowIndex + 1;
					return;
				case PlcStatus.type.FixtureID:
					e.Value = plcFix.FixtureID;
					return;
				case PlcStatus.type.KBConnectStatus:
					OnConnectStatus(cell, e);
					return;
				case PlcStatus.type.LineMode:
					OnLineMode(cell, plcFix, e);
					return;
				case PlcStatus.type.LineStatus:
					OnLineStatus(cell, plcFix, e);
					return;
				case PlcStatus.type.KBTraySN:
					OnKBTraySN(cell,e);
					return;
				case PlcStatus.type.KBProductMode:
					OnKBProductMode(cell, e);
					return;
				default:
					return;
			}
		}

		/// <summary>
		/// 获取托盘号
		/// </summary>
		/// <param name="cell"></param>
		/// <param name="e"></param>
		private void OnKBTraySN(DataGridViewCell cell,DataGridViewCellValueEventArgs e)
		{
			// The serial comes from the shared KB object, so every KB row shows the same value. It
			// is shown in normal style when non-blank and as an empty warning cell otherwise, with
			// the offline style overriding both. The tooltip is cleared.
			DataGridViewCellStyle cellStyle;
			string strToolTips = string.Empty;
			if (_autoLine.KBObjectconent!=null)
			{
				if (!String.IsNullOrWhiteSpace(_autoLine.KBObjectconent.GetSNcl))
				{
					cellStyle = _styleNormal;
					e.Value = _autoLine.KBObjectconent.GetSNcl;
				}
				else
				{
					cellStyle = _styleWarning;
					e.Value = "";
				}
			}
			else
			{
				cellStyle = _styleWarning;
				e.Value = "";
			}
			// 离线
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				cellStyle = _styleOffline;
			}
			cell.Style = cellStyle;
			cell.ToolTipText = strToolTips;
		}
		
		/// <summary>
		/// 获取模式
		/// </summary>
		/// <param name="cell"></param>
		/// <param name="e"></param>
		private void OnKBProductMode(DataGridViewCell cell, DataGridViewCellValueEventArgs e)
		{
			// Same style rules as OnKBTraySN, but showing the shared mode text.
			DataGridViewCellStyle cellStyle;
			string strToolTips = string.Empty;
			if (_autoLine.KBObjectconent != null)
			{
				if (!String.IsNullOrWhiteSpace(_autoLine.KBObjectconent.GetModecl))
				{
					cellStyle = _styleNormal;
					e.Value = _autoLine.KBObjectconent.GetModecl;
				}
				else
				{
					cellStyle = _styleWarning;
					e.Value = "";
				}
			}
			else
			{
				cellStyle = _styleWarning;
				e.Value = "";
			}
			// 离线
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				cellStyle = _styleOffline;
			}
			cell.Style = cellStyle;
			cell.ToolTipText = strToolTips;
		}

		/// <summary>
		/// FTW模式--设备号
		/// </summary>
		/// <param name="sDevID">设备号</param>
		/// <param name="e"></param>
		private void OnFTWDevID(ushort sDevID, DataGridViewCellValueEventArgs e)
		{
			e.Value = sDevID;
		}

		/// <summary>
		/// FTW模式--治具号
		/// </summary>
		/// <param name="fix">治具数据</param>
		/// <param name="e"></param>
		private void OnFTWFixID(FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			// The displayed ID comes from GetFTWFixID, not from the raw FixtureID.
			e.Value = _autoLine.GetFTWFixID(fix.FixtureID);
		}

		/// <summary>
		/// FTW模式--是否工作
		/// </summary>
		/// <param name="plcFix">PLC数据</param>
		/// <param name="fix">治具数据</param>
		/// <param name="e"></param>
		private void OnFTWPowerWorking(Device.PlcM2AU plcFix, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			// This is the pattern for the PLC-bit handlers below. The style starts as offline, a
			// set bit gives warning style, and a clear bit gives normal style. tmpIndex is the
			// fixture's slot within its device; for example, fixture 6 with 4 per device gives 5 %
			// 4 = 1. A slot past the list returns early and leaves both value and style unchanged.
			DataGridViewCellStyle cellStyle = _styleOffline;
			if (plcFix != null)
			{
				int tmpIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if(tmpIndex >= plcFix.ListHotStatus.Count)
				{
					return;
				}
				if (Device.PlcM2AU.GetPlcStatus(plcFix.ListHotStatus[tmpIndex], Device.PlcM2AU.type.HotWorking))
				{
					e.Value = Resource.Resource.Work;
					cellStyle = _styleWarning;
				}
				else
				{
					e.Value = Resource.Resource.Non_work;
					cellStyle = _styleNormal;
				}
			}
			// This online check uses the row index directly as the fixture index. OnFTWTrayCode
			// goes through RowIndexToFixIndex instead.
			if (!_autoLine.IsFixOnLine(e.RowIndex))
			{
				cellStyle = _styleOffline;
			}
			cell.Style = cellStyle;
		}

		/// <summary>
		/// FTW模式--是否有请求
		/// </summary>
		/// <param name="plcFix">PLC数据</param>
		/// <param name="fix">治具数据</param>
		/// <param name="e"></param>
		private void OnFTWReq(Device.PlcM2AU plcFix, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle cellStyle = _styleOffline;
			if (plcFix != null)
			{
				int tmpIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (tmpIndex >= plcFix.ListHotStatus.Count)
				{
					return;
				}
				// The HotAllowIn bit selects the request or no-request text.
				if (Device.PlcM2AU.GetPlcStatus(plcFix.ListHotStatus[tmpIndex], Device.PlcM2AU.type.HotAllowIn))
				{
					e.Value = Resource.Resource.HaveRequest;
					cellStyle = _styleWarning;
				}
				else
				{
					e.Value = Resource.Resource.NoRequest;
					cellStyle = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(e.RowIndex))
			{
				cellStyle = _styleOffline;
			}
			cell.Style = cellStyle;
		}

		/// <summary>
		/// FTW模式--是否完成
		/// </summary>
		/// <param name="plcFix">PLC数据</param>
		/// <param name="fix">治具数据</param>
		/// <param name="e"></param>
		private void OnFTWFinish(Device.PlcM2AU plcFix, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle cellStyle = _styleOffline;
			if (plcFix != null)
			{
				int tmpIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (tmpIndex >= plcFix.ListHotStatus.Count)
				{
					return;
				}
				// A set HotStart bit is shown as the finished text.
				if (Device.PlcM2AU.GetPlcStatus(plcFix.ListHotStatus[tmpIndex], Device.PlcM2AU.type.HotStart))
				{
					e.Value = Resource.Resource.finish;
					cellStyle = _styleWarning;
				}
				else
				{
					e.Value = Resource.Resource.Unfinished;
					cellStyle = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(e.RowIndex))
			{
				cellStyle = _styleOffline;
			}
			cell.Style = cellStyle;
		}

		/// <summary>
		/// FTW模式--是否有允许移出信号
		/// </summary>
		/// <param name="plcFix">PLC数据</param>
		/// <param name="fix">治具数据</param>
		/// <param name="e"></param>
		private void OnFTWAllowMove(Device.PlcM2AU plcFix, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle cellStyle = _styleOffline;
			if (plcFix != null)
			{
				int tmpIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (tmpIndex >= plcFix.ListHotStatus.Count)
				{
					return;
				}
				// The HotAllowOut bit selects the signal or no-signal text.
				if (Device.PlcM2AU.GetPlcStatus(plcFix.ListHotStatus[tmpIndex], Device.PlcM2AU.type.HotAllowOut))
				{
					e.Value = Resource.Resource.HaveSignal;
					cellStyle = _styleWarning;
				}
				else
				{
					e.Value = Resource.Resource.NoSignal;
					cellStyle = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(e.RowIndex))
			{
				cellStyle = _styleOffline;
			}
			cell.Style = cellStyle;
		}

		/// <summary>
		/// FTW模式--浓度是否报警
		/// </summary>
		/// <param name="plcFix">PLC数据</param>
		/// <param name="fix">治具数据</param>
		/// <param name="e"></param>
		private void OnFTWSmog(Device.PlcM2AU plcFix, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle cellStyle = _styleOffline;
			if (plcFix != null)
			{
				// The slot is derived and range-checked the same way as in OnFTWPowerWorking.
				int tmpIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (tmpIndex >= plcFix.ListHotStatus.Count)
				{
					return;
				}
				// When the status bit is set the alarm text is shown, with warning style.
				if (Device.PlcM2AU.GetPlcStatus(plcFix.ListHotStatus[tmpIndex], Device.PlcM2AU.type.HotStatus))
				{
					e.Value = Resource.Resource.HaveAlarm;
					cellStyle = _styleWarning;
				}
				else
				{
					e.Value = Resource.Resource.NoAlarm;
					cellStyle = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(e.RowIndex))
			{
				cellStyle = _styleOffline;
			}
			cell.Style = cellStyle;
		}



		/// <summary>
		/// FTW模式--托盘码
		/// </summary>
		/// <param name="plcFix">PLC数据</param>
		/// <param name="fix">治具数据</param>
		/// <param name="e"></param>
		private void OnFTWTrayCode(Device.PlcM2AU plcFix, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle cellStyle = _styleOffline;

			// The tray code comes from the fixture record, not from the PLC, so plcFix is not
			// read. An empty code shows "--", and both branches use normal style until the online
			// check.
			string trayCode = fix.TrayCode;
			if (string.IsNullOrEmpty(trayCode))
			{
				e.Value = "--";
				cellStyle = _styleNormal;
			}
			else
			{
				e.Value = trayCode;
				cellStyle = _styleNormal;
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				cellStyle = _styleOffline;
			}
			cell.Style = cellStyle;
		}


		/// <summary>
		/// FTW模式--夹紧/松开状态
		/// </summary>
		/// <param name="plcFix">PLC数据</param>
		/// <param name="fix">治具数据</param>
		/// <param name="e"></param>
		private void OnFTWOpenOrClose(Device.PlcM2AU plcFix, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle cellStyle = _styleOffline;
			if (plcFix != null)
			{
				int tmpIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (tmpIndex >= plcFix.ListHotStatus.Count)
				{
					return;
				}
				// A set HotClose bit is shown as clamped with warning style, and a clear bit as
				// released.
				if (Device.PlcM2AU.GetPlcStatus(plcFix.ListHotStatus[tmpIndex], Device.PlcM2AU.type.HotClose))
				{
					e.Value = Resource.Resource.Clamp;
					cellStyle = _styleWarning;
				}
				else
				{
					e.Value = Resource.Resource.FRelease;
					cellStyle = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(e.RowIndex))
			{
				cellStyle = _styleOffline;
			}
			cell.Style = cellStyle;
		}


		/// <summary>
		/// FTW模式--是否有材料
		/// </summary>
		/// <param name="plcFix">PLC数据</param>
		/// <param name="fix">治具数据</param>
		/// <param name="e"></param>
		private void OnFTWHaveMaterial(Device.PlcM2AU plcFix, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle cellStyle = _styleOffline;
			if (plcFix != null)
			{
				int tmpIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (tmpIndex >= plcFix.ListHotStatus.Count)
				{
					return;
				}
				// HotTrayStatus selects the material or no-material text.
				if (Device.PlcM2AU.GetPlcStatus(plcFix.ListHotStatus[tmpIndex], Device.PlcM2AU.type.HotTrayStatus))
				{
					e.Value = Resource.Resource.Materials;
					cellStyle = _styleWarning;
				}
				else
				{
					e.Value = Resource.Resource.NoMaterial;
					cellStyle = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(e.RowIndex))
			{
				cellStyle = _styleOffline;
			}
			cell.Style = cellStyle;
		}

		/// <summary>
		/// FTW模式--温度是否在范围内
		/// </summary>
		/// <param name="plcFix">PLC数据</param>
		/// <param name="fix">治具数据</param>
		/// <param name="e"></param>
		private void OnFTWFixTemp(Device.PlcM2AU plcFix, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle cellStyle = _styleOffline;
			if (plcFix != null)
			{
				int tmpIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (tmpIndex >= plcFix.ListHotStatus.Count)
				{
					return;
				}
				// A set HotHight bit shows the within-range text with warning style, and a clear
				// bit shows the outside-range text with normal style.
				if (Device.PlcM2AU.GetPlcStatus(plcFix.ListHotStatus[tmpIndex], Device.PlcM2AU.type.HotHight))
				{
					e.Value = Resource.Resource.WithinScope;
					cellStyle = _styleWarning;
				}
				else
				{
					e.Value = Resource.Resource.OutsideScope;
					cellStyle = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(e.RowIndex))
			{
				cellStyle = _styleOffline;
			}
			cell.Style = cellStyle;
		}
		#endregion
	}
}
