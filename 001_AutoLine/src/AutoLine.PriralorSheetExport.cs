/*
 * Builds per-fixture test exports from each channel's record file (opened through NdcFile).
 * ExportPriralor8Ch calls ExportSinglePriralor8Ch once per configured channel to collect DCIR
 * voltages, currents, times and a pass/fail code, then writes one CSV row per channel and saves
 * the shared _csvPriralor8Ch writer to _swPriralor8Ch. WriteSheet_Cycle calls the same per-channel
 * reader to fill a summary sheet. WriteSheet_Statis uses GetSaveNumListToStepFirstAndLast to pair
 * each step's first and last record into one row. GetBarcodePriralor8Ch copies a fixture's barcode
 * from the device status into the fixture. State is shared through _config, the CSV writer pair
 * and fields on FixtureStatus, and an export file must be created before rows are written and
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Windows;
using AutoLine;
using BatMes;
using Common;
using Common.Resource;
using Bramedor.BTS.Service;
using Upgrade;
using WCFManager;
using Common.Ndc;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using ZwjList;
using CommonMySql;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Interface;
using Network;
using DorveMex;
using System.ServiceModel;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using static Common.XlsxStreamWriter;
using Common.BTSJudgOKNG;
using static Common.SysSet;
using StepType = Common.StepType;

namespace AutoLine
{
	public partial class AutoLine
	{
		/// <summary>
		/// Returns current divided by capacity as a short text, or an empty string when the current
		/// text is blank or the capacity converts to zero.
		/// </summary>
		private string GetRate(string strCurr, string strMultCap)
		{
			if (string.IsNullOrWhiteSpace(strCurr))
			{
				return string.Empty;
			}

			double multipCap = SystemUnit.ToDisplayValue(strMultCap, Unit.UnitIndex.mAh);

			// Returning early here keeps the division below from producing Infinity or NaN text.
			if (multipCap == 0)
			{
				return string.Empty;
			}

			double curr = SystemUnit.ToDisplayValue(strCurr, Unit.UnitIndex.A);
			// "f2" rounds to two decimals, and the trims drop trailing zeros and a bare point:
			// 0.50 gives "0.5", 2.00 gives "2", 0.00 gives "0".
			return (curr / multipCap).ToString("f2").TrimEnd('0').TrimEnd('.');
		}

		/// <summary>
		/// Reads the step from the first channel in the list only. An empty list or a null step
		/// sends a tip and returns false, leaving step null.
		/// </summary>
		private bool GetStepChl(FixtureStatus fix, List<Channel> ListChannel, out Step step)
		{
			step = null;

			foreach (Channel chl in ListChannel)
			{
				step = GetStepInfo(chl);
				// The break stops the loop after the first channel, so the remaining channels are
				// never examined.
				break;
			}

			if (step == null)
			{
				SendTip(fix.FixtureID, Leaver.Computer, string.Format("导出数据失败，获取工步信息为空"));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Fills a summary sheet with one row per channel: header in row 1, channel i in row 2 + i,
		/// and 16 columns matching the headers array.
		/// </summary>
		private void WriteSheet_Cycle(FixtureStatus fix, List<Channel> ListChannel, UseSheet sheetCycle)
		{
			#region 创建表头
			ICellStyle styleTitle = sheetCycle.TitleStyle();
			ICellStyle normalStyle = sheetCycle.DefaultStyle();

			string[] headers = new string[]
				{
					"通道号",
					"电池条码",
					"充电容量(mAh)",
					"放电容量(mAh)",
					"充电能量(mWh)",
					"放电能量(mWh)",
					"测试日期",

					"V1(mV)",
					"放电时间(s)",
					"I1(mA)",
					"V2(mV)",
					"放电时间(s)",
					"I2(mA)",
					"△V(mV)",
					"△I(mA)",
					"DCIR(mΩ)",
				};

			// The sheet indexer is [row, column] and both are 1-based, so headers[0] lands in
			// column 1.
			for (int c = 0; c < headers.Length; c++)
			{
				sheetCycle[1, c + 1].Value = headers[c];
				sheetCycle[1, c + 1].CellStyle = styleTitle;
			}

			sheetCycle.SetColumnWidth(1, 10);
			sheetCycle.SetColumnWidth(2, 15);
			sheetCycle.SetColumnWidth(3, 15);
			sheetCycle.SetColumnWidth(4, 15);
			sheetCycle.SetColumnWidth(5, 15);
			sheetCycle.SetColumnWidth(6, 15);
			sheetCycle.SetColumnWidth(7, 18);

			sheetCycle.SetColumnWidth(8, 12);
			sheetCycle.SetColumnWidth(9, 15);
			sheetCycle.SetColumnWidth(10, 12);
			sheetCycle.SetColumnWidth(11, 12);
			sheetCycle.SetColumnWidth(12, 15);
			sheetCycle.SetColumnWidth(13, 12);
			sheetCycle.SetColumnWidth(14, 12);
			sheetCycle.SetColumnWidth(15, 12);

			sheetCycle.SetColumnWidth(16, 15);
			#endregion

			// FixtureID is 1-based while the configuration lookup takes a 0-based fixture index.
			List<FixtureConfig> lstConfig = _config.GetChlConfig(fix.FixtureID - 1);

			for (int i = 0; i < ListChannel.Count; i++)
			{
				FixtureConfig cfgItem = GetFixtureConfigToChannel(lstConfig, ListChannel[i]);
				// Rows are keyed by the channel's position i, not by a running count, so a channel
				// without a configuration leaves its row blank instead of moving later rows up.
				if (cfgItem == null)
				{
					continue;
				}


				// Each call opens and closes that channel's record file. When a read fails, the
				// partly filled result is still written, so its defaults show in the row.
				DcrParam s = ExportSinglePriralor8Ch(fix, cfgItem);

				sheetCycle[2 + i, 1].Value = string.Format("{0}-{1}-{2}", ListChannel[i].DevID, ListChannel[i].UnitID, ListChannel[i].ChlID);
				sheetCycle[2 + i, 1].CellStyle = normalStyle;

				sheetCycle[2 + i, 2].Value = s.Barcode;
				sheetCycle[2 + i, 2].CellStyle = normalStyle;

				sheetCycle[2 + i, 3].Value = s.ChargingCapacity.ToString("0.00");
				sheetCycle[2 + i, 3].CellStyle = normalStyle;

				sheetCycle[2 + i, 4].Value = s.DischargeCapacity.ToString("0.00");
				sheetCycle[2 + i, 4].CellStyle = normalStyle;

				sheetCycle[2 + i, 5].Value = s.ChargingEnergy.ToString("0.00");
				sheetCycle[2 + i, 5].CellStyle = normalStyle;

				sheetCycle[2 + i, 6].Value = s.DischargeEnergy.ToString("0.00");
				sheetCycle[2 + i, 6].CellStyle = normalStyle;

				sheetCycle[2 + i, 7].Value = s.TestTime;
				sheetCycle[2 + i, 7].CellStyle = normalStyle;

				sheetCycle[2 + i, 8].Value = s.V1.ToString("0.00");
				sheetCycle[2 + i, 8].CellStyle = normalStyle;

				// V1Time and V2Time go under the two discharge-time headers, in columns 9 and 12.
				sheetCycle[2 + i, 9].Value = s.V1Time.ToString("0.00");
				sheetCycle[2 + i, 9].CellStyle = normalStyle;

				sheetCycle[2 + i, 10].Value = s.I1.ToString("0.00");
				sheetCycle[2 + i, 10].CellStyle = normalStyle;

				sheetCycle[2 + i, 11].Value = s.V2.ToString("0.00");
				sheetCycle[2 + i, 11].CellStyle = normalStyle;

				sheetCycle[2 + i, 12].Value = s.V2Time.ToString("0.00");
				sheetCycle[2 + i, 12].CellStyle = normalStyle;

				sheetCycle[2 + i, 13].Value = s.I2.ToString("0.00");
				sheetCycle[2 + i, 13].CellStyle = normalStyle;

				sheetCycle[2 + i, 14].Value = s.DV.ToString("0.00");
				sheetCycle[2 + i, 14].CellStyle = normalStyle;

				sheetCycle[2 + i, 15].Value = s.DI.ToString("0.00");
				sheetCycle[2 + i, 15].CellStyle = normalStyle;

				sheetCycle[2 + i, 16].Value = s.DCIR.ToString("0.00");
				sheetCycle[2 + i, 16].CellStyle = normalStyle;
			}
		}

		/// <summary>
		/// Writes one row per step per channel with start and end readings, sorted by step number
		/// and then by channel configuration index.
		/// </summary>
		private void WriteSheet_Statis(FixtureStatus fix, List<Channel> ListChannel, UseSheet sheetStatis)
		{
			#region 创建表头
			ICellStyle styleTitle = sheetStatis.TitleStyle();
			ICellStyle normalStyle = sheetStatis.DefaultStyle();

			string[] headers = new string[]
				{
					"通道号",
					"电池条码",
					"步次",
					"模式",

					"开始电压(mV)",
					"开始电流(mA)",
					"开始容量(mAh)",
					"开始能量(mWh)",
					"开始时间(Sec)",

					"结束电压(mV)",
					"结束电流(mA)",
					"结束容量(mAh)",
					"结束能量(mWh)",
					"结束时间(Sec)",
				};

			for (int c = 0; c < headers.Length; c++)
			{
				sheetStatis[1, c + 1].Value = headers[c];
				sheetStatis[1, c + 1].CellStyle = styleTitle;
			}


			sheetStatis.SetColumnWidth(1, 10);
			sheetStatis.SetColumnWidth(2, 15);
			sheetStatis.SetColumnWidth(3, 7);
			sheetStatis.SetColumnWidth(4, 15);

			sheetStatis.SetColumnWidth(5, 15);
			sheetStatis.SetColumnWidth(6, 15);
			sheetStatis.SetColumnWidth(7, 15);
			sheetStatis.SetColumnWidth(8, 15);
			sheetStatis.SetColumnWidth(9, 20);

			sheetStatis.SetColumnWidth(10, 15);
			sheetStatis.SetColumnWidth(11, 15);
			sheetStatis.SetColumnWidth(12, 15);
			sheetStatis.SetColumnWidth(13, 15);
			sheetStatis.SetColumnWidth(14, 20);
			#endregion

			List<FixtureConfig> lstConfig = _config.GetChlConfig(fix.FixtureID - 1);
			List<StatisSheetInfo> lstSheet = new List<StatisSheetInfo>();
			foreach (var item in ListChannel)
			{
				FixtureConfig cfgItem = GetFixtureConfigToChannel(lstConfig, item);
				if (cfgItem == null)
				{
					continue;

				}

				uint testID = GetTestID(fix, cfgItem);
				// A zero test ID returns from the whole method, so no rows are written at all, not
				// even those already gathered for earlier channels.
				if (testID == 0)
				{
					SendTip(fix.FixtureID, Leaver.Computer, string.Format(Resource1.Export1Send7, cfgItem.Remark));
					return;

				}
				string barcode = GetBarcode(item, testID);
				string strChlNumbel = string.Format("{0}-{1}-{2}", item.DevID, item.UnitID, item.ChlID);

				// The using block disposes the file for each channel, including when the open
				// fails and the loop continues.
				using (NdcFile ndc = new NdcFile())
				{
					if (fix.DicMainNdcPath.ContainsKey(cfgItem.Index))
					{
						ndc.FilePathMain = fix.DicMainNdcPath[cfgItem.Index];
					}
					if (!ndc.OpenFile(true))
					{
						SendTip(fix.FixtureID, Leaver.Computer, string.Format(Resource1.Priralor8CH1Send3, cfgItem.Remark));
						continue;
					}

					//获取第一步和最后一步的序号列表
					List<uint> saveNumList = GetSaveNumListToStepFirstAndLast(ndc);
					// curStep and sum are reset for every channel, so pairing never crosses from
					// one channel's records into the next.
					StatisSheetInfo curStep = new StatisSheetInfo();
					// sum counts the kept records that parse. Even values mark a step's first
					// record and odd values mark its last, so the pairing assumes the kept
					// positions are distinct and alternate start, end.
					int sum = 0;

					for (uint i = 0; i < ndc.DataCount(); i++)
					{
						//只保存第一步和最后一步数据
						if (saveNumList.Contains(i))
						{
							if (sum % 2 == 0)
							{
								curStep = new StatisSheetInfo();
							}

							// Only these device types produce rows. For any other type the loop
							// visits records but gathers nothing.
							if (DeviceType >= DevType.type.Bramedor_BTS_7_8
								|| DeviceType == DevType.type.MSK7AC213
								|| DeviceType == DevType.type.GLST7210
								)
							{
								// Seek takes a 1-based record number, so loop position i maps to
								// record i + 1.
								ndc.Seek(0, i + 1);
								if (!ndc.IsOK())
								{
									LogFile.LogErr(string.Format("序号{0}解析ndc数据失败", i));
									// A record that fails to parse is skipped without advancing
									// sum, so the next kept record takes its place in the pair.
									continue;
								}
								int range = ndc.CurStepRange();
								if (sum % 2 == 0)
								{
									curStep.itemIndex = cfgItem.Index;
									curStep.Barcode = barcode;
									curStep.strChlNumbel = strChlNumbel;
									curStep.StepID = ndc.StepID().ToString();
									curStep.StepMode = StepType.Text((StepType.type)ndc.StepType());
									curStep.StartVoltage = ToDisplayValueF(ndc.Volt(), Unit.type.V, range);
									curStep.StartCurrent = ToDisplayValueF(ndc.Curr(), Unit.type.mA, range);
									curStep.StartCap = ToDisplayValueF(ndc.Cap(), Unit.type.mAh, range);
									curStep.StartEnergy = ToDisplayValueF(ndc.Eng(), Unit.type.mWh, range);
									curStep.StartTime = ndc.ATime().ToString();

								}
								else
								{
									curStep.EndVoltage = ToDisplayValueF(ndc.Volt(), Unit.type.V, range);
									curStep.EndCurrent = ToDisplayValueF(ndc.Curr(), Unit.type.mA, range);
									curStep.EndCap = ToDisplayValueF(ndc.Cap(), Unit.type.mAh, range);
									curStep.EndEnergy = ToDisplayValueF(ndc.Eng(), Unit.type.mWh, range);
									curStep.EndTime = ndc.ATime().ToString();

									// A row is added only when its end record is read, so a start
									// without a matching end is dropped.
									lstSheet.Add(curStep);
								}
								sum++;
							}
						}
					}
				}
			}

			#region 按照步次排序，然后通道排序
			//排序
			List<StatisSheetInfo> lstResult = lstSheet.OrderBy(s => Convert.ToInt32(s.StepID))
				.ThenBy(s => s.itemIndex).ToList();
			#endregion

			// Rows start at 2 below the header, in sorted order, with numeric readings formatted
			// to two decimals.
			for (int t = 0; t < lstResult.Count; t++)
			{
				//列排序：通道号 电池条码 步次 模式 开始电压 开始电流 开始容量 开始能量 开始时间 结束电压 结束电流 结束容量 结束能量 结束时间
				sheetStatis[2 + t, 1].Value = lstResult[t].strChlNumbel;
				sheetStatis[2 + t, 1].CellStyle = normalStyle;

				sheetStatis[2 + t, 2].Value = lstResult[t].Barcode;
				sheetStatis[2 + t, 2].CellStyle = normalStyle;

				sheetStatis[2 + t, 3].Value = lstResult[t].StepID;
				sheetStatis[2 + t, 3].CellStyle = normalStyle;

				sheetStatis[2 + t, 4].Value = lstResult[t].StepMode;
				sheetStatis[2 + t, 4].CellStyle = normalStyle;


				sheetStatis[2 + t, 5].Value = lstResult[t].StartVoltage.ToString("0.00");
				sheetStatis[2 + t, 5].CellStyle = normalStyle;

				sheetStatis[2 + t, 6].Value = lstResult[t].StartCurrent.ToString("0.00");
				sheetStatis[2 + t, 6].CellStyle = normalStyle;


				sheetStatis[2 + t, 7].Value = lstResult[t].StartCap.ToString("0.00");
				sheetStatis[2 + t, 7].CellStyle = normalStyle;


				sheetStatis[2 + t, 8].Value = lstResult[t].StartEnergy.ToString("0.00");
				sheetStatis[2 + t, 8].CellStyle = normalStyle;


				sheetStatis[2 + t, 9].Value = lstResult[t].StartTime;
				sheetStatis[2 + t, 9].CellStyle = normalStyle;


				sheetStatis[2 + t, 10].Value = lstResult[t].EndVoltage.ToString("0.00");
				sheetStatis[2 + t, 10].CellStyle = normalStyle;


				sheetStatis[2 + t, 11].Value = lstResult[t].EndCurrent.ToString("0.00");
				sheetStatis[2 + t, 11].CellStyle = normalStyle;


				sheetStatis[2 + t, 12].Value = lstResult[t].EndCap.ToString("0.00");
				sheetStatis[2 + t, 12].CellStyle = normalStyle;


				sheetStatis[2 + t, 13].Value = lstResult[t].EndEnergy.ToString("0.00");
				sheetStatis[2 + t, 13].CellStyle = normalStyle;


				sheetStatis[2 + t, 14].Value = lstResult[t].EndTime;
				sheetStatis[2 + t, 14].CellStyle = normalStyle;
			}
		}

		/// <summary>
		/// 获取第一步，最后一步的序数列表
		/// </summary>
		private List<uint> GetSaveNumListToStepFirstAndLast(NdcFile ndc)
		{
			// Returns 0-based record positions that alternate first and last record of each step.
			// Example with six records whose SeqID is i + 1 and step IDs 1,1,1,2,2,2: position 0
			// is added first, the change at position 3 adds 2 and 3, and the end adds 5, giving
			// [0,2,3,5].
			List<uint> lstNum = new List<uint>();
			try
			{
				uint tmpSeqID = 0;
				uint tmpStepID = 0;
				uint tmpCycleID = 0;

				bool hasInit = false;

				for (uint i = 0; i < ndc.DataCount(); i++)
				{
					// Each record is loaded by its 1-based number before its fields are read.
					ndc.Seek(0, i + 1);

					// Only records that parse, are not step type 21 and are not rejected by
					// IsInitSameTime take part; hasInit carries state between calls.
					if (ndc.IsOK()
						&& ndc.StepType() != 21
						&& !IsInitSameTime(ndc, i, ref hasInit)
						)
					{
						// The first record that passes the filter is always recorded as the first
						// step's start.
						if (lstNum.Count == 0)
						{
							lstNum.Add(i);//存储第一步的索引
						}

						if (tmpSeqID != 0)
						{
							// A change in step or cycle closes the previous step at its last SeqID
							// minus one and opens the new one at the current SeqID minus one.
							if (ndc.StepID() != tmpStepID || ndc.CycleID() != tmpCycleID)
							{
								lstNum.Add(tmpSeqID - 1);//存储最后一步的索引
								lstNum.Add(ndc.SeqID(true) - 1);//存储下一步第一条的索引
							}
						}

						tmpSeqID = ndc.SeqID(true);
						tmpStepID = ndc.StepID();
						tmpCycleID = ndc.CycleID();
					}
				}

				// After the loop the cursor sits on the last record visited. If that record is
				// usable, it closes the final step; otherwise the last kept record does.
				// IsInitSameTime is not applied to this check.
				if (ndc.IsOK() && ndc.StepType() != 21)
				{
					lstNum.Add(ndc.SeqID(true) - 1);
				}
				else
				{
					if (tmpSeqID != 0)
					{
						lstNum.Add(tmpSeqID - 1);
					}
				}
			}
			catch (Exception error)
			{
				// On an exception the error is logged and the positions gathered so far are
				// returned.
				LogFile.LogErr("生成首尾间隔列表时发生错误： " + error.ToString());
			}
			return lstNum;
		}

		/// <summary>
		/// Priralor8CH
		/// </summary>
		private void GetBarcodePriralor8Ch(FixtureStatus fix)
		{
			// Converts the 1-based fixture number to a 0-based index.
			int ignoreHotOfFixtur = fix.FixtureID - 1;

			int iPlc = 0;
			iPlc = ignoreHotOfFixtur % _config.FixCountEachPlc;

			// The device is found by the ID derived from the fixture number and the device type.
			ushort devID = GetZwjDevID(ignoreHotOfFixtur + 1, 1);
			Device d = _client.LookForDev(DeviceType, devID);
			if (d == null)
			{
				SendTip(fix.FixtureID, Leaver.Computer, Resource.Priralor8CH0Send1);
				return;
			}

			// The remainder gives the fixture's slot within its device, and that slot must exist
			// in the hot-status list.
			int ignoreInitOfBarcode = ignoreHotOfFixtur % _config.FixCountEachDev;
			if (ignoreInitOfBarcode >= d.PlcM2AUStatus.ListHotStatus.Count)
			{
				SendTip(fix.FixtureID, Leaver.Computer, Resource.MakeProgress0Send10);
				return;
			}

			Device.PlcM2AU p = d.PlcM2AUStatus;

			// The barcode list must have an entry for the slot, and that entry must hold at least
			// one code.
			if (ignoreInitOfBarcode >= p.ListBarcode.Count || p.ListBarcode[ignoreInitOfBarcode].Count == 0)
			{
				SendTip(fix.FixtureID, Leaver.Computer, Resource.Priralor8CH0Send3);
				return;
			}

			// The fixture's list is cleared before the barcode is checked, so a blank barcode
			// leaves the list empty and GetBarcodeFinished unset.
			fix.ListBarcode.Clear();
			BarcodeDefine bar = new BarcodeDefine();
			// Only the first code in the slot is used.
			bar.Barcode = p.ListBarcode[ignoreInitOfBarcode][0];
			if (string.IsNullOrWhiteSpace(bar.Barcode))
			{
				SendTip(fix.FixtureID, Leaver.Computer, Resource.Priralor8CH0Send4);
				return;
			}

			fix.ListBarcode.Add(bar);
			SetFixBarcode(fix, fix.ListBarcode);
			// The flag is set only after the barcode has been stored on the fixture.
			fix.GetBarcodeFinished = true;
		}

		/// <summary>
		/// Runs the export for one fixture: checks data and settings, creates the output file for
		/// the current start mode, reads each channel, fills fix.ListTestResult and
		/// fix.ListDcirParams, writes CSV rows, then saves and marks the fixture exported.
		/// </summary>
		private void ExportPriralor8Ch(FixtureStatus fix)
		{
			List<FixtureConfig> userList = GetlistFixtureConfig(fix.FixtureID - 1);
			if (!IsDataOk(fix, userList))
			{
				return;
			}

			SendTip(fix.FixtureID, Leaver.Info, Resource.Priralor8CH0Send5);
			// With the judge-by-barcode setting off, the method returns after the tip and the
			// fixture stays unexported.
			if (!_config.bIsBTSjudgeBar)
			{
				SendTip(fix.FixtureID, Leaver.Info, Resource.Priralor8CH0Send6);
				return;
			}

			// Only these two start modes create a file here. In other modes no rows are written,
			// but the save below still runs.
			if (StartModee == SystemSet.StartMode.Priralor8ChFormation)
			{
				if (!CreatePriralor8ChExportFile())
				{
					SendTip(fix.FixtureID, Leaver.Info, Resource.Priralor8CH0Send7);
					return;
				}
			}
			else if (StartModee == SystemSet.StartMode.GLST_DCR)
			{
				if (!CreateGLST_DCRExportFile(fix, userList))
				{
					SendTip(fix.FixtureID, Leaver.Info, Resource.Priralor8CH0Send7);
					return;
				}
			}

			if (_config.BTSjudg.Count <= 0)
			{
				SendTip(fix.FixtureID, Leaver.Info, Resource.Priralor8CH0Send6);
				return;
			}

			// ExportSinglePriralor8Ch looks up NG codes in DicJudgResults on every failure path,
			// so an empty dictionary would throw there.
			if (_config.DicJudgResults.Count <= 0)
			{
				SendTip(fix.FixtureID, Leaver.Info, Resource.Priralor8CH0Send9);
				return;
			}

			fix.ListTestResult.Clear();
			fix.ListDcirParams.Clear();
			// count is the CSV row for the current channel and starts at 1.
			int count = 1;
			foreach (FixtureConfig it in userList)
			{
				DcrParam s = ExportSinglePriralor8Ch(fix, it);
				fix.ListDcirParams.Add(s);

				#region 默认导出文件定义

				// 条码 设备ID_UnitID_通道ID 测试时间 开路电压 I1 dchg_time1 v1 i2 dchg_time2 v2 ΔI ΔV DCIR 判定结果
				// Barcode DevID_UnitID_ChlID TestTime OpenVolt I1 DChgTime1 V1 I2 DChgTime2 V2 DI DV DCIR Result

				FormationResult test = new FormationResult();
				test.ChlNo = it.ChlID;
				test.strBarcode = s.Barcode;
				test.TestResult = s.Result;

				fix.ListTestResult.Add(test);
				#endregion

				if (StartModee == SystemSet.StartMode.Priralor8ChFormation)
				{
					int colc = 1;
					// Fourteen columns in this order: barcode, device_unit_channel, test time,
					// open voltage, I1, time 1, V1, I2, time 2, V2, ΔI, ΔV, DCIR, result.
					_csvPriralor8Ch[count, colc++] = s.Barcode;
					_csvPriralor8Ch[count, colc++] = string.Format("{0}_{1}_{2}", s.DevID, s.UnitID, s.ChlID);
					_csvPriralor8Ch[count, colc++] = s.TestTime;
					_csvPriralor8Ch[count, colc++] = s.OpenVolt.ToString("0.00");
					_csvPriralor8Ch[count, colc++] = s.I1.ToString("0.00");
					_csvPriralor8Ch[count, colc++] = s.DChgTime1.ToString("0.00");
					_csvPriralor8Ch[count, colc++] = s.V1.ToString("0.00");
					_csvPriralor8Ch[count, colc++] = s.I2.ToString("0.00");
					_csvPriralor8Ch[count, colc++] = s.DChgTime2.ToString("0.00");
					_csvPriralor8Ch[count, colc++] = s.V2.ToString("0.00");
					_csvPriralor8Ch[count, colc++] = s.DI.ToString("0.00");
					_csvPriralor8Ch[count, colc++] = s.DV.ToString("0.00");
					_csvPriralor8Ch[count, colc++] = s.DCIR.ToString("0.00");
					_csvPriralor8Ch[count, colc++] = s.Result.ToString();
				}
				else if (StartModee == SystemSet.StartMode.GLST_DCR)
				{
					ExportCsvGLST_DCIR(fix, count, s);
				}
				++count;
			}

			// After saving, the writer is replaced with an empty one so the next fixture's rows
			// start fresh.
			_csvPriralor8Ch.Save(_swPriralor8Ch);
			_csvPriralor8Ch = new CsvStreamWriter();
			if (StartModee == SystemSet.StartMode.GLST_DCR)
			{
				// In GLST_DCR mode the stream is closed and set to null, so the next export needs
				// CreateGLST_DCRExportFile to open a new one. In the other mode the stream stays
				// open.
				if (_swPriralor8Ch != null)
				{
					_swPriralor8Ch.Close();
					_swPriralor8Ch = null;
				}
			}


			SendTip(fix.FixtureID, Leaver.Info, Resource.Priralor8CH0Send10);
			fix.Exported = true;
		}

		/// <summary>
		/// Reads one channel's record file into a DcrParam. Any failure before the V/I readings
		/// sends a tip and returns with an NG result, and the file is closed in finally on every
		/// path.
		/// </summary>
		private DcrParam ExportSinglePriralor8Ch(FixtureStatus fix, FixtureConfig item)
		{
			DcrParam r = new DcrParam();
			r.ChlID = item.ChlID.ToString();

			NdcFile ndc = null;
			try
			{
				double minLimt = 0;
				double maxLimt = 0;
				// Limits depend on mode: GLST_DCR uses DcrCCap as the maximum and DcrLowerLimit as
				// the minimum. Dcr and TJ_Space modes use 0 for both. Every other mode takes
				// entries 0 and 1 of the DCR judge list as minimum and maximum.
				if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.GLST_DCR)
				{
					maxLimt = Convert.ToDouble(_config.DcrCCap);
					minLimt = Convert.ToDouble(_config.DcrLowerLimit);
				}
				else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Dcr
					|| Common.SystemSet.IsTJ_Space(StartModee)
					)
				{
					minLimt = 0;
					maxLimt = 0;
				}
				else
				{
					minLimt = Convert.ToDouble(_config.BTSjudg[BTSJudgOKNG.type.DCR][0]);
					maxLimt = Convert.ToDouble(_config.BTSjudg[BTSJudgOKNG.type.DCR][1]);
				}
				int v1CndStep = _config.DcrV1.StepID;
				int v2CndStep = _config.DcrV2.StepID;

				// A missing channel, a zero test ID, a file that fails to open or a file with no
				// records each ends the read with the NG code.
				Channel chl = LookForChl(fix.FixtureID, item);
				if (chl == null)
				{
					SendTip(fix.FixtureID, Leaver.Computer, string.Format(Resource1.Export1Send6, item.Remark));
					r.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
					return r;
				}
				r.DevID = chl.DevID.ToString();
				r.UnitID = chl.UnitID.ToString();

				uint testID = GetTestID(fix, item);
				if (testID == 0)
				{
					SendTip(fix.FixtureID, Leaver.Computer, string.Format(Resource1.Export1Send7, item.Remark));
					r.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
					return r;
				}

				r.Barcode = GetBarcode(chl, testID);


				ndc = new NdcFile();
				if (fix.DicMainNdcPath.ContainsKey(item.Index))
				{
					ndc.FilePathMain = fix.DicMainNdcPath[item.Index];
				}
				if (!ndc.OpenFile(true))
				{
					SendTip(fix.FixtureID, Leaver.Computer, string.Format(Resource1.Priralor8CH1Send3, chl.ChlID));
					r.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
					return r;
				}
				if (ndc.DataCount() <= 0)
				{
					SendTip(fix.FixtureID, Leaver.Computer, string.Format(Resource1.Priralor8CH1Send3, chl.ChlID));
					r.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
					return r;
				}

				// In this mode every record is read with seek mode 1, and each record that parses
				// overwrites Temp, so the last one wins.
				if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DcrWithTemp)
				{
					for (uint i = 0; i < ndc.DataCount(); i++)
					{
						ndc.Seek(1, i + 1);
						if (ndc.IsOK())
						{
							r.Temp = SysUnit.ToDisplayTempStr(ndc.Temp().ToString(), false);
						}
					}
				}
				// The test time is taken from the first record.
				ndc.Seek(0, 1);
				r.TestTime = ndc.ATimeStr();

				// V1, V2
				if (!ndc.SeekDCIR(_config.DcrV1))
				{
					SendTip(fix.FixtureID, Leaver.Computer, string.Format(Resource1.Priralor8CH1Send4, chl.ChlID));
					r.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
					return r;
				}
				// V1 and V2 are found with the configured DCIR conditions; a failed search returns
				// NG.
				r.V1 = SystemUnit.ToDisplayValue(ndc.Volt(), Unit.UnitIndex.V);
				if (!ndc.SeekDCIR(_config.DcrV2))
				{
					SendTip(fix.FixtureID, Leaver.Computer, string.Format(Resource1.Priralor8CH1Send5, chl.ChlID));
					r.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
					return r;
				}
				r.V2 = SystemUnit.ToDisplayValue(ndc.Volt(), Unit.UnitIndex.V);

				// I1
				if (!ndc.SeekDCIR(_config.DcrI1))
				{
					SendTip(fix.FixtureID, Leaver.Computer, string.Format(Resource1.Priralor8CH1Send6, chl.ChlID));
					r.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
					return r;
				}
				r.I1 = SystemUnit.ToDisplayValue(ndc.Curr(), Unit.UnitIndex.mA);
				// Each current is divided by the scale of the range its record was taken at.
				double currScale = Unit.GetCurrScale(ndc.CurStepRange(), DeviceType);
				r.I1 = r.I1 / currScale;

				// I2
				StepType.type v2StepType = (StepType.type)ndc.StepType();
				// The step type is read while the cursor still sits on the I1 record. When I1 and
				// I2 share that step and it is a DC charge or discharge, I2 is set to 0 instead of
				// searched.
				if ((_config.DcrI1.StepID == _config.DcrI2.StepID) && (v2StepType == StepType.type.DCCharge || v2StepType == StepType.type.DCDischarge))
				{
					r.I2 = 0; //放电电流和充电电流（同一步次） DCIR=(V2-V1)/(I2-I1)
				}
				else
				{
					if (!ndc.SeekDCIR(_config.DcrI2))
					{
						SendTip(fix.FixtureID, Leaver.Computer, string.Format(Resource1.Priralor8CH1Send7, chl.ChlID));
						r.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
						return r;
					}
					r.I2 = SystemUnit.ToDisplayValue(ndc.Curr(), Unit.UnitIndex.mA);
					currScale = Unit.GetCurrScale(ndc.CurStepRange(), DeviceType);
					r.I2 = r.I2 / currScale;
				}

				if (Common.SystemSet.IsTJ_Space(StartModee))
				{
					// In TJ_Space mode a false result from GetDRIR2 returns r as that call left
					// it.
					if (!GetDRIR2(fix, ref r, ndc, chl))
					{
						return r;
					}
				}

				#region S01
				DcrCndParam b = new DcrCndParam();

				b.StepID = 1;
				b.T = DcrCndParam.type.TYPE_I;
				if (ndc.SeekDCIR(b))
					r.OpenVolt = SystemUnit.ToDisplayValue(ndc.Volt(), Unit.UnitIndex.V);

				b.T = DcrCndParam.type.TYPE_TIME;
				if (ndc.SeekDCIR(b))
					r.DChgTime1 = SystemUnit.ToDisplayValue(ndc.TestTime(), Unit.UnitIndex.s);

				b.StepID = 2;
				if (ndc.SeekDCIR(b))
					r.DChgTime2 = SystemUnit.ToDisplayValue(ndc.TestTime(), Unit.UnitIndex.s);

				b.StepID = v1CndStep;
				if (ndc.SeekDCIR(b))
					r.V1Time = SystemUnit.ToDisplayValue(ndc.TestTime(), Unit.UnitIndex.s);

				b.StepID = v2CndStep;
				if (ndc.SeekDCIR(b))
					r.V2Time = SystemUnit.ToDisplayValue(ndc.TestTime(), Unit.UnitIndex.s);
				#endregion S01

				#region S12
				// r.DCIR is read only after V1, V2, I1 and I2 are set and is not assigned in this
				// method. These modes store raw codes 1 and 2, while other modes map through
				// DicJudgResults.
				if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.GLST_DCR
					|| _sysConfig.sysSet.StartModee == SystemSet.StartMode.Dcr
					|| _sysConfig.sysSet.StartModee == SystemSet.StartMode.DcrWithTemp
					|| Common.SystemSet.IsTJ_Space(StartModee))
				{
					// Both bounds are inclusive, so a DCIR equal to either limit passes.
					if (r.DCIR >= minLimt && r.DCIR <= maxLimt)
						r.Result = 1;
					else
						r.Result = 2;
				}
				else
				{
					if (r.DCIR >= minLimt && r.DCIR <= maxLimt)
						r.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.DOK];
					else
						r.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG_DCIR];
				}
				#endregion

				double ChargingCapacity = 0;
				double DischargeCapacity = 0;
				double ChargingEnergy = 0;
				double DischargeEnergy = 0;
				// Capacity and energy totals are accumulated from the record file while it is
				// still open.
				GetCyclicAccCapEne(ndc, out ChargingCapacity, out DischargeCapacity, out ChargingEnergy, out DischargeEnergy);
				r.ChargingCapacity = ChargingCapacity;
				r.DischargeCapacity = DischargeCapacity;
				r.ChargingEnergy = ChargingEnergy;
				r.DischargeEnergy = DischargeEnergy;
			}
			catch (Exception ex)
			{
				// An exception is logged and r is returned with whatever fields, including Result,
				// were set before the exception.
				LogFile.LogErr(string.Format("ExportSinglePriralor8Ch {0}", ex.ToString()));
			}
			finally
			{
				if (ndc != null)
					ndc.CloseFile();
			}
			return r;
		}
	}
}
