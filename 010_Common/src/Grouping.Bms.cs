using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// What the BMS editors need of the custom variable groups: the columns of the custom
    /// variable grid, the text of a variable in a column, and a copy.
    /// </summary>
    public partial class Grouping
    {
        /// <summary>
        /// The columns of the custom variable grid.
        /// </summary>
        public enum ColType
        {
            NO,
            Name,
            Type,
            Unit,
        }

        /// <summary>
        /// Column i of the custom variable grid shows CusVarCol[i].
        /// </summary>
        public static readonly ColType[] CusVarCol = new ColType[] { ColType.NO, ColType.Name, ColType.Type, ColType.Unit };

        /// <summary>
        /// The text of a custom variable in a column (the index column is the grid's own).
        /// </summary>
        public static object GetParamValue(ColType colType, CustomVar cusVar)
        {
            switch (colType)
            {
                case ColType.Name: return cusVar.Name;
                case ColType.Type: return CustomVar.GetCusType(cusVar.CusType);
                case ColType.Unit: return cusVar.Unit;
                default: return null;
            }
        }

        /// <summary>
        /// A copy with copies of the variables.
        /// </summary>
        public Grouping Clone()
        {
            Grouping grouping = new Grouping();
            grouping.ListCusGroup = ListCusGroup.Select(p => p.Clone()).ToList();
            return grouping;
        }

        /// <summary>
        /// The unit of a signal named by its interface string: a GARRAVEX signal's, an SMBus bit
        /// field's or a custom variable's (empty when none has that name).
        /// </summary>
        public static string GetUnit(string strIfStr, List<GARRAVEX> listGarravex, SMBUS smbus, Grouping cusVarGroups)
        {
            if (listGarravex != null)
            {
                foreach (GARRAVEX garravex in listGarravex)
                {
                    string strPrefix = garravex.GetPrefix("");
                    foreach (GARRAVEXMessage msg in garravex.messages)
                    {
                        GARRAVEXSignal sig = msg.vSignals.Find(p => p.GetIfStr(strPrefix) == strIfStr);
                        if (null != sig)
                        {
                            return sig.Unit;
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
                        BitRegister bit = reg.listBit.Find(p => strPrefix + "_" + chip.ChipName + "_" + reg.Name + "_" + p.Name == strIfStr);
                        if (null != bit)
                        {
                            return bit.Unit;
                        }
                    }
                }
            }
            if (cusVarGroups != null)
            {
                CustomVar cusVar = cusVarGroups.ListCusGroup.Find(p => p.Name == strIfStr);
                if (null != cusVar)
                {
                    return cusVar.Unit;
                }
            }
            return string.Empty;
        }
    }
}
