using System;
using System.Drawing;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// How a value (nSignal) of a PLC status point is shown in the fixture table: its text and
    /// colours.
    /// </summary>
    [Serializable]
    public class PlcStateSignal
    {
        public int nSignal { get; set; }

        public string strSignalField { get; set; } = string.Empty;

        public Color FontColor { get; set; } = Color.Black;

        public Color BackgroundColor { get; set; } = Color.White;

        public override string ToString()
        {
            return string.Format("{0}:{1}", nSignal, strSignalField);
        }
    }
}
