namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A cell of a tray in the MELVOFEN MES's answer: barcode (SFC), tray, position, status and who made it when.
        /// </summary>
        public class TaryBarInfor
        {
            public string SFC_NO { get; set; }

            public string TRAY_NO { get; set; }

            public int TARY_NUMBER { get; set; }

            public int STATUS { get; set; }

            public string IS_CURRENT { get; set; }

            public string CREATE_USER { get; set; }

            public string CREATE_DATE { get; set; }
        }
    }
}
