using System.Drawing;

namespace Steps
{
    public partial class VarListWnd
    {
        /// <summary>
        /// The picker at its own (centred) place.
        /// </summary>
        public VarListWnd()
            : this(new Point())
        {
        }
    }
}
