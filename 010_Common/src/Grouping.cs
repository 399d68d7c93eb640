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
        /// GARRAVEX signals package by package, then the bit fields of the SMBus read registers,
        /// then the custom variables of cusVarGroups.
        /// </summary>
        public static List<string> GetAllIfStr(List<GARRAVEX> listGarravex, SMBUS smbus, Grouping cusVarGroups)
        {
            List<string> listIfStr = new List<string>();
            if (listGarravex != null)
            {
                foreach (GARRAVEX garravex in listGarravex)
                {
                    string strPrefix = garravex.GetPrefix("");
                    foreach (GARRAVEXMessage msg in garravex.messages)
                    {
                        foreach (GARRAVEXSignal sig in msg.vSignals)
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
        public void SetSignalListCustomVar(List<GARRAVEX> listGarravex, SMBUS smbus, bool bClear)
        {
            if (listGarravex != null)
            {
                foreach (GARRAVEX garravex in listGarravex)
                {
                    string strPrefix = garravex.GetPrefix("");
                    foreach (GARRAVEXMessage msg in garravex.messages)
                    {
                        foreach (GARRAVEXSignal sig in msg.vSignals)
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
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public Grouping Clone()
        {
            return StepXml.FromElement<Grouping>(StepXml.ToElement("Grouping", this));
        }

        /// <summary>
        /// The interface strings a GARRAVEX condition may compare: the packages' signals, then the
        /// custom variables.
        /// </summary>
        public static List<string> GetGarravexIfStr(List<GARRAVEX> listGarravex, Grouping cusVarGroups)
        {
            return GetAllIfStr(listGarravex, null, cusVarGroups);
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
        /// The named jump targets of the GARRAVEX packages (a package's messages, prefix and message
        /// name), then of the SMBus write registers.
        /// </summary>
        public static List<string> GetAllGotoStr(List<GARRAVEX> listGarravex, SMBUS smbus)
        {
            List<string> list = GetGarravexGotoStr(listGarravex);
            list.AddRange(GetSmbusGotoStr(smbus));
            return list;
        }

        /// <summary>
        /// The named jump targets of the GARRAVEX packages: each message as prefix_message.
        /// </summary>
        public static List<string> GetGarravexGotoStr(List<GARRAVEX> listGarravex)
        {
            List<string> list = new List<string>();
            if (listGarravex != null)
            {
                foreach (GARRAVEX garravex in listGarravex)
                {
                    string strPrefix = garravex.GetPrefix("");
                    foreach (GARRAVEXMessage msg in garravex.messages)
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

        /// <summary>
        /// The unit of the signal, SMBus bit field or custom variable an interface string names; empty
        /// when none does.
        /// </summary>
        public static string GetUnit(string strIfStr, List<GARRAVEX> listGarravex, SMBUS smbus, Grouping cusVarGroups)
        {
            string strUnit = "";
            string strComment = "";
            Find(strIfStr, listGarravex, smbus, cusVarGroups, ref strUnit, ref strComment);
            return strUnit;
        }

        /// <summary>
        /// The comment of the signal or SMBus bit field an interface string names (a custom variable
        /// has none); empty when none does.
        /// </summary>
        public static string GetComment(string strIfStr, List<GARRAVEX> listGarravex, SMBUS smbus, Grouping cusVarGroups)
        {
            string strUnit = "";
            string strComment = "";
            Find(strIfStr, listGarravex, smbus, cusVarGroups, ref strUnit, ref strComment);
            return strComment;
        }

        private static bool Find(string strIfStr, List<GARRAVEX> listGarravex, SMBUS smbus, Grouping cusVarGroups, ref string strUnit, ref string strComment)
        {
            if (string.IsNullOrEmpty(strIfStr))
            {
                return false;
            }
            if (listGarravex != null)
            {
                foreach (GARRAVEX garravex in listGarravex)
                {
                    string strPrefix = garravex.GetPrefix("");
                    foreach (GARRAVEXMessage msg in garravex.messages)
                    {
                        foreach (GARRAVEXSignal sig in msg.vSignals)
                        {
                            if (sig.GetIfStr(strPrefix) == strIfStr)
                            {
                                strUnit = sig.Unit;
                                strComment = sig.strComment;
                                return true;
                            }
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
                            if (strPrefix + "_" + chip.ChipName + "_" + reg.Name + "_" + bit.Name == strIfStr)
                            {
                                strUnit = bit.Unit;
                                strComment = bit.Comment;
                                return true;
                            }
                        }
                    }
                }
            }
            if (cusVarGroups != null)
            {
                foreach (CustomVar cusVar in cusVarGroups.ListCusGroup)
                {
                    if (cusVar.Name == strIfStr)
                    {
                        strUnit = cusVar.Unit;
                        return true;
                    }
                }
            }
            return false;
        }
    

        /// <summary>
        /// The interface strings of the packages' signals whose direction is one of listRW.
        /// </summary>
        public static List<string> GetAllSignalIfStr(List<GARRAVEX> listGarravex, List<GARRAVEX.ReadWrite> listRW)
        {
            List<string> list = new List<string>();
            if (listGarravex != null)
            {
                foreach (GARRAVEX garravex in listGarravex)
                {
                    string strPrefix = garravex.GetPrefix("");
                    foreach (GARRAVEXMessage msg in garravex.messages)
                    {
                        foreach (GARRAVEXSignal sig in msg.vSignals)
                        {
                            if (listRW == null || listRW.Contains(sig.ReadWrite))
                            {
                                list.Add(sig.GetIfStr(strPrefix));
                            }
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The interface strings of the SMBus bit fields whose register is read or written as one of listRW.
        /// </summary>
        public static List<string> GetAllBitRegisterIfStr(SMBUS smbus, List<SMBUS.RwType> listRW)
        {
            List<string> list = new List<string>();
            if (smbus != null)
            {
                string strPrefix = smbus.GetPrefix();
                foreach (Chip chip in smbus.listChip)
                {
                    foreach (Register reg in chip.listReg)
                    {
                        if (listRW != null && !listRW.Contains(reg.readWrite))
                        {
                            continue;
                        }
                        foreach (BitRegister bit in reg.listBit)
                        {
                            list.Add(strPrefix + "_" + chip.ChipName + "_" + reg.Name + "_" + bit.Name);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// What an interface string names: a GARRAVEXSignal, a SMBus BitRegister or a CustomVar; null
        /// when nothing does.
        /// </summary>
        public static object GetSignalOrVar(string strIfStr, List<GARRAVEX> listGarravex, SMBUS smbus, Grouping cusVarGroups)
        {
            if (string.IsNullOrEmpty(strIfStr))
            {
                return null;
            }
            if (listGarravex != null)
            {
                foreach (GARRAVEX garravex in listGarravex)
                {
                    string strPrefix = garravex.GetPrefix("");
                    foreach (GARRAVEXMessage msg in garravex.messages)
                    {
                        foreach (GARRAVEXSignal sig in msg.vSignals)
                        {
                            if (sig.GetIfStr(strPrefix) == strIfStr)
                            {
                                return sig;
                            }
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
                            if (strPrefix + "_" + chip.ChipName + "_" + reg.Name + "_" + bit.Name == strIfStr)
                            {
                                return bit;
                            }
                        }
                    }
                }
            }
            if (cusVarGroups != null)
            {
                foreach (CustomVar cusVar in cusVarGroups.ListCusGroup)
                {
                    if (cusVar.Name == strIfStr)
                    {
                        return cusVar;
                    }
                }
            }
            return null;
        }
    }
}
