using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Common.Nda.NdaStep
{
    /// <summary>
    /// The steps of a test as a data file keeps them: one record per step with the values the
    /// device ran it with (as the step file sent to the device holds them).
    /// </summary>
    public class NdaStep
    {
        /// <summary>
        /// One step: its number and type, the current range, which values it has (bit i for
        /// Step.StepValue i) and the values, currents in units of the range's current scale.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct nda_step_N29_9
        {
            public ushort wStepID;
            public byte btStepType;
            public byte btCurrRange;
            public uint dwValueMask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Step.StepValueCount)]
            public float[] fValues;
        }

        /// <summary>
        /// The records of the step's steps, in order, for a channel of current range nCurrRange on
        /// a device of type dt.
        /// </summary>
        public List<nda_step_N29_9> ChangeToNdaStepStruct(Step step, int nCurrRange, DevType.type dt)
        {
            List<nda_step_N29_9> list = new List<nda_step_N29_9>();
            if (step == null)
            {
                return list;
            }
            double curScale = Unit.GetCurrScale((float)nCurrRange, dt);
            if (curScale <= 0)
            {
                curScale = 1;
            }
            foreach (StepItem item in step.ListStep)
            {
                nda_step_N29_9 s = new nda_step_N29_9();
                s.wStepID = (ushort)item.StepID;
                s.btStepType = (byte)item.StepTypee;
                s.btCurrRange = (byte)nCurrRange;
                s.fValues = new float[Step.StepValueCount];
                for (int i = 0; i < Step.StepValueCount; i++)
                {
                    Step.StepValue v = (Step.StepValue)i;
                    double value;
                    if (!double.TryParse(item.GetStepValue(v), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    {
                        continue;
                    }
                    s.dwValueMask |= 1u << i;
                    s.fValues[i] = (float)(Step.IsCurrValue(v) ? value / curScale : value);
                }
                list.Add(s);
            }
            return list;
        }
    }
}
