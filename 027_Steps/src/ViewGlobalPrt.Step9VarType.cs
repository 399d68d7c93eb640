namespace Steps
{
    public partial class ViewGlobalPrt
    {
        /// <summary>
        /// What the variable list window (VarListWnd) is opened for: the real-time display
        /// settings, the record settings, both, or the variable manager to pick a variable.
        /// </summary>
        public enum Step9VarType
        {
            RTType,
            DFType,
            RTDFType,
            VarMangerType
        }
    }
}
