/*
 * Builds MES web-service addresses for each start mode and runs the export of one fixture's
 * per-channel results. PrefixCompletion adds a service path to a configured prefix. GetInitMesUrl
 * gives full default addresses keyed by MesUrlTypeText. GetMesUrlType and GetMesUrlConfigType
 * choose which URL types and configuration styles a mode offers, and GetSite reads the MES site
 * according to the selected style. The export runs ExportM2AuData, then ExportCdiskChlTemPressure
 * (check data, write files, back up), then GetBatteryCellFinish and GetBatteryCellData for each
 * channel. Failures are reported through SendTip and LogFile and become a false return or an early
 * exit, not an exception to the caller.
 */
using BatMes;
using BatMes.Service.Model;
using Common;
using Common.Ndc;
using Common.Resource;
using Interface;
using System;
using System.Collections.Generic;
using System.IO;
using Leaver = Common.Log.Leaver;
using StartMode = Common.SystemSet.StartMode;
namespace AutoLine
{
	public partial class AutoLine
	{
		/// <summary>
		/// Appends the service path for t to strPrefix. For example, prefix P with CompleteProcess
		/// gives P + "/meswebservice/CtiCompleteProcessLotForEachServiceService?wsdl".
		/// MachineIntegration, dataCollectForResource and processLotStart all get the same path.
		/// </summary>
		private static string PrefixCompletion(string strPrefix, StartMode startMode, MesUrlType t)
		{
			// Types with no branch below, such as getCellListByTrayId and getChannelStatus, return
			// this empty string rather than the bare prefix.
			string text = "";
			if (t == MesUrlType.CellTestIntegration)
			{
				text = strPrefix + "/meswebservice/CellTestIntegrationServiceService?wsdl";
			}
			else if (t == MesUrlType.start)
			{
				// startMode changes the result only for start and postICResult, where XWDDMaterial
				// uses its client-API action paths instead of the WSDL services.
				if (startMode == StartMode.XWDDMaterial)
				{
					text = strPrefix + "/ifactory/lw/client/clientAPI!fetchCabinetInfoDCR.action";
				}
				else
				{
					text = strPrefix + "/manufacturing-papiservices/SfcStartServiceWSService?wsdl";
				}
			}
			else if (t == MesUrlType.postICResult)
			{
				if (startMode == StartMode.XWDDMaterial)
				{
					text = strPrefix + "/ifactory/lw/client/clientAPI!dataCollection_offline_DCR.action";
				}
				else
				{
					text = strPrefix + "/meswebservice/MiPostICResultExServiceService?wsdl";
				}
			}
			else if (t == MesUrlType.CompleteProcess)
			{
				text = strPrefix + "/meswebservice/CtiCompleteProcessLotForEachServiceService?wsdl";
			}
			else if (t == MesUrlType.CtiGetProcessFilePathAndStepByTrayId)
			{
				text = strPrefix + "/meswebservice/CtiGetProcessFilePathAndStepByTrayIdServiceService?wsdl";
			}
			else if (t == MesUrlType.ctiGetSortingInfo)
			{
				text = strPrefix + "/meswebservice/CtiGetSortingInfoServiceService?wsdl";
			}
			else if (t == MesUrlType.miDataCollectForProcessLotForEach)
			{
				text = strPrefix + "/meswebservice/MiDataCollectForProcessLotForEachServiceService?wsdl";
			}
			else if (t == MesUrlType.validate)
			{
				text = strPrefix + "/ifactory/lw/client/clientAPI!validateDcr.action";
			}
			else if (t == MesUrlType.MachineIntegration)
			{
				text = strPrefix + "/meswebservice/MachineIntegrationServiceService?wsdl";
			}
			else if (t == MesUrlType.dataCollectForResource)
			{
				text = strPrefix + "/meswebservice/MachineIntegrationServiceService?wsdl";
			}
			else if (t == MesUrlType.getOCVValue)
			{
				text = strPrefix + "/meswebservice/MiBatchStartAndGetParameterServiceService?wsdl";
			}
			else if (t == MesUrlType.getOCVTime)
			{
				text = strPrefix + "/meswebservice/MiDGChargeServiceService?wsdl";
			}
			else if (t == MesUrlType.processLotStart)
			{
				text = strPrefix + "/meswebservice/MachineIntegrationServiceService?wsdl";
			}
			return text;
		}

