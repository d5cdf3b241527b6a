/*
 * Plays the card-draw animation sequence as coroutines. SetPrayCards must be called first: it
 * supplies a quality list and card instances that share index positions. CardStart plays an
 * opening effect on every card and waits for the longest one. With a single card it then runs the
 * whole fly, show, flip and end chain. With several cards it only staggers per-card fly effects,
 * and each card finishes later through CardClick. Both finishing paths report back to
 * PrayScene.instance.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


//抽卡显示卡牌
public class PrayCardEffectProcedure : MonoBehaviour
{
    /// <summary>
    /// 卡牌品质列表
    /// </summary>
    private List<int> cardsQuality = new List<int>();

    /// <summary>
    /// 已抽到的卡牌实例列表
    /// </summary>
    private List<PrayCard> cards = new List<PrayCard>();


    /// <summary>
    /// 设置卡牌预制
    /// </summary>
    /// <param name="cardsQuality"></param>
    /// <param name="cards"></param>
    public void SetPrayCards(List<int> cardsQuality, List<PrayCard> cards)
    {
        // The lists are kept by reference, not copied, and are read in parallel by index, so cards
        // needs at least as many entries as cardsQuality.
        this.cardsQuality = cardsQuality;
        this.cards = cards;
    }


    /// <summary>
    /// 卡牌开始动画
    /// </summary>
    public void CardStart()
    {
        StartCoroutine(CardStartCoroutine());
    }
    /// <summary>
    /// 卡牌点击动画
    /// </summary>
    /// <param name="index"></param>
    public void CardClick(int index,int quality)
    {
        StartCoroutine(CardClickCoroutine(index, quality));
    }



    /// <summary>
    /// 卡牌开始动画
    /// </summary>
    IEnumerator CardStartCoroutine()
    {
        // Waits for the slowest opening effect: for example, completion times of 0.8 and 1.2
        // seconds give a 1.2 second wait.
        float maxTime = 0;
        for (int i = 0; i < cardsQuality.Count; i++)
        {
            maxTime = Mathf.Max(EffectAnimPlayer.Play("CardStart", new EffectAnimTargetArg(0, i, 0, i)).GetCompleteTime(), maxTime);
        }
        yield return new WaitForSeconds(maxTime);
        if (cardsQuality.Count == 1)
        {
            var ef = EffectAnimPlayer.Play("CardFlyOne", new EffectAnimTargetArg(0, 0, 0, 0));
            yield return new WaitForSeconds(ef.GetCompleteTime());
            // The effect name carries the quality, so quality 5 plays "CardShow5".
            var efd = EffectAnimPlayer.Play("CardShow" + cardsQuality[0], new EffectAnimTargetArg(0, 0, 0, 0));
            yield return new WaitForSeconds(efd.GetCompleteTime());
            //翻牌
            cards[0].ShowGlow();
            cards[0].EnableCardFlip(true);
            var efe = EffectAnimPlayer.Play("CardEnd", new EffectAnimTargetArg(0, 0, 0, 0));
            yield return new WaitForSeconds(efe.GetCompleteTime());
            //初始化UI交互
            PrayScene.instance.InitUI();
            // Only the single-card path ends the animation here; with several cards, AnimEnd comes
            // from CardClickCoroutine.
            PrayScene.instance.AnimEnd();
        }
        else
        {
            for (int i = 0; i < cardsQuality.Count; i++)
            {
                int id = i + 1;
                // Effect ids start at 1, so index 0 plays "CardFly1"; the cards are staggered by
                // 0.1 seconds without waiting for each fly to finish.
                EffectAnimPlayer.Play("CardFly" + id, new EffectAnimTargetArg(0, i, 0, i));
                yield return new WaitForSeconds(0.1f);
            }
            //初始化UI交互
            PrayScene.instance.InitUI();
        }
    }
    /// <summary>
    /// 卡牌点击动画
    /// </summary>
    /// <param name="index"></param>
    IEnumerator CardClickCoroutine(int index, int quality)
    {
        cards[index].ShowGlow();

        // A stored quality of 5 plays "CardClick", and every other quality plays "CardClick2".
        string oc = cardsQuality[index] == 5 ? "" : "2";
        var ef = EffectAnimPlayer.Play("CardClick" + oc, new EffectAnimTargetArg(0, index, 0, index));
        yield return new WaitForSeconds(ef.GetCompleteTime());

        // The show effect uses the quality argument, not the stored cardsQuality entry.
        var efd = EffectAnimPlayer.Play("CardShow" + quality, new EffectAnimTargetArg(0, index, 0, index));
        yield return new WaitForSeconds(efd.GetCompleteTime());
        //翻牌
        cards[index].EnableCardFlip(true);
        var efe = EffectAnimPlayer.Play("CardEnd", new EffectAnimTargetArg(0, index, 0, index));
        yield return new WaitForSeconds(efe.GetCompleteTime());
        PrayScene.instance.AnimEnd();
    }

}
