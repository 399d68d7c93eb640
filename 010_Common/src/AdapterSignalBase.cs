using System;

namespace Common
{
    /// <summary>
    /// A value a read message gives, in its plainest form (the special package's values): its
    /// name and layer, data type, the ratio and offset applied to the raw value, its unit and
    /// whether the views hide it.
    /// </summary>
    public class AdapterSignalBase
    {
        public string Name { get; set; } = "";

        public string LevelIndex { get; set; } = "";

        public AdapterEnum.DataTypes DataType { get; set; }

        public string Factor { get; set; } = "1";

        public string Offset { get; set; } = "0";

        public string Unit { get; set; } = "";

        public bool IsHidden { get; set; }

        /// <summary>
        /// The hidden flag as the grids show it.
        /// </summary>
        public string GetIsHiddenText()
        {
            return IsHidden ? Resource.Resource.yes : Resource.Resource.no;
        }

        /// <summary>
        /// Takes the hidden flag from its grid text; any other text clears it.
        /// </summary>
        public void SetIsHidden(string text)
        {
            IsHidden = text == Resource.Resource.yes;
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterSignalBase Clone()
        {
            return StepXml.FromElement<AdapterSignalBase>(StepXml.ToElement("AdapterSignalBase", this));
        }
    }
}
