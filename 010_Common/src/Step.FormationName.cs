using System.IO;

namespace Common
{
    public partial class Step
    {
        /// <summary>
        /// The formation (process) type a step file or formation is named for: its name up to the
        /// first '_' ("FORM_A01.xml" gives "FORM"); empty when the name has no type part.
        /// </summary>
        public static string GetFormationByStepName(string strName)
        {
            if (string.IsNullOrWhiteSpace(strName))
            {
                return string.Empty;
            }
            string name = Path.GetFileNameWithoutExtension(strName.Trim());
            int index = name.IndexOf('_');
            return index > 0 ? name.Substring(0, index) : string.Empty;
        }
    }
}
