using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Write settings of an SMBus register and the bytes written.
    /// </summary>
    public class WriteData : DataProcess
    {
        public List<byte> ListData { get; set; } = new List<byte>();
    }
}
