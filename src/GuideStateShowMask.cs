/// <summary>
/// Drives the provider's guide mask. Entry initialises it as "Mask" and, unless exitOpen is set,
/// calls Show with isShow and 0.3; exit then applies exitOpen and exitClose with 0.
/// </summary>
public class GuideStateShowMask : GuideStateBase
{
    public UnityEngine.Color color;
    public bool              topest;

    //遮罩模块
    private IGuideMask mask;

    ///是否打开
    public bool isShow     = true;
    ///出口时关闭
    public bool exitClose  = true;
    ///出口时打开
    public bool exitOpen   = false;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);

        mask = GuideManager.provider.GetMask();
        mask.InitGuideMask("Mask");

        if (!exitOpen)
        {
            mask.Show(isShow, 0.3f);
        }
    }

    public override void OnStateExit(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateExit(animator, stateInfo, layerIndex);

        if (exitOpen)
        {
            mask.Show(true, 0f);
        }

        // This runs after the exitOpen step, so with both flags set the mask ends hidden; with the
        // defaults it is hidden on exit.
        if (exitClose)
        {
            mask.Show(false, 0f);
        }
    }
}
