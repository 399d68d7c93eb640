namespace Common
{
    public partial class SMBUS
    {
        /// <summary>
        /// Whether the bus carries the item a device log reports under logCode: the bit field
        /// whose global variable number is the code.
        /// </summary>
        public bool Exists(uint logCode)
        {
            BitRegister reg;
            return Exists(logCode, out reg);
        }

        /// <summary>
        /// As Exists(logCode), also giving the bit field (null when there is none).
        /// </summary>
        public bool Exists(uint logCode, out BitRegister reg)
        {
            reg = null;
            foreach (Chip chip in listChip)
            {
                foreach (Register register in chip.listReg)
                {
                    foreach (BitRegister bit in register.listBit)
                    {
                        if (bit.GlobalVariable == logCode)
                        {
                            reg = bit;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
