namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// The MELVOFEN MES's answer: success, error message and the tray's cells.
        /// </summary>
        public class MELVOFENMesResult
        {
            public bool status { get; set; }

            public MELVOFENMesErrorInfor errMessage { get; set; }

            public List<TaryBarInfor> result { get; set; }
        }
    }
}
