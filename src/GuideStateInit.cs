/// <summary>
/// On every entry, sets the five Animator integer parameters a0 through a4 to -1000.
/// </summary>
public class GuideStateInit : UnityEngine.StateMachineBehaviour
{
    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);

        for (int i = 0; i < 5; i++)
        {
            animator.SetInteger("a" + i, -1000);
        }
    }
}
