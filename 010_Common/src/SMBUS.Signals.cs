using System.Collections.Generic;

namespace Common
{
    public partial class SMBUS
    {
        /// <summary>
        /// The items the bus carries, counted as the encoder sends them: each bit field of a
        /// read register and each written register.
        /// </summary>
        public int GetAllCount()
        {
            int count = 0;
            foreach (Chip chip in listChip)
            {
                foreach (Register reg in chip.listReg)
                {
                    count += reg.readWrite == RwType.Write ? 1 : reg.listBit.Count;
                }
            }
            return count;
        }

        /// <summary>
        /// The names the bit fields are known by in custom variables and conditions
        /// ("SMBUS{ID}_chip_register_bit"), of the registers of the kinds listed (NONE: of every
        /// register).
        /// </summary>
        public List<string> GetPrefixSignalStr(List<RwType> listRw)
        {
            List<string> list = new List<string>();
            bool all = null == listRw || listRw.Contains(RwType.NONE);
            string strPrefix = GetPrefix();
            foreach (Chip chip in listChip)
            {
                foreach (Register reg in chip.listReg)
                {
                    if (!all && !listRw.Contains(reg.readWrite))
                    {
                        continue;
                    }
                    foreach (BitRegister bit in reg.listBit)
                    {
                        list.Add(strPrefix + "_" + chip.ChipName + "_" + reg.Name + "_" + bit.Name);
                    }
                }
            }
            return list;
        }
    }
}
