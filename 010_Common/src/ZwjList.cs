namespace Common
{
    /// <summary>
    /// The middle controller's view of a fixture.
    /// </summary>
    public class ZwjList
    {
        /// <summary>
        /// The process a fixture runs, by the number FixtureStatus.FormOrCap keeps: formation 1,
        /// capacity grading 2.
        /// </summary>
        public enum Method
        {
            FORM = 1,
            CAP = 2,
        }
    }
}
