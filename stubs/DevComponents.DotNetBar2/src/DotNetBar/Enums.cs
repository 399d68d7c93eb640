// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.DotNetBar
{
    public enum eCornerType { Inherit, Square, Rounded, Diagonal, Rectangular }

    public enum eStyleBorderType { NotSet, None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched, Raised, Lowered }

    public enum eStyleTextAlignment { Near, Center, Far }

    public enum eStyleBackgroundImage { Stretch, Center, Tile, TopLeft, TopRight, BottomLeft, BottomRight }

    public enum eBackgroundImagePosition { Stretch, Center, Tile, TopLeft, TopRight, BottomLeft, BottomRight }

    public enum eDotNetBarStyle { OfficeXP, Office2000, Office2003, VS2005, Office2007, Office2010, Windows7, Metro, StyleManagerControlled }

    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarCaptionBackground, BarCaptionBackground2, BarCaptionText, BarDockedBorder,
        BarDockedBackground, BarDockedBackground2, BarDockedText, BarFloatingBorder, BarStripeColor, ItemBackground,
        ItemBackground2, ItemBorder, ItemText, ItemHotBackground, ItemHotText, ItemPressedBackground, ItemCheckedBackground,
        MenuBackground, MenuBarText, MenuBorder, MenuSide, PanelBackground, PanelBackground2, PanelBorder, PanelText,
        ExplorerBarBackground, ExplorerBarBackground2, CustomizeBackground, CustomizeText
    }

    public enum eBorderType { None, SingleLine, DoubleLine, Bump, Etched, Raised, RaisedInner, Sunken, SunkenOuter }

    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }

    public enum eCheckBoxStyle { CheckBox, RadioButton }

    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }

    public enum eButtonColor
    {
        None, Blue, BlueWithBackground, Orange, OrangeWithBackground, Magenta, MagentaWithBackground,
        Office2007WithBackground, Flat
    }

    public enum eCircularProgressType { Line, Dot, Pie, Donut, Spoke }

    public enum eBarType { Toolbar, MenuBar, StatusBar, DockWindow }

    public enum eLayoutType { Toolbar, DockContainer, TaskList }

    public enum eGrabHandleStyle { None, Caption, ResizeHandle, Stripe, StripeFlat, Office2003 }

    public enum eItemAlignment { Near, Center, Far }

    public enum eOrientation { Horizontal, Vertical }

    public enum eDockSide { None, Left, Right, Top, Bottom, Document }

    public enum eTabStripAlignment { Top, Bottom, Left, Right }

    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, MultilineWithNavigationBox, MultilineNoNavigationBox }

    public enum eTabStripStyle { Flat, Office2003, OneNote, VS2005, VS2005Document, VS2005Dock, Office2007Document, Office2007Dock, SimulatedTheme, Metro, Office2010 }

    public enum eSliderLabelPosition { Left, Right, Top, Bottom }

    public enum eShortcut { None, AltDown, AltUp, AltLeft, AltRight, CtrlA, CtrlC, CtrlS, CtrlV, CtrlX, CtrlZ, F1, F2, F5, Del }

    public enum eEventSource { Code, Mouse, Keyboard }

    public enum eTabItemColor { Default, Blue, Yellow, Green, Orange, Red, Purple, Magenta }
}
