/*
 * Shows a running damage total for one attacker. Each damage event from a positive source id adds
 * scaled damage and tweens the label toward the negated total. A change of source, or one second
 * with no new damage, hides the panel and resets the sum. Listeners are added in Awake and removed
 * in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class FightSceneUIBigSkillDamage:MonoBehaviour
{
    Transform root;
    Text damageValue;
    int cur;
    int total;
    Tweener t;
    float remainTime = 0;

    void Awake()
    {
        root = transform.Find("Root");
        damageValue = root.FindText("Value");
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }


    void RemoveListeners()
    {
        FightMessageManager.RemoveListener<FightDamage>("OnDamage", OnDamage);
    }

    void AddListeners()
    {
        FightMessageManager.AddListener<FightDamage>("OnDamage", OnDamage);
    }

    void OnPlaySpeedBar()
    {
        Stop();
    }

    void OnDamage(FightDamage obj)
    {
        if (obj.from <= 0)
        {
            return;
        }
        if(cur != obj.from)
        {
            Stop();
        }

        root.gameObject.SetActive(true);
        cur = obj.from;
        // Damage is scaled by the battle's damage multiplier; e.g. 200 at 1.5 adds 300.
        this.total += (int)(obj.value * FightSceneArg.instance.damageBet);
        int shownValue = damageValue.text.ToInt(0);
        if(t != null)
        {
            t.Kill();
        }
        // The tween starts from the number currently shown, so after a kill it continues from the
        // partly counted value rather than from zero.
        t = DoTweenExtends.DOInt(shownValue,(x)=> { damageValue.text = x.ToString(); }, -this.total, 0.5f);
        // Restarts the one-second countdown that Update uses to hide and reset the panel.
        remainTime = 1;
    }

    void Stop()
    {
        this.total = 0;
        root.gameObject.SetActive(false);
        if (t != null)
        {
            t.Kill();
        }
        t = null;
        damageValue.text = "0";
    }

    private void Update()
    {
        if(remainTime <= 0)
        {
            return;
        }
        remainTime -= Time.deltaTime;
        if(remainTime <= 0)
        {
            Stop();
        }
    }
}
