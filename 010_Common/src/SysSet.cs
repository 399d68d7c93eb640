using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings types shared by the configuration windows: the conditions DCIR and super-capacitor
    /// values are taken at, and the update service.
    /// </summary>
    public partial class SysSet
    {
        /// <summary>
        /// Where a DCIR voltage or current is taken: which record of which step (and cycle).
        /// </summary>
        [Serializable]
        public partial class DcrCndParam
        {
            public enum type
            {
                StepIndexID = 0,
                First = 1,
                Last = 2,
                Nth = 3,
                Ocv = 4,
                CURSOR = 5,
                Curr = 6,
                DataTime_0 = 7,
                DataTime_1 = 8,
                DcrStep = 9,
                EMPTY = 10,
                END = 11,
                End = 12,
                FIL = 13,
                FirstRecord = 14,
                I = 15,
                LastRecord = 16,
                MAX = 17,
                NTh = 18,
                NTime = 19,
                SecondsStep = 20,
                Seq = 21,
                SocStep = 22,
                StartEnd = 23,
                Step = 24,
                T = 25,
                TYPE_I = 26,
                TYPE_TIME = 27,
                Time = 28,
                V = 29,
                VALUE = 30,
                curr = 31,
                first = 32,
                fisrt = 33,
                last = 34,
                sequence = 35,
                time = 36,
                total = 37,
                充电 = 38,
                大于 = 39,
                尾笔 = 40,
                执行序号 = 41,
                执行时间 = 42,
                放电 = 43,
                首笔 = 44,
            }

            /// <summary>
            /// Which record of the step is taken.
            /// </summary>
            [IniConventionalAttributes]
            public type T { get; set; } = type.StepIndexID;

            /// <summary>
            /// The record number (or time) for the Nth kinds.
            /// </summary>
            [IniConventionalAttributes]
            public uint N { get; set; }

            [IniConventionalAttributes]
            public int StepID { get; set; }

            [IniConventionalAttributes]
            public int CycleID { get; set; }

            /// <summary>
            /// The point is taken from the step before the DCIR step rather than from it.
            /// </summary>
            [IniConventionalAttributes]
            public bool PreviousStep { get; set; }

            public DcrCndParam Clone()
            {
                return (DcrCndParam)MemberwiseClone();
            }
        }

        /// <summary>
        /// Where a super-capacitor's capacity is computed: the step, cycle and voltage window.
        /// </summary>
        [Serializable]
        public class SupCapCndParam
        {
            [IniConventionalAttributes]
            public string BattMode { get; set; } = string.Empty;

            [IniConventionalAttributes]
            public string BattreMark { get; set; } = string.Empty;

            [IniConventionalAttributes]
            public int CycleID { get; set; }

            [IniConventionalAttributes]
            public int StepID { get; set; }

            [IniConventionalAttributes]
            public bool DcrSelecUseing { get; set; }

            [IniConventionalAttributes]
            public int IAtSelectMode { get; set; }

            /// <summary>
            /// Start of the voltage window (mV).
            /// </summary>
            [IniConventionalAttributes]
            public double SupCapIntputStartV { get; set; }

            /// <summary>
            /// End of the voltage window (mV).
            /// </summary>
            [IniConventionalAttributes]
            public double SupCapIntputEndV { get; set; }
        }

        /// <summary>
        /// The update service the client asks for new versions (one for the program).
        /// </summary>
        [Serializable]
        public partial class UpdateConfig
        {
            private static readonly UpdateConfig _instance = new UpdateConfig();

            public static UpdateConfig Instance
            {
                get { return _instance; }
            }

            [IniConventionalAttributes]
            public bool IsEnabled { get; set; }

            [IniConventionalAttributes]
            public string ServerIp { get; set; } = "127.0.0.1";

            [IniConventionalAttributes]
            public int Port { get; set; } = 9001;

            /// <summary>
            /// Whether the client reports its version to the service.
            /// </summary>
            [IniConventionalAttributes]
            public bool UploadVersionInfo { get; set; }
        }

        /// <summary>
        /// One changed setting: where it is (configName), which (setItem), and its value before and
        /// after, as the settings file keeps them.
        /// </summary>
        [Serializable]
        public class SysChangeInfo
        {
            public string configName { get; set; } = string.Empty;

            public string setItem { get; set; } = string.Empty;

            public string OriginalValue { get; set; } = string.Empty;

            public string ModifyValue { get; set; } = string.Empty;
        }

        /// <summary>
        /// The changes of one save of the system settings (written to the action log as JSON).
        /// </summary>
        [Serializable]
        public class SysSetChangeInfo
        {
            public List<SysChangeInfo> listSysChangeInfo { get; set; } = new List<SysChangeInfo>();

            /// <summary>
            /// The text of a settings or item name: its resource string in the current language,
            /// else the name.
            /// </summary>
            public static string Text(string name)
            {
                if (string.IsNullOrEmpty(name))
                {
                    return string.Empty;
                }
                string text = Common.Resource.Resource.ResourceManager.GetString(name, Common.Resource.Resource.Culture);
                return string.IsNullOrEmpty(text) ? name : text;
            }
        }

        /// <summary>
        /// A test result uploaded for a cell: the capacitance and resistance with their pass flags.
        /// </summary>
        [Serializable]
        public class UploadData
        {
            [IniConventionalAttributes]
            public int captype { get; set; }

            [IniConventionalAttributes]
            public int restype { get; set; }

            [IniConventionalAttributes]
            public double capacitance { get; set; }

            [IniConventionalAttributes]
            public double resistance { get; set; }

            /// <summary>
            /// The channel the result is for (the KB line's test results are matched to the
            /// channel views by them).
            /// </summary>
            [IniConventionalAttributes]
            public DevType.type _devType { get; set; }

            [IniConventionalAttributes]
            public ushort _devID { get; set; }

            [IniConventionalAttributes]
            public byte _unitID { get; set; }

            [IniConventionalAttributes]
            public int _chlID { get; set; }
        }
    }
}
