using System;

namespace Steps
{
    /// <summary>
    /// Carried by the variable manager's CurrentVarIndexChanged event: the 1-based index of the
    /// current variable (-1 while nothing is selected) and, for a variable past the built-in ones,
    /// the item itself (null otherwise).
    /// </summary>
    public class CurrentVarIndexChangedEventArgs : EventArgs
    {
        private int _varIndex = -1;

        public int VarIndex
        {
            get { return _varIndex; }
            set { _varIndex = value; }
        }

        public Common.VarItem varItem = null;
    }
}
