using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A 9S step file (.xmlx): header, global protection and record, variables, and its steps.
    /// </summary>
    public partial class Step9
    {
        public BackupParam BackupParam { get; set; } = new BackupParam();

        public string BatteryMass { get; set; } = "";

        public string BatteryStyle { get; set; } = "";

        public string Creator { get; set; } = "";

        public DfCustom Df { get; set; } = new DfCustom();

        public Dictionary<VarItem.Types, List<VarItem>> DicVarTypeItem { get; set; } = new Dictionary<VarItem.Types, List<VarItem>>();

        /// <summary>
        /// The variable table as the step file keeps it: every variable, its kind in its T
        /// (StepXml keeps no dictionaries). Setting it rebuilds DicVarTypeItem; it stands after
        /// DicVarTypeItem so that a file read sets it last.
        /// </summary>
        public List<VarItem> ListVarItem
        {
            get
            {
                List<VarItem> list = new List<VarItem>();
                if (DicVarTypeItem != null)
                {
                    foreach (KeyValuePair<VarItem.Types, List<VarItem>> kv in DicVarTypeItem)
                    {
                        foreach (VarItem v in kv.Value)
                        {
                            v.T = kv.Key;
                            list.Add(v);
                        }
                    }
                }
                return list;
            }
            set
            {
                Dictionary<VarItem.Types, List<VarItem>> dic = new Dictionary<VarItem.Types, List<VarItem>>();
                foreach (VarItem v in value ?? new List<VarItem>())
                {
                    List<VarItem> list;
                    if (!dic.TryGetValue(v.T, out list))
                    {
                        list = new List<VarItem>();
                        dic[v.T] = list;
                    }
                    list.Add(v);
                }
                DicVarTypeItem = dic;
            }
        }

        public StepPrtAndRecord GlobalPrt { get; set; } = new StepPrtAndRecord();

        public List<string> ListCheckErr { get; set; } = new List<string>();

        public List<string> ListCheckWarning { get; set; } = new List<string>();

        public List<VarItem> ListCutom { get; set; } = new List<VarItem>();

        public List<StepItem9> ListStep { get; set; } = new List<StepItem9>();

        public string NominalCapacity { get; set; } = "";

        public RtCustom Rt { get; set; } = new RtCustom();

        public string SN { get; set; } = "";

        public int StartStepID { get; set; }

        public string StepName { get; set; } = "";

        public string TestName { get; set; } = "";

        public string VoltLimit { get; set; } = "";
    }
}
