using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// An adapter (external device) bound to a device: its kind, address and settings.
    /// </summary>
    public class AdapterInfo
    {
        public AdapterDataExport ExportParam { get; set; } = new AdapterDataExport();

        public string GUID { get; set; } = "";

        public string LevSyncTimeout { get; set; } = "";

        public List<AdapterPlc> ListPlc { get; set; } = new List<AdapterPlc>();

        public List<AssociationProtect> ListProtectItem { get; set; } = new List<AssociationProtect>();

        public List<AdapterReadElement> ListReadElement { get; set; } = new List<AdapterReadElement>();

        public List<AdapterUploadInfo> ListUploadInfo { get; set; } = new List<AdapterUploadInfo>();

        public List<AdapterWriteElement> ListWriteElement { get; set; } = new List<AdapterWriteElement>();

        public ReadFunCollection ReadFuns { get; set; } = new ReadFunCollection();

        public WriteFunCollection WriteFuns { get; set; } = new WriteFunCollection();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterInfo Clone()
        {
            return StepXml.FromElement<AdapterInfo>(StepXml.ToElement("AdapterInfo", this));
        }

        /// <summary>
        /// The messages the PLC (0-based index) writes, specified and custom, as write elements;
        /// bOnlyNoValue keeps only those sent as they are (no values filled in), the ones that
        /// can follow another message as an extra action. An unknown index gives none.
        /// </summary>
        public List<AdapterWriteElement> GetListWriteElement(int plcIndex, bool bOnlyNoValue)
        {
            List<AdapterWriteElement> list = new List<AdapterWriteElement>();
            if (ListPlc == null || plcIndex < 0 || plcIndex >= ListPlc.Count || ListPlc[plcIndex] == null)
            {
                return list;
            }
            AdapterPlcWrite write = ListPlc[plcIndex].PlcWrite;
            if (write == null)
            {
                return list;
            }
            foreach (WriteSpecifyMsg msg in write.ListSpecifyMsg)
            {
                AddWriteElement(list, plcIndex, msg.Name, msg.LevelIndex, msg.ListValue, bOnlyNoValue);
            }
            foreach (WriteCustomMsg msg in write.ListCustomMsg)
            {
                AddWriteElement(list, plcIndex, msg.Name, msg.LevelIndex, msg.ListValue, bOnlyNoValue);
            }
            return list;
        }

        /// <summary>
        /// The PLCs whose write messages the given PLC's items may send as extra actions, in the
        /// adapter's order so a PLC's position stays its index: with bOnlySelf every other PLC
        /// stands as an empty PLC (no messages). A PLC not in the adapter gives none.
        /// </summary>
        public List<AdapterPlc> GetListWriteElement(AdapterPlc plc, bool bOnlySelf)
        {
            List<AdapterPlc> list = new List<AdapterPlc>();
            if (plc == null || ListPlc == null || !ListPlc.Contains(plc))
            {
                return list;
            }
            foreach (AdapterPlc item in ListPlc)
            {
                list.Add(!bOnlySelf || item == plc ? item : new AdapterPlc());
            }
            return list;
        }

        /// <summary>
        /// The layers (floor numbers, as typed) the PLC's read and write messages name, each once,
        /// in number order.
        /// </summary>
        public List<string> LookLevelIndex(int plcIndex)
        {
            List<string> list = new List<string>();
            if (ListPlc == null || plcIndex < 0 || plcIndex >= ListPlc.Count || ListPlc[plcIndex] == null)
            {
                return list;
            }
            foreach (AdapterReadElement item in ListReadElement)
            {
                if (item.PlcIndex == plcIndex)
                {
                    AddLevel(list, item.LevelIndex.ToString());
                }
            }
            foreach (AdapterWriteElement item in GetListWriteElement(plcIndex, false))
            {
                AddLevel(list, item.LevelIndex.ToString());
            }
            list.Sort((a, b) => int.Parse(a).CompareTo(int.Parse(b)));
            return list;
        }

        private static void AddLevel(List<string> list, string level)
        {
            int n;
            if (int.TryParse(level, out n) && n > 0 && !list.Contains(n.ToString()))
            {
                list.Add(n.ToString());
            }
        }

        private static void AddWriteElement(List<AdapterWriteElement> list, int plcIndex, string name, string levelIndex,
            List<SingleDataWrite> listValue, bool bOnlyNoValue)
        {
            if (bOnlyNoValue && listValue != null && listValue.Count > 0)
            {
                return;
            }
            int level;
            int.TryParse(levelIndex, out level);
            AdapterWriteElement element = new AdapterWriteElement();
            element.PlcIndex = plcIndex;
            element.LevelIndex = level;
            element.Name = name;
            if (listValue != null)
            {
                foreach (SingleDataWrite value in listValue)
                {
                    element.ListValue.Add(value.Clone());
                }
            }
            list.Add(element);
        }

        /// <summary>
        /// Rebuilds the adapter's read and write elements from its PLCs' messages: the read
        /// values numbered in PLC and message order (GloIndex), the write messages as they are.
        /// </summary>
        public void GetElement()
        {
            List<AdapterReadElement> read = new List<AdapterReadElement>();
            List<AdapterWriteElement> write = new List<AdapterWriteElement>();
            for (int i = 0; i < ListPlc.Count; i++)
            {
                if (ListPlc[i] == null)
                {
                    continue;
                }
                read.AddRange(ListPlc[i].GetReadElements(i));
                write.AddRange(GetListWriteElement(i, false));
            }
            for (int i = 0; i < read.Count; i++)
            {
                read[i].GloIndex = i;
            }
            ListReadElement = read;
            ListWriteElement = write;
        }

        /// <summary>
        /// Rebuilds the elements and brings the read and write functions and the data export up
        /// to date with them.
        /// </summary>
        public void GetAndRefreshElementInfo()
        {
            GetElement();
            if (ReadFuns != null)
            {
                ReadFuns.RefreshElementInfo(ListReadElement);
            }
            if (WriteFuns != null)
            {
                WriteFuns.RefreshElementInfo(ListWriteElement);
            }
            if (ExportParam != null)
            {
                ExportParam.RefreshElementInfo(ListReadElement);
            }
        }

        /// <summary>
        /// How each PLC is reached (IP, port, device address), in PLC order.
        /// </summary>
        public List<ExternalAdapter.AdapterPlcComm> GetAdapterPlcComm()
        {
            List<ExternalAdapter.AdapterPlcComm> list = new List<ExternalAdapter.AdapterPlcComm>();
            foreach (AdapterPlc plc in ListPlc)
            {
                list.Add(new ExternalAdapter.AdapterPlcComm { Ip = plc.Ip, Port = plc.Port, DevAddr = plc.DevAddr });
            }
            return list;
        }

        /// <summary>
        /// Takes each PLC's IP, port and device address from the list (by PLC order); PLCs past
        /// the list's end keep theirs.
        /// </summary>
        public void SetAdapterPlcComm(List<ExternalAdapter.AdapterPlcComm> list)
        {
            if (list == null)
            {
                return;
            }
            for (int i = 0; i < ListPlc.Count && i < list.Count; i++)
            {
                ListPlc[i].Ip = list[i].Ip;
                ListPlc[i].Port = list[i].Port;
                ListPlc[i].DevAddr = list[i].DevAddr;
            }
        }

        /// <summary>
        /// Checks each PLC's connection settings the way the add-PLC dialog refuses them (IP empty
        /// or not an IP address, port empty); each fault goes into listErr with the PLC's index.
        /// Returns false when the check itself fails.
        /// </summary>
        public bool CheckingParam(List<AdapterErr> listErr)
        {
            try
            {
                for (int i = 0; i < ListPlc.Count; i++)
                {
                    AdapterPlc plc = ListPlc[i];
                    string err = null;
                    if (string.IsNullOrWhiteSpace(plc.Ip))
                    {
                        err = Resource.Resource.ipEmpty;
                    }
                    else if (!ValueValidate.IsIP(plc.Ip))
                    {
                        err = Resource.Resource.ipFormatErr;
                    }
                    else if (string.IsNullOrWhiteSpace(plc.Port))
                    {
                        err = string.Format(Resource.Resource1.empty, Resource.Resource.Port);
                    }
                    if (err != null)
                    {
                        AdapterErr item = new AdapterErr(err);
                        item.ListSubIndex.Add(i);
                        listErr.Add(item);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Fills the converter's config from this adapter (a new GUID when this one has none).
        /// </summary>
        public void ThisConvertOther(ExternalAdapter.AllPlcConfig config)
        {
            config.GUID = string.IsNullOrWhiteSpace(GUID) ? Guid.NewGuid().ToString() : GUID;
            config.LevSyncTimeout = LevSyncTimeout;
            config.ExportParam = ExportParam;
            config.ListPlc = ListPlc;
            config.ListProtectItem = ListProtectItem;
            config.ListReadElement = ListReadElement;
            config.ListUploadInfo = ListUploadInfo;
            config.ListWriteElement = ListWriteElement;
            config.ReadFuns = ReadFuns;
            config.WriteFuns = WriteFuns;
        }

        /// <summary>
        /// Takes this adapter's settings from a converter's config. False when the config holds
        /// no PLC list; then nothing is taken.
        /// </summary>
        public bool OtherConvertThis(ExternalAdapter.AllPlcConfig config)
        {
            if (config == null || config.ListPlc == null)
            {
                return false;
            }
            GUID = config.GUID ?? "";
            LevSyncTimeout = config.LevSyncTimeout ?? "";
            ExportParam = config.ExportParam ?? new AdapterDataExport();
            ListPlc = config.ListPlc;
            ListProtectItem = config.ListProtectItem ?? new List<AssociationProtect>();
            ListReadElement = config.ListReadElement ?? new List<AdapterReadElement>();
            ListUploadInfo = config.ListUploadInfo ?? new List<AdapterUploadInfo>();
            ListWriteElement = config.ListWriteElement ?? new List<AdapterWriteElement>();
            ReadFuns = config.ReadFuns ?? new ReadFunCollection();
            WriteFuns = config.WriteFuns ?? new WriteFunCollection();
            return true;
        }
    }
}
