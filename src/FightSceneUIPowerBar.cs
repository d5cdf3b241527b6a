/*
 * Shows each camp's total fight power and counts it up from 0 once the fighters are ready. The
 * listener is added in Awake. OnReadyFighters reveals Root and then calls Init, which finds both
 * texts, starts 0.5 s integer tweens on them and hides the whole bar when showFightPower is off.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FightSceneUIPowerBar : MonoBehaviour
{
    Text camp0PowerText;
    Text camp1PowerText;

    private void Awake()
    {
        FightMessageManager.AddListener(FightEvent.OnReadyFighters, this.OnReadyFighters);
    }

    private void OnReadyFighters()
    {
        this.transform.Find("Root").gameObject.SetActive(true);
        this.Init();
    }

    private void OnDestroy()
    {
        FightMessageManager.RemoveListener(FightEvent.OnReadyFighters, this.OnReadyFighters);
    }

    public virtual void Init()
    {
        this.camp0PowerText = this.transform.FindText("Root/Camp0/Value");
        this.camp1PowerText = this.transform.FindText("Root/Camp1/Value");
        int f1 = FightScene.instance.fightData.GetCampFightPower(0);
        int f2 = FightScene.instance.fightData.GetCampFightPower(1);
        // The "n0" format adds group separators and no decimals, so 12345 shows as "12,345" under
        // a culture that groups with commas.
        DoTweenExtends.DOInt(0, x => { this.camp0PowerText.text = x.ToString("n0"); }, f1, 0.5f);
        DoTweenExtends.DOInt(0, x => { this.camp1PowerText.text = x.ToString("n0"); }, f2, 0.5f);
        // The tweens are started before this check, so they still run on a bar that is then
        // hidden.
        if (!FightSceneArg.instance.showFightPower)
        {
            this.gameObject.SetActive(false);
        }
    }
}
