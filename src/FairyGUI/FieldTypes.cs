/*
 * FairyGUI enumerations and one struct that name layout, fill, blend, scrolling, selection, tween
 * and transition settings for UI objects.
 */
using System;

namespace FairyGUI
{
    /// <summary>
    /// Covers the horizontal axis only; VertAlignType covers the vertical one.
    /// </summary>
    public enum AlignType
    {
        Left = 0,
        Center = 1,
        Right = 2,
    }

    public enum AutoSizeType
    {
        None = 0,
        Both = 1,
        Height = 2,
        Shrink = 3,
    }

    /// <summary>
    /// The numeric values select blend settings for each mode, so the order of the members matters
    /// when the values are stored or compared.
    /// </summary>
    public enum BlendMode
    {
        Normal = 0,
        None = 1,
        Add = 2,
        Multiply = 3,
        Screen = 4,
        Erase = 5,
        Mask = 6,
        Below = 7,
        Off = 8,
        One_OneMinusSrcAlpha = 9,
        Custom1 = 10,
        Custom2 = 11,
        Custom3 = 12,
    }

    public enum ButtonMode
    {
        Common = 0,
        Check = 1,
        Radio = 2,
    }

    public enum ChildrenRenderOrder
    {
        Ascent = 0,
        Descent = 1,
        Arch = 2,
    }

    public enum DestroyMethod
    {
        Destroy = 0,
        Unload = 1,
        None = 2,
        ReleaseTemp = 3,
        Custom = 4,
    }

    public enum FillMethod
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Radial90 = 3,
        Radial180 = 4,
        Radial360 = 5,
    }

    public enum FillType
    {
        None = 0,
        Scale = 1,
        ScaleMatchHeight = 2,
        ScaleMatchWidth = 3,
        ScaleFree = 4,
        ScaleNoBorder = 5,
    }

    public enum FitScreen
    {
        None = 0,
        FitSize = 1,
        FitWidthAndSetMiddle = 2,
        FitHeightAndSetCenter = 3,
    }

    public enum FlipType
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Both = 3,
    }

    public enum FocusRule
    {
        NotFocusable = 0,
        Focusable = 1,
        NavigationBase = 2,
    }

    public enum GroupLayoutType
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
    }

    public enum HitTestMode
    {
        Default = 0,
        Raycast = 1,
    }

    public enum ListLayoutType
    {
        SingleColumn = 0,
        SingleRow = 1,
        FlowHorizontal = 2,
        FlowVertical = 3,
        Pagination = 4,
    }

    public enum ListSelectionMode
    {
        Single = 0,
        Multiple = 1,
        Multiple_SingleClick = 2,
        None = 3,
    }

    /// <summary>
    /// Holds four integer edges. It has no constructor, so a default Margin is zero on every side.
    /// </summary>
    public struct Margin
    {
        public int left;
        public int right;
        public int top;
        public int bottom;
    }

    /// <summary>
    /// The values are powers of two and can be combined with bitwise OR. For example, Clipped |
    /// Grayed is 17, and testing (flags &amp; Grayed) != 0 finds the Grayed bit.
    /// </summary>
    [Flags]
    public enum MaterialFlags
    {
        Clipped = 1,
        SoftClipped = 2,
        StencilTest = 4,
        AlphaMask = 8,
        Grayed = 16,
        ColorFilter = 32,
    }

    /// <summary>
    /// Origin90, Origin180, Origin360, OriginHorizontal and OriginVertical give the start point for
    /// a fill. Which of them applies depends on the FillMethod in use.
    /// </summary>
    public enum Origin180
    {
        Top = 0,
        Bottom = 1,
        Left = 2,
        Right = 3,
    }

    public enum Origin360
    {
        Top = 0,
        Bottom = 1,
        Left = 2,
        Right = 3,
    }

    public enum Origin90
    {
        TopLeft = 0,
        TopRight = 1,
        BottomLeft = 2,
        BottomRight = 3,
    }

    public enum OriginHorizontal
    {
        Left = 0,
        Right = 1,
    }

    public enum OriginVertical
    {
        Top = 0,
        Bottom = 1,
    }

    public enum OverflowType
    {
        Visible = 0,
        Hidden = 1,
        Scroll = 2,
    }

    public enum PopupDirection
    {
        Auto = 0,
        Up = 1,
        Down = 2,
    }

    public enum ProgressTitleType
    {
        Percent = 0,
        ValueAndMax = 1,
        Value = 2,
        Max = 3,
    }

    public enum ScrollBarDisplayType
    {
        Default = 0,
        Visible = 1,
        Auto = 2,
        Hidden = 3,
    }

    public enum ScrollType
    {
        Horizontal = 0,
        Vertical = 1,
        Both = 2,
    }

    /// <summary>
    /// Unknown comes last at 16, after every concrete action kind.
    /// </summary>
    public enum TransitionActionType
    {
        XY = 0,
        Size = 1,
        Scale = 2,
        Pivot = 3,
        Alpha = 4,
        Rotation = 5,
        Color = 6,
        Animation = 7,
        Visible = 8,
        Sound = 9,
        Transition = 10,
        Shake = 11,
        ColorFilter = 12,
        Skew = 13,
        Text = 14,
        Icon = 15,
        Unknown = 16,
    }

    /// <summary>
    /// Single-axis members such as X or ScaleX sit next to combined ones such as XY or Scale, so a
    /// tween can target one component or several.
    /// </summary>
    public enum TweenPropType
    {
        None = 0,
        X = 1,
        Y = 2,
        Z = 3,
        XY = 4,
        Position = 5,
        Width = 6,
        Height = 7,
        Size = 8,
        ScaleX = 9,
        ScaleY = 10,
        Scale = 11,
        Rotation = 12,
        RotationX = 13,
        RotationY = 14,
        Alpha = 15,
        Progress = 16,
    }

    public enum VertAlignType
    {
        Top = 0,
        Middle = 1,
        Bottom = 2,
    }
}
