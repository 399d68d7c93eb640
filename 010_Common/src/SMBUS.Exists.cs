namespace Common
{
    public partial class SMBUS
    {
        /// <summary>
        /// Whether the bus reads a register the device's log code names: a device logs what an
        /// SMBus block read returned under the register's command code (its Address).
        /// </summary>
        public bool Exists(uint nLogCode)
        {
            BitRegister reg;
            return Exists(nLogCode, out reg);
        }

        /// <summary>
        /// As Exists(nLogCode); reg is the read register's data item (its first bit field), named
        /// as the register when the register has no bit fields.
        /// </summary>
        public bool Exists(uint nLogCode, out BitRegister reg)
        {
            reg = null;
            foreach (Chip chip in listChip)
            {
                foreach (Register register in chip.listReg)
                {
                    if (register.readWrite != RwType.Read || register.Address != nLogCode)
                    {
                        continue;
                    }
                    reg = register.listBit.Count > 0 ? register.listBit[0] : new BitRegister { Name = register.Name };
                    return true;
                }
            }
            return false;
        }
    }
}
