using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// What a save of the ATL protection changed (kept as JSON in the log and shown by the change
    /// windows): the values changed in the formation and in the capacity settings, the device (or
    /// all devices) they were applied to and whether it was the retest protection.
    /// </summary>
    public class StepChangeInfo
    {
        /// <summary>
        /// The section a changed value belongs to: the step type of StepAtlPrtItem's sections.
        /// </summary>
        public enum StepChangeType
        {
            None = 0,
            Unknow = 0,
            CCChg = 1,
            CCCVChg = 2,
            CCDChg = 3,
            CVChg = 4,
            Lead = 5,
            Other = 6,
            Record = 7,
            Rest = 8,
            Safe = 9,
            Whole = 10,
        }

        public bool bRetestPrt { get; set; }

        public bool bApplyAll { get; set; }

        public string devID { get; set; } = "";

        public List<ChangeInfoPrt> listChangeInfoPrtForm { get; set; } = new List<ChangeInfoPrt>();

        public List<ChangeInfoPrt> listChangeInfoPrtCap { get; set; } = new List<ChangeInfoPrt>();

        public static string Text(StepChangeType t)
        {
            return t.ToString();
        }

        /// <summary>
        /// A changed value's name as the change lists show it: its name within the section.
        /// </summary>
        public static string Text(string prtType)
        {
            return prtType ?? string.Empty;
        }

        /// <summary>
        /// As Text(prtType); the values keep their names in every start mode.
        /// </summary>
        public static string Text(string prtType, SystemSet.StartMode startMode)
        {
            return Text(prtType);
        }

        /// <summary>
        /// The section type of a StepAtlPrtItem section, by the section's name; Unknow for others.
        /// </summary>
        public static StepChangeType ToStepChangeType(string sectionName)
        {
            StepChangeType t;
            if (!string.IsNullOrWhiteSpace(sectionName) && Enum.TryParse(sectionName, false, out t))
                return t;
            return StepChangeType.Unknow;
        }
    }
}
