/*
 * Defines the JSON shapes for PIEF uploads, replies and queries; the classes deriving from
 * JsonPiefBaseData render themselves as JSON through ToString, while GetResultBISData keeps the
 * default ToString.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AutoLine
{
    public class PiefBaseResult : JsonPiefBaseData
    {
        public int Code;
        public string Msg;
        public object Data;
    }

    public class VersionResult : JsonPiefBaseData
    {
        public bool IsUpdate;
        public string VersionNo;
        public string FilePatch;
        public string Msg;
    }

    /// <summary>
    /// 上传PIEF的基础数据类型之一
    /// </summary>
    [Serializable]
    public class PiefBaseData : JsonPiefBaseData
    {
        public PiefFileData FileData;
        public List<PiefCellData> Cells;
        public List<DbfTableModel> DbfData;

        /// <summary>
        /// Lists start empty rather than null, so a new object serializes Cells and DbfData as
        /// empty arrays and callers can add to them directly; FileData stays null until assigned.
        /// </summary>
        public PiefBaseData()
        {
            Cells = new List<PiefCellData>();
             DbfData = new List<DbfTableModel>();
  
        }
    }
    /// <summary>
    /// 上传PIEF的基础数据类型之一
    /// </summary>
    [Serializable]
    public class PiefBaseDataDBF: JsonPiefBaseData
    {
        public PiefFileData FileData;
        public List<PiefCellData> Cells;
       

        public PiefBaseDataDBF()
        {
            Cells = new List<PiefCellData>();
         
 
        }
    }
    /// <summary>
    /// 查询结果
    /// </summary>
    [Serializable]
    public class GetResultBISData
    {
        public List<string> BatteryBarCodes;
        public string Type;
    }
}
