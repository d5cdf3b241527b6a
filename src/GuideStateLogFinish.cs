/// <summary>
/// Sends a guide log request with the GuidePlayer's current line id, on entry or, when exitSave is
/// true, on exit instead, so each visit sends one request.
/// </summary>
public class GuideStateLogFinish : UnityEngine.StateMachineBehaviour
{
    public bool exitSave = false;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (exitSave)
        {
            return;
        }

        int id = animator.gameObject.GetComponent<GuidePlayer>().GetCurLineId();
        // The arguments 1 and 0 are fixed; only the line id varies.
        game.protocol.SocketRequests.LogGuide(1, 0, id);
    }

    public override void OnStateExit(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (exitSave)
        {
            int id = animator.gameObject.GetComponent<GuidePlayer>().GetCurLineId();
            game.protocol.SocketRequests.LogGuide(1, 0, id);
        }
    }
}
