/// <summary>
/// Pauses the fight at a chosen round and phase. On entry it fetches the fight progress, sets the
/// target from round and fightState, and registers a callback that pauses the fight and reports 1
/// via SetValue. Exit disposes the progress object.
/// </summary>
public class GuideStateFightWait : GuideStateBase
{
    /// <summary>
    /// 第几回合结束
    /// </summary>
    public int    round     = 0;

    /// <summary>
    /// 回合前/后
    /// </summary>
    public string fightState;

    /// <summary>
    /// 等待时间
    /// 如果设置成-1  表示用播放到指定回合/阶段为出口
    /// </summary>
    public float  time      = -1;

    private IGuideFightProgress progress;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);

        progress = GuideManager.provider.GetFightProgress();
        progress.Init(round, fightState);
        // This class never polls, so the progress object decides when the callback fires.
        progress.SetOnEnterProgress(() =>
        {
            progress.Pause();
            SetValue(1);
        });
    }

    public override void OnStateExit(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateExit(animator, stateInfo, layerIndex);
        progress.Dispose();
    }
}
