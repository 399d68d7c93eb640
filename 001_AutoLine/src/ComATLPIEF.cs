using System;
using Com.ATL;

namespace AutoLine
{
    /// <summary>
    /// 分容PIEF数据处理
    /// </summary>
    public class ComATLPIEF
    {
        /// <summary>
        /// Set only in the constructor and cleared only by the finalizer. Every public method
        /// forwards to it without checks.
        /// </summary>
        private PIEF _BisIPIEF;

        /// <summary>
        /// BIS与PIEF的接口
        /// </summary>
        public PIEF BisIPIEF
        {
            get { return _BisIPIEF; }
        }

        /// <summary>
        /// Logs before and after creating the PIEF object. A hang or exception inside its
        /// constructor therefore shows as a start entry with no result line.
        /// </summary>
        public ComATLPIEF()
        {
            Common.LogFile.LogHit("new PIEF 对象开始.");
            _BisIPIEF = new PIEF();
            if (_BisIPIEF != null)
                Common.LogFile.LogHit("ComATLPIEF():Connect BisIPIEF server success.");
            else
            {
                Common.LogFile.LogHit("ComATLPIEF():Connect BisIPIEF server failure.");
            }

        }

        /// <summary>
        /// Runs on the finalizer thread at an unpredictable time. It only drops the reference and
        /// logs, releasing nothing else.
        /// </summary>
        ~ComATLPIEF()
        {
            if (_BisIPIEF != null)
            {
                _BisIPIEF = null;
                Common.LogFile.LogHit("~ComATLPIEF():Close BisIPIEF.");
            }
        }

        /// <summary>
        /// 解析接口
        /// </summary>
        /// <param name="_listPiefBaseData">入参</param>
        /// <returns>返回 "1：False 0：Success"</returns>
        public string ExportDataTransfData(string _listPiefBaseData)
        {
            return _BisIPIEF.TransfData(_listPiefBaseData);
        }
        /// <summary>
        /// Same pass-through as ExportDataTransfData, but routed to the DBF variant. The string is
        /// handed over unchanged.
        /// </summary>
        public string ExportDataTransfDataForDbf(string _listPiefBaseData)
        {
            return _BisIPIEF.TransfDataForDbf(_listPiefBaseData);
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <param name="_listCellName">入参</param>
        /// <returns>返回["CellName": ...,"Result":"1.正极;2.负极:0.OK"]</returns>
        public string GetResultForPIEF(string _listCellName, string type)
        {
            // type is handed to PIEF together with the cell list. The reply text is returned
            // unparsed.
            return _BisIPIEF.GetResult(_listCellName, type);
        }

        /// <summary>
        /// 获取PIEF版本信息
        /// </summary>
        public string GetVersion()
        {
            return _BisIPIEF.GetVersion();
        }
    }
    /// <summary>
    /// 上传PIEF的基础数据类型之一
    /// </summary>
    [Serializable]
    public class PiefCellData
    {
        /// <summary>
        /// One cell in an upload: its barcode name and the channel it was tested on.
        /// </summary>
        public string CELL_NAME;
        public int CHANNEL_INDEX;
    }

    /// <summary>
    /// One data row of a test file. Measurements are doubles, while the start time stays a string.
    /// </summary>
    [Serializable]
    public class DbfTableModel
    {
        /// <summary>
        /// 条码
        /// </summary>
        public string CELLNO;

        /// <summary>
        /// 状态
        /// </summary>
        public string STATUS;

        /// <summary>
        /// 循环次数
        /// </summary>
        public int CYCLICTIME;

        /// <summary>
        /// 序列号
        /// </summary>
        public int STEP;

        /// <summary>
        /// 电流
        /// </summary>
        public double CURRENT;

        /// <summary>
        /// 电压
        /// </summary>
        public double VOLTAGE;

        /// <summary>
        /// 容量
        /// </summary>
        public double CAPACITY;

        /// <summary>
        /// 能量值
        /// </summary>
        public double ENERGY;

        /// <summary>
        /// 开始时间
        /// </summary>
        public string STIME;

        /// <summary>
        /// 总时间
        /// </summary>
        public double DTIME;
        
        public double TEMP;

        public double PRESSURE;
      
    }

    /// <summary>
    /// 上传PIEF的基础数据类型之一
    /// </summary>
    [Serializable]
    public class PiefFileData
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string FILE_NAME;
        /// <summary>
        /// 设备名
        /// </summary>
        public string MACHINE_NO;
        /// <summary>
        /// 录入设备名
        /// </summary>
        public string DEVICE_NO;
        /// <summary>
        /// 分区
        /// </summary>
        public int ZONE_NO;
        /// <summary>
        /// 文件路径
        /// </summary>
        public string PATH;
        /// <summary>
        /// 开始时间
        /// </summary>
        public string START_TIME;
        /// <summary>
        /// 结束时间
        /// </summary>
        public string END_TIME;
        /// <summary>
        /// 完成标识，0：未完 1 ：完成
        /// </summary>
        public string OVER_FLAG;
        /// <summary>
        /// 点检表
        /// </summary>
        public string SCHEDULE;
        /// <summary>
        /// 测试名
        /// </summary>
        public string TEST_NAME;
        /// <summary>
        /// MI号
        /// </summary>
        public string MI_PACKAGE_NO;
        /// <summary>
        /// 测试类型
        /// </summary>
        public string TEST_TYPE;
        /// <summary>
        /// 测试通道总数
        /// </summary>
        public int CELL_COUNT_TEST;

      
    }

    /// <summary>
    /// Result starts as "0", which the GetResultForPIEF reply lists as OK, so a record whose result
    /// is never set reads as OK.
    /// </summary>
    [Serializable]
    public class GetResultForBisData
    {
       public string CellName;
       public string TestType;
       public string Result;
       public string IsGroup;

       public GetResultForBisData()
        {
            Result = "0";
        }
    }

}
