using Common;

namespace Steps
{
    /// <summary>
    /// A channel information row of the custom report dialog: the entry it stands for.
    /// </summary>
    public class ChlInfoCell
    {
        public CustomReportParam.ChlInfo T;

        public override string ToString()
        {
            return T.ToString();
        }
    }
}
