/// <summary>
/// Adds no members, so it behaves exactly like the base guide state.
/// </summary>
public class GuideStateLineEnd : GuideStateBase
{
}
