using System;
using System.Collections.Generic;
using System.Windows;
using Common;

namespace WpfCommon
{
    /// <summary>
    /// The run-time state the data-analysis program shares: how it was started, its version
    /// texts, its main window, and the hooks views add to when the language, skin, settings or
    /// units change (the settings window calls them after saving).
    /// </summary>
    public partial class RuntimeData
    {
        public static WinStartType StartType;

        public static string DAVersion;

        public static string ClientVersion;

        public static Window MainWin;

        public static bool ProgramRuning = true;

        public static Action LanguageChangedEvent;

        public static Action SkinChangedEvent;

        public static Action SysConfigChangedEvent;

        /// <summary>
        /// Called with the units as they were before the change.
        /// </summary>
        public static Action<SystemUnit> SysUnitChangedEvent;

        /// <summary>
        /// The curves the curve-compare view draws (read from its settings at start, replaced when
        /// the client sends new ones).
        /// </summary>
        public static List<CurveParam> CompareCurveList = new List<CurveParam>();

        /// <summary>
        /// The curves a data file's chart draws.
        /// </summary>
        public static List<CurveParam> DACurveList = new List<CurveParam>();
    }
}
