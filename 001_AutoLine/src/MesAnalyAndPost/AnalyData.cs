namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// One parsed test record of a MesAnalyAndPostBase run (its _listAnalyData, emptied at the
        /// start of each run). No handler fills or reads it in any file, so it has no members yet.
        /// </summary>
        public class AnalyData
        {
        }
    }
}
