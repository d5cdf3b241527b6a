/// <summary>
/// Sets 1 once accumulated time reaches time; a time of 0 or less passes on the first update.
/// </summary>
public class GuideStateWait : GuideStateBase
{
    ///持续时间
    public float    time;

    private float   curTime;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);
        curTime = 0f;
    }

    public override void OnStateUpdate(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);
        // curTime is reset on entry, so each visit to the state waits the full time.
        curTime += UnityEngine.Time.deltaTime;
        if (curTime >= time)
        {
            SetValue(1);
        }
    }
}
