namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The record's voltage in V, as the Plus protocol carries it (float).
        /// </summary>
        public float VoltF()
        {
            return (float)Volt(Unit.UnitIndex.V);
        }

        /// <summary>
        /// The record's current in A, as the Plus protocol carries it (float).
        /// </summary>
        public float CurrF()
        {
            return (float)Curr(Unit.UnitIndex.A);
        }

        /// <summary>
        /// The record's charge capacity in Ah.
        /// </summary>
        public double CCapF()
        {
            return CCap(Unit.UnitIndex.Ah);
        }

        /// <summary>
        /// The record's discharge capacity in Ah.
        /// </summary>
        public double DCapF()
        {
            return DCap(Unit.UnitIndex.Ah);
        }

        /// <summary>
        /// The record's charge energy in Wh.
        /// </summary>
        public double CEngF()
        {
            return CEng(Unit.UnitIndex.WH);
        }

        /// <summary>
        /// The record's discharge energy in Wh.
        /// </summary>
        public double DEngF()
        {
            return DEng(Unit.UnitIndex.WH);
        }

        /// <summary>
        /// How many step numbers the record holds (the step, then its sub steps): the records here
        /// hold the step alone.
        /// </summary>
        public int SubStepCount()
        {
            return 1;
        }

        /// <summary>
        /// The index-th step number of the record (0: the step itself); 0 past the last.
        /// </summary>
        public uint SubStepID(int index)
        {
            return index == 0 ? StepID() : 0;
        }
    }
}
