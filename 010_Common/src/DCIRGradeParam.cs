using System;

namespace Common
{
    /// <summary>
    /// One grade of the DCIR report: a channel whose DC internal resistance lies from Lower to
    /// Upper (base unit) gets Grade, shown in GradeColor (ARGB; 0 keeps the cell's colour).
    /// </summary>
    [Serializable]
    public class DCIRGradeParam
    {
        public double Lower { get; set; }

        public double Upper { get; set; }

        public string Grade { get; set; } = string.Empty;

        public int GradeColor { get; set; }
    }
}
