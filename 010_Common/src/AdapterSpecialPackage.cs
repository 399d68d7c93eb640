using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The special package of a custom read message: how the head of the answer is skipped, the
    /// content format, the fixed strings the answer must hold and the values read from it.
    /// </summary>
    public class AdapterSpecialPackage
    {
        /// <summary>
        /// A fixed string the answer must hold: the text (as typed in its input type), how it is
        /// compared and how many times.
        /// </summary>
        public class SpecialStrValidate
        {
            public string SpecialStr { get; set; } = "";

            public AdapterEnum.InputTypes InputType { get; set; }

            public AdapterEnum.CompareTypes CmpType { get; set; }

            public string Count { get; set; } = "";

            public SpecialStrValidate Clone()
            {
                return StepXml.FromElement<SpecialStrValidate>(StepXml.ToElement("SpecialStrValidate", this));
            }
        }

        /// <summary>
        /// How the head of the answer is skipped: by a length or up to a string.
        /// </summary>
        public class HeadJump
        {
            public AdapterEnum.HeadJumpTypes JumpType { get; set; }

            public string JumpLen { get; set; } = "";

            public string JumpCharStr { get; set; } = "";
        }

        public HeadJump JumpHead { get; set; } = new HeadJump();

        public string ContentFormat { get; set; } = "";

        public List<SpecialStrValidate> ListSpecialStrValidate { get; set; } = new List<SpecialStrValidate>();

        public List<AdapterSignalBase> ListSignalBase { get; set; } = new List<AdapterSignalBase>();
    }
}
