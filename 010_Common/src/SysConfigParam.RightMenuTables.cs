using System.Collections.Generic;

namespace Common
{
    public partial class SysConfigParam
    {
        /// <summary>
        /// The items of the query (history) window's menu: those it shows by ListDisplayRightMenu
        /// (HistoryResult's and HistoryResultFix's SetVisible).
        /// </summary>
        public static readonly List<RightMenuType> InquireRigthMenuType = new List<RightMenuType>
        {
            RightMenuType.BCOReport, RightMenuType.CURRVE_COMPARE, RightMenuType.DCIR报告, RightMenuType.EXPORT_BCOReport, RightMenuType.EXPORT_DCIR,
            RightMenuType.EXPORT_REPORT, RightMenuType.EXPORT_RSS, RightMenuType.EXPORT_SIMREPORT, RightMenuType.EXPROT_CUSTOMREPORT, RightMenuType.EXPROT_CYCLEREPORT,
            RightMenuType.EXPROT_DGREPORT, RightMenuType.EXPROT_FORMREPORT, RightMenuType.EXPROT_GENERALREPORT, RightMenuType.EXPROT_LAYERREPORT, RightMenuType.rss报告,
            RightMenuType.分层报表, RightMenuType.化成报表, RightMenuType.多通道自定义报表, RightMenuType.导出Export, RightMenuType.工况模拟,
            RightMenuType.常规Log, RightMenuType.循环log, RightMenuType.自定义报表, RightMenuType.通道对比,
        };

        /// <summary>
        /// The items a new configuration shows: those the client's channel menu acts on
        /// (MainFrame.OnRigthMenu), the query window's items and the separator.
        /// </summary>
        public static readonly List<RightMenuType> DefaultRigthMenuType = new List<RightMenuType>
        {
            RightMenuType.ACRComputing, RightMenuType.AllBin, RightMenuType.AllStopBin, RightMenuType.BCO, RightMenuType.BCOReport,
            RightMenuType.BarcodeAndPrtCount, RightMenuType.BinDataHistory, RightMenuType.CLearFlag, RightMenuType.CURRVE_COMPARE, RightMenuType.CanSendModBus,
            RightMenuType.CanSendPassData, RightMenuType.CanSendSmBus, RightMenuType.CancelDisabledPausePreTime, RightMenuType.CancelReservePause, RightMenuType.ChlCopy,
            RightMenuType.ChlInfo, RightMenuType.CommSet, RightMenuType.Continue, RightMenuType.CurveCompare, RightMenuType.CyclePauseReport,
            RightMenuType.CycleStart, RightMenuType.DCIR报告, RightMenuType.EXPORT_BCOReport, RightMenuType.EXPORT_DCIR, RightMenuType.EXPORT_REPORT,
            RightMenuType.EXPORT_RSS, RightMenuType.EXPORT_SIMREPORT, RightMenuType.EXPROT_CUSTOMREPORT, RightMenuType.EXPROT_CYCLEREPORT, RightMenuType.EXPROT_DGREPORT,
            RightMenuType.EXPROT_FORMREPORT, RightMenuType.EXPROT_GENERALREPORT, RightMenuType.EXPROT_LAYERREPORT, RightMenuType.EnabledPausePreTime, RightMenuType.Export,
            RightMenuType.FreeParall, RightMenuType.FreeTempBox, RightMenuType.GasFlow, RightMenuType.HisContinue, RightMenuType.Jump,
            RightMenuType.JumpNext, RightMenuType.Light, RightMenuType.Line, RightMenuType.Lock, RightMenuType.MBStart,
            RightMenuType.Map, RightMenuType.Move, RightMenuType.NegativePressureContinue, RightMenuType.OpenJM, RightMenuType.OpenRss,
            RightMenuType.Parall, RightMenuType.ResetAlarm, RightMenuType.ResetBarcode, RightMenuType.ResetStep, RightMenuType.SAVEASPDF,
            RightMenuType.SAVEASSTATREPORT, RightMenuType.SAVEASSTATREPORTDOCUMENT, RightMenuType.SaveAsCsv1_6, RightMenuType.SaveAsCustomTemplate, RightMenuType.SaveAsExcel,
            RightMenuType.SaveAsNda, RightMenuType.SaveAsPNG, RightMenuType.SendDbcGeneral, RightMenuType.SetReservePause, RightMenuType.SetTempBox,
            RightMenuType.SetUnit, RightMenuType.StartAll, RightMenuType.StartFloor, RightMenuType.StartMES, RightMenuType.StartSingle,
            RightMenuType.StopAll, RightMenuType.StopCanSendModBus, RightMenuType.StopCanSendPass, RightMenuType.StopCanSendSmBus, RightMenuType.StopCanonDBC,
            RightMenuType.StopSingle, RightMenuType.UnLight, RightMenuType.Unlock, RightMenuType.ViewData, RightMenuType.ViewLog,
            RightMenuType.rss报告, RightMenuType.分层报表, RightMenuType.化成报表, RightMenuType.多通道自定义报表, RightMenuType.导出Export,
            RightMenuType.工况模拟, RightMenuType.常规Log, RightMenuType.循环log, RightMenuType.自定义报表, RightMenuType.通道对比,
        };

        /// <summary>
        /// The LG, Quavilor and auto-line configurations: their callers give them no items of their
        /// own, so they start from the default items.
        /// </summary>
        public static readonly List<RightMenuType> LgRigthMenuType = new List<RightMenuType>(DefaultRigthMenuType);

        public static readonly List<RightMenuType> AutoLineRigthMenuType = new List<RightMenuType>(DefaultRigthMenuType);

        /// <summary>
        /// The items that open a sub-menu, with their sub-items. "Send CAN BMS data" and "stop
        /// sending" hold the BMS send and stop items: their handlers do nothing when the item has
        /// sub-items (ChlViewRightMenu.OnSendBmsDataFrame/OnStopBmsDataFrame), and the sub-items
        /// run what the two do alone (ViewList's _Bms_* cases).
        /// </summary>
        public static readonly Dictionary<RightMenuType, List<RightMenuType>> AllSubRightMenuType = new Dictionary<RightMenuType, List<RightMenuType>>
        {
            { RightMenuType.CanSendPassData, new List<RightMenuType> { RightMenuType._Bms_Send_Bin, RightMenuType._Bms_Send_SelectBin, RightMenuType._Bms_Send_Dbc } },
            { RightMenuType.StopCanSendPass, new List<RightMenuType> { RightMenuType._Bms_Stop_Bin, RightMenuType._Bms_Stop_All } },
        };

        /// <summary>
        /// The sub-menu item each sub-item sits in (AllSubRightMenuType turned round).
        /// </summary>
        public static readonly Dictionary<RightMenuType, RightMenuType> ParentRigthMenuTable = MakeParentRigthMenuTable();

        private static Dictionary<RightMenuType, RightMenuType> MakeParentRigthMenuTable()
        {
            Dictionary<RightMenuType, RightMenuType> dic = new Dictionary<RightMenuType, RightMenuType>();
            foreach (KeyValuePair<RightMenuType, List<RightMenuType>> item in AllSubRightMenuType)
            {
                foreach (RightMenuType sub in item.Value)
                {
                    dic[sub] = item.Key;
                }
            }
            return dic;
        }
    }
}
