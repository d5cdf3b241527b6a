/// <summary>
/// On entry, initialises the provider's window with uiName and opens it with arg; nothing in this
/// state closes it.
/// </summary>
public class GuideStateOpenUI : GuideStateBase
{
    ///要打开的UI名称
    [UnityEngine.HideInInspector]
    public string uiName;

    ///ui参数
    public string arg;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        IGuideWindow window = GuideManager.provider.GetWindow();
        window.InitGuideWindow(uiName);
        window.Open(arg);
    }
}
