namespace Common
{
    /// <summary>
    /// An auto-increment field of a sent frame: bytes from StartByte, Len bytes long, raised by
    /// StepLen each send up to Max.
    /// </summary>
    public class DataAdd
    {
        public bool Enable { get; set; }
        public uint StartByte { get; set; }
        /// <summary>1, 2, 3 or 4 bytes.</summary>
        public byte Len { get; set; } = 1;
        /// <summary>1 big endian, 0 little endian.</summary>
        public byte Order { get; set; }
        public long StepLen { get; set; } = 1;
        public long Max { get; set; }
    }
}
