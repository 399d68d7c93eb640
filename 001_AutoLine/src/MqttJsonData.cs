/*
 * Declares the JSON payload shapes exchanged with the factory service. Newtonsoft writes their
 * public fields and properties under the member names exactly as spelled, so renaming a member
 * changes its key on the wire. MqttJsonDataBase and MqttJsonDataUploadWithDBF produce their JSON
 * text through ToString. Their list members are created in constructors, so an unfilled list is
 * sent as [] while an unset fileData is sent as null. Some file-data classes hold times as strings
 * and others as DateTime, which Newtonsoft writes as ISO 8601 text by default.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AutoLine
{
	/// <summary>
	/// SerializeObject(this) uses the runtime type, so a derived class such as MqttJsonDataUpload
	/// yields all its own fields without overriding ToString.
	/// </summary>
	public class MqttJsonDataBase
	{
		public override string ToString()
		{
			return JsonConvert.SerializeObject(this);
		}
	}

	[Serializable]
	public class MqttJsonDataUpload : MqttJsonDataBase
	{
		public MqttFileData fileData;		
		public List<MqttCell> cells;
		public List<MqttDbfData> DbfData;
		/// <summary>
		/// Both lists start empty rather than null. fileData is not created here, so it serializes
		/// as null unless assigned.
		/// </summary>
		public MqttJsonDataUpload()
		{
			cells = new List<MqttCell>();
			DbfData = new List<MqttDbfData>();
		}
	}

	#region sub class
	/// <summary>
	/// Time fields here are plain strings, so whatever format the caller writes is sent unchanged.
	/// MqttFileDataUploadWithDBF uses DateTime for the same fields.
	/// </summary>
	[Serializable]
	public class MqttFileData
	{
        public string ProductLineNO;          // ***产线ID/设备组id
        public string DeviceGroupDID;         // ***设备组ID
        public int CellCountTest;
        public int DeviceNO;                  // ***设备备编号
        public string StartTime;              // ***上传dbf收到的开始时间
        public string EndTime;                // ***上传dbf收到的结束时间
		public string FileNameDBF;            // ***DBF Name(任务码)
        public string MachineNO;              // ***TSC编号
		public string MiPackageNO;            // ***包编码
        public string OverFlag;               
		public string Path;                   // ***存储路径
		public string Schedule;               // ***进度
		public string TestName;               // ***设备组合存储路径截取_Cell-1-Z27T.dbf
		public string TestType;               // ***设备名称
        public string ZoneNO;                 // ***产线ID/设备组id
		public string DevUID;                 // ***设备组编号
		public string UnitID;                 // ***PACK Tray上的关联工装订单编号
		public string PalletNO;               // ***PACK Tray编号
        public string EndProductNO;           // ***最终制造订单编号(PACK工单编号)
		public string ProductNO;              // ***制造订单编号(容烤工单编号）
        public string AssetsNO;               // ***详细工单编号
        public string Shift;                  // ***班次
        public string CreateBy;               // ***工号
        public string StartDate;              // ***工序生产开始时间( ^Shift 对应的时间
        public string Operator;               // ***操作员
		public string UpdateBy;               // ***工号
		public bool IschangeAgDevice;

		/// <summary>
		/// This member exists only in this file-data class; the DBF-specific variants below have no
		/// DataInterval.
		/// </summary>
		public int DataInterval;              // 数据间隔
	}


	[Serializable]
	public class MqttCell
	{
		public string BatteryBarCode;
		public string ChannelIndex;
		public int IsRetest;
		public int IsGroupByIcLv;
		public string TestID;
		public string WorkStep;
		public string Remarks;
        public float StartVoltage;      // ***开始电压(OCV电压大小)
        public float EndVoltage;        // ***结束电压
		/// <summary>
		/// Remarks starts as the empty string so it serializes as "" rather than null; the other
		/// string members stay null until set.
		/// </summary>
		public MqttCell()
		{
			Remarks = "";
		}
	}

	[Serializable]
	public class MqttDbfData
	{
        public string CellNO;           // ***位置号
        public string Status;           // ***状态 0 静置 1 CC_Cha 2 CV_Chg 3 CC_DChg 4 Pause
        public int Cyclictime;          // ***循环次数
        public int Step;                // ***步数
        public double Current;          // ***Cell的电流
        public double Voltage;          // ***电压
        public double Capacity;         // ***容量
        public double Energy;           // ***本步能量
        public string Stime;            // ***步骤开始时间
        public double Dtime;            // ***此步骤时间/秒
        public double Temp;             // ***温度
        public double Pressure;         // ***压力
	}

	/// <summary>
	/// Start payload: it carries only fileData and cells, with no DBF rows, unlike
	/// MqttJsonDataUpload.
	/// </summary>
	[Serializable]
	public class MqttJsonDataUploadStartWithDBF : MqttJsonDataBase
	{
		public MqttFileDataUploadStartWithDBF fileData;
		public List<MqttCellUploadStartWithDBF> cells;
		public MqttJsonDataUploadStartWithDBF()
		{
			cells = new List<MqttCellUploadStartWithDBF>();
		}
	}

	[Serializable]
	public class MqttFileDataUploadStartWithDBF
	{
        public string ProductLineNO;          // ***产线ID/设备组id
		public string DeviceGroupDID;         // ***设备组编号
        public int CellCountTest;
        public int DeviceNO;                  // ***设备备编号
        /// <summary>
        /// DateTime here, so the serializer formats the date value rather than the caller choosing
        /// the text.
        /// </summary>
        public DateTime StartTime;            // ***上传dbf收到的开始时间
		public string MachineNO;              // ***TSC编号
		public string Schedule;               // ***进度
		public string TestName;               // ***设备组合存储路径截取_Cell-1-Z27T.dbf
        public string TestType;               // ***设备名称
		public string ZoneNO;                 // ***产线ID/设备组id
		public string DevUID;                 // ***设备组编号
		public string UnitID;                 // ***PACK Tray上的关联工装订单编号
		public string PalletNO;               // ***PACK Tray编号
		public string EndProductNO;           // ***最终制造订单编号(PACK工单编号)
		public string ProductNO;              // ***制造订单编号(容烤工单编号）
        public DateTime StartDate;              // ***工序生产开始时间( ^Shift 对应的时间
	}

	/// <summary>
	/// A subset of MqttCell: the barcode, the channel and the two int flags only.
	/// </summary>
	[Serializable]
	public class MqttCellUploadStartWithDBF
	{
		public string BatteryBarCode;
		public string ChannelIndex;
		public int IsRetest;
		public int IsGroupByIcLv;
	}

	#endregion

	#region 容量柜(DG和stf共用)
	/// <summary>
	/// Not derived from MqttJsonDataBase, so it declares its own ToString with the same
	/// serialization.
	/// </summary>
	[Serializable]
	public class MqttJsonDataUploadWithDBF
	{
		public MqttFileDataUploadWithDBF fileData;
		public List<MqttCellUploadWithDBF> cells;
		public MqttJsonDataUploadWithDBF()
		{
			cells = new List<MqttCellUploadWithDBF>();
		}
		public override string ToString()
		{
			return JsonConvert.SerializeObject(this);
		}
	}

	/// <summary>
	/// Same members as MqttFileData without PalletNO, UpdateBy and DataInterval, and with
	/// StartTime, EndTime and StartDate as DateTime.
	/// </summary>
	[Serializable]
	public class MqttFileDataUploadWithDBF
	{
        public string ProductLineNO;          // ***产线ID/设备组id
		public string DeviceGroupDID;         // ***设备组编号
        public int CellCountTest;
        public int DeviceNO;                  // ***设备备编号
        public DateTime StartTime;            // ***上传dbf收到的开始时间
        public DateTime EndTime;              // ***上传dbf收到的结束时间
		public string FileNameDBF;            // ***DBF Name
		public string MachineNO;              // ***TSC编号
		public string MiPackageNO;            // ***包编码
        public string OverFlag;
        public string Path;                   // ***存储路径
        public string Schedule;               // ***进度
        public string TestName;               // ***设备组合存储路径截取_Cell-2.dbf
        public string TestType;               // ***设备名称
		public string ZoneNO;                 // ***产线ID/厂ID
        public string DevUID;                 // ***设备组编号
		public string UnitID;                 // ***PACK Tray上的关联工装订单编号
		public string EndProductNO;           // ***最终制造订单编号(PACK工单编号)
		public string ProductNO;              // ***制造订单编号(容烤工单编号）
		public string AssetsNO;               // ***详细工单号
        public string Shift;                  // ***班次
        public string CreateBy;               // ***工号   
        public DateTime StartDate;                // ***工序生产开始时间( ^Shift 对应的时间
        public string Operator;               // ***操作员
		public bool IschangeAgDevice;

	}


	/// <summary>
	/// Same members as MqttCell, including the empty Remarks default, so cells are filled the same
	/// way for either upload payload.
	/// </summary>
	[Serializable]
	public class MqttCellUploadWithDBF
	{
		public string BatteryBarCode;
		public string ChannelIndex;
		public int IsRetest;
		public int IsGroupByIcLv;
		public string TestID;
		public string WorkStep;
		public string Remarks;
        public float StartVoltage;          // ***开始电压(OCV电压大小)
        public float EndVoltage;            // ***结束电压

		public MqttCellUploadWithDBF()
		{
			Remarks = "";
		}
	}
	#endregion

	//模拟工序使用
	public class SimulationResultData_12
	{
		public string CellName;
		/// <summary>
		/// 判定结果
		/// </summary>
		public string Result;
		/// <summary>
		/// Result defaults to "0", so an object whose result is never set still serializes a value.
		/// </summary>
		public SimulationResultData_12()
		{
			Result = "0";
		}
	}

	//模拟工序使用
	public class SimulationResultData_3
	{
		public string CellName;
		public string TestType;
		/// <summary>
		/// 判定结果
		/// </summary>
		public string Result;
		/// <summary>
		/// Same "0" default as SimulationResultData_12; this class adds TestType.
		/// </summary>
		public SimulationResultData_3()
		{
			Result = "0";
		}
	}

	/// <summary>
	/// Serializes as {"BatteryBarCodes":[...],"Type":...}, the shape
	/// MqttJsonHelper.MqttGetJsonParameterByBarcode produces.
	/// </summary>
	public class TSCgetresult_v2Data
	{
		public List<string> BatteryBarCodes;
		public string Type;
	}

	public class Temp_PressData
	{
		public string DeviceGroupDID;
		public int FixtureNo;
		public string DataTime;   //2018-12-11 12:00:00到毫秒
		public int[] Channel;
		public float[] FixtureTemp;
		public float FixturePressure;
		/// <summary>
		/// The Channel and FixtureTemp arrays stay null until assigned and serialize as null;
		/// setting FixturePressure to 0 matches its default.
		/// </summary>
		public Temp_PressData()
		{
			FixturePressure = 0;
		}
	}

	/// <summary>
	/// Uses properties rather than fields; Newtonsoft writes them the same way, keyed by the
	/// property names as spelled, such as MACHINEID.
	/// </summary>
	[Serializable]
	public class Startup
	{
		/// <summary>
		/// 详细工单编号 (可能为空)
		/// </summary>
		public string AssetsNO { get; set; }

		/// <summary>
		/// 产线ID/设备组id
		/// </summary>
		public string ProductLineNO { get; set; }

		/// <summary>
		/// 设备组编号
		/// </summary>
		public string DeviceGroupDID { get; set; }

		/// <summary>
		/// 制造订单编号 (可能为空)
		/// </summary>
		public string ProductNO { get; set; }

		/// <summary>
		/// 最终制造订单编号
		/// </summary>
		public string EndProductNO { get; set; }

		/// <summary>
		/// 工艺流程的编号
		/// </summary>
		public string CraftDID { get; set; }

		/// <summary>
		/// 工序ID/名称
		/// </summary>
		public string Process { get; set; }

		/// <summary>
		/// 厂ID (股份传空)
		/// </summary>
		public string FactoryID { get; set; }

		/// <summary>
		/// 区ID
		/// </summary>
		public string ShopID { get; set; }

		/// <summary>
		/// 零件号
		/// </summary>
		public string Segment { get; set; }
		
		/// <summary>
		/// 零件
		/// </summary>
		public string Quarters { get; set; }

		/// <summary>
		/// 工号/由EC系统获取
		/// </summary>
		public string StaffID { get; set; }

		/// <summary>
		/// 机台ID/
		/// </summary>
		public string MACHINEID { get; set; }

		/// <summary>
		/// 机台名称
		/// </summary>
		public string MACNAME { get; set; }
	}

	/// <summary>
	/// A single-member payload carrying only DeviceGroupDID.
	/// </summary>
	[Serializable]
	public class DeviceConfigGet
	{
		/// <summary>
		/// 设备组编号
		/// </summary>
		public string DeviceGroupDID { get; set; }
	}
}
