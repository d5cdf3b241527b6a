/// <summary>
/// A plain state behaviour whose entry does nothing and sets no value.
/// </summary>
public class GuideStateLineStart : UnityEngine.StateMachineBehaviour
{
    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
