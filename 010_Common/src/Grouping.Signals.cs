using System.Collections.Generic;

namespace Common
{
    public partial class Grouping
    {
        /// <summary>
        /// A copy whose custom variables are copies.
        /// </summary>
        public Grouping Clone()
        {
            Grouping copy = new Grouping();
            foreach (CustomVar cusVar in ListCusGroup)
            {
                copy.ListCusGroup.Add(cusVar.Clone());
            }
            return copy;
        }

        /// <summary>
        /// The interface strings of the packages' signals whose direction is one of listRw.
        /// </summary>
        public static List<string> GetAllSignalIfStr(List<DBC> listDbc, List<DBC.ReadWrite> listRw)
        {
            List<string> list = new List<string>();
            if (listDbc == null)
            {
                return list;
            }
            foreach (DBC dbc in listDbc)
            {
                string strPrefix = dbc.GetPrefix("");
                foreach (DBCMessage msg in dbc.messages)
                {
                    foreach (DBCSignal sig in msg.vSignals)
                    {
                        if (listRw == null || listRw.Contains(sig.ReadWrite))
                        {
                            list.Add(sig.GetIfStr(strPrefix));
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The interface strings of the SMBus bit fields of the registers of the kinds listed.
        /// </summary>
        public static List<string> GetAllBitRegisterIfStr(SMBUS smbus, List<SMBUS.RwType> listRw)
        {
            return smbus == null ? new List<string>() : smbus.GetPrefixSignalStr(listRw);
        }

        /// <summary>
        /// The signal (DBCSignal), SMBus bit field (BitRegister) or custom variable
        /// (CustomVar) an interface string names, or null.
        /// </summary>
        public static object GetSignalOrVar(string strIfStr, List<DBC> listDbc, SMBUS smbus, Grouping cusVarGroups)
        {
            if (string.IsNullOrEmpty(strIfStr))
            {
                return null;
            }
            if (listDbc != null)
            {
                foreach (DBC dbc in listDbc)
                {
                    string strPrefix = dbc.GetPrefix("");
                    foreach (DBCMessage msg in dbc.messages)
                    {
                        DBCSignal sig = msg.vSignals.Find(s => s.GetIfStr(strPrefix) == strIfStr);
                        if (sig != null)
                        {
                            return sig;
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
                        BitRegister bit = reg.listBit.Find(b => strPrefix + "_" + chip.ChipName + "_" + reg.Name + "_" + b.Name == strIfStr);
                        if (bit != null)
                        {
                            return bit;
                        }
                    }
                }
            }
            if (cusVarGroups != null)
            {
                return cusVarGroups.ListCusGroup.Find(c => c.Name == strIfStr);
            }
            return null;
        }

        /// <summary>
        /// The unit of what an interface string names (empty when it names nothing).
        /// </summary>
        public static string GetUnit(string strIfStr, List<DBC> listDbc, SMBUS smbus, Grouping cusVarGroups)
        {
            object item = GetSignalOrVar(strIfStr, listDbc, smbus, cusVarGroups);
            if (item is DBCSignal)
            {
                return ((DBCSignal)item).Unit;
            }
            if (item is BitRegister)
            {
                return ((BitRegister)item).Unit;
            }
            if (item is CustomVar)
            {
                return ((CustomVar)item).Unit;
            }
            return string.Empty;
        }

        /// <summary>
        /// The comment of the signal or bit field an interface string names (a custom variable
        /// has none: empty).
        /// </summary>
        public static string GetComment(string strIfStr, List<DBC> listDbc, SMBUS smbus, Grouping cusVarGroups)
        {
            object item = GetSignalOrVar(strIfStr, listDbc, smbus, cusVarGroups);
            if (item is DBCSignal)
            {
                return ((DBCSignal)item).strComment;
            }
            if (item is BitRegister)
            {
                return ((BitRegister)item).Comment;
            }
            return string.Empty;
        }
    }
}
