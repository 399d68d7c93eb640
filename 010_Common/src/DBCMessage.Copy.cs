/*
 * Copies a message deeply: MemberwiseClone shares the message's lists, so its signals, byte lists
 * and data-add items are then replaced with new ones.
 */
namespace Common
{
    public partial class DBCMessage
    {
        /// <summary>
        /// A copy that shares no list, signal or data-add item with this message.
        /// </summary>
        public DBCMessage Clone()
        {
            DBCMessage copy = (DBCMessage)MemberwiseClone();
            copy.vSignals = vSignals.ConvertAll(s => s.Clone());
            copy.ListBinData = new System.Collections.Generic.List<byte>(ListBinData);
            copy.ListResHead = new System.Collections.Generic.List<byte>(ListResHead);
            copy.ListResTail = new System.Collections.Generic.List<byte>(ListResTail);
            // Each DataAdd is rebuilt from these six fields, so editing a copy's item leaves the
            // source's unchanged.
            copy.ListDataAdd = ListDataAdd.ConvertAll(d => new DataAdd { Enable = d.Enable, StartByte = d.StartByte, Len = d.Len, Order = d.Order, StepLen = d.StepLen, Max = d.Max });
            return copy;
        }
    }
}
