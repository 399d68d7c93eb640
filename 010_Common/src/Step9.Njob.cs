namespace Common
{
    public partial class Step9
    {
        /// <summary>
        /// Takes the step a 9-series step binary (.njob file, or a test's step data on the server:
        /// bFromSvr) was decoded into. The binary's layout is the 9-series device's and is not in
        /// the repo, so NjobFile decodes no step (its DecodeStep is false) and there is nothing to
        /// take: the step stays as it is.
        /// </summary>
        public void ChangeFromNjob(BTS9.NjobFile file, bool bFromSvr)
        {
        }
    }
}
