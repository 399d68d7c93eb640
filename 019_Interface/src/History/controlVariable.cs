/*
 * Plain data holder for a fix ID, formation name text, a checked flag and a from/to time range.
 */
using System;

namespace Interface.History
{
    public class controlVariable
    {
        public int fixID { get; set; }
        public string txtFormationName_Text { get; set; }

        public bool rbUndefine_Checked { get; set; }

        public DateTime TimePickerFrom { get; set; }

        public DateTime TimePickerTo { get; set; }
    }
}
