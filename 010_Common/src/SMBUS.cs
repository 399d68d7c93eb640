using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The SMBus (battery management bus) setup of a channel: the chips and data items it reads or writes.
    /// </summary>
    public partial class SMBUS
    {
        public enum RwType
        {
            NONE = 0,
            Read = 1,
            Write = 2,
            eRead = 1,
            eWrite = 2,
            /// <summary>A register written a number of times (the write kind of a bin device's registers).</summary>
            SMBUSRWTypeMultipleWrite = 2,
        }

        public enum NumType
        {
            OUTPUT = 0,
        }

        /// <summary>SMBus interface number (sent as ID + 16).</summary>
        public uint ID { get; set; }
        public uint AdjacentInterval { get; set; }
        public string Path { get; set; } = "";
        /// <summary>True when this holds data sent to the SMBus rather than read from it.</summary>
        public bool IsBinType { get; set; }
        public List<Chip> listChip { get; set; } = new List<Chip>();

        /// <summary>
        /// Finds the chip named strName; true and the chip in chip when there is one.
        /// </summary>
        public bool GetChip(string strName, ref Chip chip)
        {
            Chip found = listChip.Find(p => p.ChipName == strName);
            if (found == null)
            {
                return false;
            }
            chip = found;
            return true;
        }

        /// <summary>
        /// The name that marks SMBus signals among all buses.
        /// </summary>
        public string GetPrefix()
        {
            return "SMBUS" + ID;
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
