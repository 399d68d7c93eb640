/*
 * Decides whether a fixture can be used by checking the server link, the fixture's configuration
 * and, for the current start mode, the online state and PLC type of the devices behind it, giving
 * a reason text when it can't. It also turns a finished fixture's per-channel results into SQL
 * statements for monthly output statistics tables. IsFixOnLine picks one branch per start mode,
 * and most branches call CheckDevOnline to map the fixture index to one device. SaveToOutput
 * creates the monthly tables and gathers test ID, barcode and start time per channel. It passes
 * each channel to SaveToOutputSingle and related helpers, which add statements to lists. It then
 * hands those lists and the fixture to a lazily started background thread through shared lists
 * guarded by two lock objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common;
using Common.Resource;
using Network;

namespace AutoLine
{
	public partial class AutoLine
	{
		/// <summary>
		/// Returns true when fixture nFixIndex (zero-based) is ready for the current start mode. On
		/// false, strOfflineType holds a resource text or PLC status text saying why, except on the
		/// few paths that return false without setting it. Branches are tried in order and only the
		/// first matching start mode is checked.
		/// </summary>
		public bool IsFixOnLine(int nFixIndex, ref string strOfflineType)
		{
			// A missing or disconnected server client fails every mode before any fixture data is
			// read.
			if (this._client == null || !this._client.Connected)
			{
				strOfflineType = Resource.DisconServer;
				return false;
			}
			// The index must fall inside _listFistureStatus, which later branches index into
			// directly; with 8 fixture entries, index 8 is reported as not configured.
			if (nFixIndex >= this._listFistureStatus.Count)
			{
				strOfflineType = Resource.FixNotConfig;
				return false;
			}
			if (this.StartModee == SystemSet.StartMode.Resistance || this.StartModee == SystemSet.StartMode.LY_Capacity_TSC)
			{
				// The validity checks take one-based fixture IDs, hence nFixIndex + 1; this check
				// runs before, and apart from, the mode branch below.
				if (!this.IsValidTscFixID(nFixIndex + 1))
				{
					strOfflineType = Resource.InvalidFixNum;
					return false;
				}
			}
			else if (this.StartModee == SystemSet.StartMode.LY_Resistance_3PT || this.StartModee == SystemSet.StartMode.LY_OCV_3PT)
			{
				if (!this.IsValid3PTFixID(nFixIndex + 1))
				{
					strOfflineType = Resource.InvalidFixNum;
					return false;
				}
			}
			// CheckDevOnline finds the one device serving this fixture; it must be online, of the
			// 10PPM PLC type, and its PLC status must report online. Most branches below repeat
			// this three-step pattern with a different PLC type and status object.
			if (SystemSet.Is10PPM(this.StartModee))
			{
				Device device = null;
				if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref device))
				{
					return false;
				}
				if (device.PlcTypee != Device.PlcType.PLC_TSC750_10PPM)
				{
					strOfflineType = string.Format(Resource2.PLCTypeError, (int)device.PlcTypee, device.PlcTypee);
					return false;
				}
				if (!device.Plc10PPMStatus.IsOnline())
				{
					strOfflineType = string.Format("{0}", (device.Plc10PPMStatus as Device.PlcBase).ConnectStatusStr);
					return false;
				}
			}
			else if (this.StartModee == SystemSet.StartMode.LY_Resistance_3PT || this.StartModee == SystemSet.StartMode.LY_OCV_3PT || this.StartModee == SystemSet.StartMode.LY_Resistance_3PTMR || this.StartModee == SystemSet.StartMode.LY_Resistance_3PTEXMR || this.StartModee == SystemSet.StartMode.LY_Resistance_MR || this.StartModee == SystemSet.StartMode.LY_Resistance_EXMR || this.StartModee == SystemSet.StartMode.LY_Resistance_3PTMR_Short || this.StartModee == SystemSet.StartMode.LY_Resistance_EXMR_Short || this.StartModee == SystemSet.StartMode.LY_OCV_3PTMR || this.StartModee == SystemSet.StartMode.LY_OCV_3PTEXMR || this.StartModee == SystemSet.StartMode.LY_OCV_MR || this.StartModee == SystemSet.StartMode.LY_OCV_EXMR)
			{
				// The LY 3PT, MR and EXMR resistance and OCV modes all expect the automatic 3PT
				// PLC type.
				Device device = null;
				if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref device))
				{
					return false;
				}
				if (device.PlcTypee != Device.PlcType.PLC_Auto_3PT)
				{
					strOfflineType = string.Format(Resource2.PLCTypeError, (int)device.PlcTypee, device.PlcTypee);
					return false;
				}
				if (!device.Plc3PT.IsOnline())
				{
					strOfflineType = string.Format("{0}", (device.Plc3PT as Device.PlcBase).ConnectStatusStr);
					return false;
				}
			}
			else if (this.StartModee == SystemSet.StartMode.LY_BTS_OKNG_3PT)
			{
				// Unlike the single-device branches, every device ID listed for this fixture is
				// resolved, and each one must be online with an online 3PT PLC; the first failing
				// device sets the reason.
				List<Device> listDevOffline = new List<Device>();
				foreach (int devID in this._listFistureStatus[nFixIndex].ListDevID)
				{
					// The ID is cut to its low byte before widening to ushort, so an ID of 257
					// looks up device 1.
					listDevOffline.Add(this._client.LookForDev(this.DeviceType, (ushort)((byte)devID)));
				}
				foreach (Device dev in listDevOffline)
				{
					if (dev == null || !dev.IsOnline)
					{
						strOfflineType = Resource.zwjOffline;
						return false;
					}
					if (dev.PlcTypee != Device.PlcType.PLC_Auto_3PT)
					{
						strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
						return false;
					}
					if (!dev.Plc3PT.IsOnline())
					{
						strOfflineType = string.Format("{0}", (dev.Plc3PT as Device.PlcBase).ConnectStatusStr);
						return false;
					}
				}
			}
			else if (this.StartModee == SystemSet.StartMode.LY_OCV_3PTEX || this.StartModee == SystemSet.StartMode.LY_Resistance_3PTEX_RT)
			{
				Device device = null;
				if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref device))
				{
					return false;
				}
				// With NoPLCConnect set, only the device's own online state matters and PLC type
				// and status are not checked.
				if (!this._config.NoPLCConnect)
				{
					if (device.PlcTypee != Device.PlcType.PLC_3PT_EX)
					{
						strOfflineType = string.Format(Resource2.PLCTypeError, (int)device.PlcTypee, device.PlcTypee);
						return false;
					}
					if (!device.PlcStatusTFE.IsOnline())
					{
						strOfflineType = string.Format("{0}", (device.PlcStatusTFE as Device.PlcBase).ConnectStatusStr);
						return false;
					}
				}
			}
			else if (this.StartModee == SystemSet.StartMode.LY_Safty_3PT)
			{
				// Safety mode needs only the device online; its PLC is not checked.
				Device device = null;
				if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref device))
				{
					return false;
				}
			}
			else if (this.StartModee == SystemSet.StartMode.SOC || this.StartModee == SystemSet.StartMode.LYSOC_Busbar || this.StartModee == SystemSet.StartMode.LY_Auto_N2 || this.StartModee == SystemSet.StartMode.LY_Auto_C143 || this.StartModee == SystemSet.StartMode.LY_SM_10Ppm || this.StartModee == SystemSet.StartMode.LY_Auto_MiniCell || SystemSet.IsL52AutoProject(this.StartModee) || SystemSet.IsC2AutoProject(this.StartModee))
			{
				Device device = null;
				if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref device))
				{
					return false;
				}
				if (device.PlcTypee != Device.PlcType.PLC_TSC750_N2 && device.PlcTypee != Device.PlcType.PLC_SOC)
				{
					strOfflineType = string.Format(Resource2.PLCTypeError, (int)device.PlcTypee, device.PlcTypee);
					return false;
				}
				// A true Connect_PCReq status fails the check, so readiness here means that status
				// is clear.
				if (device.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.Connect_PCReq))
				{
					strOfflineType = Resource.NetWorkMsg0Send5;
					return false;
				}
			}
			else if (this.StartModee == SystemSet.StartMode.CW_Formation || this.StartModee == SystemSet.StartMode.CW_OCV || this.StartModee == SystemSet.StartMode.CW_Formation_Ageing || this.StartModee == SystemSet.StartMode.Resistance || this.StartModee == SystemSet.StartMode.CW_OCV_Ageing || this.StartModee == SystemSet.StartMode.CW_Formation_Ageing_30HQ || this.StartModee == SystemSet.StartMode.CW_OCV_Ageing_30HQ || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Resistance_2 || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Capacity || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.OCV || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.CW_Aging_N20 || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.CW_Formation_N20)
			{
				Device device = null;
				if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref device))
				{
					return false;
				}
				// Six TSC PLC variants are accepted for these formation, ageing, OCV, capacity and
				// resistance modes.
				if (device.PlcTypee != Device.PlcType.PLC_TSC_Standard4 && device.PlcTypee != Device.PlcType.PLC_TSC_EX4 && device.PlcTypee != Device.PlcType.PLC_TSC_Standard8 && device.PlcTypee != Device.PlcType.PLC_TSC_EX8 && device.PlcTypee != Device.PlcType.PLC_TSC750_CHOU && device.PlcTypee != Device.PlcType.PLC_TSC750_CHOUEX)
				{
					strOfflineType = string.Format(Resource2.PLCTypeError, (int)device.PlcTypee, device.PlcTypee);
					return false;
				}
				if (!device.PlcStatuss.IsOnline())
				{
					strOfflineType = Resource.NetWorkMsg0Send5;
					return false;
				}
			}
			else if (this.StartModee == SystemSet.StartMode.LY_Capacity_TSC)
			{
				Device device = null;
				if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref device))
				{
					return false;
				}
				// This capacity mode expects the 100A new EX 4-channel PLC type and checks its
				// PlcTSC432 status.
				if (device.PlcTypee != Device.PlcType.PLC_TSC_100A_New_EX_4CH)
				{
					strOfflineType = string.Format(Resource2.PLCTypeError, (int)device.PlcTypee, device.PlcTypee);
					return false;
				}
				if (!device.PlcTSC432.IsOnline())
				{
					strOfflineType = string.Format("{0}", (device.PlcTSC432 as Device.PlcBase).ConnectStatusStr);
					return false;
				}
			}
			else if (SystemSet.IsM2(this.StartModee) || this.StartModee == SystemSet.StartMode.LY_Auto_M2 || SystemSet.IsFTW(this.StartModee) || SystemSet.IsWX(this.StartModee) || this.StartModee == SystemSet.StartMode.LY_Auto_RectangularWeld || this.StartModee == SystemSet.StartMode.LY_Auto_RectangularReel || this.StartModee == SystemSet.StartMode.LY_Auto_CIT || this.StartModee == SystemSet.StartMode.LY_Auto_CIT_Check || this.StartModee == SystemSet.StartMode.LY_Auto_CCD_Check || this.StartModee == SystemSet.StartMode.LY_Stacking_Check || this.StartModee == SystemSet.StartMode.BTS_BJQCY_Calibration || this.StartModee == SystemSet.StartMode.LY_CITV1_Check || this.StartModee == SystemSet.StartMode.WIMA_AOI_TapeWinding)
			{
				Device device = null;
				if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref device))
				{
					return false;
				}
				if (device.PlcTypee != Device.PlcType.PLC_AutoLine_M2)
				{
					strOfflineType = string.Format(Resource2.PLCTypeError, (int)device.PlcTypee, device.PlcTypee);
					return false;
				}
				if (!device.PlcM2AUStatus.IsOnline())
				{
					strOfflineType = string.Format("{0}", (device.PlcM2AUStatus as Device.PlcBase).ConnectStatusStr);
					return false;
				}
			}
			else if (this.StartModee == SystemSet.StartMode.CCD_SinglePoint || this.StartModee == SystemSet.StartMode.BTS_GetAI || this.StartModee == SystemSet.StartMode.BTS_APP_PIEF || this.StartModee == SystemSet.StartMode.LY_Auto_C143_3YLED)
			{
				Device device = null;
				if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref device))
				{
					return false;
				}
			}
			else if (this.StartModee == SystemSet.StartMode.PwrFailure || this.StartModee == SystemSet.StartMode.Resistance_MR || this.StartModee == SystemSet.StartMode.Resistance_EXMR || this.StartModee == SystemSet.StartMode.Resistance_MR_Short || this.StartModee == SystemSet.StartMode.Resistance_EXMR_Short || this.StartModee == SystemSet.StartMode.OCV_MR || this.StartModee == SystemSet.StartMode.OCV_EXMR || this.StartModee == SystemSet.StartMode.OCV_MR_Short || this.StartModee == SystemSet.StartMode.OCV_EXMR_Short)
			{
				// For power-failure and the MR/EXMR resistance and OCV modes, every listed device
				// must be online with an SM_HC PLC whose MiniCell status is online.
				List<Device> listDevOffline = new List<Device>();
				foreach (int devID in this._listFistureStatus[nFixIndex].ListDevID)
				{
					listDevOffline.Add(this._client.LookForDev(this.DeviceType, (ushort)((byte)devID)));
				}
				foreach (Device dev in listDevOffline)
				{
					if (dev == null || !dev.IsOnline)
					{
						strOfflineType = Resource.zwjOffline;
						return false;
					}
					if (dev.PlcTypee != Device.PlcType.PLC_SM_HC)
					{
						strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
						return false;
					}
					if (!dev.PlcMiniCellStatus.IsOnline())
					{
						strOfflineType = string.Format("{0}", (dev.PlcMiniCellStatus as Device.PlcBase).ConnectStatusStr);
						return false;
					}
				}
			}
			else if (this.StartModee == SystemSet.StartMode.NfcReadWrite)
			{
				// NFC mode first needs the KBObjectconent connection to exist and be connected.
				if (this.KBObjectconent != null)
				{
					if (!this.KBObjectconent.Connected)
					{
						strOfflineType = Resource.LogServerDisconnect;
						return false;
					}
				}
				else
				{
					strOfflineType = Resource.LogclientNotCreated;
					return false;
				}
				// This branch passes when at least one of the fixture's devices is online, whereas
				// the list branches above fail on any offline device; an empty device list counts
				// as all offline.
				bool allOffline = true;
				foreach (int devID in this._listFistureStatus[nFixIndex].ListDevID)
				{
					Device device = this._client.LookForDev(this.DeviceType, (ushort)((byte)devID));
					if (device != null && device.IsOnline)
					{
						allOffline = false;
						break;
					}
				}
				if (allOffline)
				{
					strOfflineType = Resource.AllzwjDisconnect;
					return false;
				}
			}
			else if (this.StartModee == SystemSet.StartMode.ReadStepTimeFile || this.StartModee == SystemSet.StartMode.BTS_AgingTest_key_Stage_Pre_1_StepCheck)
			{
				// The device comes from the first FixtureConfig whose one-based FixID matches, not
				// from CheckDevOnline.
				var selectedFixtures = from f in this._config.ListFixtureConfig
				where f.FixID == nFixIndex + 1
				select f;
				if (selectedFixtures.Count<FixtureConfig>() < 1)
				{
					// No matching fixture config returns false and leaves strOfflineType as the
					// caller passed it.
					return false;
				}
				Device device = this.Client.LookForDev(this.DeviceType, selectedFixtures.ToList<FixtureConfig>()[0].DevID);
				if (device == null || !device.IsOnline)
				{
					strOfflineType = Resource.zwjOffline;
					return false;
				}
				if (!device.PlcJN.IsOnline())
				{
					strOfflineType = string.Format("{0}", (device.PlcJN as Device.PlcBase).ConnectStatusStr);
					return false;
				}
			}
			else if (this.StartModee == SystemSet.StartMode.LY_Shorting)
			{
				Device device = null;
				if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref device))
				{
					return false;
				}
				// Same NoPLCConnect rule as the 3PT EX branch: with it set, only the device's
				// online state is checked.
				if (!this._config.NoPLCConnect)
				{
					if (device.PlcTypee != Device.PlcType.PLC_Shorting_Mini)
					{
						strOfflineType = string.Format(Resource2.PLCTypeError, (int)device.PlcTypee, device.PlcTypee);
						return false;
					}
					if (!device.PlcStatus_shortingM.IsOnline())
					{
						strOfflineType = string.Format("{0}", (device.PlcStatus_shortingM as Device.PlcBase).ConnectStatusStr);
						return false;
					}
				}
			}
			else
			{
				if (this.StartModee == SystemSet.StartMode.OCV3PT_Shorting || this.StartModee == SystemSet.StartMode.LY_OCV_3PTEX_Single)
				{
					// These two modes are reported ready without any device check.
					return true;
				}
				if (this.StartModee == SystemSet.StartMode.PackingRecipeRead || this.StartModee == SystemSet.StartMode.BTS_Top_side_XJ_215)
				{
					Device device = null;
					if (!this.CheckDevOnline(nFixIndex, ref strOfflineType, ref device))
					{
						return false;
					}
					// Here the fixture's own PLCOnline flag decides, and a false flag returns
					// without setting a reason.
					if (!this._listFistureStatus[nFixIndex].PLCOnline)
					{
						return false;
					}
				}
				else if (this.StartModee == SystemSet.StartMode.T8T8_Standard_88CHs_TSC || this.StartModee == SystemSet.StartMode.T8T8_4_CHs_TSC || this.StartModee == SystemSet.StartMode.BTS_PulseMachine)
				{
					// T8T8 and pulse modes check every listed device, as in the other multi-device
					// branches, against the T8T8 pack PLC type.
					List<Device> listDevOffline = new List<Device>();
					foreach (int devID in this._listFistureStatus[nFixIndex].ListDevID)
					{
						listDevOffline.Add(this._client.LookForDev(this.DeviceType, (ushort)((byte)devID)));
					}
					foreach (Device dev in listDevOffline)
					{
						if (dev == null || !dev.IsOnline)
						{
							strOfflineType = Resource.zwjOffline;
							return false;
						}
						if (dev.PlcTypee != Device.PlcType.T8T8_8_8_8_8_8_Pack)
						{
							strOfflineType = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
							return false;
						}
						if (!dev.PlcStatusMTWs.IsOnline())
						{
							strOfflineType = string.Format("{0}", (dev.PlcStatusMTWs as Device.PlcBase).ConnectStatusStr);
							return false;
						}
					}
				}
				else
				{
					// Any other start mode is reported as unsupported, with the mode's display
					// text.
					strOfflineType = string.Format(Resource1.Unsupported, SystemSet.Text(this.StartModee));
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Maps a zero-based fixture index to a one-based device ID by integer division by
		/// FixCountEachDev. With 4 fixtures per device, indexes 0 to 3 give device 1 and index 5
		/// gives 5/4 + 1 = 2. On success dev holds the found device; on failure it may be null and
		/// strOfflineType is set. FixCountEachDev must be above zero.
		/// </summary>
		private bool CheckDevOnline(int nFixIndex, ref string strOfflineType, ref Device dev)
		{
			ushort devID = (ushort)(nFixIndex / this.Config.FixCountEachDev + 1);
			dev = this.Client.LookForDev(this.DeviceType, devID);
			if (dev == null || !dev.IsOnline)
			{
				strOfflineType = Resource.zwjOffline;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Creates the monthly output statistics table if absent; IF NOT EXISTS lets SaveToOutput
		/// call it on every save. The primary key on formation name and barcode allows one row per
		/// barcode in each formation.
		/// </summary>
		private void CreateOutPutTable(string strTableName)
		{
			string sql = "CREATE TABLE IF NOT EXISTS " + strTableName + " ( `formation_name` varchar(40) NOT NULL DEFAULT '',`barcode` varchar(40) NOT NULL DEFAULT '' ,`fix_id` int(10) unsigned NOT NULL DEFAULT '0' ,`fix_chl_id` int(10) unsigned NOT NULL DEFAULT '0' ,`dev_type` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`dev_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`test_id` int(10) unsigned NOT NULL DEFAULT '0' , `result` int(10) NOT NULL DEFAULT '0' , `start_time` datetime DEFAULT NULL,`upd_dt` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP , PRIMARY KEY(`formation_name`,`barcode`),  KEY `dev_type` (`dev_type`), KEY `dev_id` (`dev_id`), KEY `unit_id` (`unit_id`),KEY `chl_id` (`chl_id`), KEY `start_time` (`start_time`), KEY `result` (`result`), KEY `upd_dt` (`upd_dt`)) ENGINE = InnoDB;";
			MySqlHelper.ExecuteNonQuery(this._client.SvrIP, sql);
		}

		/// <summary>
		/// The second table, holding tray, end time, NG reasons and remarks per channel, is only
		/// created for L52 auto projects, matching the only path that fills it.
		/// </summary>
		private void CreateOutPutTable_2(string strTableName_2)
		{
			if (SystemSet.IsL52AutoProject(this._sysConfig.sysSet.StartModee))
			{
				string sql = "CREATE TABLE IF NOT EXISTS " + strTableName_2 + " ( `tray` varchar(40) NOT NULL DEFAULT '' ,`end_time` datetime DEFAULT NULL,`chl_ng_reason` longtext,`chl_remarks` longtext,`dev_type` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`dev_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`test_id` int(10) unsigned NOT NULL DEFAULT '0' , KEY `dev_type` (`dev_type`), KEY `dev_id` (`dev_id`), KEY `unit_id` (`unit_id`),KEY `chl_id` (`chl_id`) ) ENGINE = InnoDB DEFAULT CHARSET=latin1; ";
				MySqlHelper.ExecuteNonQuery(this._client.SvrIP, sql);
			}
		}

		/// <summary>
		/// Builds statistics SQL for a finished fixture channel by channel, following the positions
		/// of fix.Result, and queues it for the save thread. A channel that lacks a test ID,
		/// channel record, barcode or start time is logged and skipped, while the others are still
		/// saved.
		/// </summary>
		private void SaveToOutput(FixtureStatus fix)
		{
			try
			{
				// Without a formation name the fixture is logged and nothing is saved; a null
				// Result also saves nothing, without a log entry.
				if (string.IsNullOrWhiteSpace(fix.FormationName))
				{
					LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，化成名为空", fix.FixtureID));
				}
				else
				{
					if (fix.Result != null)
					{
						// Table names carry the current year and month as "_yyyyMM", so rows go to
						// the table of the month in which the save runs.
						string tableName = "OutputStatistics" + DateTime.Now.ToString("_yyyyMM");
						this.CreateOutPutTable(tableName);
						string tableName_ = "OutputStatistics_2" + DateTime.Now.ToString("_yyyyMM");
						this.CreateOutPutTable_2(tableName_);
						DevType.type devType = default(DevType.type);
						// chlConfig is indexed by the same position as fix.Result, so it must have
						// at least as many entries as there are results.
						List<FixtureConfig> chlConfig = this._config.GetChlConfig(fix.FixtureID - 1);
						List<string> listSql = new List<string>();
						List<string> listSql_ = new List<string>();
						string startTime = string.Empty;
						bool getMultiStartTime = false;
						// In these modes the start time is read once, from the first channel that
						// gives one, and reused for the rest; in other modes it is read for every
						// channel.
						if (SystemSet.IsWX(this.StartModee) || this.StartModee == SystemSet.StartMode.LY_Resistance_3PT || this.StartModee == SystemSet.StartMode.LY_OCV_3PT || this.StartModee == SystemSet.StartMode.SOC || this.StartModee == SystemSet.StartMode.LY_Capacity_3PT)
						{
							getMultiStartTime = true;
						}
						for (int i = 0; i < fix.Result.Count<int>(); i++)
						{
							FixtureConfig config = chlConfig[i];
							// For Resistance_MR_Short and Resistance_EXMR, channels whose result
							// equals the configured OK code are skipped, so only non-OK channels
							// are recorded.
							if (!((this.StartModee == SystemSet.StartMode.Resistance_MR_Short || this.StartModee == SystemSet.StartMode.Resistance_EXMR) && fix.Result[i] == this._config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK]))
							{
								uint testID = this.GetTestID(fix, config);
								// A test ID of zero means none was found, and the channel is
								// skipped.
								if (testID == 0u)
								{
									LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取测试ID失败", fix.FixtureID, config.Remark));
								}
								else
								{
									Channel chl = this.LookForChl(fix.FixtureID, config, false);
									if (chl == null)
									{
										LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取通道信息失败", fix.FixtureID, config.Remark));
									}
									else
									{
										string barcode = Common.MySql.GetBarcode(this._client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID);
										if (string.IsNullOrWhiteSpace(barcode))
										{
											LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取条码失败", fix.FixtureID, config.Remark));
										}
										else
										{
											// A failed start-time read skips this channel through
											// continue; startTime stays empty, so with
											// getMultiStartTime the next channel tries again.
											if (string.IsNullOrWhiteSpace(startTime) || !getMultiStartTime)
											{
												startTime = Common.MySql.GetStartTime(this._client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID);
												if (string.IsNullOrWhiteSpace(startTime))
												{
													LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取启动时间失败", fix.FixtureID, config.Remark));
													continue;
												}
											}
											string strChlRemarks = "";
											// The remarks dictionary is keyed by one-based channel
											// number, hence i + 1.
											if (fix.dicChlAndMesAnalyticThrowParameter.ContainsKey(i + 1))
											{
												string strMesAnalyticThrowParameter = fix.dicChlAndMesAnalyticThrowParameter[i + 1];
												// A trailing backslash gets "_" added so it can't
												// escape the closing quote when the remark is put
												// into SQL.
												if (strMesAnalyticThrowParameter.EndsWith("\\", StringComparison.Ordinal))
												{
													strMesAnalyticThrowParameter += "_";
												}
												strChlRemarks = strMesAnalyticThrowParameter;
											}
											if (this.StartModee == SystemSet.StartMode.Resistance_MR_Short || this.StartModee == SystemSet.StartMode.LY_Auto_RectangularReel || this.StartModee == SystemSet.StartMode.Resistance_EXMR)
											{
												// These modes take the tray code from the tray
												// window before it is used below.
												fix.TrayCode = fix.TrayCodeWnd.TrayCode;
											}
											// L52 projects fetch a tray ID when none is set; the
											// flow type also returned is not used here.
											if (SystemSet.IsL52AutoProject(this.StartModee) && string.IsNullOrWhiteSpace(fix.TrayCode))
											{
												string Tray = "";
												string FlowType = "";
												this.GetTrayIdAndFlowType(fix, ref Tray, ref FlowType);
												fix.TrayCode = Tray;
											}
											if (SystemSet.IsWX(this.StartModee))
											{
												this.RecordChlNGCountToSql(fix.FixtureID, chl, fix.Result[i]);
											}
											// devType keeps the type of the last saved channel and
											// is reused for the lock-barcode rows below; it stays
											// at its default if no channel was saved.
											devType = chl.DevType;
											// Each saved channel adds statistics SQL to listSql
											// and a result update for step_vol_data to listSql_;
											// neither list is run here.
											this.SaveToOutputSingle(tableName, fix.FormationName, fix.FixtureID, i, barcode, startTime, chl, testID, fix.Result[i], listSql);
											this.UpdateResultTostep_vol_data(fix.FormationName, fix.Result[i], chl, listSql_);
											if (SystemSet.IsL52AutoProject(this._sysConfig.sysSet.StartModee))
											{
												// A missing end time is logged but does not stop the
												// row: the current local time in default string form
												// is used instead.
												string endTime = Common.MySql.GetEndTime(this._client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID);
												if (string.IsNullOrWhiteSpace(endTime))
												{
													LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取结束时间失败", fix.FixtureID, config.Remark));
													endTime = DateTime.Now.ToString();
												}
												string strChlNgReason = "";
												List<Tuple<int, string>> listChlProInfo = Common.MySql.GetChlProInfo(this._client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID);
												// Step info is loaded once per fixture, on the first
												// channel that needs it, and reused for later
												// channels.
												if (fix.ListStepInfo.Count <= 0)
												{
													this.GetStepInfo(fix, chl, testID);
												}
												if (fix.ListStepInfo.Count > 0)
												{
													foreach (Tuple<int, string> chlInfo in listChlProInfo)
													{
														// Each entry from GetChlProInfo pairs a step index
														// with a text. Only indexes below the step-info
														// count are looked up, and the first step-info tuple
														// with the same index supplies the step number
														// (Item3) and the type (Item2).
														if (chlInfo.Item1 < fix.ListStepInfo.Count)
														{
														    var keuStepInfo = from f in fix.ListStepInfo
														    where f.Item1 == chlInfo.Item1
														    select f;
													        IEnumerable<Tuple<int, Common.StepType.type, int>> matchingSteps = keuStepInfo.ToList();
															if (matchingSteps.Count<Tuple<int, Common.StepType.type, int>>() >= 1)
															{
																int nStepID = matchingSteps.ToList<Tuple<int, Common.StepType.type, int>>()[0].Item3;
																string strType = "";
																// A JC_JudgNG step is described as lying between
																// step n and n+1, so n = 3 gives 3 and 4; other
																// types name step n alone. Each part ends with ";"
																// and the parts are joined in order.
																if (matchingSteps.ToList<Tuple<int, Common.StepType.type, int>>()[0].Item2 == Common.StepType.type.JC_JudgNG)
																{
																	strType = string.Format("第{0}-{1}工步之间 ", nStepID, nStepID + 1);
																}
																else
																{
																	strType = string.Format("第{0}工步 ", nStepID);
																}
																strChlNgReason = strChlNgReason + strType + chlInfo.Item2 + ";";
															}
														}
													}
												}
												// End time, remarks, tray code and NG reason go to
												// SaveToOutputSingle_2, which adds its statement to
												// the same listSql as the main row.
												AutoLine.SaveToOutputSingleInfo temp_SaveToOutputSingleInfo = new AutoLine.SaveToOutputSingleInfo();
												temp_SaveToOutputSingleInfo.strEndTime = endTime;
												temp_SaveToOutputSingleInfo.strChlRemarks = strChlRemarks;
												temp_SaveToOutputSingleInfo.TrayCode = fix.TrayCode;
												temp_SaveToOutputSingleInfo.strChlNgReason = strChlNgReason;
												this.SaveToOutputSingle_2(tableName_, chl, testID, temp_SaveToOutputSingleInfo, listSql);
											}
										}
									}
								}
							}
						}
						// LY 3PT projects also save a row for every locked barcode on the fixture,
						// with a zero test ID and the minimum DateTime as start time.
						if (SystemSet.IsLY3PtProj(this.StartModee))
						{
							foreach (BarcodeDefine lock_ in fix.LockBarcode)
							{
								DateTime startTime_ = DateTime.MinValue;
								string strStartTime = startTime_.ToString("yyyy-MM-dd HH:mm:ss");
								Channel temp_chl = new Channel();
								temp_chl.DevType = devType;
								temp_chl.DevID = lock_.DevID;
								temp_chl.UnitID = lock_.UnitID;
								temp_chl.ChlID = lock_.ChlID;
								// Even unit IDs are shifted by 16 channels: unit 1, channel 5
								// gives index 4, and unit 2, channel 5 gives 4 + 16 = 20.
								int ni = lock_.ChlID - 1;
								if (lock_.UnitID % 2 == 0)
								{
									ni = lock_.ChlID - 1 + 16;
								}
								uint testID = 0u;
								int isReal = 1;
								// A locked position without a barcode gets a generated "Vir"
								// barcode made of the current time plus the one-based index in
								// three digits (index 20 gives "021"). Its result is saved as 0
								// instead of 1, and the generated code is written back into lock_.
								if (string.IsNullOrWhiteSpace(lock_.Barcode))
								{
									isReal = 0;
									lock_.Barcode = string.Format("Vir{0}{1:D3}", DateTime.Now.ToString("yyMMddHHmmss"), ni + 1);
								}
								this.SaveToOutputSingle(tableName, fix.FormationName, fix.FixtureID, ni, lock_.Barcode, strStartTime, temp_chl, testID, isReal, listSql);
							}
						}
						// The save thread is created once, on the first save, as a background
						// thread so it does not keep the process alive at exit.
						if (this._threadSaveOutPut == null)
						{
							this._threadSaveOutPut = new Thread(new ThreadStart(this.RunThreadSaveOutPut));
							this.RefreshLanguage();
							this._threadSaveOutPut.IsBackground = true;
							this._threadSaveOutPut.Start();
						}
						object lockOutPutSql = this._lockOutPutSql;
						// The statements, SaveOutFix and the fixture list entry are added under
						// one lock, so a thread that takes _lockOutPutSql sees them together.
						lock (lockOutPutSql)
						{
							this._listOutPutSql.AddRange(listSql);
							this.SaveOutFix = fix;
							this._listSaveOutFix.Add(fix);
						}
						lockOutPutSql = this._lockOutPutCapSql;
						// The step_vol_data updates use a separate lock and list, so they are
						// added apart from the statistics statements.
						lock (lockOutPutSql)
						{
							this._listOutPutCapSql.AddRange(listSql_);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the save with a log entry; statements built so far are
				// dropped if it happens before they are queued.
				LogFile.LogErr("SaveToOutput异常" + ex.ToString());
			}
		}
	}
}
