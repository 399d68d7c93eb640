// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Option sets for the controls here; eBorderSide is a flag set whose All (15) combines Left,
    /// Right, Top and Bottom.
    /// </summary>
    public enum eCornerType { Inherit, Square, Rounded, Rectangular }

    public enum eStyleBorderType { None, Solid }

    public enum eStyleTextAlignment { Near }

    public enum eStyleBackgroundImage { Stretch, TopRight }

    public enum eBackgroundImagePosition { Stretch, Tile }

    public enum eDotNetBarStyle { OfficeXP, Office2000, Office2003, VS2005, Office2007, Office2010, Metro, StyleManagerControlled }

    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBackground2, BarDockedBorder, BarDockedText, BarStripeColor,
        ItemBorder, ItemText, MenuBarText, PanelBackground, PanelBackground2, PanelBorder, PanelText
    }

    public enum eBorderType { None, SingleLine, Etched }

    [System.Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }

    public enum eCheckBoxStyle { CheckBox, RadioButton }

    public enum eButtonStyle { Default, ImageAndText }

    public enum eButtonColor { None, OrangeWithBackground, Office2007WithBackground }

    public enum eCircularProgressType { Line, Dot, Pie, Donut }

    public enum eBarType { Toolbar, MenuBar, StatusBar }

    public enum eLayoutType { Toolbar, DockContainer }

    public enum eGrabHandleStyle { None, Caption, ResizeHandle }

    public enum eItemAlignment { Near, Far }

    public enum eOrientation { Horizontal, Vertical }

    public enum eDockSide { None, Bottom }

    public enum eTabStripAlignment { Top, Left }

    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox }

    public enum eTabStripStyle { Flat, VS2005Document, Office2010 }

    public enum eSliderLabelPosition { Left, Right }

    public enum eShortcut { None, AltDown }
}
