using System;
using System.Collections.Generic;

namespace Common.Nda
{
    public partial class NdaFile
    {
        /// <summary>
        /// A file a test's steps name by GUID (a condition file, an expression file, a simulation
        /// file), with its contents once fetched, for the data file to keep beside the steps.
        /// </summary>
        public class GuidFile
        {
            /// <summary>
            /// The kind of file: a condition file (ifgoto), an expression file of a step (the
            /// download task names it Bts, or Evl for an evaluation), a simulation file (SIM).
            /// </summary>
            public enum Type
            {
                ConditionGuid = 0,
                StepGuid = 1,
                Simulation = 2,
                Bts = StepGuid,
                Evl = StepGuid,
                SIM = Simulation,
            }

            public GuidFile(Guid guid, Type t)
            {
                GUID = guid;
                T = t;
            }

            public Guid GUID { get; set; }

            public Type T { get; set; }

            /// <summary>
            /// The step a simulation file belongs to.
            /// </summary>
            public int StepID { get; set; }

            /// <summary>
            /// The simulation step the file is loaded into.
            /// </summary>
            public SimStepParam SimParam { get; set; }

            /// <summary>
            /// Where a simulation file is cached.
            /// </summary>
            public string SimFilePath { get; set; }

            /// <summary>
            /// The file's bytes, null until fetched.
            /// </summary>
            public List<byte> Data { get; set; }
        }
    }
}
