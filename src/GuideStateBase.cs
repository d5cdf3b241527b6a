/// <summary>
/// Base of the guide's animator states. A state reports its outcome with SetValue, which writes
/// the int parameter "a" + layerIndex (a0 to a4, reset to -1000 by GuideStateInit) that the
/// state's transitions test.
/// </summary>
public class GuideStateBase : UnityEngine.StateMachineBehaviour
{
    protected UnityEngine.Animator animator;
    protected int layerIndex;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        this.animator = animator;
        this.layerIndex = layerIndex;
    }

    public override void OnStateUpdate(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        this.animator = animator;
        this.layerIndex = layerIndex;
    }

    public override void OnStateExit(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    public void SetValue(int value)
    {
        if (animator != null)
        {
            animator.SetInteger("a" + layerIndex, value);
        }
    }
}
