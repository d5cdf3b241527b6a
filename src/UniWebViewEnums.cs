/// <summary>
/// Chooses whether the web view toolbar sits at the top or the bottom.
/// </summary>
public enum UniWebViewToolbarPosition
{
    Top = 0,
    Bottom = 1,
}

/// <summary>
/// Lists the screen edge for a web view transition, with None as the default value 0.
/// </summary>
public enum UniWebViewTransitionEdge
{
    None = 0,
    Top = 1,
    Left = 2,
    Bottom = 3,
    Right = 4,
}
