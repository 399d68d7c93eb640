namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The parse-and-upload handler FactoryMesAnalyAndPost.CreatePostData makes for this MES
        /// operation. Its callers only make it from the fixture and the engine; nothing in the
        /// program calls the factory, and no file shows what this operation parses or posts, so it
        /// overrides none of the four steps: ExecuteMesAnalyAndPost fails at the base's
        /// SetMesParamAttributes with its "not implemented" log, as for any operation not written.
        /// </summary>
        public class ShortingBGMesAnalyAndPostBase : MesAnalyAndPostBase
        {
            public ShortingBGMesAnalyAndPostBase(FixtureStatus _fix, AutoLine AutoLine)
                : base(_fix, AutoLine)
            {
            }
        }
    }
}
