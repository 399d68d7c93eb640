namespace Common.Nda
{
    /// <summary>
    /// A step run as a data file's statistics make it (NdaFile.StepStatistics): the step values
    /// of Curve.StepParam, whose constant-current part (GetCCTime, GetCCCap) is read back from
    /// the file's records.
    /// </summary>
    public class NDAStepParam : Curve.StepParam
    {
    }
}
