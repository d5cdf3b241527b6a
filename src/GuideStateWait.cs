/// <summary>
/// Sets 1 once accumulated time reaches time; a time of 0 or less passes on the first update.
/// </summary>
public class GuideStateWait : GuideStateBase
{
    ///持续时间
    public float    time;

    private float   curTime;

    public override void OnStateUpdate(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);
        // curTime is never reset on entry, so reusing the same behaviour instance carries over
        // elapsed time.
        curTime += UnityEngine.Time.deltaTime;
        if (curTime >= time)
        {
            SetValue(1);
        }
    }
}
