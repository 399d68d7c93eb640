using System.Collections.Generic;

namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// Capacity and energy of the whole test, as the real-time data reports them (the WPF
        /// channel view's total capacity and total energy).
        /// </summary>
        public double TotalCap { get; set; }

        public double TotalEng { get; set; }

        /// <summary>
        /// Charge and discharge energy under the names the WPF channel panel passes to a log's
        /// text (the WinForms views pass CEng and DEng).
        /// </summary>
        public double nCEng
        {
            get { return CEng; }
        }

        public double nDEng
        {
            get { return DEng; }
        }

        /// <summary>
        /// The IDs of the user's channel tags this channel carries.
        /// </summary>
        public List<long> ListChannelTagID { get; set; } = new List<long>();
    }
}
