using System;
using System.Drawing;
using Common.Nda;

namespace Common
{
    /// <summary>
    /// One Y line of a curve (CurveParam.ListYLine): the value it draws (an axis type, or an aux
    /// channel, bus signal or custom variable picked by its ids and name), whether it is shown and
    /// its colour.
    /// </summary>
    [Serializable]
    public class CurveLineParam
    {
        public Curve.AxisType AxisType { get; set; }

        public int AuxID { get; set; }

        public int AuxType { get; set; }

        public int TypeID { get; set; }

        public string SignalName { get; set; } = string.Empty;

        public string SignalUnit { get; set; } = string.Empty;

        public bool IsShow { get; set; } = true;

        public Color Color { get; set; }

        public CurveLineParam Clone()
        {
            return (CurveLineParam)MemberwiseClone();
        }

        /// <summary>
        /// The Y axis the line is drawn against.
        /// </summary>
        public Curve.YAxisType YAxisType { get; set; }

        /// <summary>
        /// The aux data type of an aux line (its unit family); lines of record values leave it none.
        /// </summary>
        public AuxDataType.type AuxDataType { get; set; }
    }
}
