using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// SMBus (battery management bus) data items a step reads or writes.
    /// </summary>
    public class SMBUS
    {
        public enum RwType
        {
            NONE = 0,
            Read = 1,
            Write = 2,
            eRead = 3,
            eWrite = 4,
        }

        public enum NumType
        {
            OUTPUT = 0,
        }
    }
}
