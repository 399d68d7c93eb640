namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The fire-alarm connection the engine keeps (_FactoryFireAlarmTcp); no engine file uses
        /// a member of it.
        /// </summary>
        public class FireAlarmBase
        {
        }
    }
}
