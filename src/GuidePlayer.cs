using UnityEngine;

/// <summary>
/// Runs one guide: sits beside the Animator whose states (GuideState*) make up the guide lines,
/// starts from the progress its saver holds and registers with GuideManager under guideKey.
/// </summary>
public class GuidePlayer : MonoBehaviour
{
    /// <summary>
    /// Which guide player this is; data getters ask GuideManager for its progress by this key.
    /// </summary>
    public int guideKey;

    private Animator animator;
    private IGuideSaver saver;
    private int curLineId;
    private int lastLineId;
    private int curStepId;

    public int uid
    {
        get { return saver.GetUid(); }
    }

    public int stepId
    {
        get { return curStepId; }
    }

    public int lastId
    {
        get { return lastLineId; }
    }

    void Awake()
    {
        animator = GetComponent<Animator>();
        saver = new game.GuideSaver();
        saver.InitGuideSaver(guideKey);
        curLineId = saver.GetLineId();
        curStepId = saver.GetStepId();
        lastLineId = curLineId;
    }

    void Start()
    {
        if (GuideManager.instance != null)
        {
            GuideManager.instance.AddPlayer(this);
        }
    }

    void OnDestroy()
    {
        if (GuideManager.instance != null)
        {
            GuideManager.instance.RemovePlayer(this);
        }
    }

    public int GetCurLineId()
    {
        return curLineId;
    }

    /// <summary>
    /// Starts line lineId: the animator's int parameter "lineId" selects the line to enter.
    /// </summary>
    public void Play(int lineId)
    {
        lastLineId = curLineId;
        curLineId = lineId;
        curStepId = 0;
        animator.SetInteger("lineId", lineId);
    }

    /// <summary>
    /// Records stepId of the current line; with post the server stores it too.
    /// </summary>
    public void SaveStep(int stepId, bool post)
    {
        curStepId = stepId;
        if (post)
        {
            game.protocol.SocketRequests.UpdateGuide(curLineId, stepId);
        }
    }
}
