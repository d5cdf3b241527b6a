/// <summary>
/// Resumes the fight progress from the guide provider once per visit: on entry when exitContinue is
/// false, otherwise on exit.
/// </summary>
public class GuideStateFightContinue : GuideStateBase
{
    ///是否退出时战斗继续
    public bool exitContinue = true;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);

        if (!exitContinue)
        {
            GuideManager.provider.GetFightProgress().Continue();
        }
    }

    public override void OnStateExit(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateExit(animator, stateInfo, layerIndex);

        // Defaults to true, so by default resuming waits until the state is left.
        if (exitContinue)
        {
            GuideManager.provider.GetFightProgress().Continue();
        }
    }
}
