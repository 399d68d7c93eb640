using System;

namespace Steps
{
    /// <summary>
    /// Carried by a step list's CurrentRowChanged event: the 1-based ID of the step in the current
    /// row, 0 when there is no current row.
    /// </summary>
    public class CurrentRowChangedEventArgs : EventArgs
    {
        private int _stepID = 0;

        public int StepID
        {
            get { return _stepID; }
            set { _stepID = value; }
        }
    }
}
