/*
 * Fills the cells of several fixture-status and floor-temperature grids on demand, one
 * DataGridViewCellValueEventArgs at a time, for the MTW_5, TJ_Space, MELVOFEN112, MES, JQDcir and
 * ML line layouts. The grid-level handlers map a row or column to a fixture or channel, look up
 * the device or channel through this.Client, and then either write e.Value directly or dispatch by
 * column type to small status handlers. Most status handlers follow one pattern: start from the
 * offline style, read one PLC bit into a resource string with a normal or warning style, then
 * force the offline style when the fixture is not on line. Row-to-fixture mapping varies: some
 * handlers use RowIndexToFixIndex and others the MELVOFEN112 mapping, which depends on
 * Config.OneZwjSomeFix. Temperature handlers leave e.Value unset, so the cell shows blank, when
 * the client is disconnected, an index is out of range or a channel is offline.
 */
using AutoLine;
using Common;
using Common.Resource;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
namespace BTS.MiniCell352
{
	public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
	{
		/// <summary>
		/// Shows whether the fixture's check is running, reading the InitoutCheckrun bit at the
		/// fixture's position within device sDevID. Running is shown in warning style and finished
		/// in normal style.
		/// </summary>
		private void OnMTW_5FixCheckStatus(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
		{
			// Offline is the default, so a null plc leaves e.Value unset and the cell styled
			// offline.
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				// Converts the global FixtureID into the bit position used by this device's PLC
				// status.
				int fixIndexinDev = this.GetFixIndexinDev(fix.FixtureID, sDevID);
				bool isRunning;
				if (plc.GetPlcStatus(Device.PlcStatusMTW.type.InitoutCheckrun, sDevID, fixIndexinDev))
				{
					e.Value = Resource.checkRuning;
					isRunning = true;
				}
				else
				{
					e.Value = Resource.checkFinish;
					isRunning = false;
				}
				if (isRunning)
				{
					style = this._styleWarning;
				}
				else
				{
					style = this._styleNormal;
				}
			}
			// Applied last so it overrides any PLC-derived style; the fixture is found from the
			// row via RowIndexToFixIndex, not from fix.FixtureID.
			if (!this._autoLine.IsFixOnLine(this.RowIndexToFixIndex(e.RowIndex)))
			{
				style = this._styleOffline;
			}
			cell.Style = style;
		}
		/// <summary>
		/// A set OvenStatus bit shows "stop" in warning style; a clear bit shows normal text and
		/// style.
		/// </summary>
		private void OnMTW_5TempHeatingSwitch(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				int fixIndexinDev = this.GetFixIndexinDev(fix.FixtureID, sDevID);
				bool isStopped;
				if (plc.GetPlcStatus(Device.PlcStatusMTW.type.OvenStatus, sDevID, fixIndexinDev))
				{
					e.Value = Resource.stop;
					isStopped = true;
				}
				else
				{
					e.Value = Resource.Normal;
					isStopped = false;
				}
				if (isStopped)
				{
					style = this._styleWarning;
				}
				else
				{
					style = this._styleNormal;
				}
			}
			if (!this._autoLine.IsFixOnLine(this.RowIndexToFixIndex(e.RowIndex)))
			{
				style = this._styleOffline;
			}
			cell.Style = style;
		}
		/// <summary>
		/// A set PolarStatus bit shows Cathode in warning style; a clear bit shows Anode in normal
		/// style.
		/// </summary>
		private void OnMTW_5Polarity(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				int fixIndexinDev = this.GetFixIndexinDev(fix.FixtureID, sDevID);
				bool isCathode;
				if (plc.GetPlcStatus(Device.PlcStatusMTW.type.PolarStatus, sDevID, fixIndexinDev))
				{
					e.Value = Resource.Cathode;
					isCathode = true;
				}
				else
				{
					e.Value = Resource.Anode;
					isCathode = false;
				}
				if (isCathode)
				{
					style = this._styleWarning;
				}
				else
				{
					style = this._styleNormal;
				}
			}
			if (!this._autoLine.IsFixOnLine(this.RowIndexToFixIndex(e.RowIndex)))
			{
				style = this._styleOffline;
			}
			cell.Style = style;
		}
		/// <summary>
		/// Runs only when Config.OneZwjSomeFix is false. Column colFloorID shows the 1-based floor
		/// number, columns up to TotalFixCount are fixtures read from aux channels, and later
		/// columns up to RealTotalFixCount + CoolFixCount are cooling columns read from the PLC.
		/// </summary>
		private void dataGridViewFloorTemp_MTW_5ValueNeeded(DataGridViewCellValueEventArgs e)
		{
			bool oneZwjSomeFix = this._autoLine.Config.OneZwjSomeFix;
			if (!oneZwjSomeFix)
			{
				if (e.ColumnIndex == this.colFloorID.Index)
				{
					e.Value = e.RowIndex + 1;
				}
				else
				{
					// Columns past fixtures plus coolers are left blank.
					bool inRange = e.ColumnIndex <= this._autoLine.Config.RealTotalFixCount + this._autoLine.Config.CoolFixCount;
					if (inRange)
					{
						bool disconnected = this.Client == null || !this.Client.Connected;
						if (!disconnected)
						{
							int columnIndex = e.ColumnIndex;
							bool isFixColumn = columnIndex <= this._autoLine.Config.TotalFixCount;
							if (isFixColumn)
							{
								// Fixture columns start at 1 because column 0 holds the floor ID,
								// hence the -1.
								List<FixtureConfig> chlConfig = this._autoLine.Config.GetChlConfig(columnIndex - 1);
								int chlIndex = 0;
								// In the two IP start modes each row selects one channel config
								// entry; otherwise each floor spans FloorChlCount channels and the
								// row selects the floor's first one, e.g. FloorChlCount 4, row 2
								// gives chlIndex 8.
								bool isIpMode = this._sysConfig.sysSet.StartModee == SystemSet.StartMode.IP_1162 || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.IP_514;
								if (isIpMode)
								{
									chlIndex = e.RowIndex;
								}
								else
								{
									chlIndex = e.RowIndex * this._autoLine.Config.FloorChlCount;
								}
								// The row equal to FloorCountEachFix is one extra row past the
								// floors; it reuses the previous floor's first channel whatever
								// the start mode, e.g. FloorCountEachFix 5 and FloorChlCount 4
								// give row 5 → chlIndex 16.
								bool isLastRow = e.RowIndex == this._autoLine.Config.FloorCountEachFix;
								if (isLastRow)
								{
									chlIndex = (e.RowIndex - 1) * this._autoLine.Config.FloorChlCount;
								}
								// Keeps the chlConfig index valid; a bad index leaves the cell
								// blank.
								bool outOfRange = chlIndex < 0 || chlIndex >= chlConfig.Count;
								if (!outOfRange)
								{
									// Device IDs are numbered fixture by fixture, e.g.
									// DevCountEachFixture 2, column 3 and config DevID 1 give
									// devID 5.
									int devID = (columnIndex - 1) * this._autoLine.Config.DevCountEachFixture + chlConfig[chlIndex].DevID;
									Channel channel = this.Client.LookForChl(this.DeviceType, devID, (int)chlConfig[chlIndex].UnitID, chlConfig[chlIndex].ChlID);
									bool channelOffline = channel == null || !channel.IsOnline;
									if (!channelOffline)
									{
										bool noAux = channel.ListAuxChl.Count <= 0;
										if (!noAux)
										{
											if (isLastRow)
											{
												// For the extra row, takes bits 16 to 31 of CCap and
												// reinterprets them as a signed 16-bit value, so
												// 0xFFFF there becomes -1. Other rows show the aux
												// channel's Temp.
												double auxTemp = (double)((short)(channel.ListAuxChl[0].CCap >> 16 & 65535uL));
												e.Value = this._sysConfig.SysUnit.ToDisplayTempStr(auxTemp.ToString(), false);
											}
											else
											{
												e.Value = this._sysConfig.SysUnit.ToDisplayTempStr(channel.ListAuxChl[0].Temp.ToString(), false);
											}
										}
									}
								}
							}
							else
							{
								// Cooling columns take one PLC temperature per floor row.
								double floorCoolTempPlcMiniCell = this._autoLine.GetFloorCoolTempPlcMiniCell(e.RowIndex);
								e.Value = this._sysConfig.SysUnit.ToDisplayTempStr(floorCoolTempPlcMiniCell.ToString(), false);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Shows up to eight environment temperatures per fixture column from the PLC status item
		/// of the fixture's device. Rows 0 to 7 map to EvnTempLeft, EvnTempRight and EvnTemp3 to
		/// EvnTemp8; later rows stay blank.
		/// </summary>
		private void dataGridViewFloorTemp_TJ_SpaceValueNeeded(DataGridViewCellValueEventArgs e)
		{
			if (e.ColumnIndex == this.colFloorID.Index)
			{
				e.Value = e.RowIndex + 1;
			}
			else
			{
				bool inRange = e.ColumnIndex <= this._autoLine.Config.RealTotalFixCount;
				if (inRange)
				{
					bool disconnected = this.Client == null || !this.Client.Connected;
					if (!disconnected)
					{
						int columnIndex = e.ColumnIndex;
						bool outOfFix = columnIndex > this._autoLine.Config.TotalFixCount;
						if (!outOfFix)
						{
							// The column index is passed as is, without the -1 used elsewhere, and
							// the byte result is widened to ushort for the lookup.
							byte zwjDevID = this._autoLine.GetZwjDevID(columnIndex, 1);
							Device device = this.Client.LookForDev(this.DeviceType, (ushort)zwjDevID);
							if (device != null)
							{
								int fixIndexIndev = this._autoLine.GetFixIndexIndev(columnIndex);
								// Guards the ListStatus index taken from GetFixIndexIndev; a short
								// list leaves the cell blank.
								bool noStatus = device.Plc3PT.ListStatus.Count <= fixIndexIndev;
								if (!noStatus)
								{
									Device.PlcLY3PTItem plcLY3PTItem = device.Plc3PT.ListStatus[fixIndexIndev];
									if (e.RowIndex == 0)
									{
										e.Value = this._sysConfig.SysUnit.ToDisplayTempStr(plcLY3PTItem.EvnTempLeft.ToString(), false);
									}
									else if (e.RowIndex == 1)
									{
										e.Value = this._sysConfig.SysUnit.ToDisplayTempStr(plcLY3PTItem.EvnTempRight.ToString(), false);
									}
									else if (e.RowIndex == 2)
									{
										e.Value = this._sysConfig.SysUnit.ToDisplayTempStr(plcLY3PTItem.EvnTemp3.ToString(), false);
									}
									else if (e.RowIndex == 3)
									{
										e.Value = this._sysConfig.SysUnit.ToDisplayTempStr(plcLY3PTItem.EvnTemp4.ToString(), false);
									}
									else if (e.RowIndex == 4)
									{
										e.Value = this._sysConfig.SysUnit.ToDisplayTempStr(plcLY3PTItem.EvnTemp5.ToString(), false);
									}
									else if (e.RowIndex == 5)
									{
										e.Value = this._sysConfig.SysUnit.ToDisplayTempStr(plcLY3PTItem.EvnTemp6.ToString(), false);
									}
									else if (e.RowIndex == 6)
									{
										e.Value = this._sysConfig.SysUnit.ToDisplayTempStr(plcLY3PTItem.EvnTemp7.ToString(), false);
									}
									else if (e.RowIndex == 7)
									{
										e.Value = this._sysConfig.SysUnit.ToDisplayTempStr(plcLY3PTItem.EvnTemp8.ToString(), false);
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Routes each MELVOFEN112 grid cell to its handler by column type. Rows at or past
		/// TotalDevCount are ignored, which guards the ListFixStatus lookup.
		/// </summary>
		private void dataGridViewFixtureView_MELVOFEN112ValueNeeded(DataGridViewCell cell, MiniCell.FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
		{
			bool outOfRange = e.RowIndex >= this._autoLine.Config.TotalDevCount;
			if (!outOfRange)
			{
				// With OneZwjSomeFix false, several consecutive rows share one fixture, one row
				// per device.
				int fixIndex = this.MELVOFEN112RowIndexToFixIndex(e.RowIndex);
				FixtureStatus fixStatus = this.ListFixStatus[fixIndex];
				// Position of this row's device within its fixture, e.g. DevCountEachFixture 2 and
				// row 5 give 1.
				int devIndexInFix = e.RowIndex % this._autoLine.Config.DevCountEachFixture;
				Device.PlcMiniCell plcMiniCell = null;
				// While disconnected, plcMiniCell stays null, so every PLC-based handler falls
				// back to the offline style.
				bool connected = this.Client != null && this.Client.Connected;
				if (connected)
				{
					// The fixture's first device ID is narrowed to its low 8 bits before the
					// lookup.
					Device device = this.Client.LookForDev(this.DeviceType, (ushort)(byte)fixStatus.ListDevID[0]);
					if (device != null)
					{
						plcMiniCell = device.PlcMiniCellStatus;
					}
				}
				switch (col.ColType)
				{
				case PlcStatus.type.ChlID:
					this.OnPriralorDcr256chDevID(e);
					break;
				case PlcStatus.type.FixID:
					this.OnPriralorDcr256chFixID(fixStatus, e);
					break;
				case PlcStatus.type.SlotOnline:
					this.OnMiniCellFixOnlineCellValueNeed(cell, e);
					break;
				case PlcStatus.type.LineMode:
					this.OnLineMode(cell, fixStatus, e);
					break;
				case PlcStatus.type.LineStatus:
					this.OnLineStatus(cell, fixStatus, e);
					break;
				case PlcStatus.type.VacuumValve:
					// nCoolID 0 marks a real fixture rather than a cooling slot, so a formation or
					// capacity label is shown.
					this.OnMELVOFEN112FixIcOrAg(plcMiniCell, cell, fixStatus, e, 0);
					break;
				case PlcStatus.type.F7Form:
					this.OnMiniCellFixOpenOrClose(plcMiniCell, cell, e);
					break;
				case PlcStatus.type.F7MayHaveMat:
					this.OnMiniCellFixHaveMaterial(plcMiniCell, cell, e);
					break;
				case PlcStatus.type.F7MoveReq:
					this.OnMiniCellFixReq(plcMiniCell, cell, e);
					break;
				case PlcStatus.type.F7FormF:
					this.OnMELVOFEN112FixFormStatus(plcMiniCell, cell, e, devIndexInFix);
					break;
				case PlcStatus.type.F7Move1:
					this.OnMiniCellFixMove1(plcMiniCell, cell, e);
					break;
				case PlcStatus.type.F7Move2:
					this.OnMELVOFEN112FixMove2(plcMiniCell, cell, e, devIndexInFix);
					break;
				case PlcStatus.type.F7Auto:
					this.OnMiniCellFixAuto(plcMiniCell, cell, e);
					break;
				case PlcStatus.type.F7Press:
					this.OnMELVOFEN112FixPress(plcMiniCell, cell, e, devIndexInFix);
					break;
				case PlcStatus.type.F7Finish:
					this.OnMELVOFEN112FixFinish(plcMiniCell, cell, e, devIndexInFix);
					break;
				case PlcStatus.type.F7FixStatus:
					this.OnMELVOFEN112EmeStop(plcMiniCell, cell, e);
					break;
				case PlcStatus.type.F7PressAdjustSet:
					// The last argument picks which pressure reading is shown: 1 for the adjust
					// set column, 0 for the ChlType column.
					this.OnMELVOFEN112SetPress(plcMiniCell, cell, fixStatus, e, 1);
					break;
				case PlcStatus.type.ChlType:
					this.OnMELVOFEN112SetPress(plcMiniCell, cell, fixStatus, e, 0);
					break;
				}
			}
		}
		/// <summary>
		/// A positive nCoolID shows "--". Otherwise, when IsFixFormOrCap is set, FixtureID must be
		/// a key in DicFixFormOrCap, because the dictionary indexer throws on a missing key. When
		/// IsFixFormOrCap is clear, the cell gets normal style but no value.
		/// </summary>
		private void OnMELVOFEN112FixIcOrAg(Device.PlcMiniCell plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				style = this._styleNormal;
				if (nCoolID > 0)
				{
					e.Value = "--";
				}
				else
				{
					bool isFixFormOrCap = this._autoLine.Config.IsFixFormOrCap;
					if (isFixFormOrCap)
					{
						bool isFormation = this._autoLine.Config.DicFixFormOrCap[fix.FixtureID] == AutoLine.AutoLine.FORM_TYPE.FORM;
						if (isFormation)
						{
							e.Value = Resource.formation;
						}
						else
						{
							e.Value = Resource.cap;
						}
					}
				}
			}
			bool offline = !this._autoLine.IsFixOnLine(this.MELVOFEN112RowIndexToFixIndex(e.RowIndex));
			if (offline)
			{
				style = this._styleOffline;
			}
			cell.Style = style;
		}
		/// <summary>
		/// Reads the FormStatus bit at the row's position within its PLC. A set bit shows the
		/// formation-in-progress text in warning style.
		/// </summary>
		private void OnMELVOFEN112FixFormStatus(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
		{
			DataGridViewCellStyle style = this._styleOffline;
			int fixIndex = this.MELVOFEN112RowIndexToFixIndex(e.RowIndex);
			FixtureStatus fixtureStatus = this.ListFixStatus[fixIndex];
			Device.PlcMiniCell.type typType = Device.PlcMiniCell.type.FormStatus;
			if (plc != null)
			{
				bool isForming;
				// The bit index comes from MELVOFEN112RowIndexToFixIndexInPlc, while the online
				// check below uses the fixture index.
				if (plc.GetPlcStatus(typType, this.MELVOFEN112RowIndexToFixIndexInPlc(e.RowIndex)))
				{
					e.Value = Resource.BeingFormation;
					isForming = true;
				}
				else
				{
					e.Value = Resource.NetWorkMsg0Send4;
					isForming = false;
				}
				if (isForming)
				{
					style = this._styleWarning;
				}
				else
				{
					style = this._styleNormal;
				}
			}
			bool offline = !this._autoLine.IsFixOnLine(this.MELVOFEN112RowIndexToFixIndex(e.RowIndex));
			if (offline)
			{
				style = this._styleOffline;
			}
			cell.Style = style;
		}
		/// <summary>
		/// A set MoveType bit shows that a transfer is present, in warning style; a clear bit shows
		/// normal style.
		/// </summary>
		private void OnMELVOFEN112FixMove2(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
		{
			DataGridViewCellStyle style = this._styleOffline;
			Device.PlcMiniCell.type typType = Device.PlcMiniCell.type.MoveType;
			if (plc != null)
			{
				bool hasTransfer;
				if (plc.GetPlcStatus(typType, this.MELVOFEN112RowIndexToFixIndexInPlc(e.RowIndex)))
				{
					e.Value = Resource.HaveTransplan;
					hasTransfer = true;
				}
				else
				{
					e.Value = Resource.NoTransplan;
					hasTransfer = false;
				}
				if (hasTransfer)
				{
					style = this._styleWarning;
				}
				else
				{
					style = this._styleNormal;
				}
			}
			bool offline = !this._autoLine.IsFixOnLine(this.MELVOFEN112RowIndexToFixIndex(e.RowIndex));
			if (offline)
			{
				style = this._styleOffline;
			}
			cell.Style = style;
		}
		/// <summary>
		/// A set HalfPress bit shows "Have" in warning style; a clear bit shows "Nix" in normal
		/// style.
		/// </summary>
		private void OnMELVOFEN112FixPress(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
		{
			DataGridViewCellStyle style = this._styleOffline;
			Device.PlcMiniCell.type typType = Device.PlcMiniCell.type.HalfPress;
			if (plc != null)
			{
				bool isPressed;
				if (plc.GetPlcStatus(typType, this.MELVOFEN112RowIndexToFixIndexInPlc(e.RowIndex)))
				{
					e.Value = Resource.Have;
					isPressed = true;
				}
				else
				{
					e.Value = Resource.Nix;
					isPressed = false;
				}
				if (isPressed)
				{
					style = this._styleWarning;
				}
				else
				{
					style = this._styleNormal;
				}
			}
			bool offline = !this._autoLine.IsFixOnLine(this.MELVOFEN112RowIndexToFixIndex(e.RowIndex));
			if (offline)
			{
				style = this._styleOffline;
			}
			cell.Style = style;
		}
		/// <summary>
		/// A set FixFinish bit shows "finish", also in warning style; unfinished is shown in normal
		/// style.
		/// </summary>
		private void OnMELVOFEN112FixFinish(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
		{
			DataGridViewCellStyle style = this._styleOffline;
			Device.PlcMiniCell.type typType = Device.PlcMiniCell.type.FixFinish;
			if (plc != null)
			{
				bool isFinished;
				if (plc.GetPlcStatus(typType, this.MELVOFEN112RowIndexToFixIndexInPlc(e.RowIndex)))
				{
					e.Value = Resource.finish;
					isFinished = true;
				}
				else
				{
					e.Value = Resource.Unfinished;
					isFinished = false;
				}
				if (isFinished)
				{
					style = this._styleWarning;
				}
				else
				{
					style = this._styleNormal;
				}
			}
			bool offline = !this._autoLine.IsFixOnLine(this.MELVOFEN112RowIndexToFixIndex(e.RowIndex));
			if (offline)
			{
				style = this._styleOffline;
			}
			cell.Style = style;
		}
		private int MELVOFEN112RowIndexToFixIndex(int nRowIndex)
		{
			bool oneZwjSomeFix = this._autoLine.Config.OneZwjSomeFix;
			int result;
			if (oneZwjSomeFix)
			{
				result = nRowIndex + (this._autoLine.Config.StartDevID - 1) * this._autoLine.Config.FixCountEachDev;
			}
			else
			{
				result = nRowIndex / this._autoLine.Config.DevCountEachFixture;
			}
			return result;
		}
		/// <summary>
		/// Position of the row within one PLC's fixtures, e.g. FixCountEachDev 4 and row 9 give 1;
		/// FixCountEachDev must not be zero.
		/// </summary>
		private int MELVOFEN112RowIndexToFixIndexInPlc(int nRowIndex)
		{
			return nRowIndex % this._autoLine.Config.FixCountEachDev;
		}
		private void OnMELVOFEN112EmeStop(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				// The EmeStatus bit has inverted meaning: a set bit means no emergency stop
				// (normal), and a clear bit means stopped (warning).
				bool plcStatus = plc.GetPlcStatus(Device.PlcMiniCell.type.EmeStatus, this.MELVOFEN112RowIndexToFixIndexInPlc(e.RowIndex));
				if (plcStatus)
				{
					e.Value = Resource.NoEmeStop;
					style = this._styleNormal;
				}
				else
				{
					e.Value = Resource.EmeStop;
					style = this._styleWarning;
				}
			}
			bool offline = !this._autoLine.IsFixOnLine(this.MELVOFEN112RowIndexToFixIndex(e.RowIndex));
			if (offline)
			{
				style = this._styleOffline;
			}
			cell.Style = style;
		}
		/// <summary>
		/// index picks which pressure reading to show. The online check here uses
		/// RowIndexToFixIndex, not the MELVOFEN112 mapping.
		/// </summary>
		private void OnMELVOFEN112SetPress(Device.PlcMiniCell plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int index)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				// The second argument is always 0 here; GetDisplayPressStr turns the raw value
				// into display text.
				double pressure = plc.GetPressure(index, 0);
				e.Value = this.GetDisplayPressStr(pressure);
				style = this._styleNormal;
			}
			bool offline = !this._autoLine.IsFixOnLine(this.RowIndexToFixIndex(e.RowIndex));
			if (offline)
			{
				style = this._styleOffline;
			}
			cell.Style = style;
		}
		/// <summary>
		/// Runs only when Config.OneZwjSomeFix is true, the mirror of the MTW_5 case. Each fixture
		/// column reads aux temperatures from channels of its device, and the extra last row shows
		/// a second reading.
		/// </summary>
		private void dataGridViewFloorTemp_MELVOFEN112_MESValueNeeded(DataGridViewCellValueEventArgs e)
		{
			bool notShared = !this._autoLine.Config.OneZwjSomeFix;
			if (!notShared)
			{
				if (e.ColumnIndex == this.colFloorID.Index)
				{
					e.Value = e.RowIndex + 1;
				}
				else
				{
					bool disconnected = this.Client == null || !this.Client.Connected;
					if (!disconnected)
					{
						int columnIndex = e.ColumnIndex;
						bool outOfFix = columnIndex > this._autoLine.Config.TotalFixCount;
						if (!outOfFix)
						{
							List<FixtureConfig> chlConfig = this._autoLine.Config.GetChlConfig(columnIndex - 1);
							// Devices hold FixCountEachDev fixtures each and are numbered from 1,
							// e.g. FixCountEachDev 4 and column 6 give devID 2.
							ushort devID = (ushort)((columnIndex - 1) / this._autoLine.Config.FixCountEachDev + 1);
							// One row per channel config entry; the extra row equal to
							// FloorCountEachFix reuses the previous entry.
							int chlIndex = e.RowIndex;
							bool isLastRow = e.RowIndex == this._autoLine.Config.FloorCountEachFix;
							if (isLastRow)
							{
								chlIndex = e.RowIndex - 1;
							}
							bool outOfRange = chlIndex < 0 || chlIndex >= chlConfig.Count;
							if (!outOfRange)
							{
								Channel channel = this._autoLine.Client.LookForChl(this.DeviceType, (int)devID, (int)chlConfig[chlIndex].UnitID, chlConfig[chlIndex].ChlID);
								bool channelOffline = channel == null || !channel.IsOnline;
								if (!channelOffline)
								{
									bool noAux = channel.ListAuxChl.Count <= 0;
									if (!noAux)
									{
										if (isLastRow)
										{
											// The extra row shows DEng and other rows show CCap,
											// each narrowed to its low 16 bits as a signed value
											// before unit conversion.
											double engTemp = (double)((short)channel.ListAuxChl[0].DEng);
											string displayEngTemp = this._sysConfig.SysUnit.ToDisplayTempStr(engTemp.ToString(), false);
											e.Value = string.Format("{0}", displayEngTemp);
										}
										else
										{
											double capTemp = (double)((short)channel.ListAuxChl[0].CCap);
											string displayTempStr = this._sysConfig.SysUnit.ToDisplayTempStr(capTemp.ToString(), false);
											e.Value = string.Format("{0}", displayTempStr);
										}
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Maps each row to a fixture with RowIndexToFixIndex. ID columns are written directly and
		/// the other columns go to shared handlers; rows at or past TotalDevCount are ignored.
		/// </summary>
		private void dataGridViewFixtureView_JQDcirValueNeeded(DataGridViewCell cell, MiniCell.FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
		{
			bool outOfRange = e.RowIndex >= this._autoLine.Config.TotalDevCount;
			if (!outOfRange)
			{
				int fixIndex = this.RowIndexToFixIndex(e.RowIndex);
				FixtureStatus fixStatus = this.ListFixStatus[fixIndex];
				Device device = null;
				bool connected = this.Client != null && this.Client.Connected;
				if (connected)
				{
					device = this.Client.LookForDev(this.DeviceType, (ushort)(byte)fixStatus.ListDevID[0]);
				}
				if (device != null)
				{
					Device.PlcMiniCell plcMiniCellStatus = device.PlcMiniCellStatus;
				}
				switch (col.ColType)
				{
				case PlcStatus.type.ChlID:
					// Shows the 1-based row number; the FixID column shows the fixture's own ID.
					e.Value = e.RowIndex + 1;
					break;
				case PlcStatus.type.FixID:
					e.Value = fixStatus.FixtureID;
					break;
				case PlcStatus.type.DRCOnline:
					this.OnJQDcirFixOnlineCellValueNeed(cell, e);
					break;
				case PlcStatus.type.LineMode:
					this.OnLineMode(cell, fixStatus, e);
					break;
				case PlcStatus.type.LineStatus:
					this.OnLineStatus(cell, fixStatus, e);
					break;
				case PlcStatus.type.JNDCRTraycode:
					this.OnJNDCRTraycode(fixStatus, cell, e);
					break;
				}
			}
		}
		/// <summary>
		/// Uses row+1 as the device ID, so each row is one device. A missing this.Client shows
		/// as disconnected.
		/// </summary>
		private void OnJQDcirFixOnlineCellValueNeed(DataGridViewCell cell, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style;
			string toolTipText = string.Empty;
			// Starts from client presence only; Connected is not checked here.
			bool online = this.Client != null;
			if (online)
			{
				int relateZwjID = e.RowIndex + 1;
				Device device = this.Client.LookForDev(this.DeviceType, (ushort)relateZwjID);
				bool deviceOffline = device == null || !device.IsOnline;
				if (deviceOffline)
				{
					online = false;
					// Only the offline case adds tooltip text; otherwise the empty string replaces
					// any earlier tooltip.
					toolTipText += string.Format(Resource.zwjOffline, new object[0]);
				}
			}
			if (online)
			{
				style = this._styleNormal;
				e.Value = Resource.connect;
			}
			else
			{
				style = this._styleWarning;
				e.Value = Resource.disconnect;
			}
			cell.Style = style;
			cell.ToolTipText = toolTipText;
		}
		/// <summary>
		/// Runs only in shared mode and lists fixtures starting at the first fixture of device
		/// StartDevID.
		/// </summary>
		private void dataGridViewFixtureView_MLValueNeeded(DataGridViewCell cell, MiniCell.FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
		{
			bool notShared = !this._autoLine.Config.OneZwjSomeFix;
			if (!notShared)
			{
				// The bound uses >, so one extra row can pass, e.g. TotalFixCount 12, StartDevID 2
				// and FixCountEachDev 4 let rows 0 to 8 through. Row 8 maps to fixture 12, which
				// the ListFixStatus.Count check below then has to catch.
				bool outOfRange = e.RowIndex > this._autoLine.Config.TotalFixCount - (this._autoLine.Config.StartDevID - 1) * this._autoLine.Config.FixCountEachDev;
				if (!outOfRange)
				{
					int fixIndex = e.RowIndex + (this._autoLine.Config.StartDevID - 1) * this._autoLine.Config.FixCountEachDev;
					bool noStatus = fixIndex >= this.ListFixStatus.Count;
					if (!noStatus)
					{
						FixtureStatus fixStatus = this.ListFixStatus[fixIndex];
						// 1-based device of this fixture, e.g. fixIndex 9 and FixCountEachDev 4
						// give device 3.
						ushort devID = (ushort)(fixIndex / this._autoLine.Config.FixCountEachDev + 1);
						switch (col.ColType)
						{
						case PlcStatus.type.ChlID:
							// The ChlID column shows the device ID here, and FixID shows the
							// 1-based fixture index instead of FixtureID.
							e.Value = devID;
							break;
						case PlcStatus.type.FixID:
							e.Value = fixIndex + 1;
							break;
						case PlcStatus.type.LineMode:
							this.OnLineMode(cell, fixStatus, e);
							break;
						case PlcStatus.type.LineStatus:
							this.OnLineStatus(cell, fixStatus, e);
							break;
						}
					}
				}
			}
		}
	}
}
