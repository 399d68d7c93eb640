using System;

namespace Common
{
    public partial class Step
    {
        /// <summary>
        /// Raised when the step's condition files have been fetched and read into its steps.
        /// </summary>
        public event EventHandler DecodeCndFinished;

        /// <summary>
        /// Tells whoever waits that the step's conditions are complete (DecodeCndFinished).
        /// </summary>
        public void SetDecodeCndSignal()
        {
            EventHandler handler = DecodeCndFinished;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
