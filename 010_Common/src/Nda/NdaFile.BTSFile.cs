namespace Common.Nda
{
    /// <summary>
    /// An nda/ndax data file is one of the files the analysis windows take.
    /// </summary>
    public partial class NdaFile : IBTSFile
    {
    }
}
