namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A cell's data kept for the XWD 112 export.
        /// </summary>
        public class XWD112CellData
        {
        }
    }
}
