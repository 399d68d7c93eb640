using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A bit field of a read SMBus register and how its raw value becomes a physical one.
    /// </summary>
    public partial class BitRegister
    {
        public string Name { get; set; } = "";
        public double dFactor { get; set; } = 1;
        public double dOffset { get; set; }
        public uint StartBit { get; set; }
        public uint Length { get; set; } = 1;
        public double dMax { get; set; }
        public double dMin { get; set; }
        public bool IsSigned { get; set; }
        public uint Order { get; set; }
        public uint nFormat { get; set; }
        public string Unit { get; set; } = "";
        public string Comment { get; set; } = "";
        public uint GlobalVariable { get; set; }
        public uint AuxID { get; set; }
        public uint DataPos { get; set; }
        public List<string> ListCustomVar { get; set; } = new List<string>();
    }
}
