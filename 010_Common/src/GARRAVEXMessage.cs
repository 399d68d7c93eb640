using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One message (frame) of a GARRAVEX package with its signals and send settings.
    /// </summary>
    public partial class GARRAVEXMessage
    {
        public uint nMessage_Id { get; set; }
        public string Name { get; set; } = "";
        public string MsgComment { get; set; } = "";
        /// <summary>Frame type (standard/extended, or for RS485 whether a reply is expected).</summary>
        public byte nFrame { get; set; }
        public List<GARRAVEXSignal> vSignals = new List<GARRAVEXSignal>();
        /// <summary>Bytes of a binary frame.</summary>
        public List<byte> ListBinData { get; set; } = new List<byte>();
        public List<byte> ListResHead { get; set; } = new List<byte>();
        public List<byte> ListResTail { get; set; } = new List<byte>();
        /// <summary>Expected reply length (RS485); 0 when the frame gets no reply.</summary>
        public uint ResLen { get; set; }
        /// <summary>Interval between two frames.</summary>
        public uint Interval { get; set; }
        public uint SendNum { get; set; }
        public GARRAVEX.SendMode SendType { get; set; } = GARRAVEX.SendMode.order;
        public List<DataAdd> ListDataAdd { get; set; } = new List<DataAdd>();
    }
}
