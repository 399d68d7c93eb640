using System;

namespace Interface.LeakRate
{
    /// <summary>
    /// A message the leak-rate, block-up and negative-pressure testers raise for a fixture;
    /// a warning goes to the preparation log, anything else to the line's log.
    /// </summary>
    public class EventTip : EventArgs
    {
        public EventTip(int fixID, string tip, bool isWarning)
        {
            FixID = fixID;
            Tip = tip;
            IsWarning = isWarning;
        }

        /// <summary>
        /// Fixture the message is about.
        /// </summary>
        public int FixID { get; private set; }

        /// <summary>
        /// Message text.
        /// </summary>
        public string Tip { get; private set; }

        /// <summary>
        /// True for a warning.
        /// </summary>
        public bool IsWarning { get; private set; }
    }
}
