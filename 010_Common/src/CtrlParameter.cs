using System;
using System.Drawing;

namespace Common
{
    /// <summary>
    /// Display settings shared by the step grids.
    /// </summary>
    public class CtrlParameter
    {
        /// <summary>
        /// The text colour of a selected step cell, whatever the step type's own colour (the selection
        /// is drawn on an orange back colour).
        /// </summary>
        public static Color FontColor = Color.Black;
    }
}
