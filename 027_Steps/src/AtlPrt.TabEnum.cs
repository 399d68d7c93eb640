namespace Steps
{
    public partial class AtlPrt
    {
        /// <summary>
        /// The tab groups the window reports through PrtTabSelectChanged: the index of the file the
        /// selected group edits (0 the normal formation/capacity file, 1 the retest file).
        /// </summary>
        public static class Enum
        {
            public static class ProtectSelectedTabChanged
            {
                public const int FormCap = 0;
                public const int RetestFormCap = 1;
            }
        }
    }
}
