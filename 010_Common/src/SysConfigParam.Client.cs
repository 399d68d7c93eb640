using System.Collections.Generic;
using System.Drawing;

namespace Common
{
    public partial class SysConfigParam
    {
        /// <summary>
        /// Where user rights are checked.
        /// </summary>
        [IniConventionalAttributes]
        public AuthorityType Authority { get; set; } = AuthorityType.None;

        /// <summary>
        /// The server user rights are checked at.
        /// </summary>
        [IniConventionalAttributes]
        public string AuthorityIP { get; set; } = "127.0.0.1";

        /// <summary>
        /// The servers the client watches.
        /// </summary>
        [IniConventionalAttributes]
        public List<string> SvrList { get; set; } = new List<string> { "127.0.0.1" };

        /// <summary>
        /// Remarks users gave servers (by IP) and devices.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, string> DicSvrRemark { get; set; } = new Dictionary<string, string>();

        [IniConventionalAttributes]
        public Dictionary<string, string> DicDevRemark { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// The font of the channel cells and the height of one value line in them.
        /// </summary>
        [IniConventionalAttributes]
        public Font CellFont { get; set; } = new Font(FontFamily.GenericSansSerif, 9f);

        [IniConventionalAttributes]
        public int CellValueHeight { get; set; } = 14;

        /// <summary>
        /// The size of the channel cells, in percent.
        /// </summary>
        [IniConventionalAttributes]
        public int BatterySize { get; set; } = 100;

        [IniConventionalAttributes]
        public int MaxAuxCountInSmall { get; set; } = 4;

        [IniConventionalAttributes]
        public int MaxAuxCountInSmallPlus { get; set; } = 4;

        [IniConventionalAttributes]
        public bool HideAuxDefaultInLarge { get; set; }

        [IniConventionalAttributes]
        public bool AuxDBCShowCommentInLarge { get; set; }

        [IniConventionalAttributes]
        public bool ShowFreeWhenPrt { get; set; }

        [IniConventionalAttributes]
        public bool AutoHideDevTree { get; set; }

        /// <summary>
        /// Whether an alarm beeps, and how it is shown (0 to 3).
        /// </summary>
        [IniConventionalAttributes]
        public bool IsBeep { get; set; }

        [IniConventionalAttributes]
        public int AlarmType { get; set; }

        /// <summary>
        /// The protection codes that raise no alarm.
        /// </summary>
        [IniConventionalAttributes]
        public List<int> ListPrtCode { get; set; } = new List<int>();

        [IniConventionalAttributes]
        public bool bPasswordEncryptedDisplay { get; set; } = true;

        /// <summary>
        /// Whether the global and ATL protections apply to all devices (else each has its own).
        /// </summary>
        [IniConventionalAttributes]
        public bool GlobalPrtApplyToAll { get; set; }

        [IniConventionalAttributes]
        public bool AtlPrtApplyToAll { get; set; }

        /// <summary>
        /// The values the small, the large and the finished channel cells show.
        /// </summary>
        [IniConventionalAttributes]
        public List<ChlViewDisplay.type> ListSmallChlViewDisplay { get; set; } = new List<ChlViewDisplay.type>
        {
            ChlViewDisplay.type.Volt, ChlViewDisplay.type.Curr, ChlViewDisplay.type.Cap, ChlViewDisplay.type.StepTime
        };

        [IniConventionalAttributes]
        public List<ChlViewDisplay.type> ListLargeChlViewDisplay { get; set; } = new List<ChlViewDisplay.type>
        {
            ChlViewDisplay.type.Volt, ChlViewDisplay.type.Curr, ChlViewDisplay.type.Cap, ChlViewDisplay.type.Eng,
            ChlViewDisplay.type.StepTime, ChlViewDisplay.type.TotalTime
        };

        [IniConventionalAttributes]
        public List<ChlViewDisplay.type> ListBigFinishViewDisplay { get; set; } = new List<ChlViewDisplay.type>
        {
            ChlViewDisplay.type.FinishTime, ChlViewDisplay.type.TotalCap, ChlViewDisplay.type.TotalEng, ChlViewDisplay.type.TotalTime
        };

        /// <summary>
        /// The auxiliary values (by name) the large and the small cells do not show.
        /// </summary>
        [IniConventionalAttributes]
        public List<string> ListHideLargeAuxParam { get; set; } = new List<string>();

        [IniConventionalAttributes]
        public List<string> ListHideSmallAuxParam { get; set; } = new List<string>();

        /// <summary>
        /// The skin of the WPF programs.
        /// </summary>
        [IniConventionalAttributes]
        public AppSkinType AppSkinType { get; set; } = AppSkinType.Default;
    }
}
