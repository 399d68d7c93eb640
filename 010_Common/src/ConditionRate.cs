using System;

namespace Common
{
    /// <summary>
    /// A rate a condition compares (voltage, temperature or pressure rise): the change and the time
    /// it is measured over, as the step file gives them (the protocol's RateValue / RateTime).
    /// </summary>
    public class ConditionRate
    {
        public string Value { get; set; } = "";

        public string Time { get; set; } = "";

        public override string ToString()
        {
            return "Value:" + Value + ", Time:" + Time;
        }
    }
}
