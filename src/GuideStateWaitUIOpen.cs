/// <summary>
/// Each frame reports 1 via SetValue while the provider's window for uiName is open and 0 while it
/// is not, so the value follows the window rather than latching.
/// </summary>
public class GuideStateWaitUIOpen : GuideStateBase
{
    [UnityEngine.HideInInspector]
    ///打开的UI名称
    public string uiName;

    private IGuideWindow window;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);
        // The window is fetched once per entry and reused by every update.
        window = GuideManager.provider.GetWindow();
        window.InitGuideWindow(uiName);
    }

    public override void OnStateUpdate(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);

        if (window.isOpen)
        {
            SetValue(1);
        }
        else
        {
            SetValue(0);
        }
    }

}
