using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// A register as a row of the SMBUS editors: its cells as text (addresses as hex), whether it
    /// is read or written, how, and the rows of its bit fields.
    /// </summary>
    public class RegisterView
    {
        /// <summary>
        /// How a read register is read: its length, the read kind's text (Resource.LoopReading or
        /// Resource.ReadOne) and its bit fields.
        /// </summary>
        public class ReadView
        {
            public string Len { get; set; } = "";

            public string ReadType { get; set; } = "";

            public List<BitRegView> ListBitView { get; set; } = new List<BitRegView>();
        }

        /// <summary>
        /// How a written register is written: 0 a number of times (WriteNum), 1 over and over;
        /// the interval (ms) and the bytes as hex text.
        /// </summary>
        public class WriteView
        {
            public int WriteType { get; set; }

            public string WriteNum { get; set; } = "";

            public string Interval { get; set; } = "";

            public string Content { get; set; } = "";
        }

        public string Name { get; set; } = "";

        /// <summary>The register's address as hex text.</summary>
        public string Add { get; set; } = "";

        public string AddLen { get; set; } = "";

        /// <summary>SMBUS.RwType of the register as a byte.</summary>
        public byte bReadWrite { get; set; } = (byte)SMBUS.RwType.Read;

        public string Comment { get; set; } = "";

        /// <summary>The row is ticked (kept when only the ticked registers are saved).</summary>
        public bool Select { get; set; }

        public ReadView ReadInfo { get; set; } = new ReadView();

        public WriteView WriteInfo { get; set; } = new WriteView();

        /// <summary>
        /// A new row of kind t; bDefault: filled with the values a new register starts with
        /// (address 0, one byte long, read in a loop one byte long, written once a millisecond).
        /// </summary>
        public RegisterView(bool bDefault, SMBUS.RwType t)
        {
            bReadWrite = (byte)t;
            if (bDefault)
            {
                Add = "0";
                AddLen = "1";
                ReadInfo.Len = "1";
                ReadInfo.ReadType = Resource.Resource.LoopReading;
                WriteInfo.WriteType = 0;
                WriteInfo.WriteNum = "1";
                WriteInfo.Interval = "1";
            }
        }

        public RegisterView(Register reg)
        {
            Name = reg.Name;
            Add = reg.Address.ToString("X");
            AddLen = reg.AddressLength.ToString();
            bReadWrite = (byte)reg.readWrite;
            Comment = reg.Comment;
            ReadInfo.Len = reg.RData.Len.ToString();
            ReadInfo.ReadType = reg.RData.ProcessMode == DataProcess.Mode.ByTimeValue ? Resource.Resource.LoopReading : Resource.Resource.ReadOne;
            foreach (BitRegister bit in reg.listBit)
            {
                ReadInfo.ListBitView.Add(new BitRegView(bit));
            }
            WriteInfo.WriteType = reg.WData.ProcessMode == DataProcess.Mode.ByTimeValue ? 1 : 0;
            WriteInfo.WriteNum = reg.WData.Number.ToString();
            WriteInfo.Interval = reg.WData.Interval.ToString();
            WriteInfo.Content = string.Join(" ", reg.WData.ListData.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// The text of a write kind (0 a number of times, 1 over and over).
        /// </summary>
        public static string WriteTypeText(int writeType)
        {
            return writeType == 1 ? Resource.Resource.CyclicWrite : Resource.Resource.MultipleWrite;
        }

        /// <summary>
        /// The row is the register's (same name, address and read/write kind).
        /// </summary>
        public bool Equals(Register reg)
        {
            return null != reg && Name == reg.Name && ViewSMBUS.HexToUInt(Add) == reg.Address && bReadWrite == (byte)reg.readWrite;
        }

        /// <summary>
        /// Makes the register read or written, by the kind's name (as the read/write column
        /// lists them).
        /// </summary>
        public void SetReadWrite(string strReadWrite)
        {
            SMBUS.RwType t;
            if (Enum.TryParse(strReadWrite, out t))
            {
                bReadWrite = (byte)t;
            }
        }

        /// <summary>
        /// Takes a cell the user typed (or ticked) into the column's field.
        /// </summary>
        public void SetValue(ViewSMBUS.ColType t, object value)
        {
            string text = ViewSMBUS.CellText(value);
            switch (t)
            {
                case ViewSMBUS.ColType.Select:
                case ViewSMBUS.ColType.HSelect:
                    Select = value is bool && (bool)value;
                    break;
                case ViewSMBUS.ColType.RegName:
                    Name = text;
                    break;
                case ViewSMBUS.ColType.RegAddress:
                    Add = text;
                    break;
                case ViewSMBUS.ColType.RegAddressLength:
                    AddLen = text;
                    break;
                case ViewSMBUS.ColType.ReadWrite:
                    SetReadWrite(text);
                    break;
                case ViewSMBUS.ColType.WriteType:
                    WriteInfo.WriteType = text == Resource.Resource.CyclicWrite ? 1 : 0;
                    break;
                case ViewSMBUS.ColType.WriteNum:
                    WriteInfo.WriteNum = text;
                    break;
                case ViewSMBUS.ColType.Interval:
                    WriteInfo.Interval = text;
                    break;
                case ViewSMBUS.ColType.WriteContent:
                    WriteInfo.Content = text;
                    break;
            }
        }

        /// <summary>
        /// The register the row stands for; onlySelect: with only the ticked bit fields.
        /// </summary>
        public Register ToRegister(bool onlySelect)
        {
            Register reg = new Register();
            reg.Name = Name;
            reg.Address = ViewSMBUS.HexToUInt(Add);
            reg.AddressLength = (byte)ViewSMBUS.ToUInt(AddLen);
            reg.readWrite = (SMBUS.RwType)bReadWrite;
            reg.Comment = Comment;
            reg.RData.Len = ViewSMBUS.ToUInt(ReadInfo.Len);
            if (ReadInfo.ReadType == Resource.Resource.LoopReading)
            {
                reg.RData.ProcessMode = DataProcess.Mode.ByTimeValue;
            }
            else
            {
                reg.RData.ProcessMode = DataProcess.Mode.ByNumberValue;
                reg.RData.Number = 1;
            }
            reg.WData.ProcessMode = WriteInfo.WriteType == 1 ? DataProcess.Mode.ByTimeValue : DataProcess.Mode.ByNumberValue;
            reg.WData.Number = ViewSMBUS.ToUInt(WriteInfo.WriteNum);
            reg.WData.Interval = ViewSMBUS.ToUInt(WriteInfo.Interval);
            reg.WData.ListData = StrChg.Str16ToBuf(WriteInfo.Content ?? "");
            if (reg.readWrite == SMBUS.RwType.Read)
            {
                foreach (BitRegView bit in ReadInfo.ListBitView)
                {
                    if (onlySelect && !bit.Select)
                    {
                        continue;
                    }
                    BitRegister bitReg = new BitRegister();
                    bit.SetBitRegister(bitReg);
                    reg.listBit.Add(bitReg);
                }
            }
            return reg;
        }

        /// <summary>
        /// A copy that shares nothing with this row.
        /// </summary>
        public RegisterView Clone()
        {
            RegisterView copy = (RegisterView)MemberwiseClone();
            copy.ReadInfo = new ReadView { Len = ReadInfo.Len, ReadType = ReadInfo.ReadType, ListBitView = ReadInfo.ListBitView.ConvertAll(b => b.Clone()) };
            copy.WriteInfo = new WriteView { WriteType = WriteInfo.WriteType, WriteNum = WriteInfo.WriteNum, Interval = WriteInfo.Interval, Content = WriteInfo.Content };
            return copy;
        }
    }
}
