using System.Windows.Forms;
using Common;
using Common.Cail;

namespace DorveMex.Methods
{
    /// <summary>
    /// The group of temperature calibration tools found on line.
    /// </summary>
    public class TemperatureInstrumentNode : TreeNode
    {
        public override string ToString()
        {
            return "Temperature instruments";
        }
    }
}
