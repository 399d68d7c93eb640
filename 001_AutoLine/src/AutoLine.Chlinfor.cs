namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A cell of a MELVOFEN tray: its barcode, position and judged result.
        /// </summary>
        public class Chlinfor
        {
            public string Barcode { get; set; }

            public int CellIndex { get; set; }

            public Common.BTSJudgOKNG.BTSJudgOKNGResult.type Result { get; set; }
        }
    }
}
