namespace Common
{
    public partial class AuxChl
    {
        private ulong _cCap;
        private ulong _dCap;
        private ulong _cEng;
        private ulong _dEng;

        /// <summary>
        /// On an aux channel the capacity and energy words carry packed readings (temperatures in
        /// 16-bit parts, pressures in 32-bit halves), so they are kept as whole 64-bit words. The
        /// channel's base value follows the word, for readers that see the aux channel as a ChlBase.
        /// </summary>
        public new ulong CCap
        {
            get { return _cCap; }
            set { _cCap = value; base.CCap = value; }
        }

        public new ulong DCap
        {
            get { return _dCap; }
            set { _dCap = value; base.DCap = value; }
        }

        public new ulong CEng
        {
            get { return _cEng; }
            set { _cEng = value; base.CEng = value; }
        }

        public new ulong DEng
        {
            get { return _dEng; }
            set { _dEng = value; base.DEng = value; }
        }
    }
}
