namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The file that indexes the aux channels' records: the main file, which holds them and
        /// their entries (see DicFullPathAux), as FullFilePathLog is. Deleting a test's files
        /// deletes it where it still exists.
        /// </summary>
        public string FullFilePathAuxIndex
        {
            get { return FullFilePathMain; }
        }
    }
}
