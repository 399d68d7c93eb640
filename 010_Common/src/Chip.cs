using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A chip on the SMBus and its registers.
    /// </summary>
    public class Chip
    {
        public string ChipName { get; set; } = "";
        public string ChipType { get; set; } = "";
        public uint ChipAddress { get; set; }
        public byte AddressLength { get; set; } = 1;
        public uint CommFrequency { get; set; }
        public string Producer { get; set; } = "";
        public string ChipComment { get; set; } = "";
        public List<Register> listReg { get; set; } = new List<Register>();

        /// <summary>
        /// Finds the register named strName; true and the register in reg when there is one.
        /// </summary>
        public bool GetRegister(string strName, ref Register reg)
        {
            Register found = listReg.Find(p => p.Name == strName);
            if (found == null)
            {
                return false;
            }
            reg = found;
            return true;
        }
    }
}
