/*
 * Holds preset methods that each overwrite a SystemSet and a named auto-line configuration with
 * one fixed line layout. Each preset takes the same path. It sets the barcode and channel-split
 * fields on `sysSet`, calls `SetDefaultAutoLineConfig`, and replaces the step-limit and step-type
 * lists. It then loads the `AutoLineSysConfig` stored under its key, overwrites the layout counts
 * and flags, and rebuilds the fixture list. Next it saves the config under the same key and writes
 * a PLC status list to `<key>PlcDisplay.config` in the config directory. Every call therefore
 * rewrites two files on disk as well as changing the passed `sysSet`.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Common;
using SysSet = Common.SysSet;
using FormsTimer = System.Windows.Forms.Timer;


namespace BTS
{
    public partial class ConfigWnd : Form
    {
                /// <summary>
                /// Single-channel preset under key `WX_DCIR_1CH`. One device, one PLC, one fixture
                /// with one floor, and no cooling fixture. It enables MES-driven steps and
                /// barcodes, and sets the DCR parameters.
                /// </summary>
                private void SetDefaultWX_DCR_1CHConfig(SystemSet sysSet)
                {
                    //--------------------------二次开发 SetSystemConfig----------------------
                    sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NOBARCODE;  //通用：无条码
                    sysSet.SplitChlCount = 1;	//通用：1通道
                    sysSet.ChlCountEachRow = 1;   //通用：1：列，
                    sysSet.BarcodeCountEachUnit = 1;  //通用：设置每一串口条码数,无条码为1
                    // This call runs before the step lists are replaced. Whatever it leaves in
                    // ListSysStepLimit or ListStepType is cleared on the next lines.
                    SetDefaultAutoLineConfig(sysSet);
                    // The preset lists are cleared before they are filled, so each list holds
                    // exactly the preset entries. Without the Clear, running the preset again
                    // would append a second copy.
                    sysSet.ListSysStepLimit.Clear();
                    sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                    sysSet.ListStepType.Clear();
                    sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
                    // Only this preset in the group sets `PrtWhenSingleStartt`, setting it to
                    // ENGINEER.
                    sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.ENGINEER; //通用：单机模式工程模式开启打印
            
                    //------------------------------AutoLine  ------------------------------
                    AutoLine.AutoLineSysConfig config = AutoLine.AutoLineSysConfig.LoadConfig("WX_DCIR_1CH");
                    // Every preset in this group writes the same device type string.
                    config.DevType = "BTS82";                          //专用：保存设备的型号
                    config.OneZwjSomeFix = true;                              //专用：一个治具包含多个通道，负责人是没有治具的概念的
                    config.FixCountEachDev = 1;                         //专用：每一个串口下多少个仪器?
                    config.DevCountEachPlc = 1; //专用：每一个PLC下多少个仪器？或多少个治具(如果一个治具包含多个通道)？
                    config.PlcCount = 1;                                //专用：全部一共多少个PLC？
                    config.FloorChlCount = 1;                           //专用：每一层台面对应的通道数 一个治具上50个通道，应当指定为50通道，~~普通模式要配套BTSCS才可用
                    config.FloorCountEachFix = 1;                       //专用：每一个治具上有多少台面数
                    config.CoolFixCount = 0;                            //专用：最后多少个通道用于风扇升降板
                    // LoadConfig may return a config that already has fixtures, so the list is
                    // emptied before the loop below adds the preset mapping. Without this, each
                    // run would add more entries.
                    config.ListFixtureConfig.Clear();
                    // MES flags (`IsStepMES`, `IsBarcodesMes`) are set only here. The other
                    // presets use `IsStepCustom` or `IsBarcodeCustom` instead.
                    config.IsStepMES = true;                            //专用：是否启用动态工步
                    config.IsBarcodesMes = true;

                    // `LastZwjFixCount` is forced to 0, so a value left in the loaded config does
                    // not carry over.
                    config.LastZwjFixCount = 0;
                    // DcrV1 and DcrI1 both point at test item 1, and DcrV2 and DcrI2 at test item
                    // 2. The first pair is typed VALUE and the second pair EMPTY, so the pairs
                    // must change together.
                    config.DcrV1.StepID = 1;//测试项-项编号	
                    config.DcrV2.StepID = 2;//测试项-项编号												  
                    config.DcrI1.StepID = 1;//测试项-项编号								              
                    config.DcrI2.StepID = 2;//测试项-项编号						   
                    // VALUE and EMPTY are paired with the step IDs above. Changing a type without
                    // its step ID leaves that pair mismatched.
                    config.DcrV1.T = SysSet.DcrCndParam.type.VALUE;
                    config.DcrV2.T = SysSet.DcrCndParam.type.EMPTY;
                    config.DcrI1.T = SysSet.DcrCndParam.type.VALUE;
                    config.DcrI2.T = SysSet.DcrCndParam.type.EMPTY;
                    //--------------------------二次开发 SetSystemConfig----------------------

                    if (string.IsNullOrWhiteSpace(config.TrayIDAndRetestPath))
                    {
                        // The default folder is written only when the loaded path is blank. A path
                        // already stored under this key is kept.
                        config.TrayIDAndRetestPath = "D:\\ScanBarcode";
                    }
                    // The loop body runs once. It makes a single fixture at DevID 0, UnitID 1,
                    // ChlID 1, with Index 0 and Remark "1".
                    for (int i = 0; i < 1; i++)
                    {
                        AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                        fixtureConfig.DevID = 0;
                        fixtureConfig.UnitID = 1;
                        fixtureConfig.ChlID = i + 1;
                        fixtureConfig.Remark = (i + 1).ToString();
                        fixtureConfig.Index = i;
                        // Every entry uses `FixID` 1.
                        fixtureConfig.FixID = 1;
                        config.ListFixtureConfig.Add(fixtureConfig);
                    }
                    // Save under the same key passed to LoadConfig. If the two differ, the next
                    // load will not see this preset.
                    AutoLine.AutoLineSysConfig.SaveConfig(config, "WX_DCIR_1CH");

                    //保存用于HMI界面状态显示的配置
                    List<PlcStatus.type> listDisplayStatus = new List<PlcStatus.type>();
                    // Status set specific to this preset, saved to its own display file.
                    listDisplayStatus.AddRange(PlcStatus.AllWxDcir_1CHStatus);
                    // The file name is the config key followed by "PlcDisplay.config", for example
                    // WX_DCIR_1CHPlcDisplay.config in the config directory. Any reader has to
                    // build the same name.
                    string PlcDisplayPath = Common.BTS.ConfigDir() + "\\" + "WX_DCIR_1CH" + "PlcDisplay.config";
                    // The status list is written in binary form, and the file is rewritten every
                    // time this preset is applied.
                    Serializer.SerializeBinary(listDisplayStatus, PlcDisplayPath, Encoding.UTF8);
                }

                /// <summary>
                /// 16-channel preset under key `STF`. Three devices per PLC, 18 PLCs, 2 channels
                /// per floor, and 28 floors per fixture. It enables custom steps, barcode dispatch
                /// and MySQL, and builds a 56-entry fixture map.
                /// </summary>
                private void SetDefaultSTFConfig(SystemSet sysSet)
                {
                    //--------------------------SetSystemConfig----------------------
                    sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NOBARCODE;  //无条码
                    // SplitChlCount and ChlCountEachRow are both 16, so the 16 channels form one
                    // row.
                    sysSet.SplitChlCount = 16;
                    sysSet.ChlCountEachRow = 16; //16通道
                    SetDefaultAutoLineConfig(sysSet);
                    sysSet.ListSysStepLimit.Clear();
                    sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                    sysSet.ListStepType.Clear();
                    sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
                    // STF, MTW_5_10 and T_Cell are the presets that set `ChkCustomStatusWhenExit`.
                    sysSet.ChkCustomStatusWhenExit = true;	                  //自定义HMI的状态显示


                    //------------------------------AutoLine  ------------------------------
                    AutoLine.AutoLineSysConfig config = AutoLine.AutoLineSysConfig.LoadConfig("STF");
                    config.DevType = "BTS82";                          //保存设备的型号
                    config.OneZwjSomeFix = true;                      //一个治具包含多个通道，负责人是没有治具的概念的
                    config.FixCountEachDev = 1;                         //每一个串口下多少个仪器?
                    config.DevCountEachPlc = 3; //每一个PLC下多少个仪器？或多少个治具(如果一个治具包含多个通道)？
                    // The fixture loop below uses 4 units regardless of this PLC count of 18.
                    config.PlcCount = 18;                                //全部一共多少个PLC？
                    config.FloorChlCount = 2;                           // 每一层台面对应的通道数 一个治具上50个通道，应当指定为50通道，~~普通模式要配套BTSCS才可用
                    config.FloorCountEachFix = 28;                       // 每一个治具上有多少台面数
                    config.CoolFixCount = 0;                            //最后多少个通道用于风扇升降板
                    // The fixture list is rebuilt from scratch below, because the loaded config
                    // may hold old entries.
                    config.ListFixtureConfig.Clear();
                    config.IsStepCustom = true;                         //启用自定义工步
                    // `MaxProtectChlCount` is 10 in every preset that sets it here.
                    config.MaxProtectChlCount = 10;                      //同时保护的最大通道数
                    config.IsBarcodesDispatch = true;       //条码调度开启
                    config.HasMysql = true;                 //使用MYSQL
                    //--------------------------二次开发 SetSystemConfig----------------------
                    if (string.IsNullOrWhiteSpace(config.TrayIDAndRetestPath))
                    {
                        config.TrayIDAndRetestPath = "D:\\ScanBarcode";
                    }

                    // `index` runs across all units without resetting, so it gives each entry a
                    // unique position. `fixId` never changes, so all 56 entries share fixture 1.
                    int index = 0;
                    int fixId = 1;
                    //根据定义的串口关系生成对应的对应关系，以下代码需要根据实际更新，后续有界面修改的功能
                    for (int plc = 0; plc < 4; plc++)
                    {
                        for (int dev = 0; dev < 16; dev++)
                        {
                            // The break only leaves the inner loop, so units 1 to 3 each get 16
                            // channels and unit 4 gets only channels 1 to 8. That makes 3 * 16 + 8
                            // = 56 fixture entries, with Index 0 to 55. Since plc stops at 3, the
                            // outer loop ends right after.
                            if (plc >= 3 && dev >= 8)
                            {
                                break;
                            }
                            AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                            fixtureConfig.DevID = 0;
                            // plc + 1 is at most 4 here, so it fits in the byte.
                            fixtureConfig.UnitID = (byte)(plc + 1);
                            fixtureConfig.ChlID = dev + 1;
                            // Remark is the 1-based form of Index, so entry 0 shows as "1".
                            fixtureConfig.Remark = (index + 1).ToString();
                            fixtureConfig.Index = index;
                            fixtureConfig.FixID = fixId;
                            config.ListFixtureConfig.Add(fixtureConfig);
                            index++;
                        }
                    }
                    // The config key used for the save must match the LoadConfig key "STF".
                    AutoLine.AutoLineSysConfig.SaveConfig(config, "STF");
                    #region 保存用于HMI界面状态显示的配置
                    // `path` is declared apart from its assignment, but it serves the same role as
                    // `PlcDisplayPath` in the other presets.
                    string path;
                    List<PlcStatus.type> listDisplayStatus = new List<PlcStatus.type>();
                    // STF has its own status set.
                    listDisplayStatus.AddRange(PlcStatus.AllStfStatus);
                    // This builds ConfigDir plus "\\STFPlcDisplay.config".
                    path = Common.BTS.ConfigDir() + "\\" + "STF" + "PlcDisplay.config";
                    Serializer.SerializeBinary(listDisplayStatus, path, Encoding.UTF8);
                    #endregion
                }

                /// <summary>
                /// 16-channel preset stored under key `MTW_5_10`. Eight PLCs, 3 fixtures per PLC, 2
                /// channels per floor, and 28 floors per fixture. It enables custom steps, barcode
                /// dispatch and MySQL, and builds the same 56-entry map as STF, but on DevID 1.
                /// </summary>
                private void SetDefaultMTW_5Config(SystemSet sysSet)
                {
                    //--------------------------SetSystemConfig----------------------
                    sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NOBARCODE;  //无条码
                    sysSet.SplitChlCount = 16;
                    sysSet.ChlCountEachRow = 16; //16通道
                    SetDefaultAutoLineConfig(sysSet);
                    sysSet.ListSysStepLimit.Clear();
                    sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                    sysSet.ListStepType.Clear();
                    sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
                    sysSet.ChkCustomStatusWhenExit = true;	                  //自定义HMI的状态显示


                    //------------------------------AutoLine  ------------------------------
                    AutoLine.AutoLineSysConfig config = AutoLine.AutoLineSysConfig.LoadConfig("MTW_5_10");
                    config.DevType = "BTS82";                          //保存设备的型号
                    // This preset turns OneZwjSomeFix off and sets DevCountEachFixture and
                    // FixCountEachPlc instead of FixCountEachDev and DevCountEachPlc.
                    config.OneZwjSomeFix = false;                      //一个治具包含多个通道，负责人是没有治具的概念的
                    config.DevCountEachFixture = 1;                         //每一个串口下多少个仪器?
                    config.FixCountEachPlc = 3; //每一个PLC下多少个仪器？或多少个治具(如果一个治具包含多个通道)？
                    // Eight PLCs here against 18 in STF. The fixture loop still uses 4 units.
                    config.PlcCount = 8;   //全部一共多少个PLC？
                    config.FloorChlCount = 2;                           // 每一层台面对应的通道数 一个治具上50个通道，应当指定为50通道，~~普通模式要配套BTSCS才可用
                    config.FloorCountEachFix = 28;                       // 每一个治具上有多少台面数
                    config.CoolFixCount = 0;                            //最后多少个通道用于风扇升降板
                    // The list is emptied so the loop below writes the only mapping.
                    config.ListFixtureConfig.Clear();
                    config.IsStepCustom = true;                         //启用自定义工步
                    config.MaxProtectChlCount = 10;                      //同时保护的最大通道数
                    config.IsBarcodesDispatch = true;       //条码调度开启
                    config.HasMysql = true;                 //使用MYSQL
                    //--------------------------二次开发 SetSystemConfig----------------------
                    if (string.IsNullOrWhiteSpace(config.TrayIDAndRetestPath))
                    {
                        config.TrayIDAndRetestPath = "D:\\ScanBarcode";
                    }

                    // `index` and `fixId` work as in STF: unique positions 0 to 55, all on fixture
                    // 1.
                    int index = 0;
                    int fixId = 1;
                    //根据定义的串口关系生成对应的对应关系，以下代码需要根据实际更新，后续有界面修改的功能
                    for (int plc = 0; plc < 4; plc++)
                    {
                        for (int dev = 0; dev < 16; dev++)
                        {
                            // Same cut as in the STF preset: units 1 to 3 get 16 channels each and
                            // unit 4 gets channels 1 to 8, for 56 entries with Index 0 to 55. This
                            // method differs from STF only in DevID 1 and its own config key.
                            if (plc >= 3 && dev >= 8)
                            {
                                break;
                            }
                            AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                            // Unlike STF, every entry here is on DevID 1.
                            fixtureConfig.DevID = 1;
                            fixtureConfig.UnitID = (byte)(plc + 1);
                            fixtureConfig.ChlID = dev + 1;
                            fixtureConfig.Remark = (index + 1).ToString();
                            fixtureConfig.Index = index;
                            fixtureConfig.FixID = fixId;
                            config.ListFixtureConfig.Add(fixtureConfig);
                            index++;
                        }
                    }
                    // Saved under "MTW_5_10", the same key it was loaded from, even though the
                    // method name says MTW_5.
                    AutoLine.AutoLineSysConfig.SaveConfig(config, "MTW_5_10");
                    #region 保存用于HMI界面状态显示的配置
                    List<PlcStatus.type> listDisplayStatus = new List<PlcStatus.type>();
                    // MTW_5_10 has its own status set.
                    listDisplayStatus.AddRange(PlcStatus.AllMTW_5_10_Status);
                    // The file name follows the key, giving MTW_5_10PlcDisplay.config.
                    string PlcDisplayPath = Common.BTS.ConfigDir() + "\\" + "MTW_5_10" + "PlcDisplay.config";
                    Serializer.SerializeBinary(listDisplayStatus, PlcDisplayPath, Encoding.UTF8);
                    #endregion
                }
                
        

                /// <summary>
                /// 16-channel preset under key `T_Cell`. One fixture per PLC, one PLC, 2 channels
                /// per floor, and 16 floors per fixture. It enables custom steps, barcode dispatch
                /// and MySQL, and builds a 32-entry map on DevID 1.
                /// </summary>
                private void SetDefaultT_CellConfig(SystemSet sysSet)
                {
                    //--------------------------SetSystemConfig----------------------
                    sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NOBARCODE;  //无条码
                    sysSet.SplitChlCount = 16;
                    sysSet.ChlCountEachRow = 16; //16通道
                    SetDefaultAutoLineConfig(sysSet);
                    sysSet.ListSysStepLimit.Clear();
                    sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                    sysSet.ListStepType.Clear();
                    sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
                    sysSet.ChkCustomStatusWhenExit = true;	                  //自定义HMI的状态显示


                    //------------------------------AutoLine  ------------------------------
                    AutoLine.AutoLineSysConfig config = AutoLine.AutoLineSysConfig.LoadConfig("T_Cell");
                    config.DevType = "BTS82";                          //保存设备的型号
                    config.OneZwjSomeFix = false;                      //一个治具包含多个通道，负责人是没有治具的概念的
                    config.DevCountEachFixture = 1;                         //每一个串口下多少个仪器?
                    // T_Cell and MTW_5_10 both leave `OneZwjSomeFix` off, but T_Cell has one
                    // fixture per PLC where MTW_5_10 has three.
                    config.FixCountEachPlc = 1; //每一个PLC下多少个仪器？或多少个治具(如果一个治具包含多个通道)？
                    config.PlcCount = 1;   //全部一共多少个PLC？
                    config.FloorChlCount = 2;                           // 每一层台面对应的通道数 一个治具上50个通道，应当指定为50通道，~~普通模式要配套BTSCS才可用
                    // 16 floors at 2 channels each give 32 channels, the same as the fixture loop
                    // below.
                    config.FloorCountEachFix = 16;                       // 每一个治具上有多少台面数
                    config.CoolFixCount = 0;                            //最后多少个通道用于风扇升降板
                    config.ListFixtureConfig.Clear();
                    config.IsStepCustom = true;                         //启用自定义工步
                    config.MaxProtectChlCount = 10;                      //同时保护的最大通道数
                    config.IsBarcodesDispatch = true;       //条码调度开启
                    config.HasMysql = true;                 //使用MYSQL
                    //--------------------------二次开发 SetSystemConfig----------------------
                    if (string.IsNullOrWhiteSpace(config.TrayIDAndRetestPath))
                    {
                        config.TrayIDAndRetestPath = "D:\\ScanBarcode";
                    }

                    int index = 0;
                    int fixId = 1;
                    //根据定义的串口关系生成对应的对应关系，以下代码需要根据实际更新，后续有界面修改的功能
                    for (int plc = 0; plc < 2; plc++)
                    {
                        for (int dev = 0; dev < 16; dev++)
                        {
                            AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                            fixtureConfig.DevID = 1;
                            fixtureConfig.UnitID = (byte)(plc + 1);
                            fixtureConfig.ChlID = dev + 1;
                            fixtureConfig.Remark = (index + 1).ToString();
                            fixtureConfig.Index = index;
                            fixtureConfig.FixID = fixId;
                            config.ListFixtureConfig.Add(fixtureConfig);
                            index++;
                        }
                    }
                    AutoLine.AutoLineSysConfig.SaveConfig(config, "T_Cell");
                    #region 保存用于HMI界面状态显示的配置
                    List<PlcStatus.type> listDisplayStatus = new List<PlcStatus.type>();
                    // T_Cell has its own status set.
                    listDisplayStatus.AddRange(PlcStatus.AllT_Cell_Status);
                    string PlcDisplayPath = Common.BTS.ConfigDir() + "\\" + "T_Cell" + "PlcDisplay.config";
                    Serializer.SerializeBinary(listDisplayStatus, PlcDisplayPath, Encoding.UTF8);
                    #endregion
                }
        
               /// <summary>
               /// 64-channel preset under key `TMH_Shell`. Two PLCs, one device per PLC, 32
               /// single-channel floors, and one cooling fixture. It enables custom steps and
               /// custom barcode handling, marks every fixture form type as Long, and builds a
               /// 32-entry map on DevID 0.
               /// </summary>
               private void SetDefaultTMH_SoftConfig(SystemSet sysSet)
       {
           
           //--------------------------二次开发 SetSystemConfig----------------------
           sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NOBARCODE;  //通用：无条码
           // 64 channels split as 4 rows of 16, because ChlCountEachRow is 16.
           sysSet.SplitChlCount = 64;		    //通用：4*16
           sysSet.ChlCountEachRow =16;         //通用：16：列，
           SetDefaultAutoLineConfig(sysSet);
           sysSet.ListSysStepLimit.Clear();
           sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
           sysSet.ListStepType.Clear();
           sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
           //------------------------------AutoLine  ------------------------------
           AutoLine.AutoLineSysConfig config = AutoLine.AutoLineSysConfig.LoadConfig("TMH_Shell");
           config.DevType = "BTS82";                          //保存设备的型号
           config.OneZwjSomeFix = true;                      //专用：一个治具包含多个通道，负责人是没有治具的概念的
           config.FixCountEachDev = 1;                         //一般为1，每一个串口下多少个仪器?
           config.DevCountEachPlc = 1; //专用：每一个PLC下多少个仪器？或多少个治具(如果一个治具包含多个通道)？
           config.PlcCount = 2;  //全部一共多少个PLC？
           config.FloorChlCount = 1;                           //专用：每一层台面对应的通道数 一个治具上50个通道，应当指定为50通道，~~普通模式要配套BTSCS才可用
           config.FloorCountEachFix = 32;                       //专用：每一个治具上有多少台面数
           // Only the TMH_Shell-style presets, the KX presets and TJ_Space set `CoolFixCount` to
           // 1. The others use 0.
           config.CoolFixCount = 1;                            //专用：最后多少个通道用于风扇升降板
           config.ListFixtureConfig.Clear();
           config.IsStepCustom = true;                         //专用：启用自定义工步
           config.IsBarcodeCustom = true;                      //专用：自定义处理条码

           config.LastZwjFixCount = 0;
           // This maps each fixture number, starting at 1, to a form type. Every fixture in this
           // preset is marked Long.
           Dictionary<int, AutoLine.AutoLine.FORM_TYPE> dic = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
           // RealTotalFixCount is read here, after the layout counts above are set, so the keys
           // follow the counts this preset sets and not the ones LoadConfig returned. Moving this
           // block above those assignments would size the map from the old values.
           for (int i = 0; i < config.RealTotalFixCount; i++)
           {
               AutoLine.AutoLine.FORM_TYPE type = AutoLine.AutoLine.FORM_TYPE.Long;
               // Keys run 1 to RealTotalFixCount and are all distinct. The ContainsKey check only
               // keeps Dictionary.Add from throwing if the loop ever revisits a key.
               if (!dic.ContainsKey(i + 1))
               {
                   dic.Add(i + 1, type);
               }
           }
           // A new dictionary replaces whatever `DicFixFormOrCap` the loaded config held, so
           // fixture numbers from older settings do not remain.
           config.DicFixFormOrCap = dic;

            if (string.IsNullOrWhiteSpace(config.TrayIDAndRetestPath))
            {
                config.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
           int index = 0;
           int fixId = 1;
           //根据定义的串口关系生成对应的对应关系，以下代码需要根据实际更新，后续有界面修改的功能
           for (int plc = 0; plc < 2; plc++)
           {
               for (int dev = 0; dev < 16; dev++)
               {
                   AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                   fixtureConfig.DevID = 0;
                   fixtureConfig.UnitID = (byte)(plc + 1);
                   fixtureConfig.ChlID = dev + 1;
                   fixtureConfig.Remark = (index + 1).ToString();
                   fixtureConfig.Index = index;
                   fixtureConfig.FixID = fixId;
                   config.ListFixtureConfig.Add(fixtureConfig);
                   index++;
               }
           }
           AutoLine.AutoLineSysConfig.SaveConfig(config, "TMH_Shell");
           #region 保存用于HMI界面状态显示的配置
           List<PlcStatus.type> listDisplayStatus = new List<PlcStatus.type>();
           // This status set is shared by the TMH_Shell, WTT, KX and TJ_Space presets.
           listDisplayStatus.AddRange(PlcStatus.AllATMHShellStatus);
           // This name is written as one literal, so it has to stay the same as the "TMH_Shell"
           // key used for load and save.
           string PlcDisplayPath = Common.BTS.ConfigDir() + "\\" + "TMH_ShellPlcDisplay.config";
           Serializer.SerializeBinary(listDisplayStatus, PlcDisplayPath, Encoding.UTF8);
           #endregion
       }

               /// <summary>
               /// Preset under key `WTT`. It matches TMH_Shell, including the Long form-type map
               /// and the 32-entry fixture map, except that it uses one PLC instead of two.
               /// </summary>
               private void SetDefaultWTT_SoftConfig(SystemSet sysSet)
               {
           
                   //--------------------------二次开发 SetSystemConfig----------------------
                   sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NOBARCODE;  //通用：无条码
                   sysSet.SplitChlCount = 64;		    //通用：4*16
                   sysSet.ChlCountEachRow =16;         //通用：16：列，
                   SetDefaultAutoLineConfig(sysSet);
                   sysSet.ListSysStepLimit.Clear();
                   sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                   sysSet.ListStepType.Clear();
                   sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
                   //------------------------------AutoLine  ------------------------------
                   AutoLine.AutoLineSysConfig config = AutoLine.AutoLineSysConfig.LoadConfig("WTT");
                   config.DevType = "BTS82";                          //保存设备的型号
                   config.OneZwjSomeFix = true;                      //专用：一个治具包含多个通道，负责人是没有治具的概念的
                   config.FixCountEachDev = 1;                         //一般为1，每一个串口下多少个仪器?
                   config.DevCountEachPlc = 1; //专用：每一个PLC下多少个仪器？或多少个治具(如果一个治具包含多个通道)？
                   // This is the only layout value that differs from TMH_Shell. Because
                   // `RealTotalFixCount` is read after it, the form-type map may differ in size
                   // from the TMH_Shell one.
                   config.PlcCount = 1;  //全部一共多少个PLC？
                   config.FloorChlCount = 1;                           //专用：每一层台面对应的通道数 一个治具上50个通道，应当指定为50通道，~~普通模式要配套BTSCS才可用
                   config.FloorCountEachFix = 32;                       //专用：每一个治具上有多少台面数
                   config.CoolFixCount = 1;                            //专用：最后多少个通道用于风扇升降板
                   config.ListFixtureConfig.Clear();
                   config.IsStepCustom = true;                         //专用：启用自定义工步
                   config.IsBarcodeCustom = true;                      //专用：自定义处理条码

                   config.LastZwjFixCount = 0;
                   Dictionary<int, AutoLine.AutoLine.FORM_TYPE> dic = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
                   // Same map as the TMH_Shell preset: every fixture number from 1 to
                   // RealTotalFixCount is marked Long. It depends on the counts set above, so it
                   // has to stay after them.
                   for (int i = 0; i < config.RealTotalFixCount; i++)
                   {
                       AutoLine.AutoLine.FORM_TYPE type = AutoLine.AutoLine.FORM_TYPE.Long;
                       if (!dic.ContainsKey(i + 1))
                       {
                           dic.Add(i + 1, type);
                       }
                   }
                   config.DicFixFormOrCap = dic;

                    if (string.IsNullOrWhiteSpace(config.TrayIDAndRetestPath))
                    {
                        config.TrayIDAndRetestPath = "D:\\ScanBarcode";
                    }
                   int index = 0;
                   int fixId = 1;
                   //根据定义的串口关系生成对应的对应关系，以下代码需要根据实际更新，后续有界面修改的功能
                   for (int plc = 0; plc < 2; plc++)
                   {
                       for (int dev = 0; dev < 16; dev++)
                       {
                           AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                           fixtureConfig.DevID = 0;
                           fixtureConfig.UnitID = (byte)(plc + 1);
                           fixtureConfig.ChlID = dev + 1;
                           fixtureConfig.Remark = (index + 1).ToString();
                           fixtureConfig.Index = index;
                           fixtureConfig.FixID = fixId;
                           config.ListFixtureConfig.Add(fixtureConfig);
                           index++;
                       }
                   }
                   AutoLine.AutoLineSysConfig.SaveConfig(config, "WTT");
                   #region 保存用于HMI界面状态显示的配置
                   List<PlcStatus.type> listDisplayStatus = new List<PlcStatus.type>();
                   // The status list is shared with the TMH_Shell preset, but it is saved to this
                   // preset's own file.
                   listDisplayStatus.AddRange(PlcStatus.AllATMHShellStatus);    //使用TMH_Shell的即可
                   string PlcDisplayPath = Common.BTS.ConfigDir() + "\\" + "WTTPlcDisplay.config";
                   Serializer.SerializeBinary(listDisplayStatus, PlcDisplayPath, Encoding.UTF8);
                   #endregion
               }

               /// <summary>
               /// Preset under key `KX_From`. It has one PLC, one device, one floor of 96 channels
               /// and one cooling fixture, and enables custom steps and barcode handling. Unlike
               /// TMH_Shell and WTT, it builds no form-type map, so the loaded `DicFixFormOrCap` is
               /// kept.
               /// </summary>
               private void SetDefaultKX_FromSoftConfig(SystemSet sysSet)
               { 
                   //--------------------------二次开发 SetSystemConfig----------------------
                   sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NOBARCODE;  //通用：无条码
                   sysSet.SplitChlCount = 64;		    //通用：4*16
                   sysSet.ChlCountEachRow =16;         //通用：16：列，
                   SetDefaultAutoLineConfig(sysSet);
                   sysSet.ListSysStepLimit.Clear();
                   sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                   sysSet.ListStepType.Clear();
                   sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
                   //------------------------------AutoLine  ------------------------------
                   AutoLine.AutoLineSysConfig config = AutoLine.AutoLineSysConfig.LoadConfig("KX_From");
                   config.DevType = "BTS82";                          //保存设备的型号
                   config.OneZwjSomeFix = true;                      //专用：一个治具包含多个通道，负责人是没有治具的概念的
                   config.FixCountEachDev = 1;                         //一般为1，每一个串口下多少个仪器?
                   config.DevCountEachPlc = 1; //专用：每一个PLC下多少个仪器？或多少个治具(如果一个治具包含多个通道)？
                   config.PlcCount = 1;  //全部一共多少个PLC？
                   // One floor of 96 channels matches the loop below: 6 units * 16 channels = 96
                   // entries.
                   config.FloorChlCount = 96;                           //专用：每一层台面对应的通道数 一个治具上50个通道，应当指定为50通道，~~普通模式要配套BTSCS才可用
                   config.FloorCountEachFix = 1;                       //专用：每一个治具上有多少台面数
                   config.CoolFixCount = 1;                            //专用：最后多少个通道用于风扇升降板
                   // Cleared here and refilled by the 96-entry loop below.
                   config.ListFixtureConfig.Clear();
                   config.IsStepCustom = true;                         //专用：启用自定义工步
                   config.IsBarcodeCustom = true;                      //专用：自定义处理条码

                   // As in the other KX presets, `LastZwjFixCount` is reset to 0.
                   config.LastZwjFixCount = 0;
                    if (string.IsNullOrWhiteSpace(config.TrayIDAndRetestPath))
                    {
                        config.TrayIDAndRetestPath = "D:\\ScanBarcode";
                    }
                   int index = 0;
                   int fixId = 1;
                   //根据定义的串口关系生成对应的对应关系，以下代码需要根据实际更新，后续有界面修改的功能
                   for (int plc = 0; plc < 6; plc++)
                   {
                       for (int dev = 0; dev < 16; dev++)
                       {
                           AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                           fixtureConfig.DevID = 0;
                           fixtureConfig.UnitID = (byte)(plc + 1);
                           fixtureConfig.ChlID = dev + 1;
                           fixtureConfig.Remark = (index + 1).ToString();
                           fixtureConfig.Index = index;
                           fixtureConfig.FixID = fixId;
                           config.ListFixtureConfig.Add(fixtureConfig);
                           index++;
                       }
                   }
                   AutoLine.AutoLineSysConfig.SaveConfig(config, "KX_From");
                   #region 保存用于HMI界面状态显示的配置

                   List<PlcStatus.type> listDisplayStatus = new List<PlcStatus.type>();
                   // Uses the TMH_Shell status set, written under the KX_From file name.
                   listDisplayStatus.AddRange(PlcStatus.AllATMHShellStatus);    //使用TMH_Shell的即可
                   string PlcDisplayPath = Common.BTS.ConfigDir() + "\\" + "KX_FromPlcDisplay.config";
                   Serializer.SerializeBinary(listDisplayStatus, PlcDisplayPath, Encoding.UTF8);
                   #endregion


               }
                                
               /// <summary>
               /// Preset under key `KX_Cap`. Every layout value, flag and the 96-entry fixture map
               /// are the same as in KX_From; only the config key and the display file name differ.
               /// </summary>
               private void SetDefaultKX_CapFromSoftConfig(SystemSet sysSet)
               {
                   //--------------------------二次开发 SetSystemConfig----------------------
                   sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NOBARCODE;  //通用：无条码
                   sysSet.SplitChlCount = 64;		    //通用：4*16
                   sysSet.ChlCountEachRow =16;         //通用：16：列，
                   SetDefaultAutoLineConfig(sysSet);
                   sysSet.ListSysStepLimit.Clear();
                   sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                   sysSet.ListStepType.Clear();
                   sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
                   //------------------------------AutoLine  ------------------------------
                   AutoLine.AutoLineSysConfig config = AutoLine.AutoLineSysConfig.LoadConfig("KX_Cap");
                   config.DevType = "BTS82";                          //保存设备的型号
                   config.OneZwjSomeFix = true;                      //专用：一个治具包含多个通道，负责人是没有治具的概念的
                   config.FixCountEachDev = 1;                         //一般为1，每一个串口下多少个仪器?
                   config.DevCountEachPlc = 1; //专用：每一个PLC下多少个仪器？或多少个治具(如果一个治具包含多个通道)？
                   config.PlcCount = 1;  //全部一共多少个PLC？
                   // Same 96-channel floor as KX_From, which matches the 6 × 16 loop below.
                   config.FloorChlCount = 96;                           //专用：每一层台面对应的通道数 一个治具上50个通道，应当指定为50通道，~~普通模式要配套BTSCS才可用
                   config.FloorCountEachFix = 1;                       //专用：每一个治具上有多少台面数
                   config.CoolFixCount = 1;                            //专用：最后多少个通道用于风扇升降板
                   config.ListFixtureConfig.Clear();
                   config.IsStepCustom = true;                         //专用：启用自定义工步
                   config.IsBarcodeCustom = true;                      //专用：自定义处理条码

                   config.LastZwjFixCount = 0;
                    if (string.IsNullOrWhiteSpace(config.TrayIDAndRetestPath))
                    {
                        config.TrayIDAndRetestPath = "D:\\ScanBarcode";
                    }
                   int index = 0;
                   int fixId = 1;
                   //根据定义的串口关系生成对应的对应关系，以下代码需要根据实际更新，后续有界面修改的功能
                   for (int plc = 0; plc < 6; plc++)
                   {
                       for (int dev = 0; dev < 16; dev++)
                       {
                           AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                           fixtureConfig.DevID = 0;
                           fixtureConfig.UnitID = (byte)(plc + 1);
                           fixtureConfig.ChlID = dev + 1;
                           fixtureConfig.Remark = (index + 1).ToString();
                           fixtureConfig.Index = index;
                           fixtureConfig.FixID = fixId;
                           config.ListFixtureConfig.Add(fixtureConfig);
                           index++;
                       }
                   }
                   AutoLine.AutoLineSysConfig.SaveConfig(config, "KX_Cap");
                   #region 保存用于HMI界面状态显示的配置

                   List<PlcStatus.type> listDisplayStatus = new List<PlcStatus.type>();
                   listDisplayStatus.AddRange(PlcStatus.AllATMHShellStatus);    //使用TMH_Shell的即可
                   // The file name must follow the "KX_Cap" key used for load and save.
                   string PlcDisplayPath = Common.BTS.ConfigDir() + "\\" + "KX_CapPlcDisplay.config";
                   Serializer.SerializeBinary(listDisplayStatus, PlcDisplayPath, Encoding.UTF8);
                   #endregion


               }
                             

               /// <summary>
               /// Preset under key `KX_DCIR`. It matches KX_From and KX_Cap in layout, flags and
               /// the 96-entry fixture map; only the key and the display file differ.
               /// </summary>
               private void SetDefaultKX_DCIRFromSoftConfig(SystemSet sysSet)
               {

                   //--------------------------二次开发 SetSystemConfig----------------------
                   sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NOBARCODE;  //通用：无条码
                   sysSet.SplitChlCount = 64;		    //通用：4*16
                   sysSet.ChlCountEachRow =16;         //通用：16：列，
                   SetDefaultAutoLineConfig(sysSet);
                   sysSet.ListSysStepLimit.Clear();
                   sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                   sysSet.ListStepType.Clear();
                   sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
                   //------------------------------AutoLine  ------------------------------
                   AutoLine.AutoLineSysConfig config = AutoLine.AutoLineSysConfig.LoadConfig("KX_DCIR");
                   config.DevType = "BTS82";                          //保存设备的型号
                   config.OneZwjSomeFix = true;                      //专用：一个治具包含多个通道，负责人是没有治具的概念的
                   config.FixCountEachDev = 1;                         //一般为1，每一个串口下多少个仪器?
                   config.DevCountEachPlc = 1; //专用：每一个PLC下多少个仪器？或多少个治具(如果一个治具包含多个通道)？
                   config.PlcCount = 1;  //全部一共多少个PLC？
                   config.FloorChlCount = 96;                           //专用：每一层台面对应的通道数 一个治具上50个通道，应当指定为50通道，~~普通模式要配套BTSCS才可用
                   config.FloorCountEachFix = 1;                       //专用：每一个治具上有多少台面数
                   config.CoolFixCount = 1;                            //专用：最后多少个通道用于风扇升降板
                   config.ListFixtureConfig.Clear();
                   config.IsStepCustom = true;                         //专用：启用自定义工步
                   config.IsBarcodeCustom = true;                      //专用：自定义处理条码

                   config.LastZwjFixCount = 0;
                    if (string.IsNullOrWhiteSpace(config.TrayIDAndRetestPath))
                    {
                        config.TrayIDAndRetestPath = "D:\\ScanBarcode";
                    }
                   //--------------------------二次开发 SetSystemConfig----------------------
                   int index = 0;
                   int fixId = 1;
                   //根据定义的串口关系生成对应的对应关系，以下代码需要根据实际更新，后续有界面修改的功能
                   for (int plc = 0; plc < 6; plc++)
                   {
                       for (int dev = 0; dev < 16; dev++)
                       {
                           AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                           fixtureConfig.DevID = 0;
                           fixtureConfig.UnitID = (byte)(plc + 1);
                           fixtureConfig.ChlID = dev + 1;
                           fixtureConfig.Remark = (index + 1).ToString();
                           fixtureConfig.Index = index;
                           fixtureConfig.FixID = fixId;
                           config.ListFixtureConfig.Add(fixtureConfig);
                           index++;
                       }
                   }
                   AutoLine.AutoLineSysConfig.SaveConfig(config, "KX_DCIR");
                   #region 保存用于HMI界面状态显示的配置

                   List<PlcStatus.type> listDisplayStatus = new List<PlcStatus.type>();
                   listDisplayStatus.AddRange(PlcStatus.AllATMHShellStatus);    //使用TMH_Shell的即可
                   // Uses the TMH_Shell status set, written under the KX_DCIR file name.
                   string PlcDisplayPath = Common.BTS.ConfigDir() + "\\" + "KX_DCIRPlcDisplay.config";
                   Serializer.SerializeBinary(listDisplayStatus, PlcDisplayPath, Encoding.UTF8);
                   #endregion

               }

               /// <summary>
               /// Preset under key `TJ_Space`. Three devices per PLC, four PLCs, one floor of 128
               /// channels and one cooling fixture. It enables custom steps and barcode handling,
               /// and builds a 128-entry map on DevID 0.
               /// </summary>
               private void SetDefaultTJ_SpaceFromSoftConfig(SystemSet sysSet)
               {
                   //--------------------------二次开发 SetSystemConfig----------------------
                   sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NOBARCODE;  //通用：无条码
                   sysSet.SplitChlCount = 64;		    //通用：4*16
                   sysSet.ChlCountEachRow =16;         //通用：16：列，
                   SetDefaultAutoLineConfig(sysSet);
                   sysSet.ListSysStepLimit.Clear();
                   sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                   sysSet.ListStepType.Clear();
                   sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
                   //------------------------------AutoLine  ------------------------------
                   AutoLine.AutoLineSysConfig config = AutoLine.AutoLineSysConfig.LoadConfig("TJ_Space");
                   config.DevType = "BTS82";                          //保存设备的型号
                   config.OneZwjSomeFix = true;                      //专用：一个治具包含多个通道，负责人是没有治具的概念的
                   config.FixCountEachDev = 1;                         //一般为1，每一个串口下多少个仪器?
                   config.DevCountEachPlc = 3; //专用：每一个PLC下多少个仪器？或多少个治具(如果一个治具包含多个通道)？
                   // With `DevCountEachPlc` 3, four PLCs make 12 devices, while the fixture loop
                   // below addresses 8 units on DevID 0.
                   config.PlcCount = 4;  //全部一共多少个PLC？
                   // 128 channels on one floor matches the loop below: 8 units * 16 = 128 entries.
                   config.FloorChlCount = 128;                           //专用：每一层台面对应的通道数 一个治具上50个通道，应当指定为50通道，~~普通模式要配套BTSCS才可用
                   config.FloorCountEachFix = 1;                       //专用：每一个治具上有多少台面数
                   config.CoolFixCount = 1;                            //专用：最后多少个通道用于风扇升降板
                   config.ListFixtureConfig.Clear();
                   config.IsStepCustom = true;                         //专用：启用自定义工步
                   config.IsBarcodeCustom = true;                      //专用：自定义处理条码

                   config.LastZwjFixCount = 0;
                   // CellTempCount is set only in the TJ_Space presets, 8 here and 4 in
                   // TJ_Space_DCR.
                   config.CellTempCount = 8;
                    if (string.IsNullOrWhiteSpace(config.TrayIDAndRetestPath))
                    {
                        config.TrayIDAndRetestPath = "D:\\ScanBarcode";
                    }
                   //--------------------------二次开发 SetSystemConfig----------------------
                   int index = 0;
                   int fixId = 1;
                   //根据定义的串口关系生成对应的对应关系，以下代码需要根据实际更新，后续有界面修改的功能
                   for (int plc = 0; plc < 8; plc++)
                   {
                       for (int dev = 0; dev < 16; dev++)
                       {
                           AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                           fixtureConfig.DevID = 0;
                           fixtureConfig.UnitID = (byte)(plc + 1);
                           fixtureConfig.ChlID = dev + 1;
                           fixtureConfig.Remark = (index + 1).ToString();
                           fixtureConfig.Index = index;
                           fixtureConfig.FixID = fixId;
                           config.ListFixtureConfig.Add(fixtureConfig);
                           index++;
                       }
                   }
                   AutoLine.AutoLineSysConfig.SaveConfig(config, "TJ_Space");
                   #region 保存用于HMI界面状态显示的配置
                   List<PlcStatus.type> listDisplayStatus = new List<PlcStatus.type>();
                   // TJ_Space reuses the TMH_Shell status set, unlike TJ_Space_DCR.
                   listDisplayStatus.AddRange(PlcStatus.AllATMHShellStatus);    //使用TMH_Shell的即可
                   string PlcDisplayPath = Common.BTS.ConfigDir() + "\\" + "TJ_SpacePlcDisplay.config";
                   Serializer.SerializeBinary(listDisplayStatus, PlcDisplayPath, Encoding.UTF8);
                   #endregion

               }

               /// <summary>
               /// 8-channel split preset under key `TJ_Space_DCR`. One PLC, one fixture per PLC
               /// with two devices each, 16 channels per floor, 8 floors and no cooling fixture. It
               /// enables custom steps and barcode handling, and builds a 128-entry map across two
               /// devices.
               /// </summary>
               private void SetDefaultTJ_Space_DCR_SoftConfig(SystemSet sysSet)
               {
                   //--------------------------二次开发 SetSystemConfig----------------------
                   sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NOBARCODE;  //通用：无条码
                   // Only 8 channels are split here, while ChlCountEachRow stays 16.
                   sysSet.SplitChlCount = 8;
                   sysSet.ChlCountEachRow =16;         //通用：16：列，
                   SetDefaultAutoLineConfig(sysSet);
                   sysSet.ListSysStepLimit.Clear();
                   sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                   sysSet.ListStepType.Clear();
                   sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
                   //------------------------------AutoLine  ------------------------------
                   AutoLine.AutoLineSysConfig config = AutoLine.AutoLineSysConfig.LoadConfig("TJ_Space_DCR");
                   config.DevType = "BTS82";                          //保存设备的型号
                   config.OneZwjSomeFix = false;                      //专用：一个治具包含多个通道，负责人是没有治具的概念的
                   // Two devices per fixture, which matches the uut loop below giving DevID 1 and
                   // 2.
                   config.DevCountEachFixture = 2;                         //专用：每一个治具下多少仪器
                   config.FixCountEachPlc = 1; //专用：每一个PLC下多少个仪器？或多少个治具(如果一个治具包含多个通道)？
                   config.PlcCount = 1;  //全部一共多少个PLC？
                   config.FloorChlCount = 16;                           //专用：每一层台面对应的通道数 一个治具上50个通道，应当指定为50通道，~~普通模式要配套BTSCS才可用
                   // 16 channels per floor times 8 floors give 128, the same as the 2 × 4 × 16
                   // fixture entries below.
                   config.FloorCountEachFix = 8;                       //专用：每一个治具上有多少台面数
                   config.CoolFixCount = 0;                            //专用：最后多少个通道用于风扇升降板
                   config.ListFixtureConfig.Clear();
                   config.IsStepCustom = true;                         //专用：启用自定义工步
                   config.IsBarcodeCustom = true;                      //专用：自定义处理条码

                   config.LastZwjFixCount = 0;
                   // Four here against 8 in TJ_Space.
                   config.CellTempCount = 4;
                    if (string.IsNullOrWhiteSpace(config.TrayIDAndRetestPath))
                    {
                        config.TrayIDAndRetestPath = "D:\\ScanBarcode";
                    }
                   //--------------------------二次开发 SetSystemConfig----------------------
                   int index = 0;
                   // This preset sets no FixID, so each entry keeps whatever FixtureConfig starts
                   // with. Entries are addressed by DevID 1 or 2, then UnitID 1 to 4, then ChlID 1
                   // to 16. That gives 2 * 4 * 16 = 128 entries, and Index runs 0 to 127 across
                   // both devices, so device 2 starts at Index 64.
                   for (int uut = 0; uut < 2; uut++)
                   {
                       for (int plc = 0; plc < 4; plc++)
                       {
                           for (int dev = 0; dev < 16; dev++)
                           {
                               AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                               // uut + 1 is 1 or 2, so it fits in the ushort.
                               fixtureConfig.DevID = (ushort)(uut + 1);
                               fixtureConfig.UnitID = (byte)(plc + 1);
                               fixtureConfig.ChlID = dev + 1;
                               fixtureConfig.Remark = (index + 1).ToString();
                               fixtureConfig.Index = index;
                               config.ListFixtureConfig.Add(fixtureConfig);
                               index++;
                           }
                       }
                   }
                   // Saved under the same `TJ_Space_DCR` key it was loaded from, so the next load
                   // sees the 128-entry map.
                   AutoLine.AutoLineSysConfig.SaveConfig(config, "TJ_Space_DCR");
                   #region 保存用于HMI界面状态显示的配置
                   List<PlcStatus.type> listDisplayStatus = new List<PlcStatus.type>();
                   // This preset uses its own status set, not the TMH_Shell one.
                   listDisplayStatus.AddRange(PlcStatus.All3PT_SomeZwjStatus);
                   // The key and ".config" are joined separately, but the result is still
                   // TJ_Space_DCRPlcDisplay.config.
                   string PlcDisplayPath = Common.BTS.ConfigDir() + "\\" + "TJ_Space_DCRPlcDisplay" + ".config";
                   Serializer.SerializeBinary(listDisplayStatus, PlcDisplayPath, Encoding.UTF8);
                   #endregion

               }


    }
}
