using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A register of an SMBus chip: read (with its bit fields) or written.
    /// </summary>
    public class Register
    {
        public string Name { get; set; } = "";
        public uint Address { get; set; }
        public byte AddressLength { get; set; } = 1;
        public SMBUS.RwType readWrite { get; set; } = SMBUS.RwType.eRead;
        public string Comment { get; set; } = "";
        public ReadData RData { get; set; } = new ReadData();
        public WriteData WData { get; set; } = new WriteData();
        public List<BitRegister> listBit { get; set; } = new List<BitRegister>();
    }
}
