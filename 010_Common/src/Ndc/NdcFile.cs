using System;
using Common.Nda;

namespace Common.Ndc
{
    /// <summary>
    /// The data file a channel's records are downloaded into; here the tables its records are
    /// addressed by and the conditions of a step and cycle statistics run, which the data files
    /// (NdaFile.CycleStatisticsEx) share.
    /// </summary>
    public partial class NdcFile
    {
        /// <summary>
        /// The table a cursor reads: the main channel's records or the aux channels' records.
        /// </summary>
        public enum TableType : int
        {
            ChannelData = 0,
            AuxilliaryData = 1,
        }

        /// <summary>
        /// What a statistics run groups and keeps: how cycles are formed, and which kinds of step
        /// (charge, discharge, rest) become entries of a cycle's ListStep.
        /// </summary>
        public class CycleStatisticsCnd
        {
            public SysCycleMode CycleMode = new SysCycleMode();

            public bool CCStep = true;

            public bool DCStep = true;

            public bool RestStep = true;

            /// <summary>
            /// Whether aux channel values are wanted with the steps.
            /// </summary>
            public bool Aux = false;

            /// <summary>
            /// Whether the steps' and cycles' end temperatures are wanted (each step keeps the
            /// temperature of its last record).
            /// </summary>
            public bool EndTemp = false;

            /// <summary>
            /// Whether control steps (Ctrl, and the control types from CtrlSlcdCap up) become
            /// entries of a cycle's ListStep.
            /// </summary>
            public bool ctrlStep = true;
        }
    }
}
