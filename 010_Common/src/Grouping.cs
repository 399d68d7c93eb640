using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The custom variable groups of a channel and their binding to the bus signals.
    /// </summary>
    public partial class Grouping
    {
        public List<CustomVar> ListCusGroup { get; set; } = new List<CustomVar>();

        /// <summary>
        /// The interface strings of every signal, in the order of their global numbers: the
        /// DBC signals package by package, then the bit fields of the SMBus read registers,
        /// then the custom variables of cusVarGroups.
        /// </summary>
        public static List<string> GetAllIfStr(List<DBC> listDbc, SMBUS smbus, Grouping cusVarGroups)
        {
            List<string> listIfStr = new List<string>();
            if (listDbc != null)
            {
                foreach (DBC dbc in listDbc)
                {
                    string strPrefix = dbc.GetPrefix("");
                    foreach (DBCMessage msg in dbc.messages)
                    {
                        foreach (DBCSignal sig in msg.vSignals)
                        {
                            listIfStr.Add(sig.GetIfStr(strPrefix));
                        }
                    }
                }
            }
            if (smbus != null)
            {
                string strPrefix = smbus.GetPrefix();
                foreach (Chip chip in smbus.listChip)
                {
                    foreach (Register reg in chip.listReg)
                    {
                        if (reg.readWrite != SMBUS.RwType.eRead)
                        {
                            continue;
                        }
                        foreach (BitRegister bit in reg.listBit)
                        {
                            listIfStr.Add(strPrefix + "_" + chip.ChipName + "_" + reg.Name + "_" + bit.Name);
                        }
                    }
                }
            }
            if (cusVarGroups != null)
            {
                foreach (CustomVar cusVar in cusVarGroups.ListCusGroup)
                {
                    listIfStr.Add(cusVar.Name);
                }
            }
            return listIfStr;
        }

        /// <summary>
        /// Marks each signal and SMBus bit field with the names of the groups that use it
        /// (bClear: drop the old marks first).
        /// </summary>
        public void SetSignalListCustomVar(List<DBC> listDbc, SMBUS smbus, bool bClear)
        {
            if (listDbc != null)
            {
                foreach (DBC dbc in listDbc)
                {
                    string strPrefix = dbc.GetPrefix("");
                    foreach (DBCMessage msg in dbc.messages)
                    {
                        foreach (DBCSignal sig in msg.vSignals)
                        {
                            if (bClear)
                            {
                                sig.ListCustomVar.Clear();
                            }
                            Mark(sig.ListCustomVar, sig.GetIfStr(strPrefix));
                        }
                    }
                }
            }
            if (smbus != null)
            {
                string strPrefix = smbus.GetPrefix();
                foreach (Chip chip in smbus.listChip)
                {
                    foreach (Register reg in chip.listReg)
                    {
                        foreach (BitRegister bit in reg.listBit)
                        {
                            if (bClear)
                            {
                                bit.ListCustomVar.Clear();
                            }
                            Mark(bit.ListCustomVar, strPrefix + "_" + chip.ChipName + "_" + reg.Name + "_" + bit.Name);
                        }
                    }
                }
            }
        }

        private void Mark(List<string> listCustomVar, string strIfStr)
        {
            foreach (CustomVar cusVar in ListCusGroup)
            {
                if (cusVar.ListSignalStr.Contains(strIfStr) && !listCustomVar.Contains(cusVar.Name))
                {
                    listCustomVar.Add(cusVar.Name);
                }
            }
        }

        /// <summary>
        /// The interface strings a DBC condition may compare: the packages' signals, then the
        /// custom variables.
        /// </summary>
        public static List<string> GetDbcIfStr(List<DBC> listDbc, Grouping cusVarGroups)
        {
            return GetAllIfStr(listDbc, null, cusVarGroups);
        }

        /// <summary>
        /// The interface strings a SMBus condition may compare: the bit fields of the read registers,
        /// then the custom variables.
        /// </summary>
        public static List<string> GetSmbusIfStr(SMBUS smbus, Grouping cusVarGroups)
        {
            return GetAllIfStr(null, smbus, cusVarGroups);
        }

        /// <summary>
        /// The named jump targets of the DBC packages (a package's messages, prefix and message
        /// name), then of the SMBus write registers.
        /// </summary>
        public static List<string> GetAllGotoStr(List<DBC> listDbc, SMBUS smbus)
        {
            List<string> list = GetDbcGotoStr(listDbc);
            list.AddRange(GetSmbusGotoStr(smbus));
            return list;
        }

        /// <summary>
        /// The named jump targets of the DBC packages: each message as prefix_message.
        /// </summary>
        public static List<string> GetDbcGotoStr(List<DBC> listDbc)
        {
            List<string> list = new List<string>();
            if (listDbc != null)
            {
                foreach (DBC dbc in listDbc)
                {
                    string strPrefix = dbc.GetPrefix("");
                    foreach (DBCMessage msg in dbc.messages)
                    {
                        list.Add(strPrefix + "_" + msg.Name);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The named jump targets of the SMBus: each register that is written, as prefix_chip_register.
        /// </summary>
        public static List<string> GetSmbusGotoStr(SMBUS smbus)
        {
            List<string> list = new List<string>();
            if (smbus != null)
            {
                string strPrefix = smbus.GetPrefix();
                foreach (Chip chip in smbus.listChip)
                {
                    foreach (Register reg in chip.listReg)
                    {
                        if (reg.readWrite != SMBUS.RwType.eRead)
                        {
                            list.Add(strPrefix + "_" + chip.ChipName + "_" + reg.Name);
                        }
                    }
                }
            }
            return list;
        }
    
    }
}
