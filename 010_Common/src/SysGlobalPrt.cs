using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The global protection a step file carries (fire temperature, fixture error voltages, release pressures and times, zero record ...).
    /// </summary>
    public partial class SysGlobalPrt
    {
        public string FireTempH { get; set; } = "";

        public string FireTempL { get; set; } = "";

        public string FixErrAuxVoltH { get; set; } = "";

        public string FixErrAuxVoltL { get; set; } = "";

        public string FixErrVoltH { get; set; } = "";

        public string FixErrVoltL { get; set; } = "";

        public string ReleaseP1 { get; set; } = "";

        public string ReleaseP2 { get; set; } = "";

        public string ReleaseT1 { get; set; } = "";

        public string ReleaseT2 { get; set; } = "";

        public int ZeroRecord { get; set; }

        /// <summary>
        /// The global protection as the 82-series packet (ProtocSetGrobalProtect82.DataBuf) carries
        /// it: uint mask of the limits given (bit i for limit i below), then ten floats in display
        /// units (0 where not given): fire temperature high, low; fixture error voltage high, low;
        /// fixture error aux voltage high, low; release pressure 1, 2 (kPa); release time 1, 2 (s);
        /// then uint ZeroRecord. Numbers little-endian. The layout is this code's own.
        /// </summary>
        public void Encode(List<byte> data, Device dev)
        {
            string[] values = { FireTempH, FireTempL, FixErrVoltH, FixErrVoltL, FixErrAuxVoltH, FixErrAuxVoltL, ReleaseP1, ReleaseP2, ReleaseT1, ReleaseT2 };
            Unit.UnitIndex[] units = { Unit.UnitIndex.idxParaTemp, Unit.UnitIndex.idxParaTemp, Unit.UnitIndex.idxVoltage, Unit.UnitIndex.idxVoltage,
                Unit.UnitIndex.idxVoltage, Unit.UnitIndex.idxVoltage, Unit.UnitIndex.kPa, Unit.UnitIndex.kPa, Unit.UnitIndex.S, Unit.UnitIndex.S };
            uint mask = 0;
            float[] display = new float[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(values[i]))
                {
                    continue;
                }
                mask |= 1u << i;
                display[i] = (float)SystemUnit.ToDisplayValue(values[i], units[i]);
            }
            EncodeDecodeBase.EncodeValue(data, mask, false);
            foreach (float f in display)
            {
                EncodeDecodeBase.EncodeValue(data, f, false);
            }
            EncodeDecodeBase.EncodeValue(data, (uint)ZeroRecord, false);
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public SysGlobalPrt Clone()
        {
            return StepXml.FromElement<SysGlobalPrt>(StepXml.ToElement("SysGlobalPrt", this));
        }
    }
}
