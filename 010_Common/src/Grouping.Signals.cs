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
        public static List<string> GetAllSignalIfStr(List<GARRAVEX> listGarravex, List<GARRAVEX.ReadWrite> listRw)
        {
            List<string> list = new List<string>();
            if (listGarravex == null)
            {
                return list;
            }
            foreach (GARRAVEX garravex in listGarravex)
            {
                string strPrefix = garravex.GetPrefix("");
                foreach (GARRAVEXMessage msg in garravex.messages)
                {
                    foreach (GARRAVEXSignal sig in msg.vSignals)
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
        /// The signal (GARRAVEXSignal), SMBus bit field (BitRegister) or custom variable
        /// (CustomVar) an interface string names, or null.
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
                        GARRAVEXSignal sig = msg.vSignals.Find(s => s.GetIfStr(strPrefix) == strIfStr);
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
        public static string GetUnit(string strIfStr, List<GARRAVEX> listGarravex, SMBUS smbus, Grouping cusVarGroups)
        {
            object item = GetSignalOrVar(strIfStr, listGarravex, smbus, cusVarGroups);
            if (item is GARRAVEXSignal)
            {
                return ((GARRAVEXSignal)item).Unit;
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
        public static string GetComment(string strIfStr, List<GARRAVEX> listGarravex, SMBUS smbus, Grouping cusVarGroups)
        {
            object item = GetSignalOrVar(strIfStr, listGarravex, smbus, cusVarGroups);
            if (item is GARRAVEXSignal)
            {
                return ((GARRAVEXSignal)item).strComment;
            }
            if (item is BitRegister)
            {
                return ((BitRegister)item).Comment;
            }
            return string.Empty;
        }
    }
}
