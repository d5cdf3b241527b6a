/// <summary>
/// On entry, tells the object's GuidePlayer to play lineId, without calling the base entry.
/// </summary>
public class GuideStateJumpState : GuideStateBase
{
    ///要跳转的指示Id
    public int lineId;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.gameObject.GetComponent<GuidePlayer>().Play(lineId);
    }
}
