/*
 * Holds one channel's location by fixture, device, unit and channel IDs together with its barcode
 * and a repeat flag, as plain properties with no validation.
 */
namespace AutoLine
{
    public class RepeatBarcodeInfo
    {
        private int _FixtID;
        private int _DevID;
        private int _UnitID;
        private int _ChannelID;
        private string _Barcode;
        /// <summary>
        /// Starts false; it changes only when a caller assigns IsRepeat.
        /// </summary>
        private bool _IsRepeat;


        public int FixtID
        {
            get { return _FixtID; }
            set { _FixtID = value; }
        }

        public int DevID
        {
            get { return _DevID; }
            set { _DevID = value; }
        }

        public int UnitID
        {
            get { return _UnitID; }
            set { _UnitID = value; }
        }

        public int ChannelID
        {
            get { return _ChannelID; }
            set { _ChannelID = value; }
        }

        public string Barcode
        {
            get { return _Barcode; }
            set { _Barcode = value; }
        }

        public bool IsRepeat
        {
            get { return _IsRepeat; }
            set { _IsRepeat = value; }
        }
    }
}
