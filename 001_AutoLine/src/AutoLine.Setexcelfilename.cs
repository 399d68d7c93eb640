using System.IO;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The two parts of the 50ZS workbook name ("Auto{Epoch}{time}{Platform}JIG{n}.xlsx"),
        /// taken from the name of the step file the channel ran (Information.stepname, read by
        /// getstepinfo just before): its name without extension, split at '_', gives the test
        /// stage (first part) and the platform (last part). A name of one part gives the stage
        /// only; no step name leaves both empty.
        /// </summary>
        private void Setexcelfilename(ref string Epoch, ref string Platform)
        {
            Epoch = string.Empty;
            Platform = string.Empty;
            if (Information == null || string.IsNullOrWhiteSpace(Information.stepname))
            {
                return;
            }
            string name = Path.GetFileNameWithoutExtension(Information.stepname.Trim());
            string[] parts = name.Split(new char[] { '_' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                return;
            }
            Epoch = "_" + parts[0] + "_";
            if (parts.Length > 1)
            {
                Platform = "_" + parts[parts.Length - 1] + "_";
            }
        }
    }
}
