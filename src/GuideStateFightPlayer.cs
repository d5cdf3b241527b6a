/// <summary>
/// Plays a fight stored as JSON: entry sets options on the shared FightSceneArg, loads dataPath
/// plus ".json" and parses it into a fight struct, then wraps it in a result response and passes it
/// to FightResultHandler.Play with the background, scene, title and star type 100.
/// </summary>
public class GuideStateFightPlayer : GuideStateBase
{
    public string     dataPath;
    public string     fightTitle;
    public string     fightBg;
    public int        sceneId;
    public float      damageBet    = 1f;
    public int        fighterLevel;
    public bool       showTop;

    public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);

        // Fight power display is turned off on every entry.
        FightSceneArg.instance.showFightPower   = false;
        FightSceneArg.instance.damageBet        = damageBet;
        // Both forceLevels entries, index 0 and 1, get the same fighterLevel.
        FightSceneArg.instance.forceLevels[0]   = fighterLevel;
        FightSceneArg.instance.forceLevels[1]   = fighterLevel;
        FightSceneArg.instance.showTop          = showTop;


        game.proto.FightStruct fightStruct = null;
        UnityEngine.TextAsset  textAsset   = ResourcesManager.Load<UnityEngine.TextAsset>(dataPath + ".json");
        if (textAsset != null)
        {
            fightStruct = XJson.FormJson<game.proto.FightStruct>(textAsset.text);
        }

        // A missing asset and a failed parse both end here: the state still reports 1 via
        // SetValue, but no fight is played.
        if (fightStruct == null)
        {
            SetValue(1);
            return;
        }

        game.proto.FightResultResponse resp = new game.proto.FightResultResponse();
        resp.fightResult = fightStruct;

        FightResultHandler.Arg arg = new FightResultHandler.Arg
        {
            bgPath     = fightBg,
            sceneId    = this.sceneId,
            battleData = resp,
            title      = this.fightTitle,
            starType   = 100,
        };

        arg.battleResultCallback = res =>
        {
        };

        SetValue(1);
        FightResultHandler.Play(arg);
    }

    private void OnFightFinish(int res)
    {
    }
}
