namespace Common.Cail
{
    /// <summary>
    /// The experiment's description (实验说明) an export manager hands the accuracy report.
    /// Nothing in the repo reads a member of it: it is carried, not filled.
    /// </summary>
    public class ExperTemplInfo
    {
    }
}
