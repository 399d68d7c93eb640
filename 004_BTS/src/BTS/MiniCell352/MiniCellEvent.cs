/*
 * Event data holding one integer, set at construction or afterward.
 */
using System;

namespace BTS.MiniCell352
{
    public class MiniCellEvent : EventArgs
    {
        private int _value;
        /// <summary>
        /// Leaves the value at zero.
        /// </summary>
        public MiniCellEvent() { }
        public MiniCellEvent(int nValue) { _value = nValue; }
        public int Value { get => _value; set => _value = value; }
    }
}