		/// <summary>
		/// Returns the site only when the selected configuration style can supply one; otherwise
		/// strMesSite stays empty and the result is false.
		/// </summary>
		public static bool GetSite(FixtureStatus fix, AutoLineSysConfig config, out string strMesSite)
		{
			strMesSite = "";
			// Both global styles share config.MesSite. A blank or whitespace-only value falls
			// through to the false return.
			if (config.selectMesUrlConfigType == MesUrlConfigType.urlPrefix || config.selectMesUrlConfigType == MesUrlConfigType.urlDetailed)
			{
				if (!string.IsNullOrWhiteSpace(config.MesSite))
				{
					strMesSite = config.MesSite;
					return true;
				}
			}
			else if (config.selectMesUrlConfigType == MesUrlConfigType.regionUrlPrefix)
			{
				// Regional styles look up the fixture's MesRegionName in the dictionary that
				// matches the style. A null dictionary or a missing region gives false.
				if (config.DirRegionMesUrlregionUrlPrefixNow != null && config.DirRegionMesUrlregionUrlPrefixNow.ContainsKey(fix.MesRegionName))
				{
					RegionalMes regionalMes = config.DirRegionMesUrlregionUrlPrefixNow[fix.MesRegionName];
					// Unlike the global branch, RegionSite is not checked for blank text, so true
					// can come back with an empty site.
					strMesSite = regionalMes.RegionSite;
					return true;
				}
			}
			else if (config.selectMesUrlConfigType == MesUrlConfigType.regionUrlDetailed && config.DirRegionMesUrlregionUrlDetailedNow != null && config.DirRegionMesUrlregionUrlDetailedNow.ContainsKey(fix.MesRegionName))
			{
				RegionalMes regionalMes2 = config.DirRegionMesUrlregionUrlDetailedNow[fix.MesRegionName];
				strMesSite = regionalMes2.RegionSite;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Any mode not named here falls back to the same prefix as AldetorMesMoreLine3Pt.
		/// </summary>
		public static string GetMesUrlPrefix(StartMode startMode)
		{
			// The QH check comes first, so any mode that IsQHAutoProject accepts gets this prefix
			// even if a later branch names it. Each prefix matches the host used by the same mode
			// in GetInitMesUrl.
			string result = "";
			if (SystemSet.IsQHAutoProject(startMode))
			{
				result = "http://mes-a.example:8103";
			}
			else if (startMode == StartMode.XWDDMaterial)
			{
				result = "http://203.0.113.40:8070";
			}
			else if (startMode == StartMode.SortingMonitoring || startMode == StartMode.SortingCapMonitoring)
			{
				result = "http://172.26.11.3:50000";
			}
			else if (startMode == StartMode.AldetorMesMoreLine3Pt)
			{
				result = "http://mes-b.example:8103";
			}
			else
			{
				result = "http://mes-b.example:8103";
			}
			return result;
		}

		/// <summary>
		/// Builds a new dictionary on each call, keyed by MesUrlTypeText. The QH set and the
		/// fallback set hold the same five service paths on different hosts. XWDDMaterial gets
		/// three client-API actions, and the two sorting modes get two and five entries.
		/// </summary>
		public static Dictionary<string, string> GetInitMesUrl(StartMode startMode)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			if (SystemSet.IsQHAutoProject(startMode))
			{
				dictionary.Add(MesUrlTypeText(MesUrlType.CellTestIntegration), "http://mes-a.example:8103/meswebservice/CellTestIntegrationServiceService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.start), "http://mes-a.example:8103/manufacturing-papiservices/SfcStartServiceWSService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.postICResult), "http://mes-a.example:8103/meswebservice/MiPostICResultExServiceService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.CompleteProcess), "http://mes-a.example:8103/meswebservice/CtiCompleteProcessLotForEachServiceService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.CtiGetProcessFilePathAndStepByTrayId), "http://mes-a.example:8103/meswebservice/CtiGetProcessFilePathAndStepByTrayIdServiceService?wsdl");
			}
			else if (startMode == StartMode.XWDDMaterial)
			{
				dictionary.Add(MesUrlTypeText(MesUrlType.validate), "http://203.0.113.40:8070/ifactory/lw/client/clientAPI!validateDcr.action");
				dictionary.Add(MesUrlTypeText(MesUrlType.start), "http://203.0.113.40:8070/ifactory/lw/client/clientAPI!fetchCabinetInfoDCR.action");
				dictionary.Add(MesUrlTypeText(MesUrlType.postICResult), "http://203.0.113.40:8070/ifactory/lw/client/clientAPI!dataCollection_offline_DCR.action");
			}
			else if (startMode == StartMode.SortingMonitoring)
			{
				dictionary.Add(MesUrlTypeText(MesUrlType.ctiGetSortingInfo), "http://172.26.11.3:50000/meswebservice/CtiGetSortingInfoServiceService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.miDataCollectForProcessLotForEach), "http://172.26.11.3:50000/meswebservice/MiDataCollectForProcessLotForEachServiceService?wsdl");
			}
			else if (startMode == StartMode.SortingCapMonitoring)
			{
				dictionary.Add(MesUrlTypeText(MesUrlType.ctiGetSortingInfo), "http://172.26.11.3:50000/meswebservice/CtiGetSortingInfoServiceService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.miDataCollectForProcessLotForEach), "http://172.26.11.3:50000/meswebservice/MiDataCollectForProcessLotForEachServiceService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.getOCVValue), "http://172.26.11.3:50000/meswebservice/MiBatchStartAndGetParameterServiceService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.getOCVTime), "http://172.26.11.3:50000/meswebservice/MiDGChargeServiceService?wsdl");
				// processLotStart is the only entry of this mode on a different host from its
				// siblings, so a single shared prefix cannot reproduce it.
				dictionary.Add(MesUrlTypeText(MesUrlType.processLotStart), "http://172.26.164.93:50000/meswebservice/MachineIntegrationServiceService?wsdl");
			}
			else if (startMode == StartMode.ResSearch_HX4_V2)
			{
				// getCellListByTrayId and getChannelStatus both point at the CellTestIntegration
				// service, on different hosts. PrefixCompletion has no case for these types, so
				// under a prefix style they resolve to an empty URL.
				dictionary.Add(MesUrlTypeText(MesUrlType.getCellListByTrayId), "http://172.26.11.3:50000/meswebservice/CellTestIntegrationServiceService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.getChannelStatus), "http://mes-c.example:50000/meswebservice/CellTestIntegrationServiceService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.miDataCollectForProcessLotForEach), "http://172.26.11.3:50000/meswebservice/MiDataCollectForProcessLotForEachServiceService?wsdl");
			}
			else if (startMode == StartMode.AldetorMesMoreLine3Pt)
			{
				// AldetorMesMoreLine3Pt needs only the data-collection-for-resource address.
				dictionary.Add(MesUrlTypeText(MesUrlType.dataCollectForResource), "http://mes-b.example:8103/meswebservice/MachineIntegrationServiceService?wsdl");
			}
			else
			{
				dictionary.Add(MesUrlTypeText(MesUrlType.CellTestIntegration), "http://mes-b.example:8103/meswebservice/CellTestIntegrationServiceService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.start), "http://mes-b.example:8103/manufacturing-papiservices/SfcStartServiceWSService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.postICResult), "http://mes-b.example:8103/meswebservice/MiPostICResultExServiceService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.CompleteProcess), "http://mes-b.example:8103/meswebservice/CtiCompleteProcessLotForEachServiceService?wsdl");
				dictionary.Add(MesUrlTypeText(MesUrlType.CtiGetProcessFilePathAndStepByTrayId), "http://mes-b.example:8103/meswebservice/CtiGetProcessFilePathAndStepByTrayIdServiceService?wsdl");
			}
			return dictionary;
		}

		/// <summary>
		/// Chooses the URL types offered for a mode. N2N has its own list here, but the prefix and
		/// default address methods have no N2N branch and give it their fallback values. Every mode
		/// not named, including ones IsQHAutoProject does not accept, gets QHMesUrlType.
		/// </summary>
		public static MesUrlType[] GetMesUrlType(StartMode startMode)
		{
			MesUrlType[] array;
			if (startMode == StartMode.N2N)
			{
				array = N2MesUrlType;
			}
			else if (startMode == StartMode.XWDDMaterial)
			{
				array = XWDMesUrlType;
			}
			else if (startMode == StartMode.SortingMonitoring)
			{
				array = SortingMMesUrlType;
			}
			else if (startMode == StartMode.SortingCapMonitoring)
			{
				array = SortingCapMMesUrlType;
			}
			else if (startMode == StartMode.ResSearch_HX4_V2)
			{
				array = HX4_DCRUrlType;
			}
			else if (startMode == StartMode.AldetorMesMoreLine3Pt)
			{
				array = UrlType_3pt;
			}
			else
			{
				array = QHMesUrlType;
			}
			return array;
		}

		/// <summary>
		/// Maps each configuration style to its display label. A value outside the four cases
		/// returns an empty string.
		/// </summary>
		public static string MesUrlConfigTypeToText(MesUrlConfigType t)
		{
			string result = string.Empty;
			switch (t)
			{
			case MesUrlConfigType.urlPrefix:
				result = "url前缀";
				break;
			case MesUrlConfigType.urlDetailed:
				result = "url详细";
				break;
			case MesUrlConfigType.regionUrlPrefix:
				result = "各区域url前缀";
				break;
			case MesUrlConfigType.regionUrlDetailed:
				result = "各区域url详细";
				break;
			}
			return result;
		}

		/// <summary>
		/// Inverse of MesUrlConfigTypeToText. Any unknown text, including empty, gives urlDetailed,
		/// so unlisted input is treated as the detailed single-URL style.
		/// </summary>
		public static MesUrlConfigType TextToMesUrlConfigType(string str)
		{
			MesUrlConfigType result = MesUrlConfigType.urlDetailed;
			switch (str)
			{
			case "url前缀":
				result = MesUrlConfigType.urlPrefix;
				break;
			case "url详细":
				result = MesUrlConfigType.urlDetailed;
				break;
			case "各区域url前缀":
				result = MesUrlConfigType.regionUrlPrefix;
				break;
			case "各区域url详细":
				result = MesUrlConfigType.regionUrlDetailed;
				break;
			}
			return result;
		}

		/// <summary>
		/// Only the two sorting monitoring modes get AllUrlConfigType. Every other mode gets
		/// CommonMesUrlConfigType.
		/// </summary>
		public static MesUrlConfigType[] GetMesUrlConfigType(StartMode startMode)
		{
			MesUrlConfigType[] array;
			if (startMode == StartMode.SortingCapMonitoring || startMode == StartMode.SortingMonitoring)
			{
				array = AllUrlConfigType;
			}
			else
			{
				array = CommonMesUrlConfigType;
			}
			return array;
		}

		private List<byte> ReadChlLockInfoFromXml(string sFilePath)
		{
			//兼容旧代码
			return new List<byte>();
		}

		private bool SaveChlLockInfoToXml(string sFilePath, List<byte> listChlLock)
		{
			//兼容旧代码
			return false;
		}

		/// <summary>
		/// Reports every channel as unlocked, whatever its arguments.
		/// </summary>
		private bool GetChlLockState(byte btDevType, ushort sDevID, byte btSubID, byte btChlID)
		{
			return false;
		}

		/// <summary>
		/// Exports files first and returns at once if that fails, before ListTestResult is touched.
		/// It then rebuilds ListTestResult with one FormationResult per started channel. The first
		/// channel whose barcode or data cannot be read stops the export, leaving fix.Errorr set,
		/// the list partial and Exported false. Exceptions are only logged, so Exported also stays
		/// false after one.
		/// </summary>
		private void ExportM2AuData(FixtureStatus fix)
		{
			try
			{
				if (!ExportCdiskChlTemPressure(fix))
				{
					return;
				}
				SendTip(fix.FixtureID, Leaver.Computer, Resource.Export0Send6);
				fix.ListTestResult.Clear();
				// FixtureID is 1-based while the configuration index is 0-based: fixture 3 reads
				// index 2.
				List<FixtureConfig> list = GetlistFixtureConfig(fix.FixtureID - 1);
				foreach (FixtureConfig item in list)
				{
					// Channels that EliminationNoStartChl rejects are skipped without any error or
					// result entry.
					if (!EliminationNoStartChl(fix, item))
					{
						continue;
					}
					string strBaterycell = "";
					uint nTestID = GetTestID(fix, item);
					if (!GetBatteryCellFinish(fix.FixtureID, item, nTestID, ref strBaterycell))
					{
						fix.Errorr = $"通道{item.Remark}导出数据失败";
						LogFile.LogErr(fix.Errorr);
						return;
					}
					string Ter_capacity = "";
					string Fi_voltage = "";
					if (!GetBatteryCellData(fix, item, ref Ter_capacity, ref Fi_voltage))
					{
						fix.Errorr = $"通道{item.Remark}导出数据失败";
						LogFile.LogErr(fix.Errorr);
						return;
					}
					Dictionary<BatMes.Enums.BatteryFcResultParameter, decimal> dic = new Dictionary<BatMes.Enums.BatteryFcResultParameter, decimal>();
					FormationResult formationResult = new FormationResult();
					// decimal.Parse uses the current culture. Empty or non-numeric text throws,
					// and the outer catch only logs it.
					dic.Add(BatMes.Enums.BatteryFcResultParameter.TerCapacity, decimal.Parse(Ter_capacity));
					dic.Add(BatMes.Enums.BatteryFcResultParameter.FiVoltage, decimal.Parse(Fi_voltage));
					formationResult.strBarcode = strBaterycell;
					formationResult.ChlNo = item.ChlID;
					if (_config.DebugMode)//测试模式不上传MES
					{
						// In debug mode each channel gets TestResult 0 and nothing is sent to MES.
						formationResult.TestResult = 0;
						fix.ListTestResult.Add(formationResult);
						continue;
					}
					else
					{
						BatMes.Service.SDK.Fc.FcRestful fcRestful = new BatMes.Service.SDK.Fc.FcRestful();
						throw new Exception("au未实现该调度功能");
					}
				}
				// Checked after the loop, so if the fixture's progress has left the three export
				// stages meanwhile, only a tip is sent and the fixture is not marked exported.
				if (fix.Progres != FixtureStatus.Progress.Export && fix.Progres != FixtureStatus.Progress.ExportDCR && fix.Progres != FixtureStatus.Progress.ExportSOC)
				{
					SendTip(fix.FixtureID, Leaver.Exporter, string.Format(Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
					return;
				}
				SendTip(fix.FixtureID, Leaver.Computer, Resource.Export0Send2);
				// Reached only on full success. It marks the fixture exported and resets the error
				// count that IsDataOk increments.
				fix.Exported = true;
				fix.ExportErrCnt = 0;
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Returns false, with a tip, when the channel cannot be found, the barcode for nTestID is
		/// blank, or reading it throws. On the blank-barcode failure strbatcell still holds that
		/// blank value.
		/// </summary>
		public bool GetBatteryCellFinish(int nFixID, FixtureConfig fixChl, uint nTestID, ref string strbatcell)
		{
			Channel channel = LookForChl(nFixID, fixChl, Share: false);
			if (channel == null)
			{
				SendTip(nFixID, Leaver.Exporter, string.Format(Resource1.Export1Send6, fixChl.Remark));
				return false;
			}
			try
			{
				strbatcell = GetBarcode(channel, nTestID);
				if (string.IsNullOrWhiteSpace(strbatcell))
				{
					SendTip(nFixID, Leaver.Exporter, string.Format(Resource1.ExportM2AU1Send2, fixChl.Remark));
					return false;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
				SendTip(nFixID, Leaver.Exporter, string.Format(Resource2.Export2Send1, fixChl.ChlID, ex.Message));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs the steps in a fixed order and stops at the first failure. IsDataOk also creates
		/// the formation directory that later steps write into. DischargeRecording gets both the AU
		/// test data and the xlsx summary. Backup runs last, only after every earlier step
		/// succeeded.
		/// </summary>
		public bool ExportCdiskChlTemPressure(FixtureStatus fix)
		{
			List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
			if (!IsDataOk(fix, listFixtureConfig))
			{
				return false;
			}
			if (!ExportEachChlDBFData(listFixtureConfig, fix))
			{
				return false;
			}
			if (StartModee == StartMode.DischargeRecording || StartModee == StartMode.UpDownCar)
			{
				if (!ExportAUTestData(fix))
				{
					return false;
				}
			}
			if (StartModee == StartMode.MSGN && !ExportSummaryFile_MSGN_Form(listFixtureConfig, fix))
			{
				return false;
			}
			if (StartModee == StartMode.DischargeRecording && !ZgdzxnySummaryFile(listFixtureConfig, fix))
			{
				return false;
			}
			if (!BackUpToCDisc(listFixtureConfig, fix))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// For ShunWang, DG and DCRMonitorCameFilm on double-sided setups, only the first half of
		/// the channels is kept, rounded down. For example, 9 entries copy indices 0 to 3.
		/// Otherwise the list from GetChlConfig is returned as is.
		/// </summary>
		public List<FixtureConfig> GetlistFixtureConfig(int nFixIndex)
		{
			List<FixtureConfig> list = new List<FixtureConfig>();
			List<FixtureConfig> chlConfig = _config.GetChlConfig(nFixIndex);
			if (StartModee == StartMode.ShunWang || StartModee == StartMode.DG || StartModee == StartMode.DCRMonitorCameFilm)
			{
				if (_config.IsDoubleSide)
				{
					for (int i = 0; i < (int)Math.Floor((double)chlConfig.Count / 2.0); i++)
					{
						// The copies carry only these six fields; any other field of FixtureConfig
						// keeps its default.
						list.Add(new FixtureConfig
						{
							ChlID = chlConfig[i].ChlID,
							DevID = chlConfig[i].DevID,
							FixID = chlConfig[i].FixID,
							Index = chlConfig[i].Index,
							Remark = chlConfig[i].Remark,
							UnitID = chlConfig[i].UnitID
						});
					}
				}
				else
				{
					list = chlConfig;
				}
			}
			else
			{
				list = chlConfig;
			}
			return list;
		}

		/// <summary>
		/// A blank formation name fails and counts toward ExportErrCnt. Unfinished channels
		/// reported by CheckFinishFlag block the export only in production mode; other modes go on
		/// with a warning tip. An exception sets fix.Errorr but does not increment ExportErrCnt.
		/// </summary>
		public bool IsDataOk(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(fix.FormationName))
				{
					fix.Errorr = string.Format(Resource.Export0Send3);
					SendTip(fix.FixtureID, Leaver.Exporter, fix.Errorr);
					fix.ExportErrCnt++;
					return false;
				}
				string text = string.Empty;
				bool Ok = true;
				CheckFinishFlag(fix, listFixtureConfig, ref text, ref Ok);
				if (!string.IsNullOrWhiteSpace(text))
				{
					LogFile.LogHit(string.Format(Resource2.ExportM2AU2Send1, fix.FixtureID, text));
				}
				if (!Ok && fix.Modee == FixtureStatus.Mode.production)
				{
					fix.ExportErrCnt++;
					return false;
				}
				if (Ok)
				{
					SendTip(fix.FixtureID, Leaver.Computer, string.Format(Resource.Export0Send4));
				}
				else
				{
					SendTip(fix.FixtureID, Leaver.Warning, string.Format(Resource.Export0Send5));
				}
				// The path is joined without a separator, so DefaultFormPath must end with one;
				// ZgdzxnySummaryFile joins it the same way. Create does nothing if the directory
				// already exists.
				DirectoryInfo directoryInfo = new DirectoryInfo(DefaultFormPath + fix.FormationName);
				directoryInfo.Create();
				return true;
			}
			catch (Exception ex)
			{
				fix.Errorr = "数据是否上传ok异常";
				LogFile.LogErr("数据是否上传ok异常：" + ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Opens the channel's NDC file from DicMainNdcPath by chlItem.Index; with no entry,
		/// FilePathMain stays unset and OpenFile decides the outcome. The finally block closes the
		/// file on every path, including a failed open.
		/// </summary>
		public bool GetBatteryCellData(FixtureStatus fix, FixtureConfig chlItem, ref string Ter_capacity, ref string Fi_voltage)
		{
			NdcFile ndcFile = new NdcFile();
			try
			{
				LogFile.LogHit(string.Format("导出夹具{0}通道{1}的测试数据", fix.FixtureID, chlItem.Remark));
				if (fix.DicMainNdcPath.ContainsKey(chlItem.Index))
				{
					ndcFile.FilePathMain = fix.DicMainNdcPath[chlItem.Index];
				}
				if (!ndcFile.OpenFile(true))
				{
					SendTip(fix.FixtureID, Leaver.Exporter, string.Format(Resource1.Byd8CH1Send3, chlItem.Remark));
					LogFile.LogErr(string.Format("导出数据失败，通道{0}打开ndc数据文件失败", chlItem.Remark));
					return false;
				}
				string strVolt = "";
				string strCap = "";

				// The record count from DataCount is passed to Seek to position the reader before
				// the values are read.
				uint count = ndcFile.DataCount();

				//AU数据
				if (DeviceType >= DevType.type.FTB2)
				{
					ndcFile.Seek(0, count, 0u, 0u);
					if (!ndcFile.IsOK())
					{
						// An invalid record returns false with no tip or log entry.
						return false;
					}
					int unitRange = ndcFile.CurStepRange();
					byte stepType = ndcFile.StepType();
					ToDisplayValue(ndcFile.Curr(), Unit.type.cur, unitRange);
					strVolt = ToDisplayValue(ndcFile.Volt(), Unit.type.vol, unitRange);
					// The step type chooses the capacity source: charge capacity for charge steps
					// and discharge capacity for every other step.
					if (Common.StepType.IsCharge((StepType.type)stepType))
					{
						strCap = ToDisplayValue(ndcFile.CCap(), Unit.type.cap, unitRange);
						ToDisplayValue(ndcFile.CEng(), Unit.type.meg, unitRange);
					}
					else
					{
						strCap = ToDisplayValue(ndcFile.DCap(), Unit.type.cap, unitRange);
						ToDisplayValue(ndcFile.DEng(), Unit.type.meg, unitRange);
					}
				}
				Ter_capacity = strCap;
				Fi_voltage = strVolt;
				return true;
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
				SendTip(fix.FixtureID, Leaver.Exporter, string.Format(Resource2.Export2Send1, chlItem.ChlID, ex.Message));
				return false;
			}
			finally
			{
				ndcFile.CloseFile();
			}
		}

		/// <summary>
		/// Writes SumFile.xlsx into the formation directory, with a sheet named SumFile filled by
		/// Zgdzxny_WriteSheet_SumFile. Save runs inside the using block, before the writer is
		/// disposed. Any exception is logged and tipped and returns false.
		/// </summary>
		private bool ZgdzxnySummaryFile(List<FixtureConfig> listFixtureConfig, FixtureStatus fix)
		{
			try
			{
				string arg = DefaultFormPath + fix.FormationName;
				string path = $"{arg}\\SumFile.xlsx";
				using (XlsxStreamWriter xlsxStreamWriter = new XlsxStreamWriter(path, false))
				{
					XlsxStreamWriter.UseSheet us = xlsxStreamWriter.OpenSheet("SumFile");
					Zgdzxny_WriteSheet_SumFile(listFixtureConfig, fix, us);
					xlsxStreamWriter.Save();
				}
				SendTip(fix.FixtureID, Leaver.Computer, $"汇总文件数据导出在:{path}");
				return true;
			}
			catch (Exception ex)
			{
				LogFile.LogErr("ZgdzxnySummaryFile Exception:" + ex.ToString());
				SendTip(fix.FixtureID, Leaver.Exporter, $"导出汇总文件数据异常:{ex.Message}");
				return false;
			}
		}
	}
}
