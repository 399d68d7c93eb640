/*
 * Rebuilds and saves factory default settings for a set of production-line presets, with one
 * private method per preset. Each method first adjusts the SystemSet it is given: barcode source,
 * channel split, row width, and the step limit and step type lists, with a call to
 * SetDefaultAutoLineConfig in between. It then loads the AutoLineSysConfig stored under the
 * preset's name, overwrites its device counts and feature flags, clears and regenerates its
 * fixture-channel list, and saves it back under the same name. Last, it writes a PLC status list
 * to a "<name>PlcDisplay.config" file in Common.BTS.ConfigDir(). Because each config is loaded
 * before it is edited, any field a method does not assign keeps whatever LoadConfig returned for
 * that preset.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Net.NetworkInformation;

using Common;
using System.Security.Cryptography;
using System.Web;
using System.Text;
using Microsoft.WindowsAPICodePack.Dialogs;


namespace BTS
{
	public partial class ConfigWnd : System.Windows.Forms.Form
	{
		#region 私有方法
		/// <summary>
		/// 设置为JNDCR缺省配置
		/// </summary>
		/// <param name="sysSet"></param>
		private void SetDefaultBRITEVANConfig(SystemSet sysSet)
		{
			// SystemSet
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SYS_CONFIG;
			// Two channels per split and per row, matching the two fixture entries this preset
			// builds further down.
			sysSet.SplitChlCount = 2;
			sysSet.ChlCountEachRow = 2;
			// SetDefaultAutoLineConfig runs before the two lists below are cleared and refilled,
			// so those lists end up holding only the MiniCell352 sets, no matter what that call or
			// earlier settings put in them.
			SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);


			// AutoLine
			AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig("BRITEVAN");
			// From here every assignment overwrites the value LoadConfig returned for BRITEVAN;
			// fields not named in this method keep their loaded values.
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = false;
			autoLineSysConfig.DevCountEachFixture = 1;
			autoLineSysConfig.FixCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 1;
			// One PLC, one fixture per PLC, one device per fixture and two floors per fixture;
			// these counts are saved together with the two-entry fixture list built below.
			autoLineSysConfig.FloorCountEachFix = 2;
			autoLineSysConfig.CoolFixCount = 0;

			// Clearing first means re-applying the preset replaces the fixture list instead of
			// appending a second copy behind the loaded entries.
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepCustom = true;
			autoLineSysConfig.IsBarcodeCustom = false;
			autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.LastZwjFixCount = 1;
            autoLineSysConfig.BarcodeCntDetect = true;

            //扫码枪的观察路径
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                // Only filled when the loaded path is null, empty or whitespace, so a path already
                // set for this preset survives re-applying the defaults.
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            //重新创建
            int index = 0;
			// Loop bounds of 1, 1 and 2 yield exactly two entries: DevID 1, UnitID 1, ChlID 1 and
			// 2, Index 0 and 1, Remark "1" and "2". DevID and UnitID are 1-based here. FixID is
			// never assigned, so it keeps whatever a new FixtureConfig holds.
			for (UInt16 i = 0; i < 1; i++)
			{
				for (byte j = 0; j < 1; j++)
				{
					for (int k = 0; k < 2; k++)
					{
						AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
						fixtureConfig.DevID = (ushort)(i + 1);
						fixtureConfig.UnitID = (byte)(j + 1);
						fixtureConfig.ChlID = k + 1;
						// Remark is the 1-based text of Index, so for Index 0 the Remark is "1".
						fixtureConfig.Remark = (index + 1).ToString();
						fixtureConfig.Index = index;

						autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
						index++;
					}
				}
			}

            // Saved under the same key it was loaded from, so the next LoadConfig("BRITEVAN")
            // returns this layout rather than the old one.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, "BRITEVAN");

            //保存状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			// The status set is copied into a new list and serialized to a file whose name repeats
			// the preset key. Each preset writes its own file, so presets do not overwrite each
			// other's display settings.
			listPlcStatus.AddRange(PlcStatus.AllBRITEVANStatus);
			string strPlcDisplayFile = Common.BTS.ConfigDir() + "\\BRITEVANPlcDisplay.config";
			Serializer.SerializeBinary(listPlcStatus, strPlcDisplayFile, Encoding.UTF8);
		}

		/// <summary>
		/// 设置为XJTN缺省配置
		/// </summary>
		/// <param name="sysSet"></param>
		private void SetDefaultNORNENIAConfig(SystemSet sysSet)
		{
			// SystemSet
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SYS_CONFIG;
			// Eight channels per split and per row. The SystemSet handling is otherwise the same
			// as in the BRITEVAN preset, including the MiniCell352 lists being reset after
			// SetDefaultAutoLineConfig.
			sysSet.SplitChlCount = 8;
			sysSet.ChlCountEachRow = 8;
			SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);

			int index = 0;
			byte fixIndex = 1;
			ushort deviceId = 1;

			// AutoLine
			AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig("NORNENIA");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = false;
			// Two PLCs with one fixture each, four devices counted per fixture, one channel per
			// floor and 32 floors per fixture. One channel times 32 floors gives the 32 entries
			// each fixture receives below.
			autoLineSysConfig.DevCountEachFixture = 4;
			autoLineSysConfig.FixCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 2;
			autoLineSysConfig.FloorChlCount = 1;
			autoLineSysConfig.FloorCountEachFix = 32;

			// The fixture list is emptied before the two fixture loops so that both fixtures are
			// regenerated from scratch.
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepCustom = true;
			autoLineSysConfig.IsBarcodeCustom = false;
			autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.LastZwjFixCount = 1;
            autoLineSysConfig.BarcodeCntDetect = true;
            

            //扫码枪的观察路径
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            //重新创建
            index = 0;
			fixIndex = 1;
			deviceId = 1;
			// Fixture 1 sits on a single device, DevID 1, using units 1 to 4 with channels 1 to 8.
			// That gives 32 entries with Index 0 to 31; for example, j = 2 and k = 3 gives UnitID
			// 3, ChlID 4, Index 19.
			for (byte j = 0; j < 4; j++)
			{
				for (int k = 0; k < 8; k++)
				{
					AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
					fixtureConfig.FixID = fixIndex;
					fixtureConfig.DevID = deviceId;
					fixtureConfig.UnitID = (byte)(j + 1);
					fixtureConfig.ChlID = k + 1;
					fixtureConfig.Remark = (index + 1).ToString();
					fixtureConfig.Index = index;

					autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
					index++;
				}
			}
			
			// Index restarts at 0 for fixture 2, so Index and Remark count positions within a
			// fixture and not across the whole list, which ends with 64 entries.
			index = 0;
			fixIndex = 2;
			deviceId = 2;
			// Fixture 2 spreads over four devices instead of four units. DevID = i + 2 runs from 2
			// to 5, each with UnitID 1 and channels 1 to 8; for example, i = 3 and k = 7 gives
			// DevID 5, ChlID 8, Index 31.
			for (ushort i = 0; i < 4; i++)
			{
				for (int k = 0; k < 8; k++)
				{
					AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
					fixtureConfig.FixID = fixIndex;
					// i and deviceId are both ushort, but C# adds them as int, hence the cast back
					// to ushort.
					fixtureConfig.DevID = (ushort)(i + deviceId);
					fixtureConfig.UnitID = 1;
					fixtureConfig.ChlID = k + 1;
					fixtureConfig.Remark = (index + 1).ToString();
					fixtureConfig.Index = index;

					autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
					index++;
				}
			}

            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, "NORNENIA");

            //保存状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			// The NORNENIA status set goes to NORNENIAPlcDisplay.config, after the line config has
			// been saved.
			listPlcStatus.AddRange(PlcStatus.AllNORNENIAStatus);
			string strPlcDisplayFile = Common.BTS.ConfigDir() + "\\NORNENIAPlcDisplay.config";
			Serializer.SerializeBinary(listPlcStatus, strPlcDisplayFile, Encoding.UTF8);
		}

		/// <summary>
		/// DFD-DCR-2ch
		/// </summary>
		private void SetDefaultDfdDcr2chConfig(SystemSet sysSet)
		{
			// SystemSet
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SYS_CONFIG;
			// Sixteen channels per split and row. The same clear-and-refill of the MiniCell352
			// step lists follows the SetDefaultAutoLineConfig call.
			sysSet.SplitChlCount = 16;
			sysSet.ChlCountEachRow = 16;
			SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);

			int index = 0;
			int fixIndex = 1;

			// AutoLine
			AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig("DfdDcr2ch");
			autoLineSysConfig.DevType = "BTS82";
			// Across these presets, the ones with OneZwjSomeFix true set FixCountEachDev and
			// DevCountEachPlc, while the ones with false set DevCountEachFixture and
			// FixCountEachPlc.
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 1;
			autoLineSysConfig.DevCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 1;
			// Two channels per floor and one floor per fixture give the two fixture entries built
			// below.
			autoLineSysConfig.FloorChlCount = 2;
			autoLineSysConfig.FloorCountEachFix = 1;			
			autoLineSysConfig.CoolFixCount = 0;

			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepCustom = true;
			autoLineSysConfig.IsBarcodeCustom = true;

            autoLineSysConfig.HasMysql = false;

            autoLineSysConfig.bIsBTSjudgeBar = true;
            // Clearing first leaves exactly two codes: 工步执行失败 maps to 1 and 无电池 to 0. The indexer
            // assigns rather than adds, so setting the same key twice keeps the last value instead
            // of throwing.
            autoLineSysConfig.DicJudgResults.Clear();
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.工步执行失败] = 1;
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.无电池] = 0;


            //V1 I1 初始化
            autoLineSysConfig.DcrV1.StepID = 1;
			// V1 and I1 point at step 1 with type MAX, and V2 and I2 at step 2 with type END. The
			// ChgDcr group below is given the same four step and type pairs.
			autoLineSysConfig.DcrV2.StepID = 2;
			autoLineSysConfig.DcrI1.StepID = 1;
			autoLineSysConfig.DcrI2.StepID = 2;

			autoLineSysConfig.DcrV1.T = Common.SysSet.DcrCndParam.type.MAX;
			autoLineSysConfig.DcrV2.T = Common.SysSet.DcrCndParam.type.END;
			autoLineSysConfig.DcrI1.T = Common.SysSet.DcrCndParam.type.MAX;
			autoLineSysConfig.DcrI2.T = Common.SysSet.DcrCndParam.type.END;

			autoLineSysConfig.ChgDcrV1.StepID = 1;
			autoLineSysConfig.ChgDcrV2.StepID = 2;
			autoLineSysConfig.ChgDcrI1.StepID = 1;
			autoLineSysConfig.ChgDcrI2.StepID = 2;

			autoLineSysConfig.ChgDcrV1.T = Common.SysSet.DcrCndParam.type.MAX;
			autoLineSysConfig.ChgDcrV2.T = Common.SysSet.DcrCndParam.type.END;
			autoLineSysConfig.ChgDcrI1.T = Common.SysSet.DcrCndParam.type.MAX;
			autoLineSysConfig.ChgDcrI2.T = Common.SysSet.DcrCndParam.type.END;

            //扫码枪的观察路径
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            //重新创建
            index = 0;
			// Two entries on DevID 0, UnitID 1, channels 1 and 2, all in FixID 1. DevID is 0-based
			// here, unlike in the BRITEVAN and NORNENIA presets.
			for (int i = 0; i < 2; i++)
			{
				AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
				fixtureConfig.DevID = (ushort)0;
				fixtureConfig.UnitID = (byte)1;
				fixtureConfig.ChlID = i + 1;
				fixtureConfig.Remark = (index + 1).ToString();
				fixtureConfig.Index = index;

				fixtureConfig.FixID = fixIndex;		
				autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
				index++;		
			}

			AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, "DfdDcr2ch");

			//保存状态显示
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			// This preset stores the AllWXStatus set, not a set named after the preset, in
			// DfdDcr2chPlcDisplay.config.
			listPlcStatus.AddRange(PlcStatus.AllWXStatus);
			string strPlcDisplayFile = Common.BTS.ConfigDir() + "\\DfdDcr2chPlcDisplay.config";
			Serializer.SerializeBinary(listPlcStatus, strPlcDisplayFile, Encoding.UTF8);
		}

		/// <summary>
		/// 机器人Dcir
		/// </summary>
		private void SetDefaultJQDcirConfig(SystemSet sysSet)
		{
			// SystemSet
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SYS_CONFIG;
			// Eight channels per split and row, with the MiniCell352 step lists reset after
			// SetDefaultAutoLineConfig as in the presets above.
			sysSet.SplitChlCount = 8;
			sysSet.ChlCountEachRow = 8;
			SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);

			// AutoLine
			AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig("JQ_DCIR");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 1;
			autoLineSysConfig.DevCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.CoolFixCount = 0;
			autoLineSysConfig.LastZwjFixCount = 0;
			// Thirty-two channels on a single floor per fixture match the 32 entries the loop
			// below creates.
			autoLineSysConfig.FloorChlCount = 32;
			autoLineSysConfig.FloorCountEachFix = 1;

            autoLineSysConfig.BarcodeCntDetect = true;

            autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepCustom = true;
			autoLineSysConfig.IsBarcodeCustom = false;
			autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.bIsBTSjudgeBar = true;
            // The table is rebuilt with three codes: 其他错误 0, 工步执行失败 1, 无电池 2. 工步执行失败 keeps the
            // same value as in DfdDcr2ch, but 无电池 becomes 2 instead of 0.
            autoLineSysConfig.DicJudgResults.Clear();
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.其他错误] = 0;
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.工步执行失败] = 1;
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.无电池] = 2;

            //V1 I1 初始化
            autoLineSysConfig.DcrV1.StepID = 1;
			// Only the four DCR step and type pairs are set in this method; the ChgDcr fields and
			// TrayIDAndRetestPath keep what LoadConfig returned.
			autoLineSysConfig.DcrV2.StepID = 2;
			autoLineSysConfig.DcrI1.StepID = 1;
			autoLineSysConfig.DcrI2.StepID = 2;

			autoLineSysConfig.DcrV1.T = Common.SysSet.DcrCndParam.type.MAX;
			autoLineSysConfig.DcrV2.T = Common.SysSet.DcrCndParam.type.END;
			autoLineSysConfig.DcrI1.T = Common.SysSet.DcrCndParam.type.MAX;
			autoLineSysConfig.DcrI2.T = Common.SysSet.DcrCndParam.type.END;

            //重新创建
            int index = 0;
			int fixIndex = 1;

			// Four units of eight channels on DevID 0: UnitID is i + 1 and ChlID is j + 1, all in
			// FixID 1 with Index 0 to 31. For example, i = 2 and j = 5 gives UnitID 3, ChlID 6,
			// Index 21.
			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < 8; j++)
				{
					AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
					fixtureConfig.DevID = (ushort)0;
					fixtureConfig.UnitID = (byte)(i + 1);
					fixtureConfig.ChlID = j + 1;
					fixtureConfig.Remark = (index + 1).ToString();
					fixtureConfig.Index = index;

					fixtureConfig.FixID = fixIndex;
					autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
					index++;	
				}
			}

			AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, "JQ_DCIR");

			//保存状态显示
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			listPlcStatus.AddRange(PlcStatus.AllJQDcirStatus);
			string strPlcDisplayFile = Common.BTS.ConfigDir() + "\\JQ_DCIRPlcDisplay.config";
			Serializer.SerializeBinary(listPlcStatus, strPlcDisplayFile, Encoding.UTF8);
		}

		/// <summary>
		/// Sets up SOLNOVEL_2+6_MES: eight devices on one PLC and fixtures of 72 channels that cut
		/// across device boundaries. Fixtures 1 and 2 are marked CAP and the rest FIX, and the
		/// method also sets WCF hosting and an interface timeout.
		/// </summary>
		private void SetDefaultSolnovel2_6_MESConfig(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SYS_CONFIG;
			sysSet.SplitChlCount = 16;
			sysSet.ChlCountEachRow = 16;
			SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			// Unlike the presets above, the step types come from DefaultStepType rather than the
			// MiniCell352 display set, while the step limits still use MiniCell352.
			sysSet.ListStepType.AddRange(Common.StepType.DefaultStepType);

			// AutoLine
			AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig("SOLNOVEL_2+6_MES");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 1;
			autoLineSysConfig.DevCountEachPlc = 8;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.FloorChlCount = 2;
			// Two channels per floor times 36 floors is 72, the count at which the fixture loop
			// below starts a new FixID.
			autoLineSysConfig.FloorCountEachFix = 36;
			autoLineSysConfig.CoolFixCount = 0;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepCustom = true;
			autoLineSysConfig.IsBarcodeCustom = true;
			autoLineSysConfig.IsRepeatUseBarcode = false;

			autoLineSysConfig.IsFixFormOrCap = false;
			// The timeout is stored as a string in this config, not as a number.
			autoLineSysConfig.CallInterfaceTimeOut = "300";

            //20201020 WCF启动与否
            autoLineSysConfig.IsStartWCF = true;
            // WCF hosting is switched on, with a local HTTP base address and a local net.tcp
            // service address.
            autoLineSysConfig.WCFBatteryBaseAddress = "http://localhost:8080/bramedor";
            autoLineSysConfig.WCFBatteryServiceAddress = "net.tcp://localhost:8056/WCFService/";

            autoLineSysConfig.MaxProtectChlCount = 10;

			// 设置 一层两层的缺省值
			Dictionary<int,AutoLine.AutoLine.FORM_TYPE> listTypeTemp = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
			// Keys are 1-based fixture numbers from 1 to RealTotalFixCount: fixtures 1 and 2 get
			// CAP and every later one FIX. The loop reads RealTotalFixCount after the count fields
			// above are assigned, so it uses the updated object and not the values first loaded.
			for (int i = 0; i < autoLineSysConfig.RealTotalFixCount; i++)
			{
				AutoLine.AutoLine.FORM_TYPE type = AutoLine.AutoLine.FORM_TYPE.FIX;
				if (i < 2)
				{
					type = AutoLine.AutoLine.FORM_TYPE.CAP;
				}
				if (!listTypeTemp.ContainsKey(i+1))
					listTypeTemp.Add(i+1, type);
			}
			// A new dictionary is assigned rather than the loaded one edited. It is filled even
			// though IsFixFormOrCap is set to false above.
			autoLineSysConfig.DicFixFormOrCap = listTypeTemp;

            //重新创建
            int index = 0;
			int fixIndex = 1;

            //扫码枪的观察路径
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // Walks 8 devices × 5 units × 16 channels = 640 slots. index counts channels within
            // the current fixture and rolls over at 72, bumping fixIndex. Fixture 2 therefore runs
            // from device 0, unit 5, channel 9 to device 1, unit 4, channel 16.
            for (int i = 0; i < autoLineSysConfig.PlcCount* autoLineSysConfig.DevCountEachPlc; i++)
			{
				for (byte j = 0; j < 5; j++)
				{
					for (int k = 0; k < 16; k++)
					{
						// break only leaves the channel loop; the unit and device loops keep
						// running, but each inner pass breaks at once. With RealTotalFixCount 8,
						// for example, 576 entries are made and the last 64 slots of device 7 get
						// none. With 9 or more, fixture 9 receives only those 64 slots.
						if (fixIndex > autoLineSysConfig.RealTotalFixCount)
							break;
						AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
						// DevID is the 0-based device loop counter, and UnitID and ChlID are
						// 1-based.
						fixtureConfig.DevID = (ushort)(i);
						fixtureConfig.UnitID = (byte)(j + 1);
						fixtureConfig.ChlID = k + 1;
						fixtureConfig.Remark = (index + 1).ToString();
						fixtureConfig.Index = index;
						fixtureConfig.FixID = fixIndex;

						autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
						index++;

						//72夹具一个
						if (72 == index)
						{
							index = 0;
							fixIndex++;
						}
					}
				}
			}

            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, "SOLNOVEL_2+6_MES");

            //保存状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			// The SOLNOVEL_2+6_MES status set is written to its own display file after the line
			// config is saved.
			listPlcStatus.AddRange(PlcStatus.AllSOLNOVEL2_6_MESStatus);
			string strPlcDisplayFile = Common.BTS.ConfigDir() + "\\SOLNOVEL_2+6_MESPlcDisplay.config";
			Serializer.SerializeBinary(listPlcStatus, strPlcDisplayFile, Encoding.UTF8); 
		}


		/// <summary>
		/// Sets up MELVOFEN_112: fourteen devices on one PLC, with each device's 112 channels
		/// forming exactly one fixture. The method also fills a ten-entry judgment-code table and
		/// marks fixtures 1 and 2 as CAP.
		/// </summary>
		private void SetDefaultMELVOFEN_112Config(SystemSet sysSet)
		{
			// SystemSet
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SYS_CONFIG;
			sysSet.SplitChlCount = 16;
			sysSet.ChlCountEachRow = 16;
			SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(Common.StepType.DefaultStepType);

			// AutoLine
			AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig("MELVOFEN_112");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 1;
			autoLineSysConfig.DevCountEachPlc = 14;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.FloorChlCount = 4;
			// Four channels per floor times 28 floors is 112, the fixture size counted by the loop
			// below.
			autoLineSysConfig.FloorCountEachFix = 28;
			autoLineSysConfig.CoolFixCount = 0;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsBarcodesDispatch = true;
			autoLineSysConfig.IsFixFormOrCap = true;
			autoLineSysConfig.IsStepCustom = true;

            //表示不是DCR设备，而是BTS设备
            autoLineSysConfig.bIsBTSjudgeBar = true;
            // The table is rebuilt with ten codes numbered -1 to 8, so codes the loaded config
            // held for any other key are dropped.
            autoLineSysConfig.DicJudgResults.Clear();
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.扫码判NG] = -1;
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.扫码判无电芯] = 0;
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.扫码判有电芯] = 1;
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.电芯在位数量不足判NG] = 2;
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.工步执行失败] = 3;
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.ir值过大] = 4;
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.ir值过小] = 5;
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.ocv过大] = 6;
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.ocv过小] = 7;
            autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.其他错误] = 8;

            // 设置 一层两层的缺省值
            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> listTypeTemp = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
			// As in the 2+6 preset, fixtures 1 and 2 map to CAP and the rest to FIX, but here
			// IsFixFormOrCap is set to true above.
			for (int i = 0; i < autoLineSysConfig.RealTotalFixCount; i++)
			{
				AutoLine.AutoLine.FORM_TYPE type = AutoLine.AutoLine.FORM_TYPE.FIX;
				if (i < 2)
				{
					type = AutoLine.AutoLine.FORM_TYPE.CAP;
				}
				if (!listTypeTemp.ContainsKey(i+1))
					listTypeTemp.Add(i+1, type);
			}
			autoLineSysConfig.DicFixFormOrCap = listTypeTemp;

            //扫码枪的观察路径
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            //重新创建
            int index = 0;
			int fixIndex = 1;
			// 7 units × 16 channels is 112 slots per device, exactly one fixture, so index rolls
			// over on each device's last channel and FixID equals DevID + 1. For example, device
			// 3, unit 7, channel 16 is Index 111 of FixID 4, as long as RealTotalFixCount is at
			// least 4.
			for (int i = 0; i < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; i++)
			{
				for (byte j = 0; j < 7; j++)
				{
					for (int k = 0; k < 16; k++)
					{
						// Stops adding entries once fixIndex passes RealTotalFixCount, in the same
						// way as the 72-channel presets.
						if (fixIndex > autoLineSysConfig.RealTotalFixCount)
							break;
						AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
						fixtureConfig.DevID = (ushort)(i);
						fixtureConfig.UnitID = (byte)(j + 1);
						fixtureConfig.ChlID = k + 1;
						fixtureConfig.Remark = (index + 1).ToString();
						fixtureConfig.Index = index;
						fixtureConfig.FixID = fixIndex;

						autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
						index++;

						//112夹具一个
						if (112 == index)
						{
							index = 0;
							fixIndex++;
						}
					}
				}
			}

			AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, "MELVOFEN_112");

			//保存状态显示
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			listPlcStatus.AddRange(PlcStatus.AllMELVOFEN112Status);
			string strPlcDisplayFile = Common.BTS.ConfigDir() + "\\MELVOFEN_112PlcDisplay.config";
			Serializer.SerializeBinary(listPlcStatus, strPlcDisplayFile, Encoding.UTF8);
		}


		/// <summary>
		/// Sets up DALRONO_256: eight PLCs and a single 256-channel fixture list spread over two
		/// devices of eight units each, with OneZwjSomeFix false.
		/// </summary>
		private void SetDefaultDALRONO_256Config(SystemSet sysSet)
		{
			// SystemSet
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SYS_CONFIG;
			sysSet.SplitChlCount = 16;
			sysSet.ChlCountEachRow = 16;
			SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(Common.StepType.DefaultStepType);

			// AutoLine
			AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig("DALRONO_256");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = false;
			// Two devices per fixture, one fixture per PLC and eight PLCs. Sixteen channels per
			// floor times 16 floors is 256, the number of entries the loop below creates.
			autoLineSysConfig.DevCountEachFixture = 2;
			autoLineSysConfig.FixCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 8;
			autoLineSysConfig.FloorChlCount = 16;
			autoLineSysConfig.FloorCountEachFix = 16;
			autoLineSysConfig.CoolFixCount = 0;

			autoLineSysConfig.ListFixtureConfig.Clear();
			// No judgment table, form-type map or scan path is assigned in this preset, so those
			// keep what LoadConfig returned.
			autoLineSysConfig.IsBarcodeCustom = true;
			autoLineSysConfig.IsStepCustom = true;

			//重新创建
			int index = 0;
			int fixIndex = 1;
			// DevID (0 or 1) and UnitID (1 to 8) come from the outer loop and ChlID from the inner
			// loop (1 to 16). Index does not reset, since every entry is in one fixture.
			for (int i = 0; i < 16; i++)
			{
				for (byte j = 0; j < 16; j++)
				{
					AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
					// For example, i = 9 gives DevID 9 / 8 = 1 and UnitID 9 % 8 + 1 = 2, while i =
					// 7 still maps to DevID 0, UnitID 8.
					fixtureConfig.DevID = (ushort)(i / 8);
					fixtureConfig.UnitID = (byte)(i % 8 + 1);
					fixtureConfig.ChlID = j + 1;
					fixtureConfig.Remark = (index + 1).ToString();
					fixtureConfig.Index = index;
					fixtureConfig.FixID = fixIndex;
					autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
					index++;
				}
			}
		
			AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, "DALRONO_256");

			//保存状态显示
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			// The DALRONO_256 status set is written to DALRONO_256PlcDisplay.config.
			listPlcStatus.AddRange(PlcStatus.AllDALRONO256Status);
			string strPlcDisplayFile = Common.BTS.ConfigDir() + "\\DALRONO_256PlcDisplay.config";
			Serializer.SerializeBinary(listPlcStatus, strPlcDisplayFile, Encoding.UTF8);
		}

		/// <summary>
		/// Sets up SOLNOVEL144 with the same device geometry and 72-channel fixtures as
		/// SOLNOVEL_2+6_MES. Every fixture is marked CAP, IsAddCap and IsAddEng are turned on, and
		/// a request count, result timeout and backup directory are set instead of WCF settings.
		/// </summary>
		private void SetDefaultSolnovel144Config(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SYS_CONFIG;
			sysSet.SplitChlCount = 16;
			sysSet.ChlCountEachRow = 16;
			SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(Common.StepType.DefaultStepType);

			// AutoLine
			AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig("SOLNOVEL144");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 1;
			autoLineSysConfig.DevCountEachPlc = 8;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.FloorChlCount = 2;
			autoLineSysConfig.FloorCountEachFix = 36;
			autoLineSysConfig.CoolFixCount = 0;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepCustom = true;
			// The request count and result timeout are stored as strings.
			autoLineSysConfig.BisRequestMaxCnt = "3";
			autoLineSysConfig.GetResultTimeOut = "600";

			autoLineSysConfig.IsBarcodeCustom = true;
			autoLineSysConfig.IsFixFormOrCap = false;
			autoLineSysConfig.IsRepeatUseBarcode = false;
			autoLineSysConfig.BackupDataDirectory = "E:\\Raw-data";

			// true表示这是一台添加电芯信息的下线机          
			autoLineSysConfig.IsAddCap = true;
			autoLineSysConfig.IsAddEng = true;

            autoLineSysConfig.MaxProtectChlCount = 10;
			// 设置 一层两层的缺省值
			Dictionary<int,AutoLine.AutoLine.FORM_TYPE> listTypeTemp = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
			// Every fixture number from 1 to RealTotalFixCount maps to CAP, unlike the 2+6 preset,
			// where only fixtures 1 and 2 do.
			for (int i = 0; i < autoLineSysConfig.RealTotalFixCount; i++)
			{
				AutoLine.AutoLine.FORM_TYPE type = AutoLine.AutoLine.FORM_TYPE.CAP;
				if (!listTypeTemp.ContainsKey(i+1))
					listTypeTemp.Add(i+1, type);
			}
			autoLineSysConfig.DicFixFormOrCap = listTypeTemp;

            //扫码枪的观察路径
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            //重新创建
            int index = 0;
			int fixIndex = 1;

            // Same 72-channel fixture split as SOLNOVEL_2+6_MES: 8 devices of 80 slots each. The
            // 73rd entry starts FixID 2 at device 0, unit 5, channel 9.
            for (int i = 0; i < autoLineSysConfig.PlcCount* autoLineSysConfig.DevCountEachPlc; i++)
			{
				for (byte j = 0; j < 5; j++)
				{
					for (int k = 0; k < 16; k++)
					{
						// As in the 2+6 preset, this break ends only the channel loop, and every
						// later pass breaks at once until the outer loops finish.
						if (fixIndex > autoLineSysConfig.RealTotalFixCount)
							break;
						AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
						fixtureConfig.DevID = (ushort)(i);
						fixtureConfig.UnitID = (byte)(j + 1);
						fixtureConfig.ChlID = k + 1;
						fixtureConfig.Remark = (index + 1).ToString();
						fixtureConfig.Index = index;
						fixtureConfig.FixID = fixIndex;

						autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
						index++;

						//72夹具一个
						if (72 == index)
						{
							index = 0;
							fixIndex++;
						}
					}
				}
			}

			// Saved under SOLNOVEL144, the same key used by LoadConfig at the top of this method.
			AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, "SOLNOVEL144");

			//保存状态显示
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			// This preset writes the same status list as SOLNOVEL_2+6_MES, but into its own
			// SOLNOVEL144 file.
			listPlcStatus.AddRange(PlcStatus.AllSOLNOVEL2_6_MESStatus);
			string strPlcDisplayFile = Common.BTS.ConfigDir() + "\\SOLNOVEL144PlcDisplay.config";
			Serializer.SerializeBinary(listPlcStatus, strPlcDisplayFile, Encoding.UTF8); 
		}

		/// <summary>
		/// Sets up WELNOTRO144 with the same flags, counts, fixture layout and all-CAP form-type
		/// map as SOLNOVEL144; only the config key, the status set and the display file name
		/// differ.
		/// </summary>
		private void SetDefaultWELNOTRO144Config(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SYS_CONFIG;
			sysSet.SplitChlCount = 16;
			sysSet.ChlCountEachRow = 16;
			SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(Common.StepType.DefaultStepType);

			// AutoLine
			AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig("WELNOTRO144");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 1;
			autoLineSysConfig.DevCountEachPlc = 8;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.FloorChlCount = 2;
			autoLineSysConfig.FloorCountEachFix = 36;
			autoLineSysConfig.CoolFixCount = 0;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepCustom = true;
			autoLineSysConfig.BisRequestMaxCnt = "3";
			autoLineSysConfig.GetResultTimeOut = "600";

			autoLineSysConfig.IsBarcodeCustom = true;
			autoLineSysConfig.IsFixFormOrCap = false;
			autoLineSysConfig.IsRepeatUseBarcode = false;
			autoLineSysConfig.BackupDataDirectory = "E:\\Raw-data";

			// true表示这是一台添加电芯信息的下线机          
			autoLineSysConfig.IsAddCap = true;
			autoLineSysConfig.IsAddEng = true;
            autoLineSysConfig.MaxProtectChlCount = 10;
			// 设置 一层两层的缺省值
			Dictionary<int, AutoLine.AutoLine.FORM_TYPE> listTypeTemp = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
			// All fixtures, keyed 1 to RealTotalFixCount, are CAP.
			for (int i = 0; i < autoLineSysConfig.RealTotalFixCount; i++)
			{
				AutoLine.AutoLine.FORM_TYPE type = AutoLine.AutoLine.FORM_TYPE.CAP;
				if (!listTypeTemp.ContainsKey(i + 1))
					listTypeTemp.Add(i + 1, type);
			}
			autoLineSysConfig.DicFixFormOrCap = listTypeTemp;

            //扫码枪的观察路径
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            //重新创建
            int index = 0;
			int fixIndex = 1;

            // The same 8 × 5 × 16 walk with a rollover every 72 entries. For example, the 145th
            // entry, overall slot 144, is device 1, unit 5, channel 1, and it starts FixID 3 at
            // Index 0.
            for (int i = 0; i < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; i++)
			{
				for (byte j = 0; j < 5; j++)
				{
					for (int k = 0; k < 16; k++)
					{
						if (fixIndex > autoLineSysConfig.RealTotalFixCount)
							break;
						AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
						fixtureConfig.DevID = (ushort)(i);
						fixtureConfig.UnitID = (byte)(j + 1);
						fixtureConfig.ChlID = k + 1;
						fixtureConfig.Remark = (index + 1).ToString();
						fixtureConfig.Index = index;
						fixtureConfig.FixID = fixIndex;

						autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
						index++;

						//72夹具一个
						if (72 == index)
						{
							index = 0;
							fixIndex++;
						}
					}
				}
			}

			AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, "WELNOTRO144");

			//保存状态显示
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			// This preset writes its own AllWELNOTRO144Status set, unlike SOLNOVEL144, which
			// reuses the 2+6 set.
			listPlcStatus.AddRange(PlcStatus.AllWELNOTRO144Status);
			string strPlcDisplayFile = Common.BTS.ConfigDir() + "\\WELNOTRO144PlcDisplay.config";
			Serializer.SerializeBinary(listPlcStatus, strPlcDisplayFile, Encoding.UTF8);
		}
		#endregion
    }
}
