using System;
using System.Collections.Generic;

namespace Common.Nda
{
    public partial class Curve
    {
        /// <summary>
        /// The axis a text names: the one whose Text (the name the lists show) or enum name it is;
        /// none when no axis has it.
        /// </summary>
        public static AxisType TextToType(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return AxisType.none;
            }
            foreach (AxisType t in Enum.GetValues(typeof(AxisType)))
            {
                if (Text(t) == text)
                {
                    return t;
                }
            }
            AxisType parsed;
            if (Enum.TryParse(text, out parsed))
            {
                return parsed;
            }
            return AxisType.none;
        }

        /// <summary>
        /// The X axes whose values start again at each step (step time, step capacity and
        /// energy): a curve against one of them is drawn a line a step.
        /// </summary>
        public static List<AxisType> CastByStepAxis
        {
            get { return new List<AxisType> { AxisType.Time, AxisType.Cap, AxisType.Eng }; }
        }
    }
}
