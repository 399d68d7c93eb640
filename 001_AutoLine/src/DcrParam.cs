/*
 * Plain data holders for battery-line test results: DC internal resistance readings,
 * cooling-fixture samples, dQ/dV points, tray-code settings and resend options. DcrParam and
 * dQdVParam derive their results on every read from the stored raw readings, so nothing has to be
 * recalculated after a field changes. DcrType is one result row plus static helpers that all
 * switch on its Type enum, so a grid can build headers (ColText/ColTextUnit), widths (ColWidth)
 * and cell text (GetValue) from a column list such as DalraNixDcirStatus. StrToType and SetValue
 * run the other way, from header text and cell text back to a column and a value.
 */
using System;
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// One DCIR test record: it holds the raw voltage and current pairs of two measurement groups
    /// and computes a resistance for each group when read.
    /// </summary>
    public class DcrParam
    {
        public string Barcode { get; set; }
        public string DevID { get; set; }
        public string UnitID { get; set; }
        public string ChlID { get; set; }
        public string TestTime { get; set; }
        public double OpenVolt { get; set; }
        public double I1 { get; set; }
        public double DChgTime1 { get; set; }
        public double V1 { get; set; }
        public double I2 { get; set; }
        public double DChgTime2 { get; set; }
        public double V2 { get; set; }
        
        public double V3 { get; set; }
        public double V4 { get; set; }
        public double I3 { get; set; }
        public double I4 { get; set; }
        //第一组电压差
        public double DV { get { return V1 - V2; } }
        public double DI { get { return I1 - I2; } }
        /// <summary>
        /// Resistance of the first group, |(V1-V2)/(I1-I2)|*1000. For example, V1=3.60, V2=3.55,
        /// I1=10, I2=0 gives 0.05/10*1000 = 5. When I1 equals I2, double division does not throw;
        /// it yields infinity or NaN.
        /// </summary>
        public double DCIR { get { return Math.Abs((DV / DI)*1000); } }
        //第二组电压差
        public double DV2 { get { return V4 - V3; } }
		public double DI2 { get { return I4 - I3; } }
        /// <summary>
        /// Same formula as DCIR, applied to the second group: for example, V3=3.50, V4=3.56, I3=0,
        /// I4=20 gives 0.06/20*1000 = 3.
        /// </summary>
        public double DCIR2 { get { return Math.Abs((DV2 / DI2) * 1000); } }
        public int Result { get; set; }
        public double ChargingCapacity { get; set; }          //充电容量
        public double DischargeCapacity { get; set; }         //放电容量
        public double ChargingEnergy { get; set; }            //充电能量
        public double DischargeEnergy { get; set; }           //放电能量

        public double V1Time { get; set; }
        public double V2Time { get; set; }
        public string Temp { get; set; }


    }
    /// <summary>
    /// Cooling samples gathered for one fixture, with the barcodes that belong to it. Both lists
    /// start empty but can be replaced through their setters.
    /// </summary>
    public class CoolFixData
    {
		private int _fixID = 0;
		public int FixID
		{
			get { return _fixID; }
			set { _fixID = value; }
		}

		private List<CoolData> _listCoolData = new List<CoolData>();

		public List<CoolData> ListCoolData
		{
			get { return _listCoolData; }
			set { _listCoolData = value; }
		}

		private List<string> _listBarcode = new List<string>();

		public List<string> ListBarcode
		{
			get { return _listBarcode; }
			set { _listBarcode = value; }
		}

		/// <summary>
		/// Returns the Time of whichever sample sits at index 0, so it is the earliest time only if
		/// samples were added in time order. An empty list gives DateTime.MinValue.
		/// </summary>
		public DateTime FirstTime
		{
			get
			{
				if (_listCoolData.Count > 0)
				{
					return _listCoolData[0].Time;
				}
				return DateTime.MinValue;
			}
		}


    }

    public class CoolData
    {
        /// <summary>
        /// 测试时间
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// 压力
        /// </summary>
        public int Press { get; set; }

        /// <summary>
        /// 进水口温度
        /// </summary>
        public int TempIn { get; set; }

        /// <summary>
        /// 出水口温度1
        /// </summary>
        public int TempOut1 { get; set; }

        /// <summary>
        /// 出水口温度2
        /// </summary>
        public int TempOut2 { get; set; }
    }

    public class MesCoolData
    {
        /// <summary>
        /// 条码
        /// </summary>
        public string strBarcode { get; set; }

        /// <summary>
        /// 冷压
        /// </summary>
        public string CoolPress { get; set; }

        /// <summary>
        /// 冷温
        /// </summary>
        public string CoolTemp { get; set; }

        /// <summary>
        /// 通道号
        /// </summary>
        public string ChannelID { get; set; }

        /// <summary>
        /// 夹具号
        /// </summary>
        public string FixtureID { get; set; }

        /// <summary>
        /// 测试时间
        /// </summary>
        public string CoolTime { get; set; }

        /// <summary>
        /// 终止时间
        /// </summary>
        public string EndTime { get; set; }
    }


    /// <summary>
    /// 托盘码设置
    /// </summary>
    [Serializable]
    public class TrayCodeWndData
    {
        /// <summary>
        /// 工单码
        /// </summary>
        [Common.IniConventionalAttributes()]
        public string PostCode { get; set; }

        [Common.IniConventionalAttributes()]
        public string TrayCode { get; set; }

        /// <summary>
        /// 校验数据
        /// </summary>
        public CellVerifyData CellVerify = new CellVerifyData();
        /// <summary>
        /// Wraps the public CellVerify field, so this property and the field always read and
        /// replace the same object. Only this property carries the special INI attribute; the field
        /// has none.
        /// </summary>
        [Common.IniSpecialAttributes()]
        public CellVerifyData configCellVerify
        {
            get { return CellVerify; }
            set { CellVerify = value; }
        }

        /// <summary>
        /// Starts both codes as empty strings rather than null.
        /// </summary>
        public TrayCodeWndData()
        {
            PostCode = string.Empty;
            TrayCode = string.Empty;
        }
    }

    /// <summary>
    /// 校验数据
    /// </summary>
    [Serializable]
    public class CellVerifyData
    {
        [Common.IniConventionalAttributes()]
        public string CellNum { get; set; }

        [Common.IniConventionalAttributes()]
        public string Verify { get; set; }

        [Common.IniConventionalAttributes()]
        public bool IsVerify { get; set; }


        /// <summary>
        /// Defaults to no verification, with empty cell count and verify text.
        /// </summary>
        public CellVerifyData()
        {
            CellNum = string.Empty;
            Verify = string.Empty;
            IsVerify = false;
        }
    }

    /// <summary>
    /// Resend options start with the flag off, empty paths and name, and BarcodeSrc 0.
    /// </summary>
    public class ResendInfo
    {
        public ResendInfo()
        {
            IsRensend = false;
            BarcodePath = string.Empty;
            StepPath = string.Empty;
            TestName = string.Empty;
            BarcodeSrc = 0;
        }
        public bool IsRensend { get; set; }

        public string BarcodePath { get; set; }

        public string StepPath { get; set; }

        public string TestName { get; set; }

        public int BarcodeSrc { get; set; }
    }

    /// <summary>
    /// One channel's pair of samples (time, capacity, voltage). The absolute differences between
    /// the two samples give a dQ/dV slope.
    /// </summary>
    public class dQdVParam
    {
        public ushort DevID { get; set; }
        public byte UnitID { get; set; }
        public int ChlID { get; set; }

        public int T1 { get; set; }
        public int T2 { get; set; }
        public double Q1 { get; set; }
        public double Q2 { get; set; }
        public double V1 { get; set; }
        public double V2 { get; set; }

        public double dV { get { return Math.Abs(V2 - V1); } }
        public double dQ { get { return Math.Abs(Q2 - Q1); } }       
        public int dT { get { return Math.Abs(T2 - T1);} }
        /// <summary>
        /// Divides the absolute capacity change by the absolute voltage change. For example,
        /// Q1=100, Q2=112, V1=3.40, V2=3.46 gives 12/0.06 = 200. Only a NaN quotient is turned into
        /// 0 (for example 0/0 when both samples match). A nonzero dQ over a zero dV still returns
        /// infinity.
        /// </summary>
        public double dQdV {
            get
            {
                if(Double.IsNaN(dQ/dV))
                    return 0;
                else return dQ/dV;
            }
        }
    }

    /// <summary>
    /// Summary points and areas of a dQ/dV curve, together with per-channel parameters kept in a
    /// dictionary that starts empty.
    /// </summary>
    public class dQdVData
    {
        public double dDQDVStartV { get; set; }
        public double dDQDVStart { get; set; }
        public double dDQDVMaxV { get; set; }
        public double dDQDVMax { get; set; }
        public double dDQDVEndV { get; set; }
        public double dDQDVEnd { get; set; }
        public double dAreaDQDV1 { get; set; }
        public double dAreaDQDV2 { get; set; }

        public string DTCHECK { get; set; }

        public Dictionary<UInt32, dQdVParam> dicChlDQDV = new Dictionary<UInt32, dQdVParam>();

    }

    public class QVParam
    {
        public UInt32 StepID { get; set; }
        public int TestTime { get; set; }
        public double Cap { get; set; }
        public double Vol { get; set; }
    }


	/// <summary>
	/// Like CoolFixData but holds MiniCellCoolData samples, and has no barcode list or first-time
	/// helper.
	/// </summary>
	public class PlcMiniCellFixCoolData
	{
		private int _fixID = 0;
		public int FixID
		{
			get { return _fixID; }
			set { _fixID = value; }
		}

		private List<MiniCellCoolData> _listCoolData = new List<MiniCellCoolData>();

		public List<MiniCellCoolData> ListCoolData
		{
			get { return _listCoolData; }
			set { _listCoolData = value; }
		}
	}

	public class MiniCellCoolData
	{
		/// <summary>
		/// 测试时间
		/// </summary>
		public DateTime Time { get; set; }

		/// <summary>
		/// 压力
		/// </summary>
		public int Press { get; set; }

		/// <summary>
		/// Exposes the same list as the public _listFloorTemp field, so writes through either name
		/// affect one list.
		/// </summary>
		public List<int> ListFloorTemp
		{
			get { return _listFloorTemp; }
			set { _listFloorTemp = value; }
		}

		public List<int> _listFloorTemp = new List<int>();
	}

    

    /// <summary>
    /// A DCIR grid row whose properties share their names with the members of the nested Type enum.
    /// The static helpers map each Type to its header, width and cell text.
    /// </summary>
    public class DcrType
    {
        /// <summary>
        /// Returns the shared static array itself, not a copy. Any change to its elements is seen
        /// by every caller, including WxJtDcirStatus.
        /// </summary>
        public static Type[] DalraNixDcirStatus { get { return _DalraNixDcirStatus; } }
        public enum Type
        {
            undefine,
            Chl,
            Barcode,
            V0,
            V1,
            V2,
            I,
            DCIR,
            Capacity,
            CellInfo,
            // the names the WX JT DCIR grid gives its columns: the order and port columns are
            // the channel's, Res the resistance (DCIR)
            顺序 = Chl,
            端口 = Chl,
            Res = DCIR,
        }
        /// <summary>
        /// Numeric fields start at 0 and text fields at empty, so GetValue can format a fresh row
        /// without null text.
        /// </summary>
        public DcrType()
        {
            Chl = 0;
            Barcode = string.Empty;
            V0 = 0;
            V1 = 0;
            V2 = 0;
            I = 0;
            DCIR = 0;
            Capacity = 0;
            CellInfo = string.Empty;
        }
        public int Chl { get; set; }

        public string Barcode { get; set; }

        public double V0 { get; set; }
        public double V1 { get; set; }
        public double V2 { get; set; }
        public double I { get; set; }
        public double DCIR { get; set; }
        public double Capacity { get; set; }

        public string CellInfo { get; set; }

        /// <summary>
        /// Copies every property into a new row. The two rows share only their string references,
        /// and strings cannot be changed in place.
        /// </summary>
        public DcrType Clone()
        {
            return new DcrType
            {
                Chl = this.Chl,
                Barcode = this.Barcode,
                V0 = this.V0,
                V1 = this.V1,
                V2 = this.V2,
                I = this.I,
                DCIR = this.DCIR,
                Capacity = this.Capacity,
                CellInfo = this.CellInfo,
            };
        }
        /// <summary>
        /// Chl, Barcode and CellInfo take localized resource text. The numeric columns use the enum
        /// name, and undefine gets an empty string. Because the aliases share Chl's or DCIR's
        /// value, they land on those same cases.
        /// </summary>
        public static string ColText(Type t)
        {
            string col = string.Empty;
            switch (t)
            {
                case Type.Chl:
                    col = Common.Resource.Resource.chlID;
                    break;
                case Type.Barcode:
                    col = Common.Resource.Resource.batteryBarcode;
                    break;
                case Type.V0:
                    col = t.ToString();
                    break;
                case Type.V1:
                    col = t.ToString();
                    break;
                case Type.V2:
                    col = t.ToString();
                    break;
                case Type.I:
                    col = t.ToString();
                    break;
                case Type.DCIR:
                    col = t.ToString();
                    break;
                case Type.Capacity:
                    col = t.ToString();
                    break;
                case Type.CellInfo:
                    col = Common.Resource.Resource.CellInfo;
                    break;
                default:
                    break;
            }
            return col;
        }

        /// <summary>
        /// Same headers as ColText, but the numeric columns get a unit suffix; for example, V1
        /// becomes "V1(mV)" and DCIR becomes "DCIR(mΩ)".
        /// </summary>
        public static string ColTextUnit(Type t)
        {
            string col = string.Empty;
            switch (t)
            {
                case Type.Chl:
                    col = Common.Resource.Resource.chlID;
                    break;
                case Type.Barcode:
                    col = Common.Resource.Resource.batteryBarcode;
                    break;
                case Type.V0:
                    col = string.Format("{0}(mV)", t.ToString());
                    break;
                case Type.V1:
                    col = string.Format("{0}(mV)", t.ToString());
                    break;
                case Type.V2:
                    col = string.Format("{0}(mV)", t.ToString());
                    break;
                case Type.I:
                    col = string.Format("{0}(mA)", t.ToString());
                    break;
                case Type.DCIR:
                    col = string.Format("{0}(mΩ)", t.ToString());
                    break;
                case Type.Capacity:
                    col = string.Format("{0}(mAh)", t.ToString());
                    break;
                case Type.CellInfo:
                    col = Common.Resource.Resource.CellInfo;
                    break;
                default:
                    break;
            }
            return col;
        }
        /// <summary>
        /// Resource headers are checked first, then Enum.TryParse, which is case-sensitive here,
        /// accepts alias names such as Res (giving DCIR), and also accepts numeric text such as "3"
        /// (giving V0). A header built by ColTextUnit, such as "V1(mV)", matches nothing and yields
        /// undefine.
        /// </summary>
        public static Type StrToType(string str)
        {
            Type tmp = Type.undefine;
            if (str.Equals(Common.Resource.Resource.chlID))
                 tmp= Type.Chl;
            else if (str.Equals(Common.Resource.Resource.batteryBarcode))
                 tmp= Type.Barcode;
            else if (str.Equals(Common.Resource.Resource.CellInfo))
                 tmp = Type.CellInfo;
            else if (!Enum.TryParse(str, out tmp))
                 tmp = Type.undefine;
            return tmp;
        }

        /// <summary>
        /// Every column is 80 wide except Barcode, DCIR and Capacity, which are 120; undefine falls
        /// through to the 80 default.
        /// </summary>
        public static int ColWidth(Type t)
        {
            int w = 80;
            switch (t)
            {
                case Type.Chl:
                    w = 80;
                    break;
                case Type.Barcode:
                    w = 120;
                    break;
                case Type.V0:
                    w = 80;
                    break;
                case Type.V1:
                    w = 80;
                    break;
                case Type.V2:
                    w = 80;
                    break;
                case Type.I:
                    w = 80;
                    break;
                case Type.DCIR:
                    w = 120;
                    break;
                case Type.Capacity:
                    w = 120;
                    break;
                case Type.CellInfo:
                    w = 80;
                    break;
                default:
                    break;
            }
            return w;
        }
        /// <summary>
        /// Numbers are formatted with the current culture's default format, except DCIR, which
        /// always shows five decimals: 5.2 becomes "5.20000". Unmatched types return an empty
        /// string.
        /// </summary>
        public static string GetValue(Type t, DcrType dcr)
        {
            string value = string.Empty;
            switch (t)
            {
                case Type.Chl:
                    value = dcr.Chl.ToString();
                    break;
                case Type.Barcode:
                    value = dcr.Barcode;
                    break;
                case Type.V0:
                    value =   dcr.V0.ToString();
                    break;
                case Type.V1:
                    value = dcr.V1.ToString();
                    break;
                case Type.V2:
                    value =  dcr.V2.ToString();
                    break;
                case Type.I:
                    value = dcr.I.ToString();
                    break;
                case Type.DCIR:
                    value =  dcr.DCIR.ToString("F5");
                    break;
                case Type.Capacity:
                    value = dcr.Capacity.ToString();
                    break;
                case Type.CellInfo:
                    value = dcr.CellInfo.ToString();
                    break;
                default:
                    break;
            }
            return value;

        }

        /// <summary>
        /// Inverse of GetValue for one cell. Chl is parsed as an integer, Barcode and CellInfo are
        /// stored unchanged, and every other column is parsed as a double.
        /// </summary>
        public void SetValue(Type t, string str)
        {
            if (Type.Chl == t)
            {
                int value = 0;
                // A failed parse leaves value at 0, so text such as "abc" sets Chl to 0 instead of
                // keeping the old value.
                int.TryParse(str, out value);
                Chl = value;
                return;
            }
            else if (Type.Barcode == t || Type.CellInfo==t)
            {
                if (Type.Barcode == t)
                {
                    Barcode = str;
                }
                else
                {
                    CellInfo = str;
                }
                return;
            }
            double value1 = 0;
            // Same rule for the numeric columns: SetValue(Type.V1, "abc") sets V1 to 0. For
            // undefine the parsed number is discarded and nothing changes.
            double.TryParse(str, out value1);
            switch (t)
            {
                case Type.V0:
                    V0= value1;
                    break;
                case Type.V1:
                    V1= value1;
                    break;
                case Type.V2:
                    V2= value1;
                    break;
                case Type.I:
                    I= value1;
                    break;
                case Type.DCIR:
                    DCIR = value1;
                    break;
                case Type.Capacity:
                    Capacity = value1;
                    break;
                default:
                    break;
            }
         
        }

        /// <summary>
        /// The eight DCIR grid columns in display order; neither undefine nor CellInfo is included.
        /// </summary>
        private static Type[] _DalraNixDcirStatus = new Type[] { Type.Chl, Type.Barcode, Type.V0, Type.V1, Type.V2, Type.I, Type.DCIR, Type.Capacity };

        /// <summary>
        /// The columns of the WX JT DCIR grid: the DCIR grid's (DalraNixDcirStatus).
        /// </summary>
        public static Type[] WxJtDcirStatus { get { return _DalraNixDcirStatus; } }
    }
}
