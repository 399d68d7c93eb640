using System.IO;

namespace Common
{
    public partial class Device
    {
        /// <summary>
        /// Whether the device's middle-controller firmware (ZwjVer: its version text or an
        /// upgrade package's file name, such as "4S_2.15.3") reports negative range values: the
        /// firmware of major version 4 and later does, so it needs a server that accepts them
        /// (Client.AllowNegativeRange). The major version is the number the text's file-name part
        /// starts with; a text that starts with no number has none.
        /// </summary>
        public bool EnableNegativeRange
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ZwjVer))
                {
                    return false;
                }

                string name = Path.GetFileName(ZwjVer.Trim());
                int nMajor = 0;
                int nDigits = 0;
                while (nDigits < name.Length && char.IsDigit(name[nDigits]) && nDigits < 9)
                {
                    nMajor = nMajor * 10 + (name[nDigits] - '0');
                    nDigits++;
                }

                return nDigits > 0 && nMajor >= 4;
            }
        }
    }
}
