/// <summary>
/// Passes entry, update and exit straight to the base guide state, so it behaves like that state.
/// </summary>
public class GuideStatePlayAnim : GuideStateBase
{
    public string       effectName;
    public string       effectParent;
    public float        delay;
    public float        effectTime;
    public float        compeleteTime;
    public bool         exitDes;

    private UnityEngine.GameObject effect;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);
    }

    public override void OnStateUpdate(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);
    }

    private void CheckAndPlay()
    {
    }

    public override void OnStateExit(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateExit(animator, stateInfo, layerIndex);
    }
}
