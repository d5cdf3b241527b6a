/// <summary>
/// Asks the object's GuidePlayer to save stepId with true, on entry or, when exitSave is true, on
/// exit instead, so each visit saves once.
/// </summary>
public class GuideStateSaveStep : UnityEngine.StateMachineBehaviour
{
    ///步骤Id
    public int stepId;
    ///出口保存
    public bool exitSave = false;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (exitSave)
        {
            return;
        }
        // Requires a GuidePlayer on the Animator's object.
        animator.gameObject.GetComponent<GuidePlayer>().SaveStep(stepId, true);
    }

    public override void OnStateExit(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (exitSave)
        {
            animator.gameObject.GetComponent<GuidePlayer>().SaveStep(stepId, true);
        }
    }
}
