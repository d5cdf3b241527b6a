/*
 * One helper instantiates the pray card prefab under a parent, then initialises the added PrayCard
 * and sets its draw data and index. The other looks up two fighters by uid and packs their camps
 * and position indices into an animation argument.
 */
using game.proto;
using UnityEngine;

public class PrayUtil
{
    public static PrayCard CreatePrayCardView(PrayDrawStruct data, Transform parent, int index)
    {
        var card = ResourcesManager.CreateGameObject("prefab/pray/PrayCard.prefab", parent).AddComponent<PrayCard>();
        card.Init();
        card.SetData(data, index);
        return card;
    }
    //获取攻击动画目标参数
    //攻击者
    //被攻击者
    public static EffectAnimTargetArg GetAnimArg(int attackerUid,int beAttackerUid)
    {
        var attacker = FightScene.instance.fightData.GetFighter(attackerUid);
        var beAttacker = FightScene.instance.fightData.GetFighter(beAttackerUid);
        // Both fighters must exist in the current fight data, or reading camp fails.
        return new EffectAnimTargetArg(attacker.camp, attacker.GetPositionIndex(), beAttacker.camp, beAttacker.GetPositionIndex());
    }

}
