namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// One device's entry of the equipment-status message to the WCS: the device kind
        /// ("DCR"), its code (the channel) and its alarm code (empty: no alarm).
        /// </summary>
        public struct Params
        {
            public string DeviceType { get; set; }

            public string DeviceCode { get; set; }

            public string AlarmCode { get; set; }
        }

        /// <summary>
        /// The equipment-status message the engine sends the WCS as JSON (method
        /// "EuipmentStatus"): the message's id, mark, time, user and password, and one entry per
        /// device.
        /// </summary>
        public class DeviceStatus
        {
            public string Msg_Id { get; set; }

            public string Msg_Mark { get; set; }

            public string Msg_Time { get; set; }

            public string Msg_User { get; set; }

            public string Msg_UserPwd { get; set; }

            public string Msg_Method { get; set; }

            public Params[] Msg_Params { get; set; }
        }
    }
}
