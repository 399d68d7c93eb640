using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A chip as a row of the SMBUS editors: its cells as text (the address as hex) and its
    /// registers' rows.
    /// </summary>
    public class ChipView
    {
        public string Name { get; set; } = "";

        public string Type { get; set; } = "";

        /// <summary>The chip's address as hex text.</summary>
        public string Add { get; set; } = "";

        public string AddLen { get; set; } = "";

        public string CommFrequency { get; set; } = "";

        public string Producer { get; set; } = "";

        public string Comment { get; set; } = "";

        public List<RegisterView> ListRegView { get; set; } = new List<RegisterView>();

        public ChipView()
        {
        }

        public ChipView(Chip chip)
        {
            Name = chip.ChipName;
            Type = chip.ChipType;
            Add = chip.ChipAddress.ToString("X");
            AddLen = chip.AddressLength.ToString();
            CommFrequency = chip.CommFrequency.ToString();
            Producer = chip.Producer;
            Comment = chip.ChipComment;
            foreach (Register reg in chip.listReg)
            {
                ListRegView.Add(new RegisterView(reg));
            }
        }

        /// <summary>
        /// The row is the chip's (same name and address).
        /// </summary>
        public bool Equals(Chip chip)
        {
            return null != chip && Name == chip.ChipName && ViewSMBUS.HexToUInt(Add) == chip.ChipAddress;
        }

        /// <summary>
        /// Takes a cell the user typed into the column's field.
        /// </summary>
        public void SetValue(ViewSMBUS.ColType t, object value)
        {
            string text = ViewSMBUS.CellText(value);
            switch (t)
            {
                case ViewSMBUS.ColType.ChipName:
                    Name = text;
                    break;
                case ViewSMBUS.ColType.ChipType:
                    Type = text;
                    break;
                case ViewSMBUS.ColType.ChipAddress:
                    Add = text;
                    break;
                case ViewSMBUS.ColType.AddressLength:
                    AddLen = text;
                    break;
                case ViewSMBUS.ColType.CommFrequency:
                    CommFrequency = text;
                    break;
                case ViewSMBUS.ColType.Producer:
                    Producer = text;
                    break;
                case ViewSMBUS.ColType.ChipComment:
                    Comment = text;
                    break;
            }
        }

        /// <summary>
        /// The chip the row stands for; onlySelect: with only the ticked registers.
        /// </summary>
        public Chip ToChip(bool onlySelect)
        {
            Chip chip = new Chip();
            chip.ChipName = Name;
            chip.ChipType = Type;
            chip.ChipAddress = ViewSMBUS.HexToUInt(Add);
            chip.AddressLength = (byte)ViewSMBUS.ToUInt(AddLen);
            chip.CommFrequency = ViewSMBUS.ToUInt(CommFrequency);
            chip.Producer = Producer;
            chip.ChipComment = Comment;
            foreach (RegisterView reg in ListRegView)
            {
                if (onlySelect && !reg.Select)
                {
                    continue;
                }
                chip.listReg.Add(reg.ToRegister(onlySelect));
            }
            return chip;
        }

        /// <summary>
        /// A copy that shares nothing with this row.
        /// </summary>
        public ChipView Clone()
        {
            ChipView copy = (ChipView)MemberwiseClone();
            copy.ListRegView = ListRegView.ConvertAll(r => r.Clone());
            return copy;
        }
    }
}
