using System;

namespace Common
{
    /// <summary>
    /// A value a read message gives: besides the plain value's name, layer, type, ratio, offset,
    /// unit and hidden flag, where it sits in the answer (start bit and bit length), its byte
    /// order and special parse order, whether it is signed and the range it must keep.
    /// </summary>
    public class AdapterSignal : AdapterSignalBase
    {
        public string StartBit { get; set; } = "";

        public string BitLen { get; set; } = "";

        public AdapterEnum.EndianTypes EndianType { get; set; }

        public AdapterEnum.SpecialEndianTypes SpecifyParseType { get; set; }

        public bool SignedFlag { get; set; }

        public string Min { get; set; } = "";

        public string Max { get; set; } = "";

        /// <summary>
        /// The signed flag as the grids show it.
        /// </summary>
        public string GetSignedText()
        {
            return SignedFlag ? Resource.Resource.yes : Resource.Resource.no;
        }

        /// <summary>
        /// Takes the signed flag from its grid text; any other text clears it.
        /// </summary>
        public void SetSignedFlag(string text)
        {
            SignedFlag = text == Resource.Resource.yes;
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public new AdapterSignal Clone()
        {
            return StepXml.FromElement<AdapterSignal>(StepXml.ToElement("AdapterSignal", this));
        }
    }
}
