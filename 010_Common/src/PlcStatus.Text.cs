namespace Common
{
    public partial class PlcStatus
    {
        /// <summary>
        /// The name a status is shown by (the auto line's grids and tips label PLC columns with it).
        /// </summary>
        public static string Text(type t)
        {
            return t.ToString();
        }
    }
}
