using Common.Nda;

namespace Common.Ndc
{
    /// <summary>
    /// A channel's data file is one of the files the analysis windows take.
    /// </summary>
    public partial class NdcFile : IBTSFile
    {
    }
}
