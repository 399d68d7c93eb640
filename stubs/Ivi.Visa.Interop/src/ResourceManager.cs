// Stand-in for Ivi.Visa.Interop.ResourceManager of the VISA COM interop (no registry serves it).
using System;

namespace Ivi.Visa.Interop
{
    /// <summary>
    /// Opens sessions by VISA resource name. Only LAN resources are reachable here:
    /// "TCPIP[n]::host::port::SOCKET" or "TCPIP[n]::host[::name]::INSTR" (SCPI text on TCP 5025).
    /// </summary>
    public class ResourceManager
    {
        public object Open(string ResourceName, AccessMode mode = AccessMode.NO_LOCK, int openTimeout = 2000, string OptionString = "")
        {
            string[] parts = ResourceName.Split(new[] { "::" }, StringSplitOptions.None);
            if (parts.Length < 2 || !parts[0].StartsWith("TCPIP", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("VISA resource not found: " + ResourceName);
            }
            int port = 5025;
            if (parts[parts.Length - 1].Equals("SOCKET", StringComparison.OrdinalIgnoreCase) && parts.Length >= 3)
            {
                port = int.Parse(parts[2]);
            }
            return new TcpMessageSession(parts[1], port, openTimeout, ParseTermChar(OptionString));
        }

        /// <summary>
        /// "TerminationCharacter = 13 ; TerminationCharacterEnabled = TRUE" gives 13; else line feed.
        /// </summary>
        private static char ParseTermChar(string options)
        {
            char term = '\n';
            bool enabled = false;
            foreach (string item in (options ?? "").Split(';'))
            {
                string[] kv = item.Split('=');
                if (kv.Length != 2)
                {
                    continue;
                }
                string key = kv[0].Trim();
                string value = kv[1].Trim();
                if (key.Equals("TerminationCharacter", StringComparison.OrdinalIgnoreCase))
                {
                    term = (char)int.Parse(value);
                }
                else if (key.Equals("TerminationCharacterEnabled", StringComparison.OrdinalIgnoreCase))
                {
                    enabled = value.Equals("TRUE", StringComparison.OrdinalIgnoreCase);
                }
            }
            return enabled ? term : '\n';
        }
    }
}
