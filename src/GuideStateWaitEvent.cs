/// <summary>
/// Listens for the named message while the state is active and reports 1 via SetValue when it
/// arrives; the listener is added on entry and removed on exit.
/// </summary>
public class GuideStateWaitEvent : GuideStateBase
{
    ///等待事件名称
    public string eventName;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);
        MessageManager.AddListener(eventName, OnEvent);
    }

    private void OnEvent()
    {
        SetValue(1);
    }

    public override void OnStateExit(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateExit(animator, stateInfo, layerIndex);
        MessageManager.RemoveListener(eventName, OnEvent);
    }
}
