namespace Common
{
    /// <summary>
    /// A 9-series middle machine (zwj) as the server's bts902_mid row gives it: its NUID (Nuid),
    /// type, versions, serial number, address, name and whether it is online. Its channels carry
    /// it (Channel.Zwj) for the server's per-unit tables, which are keyed by UnitNuid.
    /// </summary>
    public class ZwjItem : ChlBase
    {
        /// <summary>
        /// The middle machine type (bts902_mid.mid_dev_type, bts902_unit.unit_type).
        /// </summary>
        public new BTS9.BTS.eMIDDLETYPE DevType { get; set; }

        /// <summary>
        /// The NUID of the machine's unit (the server's unit tables' key), from its own.
        /// </summary>
        public uint UnitNuid
        {
            get { return BTS9.BTS.ChangeNuid(Nuid); }
        }

        public ushort FirewareVer { get; set; }

        public ushort HardwareVer { get; set; }

        public string ZwjSn { get; set; } = string.Empty;

        public string ZwjIP { get; set; } = string.Empty;

        public string ZwjName { get; set; } = string.Empty;

        public bool IsOnline { get; set; }
    }
}
