using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The SMBus (battery management bus) setup of a channel: the chips and data items it reads or writes.
    /// </summary>
    public class SMBUS
    {
        public uint AdjacentInterval { get; set; }

        public bool IsBinType { get; set; }

        public string listChip { get; set; } = "";

        public string Path { get; set; } = "";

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

        /// <summary>
        /// A deep copy, made through the object's XML form.
        /// </summary>
        public SMBUS Clone()
        {
            return StepXml.FromElement<SMBUS>(StepXml.ToElement("SMBUS", this));
        }
    }
}
