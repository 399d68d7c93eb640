// Stands in for BatMes.Enums.TrayAttr (BatMes MES client SDK): the kind of tray a tray movement is about.
namespace BatMes.Enums
{
    public enum TrayAttr
    {
        Default,
        WorkTray,
        BlueCaliTray,
        Tool,
        TryTool
    }
}
