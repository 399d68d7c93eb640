using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One pulse of a 9S pulse step: its level (Mode: a current, power or voltage as the step's
    /// pulse mode gives, a number or a variable), its width (text in ms), the limits of that
    /// level (Upper, Lower), the voltage limits (VoltH, VoltL) and a cut-off voltage.
    /// </summary>
    public class PulseSegment9
    {
        public ParamValueBase Mode { get; set; } = new ParamValueBase();

        public string Width { get; set; } = "";

        public ParamValueBase Upper { get; set; } = new ParamValueBase();

        public ParamValueBase Lower { get; set; } = new ParamValueBase();

        public ParamValueBase VoltH { get; set; } = new ParamValueBase();

        public ParamValueBase VoltL { get; set; } = new ParamValueBase();

        public ParamValueBase CutoffVolt { get; set; } = new ParamValueBase();

        /// <summary>
        /// The level is not negative (a charge pulse); a variable counts as not negative.
        /// </summary>
        public bool IsUNumber()
        {
            double d;
            if (Mode == null || Mode.IsVar || !double.TryParse(Mode.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                return true;
            return d >= 0;
        }

        /// <summary>
        /// Gives the level the sign bUNumber asks for (not negative, or negative); bChange tells
        /// whether it changed. A variable or an empty level is left.
        /// </summary>
        public void SetUNumber(bool bUNumber, out bool bChange)
        {
            bChange = false;
            double d;
            if (Mode == null || Mode.IsVar || !double.TryParse(Mode.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                return;
            if (d == 0 || (d > 0) == bUNumber)
                return;
            string v = Mode.Value.Trim();
            Mode.Value = v.StartsWith("-", StringComparison.Ordinal) ? v.Substring(1) : "-" + v;
            bChange = true;
        }

        /// <summary>The pulse has what it needs: a level and a width.</summary>
        public bool RequiredHaveValue()
        {
            return Mode != null && !string.IsNullOrWhiteSpace(Mode.Text) && !string.IsNullOrWhiteSpace(Width);
        }

        /// <summary>The pulse holds anything at all (a level, a width, a limit).</summary>
        public bool HaveValue()
        {
            foreach (ParamValueBase p in new[] { Mode, Upper, Lower, VoltH, VoltL, CutoffVolt })
            {
                if (p != null && !string.IsNullOrWhiteSpace(p.Text))
                    return true;
            }
            return !string.IsNullOrWhiteSpace(Width);
        }

        public PulseSegment9 Clone()
        {
            PulseSegment9 p = (PulseSegment9)MemberwiseClone();
            p.Mode = Mode == null ? new ParamValueBase() : Mode.Clone();
            p.Upper = Upper == null ? new ParamValueBase() : Upper.Clone();
            p.Lower = Lower == null ? new ParamValueBase() : Lower.Clone();
            p.VoltH = VoltH == null ? new ParamValueBase() : VoltH.Clone();
            p.VoltL = VoltL == null ? new ParamValueBase() : VoltL.Clone();
            p.CutoffVolt = CutoffVolt == null ? new ParamValueBase() : CutoffVolt.Clone();
            return p;
        }
    }
}
