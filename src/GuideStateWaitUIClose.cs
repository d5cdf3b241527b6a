/// <summary>
/// Each frame checks the provider's window for uiName and reports 1 once it is closed and 0 while
/// it is open. With needShowFirst, nothing is reported until the window has been seen open, so a
/// window that never opened does not count as closed.
/// </summary>
public class GuideStateWaitUIClose : GuideStateBase
{
    ///关闭的UI名称
    [UnityEngine.HideInInspector]
    public string uiName;

    ///优先等待打开
    public bool needShowFirst;

    ///是否进入等待关闭状态
    private bool isReady;

    private IGuideWindow window;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Reset on each entry, so every visit must see the window open again.
        isReady = false;
        base.OnStateEnter(animator, stateInfo, layerIndex);
        window = GuideManager.provider.GetWindow();
        window.InitGuideWindow(uiName);
    }

    public override void OnStateUpdate(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);

        if (needShowFirst)
        {
            if (!isReady && window.isOpen)
            {
                isReady = true;
            }
        }
        else
        {
            isReady = true;
        }

        if (isReady)
        {
            if (!window.isOpen)
            {
                SetValue(1);
            }
            else
            {
                SetValue(0);
            }
        }
    }

}
