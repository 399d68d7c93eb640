/*
 * Declares integer-backed enumerations for the WPF client's settings and menu choices: tip
 * handling, auto logout, export forms, save-as naming, barcode file formats, cycle modes,
 * languages, item and view layouts, default file naming, save prompts, advanced protection, beep
 * warnings, and the tool, system-setting, system and user menus. Every member has an explicit
 * value, so casting between these enums and int keeps a fixed mapping even if members are
 * reordered.
 */
using System.Collections.Generic;

namespace WpfCommon
{
    public enum TipOperationType : int
    {
        NoTip = 0,
        Tip = 1,
        Forbit = 2,
        Pwd = 3
    }

    public enum AutoLogoutType : int
    {
        Logout = 0,
        Switching= 1
    }

    public enum ExportFormsType : int
    {
        Undefine = 0,
        Custom = 1,
        General = 2,
        Layer = 3,
        Visual = 4,
        Ixsania = 5,
        Sim = 6,

        /// <summary>
        /// JM and CycleReport sit at 100 and 101 rather than following Sim, so code that loops over
        /// or range-checks ExportFormsType by number must allow for the gap.
        /// </summary>
        JM = 100,
        CycleReport = 101
    }

    public enum SaveAsNdaType : int
    {
        TestID = 0,
        Barcode = 1,
        Remark = 2,
        StepFileName = 3,
        Custom = 4
    }

    public enum BarcodeFileType : int
    {
        DBF = 0,
        CSV = 1,
        TXT = 2
    }

    public enum CycleMode : int
    {
        Normal = 0,
        CC_DC = 1,
        DC_CC = 2,
        StepRange = 3
    }


    public enum LanguageType : int
    {
        Chinese = 0,
        TraditionalChinese = 1,
        English = 2,
        Korean = 3
    }

    public enum ShowItemType : int
    {
        Large = 0,
        Small = 1,
        List = 2
    }

    public enum ShowViewType : int
    {
        Device = 0,
        Data = 1,
        Sort = 2,
        Pack = 3
    }

    public enum DefaultFileNameType : int
    {
        SvrIPTestID = 0,
        DevIDTestID = 1
    }

    public enum SaveFileOperateType : int
    {
        None = 0,
        Tip = 1,
        TipSave = 2,
        AutoSave = 3
    }

    public enum AdvancedPrtType : int
    {
        None = 0,
        Formation = 1,
        Cap = 2
    }

    public enum BeepWarningType : int
    {
        None = 0,
        VoiceAndLight = 1,
        LightOnly = 2,
        VoiceOnly = 3
    }

    public enum ToolMenuType : int
    {
        BTSDA = 0,
        BTSDAEx = 1,
        MMachineList = 2,
        DelHisData = 3,
        Calibration = 4,
        LogDownload = 5,
        SetpEditor = 6
    }

    public enum SystemSettingType : int
    {
        None = 0,
        ToolBarConfig = 1,
    }

    public enum SystemMenuType : int
    {
        SysSetting = 0,
        PrtSetting = 1,
        FlowSetting = 2,
        Help = 3,
        AboutUs = 4,
        Register = 5
    }

    public enum UserMenuType:int
    {
        ChangePassword = 0,
        Logout = 1,
        UserManage = 2
    }
}
