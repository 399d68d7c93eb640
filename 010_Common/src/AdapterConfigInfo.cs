using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// An adapter's settings as a test runs with them: the adapter (AdapterInfo) a start file or
    /// the database gives, taken as it is or as a copy.
    /// </summary>
    public class AdapterConfigInfo
    {
        public AdapterInfo Info { get; set; } = new AdapterInfo();

        public string GUID
        {
            get { return Info == null ? string.Empty : Info.GUID; }
        }

        public WriteFunCollection WriteFuns
        {
            get { return Info == null ? null : Info.WriteFuns; }
        }

        /// <summary>
        /// The settings of info (null: none); bCopy takes a copy, so later changes to info do not
        /// reach them; a guid given names the adapter where info names none.
        /// </summary>
        public static AdapterConfigInfo ConvertThis(AdapterInfo info, bool bCopy, string guid)
        {
            if (info == null)
            {
                return null;
            }
            AdapterConfigInfo config = new AdapterConfigInfo();
            config.Info = bCopy ? info.Clone() : info;
            if (string.IsNullOrWhiteSpace(config.Info.GUID) && !string.IsNullOrWhiteSpace(guid))
            {
                config.Info.GUID = guid;
            }
            return config;
        }

        /// <summary>
        /// The protocol of each of the adapter's PLCs, by PLC index.
        /// </summary>
        public List<AdapterEnum.ProtocolTypes> ListProtoType
        {
            get
            {
                List<AdapterEnum.ProtocolTypes> list = new List<AdapterEnum.ProtocolTypes>();
                if (Info == null)
                {
                    return list;
                }
                foreach (AdapterPlc plc in Info.ListPlc)
                {
                    list.Add((AdapterEnum.ProtocolTypes)plc.ProtoType);
                }
                return list;
            }
        }

        public List<string> LookLevelIndex(int plcIndex)
        {
            return Info == null ? new List<string>() : Info.LookLevelIndex(plcIndex);
        }

        public List<AdapterWriteElement> GetListWriteElement(int plcIndex, bool bOnlyNoValue)
        {
            return Info == null ? new List<AdapterWriteElement>() : Info.GetListWriteElement(plcIndex, bOnlyNoValue);
        }
    }
}
