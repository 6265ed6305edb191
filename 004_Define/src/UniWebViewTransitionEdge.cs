/// <summary>
/// Web view transition edges, None 0 then Top, Left, Bottom and Right.
/// </summary>
public enum UniWebViewTransitionEdge
{
    None,
    Top,
    Left,
    Bottom,
    Right
}
