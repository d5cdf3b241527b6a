/// <summary>
/// Each frame, reads an integer from the provider's data getter and reports it with SetValue, so
/// the value tracks the data while the state is active.
/// </summary>
public class GuideStateGetData : GuideStateBase
{
    [UnityEngine.HideInInspector]
    public string key;

    private IGuideDataGetter dataGetter;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);

        dataGetter = GuideManager.provider.GetData();
        // Needs a GuidePlayer on the Animator's object; its guideKey is passed to the getter along
        // with key.
        int guideKey = animator.GetComponent<GuidePlayer>().guideKey;
        dataGetter.InitGuideDataGetter(key, guideKey);
    }

    public override void OnStateUpdate(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);
        int value = dataGetter.GetInt();
        SetValue(value);
    }
}
