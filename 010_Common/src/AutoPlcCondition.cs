using System;

namespace Common
{
    /// <summary>
    /// A condition on the auto line PLC's status: the status it reads and how it joins the step's
    /// other conditions (and / or / not) (the protocol's TProtoAutoPlcCondition).
    /// </summary>
    public class AutoPlcCondition
    {
        public uint StatusType { get; set; }

        public uint AndOrNot { get; set; }

        public override string ToString()
        {
            return "StatusType:" + StatusType + ", AndOrNot:" + AndOrNot;
        }
    }
}
