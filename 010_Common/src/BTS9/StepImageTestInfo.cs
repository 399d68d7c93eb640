using Common;

namespace BTS9
{
    /// <summary>
    /// What a channel move needs of the source channel's test: its start info, its step and the
    /// channel's image (bts902_testinfo_h_'s image_data).
    /// </summary>
    public class StepImageTestInfo
    {
        public Step9 Step { get; set; }

        public SqlStartInfo9 TestInfo { get; set; }

        public byte[] ChlImageBuf { get; set; }
    }
}
