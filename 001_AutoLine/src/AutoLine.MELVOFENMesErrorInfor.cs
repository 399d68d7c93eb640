namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The MELVOFEN MES's error message.
        /// </summary>
        public class MELVOFENMesErrorInfor
        {
            public string message { get; set; }
        }
    }
}
