using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The box's text commands, in the form written here (the box's own texts are not in the repo;
    /// this is their plainest working form). All of it is ASCII over UDP on SEARCH_PORT:
    /// - search: the client sends SEARCH_KEYWORDS ("AT+SEARCH"), to a broadcast address or to one
    ///   box; each box answers "&lt;ip&gt;,&lt;mac&gt;,&lt;name&gt;,&lt;version&gt;".
    /// - query: "AT+&lt;NAME&gt;?"; the box echoes the command, then "+OK=&lt;value&gt;[,&lt;value&gt;...]",
    ///   e.g. "AT+CAN_1_BAUD?\r\n+OK=500000".
    /// - set: "AT+&lt;NAME&gt;=&lt;value&gt;"; the box echoes the command, then "+OK",
    ///   e.g. "AT+CAN_1_BAUD=500000\r\n+OK".
    /// - NAME of a port setting is "&lt;port&gt;_&lt;n&gt;_&lt;setting&gt;": port CAN or RS485, n its number
    ///   (1-based), setting an InterfaceParam.Type name (BAUD, BULIDLEN, BULIDTIME, DATABIT,
    ///   CHECKBIT, STOPBIT; a check bit is a CheckType name). The box has CAN 1 and 2 and RS485 1.
    /// - SOCKCLIENT (query only): the IPs of the devices connected to the box, comma separated.
    /// - INTPORT (ATCmdType.IntPort, no value, no '?'): the box starts its ports again with the
    ///   settings written; it answers "AT+INTPORT\r\n+OK".
    /// </summary>
    public partial class CommBoxParam
    {
        /// <summary>
        /// The commands that are not port settings.
        /// </summary>
        public enum ATCmdType
        {
            // the devices connected to the box
            SocketClient = 0,
            // start the ports again with the settings written
            IntPort,
        }

        public const int SEARCH_PORT = 1901;

        public const string SEARCH_KEYWORDS = "AT+SEARCH";

        private const string AT_HEAD = "AT+";

        private const string AT_QUERY = "?";

        // the ports the box has: CAN 1, CAN 2, RS485 1
        private const int CAN_PORT_COUNT = 2;

        private const int RS485_PORT_COUNT = 1;

        // the settings a port has
        private static readonly InterfaceParam.Type[] CanParamTypes =
        {
            InterfaceParam.Type.BAUD, InterfaceParam.Type.BULIDLEN, InterfaceParam.Type.BULIDTIME
        };

        private static readonly InterfaceParam.Type[] Rs485ParamTypes =
        {
            InterfaceParam.Type.BAUD, InterfaceParam.Type.DATABIT, InterfaceParam.Type.CHECKBIT,
            InterfaceParam.Type.STOPBIT, InterfaceParam.Type.BULIDLEN, InterfaceParam.Type.BULIDTIME
        };

        // the port settings, by command name, as the box gave them or the window set them
        private readonly Dictionary<string, string> dicParam = new Dictionary<string, string>();

        // the IPs of the devices connected to the box
        private List<string> listSocketClientIP = new List<string>();

        /// <summary>
        /// A setting of a port (CAN or RS485, port number 1-based); empty while unknown.
        /// </summary>
        public string GetParam(CommInterface.Type type, int nPort, InterfaceParam.Type paramType)
        {
            string strValue;
            if (dicParam.TryGetValue(ParamName(type, nPort, paramType), out strValue))
            {
                return strValue;
            }
            return string.Empty;
        }

        /// <summary>
        /// Keeps a setting of a port, to be sent by GetSetAtCmd.
        /// </summary>
        public void SetParam(CommInterface.Type type, int nPort, InterfaceParam.Type paramType, string strValue)
        {
            dicParam[ParamName(type, nPort, paramType)] = (strValue ?? string.Empty).Trim();
        }

        /// <summary>
        /// Takes a query reply from the box at strIp: strKey is the text before "+OK" (the command
        /// echoed, "AT+NAME?", or the NAME alone), listValue the values after '='.
        /// </summary>
        public void SetParam(string strIp, string strKey, List<string> listValue)
        {
            if (string.IsNullOrWhiteSpace(strKey) || listValue == null)
            {
                return;
            }

            string strName = strKey.Trim();
            if (strName.StartsWith(AT_HEAD))
            {
                strName = strName.Substring(AT_HEAD.Length);
            }
            strName = strName.TrimEnd('?').Trim();

            if (!string.IsNullOrWhiteSpace(strIp))
            {
                BoxIP = strIp;
            }

            if (strName.Equals(CmdName(ATCmdType.SocketClient)))
            {
                listSocketClientIP = listValue.Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            }
            else if (ListParamName().Contains(strName) && listValue.Count > 0)
            {
                dicParam[strName] = listValue[0].Trim();
            }
        }

        /// <summary>
        /// True while none of the ports' settings is known.
        /// </summary>
        public bool IsParamEmpty()
        {
            return dicParam.Values.All(p => string.IsNullOrWhiteSpace(p));
        }

        /// <summary>
        /// The IPs of the devices connected to the box, as its last SOCKCLIENT reply gave them.
        /// </summary>
        public List<string> GetSocketClientIP()
        {
            return new List<string>(listSocketClientIP);
        }

        /// <summary>
        /// The queries of every port setting, and of the devices connected.
        /// </summary>
        public List<string> GetQueryAtCmd()
        {
            List<string> listCmd = ListParamName().Select(p => AT_HEAD + p + AT_QUERY).ToList();
            listCmd.Add(GetQueryAtCmd(ATCmdType.SocketClient));
            return listCmd;
        }

        /// <summary>
        /// The command of one ATCmdType: a query, or for IntPort the command itself (it takes no
        /// value).
        /// </summary>
        public string GetQueryAtCmd(ATCmdType type)
        {
            if (type == ATCmdType.IntPort)
            {
                return AT_HEAD + CmdName(type);
            }
            return AT_HEAD + CmdName(type) + AT_QUERY;
        }

        /// <summary>
        /// The set commands of every port setting that has a value.
        /// </summary>
        public List<string> GetSetAtCmd()
        {
            List<string> listCmd = new List<string>();
            foreach (string strName in ListParamName())
            {
                string strValue;
                if (dicParam.TryGetValue(strName, out strValue) && !string.IsNullOrWhiteSpace(strValue))
                {
                    listCmd.Add(string.Format("{0}{1}={2}", AT_HEAD, strName, strValue));
                }
            }
            return listCmd;
        }

        private static string CmdName(ATCmdType type)
        {
            return type == ATCmdType.IntPort ? "INTPORT" : "SOCKCLIENT";
        }

        private static string ParamName(CommInterface.Type type, int nPort, InterfaceParam.Type paramType)
        {
            return string.Format("{0}_{1}_{2}", type == CommInterface.Type.CAN ? "CAN" : "RS485", nPort, paramType);
        }

        // the names of every port setting, in the order they are queried and set
        private static List<string> ListParamName()
        {
            List<string> listName = new List<string>();
            for (int nPort = 1; nPort <= CAN_PORT_COUNT; nPort++)
            {
                listName.AddRange(CanParamTypes.Select(p => ParamName(CommInterface.Type.CAN, nPort, p)));
            }
            for (int nPort = 1; nPort <= RS485_PORT_COUNT; nPort++)
            {
                listName.AddRange(Rs485ParamTypes.Select(p => ParamName(CommInterface.Type.RS485, nPort, p)));
            }
            return listName;
        }
    }
}
