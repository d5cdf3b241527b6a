/*
 * Builds the fight scene UI. In Awake it attaches the speed bar, power bar and big-skill
 * components to children of Canvas/Root, attaches the HUD root to the scene's own HudRoot object,
 * and wires the bottom buttons. As an IFightSceneComp it is then driven through a set order:
 * InitFightSceneComp subscribes to fight messages, initializes the speed bar and HUD, and sets
 * button visibility. OnFightSceneAllCompsInitFinish shows the starting speed, and
 * DisposeFightSceneComp unsubscribes and destroys this object. InitFightSceneComp relies on the
 * fields that Awake fills.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FightSceneUIRoot : MonoBehaviour, IFightSceneComp
{
    public bool isInit { get; private set; }
    protected RectTransform root;
    protected FightSceneUISpeedBar speedBar;
    protected FightSceneUIHudRoot hudRoot;
    protected FightSceneUIPowerBar power;
    protected FightSceneUIBigSkillDamage bigSkillDamage;
    protected Button addSpeedButton;
    protected Button failButton;
    protected Button skipButton;
    protected Text speedValueText;

    private void Awake()
    {
        this.root = TransformExtend.FindRectTransform(this.transform, "Canvas/Root");

        this.speedBar = this.root.Find("SpeedBar").gameObject.AddComponent<FightSceneUISpeedBar>();
        // The HUD root is added under the scene's transform, not under this canvas.
        this.hudRoot = FightScene.instance.transform.Find("Scene/HudRoot").gameObject.AddComponent<FightSceneUIHudRoot>();
        this.power = this.root.Find("FightPower").gameObject.AddComponent<FightSceneUIPowerBar>();
        this.bigSkillDamage = this.root.Find("BigSkill").gameObject.AddComponent<FightSceneUIBigSkillDamage>();

        Transform bottom = this.root.Find("Bottom");
        this.addSpeedButton = bottom.FindButton("AddSpeed");
        this.addSpeedButton.onClick.AddListener(this.OnClickAddSpeed);
        this.speedValueText = this.addSpeedButton.transform.FindText("Value");

        this.failButton = bottom.FindButton("Fail");
        this.failButton.onClick.AddListener(this.OnClickFail);

        this.skipButton = bottom.FindButton("Skip");
        this.skipButton.onClick.AddListener(this.OnClickSkip);
        // Shows or hides the whole bottom bar, including all three buttons, based on the showTop
        // flag.
        bottom.gameObject.SetActive(FightSceneArg.instance.showTop);
    }

    public void InitFightSceneComp(FightScene scene)
    {
        this.isInit = true;
        this.AddListeners();
        this.speedBar.Init();
        this.hudRoot.Init();
        // When skipping is allowed, Skip is shown and Fail is hidden, even if surrender is
        // allowed. Fail shows only when CanSurrender is true and CanSkip is false.
        this.failButton.gameObject.SetActive(FightScene.instance.fightData.handler.CanSurrender());
        this.skipButton.gameObject.SetActive(FightScene.instance.CanSkip());
        if (FightScene.instance.CanSkip())
        {
            this.failButton.gameObject.SetActive(false);
        }
    }

    public void DisposeFightSceneComp()
    {
        this.RemoveListeners();
        Destroy(this.gameObject);
    }

    /// <summary>
    /// The speed label is first filled here, after every scene component has finished initializing.
    /// </summary>
    public void OnFightSceneAllCompsInitFinish()
    {
        this.RefreshFightSpeed();
    }

    private void OnClickAddSpeed()
    {
        FightScene.instance.AddGameSpeed(1);
        // The label reads the speed back from FightScene instead of adding 1 locally, so it shows
        // whatever value FightScene settles on.
        this.RefreshFightSpeed();
    }

    private void RefreshFightSpeed()
    {
        // A game speed of 2 is shown as "X2".
        this.speedValueText.text = "X" + FightScene.instance.GetGameSpeed().ToString("n0");
    }

    private void OnClickFail()
    {
        FightScene.instance.Surrender();
    }

    protected void OnClickSkip()
    {
        // Ends the fight at once, with the result that IsWin reports for the current fight data.
        FightScene.instance.GameOver(FightScene.instance.fightData.IsWin());
    }

    private void RemoveListeners()
    {
        FightMessageManager.RemoveListener<bool>(FightEvent.OnFightWinOrFail, this.OnFightWinOrFail);
        FightMessageManager.RemoveListener(FightEvent.OnFightGameOver, this.OnFightGameOver);
        FightMessageManager.RemoveListener(FightEvent.OnFightTimeOut, this.OnFightTimeOut);
    }

    private void AddListeners()
    {
        FightMessageManager.AddListener<bool>(FightEvent.OnFightWinOrFail, this.OnFightWinOrFail);
        FightMessageManager.AddListener(FightEvent.OnFightGameOver, this.OnFightGameOver);
        FightMessageManager.AddListener(FightEvent.OnFightTimeOut, this.OnFightTimeOut);
    }

    private void OnFightTimeOut()
    {
    }

    private void OnFightGameOver()
    {
    }

    private void OnFightWinOrFail(bool obj)
    {
    }
}
